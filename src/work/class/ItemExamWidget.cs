/*
 * Builds one page of a horizontally scrolling exam list. Create instantiates the ItemExam prefab,
 * offsets it by the page index, and calls Init. Init looks up the exam level at that index and the
 * archive entry at index + 1, then ShowInfo fills the labels and sprites. The exam button goes
 * through BuyTicket: if the ticket is already owned it goes straight to ShowDetail, otherwise it
 * hands the purchase to BuyInfoModel with ShowDetail as the success callback. ShowDetail records
 * the purchase and selection and then calls the car-select delegate passed to Init. Each frame,
 * Update compares the scroller's position with this page's x to refresh the view's page indicator.
 */
using System.Text;
using UnityEngine;

public class ItemExamWidget : AbstractWidget {

	public const int WIDTH = 1920;

	private GameObject viewScroll;

	private ExamView view;

	private int index;

	private LevelInfo levelInfo;

	private ArchiveInfo archiveInfo;

	private bool isInit = false;

	private LevelInfo chapterInfo;

	private bool isFirstPageOfChapter = false;

	private int count = 0;

	private AbstractController controller;

	private CommonController commonController;
	
	//ExamPage
	public UILabel labelTitle;
	
	public UILabel labelHint1;
	
	public UILabel labelHint2;
	
	public UILabel labelHint3;
	
	public UILabel titleHint1;
	
	public UILabel titleHint2;
	
	public UILabel titleHint3;
	
	public UISprite imgBargeBackground;
	
	public UISprite imgBargeForeground;
	
	public UISprite imgArchive;
	
	public UILabel labelLevelTitle;
	
	public UILabel labelLevelLapHint;
	
	public UILabel labelLevelTicketCurrency;
	
	public UISprite imgLevel;

	public GameObject panelObtained;

	public UISprite imgObtainedBarge;

	public UILabel labelObtained;

	public UISprite imgPass;

	public UILabel labelHintTitle ;

	public LabelButtonWidget btnExam;


	private  UIEventListener.VoidDelegate delShowCarSelect;
	private  UIEventListener.VoidDelegate delShowStore;
	private  UIEventListener.VoidDelegate delRefresh;

	// Use this for initialization

	public override void Start () {
		base.Start ();
	}

	public void ShowInfo() {
		Debug.Log ("!! ItemExamWidget ShowInfo =======");
		labelHintTitle.text = i18n.GetString(176);
		labelTitle.text = string.Format(i18n.GetString(175), archiveInfo.ArchiveName);
		imgBargeBackground.spriteName = archiveInfo.IconLarge;
		imgBargeForeground.spriteName = archiveInfo.IconForeground;
		imgArchive.spriteName = archiveInfo.Icon;

		// The pass stamp is shown only once the current achievement id reaches this page's archive
		// number (index + 1), so page 0 shows it from achievement 1 on. Below that, the stamp
		// keeps whatever state the prefab gave it.
		if (ArchiveInfoManager.GetCurrentArchivement().Id >= index + 1) {
			imgPass.gameObject.SetActive(true);
			if(archiveInfo.IsObtainedByExam == true){
				imgPass.spriteName = "PASS";
			}
			else{
				imgPass.spriteName = i18n.GetString(646);
			}
		}
		
		titleHint1.text = string.Format(i18n.GetString(191));
		titleHint2.text = string.Format(i18n.GetString(192));
		titleHint3.text = string.Format(i18n.GetString(193));
		
		labelHint1.text = string.Format(i18n.GetString(177), archiveInfo.ArchiveName, archiveInfo.SkillPoint);
		// Archive 9 takes its hint from a fixed string rather than from ChapterInfoData, so that
		// id is never used as a ChapterInfoData.datas key.
		if (archiveInfo.Id == 9)
		{
			labelHint2.text = string.Format(i18n.GetString(178), i18n.GetString(382));
		}
		else
		{
			labelHint2.text = string.Format(i18n.GetString(178), ChapterInfoData.datas[archiveInfo.Id].NameString);
		}
		labelHint3.text = string.Format(i18n.GetString(179), archiveInfo.N2OAddon);
		
		// Level titles are 1-based, so index 2 shows as L-3.
		labelLevelTitle.text = ("L-" + (index + 1) + " " + i18n.GetString(392));
		imgLevel.spriteName = levelInfo.TrackInfo.TrackPic;
		labelLevelLapHint.text = string.Format(i18n.GetString(81), levelInfo.TrackInfo.TrackName, levelInfo.RoundAmount);
		// An exam that has already been bought shows a fixed string in place of the ticket price.
		if (LevelInfoManager.IsExamBuyed(levelInfo.Id))
		{
			labelLevelTicketCurrency.text =  i18n.GetString(182) + i18n.GetString(189);
		}
		else
		{
			labelLevelTicketCurrency.text = i18n.GetString(182) + levelInfo.TicketInfo.BuyInfo.Currency;
		}
		
		btnExam.SetDelegate(BuyTicket);
		btnExam.SetLabel(181);
		
		// Unlike the pass stamp, this compares against archiveInfo.Id, the id of the entry stored
		// under key index + 1.
		if (ArchiveInfoManager.GetCurrentArchivement().Id >= archiveInfo.Id){
			panelObtained.SetActive(true);
		} else {
			panelObtained.SetActive(false);
		}

		imgObtainedBarge.spriteName = archiveInfo.Icon;
		labelObtained.text = i18n.GetString(190);

	}


