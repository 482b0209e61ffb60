/*
 * Runs the award-rank match list screen. Awake wires the AwardRankView buttons to handlers here.
 * Horizontal swipes below the top sixth of the screen become page changes through
 * AwardRankManager. Starting a match buys coins if needed, requests match start info, deducts the
 * fee and replaces the scene with car selection, while claiming an ended match's award goes
 * through ShowInputDialog and OnGetAwardRequestCallback. AwardRankManager.CurrentEntity is the
 * shared selection that handlers set and callbacks read, and Create keeps one instance,
 * re-initialising and reactivating it on later calls.
 */
using System;
using UnityEngine;

public class AwardRankController : AbstractController
{
	public AwardRankView rankView;

	public ViewAwardRankOnline awardRankView;

	private string sceneNameCurrent;

	private float posClickXBegin;

	private float posClickXEnd;

	private float posMaxY;

	private bool isBegin;

	private CommonController commonController;

	private static AwardRankController instance;

	private int chapterIdNew = -1;

	private UIEventListener.VoidDelegate delGetAwardBack;

	/// <summary>
	/// Runs once before Start; assigns every view callback so the buttons reach this controller,
	/// and fixes posMaxY from the screen height at that moment.
	/// </summary>
	private void Awake()
	{
		rankView = GetComponent<AwardRankView>();
		rankView.delSelectPrev = SelectPrev;
		rankView.delSelectNext = SelectNext;
		rankView.delStart = ShowDetail;
		rankView.delBack = Back;
		rankView.delShowRank = ShowAwardRank;
		rankView.commonController = commonController;
		// Unity screen y grows upward, so this excludes the top sixth: at a height of 720, posMaxY
		// is 600 and touches above y 600 never start or end a swipe.
		posMaxY = 0.8333333f * (float)Screen.height;
		rankView = GetComponent<AwardRankView>();
		rankView.delQuit = Close;
		rankView.delSetting = ShowSetting;
		rankView.btnArchive.SetDelegate(ShowArchive);
		rankView.btnUserInfo.SetDelegate(ShowAvatar);
		rankView.drawerAvatar.btnClose.SetDelegate(HideAvatar);
		rankView.drawerAvatar.delupdate = UpdateUserInfo;
	}

	/// <summary>
	/// The unused GameObject parameter lets this method double as a button or retry delegate, as
	/// OnRequestCallback does when it passes it to ShowErrorMessage.
	/// </summary>
	public void DoGetMatchStartInfo(GameObject go)
	{
		RaceGhostManager.currentLevelInfo = null;
		rankView.SetWatting(true, i18n.GetString(199) + "...");
		OnlineController.Instance.GetMatchStartInfo(OnRequestCallback);
	}

	/// <summary>
	/// Clears the waiting indicator on the list view and, when open, on the online rank popup
	/// first. A transport error offers a retry; a nonzero server status only shows the message;
	/// success stores the AI info, takes the entry fee and moves to car selection.
	/// </summary>
	protected void OnRequestCallback(object request, object response, int error)
	{
		ResponseAIInfo responseAIInfo = response as ResponseAIInfo;
		rankView.SetWatting(false, string.Empty);
		if (awardRankView != null)
		{
			awardRankView.ShowWaiting(false, i18n.GetString(27) + "...");
		}
		if (error != 0)
		{
			OnlineController.Instance.ShowErrorMessage(error, base.gameObject, DoGetMatchStartInfo);
		}
		else
		{
			if (error == 0)
			{
				int? status = responseAIInfo.status;
				if (status.HasValue && status.Value != 0)
				{
					OnlineController.Instance.ShowErrorMessage(responseAIInfo.status.Value, base.gameObject);
					return;
				}
			}
			AwardRankManager.CurrentAIInfo = responseAIInfo;
			DeductFeeForMatch();
			ShowCarSelect(null);
			
			// matchId minus matchId/100*100 keeps its last two digits, padded by D2, followed by 1
			// for a paid and 0 for a free match: matchId 305 paid gives "05_1".
			UMengConstant.OnEvent("JoinR", string.Format("{0:D2}_{1}", AwardRankManager.CurrentEntity.matchId.Value - AwardRankManager.CurrentEntity.matchId.Value / 100 * 100, (!AwardRankManager.CurrentEntity.isMatchFree()) ? 1 : 0));
		}
	}

