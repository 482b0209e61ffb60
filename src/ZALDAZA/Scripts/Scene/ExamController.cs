/*
 * Drives the exam page view. It wires ExamView's buttons to its handlers, turns horizontal swipes
 * into page changes, and routes to car select, the main scene, settings, the avatar drawer and the
 * rank dialog. Create keeps one instance: it instantiates the prefab once, then re-initialises and
 * reactivates it on later calls. Init must run before Start so that the common controller it
 * stores reaches the view.
 */
using UnityEngine;

public class ExamController : AbstractController {

    private ExamView examView;
    private string sceneNameCurrent;
    private float posClickXBegin;
    private float posClickXEnd;
    private float posMaxY;
    private bool isBegin;
    private CommonController commonController;
    private static ExamController instance;
    private int chapterIdNew = -1;

    private void Awake()
    {
        examView = GetComponent<ExamView>();
        examView.delSelectPrev = SelectPrev;
        examView.delSelectNext = SelectNext;
        examView.delShowCarSelect = ShowDetail;
        examView.delBack = Back;

			examView.commonController = commonController;
			examView.delFreeCoins = OnVideoButtonClicked;
        // Touches at or above five sixths of the screen height are ignored as swipes, since Unity
        // screen y grows upward.
        posMaxY = 0.8333333f * Screen.height;
		examView.delQuit = Close;
		examView.delSetting = ShowSetting;
		examView.btnArchive.SetDelegate(ShowArchive);
		examView.btnUserInfo.SetDelegate(ShowAvatar);
		examView.drawerAvatar.btnClose.SetDelegate(HideAvatar);
		examView.drawerAvatar.delupdate = UpdateUserInfo;
    }

    private void ShowDetail(GameObject btn)
    {
        ShowCarSelectInvoke();
    }
    private void Start()
    {
        PushView(this);
        examView.SetNeededController(this, this.commonController);
    }

    public override void Update()
    {
        base.Update();
        // Resetting isBegin while the view cannot move stops a press that began during a move from
        // counting as a swipe on release.
        if (examView.IsMoveable)
        {
            CheckUpdateLevelPageIndex();
        }
        else
        {
            isBegin = false;
        }
    }

