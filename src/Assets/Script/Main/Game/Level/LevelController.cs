/*
 * Controls the level-select screen through its LevelView. Awake assigns this controller's handlers
 * to the view's delegate fields and buttons, and Update turns single-touch horizontal swipes into
 * page changes kept in GameSettings. Create keeps one static instance: it instantiates the prefab
 * the first time, and later reinitialises, resumes and reactivates that instance. Other handlers
 * open car selection, settings, the avatar drawer, the achievement dialog, the free-coins video
 * dialog and the exit flow.
 */
using UnityEngine;
using System;

public class LevelController : AbstractController
{
	private LevelView levelView;
	private string sceneNameCurrent;
	private float posClickXBegin = 0;
	private float posClickXEnd = 0;
	private float posMaxY;
	private bool isBegin = false;
	private int chapterIdNew = -1;
	private CommonController commonController;
	private static LevelController instance = null;

	void Awake()
	{
		levelView = this.GetComponent<LevelView>();

		levelView.delSelectPrev = new UIEventListener.VoidDelegate(SelectPrev);
		levelView.delSelectNext = new UIEventListener.VoidDelegate(SelectNext);
		levelView.delShowCarSelect = new UIEventListener.VoidDelegate(ShowCarSelect);

		levelView.delBack = new UIEventListener.VoidDelegate(Back);

		levelView.commonController = commonController;
		levelView.levelController = this;

		levelView.delFreeCoins = new UIEventListener.VoidDelegate(OnVideoButtonClicked);
		levelView.delQuit = new UIEventListener.VoidDelegate(Close);
		levelView.delSetting = new UIEventListener.VoidDelegate(ShowSetting);

		//New add
		levelView.btnArchive.SetDelegate(new UIEventListener.VoidDelegate(ShowArchive));
		levelView.btnUserInfo.SetDelegate(new UIEventListener.VoidDelegate(ShowAvatar));
		levelView.drawerAvatar.btnClose.SetDelegate(new UIEventListener.VoidDelegate(HideAvatar));
		levelView.drawerAvatar.delupdate = new UIEventListener.VoidDelegate(UpdateUserInfo);

		// Unity measures touch y from the bottom, so touches in the top sixth of the screen never
		// count as swipes.
		posMaxY = 0.8333333f * Screen.height;
	}

	void Start()
	{
		PushView(this);
		levelView.SetNeededController(this, commonController);

		UMengConstant.CheckFirstIntoLevel();
	}

	public override void Update()
	{
		base.Update();

		CheckUpdateLevelPageIndex();
	}

