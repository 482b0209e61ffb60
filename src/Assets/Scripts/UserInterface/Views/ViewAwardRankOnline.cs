/*
 * Shows the award-rank match screen as a popup. Static Show stores the controller and an optional
 * back callback in static fields, instantiates the prefab beside the parent panel and registers
 * the new view on the controller. Awake and Start wire both back buttons to Hide, which drops that
 * registration and fires the callback. StartGame either sends the player to buy coins or shows the
 * waiting label and asks the controller for match start info.
 */
using UnityEngine;

public class ViewAwardRankOnline: AbstractView
{
	public  static AwardRankController awardrankController;
	static UIEventListener.BoolDelegate delBack;

	public TabMatch tblAwarkRank;
	public LabelButtonWidget btnBack;
	public UILabel labelWaiting;
	public NewTitleBarInfoWidget titleBar;
	public AudioClip soundContinue;
	
	void Awake()
	{
		labelWaiting.text = i18n.GetString(27) + "...";
		
		btnBack.SetDelegate(OnBackButtomClicked);
		
		titleBar.gameObject.AddComponent<UIPanel>();
			
		titleBar.SetNeededController(awardrankController,null);
		
		OnlineController.Instance.UpdateAll();
	}
	
	void Start() { 
		titleBar.btnBack.SetDelegate(OnBackButtomClicked);
		titleBar.SetStateSingleLine(i18n.GetString(218), OnBackButtomClicked);
	}
	
	private void OnBackButtomClicked(GameObject go)
	{
		Hide(true);
	}

	public override void Hide(bool destroy)
	{
		base.Hide(destroy);
		// Clears the link that Show set on the controller, before the optional back callback runs.
		awardrankController.awardRankView = null;
		if (delBack != null) delBack(null, true);
	}
	
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape)) Hide(true);
	}
	
	public static void Show(
			AwardRankController controller,
			GameObject parentPanel = null, 
			int index=0,
			UIEventListener.BoolDelegate b=null)
	{
		// Assigned before Create because Instantiate runs Awake at once, and Awake hands this
		// controller to the title bar.
		awardrankController = controller;
		delBack = b;
		var awardrankInstance = ViewAwardRankOnline.Create(parentPanel);	
		awardrankController.awardRankView = awardrankInstance.GetComponent<ViewAwardRankOnline>();
	}
	private static GameObject Create(GameObject parentPanel)
	{
		UnityEngine.Object go = UnityEngine.Object.Instantiate(
			UnityEngine.Resources.Load("Prefab/View/ViewAwardRankOnline"));
		
		if (parentPanel==null)
		{
			parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		GameObject panel = (GameObject)go;
		// The popup becomes a sibling of the parent panel: it takes that panel's parent and copies
		// its local position, scale and rotation.
		panel.transform.parent = parentPanel.transform.parent;
		panel.transform.localPosition = parentPanel.transform.localPosition;
		panel.transform.localScale = parentPanel.transform.localScale;
		panel.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
		return (GameObject)go;
	}

	public void GetAward()
	{
		awardrankController.ShowInputDialog(RefershButton);
	}
	
	public void RefershButton(GameObject go){
		tblAwarkRank.RefershStartButton(i18n.GetString(215), false);
	}
	
	public void ShowWaiting(bool Show, string text)
	{
		tblAwarkRank.dataProvider.ShowWaiting(Show);
		labelWaiting.text = text;	
	}
	
	public void StartGame()
	{
		EntityAwardRank fEntityAwardRank = AwardRankManager.Instance.GetCurrentEntity();
		if (fEntityAwardRank != null)
		{
			AwardRankManager.CurrentEntity = fEntityAwardRank;
			AwardRankView.FromAwardRank = true;
			if (!fEntityAwardRank.isMatchFree())
			{
				// Only a paid match with a set cost is checked; for example, cost 50 with 30 coins
				// goes to the coin purchase and returns before the start request.
				if ((fEntityAwardRank.costValue != null)&&
					(GameSettings.CountCoin < fEntityAwardRank.costValue))
				{
					awardrankController.BuyMatchCoin();				
					return;
				}			
			}
			ShowWaiting(true, i18n.GetString(199) + "...");
			awardrankController.DoGetMatchStartInfo(null);
		}
	}
}