    private void CheckUpdateLevelPageIndex()
    {
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).position.y < posMaxY)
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
        // A coordinate of exactly 0 counts as unset, and both are cleared after each check so each
        // swipe is handled once. For example, begin 200 and end 450 with ratioWidth 1 give 250,
        // which is above 100; end is greater, so the previous page is selected.
        if (posClickXBegin != 0 && posClickXEnd != 0)
        {
            float absDistance = Mathf.Abs(posClickXEnd - posClickXBegin);
            if (absDistance > 100 * Constant.ratioWidth)
            {
                if (posClickXEnd > posClickXBegin)
                {
                    SelectPrevPage((int)absDistance);
                    Debug.Log("absDistance : " + absDistance);
                }
                else
                {
                    SelectNextPage((int)absDistance);

                }
            }
            posClickXBegin = 0;
            posClickXEnd = 0;
        }
    }

	private void SelectPrev(GameObject button)	{
		Debug.Log("!! ExamController SelectPrev =====");
		SelectPrevPage(null);
		// Range over ints excludes 10, so only 0 and 1 of ten values pass, giving a 20% chance of
		// calling the static method on the Android bridge class.
		if (UnityEngine.Random.Range(0, 10) < 2)
		{
            AndroidJavaClass bridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
            bridge.CallStatic("mediaLoadInter");
		}
	}

	private void SelectNext(GameObject button)	{
		Debug.Log("!! ExamController SelectNext =====");
		SelectNextPage(null);
		if (UnityEngine.Random.Range(0, 10) < 2)
		{
            AndroidJavaClass bridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
            bridge.CallStatic("mediaLoadInter");
		}
	}
    /// <summary>
    /// Button presses pass a null distance; swipes pass the measured pixel distance. Previous
    /// lowers the page index with direction 1, and next raises it with direction -1.
    /// </summary>
    private void SelectPrevPage(int? distance)
    {
        GameSettings.SubIndexExamPage();

        examView.StartUpdateLevelPageIndex(1, distance);
    }
    private void SelectNextPage(int? distance)
    {
        GameSettings.AddIndexExamPage();
        examView.StartUpdateLevelPageIndex(-1, distance);


    }

    private void ShowCarSelect(GameObject button)
    {
		// UMeng统计 点击“汽车选择”（未点击过）
		UMengConstant.CheckFirstClickCar();

		// Invoke finds the method by name, so this string must match ShowCarSelectInvoke.
		Invoke("ShowCarSelectInvoke", 1.0f);
    }

	protected void ShowCarSelectInvoke() {

		CarController.entry = 2;
		CarView.entry = 0;
		AudioUtil.PlaySoundEffect(examView.soundContinue);
		SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Exam, (int)SceneConstant.SceneEnum.Car);
	}

	public void Init(CommonController controller) {
        this.commonController = controller;
        if (commonController)
            commonController.HideCarView();
        examView.Init();
    }

	public override void Back (GameObject button) {
		// If either shop panel sits at its shown offset, the back press only closes the panels.
		if (examView.titleBar.panelN2OShop.positionOffSetIn == examView.titleBar.panelN2OShop.gameObject.GetComponent<UIAnchor>().pixelOffset
			|| examView.titleBar.panelCoinShop.positionOffSetIn == examView.titleBar.panelCoinShop.gameObject.GetComponent<UIAnchor>().pixelOffset) {
			examView.titleBar.HideAllPanels();
			return;
		}

		examView.MoveOut();

        Invoke("BackInvoke", 0.1f);
	}
	protected void BackInvoke() {
		
		Application.LoadLevel("MainScene");
	}
    public static void Create(CommonController commonController)
    {
        // The first call loads and instantiates the prefab, which runs Awake before Init. Later
        // calls reuse that instance and also resume the view and reactivate its object.
        if (instance == null)
        {
            instance = ((GameObject)Instantiate(Resources.Load("Prefab/View/ViewExam"))).GetComponent<ExamController>();
            instance.Init(commonController);
        }
        else
        {
            instance.Init(commonController);
            instance.examView.Resume();
            instance.gameObject.SetActive(true);
        }
        
    }
	private void OnVideoButtonClicked(GameObject go)
	{
		// The refresh callback is set before the dialog so OnVideoClosed can update this view;
		// CommonSceneAdsHandler must already exist in the scene. The 300 in the text matches the
		// coins the handler grants.
		CommonSceneAdsHandler.instance.delRefresh = examView.Refresh;
		ComponentConstant.CreateDialog(null, this,
		                               i18n.GetString(45),string.Format(i18n.GetString(46),300),
		                               CommonSceneAdsHandler.instance.OnVideoConfirm, null);
	}
	private void ShowSetting(GameObject button)
	{
		AbstractController controller = NewSettingController.Create(BacktoExamView);
		PushView (controller);
	}
	private void Close(GameObject button)
	{
		// When the avatar drawer is shown, the quit button closes it instead of exiting.
		if (examView.panelAvatar.positionOffSetIn == examView.drawerAvatar.gameObject.GetComponent<UIAnchor>().pixelOffset)
		{
			HideAvatar(null);
		}
		else
			ExitGame();
	}
	/// <summary>
	/// Does nothing; it is passed where a callback is required but no action is wanted, such as the
	/// settings return and the exit dialog's cancel.
	/// </summary>
	private void BacktoExamView(GameObject obj)
	{

	}
	private void ExitGame()
	{
		int pid = PlatformUtil.Instance.Pay_GetPluginID();
		// The platform's own exit flow is used when its setting asks for it or when plugin id bit
		// 4096 or 128 is set. Otherwise a confirm dialog quits on OK.
		if(PlatformUtil.Instance.Pay_getSettingSDKExit() || ((pid & 4096) > 0) || ((pid & 128) > 0))
		{
			PlatformUtil.ExitExtra();
		}
		else
			ComponentConstant.CreateDialog(null, this,
				i18n.GetString(68),i18n.GetString(282),
				ConfirmExit, BacktoExamView);
	}
	private void ConfirmExit(GameObject button)
	{
		Application.Quit ();
	}
	public void UpdateUserInfo(GameObject obj)
	{
		examView.btnUserInfo.SetFGImg ("Avatar_" + GameSettings.AvatarIndex);
		examView.btnUserInfo.SetLabel (GameSettings.HeroName);
	}
	private void ShowAvatar(GameObject btn)
	{
		// UMeng统计 点击“个性化”（未点击过）
		UMengConstant.CheckFirstPersonalView();

		// The avatar drawer and the rank dialog are kept exclusive: showing one hides the other.
		// The user button's delegate toggles between show and hide.
		HideArchive (null);
		examView.panelAvatar.In ();
		examView.btnUserInfo.SetDelegate(HideAvatar);
	}
	private void HideAvatar(GameObject btn)
	{
		examView.panelAvatar.Out ();
		examView.btnUserInfo.SetDelegate(ShowAvatar);
	}
	private void ShowArchive(GameObject btn)
	{
		HideAvatar (null);
		// UMeng统计 点击“我的等级”（未点击过）
		UMengConstant.CheckFirstRankView();
		ComponentConstant.CreateArchiveDialog(examView.panelRoot,this,HideArchive);


	
	}
	private void HideArchive(GameObject btn)
	{
		ComponentConstant.RemoveDialogArchive();

	}

}