	private void CheckUpdateLevelPageIndex()
	{
		// While the view blocks moving, no touch is recorded at all.
		if (!levelView.IsMoveable)
			return;

		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).position.y < posMaxY)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					// Began records the start x. Ended records the end x only if a start was seen,
					// so a touch that began elsewhere is ignored.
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

		// Zero also means "not set", so a touch at exactly x = 0 does not count. With begin 300,
		// end 120 and ratioWidth 1, dis is 180 > 10 and the end lies left of the start, so the
		// next page opens.
		if (posClickXBegin != 0 && posClickXEnd != 0)
		{
			float dis = Mathf.Abs(posClickXEnd - posClickXBegin);

			if (dis > 10 * Constant.ratioWidth)
			{
				if (posClickXEnd > posClickXBegin)
				{
					SelectPrevPage((int)dis);
				}
				else
				{
					SelectNextPage((int)dis);
				}
			}
			
			// Both ends are cleared even when the swipe was too short, so every gesture is
			// evaluated once.
			posClickXBegin = 0;
			posClickXEnd = 0;
		}
	}

	public void ResetMoveable()
	{
		// Drops any half-finished swipe, so a touch started before a block cannot complete
		// afterwards.
		isBegin = false;
		posClickXBegin = 0;
		posClickXEnd = 0;
	}

	/// <summary>
	/// 关卡提示
	/// </summary>
	private void CheckChapterNew()
	{
		// Consumes GameSettings.ChapterNew once: parses it as the chapter id, clears it, and flags
		// the view. int.Parse throws if the text is not a number.
		if (!String.IsNullOrEmpty(GameSettings.ChapterNew))
		{
			levelView.IsChapterNewShow = true;

			chapterIdNew = int.Parse(GameSettings.ChapterNew);
			GameSettings.ChapterNew = null;
		}
	}

	private void CheckChapterNewConfirm(GameObject button)
	{
		// Acts only if CheckChapterNew recorded an id.
		if (chapterIdNew >= 0)
		{
			CheckLevelNew();
			levelView.IsChapterNewShow = false;
		}
	}

	private void CheckChapterNewCancel(GameObject button)
	{
		levelView.IsChapterNewShow = false;
	}

	private void CheckLevelNew()
	{
		ItemLevelWidget itemLevelWidget = null;
		itemLevelWidget = levelView.GetItemChapterWidget(GameSettings.IndexLevelPage);
	}

	private void SelectPrev(GameObject button)
	{
		Debug.Log("!! LevelController SelectPrev =====");

		SelectPrevPage(null);

		// Random.Range with integers excludes the upper bound, so values 0..9 are drawn and fewer
		// than 2 means a 2-in-10 chance of the Java static call.
		if (UnityEngine.Random.Range(0, 10) < 2)
		{
			AndroidJavaClass jc = new AndroidJavaClass("org.roid.sharp.ILBridge");
			jc.CallStatic("mediaLoadInter");
		}
	}

	private void SelectNext(GameObject button)
	{
		Debug.Log("!! LevelController SelectNext =====");

		SelectNextPage(null);

		if (UnityEngine.Random.Range(0, 10) < 2)
		{
			AndroidJavaClass jc = new AndroidJavaClass("org.roid.sharp.ILBridge");
			jc.CallStatic("mediaLoadInter");
		}
	}

	private void SelectPrevPage(int? distance)
	{
		Debug.Log("!! LevelController SelectPrevPage =====");

		// Direction 1 means left-to-right in the view's convention. Button handlers pass no
		// distance, while swipes pass the swipe length.
		GameSettings.SubIndexLevelPage();
		levelView.StartUpdateLevelPageIndex(1, distance);
	}

	private void SelectNextPage(int? distance)
	{
		GameSettings.AddIndexLevelPage();
		levelView.StartUpdateLevelPageIndex(-1, distance);
	}

	private void ShowCarSelect(GameObject button)
	{
		// Swiping and panel dragging are frozen before the scene switch, so no page change happens
		// during it.
		levelView.IsMoveable = false;
		levelView.viewScroll.GetComponent<UIDraggablePanel>().enabled = false;
		UMengConstant.CheckFirstClickCar();
		AudioUtil.PlaySoundEffect(levelView.soundContinue);

		ShowCarSelectInvoke();
	}

	protected void ShowCarSelectInvoke()
	{
		// The entry statics are set before ReplaceScene so the car screen can read them when it is
		// created.
		CarController.entry = (int)CarController.EntryEnum.level;
		CarView.entry = (int)CarView.EntryEnum.normal;
		SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Level, (int)SceneConstant.SceneEnum.Car);
	}

	public void Init(CommonController controller)
	{
		commonController = controller;
		// The car view is hidden only when a controller was given.
		if (commonController)
		{
			commonController.HideCarView();
		}
		levelView.Init();
	}

	public override void Back(GameObject button)
	{
		// If either shop panel sits at its "in" offset, i.e. is open, the first back press only
		// closes the panels.
		if (levelView.titleBar.panelN2OShop.positionOffSetIn == levelView.titleBar.panelN2OShop.gameObject.GetComponent<UIAnchor>().pixelOffset
		    || levelView.titleBar.panelCoinShop.positionOffSetIn == levelView.titleBar.panelCoinShop.gameObject.GetComponent<UIAnchor>().pixelOffset)
		{
			levelView.titleBar.HideAllPanels();
			return;
		}

		levelView.MoveOut();
		BackInvoke();
	}

	protected void BackInvoke()
	{
		Application.LoadLevel("MainScene");
	}

	public void Remove(bool isClean)
	{
		// A clean removal destroys the object and unloads assets. Otherwise the object is only
		// deactivated, so Create can reuse it.
		if (isClean)
		{
			DestroyImmediate(this.gameObject);
			Resources.UnloadUnusedAssets();
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

	public static void Create(CommonController commonController)
	{
		// Unity's overloaded == makes a destroyed instance compare equal to null, so a new prefab
		// is created after Remove(true).
		if (instance == null)
		{
			instance = ((GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewLevel"))).GetComponent<LevelController>();
			instance.Init(commonController);
		}
		else
		{
			instance.Init(commonController);
			instance.levelView.Resume();
			instance.gameObject.SetActive(true);
		}
	}

	private void OnVideoButtonClicked(GameObject go)
	{
		// Refresh is registered first, so the view can update once the video flow ends. The
		// message is formatted with 300.
		CommonSceneAdsHandler.instance.delRefresh = new UIEventListener.VoidDelegate(levelView.Refresh);
		ComponentConstant.CreateDialog(null, this, i18n.GetString(45), string.Format(i18n.GetString(46), 300),
		                               CommonSceneAdsHandler.instance.OnVideoConfirm, null);
	}

	private void ShowSetting(GameObject button)
	{
		AbstractController ctrl = NewSettingController.Create(new UIEventListener.VoidDelegate(BacktoLevelView));

		PushView(ctrl);

	}

	private void Close(GameObject button)
	{
		// Quit first closes an open avatar drawer, and only exits when the drawer is already
		// closed.
		if (levelView.panelAvatar.positionOffSetIn == levelView.drawerAvatar.gameObject.GetComponent<UIAnchor>().pixelOffset)
		{
			HideAvatar(null);
			return;
		}

		ExitGame();
	}

	private void BacktoLevelView(GameObject obj)
	{
	}

	private void ExitGame()
	{
		int pluginId = PlatformUtil.Instance.Pay_GetPluginID();
		// Platform flags, including two bits of the plugin id, choose between the platform's exit
		// path and this game's own confirm dialog.
		if (PlatformUtil.Instance.Pay_getSettingSDKExit()
		    || (pluginId & 4096) > 0
		    || (pluginId & 128) > 0)
			PlatformUtil.ExitExtra();
		else
			ComponentConstant.CreateDialog(null, this, i18n.GetString(68), i18n.GetString(282), ConfirmExit, BacktoLevelView);
	}

	private void ConfirmExit(GameObject button)
	{
		Application.Quit();
	}

	//New add
	public void UpdateUserInfo(GameObject obj)
	{
		// Re-reads the saved avatar index and name, e.g. after the avatar drawer changes them.
		levelView.btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);
		levelView.btnUserInfo.SetLabel(GameSettings.HeroName);
	}

	private void ShowAvatar(GameObject btn)
	{
		UMengConstant.CheckFirstPersonalView();
		// The achievement dialog is closed before the drawer opens.
		HideArchive(null);
		levelView.panelAvatar.In();
		// The user button toggles: while the drawer is open, its handler hides the drawer, and
		// HideAvatar switches it back.
		levelView.btnUserInfo.SetDelegate(new UIEventListener.VoidDelegate(HideAvatar));
	}

	private void HideAvatar(GameObject btn)
	{
		levelView.panelAvatar.Out();
		levelView.btnUserInfo.SetDelegate(new UIEventListener.VoidDelegate(ShowAvatar));
	}

	private void ShowArchive(GameObject btn)
	{
		// The avatar drawer is closed before the achievement dialog opens.
		HideAvatar(null);
		UMengConstant.CheckFirstRankView();
		ComponentConstant.CreateArchiveDialog(levelView.panelMain, this, new UIEventListener.VoidDelegate(HideArchive));
	}

	private void HideArchive(GameObject btn)
	{
		ComponentConstant.RemoveDialogArchive();
	}
}