	/// <summary>
	/// The fee is taken locally only after the server accepted the start request, so a failed
	/// request costs no coins.
	/// </summary>
	private void DeductFeeForMatch()
	{
		if (!AwardRankManager.CurrentEntity.isMatchFree())
		{
			GameSettings.SubCountCoin(AwardRankManager.CurrentEntity.costValue.Value);
		}
	}

	/// <summary>
	/// Callback for the online rank popup; need asks for a full view rebuild before paging is
	/// unlocked again.
	/// </summary>
	private void BackFromRankView(GameObject go, bool need)
	{
		if (need)
		{
			StartCoroutine(rankView.Init());
		}
		rankView.IsMoveable = true;
		rankView.RefershAllStartButtonState();
	}

	private void ShowAwardRank(GameObject btn)
	{
		AwardRankManager.CurrentEntity = AwardRankManager.Instance.GetCurrentEntity();
		// Locks swipe paging while the popup is up; Update also drops any half-finished swipe
		// meanwhile.
		rankView.IsMoveable = false;
		ViewAwardRankOnline.Show(this, rankView.panMain, AwardRankManager.Instance.CurrentItem, BackFromRankView);
	}

	/// <summary>
	/// Credits the bought amount and, if the balance now covers the entry fee, starts the match
	/// request, whose callback deducts the fee: with a fee of 50, the purchase adds 50 and the
	/// successful start subtracts 50.
	/// </summary>
	private void BuySuccess(string x)
	{
		EntityAwardRank currentEntity = AwardRankManager.Instance.GetCurrentEntity();
		GameSettings.AddCountCoin(currentEntity.costValue.Value);
		if (GameSettings.CountCoin >= currentEntity.costValue)
		{
			DoGetMatchStartInfo(null);
		}
	}

	private void BuyError(GameObject go)
	{
		OnlineController.Instance.ShowErrorMessage(3, base.gameObject);
	}

	/// <summary>
	/// Formats the entry fee into the localised purchase prompt and hands the purchase to
	/// BuyInfoModel with BuySuccess and BuyError as its outcomes.
	/// </summary>
	public void BuyMatchCoin()
	{
		Debug.Log("!! AwardRankController BuyMatchCoin =========");
		EntityAwardRank currentEntity = AwardRankManager.Instance.GetCurrentEntity();
		string format = i18n.GetString(242);
		string content = string.Format(format, currentEntity.costValue.Value);
		BuyInfoModel.Buy(new BuyInfo(0, AwardRankManager.CurrentEntity.matchId.Value, content, 1, currentEntity.costValue.Value, 6, null, null, null), this, BuySuccess, BuyError, false);
	}

	/// <summary>
	/// Acts only on the entity under the current page: state 1 starts the match, buying the fee
	/// first when it is not free; state 3 goes to the award upload; other states do nothing.
	/// </summary>
	private void ShowDetail(GameObject btn)
	{
		EntityAwardRank currentEntity = AwardRankManager.Instance.GetCurrentEntity();
		if (currentEntity != null)
		{
			AwardRankManager.CurrentEntity = currentEntity;
			int? state = currentEntity.state;
			if (state == 1 && state.HasValue)
			{
				AwardRankView.FromAwardRank = false;
				if (!currentEntity.isMatchFree())
				{
					BuyMatchCoin();
				}
				else
				{
					DoGetMatchStartInfo(null);
				}
				return;
			}
			int? state2 = currentEntity.state;
			if (state2 == 3 && state2.HasValue)
			{
				ShowInputDialog();
			}
		}
	}

	private void Start()
	{
		PushView(this);
		rankView.SetNeededController(this, commonController);
	}

	public override void Update()
	{
		base.Update();
		if (rankView.IsMoveable)
		{
			CheckUpdatePageIndex();
		}
		else
		{
			// Dropping isBegin while paging is locked keeps a press that began under a popup from
			// completing a swipe once it closes.
			isBegin = false;
		}
	}

