/*
 * Shows the tabbed online ranking view. Static Show stores the start tab, level and exam ids and
 * the main controller, then instantiates the prefab. Awake copies the ids into the two record
 * tabs. ShowAvarta snapshots the name and icon. HideAvarta refreshes the main view, online data
 * and tabs only when either value changed. CurrentLevel and CurrentExam keep the last ids in
 * PlayerPrefs.
 */
using UnityEngine;


public class ViewOnline: AbstractView 
{
	
	const string KEY_LAST_LEVEL = "LAST_PASS_LEVEL";
	const string KEY_LAST_EXAM = "LAST_PASS_EXAM";
	
	public TabWidget tabWidget;
	public TabRecord tblLevel;
	public TabRecord tblExam;
	public LabelButtonWidget btnBack;

	public DrawerAvatar avatar;
	public GameObject avatarPanel;
	public UILabel labelWaiting;
	
	public enum TabEnum
	{
		Skill = 0,
		Wealth = 1,
		Level = 2,
		Exam = 3
	}
	
	/// <summary>
	/// Static so Show can set these before Instantiate runs Awake, which reads level_id and examId.
	/// </summary>
	static TabEnum showTab = TabEnum.Skill;
	static int level_id = 0;
	static int examId = Constant.ExamsGIDStart;
	static MainController mainController;
		
	void Awake()
	{
		labelWaiting.text = i18n.GetString(27) + "...";
				
		tblLevel.localLevelID = level_id;
		tblExam.localLevelID = examId;
		
		btnBack.SetDelegate(OnBackButtomClicked);
		avatar.btnClose.SetDelegate(HideAvarta);
		
		OnlineController.Instance.UpdateAll();			
	}
	
	private void OnBackButtomClicked(GameObject go)
	{
		Hide(true);
	}	
	
	static public int FistTab{
		get { return (int)showTab; }
	}
	
	public static void Show(	MainController controller, 
				GameObject parentPanel = null, TabEnum index = TabEnum.Skill, int lvl = 0, int exam = Constant.ExamsGIDStart)
	{
		showTab = index;
		level_id = lvl;
		examId = exam;
		mainController = controller;
		ViewOnline.Create(parentPanel);
	}
	private static void Create(GameObject parentPanel)
	{
		UnityEngine.Object go = UnityEngine.Object.Instantiate(
			UnityEngine.Resources.Load("Prefab/View/ViewOnline"));
		
		if (parentPanel == null)
		{
			parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		GameObject panel = (GameObject)go;
		// Placed as a sibling of the parent panel, with its local transform copied.
		panel.transform.parent = parentPanel.transform.parent;
		panel.transform.localPosition = parentPanel.transform.localPosition;
		panel.transform.localScale = parentPanel.transform.localScale;
		panel.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
	}
	
	public static int CurrentLevel
	{
		// Defaults are 0 and ExamsGIDStart when nothing is stored.
		get { return PlayerPrefs.GetInt (KEY_LAST_LEVEL, 0); }
		set { PlayerPrefs.SetInt (KEY_LAST_LEVEL, value); }
	}
		
	public static int CurrentExam
	{
		get { return PlayerPrefs.GetInt (KEY_LAST_EXAM, Constant.ExamsGIDStart); }
		set { PlayerPrefs.SetInt (KEY_LAST_EXAM, value); }
	}

	private string savedName;
	private int savedIcon;
	public void ShowAvarta()
	{
		savedName = GameSettings.HeroName;
		savedIcon = GameSettings.AvatarIndex;
		avatarPanel.SetActive(true);
	}

	//change avarta
	public void HideAvarta(GameObject go)
	{
		avatarPanel.SetActive(false);
		// Relies on ShowAvarta having set savedName first; only a changed name or icon triggers
		// the refresh.
		if (!savedName.Equals(GameSettings.HeroName) || (savedIcon != GameSettings.AvatarIndex))
		{
			if (mainController != null) {
				mainController.UpdateUserInfo(null);
				mainController.mainView.drawerAvatar.OnUpdate(null);
			}
			OnlineController.Instance.UpdateAll();
			tabWidget.Invalidate();
		}
	}
}
