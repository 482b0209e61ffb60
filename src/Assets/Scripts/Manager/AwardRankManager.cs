/// <summary>
/// Holds the award-rank match list fetched from the server as a lazily created singleton, with the
/// selected page index and static selections shared with the controller. GetAwardRank picks the
/// request by whether a user id exists; both callbacks store the list, sort each match's award
/// list, set IsLoaded for a non-empty list and forward the call with a nonzero server status folded
/// into the error. NextPage and PrewPage move currentItem, wrapping only past three matches, and
/// GetFitFirstIndex chooses which match to open first.
/// </summary>
public class AwardRankManager
{
	private ResponseAwardRank response;

	private ResponseUserUpdate user;

	private int currentItem;

	private Constant.VoidObjectDelegate onRequestCallback;

	private static AwardRankManager instance;

	/// <summary>
	/// Set true only for a non-empty loaded list; nothing here resets it, the controller's Back
	/// does.
	/// </summary>
	public static bool IsLoaded { get; set; }

	public static AwardRankManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AwardRankManager();
			}
			return instance;
		}
	}

	public static EntityAwardRank CurrentEntity { get; set; }

	public static ResponseAIInfo CurrentAIInfo { get; set; }

	/// <summary>
	/// Handles the plain list request; the response object itself is forwarded, and a server status
	/// replaces the error only when the transport reported 0.
	/// </summary>
	protected void OnRequestCallback1(object request, object response, int error)
	{
		this.response = (response as ResponseAwardRank);
		if (this.response != null && this.response.matchList != null && this.response.matchList.Count != 0)
		{
			IsLoaded = true;
			for (int i = 0; i < this.response.matchList.Count; i++)
			{
				if (this.response.matchList[i] != null)
				{
					this.response.matchList[i].SortAwardList();
				}
			}
		}
		if (onRequestCallback != null)
		{
			if (error == 0)
			{
				int? status = (this.response != null) ? this.response.status : null;
				if (status.HasValue && status.Value != 0)
				{
					error = this.response.status.Value;
				}
			}
			onRequestCallback(request, response, error);
		}
	}

	/// <summary>
	/// Handles the combined request sent when there is no user id: the wrapper carries both the
	/// match list and the user update, which goes to OnlineController with the request's user part.
	/// A null response skips all this and just forwards the error.
	/// </summary>
	protected void OnRequestCallback2(object request, object response, int error)
	{
		if (response != null)
		{
			this.response = ((ResponseAwardRankUpdate)response).matchQueryRsp;
			user = ((ResponseAwardRankUpdate)response).userUpdateRsp;
			OnlineController.Instance.OnUpdateUserInfoCallback(((RequestAwardRankUpdate)request).userUpdateReq, user);
			if (this.response != null && this.response.matchList != null && this.response.matchList.Count != 0)
			{
				IsLoaded = true;
				for (int i = 0; i < this.response.matchList.Count; i++)
				{
					if (this.response.matchList[i] != null)
					{
						this.response.matchList[i].SortAwardList();
					}
				}
			}
			if (onRequestCallback != null)
			{
				if (error == 0)
				{
					int? status = ((ResponseAwardRankUpdate)response).status;
					if (status.HasValue && status.Value != 0)
					{
						error = ((ResponseAwardRankUpdate)response).status.Value;
					}
				}
				onRequestCallback(request, response, error);
			}
		}
		else if (onRequestCallback != null)
		{
			onRequestCallback(request, response, error);
		}
	}

	/// <summary>
	/// Only one callback is kept, so a second call before the first completes changes who receives
	/// the first response.
	/// </summary>
	public void GetAwardRank(Constant.VoidObjectDelegate onRequestCallback)
	{
		this.onRequestCallback = onRequestCallback;
		if (!OnlineSettings.UserID.HasValue)
		{
			OnlineController.Instance.ListAwardRankUpdate(OnRequestCallback2);
		}
		else
		{
			OnlineController.Instance.ListAwardRank(OnRequestCallback1);
		}
	}

	public int GetEntityAwardRankNum()
	{
		// Zero when nothing is loaded, which the paging methods rely on.
		return (response != null && response.matchList != null) ? response.matchList.Count : 0;
	}

	public EntityAwardRank GetEntityAwardRank(int index)
	{
		return (response.matchList != null && index >= 0 && response.matchList.Count > index) ? response.matchList[index] : null;
	}

	public EntityAwardRank GetCurrentEntity()
	{
		return (response.matchList != null && currentItem >= 0 && response.matchList.Count > currentItem) ? response.matchList[currentItem] : null;
	}

	public int CurrentItem
	{
		get
		{
			return currentItem;
		}
		set
		{
			currentItem = value;
		}
	}

	/// <summary>
	/// Past the last item, lists of more than three wrap to the first; shorter lists stay on the
	/// last. With 5 matches index 4 becomes 0; with 3, index 2 stays 2; with none it stays 0.
	/// </summary>
	public void NextPage()
	{
		currentItem++;
		if (currentItem >= GetEntityAwardRankNum())
		{
			if (GetEntityAwardRankNum() > 3)
			{
				currentItem = 0;
			}
			else
			{
				currentItem--;
			}
		}
	}

	/// <summary>
	/// Below zero, an empty list stays at 0, more than three wraps to the last index (5 matches
	/// give 4), and shorter lists stay at 0.
	/// </summary>
	public void PrewPage()
	{
		currentItem--;
		if (currentItem < 0)
		{
			if (GetEntityAwardRankNum() == 0)
			{
				currentItem = 0;
			}
			else if (GetEntityAwardRankNum() > 3)
			{
				currentItem = GetEntityAwardRankNum() - 1;
			}
			else
			{
				currentItem++;
			}
		}
	}

	/// <summary>
	/// Priority: the first ended match (state 3) where the user has an award whose info is not yet
	/// written, then the first state 1 match, then the first state 0 match, otherwise 0.
	/// </summary>
	public int GetFitFirstIndex()
	{
		if (response != null)
		{
			int i;
			for (i = 0; i < response.matchList.Count; i++)
			{
				int? state = response.matchList[i].state;
				if (state == 3 && state.HasValue && response.matchList[i].isUserHasAward() && !response.matchList[i].GetPrefabValue(EntityAwardRank.InterfaceEnum.writeAwardInfo))
				{
					return i;
				}
			}
			int j;
			for (j = 0; j < response.matchList.Count; j++)
			{
				int? state2 = response.matchList[j].state;
				if (state2 == 1 && state2.HasValue)
				{
					return j;
				}
			}
			int k;
			for (k = 0; k < response.matchList.Count; k++)
			{
				int? state3 = response.matchList[k].state;
				if (state3 == 0 && state3.HasValue)
				{
					return k;
				}
			}
		}
		return 0;
	}
}