	/// <summary>
	/// Polls both a single touch and the left mouse button, recording the x where a press began and
	/// where it ended; only presses inside the area below posMaxY count.
	/// </summary>
	private void CheckUpdatePageIndex()
	{
		if (Input.touchCount == 1)
		{
			Vector2 position = Input.GetTouch(0).position;
			if (position.y < posMaxY)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					posClickXBegin = Input.GetTouch(0).position.x;
					isBegin = true;
				}
				else if (Input.GetTouch(0).phase == TouchPhase.Ended && isBegin)
				{
					posClickXEnd = Input.GetTouch(0).position.x;
					isBegin = false;
				}
			}
		}
		if (Input.GetMouseButton(0) && Input.mousePosition.y < posMaxY)
		{
			if (Input.GetMouseButtonDown(0))
			{
				posClickXBegin = Input.mousePosition.x;
				isBegin = true;
			}
		}
		else if (Input.GetMouseButtonUp(0) && isBegin)
		{
			posClickXEnd = Input.mousePosition.x;
			isBegin = false;
		}
		// Zero means not recorded, so a swipe is judged only once both ends exist; both reset
		// afterwards so one gesture moves at most one page.
		if (posClickXBegin != 0f && posClickXEnd != 0f)
		{
			float num = Mathf.Abs(posClickXEnd - posClickXBegin);
			// The threshold scales with Constant.ratioWidth; a rightward swipe (end greater than
			// begin) goes to the previous page, and the swipe length is passed on for the view's
			// animation.
			if (num > 100f * Constant.ratioWidth)
			{
				if (posClickXEnd > posClickXBegin)
				{
					SelectPrevPage(new int?((int)num));
				}
				else
				{
					SelectNextPage(new int?((int)num));
				}
			}
			posClickXBegin = 0f;
			posClickXEnd = 0f;
		}
	}

	private void SelectPrev(GameObject button)
	{
		Debug.Log("!! AwardRankController SelectPrev =====");
		if (AwardRankManager.IsLoaded)
		{
			SelectPrevPage(null);
		}
	}

	private void SelectNext(GameObject button)
	{
		Debug.Log("!! AwardRankController SelectNext =====");
		if (AwardRankManager.IsLoaded)
		{
			SelectNextPage(null);
		}
	}

	/// <summary>
	/// The manager index moves first, then the view animates with direction 1 for previous and -1
	/// for next; distance is null for button presses.
	/// </summary>
	private void SelectPrevPage(int? distance = null)
	{
		AwardRankManager.Instance.PrewPage();
		rankView.StartUpdatePageIndex(1, distance);
	}

	private void SelectNextPage(int? distance = null)
	{
		AwardRankManager.Instance.NextPage();
		rankView.StartUpdatePageIndex(-1, distance);
	}

	private void ShowCarSelect(GameObject button)
	{
		ShowCarSelectInvoke();
	}

	/// <summary>
	/// Only codes 1 and 2 are shown as failures, with different dialog titles; otherwise the
	/// current entity is flagged as having its award info written, and either the caller's back
	/// delegate runs or the start buttons are refreshed.
	/// </summary>
	protected void OnGetAwardRequestCallback(object request, object response, int error)
	{
		ResponseQueryBase responseQueryBase = response as ResponseQueryBase;
		rankView.SetWatting(false, string.Empty);
		if (error == 1)
		{
			ComponentConstant.CreateDialog(null, this, i18n.GetString(24), OnlineController.Instance.GetOnlineErrorMsg(error), null, null);
		}
		else if (error == 2)
		{
			ComponentConstant.CreateDialog(null, this, i18n.GetString(23), OnlineController.Instance.GetOnlineErrorMsg(error), null, null);
		}
		else
		{
			AwardRankManager.CurrentEntity.SetPrefabValue(EntityAwardRank.InterfaceEnum.writeAwardInfo, 1);
			if (delGetAwardBack != null)
			{
				delGetAwardBack(null);
			}
			else
			{
				rankView.RefershAllStartButtonState();
			}
			rankView.titleBar.UpdateData(null);
		}
	}

	/// <summary>
	/// Stores the optional delegate that OnGetAwardRequestCallback runs on success instead of
	/// refreshing the buttons, then uploads the award info behind a waiting indicator.
	/// </summary>
	public void ShowInputDialog(UIEventListener.VoidDelegate back = null)
	{
		delGetAwardBack = back;
		rankView.SetWatting(true, i18n.GetString(27) + "...");
		OnlineController.Instance.UploadGetAwardInfo(OnGetAwardRequestCallback);
	}

	protected void ShowCarSelectInvoke()
	{
		// Clearing the popup reference lets Back work again.
		awardRankView = null;
		CarInfoManager.ChangeCarById(CarInfoManager.AwardRankFitCarIndex);
		CarController.entry = 4;
		CarView.entry = 0;
		AudioUtil.PlaySoundEffect(rankView.soundContinue);
		// Replaces the Award scene with the Car scene after choosing the car fitting award matches
		// and setting the entry markers the car screens read.
		SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Award, (int)SceneConstant.SceneEnum.Car);
	}

	/// <summary>
	/// Called by Create on every show; rankView may not exist yet, hence the checks.
	/// </summary>
	public void Init(CommonController controller)
	{
		commonController = controller;
		if ((bool)commonController)
		{
			commonController.HideCarView();
		}
		if ((bool)rankView)
		{
			rankView.Init();
		}
	}

	/// <summary>
	/// Ignored while the online rank popup is set. If a shop panel sits at its shown offset, Back
	/// only closes the panels; otherwise the view slides out and MainScene loads 0.1 seconds later.
	/// </summary>
	public override void Back(GameObject button)
	{
		if (awardRankView != null)
		{
			return;
		}
		AwardRankManager.IsLoaded = false;
		if (rankView.titleBar.panelN2OShop.positionOffSetIn == rankView.titleBar.panelN2OShop.gameObject.GetComponent<UIAnchor>().pixelOffset || rankView.titleBar.panelCoinShop.positionOffSetIn == rankView.titleBar.panelCoinShop.gameObject.GetComponent<UIAnchor>().pixelOffset)
		{
			rankView.titleBar.HideAllPanels();
		}
		else
		{
			rankView.MoveOut();
			// Invoke finds the method by name, so renaming BackInvoke breaks leaving the screen.
			Invoke("BackInvoke", 0.1f);
		}
	}

	protected void BackInvoke()
	{
		Application.LoadLevel("MainScene");
	}

	/// <summary>
	/// Keeps one controller: the first call instantiates the prefab from Resources, later calls
	/// re-init, resume and reactivate the existing one.
	/// </summary>
	public static void Create(CommonController commonController)
	{
		if (instance == null)
		{
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewAwardRank"));
			instance = gameObject.GetComponent<AwardRankController>();
			instance.Init(commonController);
		}
		else
		{
			instance.Init(commonController);
			instance.rankView.Resume();
			instance.gameObject.SetActive(value: true);
		}
	}

	private void ShowSetting(GameObject button)
	{
		AbstractController abstractController = NewSettingController.Create(BacktoRankView);
		PushView(abstractController);
	}

	/// <summary>
	/// The avatar drawer counts as open when its anchor offset equals the panel's shown offset;
	/// then closing it takes precedence over exiting.
	/// </summary>
	private void Close(GameObject button)
	{
		if (rankView.panelAvatar.positionOffSetIn == rankView.drawerAvatar.gameObject.GetComponent<UIAnchor>().pixelOffset)
		{
			HideAvatar(null);
		}
		else
		{
			ExitGame();
		}
	}

	/// <summary>
	/// Empty on purpose of use as a no-op callback for the settings screen and the exit dialog's
	/// cancel button.
	/// </summary>
	private void BacktoRankView(GameObject obj)
	{
	}

	private void ExitGame()
	{
		// The platform's own exit is used when its setting asks for it or when the plugin id has
		// either tested bit set; otherwise a confirm dialog quits the application.
		int num = PlatformUtil.Instance.Pay_GetPluginID();
		if (PlatformUtil.Instance.Pay_getSettingSDKExit() || (num & 0x1000) > 0 || (num & 0x80) > 0)
		{
			PlatformUtil.ExitExtra();
		}
		else
		{
			ComponentConstant.CreateDialog(null, this, i18n.GetString(68), i18n.GetString(282), ConfirmExit, BacktoRankView);
		}
	}

	private void ConfirmExit(GameObject button)
	{
		Application.Quit();
	}

	public void UpdateUserInfo(GameObject obj)
	{
		rankView.btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);
		rankView.btnUserInfo.SetLabel(GameSettings.HeroName);
	}

	/// <summary>
	/// Swaps the user-info button's delegate so the same button toggles the drawer; the archive
	/// dialog is removed first, as ShowArchive hides the drawer, so only one of them is open.
	/// </summary>
	private void ShowAvatar(GameObject btn)
	{
		UMengConstant.CheckFirstPersonalView();
		HideArchive(null);
		rankView.panelAvatar.In();
		rankView.btnUserInfo.SetDelegate(HideAvatar);
	}

	private void HideAvatar(GameObject btn)
	{
		rankView.panelAvatar.Out();
		rankView.btnUserInfo.SetDelegate(ShowAvatar);
	}

	private void ShowArchive(GameObject btn)
	{
		HideAvatar(null);
		UMengConstant.CheckFirstRankView();
		ComponentConstant.CreateArchiveDialog(rankView.panelRoot, this, HideArchive);
	}

	private void HideArchive(GameObject btn)
	{
		ComponentConstant.RemoveDialogArchive();
	}
}