	private void BuyTicket(GameObject button)
	{
		// An owned ticket skips the purchase; otherwise ShowDetail runs only as the success
		// callback of BuyInfoModel.Buy.
		if (LevelInfoManager.IsExamBuyed(levelInfo.Id))
		{
			ShowDetail(null);
		} else {
			BuyInfoModel.Buy(levelInfo.TicketInfo.BuyInfo, controller, ShowDetail, null, false);
		}
	}

	private void ShowDetail(string msg)
	{
		// The exam is marked bought before the level is selected, so later BuyTicket and ShowInfo
		// calls treat it as owned. delShowCarSelect must have been set by Init, or invoking it
		// throws.
		LevelInfoManager.BuyExam(levelInfo.Id);
		LevelInfoManager.SetSelectedLevelInfo(levelInfo.Id);
		delShowCarSelect (null);
	}
		
	/// <summary>
	/// The page counts as in view while the scroller's negated x is within 500 of this page's x; a
	/// page at 1920 is in view for 1420 to 2420. On entering that range the tip updates once, then
	/// again on each frame within 5 of centre until count exceeds 5, so at most six updates per
	/// visit. Leaving the range resets count so the next visit starts over.
	/// </summary>
	void Update () {
		float pro,left,right,value;
		pro = base.transform.localPosition.x;
		left = pro - 500;
		right = pro + 500;
		
		// The scroller moves opposite to its content, so its x is negated to compare with page
		// positions.
		value = -viewScroll.transform.localPosition.x;
		if (value >= left  && value <= right)
		{
			if (this.count == 0)
			{
				this.view.UpdateIndexTip();
				this.count++;
			}
			
			if (value >= pro - 5 && value <= pro + 5 && this.count <= 5)
			{
				this.view.UpdateIndexTip();
				this.count++;
			}
		}
		else {
			this.CancelInvoke("UpdatePageInfo");
			this.count = 0;
		}
	}

	protected void UpdatePageInfo()
	{
		this.view.UpdateIndexTip();
		this.count++;
	}

	public void OnFinished()
	{
		// Records this page as the current exam page in GameSettings before refreshing the tip.
		GameSettings.IndexLevelPage = index;
		this.view.UpdateIndexTip();
	}

	public void OnDragFinished()
	{
		// Snaps the grid back onto its nearest child through NGUI's UICenterOnChild, so the grid
		// must carry that component.
		this.view.itemGrid.GetComponent<UICenterOnChild>().Recenter();	
	}
	
	public override void Show () {
		if (!this.gameObject.activeSelf) {
			this.gameObject.SetActive(true);
		}
	}

	public  void Init(GameObject viewScroll, ExamView view, int index, AbstractController controller, CommonController commonController, 
	                 UIEventListener.VoidDelegate delShowCarSelect, UIEventListener.VoidDelegate delRefresh)
	{
		this.viewScroll = viewScroll;
		this.view = view;
		this.index = index;
		this.controller = controller;
		this.commonController = commonController;
		// index selects the level within the exam chapter and, offset by one, the archive entry,
		// so ArchiveInfoData must hold key index + 1 for every page.
		this.levelInfo = LevelInfoManager.GetExamChapter().LevelInfos[index];
		this.archiveInfo = ArchiveInfoData.datas[index + 1];
		this.delShowCarSelect = delShowCarSelect;
		this.delRefresh = delRefresh;
		ShowInfo();	
	}

	public static ItemExamWidget Create(ExamView view, GameObject parent, int index, AbstractController controller, 
	                                    CommonController commonController,
	                                UIEventListener.VoidDelegate delShowCarSelect, UIEventListener.VoidDelegate delRefresh) {

		GameObject gameObject = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/Component/ItemExam"));
		gameObject.transform.parent = parent.transform;
		// Pages sit WIDTH apart, scaled by Constant.ratioWidth; with a ratio of 1, page 2 lands at
		// x 3840.
		gameObject.transform.localPosition = new Vector3 (WIDTH * index * Constant.ratioWidth, -20, 0);
		gameObject.transform.localScale = parent.transform.localScale ;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles ;
		
		// The grandparent of parent is passed in as the scroll object that Update reads.
		gameObject.GetComponent<ItemExamWidget> ().Init (parent.transform.parent.gameObject, view, index, controller, commonController, 
		                                                 delShowCarSelect, delRefresh);
		return gameObject.GetComponent<ItemExamWidget> ();
	}

	public LevelInfo ExamInfo{
		get {return chapterInfo;}
	}

}
