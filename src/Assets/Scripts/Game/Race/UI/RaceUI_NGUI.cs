/*
 * Runs the in-race HUD built from NGUI widgets. It maps touch buttons to the steering and brake
 * fields inherited from RaceUIBase, and picks which controls show for each race type. Every frame
 * it refreshes the speed, lap times, standing and drift-nitro gauges. Awake binds the callbacks
 * and sets visibility. Setup must then run with a RaceManager before UpdateControls, because it
 * creates the RaceMode that UpdateControls, Reset and NewLap call into. Nitro firing either spends
 * a stock charge or suspends the race behind a purchase dialog that resumes through
 * BuyNitroContinue.
 */
using System;
using System.Text;
using UnityEngine;
using Wheelmen_Common.Controller.propManager;

public class RaceUI_NGUI : RaceUIBase
{
	/// <summary>
	/// These name the values lastPressKey holds: no turn button owns steering, the left one does,
	/// or the right one does. The handlers compare against the literal numbers.
	/// </summary>
	private const int PRESSKEY_NONE = 0;

	private const int PRESSKEY_LEFT = 1;

	private const int PRESSKEY_RIGHT = 2;

	public MiniMap map;

	public UISprite spriteRaceMode;

	public UILabel labelSpeed;

	public UILabel[] labelTimes;

	public UILabel labelTip;

	public UILabel labelLap;

	public UILabel labelPosition;

	public RaceUI_Button btnSwitchInput;

	public UISprite spriteSwitchInput;

	public RaceUI_Button btnCamera;

	public UISprite spriteCamera;

	public RaceUI_Button btnPause;

	public RaceUI_ButtonX btnTurnLeft;

	public RaceUI_ButtonX btnTurnRight;

	public RaceUI_ButtonX btnBrakeLeft;

	public RaceUI_ButtonX btnBrakeRight;

	public RaceUI_Nitro itemNitro;

	public UIButton buttonNitro;

	public ScreenChange scrFlash;

	public Transform panelRoot;

	public GameObject panelControl;

	public GameObject racingWindow;

	public AwardHintWidget panelAward;

	public AwardHintWidget panelOut;

	public TenSecondsCountDown label10sCountDown;

	public ReadyGo resumeCountdown;

	public ScreenNitro scrNitro;

	public GameObject outNotice;

	public UILabel labelNotice;

	public GameObject noticeGravityInput;

	public GameObject noticeTurnLeft;

	public GameObject noticeTurnRight;

	public UISlider sliderDriftNitro;

	public UISprite spriteDriftNitro_hl;

	public UISprite spriteDriftNitro_l;

	public UISprite spriteDriftNitro_fg;

	public UISprite spriteDrift_bg;

	public TweenAlpha spriteDrift_bg_ta;

	public RaceUI_Button btnExit;

	/// <summary>
	/// These are screen tints handed to scrNitro in ShowShitMessage: red when stock nitro fires,
	/// yellow for drift nitro.
	/// </summary>
	public static Color32 color_screen_nitro_red;

	public static Color32 color_screen_nitro_yellow;

	public static Color32 color_screen_nitro_white;

	/// <summary>
	/// Fade-in alpha for the full-gauge highlight. It rises by 0.1 per ShowDriftNitro call while
	/// the gauge is full and is clamped to 1 when applied, so ten calls after filling it shows
	/// fully. It resets to 0 once the gauge is not full.
	/// </summary>
	private float drift_nitro_hight_light_alpha;

	/// <summary>
	/// Reused position for the drift progress marker. Only x is changed, so the marker slides along
	/// the slider at y 0.
	/// </summary>
	private Vector3 drift_notro_hight_light_pos = new Vector3(0f, 0f, 0f);

	private GameObject raceInfo;

	private TutorialController tutorial;

	/// <summary>
	/// Last standing reported to raceMode. Starting at -1 makes the first UpdateControls call
	/// report, since any real standing differs.
	/// </summary>
	private int standing = -1;

	public GameObject showTitlePanel;

	public GameObject controlNitro;

	public UILabel replayLabel;

	public UILabel touchTipLabel;

	/// <summary>
	/// 0 while the touch tip fades out, 1 while it fades back in.
	/// </summary>
	private float touchTipStep;

	/// <summary>
	/// Count of completed blink cycles; once it passes 10 the tip is hidden for good.
	/// </summary>
	private int touchTipTimes;

	/// <summary>
	/// One formatted time per lap, written for each index up to watchCar.currentLap, so currentLap
	/// must stay below 3.
	/// </summary>
	private string[] formatedRecords = new string[3];

	/// <summary>
	/// The four hold buttons fed raw touches in UpdateControls, ordered turn-left, turn-right,
	/// brake-left, brake-right.
	/// </summary>
	private RaceUI_ButtonX[] buttons;

	private float showWrongWay;

	private RaceMode raceMode;

	/// <summary>
	/// The car's top speed in display units, computed once in Setup. Speeds at or above it are
	/// drawn yellow.
	/// </summary>
	private int showTopSpeed;

	private int lastPressKey;

	/// <summary>
	/// Purchase dialog opened by NitroFire. It is non-null only while the race is suspended for
	/// buying.
	/// </summary>
	private AbstractController n2oController;

	static RaceUI_NGUI()
	{
		color_screen_nitro_red = new Color32(byte.MaxValue, 0, 0, 147);
		color_screen_nitro_yellow = new Color32(247, 183, 47, 147);
		color_screen_nitro_white = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
	}

	private void Awake()
	{
		// Needed so a turn button and a brake button can be held at once; each touch is routed by
		// fingerId in UpdateControls.
		Input.multiTouchEnabled = true;
		btnTurnLeft.Setup(TurnLeftPressedImp, TurnLeftReleaseImp);
		btnTurnRight.Setup(TurnRightPressedImp, TurnRightReleaseImp);
		btnBrakeLeft.Setup(BrakePressedImp, BrakeReleaseImp);
		// Both brake buttons share handlers, so either side drives the single brakeKey.
		btnBrakeRight.Setup(BrakePressedImp, BrakeReleaseImp);
		buttons = new RaceUI_ButtonX[4]
		{
			btnTurnLeft,
			btnTurnRight,
			btnBrakeLeft,
			btnBrakeRight
		};
		btnPause.SetDelegate(delegate { PauseRace(); });
		btnCamera.SetDelegate(delegate { SwitchCameraView(); });
		btnSwitchInput.SetDelegate(delegate { SwitchInputImp(); });
		btnExit.SetDelegate(delegate { ExitRace(); });
		UIEventListener.Get(buttonNitro.gameObject).onClick = delegate { NitroFire(); };
		// Visibility comes from static race flags, so it is settled before Setup runs.
		ResetRaceGui(RaceManager.IsNormal, RaceManager.AfterGame, SceneConstant.isAwardRank);
		touchTipLabel.text = i18n.GetString(146);
		replayLabel.text = i18n.GetString(245);
		// Walks every active GameObject and, through the true argument, its inactive child labels.
		// Any label whose text is exactly "km/h" is replaced with a fixed unit string. Matching is
		// by text, so labels already changed or spelled differently are left alone.
		GameObject[] array = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		GameObject[] array2 = array;
		foreach (GameObject gameObject in array2)
		{
			UILabel[] componentsInChildren = gameObject.GetComponentsInChildren<UILabel>(true);
			UILabel[] array3 = componentsInChildren;
			for (int j = 0; j < array3.Length; j++)
			{
				if (array3[j].text == "km/h")
				{
					array3[j].text = "千米/小时";
				}
			}
		}
	}

	/// <summary>
	/// In a normal race every driving control shows. The match and non-match layouts differ only in
	/// swapping Pause and Exit: a match hides Pause and shows Exit. Otherwise driving controls are
	/// hidden, Exit and replayLabel show, and afterGame swaps the title, nitro control and map for
	/// the blinking touch tip. Both non-normal branches are identical.
	/// </summary>
	public void ResetRaceGui(bool isNormal, bool afterGame, bool isMatch)
	{
		if (isMatch)
		{
			if (isNormal)
			{
				btnTurnLeft.gameObject.SetActive(true);
				btnTurnRight.gameObject.SetActive(true);
				btnBrakeLeft.gameObject.SetActive(true);
				btnBrakeRight.gameObject.SetActive(true);
				btnSwitchInput.gameObject.SetActive(true);
				btnCamera.gameObject.SetActive(true);
				btnPause.gameObject.SetActive(false);
				btnExit.gameObject.SetActive(true);
				showTitlePanel.SetActive(true);
				controlNitro.SetActive(true);
				map.gameObject.SetActive(true);
				replayLabel.gameObject.SetActive(false);
				touchTipLabel.gameObject.SetActive(false);
			}
			else
			{
				btnTurnLeft.gameObject.SetActive(false);
				btnTurnRight.gameObject.SetActive(false);
				btnBrakeLeft.gameObject.SetActive(false);
				btnBrakeRight.gameObject.SetActive(false);
				btnSwitchInput.gameObject.SetActive(false);
				btnCamera.gameObject.SetActive(false);
				btnPause.gameObject.SetActive(false);
				btnExit.gameObject.SetActive(true);
				if (afterGame)
				{
					showTitlePanel.SetActive(false);
					controlNitro.SetActive(false);
					map.gameObject.SetActive(false);
					touchTipLabel.gameObject.SetActive(true);
				}
				else
				{
					showTitlePanel.SetActive(true);
					controlNitro.SetActive(true);
					map.gameObject.SetActive(true);
					touchTipLabel.gameObject.SetActive(false);
				}
				replayLabel.gameObject.SetActive(true);
			}
		}
		else if (isNormal)
		{
			btnTurnLeft.gameObject.SetActive(true);
			btnTurnRight.gameObject.SetActive(true);
			btnBrakeLeft.gameObject.SetActive(true);
			btnBrakeRight.gameObject.SetActive(true);
			btnSwitchInput.gameObject.SetActive(true);
			btnCamera.gameObject.SetActive(true);
			btnPause.gameObject.SetActive(true);
			btnExit.gameObject.SetActive(false);
			showTitlePanel.SetActive(true);
			controlNitro.SetActive(true);
			map.gameObject.SetActive(true);
			replayLabel.gameObject.SetActive(false);
			touchTipLabel.gameObject.SetActive(false);
		}
		else
		{
			btnTurnLeft.gameObject.SetActive(false);
			btnTurnRight.gameObject.SetActive(false);
			btnBrakeLeft.gameObject.SetActive(false);
			btnBrakeRight.gameObject.SetActive(false);
			btnSwitchInput.gameObject.SetActive(false);
			btnCamera.gameObject.SetActive(false);
			btnPause.gameObject.SetActive(false);
			btnExit.gameObject.SetActive(true);
			if (afterGame)
			{
				showTitlePanel.SetActive(false);
				controlNitro.SetActive(false);
				map.gameObject.SetActive(false);
				touchTipLabel.gameObject.SetActive(true);
			}
			else
			{
				showTitlePanel.SetActive(true);
				controlNitro.SetActive(true);
				map.gameObject.SetActive(true);
				touchTipLabel.gameObject.SetActive(false);
			}
			replayLabel.gameObject.SetActive(true);
		}
	}

	public override void Setup(RaceManager mgr)
	{
		// base.Setup runs first; everything after reads watchCar and raceManager.
		base.Setup(mgr);
		UpdateLapInfo(1);
		UpdateControlWay(true);
		UpdateCameraView();
		map.Setup(mgr.Resource, mgr);
		// raceMode must exist before UpdateControls below, which calls raceMode.Update.
		raceMode = RaceMode.Create(this);
		itemNitro.Setup(watchCar);
		UpdateControls();
		panelAward.SetContent(LevelInfoManager.GetSelectedLevelInfo());
		// Scaled with the same ratio ShowSpeedNum uses, so the two integers compare directly. For
		// example, topSpeed 200 with a ratio of 1 gives 200, and a reading of 200 turns yellow.
		showTopSpeed = (int)(watchCar.topSpeed * RaceConst.GLOBAL_SPEED_RATIO_DIV);
		touchTipTimes = 0;
	}

	public void UpdateLapInfo(int lap)
	{
		// For example, lap 2 of a three-circle level shows "2/3".
		labelLap.text = string.Format("{0}/{1}", lap, RaceManager.levelConfig.circles);
	}

	public void UpdatePositionInfo()
	{
		// standing is zero-based, so the leader of four cars shows "1/4".
		labelPosition.text = string.Format("{0}/{1}", watchCar.standing + 1, raceManager.PlayerCount);
	}

	public override void ResetValue()
	{
		base.ResetValue();
		// Only the turn buttons are reset here; the brake buttons keep their state.
		btnTurnLeft.Reset();
		btnTurnRight.Reset();
	}

	public override void Reset()
	{
		ResetValue();
		// The first time label is zeroed and stays visible. Labels 1 and 2 are hidden until NewLap
		// reveals them, so at least three time labels are required.
		labelTimes[0].text = "00:00.00";
		labelSpeed.text = "0";
		for (int i = 1; i < 3; i++)
		{
			labelTimes[i].cachedGameObject.SetActive(false);
		}
		StopHelp();
		HideRacingWindow();
		raceMode.Reset();
		map.Reset();
		label10sCountDown.Hide();
		// Stops the countdown sound together with hiding its label, so neither outlasts a restart.
		RaceManager.instance.sound.Stop10SCountDown();
		UpdateLapInfo(1);
		itemNitro.Reset();
		panelAward.SetContent(LevelInfoManager.GetSelectedLevelInfo());
		StopInputHili();
		touchTipTimes = 0;
	}

	public override void NewLap(int lap)
	{
		Debug.Log("--------------new lap" + lap);
		raceMode.OnNewLap(lap);
		// lap indexes labelTimes directly, so lap 1 reveals the second label.
		labelTimes[lap].cachedGameObject.SetActive(true);
	}

	private void ShowSpeedNum()
	{
		// Truncated toward zero; for example, 123.9 in display units shows "123".
		int num = (int)(watchCar.carSpeedKM * RaceConst.GLOBAL_SPEED_RATIO_DIV);
		labelSpeed.text = num.ToString();
		if (num >= showTopSpeed)
		{
			labelSpeed.color = Color.yellow;
		}
		else
		{
			labelSpeed.color = Color.white;
		}
	}

	private void ShowDriftNitro()
	{
		// Auto-driven cars leave the gauge as it was.
		if (watchCar.IsAutoDriver)
		{
			return;
		}
		// Normal races read the hero car's props directly and assume watchCar is a WMCar_Hero.
		// Other races take the same values from RaceGhostManager's static fields.
		if (RaceManager.IsNormal)
		{
			Prop_NitroDrift driftNitro = ((WMCar_Hero)watchCar).driftNitro;
			Prop_Nitro stockNitro = ((WMCar_Hero)watchCar).stockNitro;
			sliderDriftNitro.value = driftNitro.GetProgress();
			float num = (spriteDriftNitro_fg.alpha = 1f);
			bool flag = false;
			if (driftNitro.IsFull())
			{
				spriteDriftNitro_hl.gameObject.SetActive(true);
				drift_nitro_hight_light_alpha += 0.1f;
				spriteDriftNitro_hl.alpha = ((drift_nitro_hight_light_alpha <= 1f) ? drift_nitro_hight_light_alpha : 1f);
			}
			else
			{
				spriteDriftNitro_hl.gameObject.SetActive(false);
				drift_nitro_hight_light_alpha = 0f;
				// The moving marker shows only while drifting, with a gauge that is neither full
				// nor in use.
				if (!driftNitro.IsBeUsed() && watchCar.IsDrift)
				{
					flag = true;
				}
			}
			// The pulsing background shows when stock nitro has no cooldown and no burn left and
			// the drift gauge is full.
			if (stockNitro.currentCoolTime <= 0f && driftNitro.IsFull() && stockNitro.currentProgress <= 0f)
			{
				spriteDrift_bg.gameObject.SetActive(true);
				spriteDrift_bg_ta.enabled = true;
			}
			else
			{
				spriteDrift_bg.gameObject.SetActive(false);
				spriteDrift_bg_ta.enabled = false;
			}
			if (flag)
			{
				spriteDriftNitro_l.gameObject.SetActive(true);
				// Marker x is progress times slider width; 0.4 on a 300-unit slider puts it at x
				// 120.
				float num2 = driftNitro.GetProgress() * sliderDriftNitro.fullSize.x;
				drift_notro_hight_light_pos.x = num2;
				spriteDriftNitro_l.cachedTransform.localPosition = drift_notro_hight_light_pos;
			}
			else
			{
				spriteDriftNitro_l.gameObject.SetActive(false);
				drift_notro_hight_light_pos.x = 0f;
				spriteDriftNitro_l.cachedTransform.localPosition = drift_notro_hight_light_pos;
			}
			return;
		}
		sliderDriftNitro.value = RaceGhostManager.DriftNitroProgress;
		float num3 = (spriteDriftNitro_fg.alpha = 1f);
		bool flag2 = false;
		// Exact float comparison: the full state shows only when the ghost progress is exactly 1.
		if (RaceGhostManager.DriftNitroProgress == 1f)
		{
			spriteDriftNitro_hl.gameObject.SetActive(true);
			drift_nitro_hight_light_alpha += 0.1f;
			spriteDriftNitro_hl.alpha = ((drift_nitro_hight_light_alpha <= 1f) ? drift_nitro_hight_light_alpha : 1f);
		}
		else
		{
			spriteDriftNitro_hl.gameObject.SetActive(false);
			drift_nitro_hight_light_alpha = 0f;
			// Unlike the normal branch, any positive progress while drifting shows the marker;
			// there is no in-use check.
			if (RaceGhostManager.DriftNitroProgress > 0f && watchCar.IsDrift)
			{
				flag2 = true;
			}
		}
		if (RaceGhostManager.NitroCoolTime <= 0f && RaceGhostManager.DriftNitroProgress == 1f && RaceGhostManager.StockNitroProgress <= 0f)
		{
			spriteDrift_bg.gameObject.SetActive(true);
			spriteDrift_bg_ta.enabled = true;
		}
		else
		{
			spriteDrift_bg.gameObject.SetActive(false);
			spriteDrift_bg_ta.enabled = false;
		}
		if (flag2)
		{
			spriteDriftNitro_l.gameObject.SetActive(true);
			float num4 = RaceGhostManager.DriftNitroProgress * sliderDriftNitro.fullSize.x;
			drift_notro_hight_light_pos.x = num4;
			spriteDriftNitro_l.cachedTransform.localPosition = drift_notro_hight_light_pos;
		}
		else
		{
			spriteDriftNitro_l.gameObject.SetActive(false);
			drift_notro_hight_light_pos.x = 0f;
			spriteDriftNitro_l.cachedTransform.localPosition = drift_notro_hight_light_pos;
		}
	}

	protected override void UpdateControls()
	{
		// Each active touch is offered to all four buttons along with its fingerId. Each button's
		// TestTouch decides what the phase and position mean for it.
		Touch[] touches = Input.touches;
		foreach (Touch touch in touches)
		{
			int fingerId = touch.fingerId;
			for (int j = 0; j < buttons.Length; j++)
			{
				buttons[j].TestTouch(fingerId, touch.phase, touch.position);
			}
		}
		ShowSpeedNum();
		int currentLap = watchCar.currentLap;
		// timeRecords in seconds become hundredths before formatting; 65.43 s is passed as 6543.
		for (int k = 0; k <= currentLap; k++)
		{
			formatedRecords[k] = FormatSeconds(k + 1, (int)(watchCar.timeRecords[k] * 100f));
			labelTimes[k].text = formatedRecords[k];
		}
		// raceMode hears about standing only when it changes, not every frame.
		if (standing != watchCar.standing)
		{
			standing = watchCar.standing;
			raceMode.OnNewStanding(standing);
		}
		ShowDriftNitro();
		raceMode.Update(Time.deltaTime);
		// brakeKey is cleared as soon as the car drifts, even with a brake still held, until a
		// brake callback sets it again.
		if (brakeKey && watchCar.IsDrift)
		{
			brakeKey = false;
		}
		// The tip blinks by running its alpha down to -1 and back up to 1 at 10 units per second,
		// so each half takes 0.2 s. A cycle is counted at each return to 1, and the label is
		// hidden once the count exceeds 10.
		if (touchTipLabel.gameObject.activeSelf && touchTipTimes <= 10)
		{
			if (touchTipStep == 0f)
			{
				touchTipLabel.alpha -= Time.deltaTime * 10f;
				if (touchTipLabel.alpha <= -1f)
				{
					touchTipLabel.alpha = -1f;
					touchTipStep = 1f;
				}
			}
			else
			{
				touchTipLabel.alpha += Time.deltaTime * 10f;
				if (touchTipLabel.alpha >= 1f)
				{
					touchTipLabel.alpha = 1f;
					touchTipStep = 0f;
					touchTipTimes++;
					if (touchTipTimes > 10)
					{
						touchTipLabel.gameObject.SetActive(false);
					}
				}
			}
		}
	}

	protected void UpdateCameraView()
	{
		// Applies the saved view: DriveView 1 passes true.
		raceManager.SetCameraView(GameSettings.DriveView == 1, false);
		UpdateCameraViewSprite();
	}

	private void UpdateCameraViewSprite()
	{
		// Any other DriveView value leaves the sprite unchanged.
		switch (GameSettings.DriveView)
		{
		case 0:
			spriteCamera.spriteName = "btn_cameraB";
			break;
		case 1:
			spriteCamera.spriteName = "btn_cameraA";
			break;
		}
	}

	public override void SwitchCameraView()
	{
		// Ignored unless racing; otherwise the sprite is refreshed from GameSettings.DriveView
		// after switching.
		if (raceManager.Status == RaceStatus.Racing)
		{
			UMengConstant.CheckFirstSwitchView();
			raceManager.SwitchCameraView();
			UpdateCameraViewSprite();
		}
	}

	protected override void ShowInputScreen()
	{
		spriteSwitchInput.spriteName = "btn_key";
		// In screen mode the turn buttons sit at the outer edges and the brakes sit inward. Each
		// Rect is a touch area: left turn spans x -960 to -608, left brake -608 to -288, and the
		// right side mirrors them.
		btnTurnLeft.Show(new Vector3(-768f, -220f, 0f), new Rect(-960f, -84f, 352f, 456f));
		btnTurnRight.Show(new Vector3(768f, -220f, 0f), new Rect(608f, -84f, 352f, 456f));
		btnBrakeLeft.Show(new Vector3(-448f, -412f, 0f), new Rect(-608f, -284f, 320f, 256f));
		btnBrakeRight.Show(new Vector3(448f, -412f, 0f), new Rect(288f, -284f, 320f, 256f));
		watchCar.SetDriver(RaceConst.DriverMode.ScreenMode, this);
		ShowInputHili();
	}

	protected override void ShowInputSensor()
	{
		spriteSwitchInput.spriteName = "btn_gravity";
		// In sensor mode the turn buttons hide and each brake widens to cover a whole side, x -960
		// to -288 and 288 to 960.
		btnTurnLeft.SetActive(false);
		btnTurnRight.SetActive(false);
		btnBrakeLeft.Show(new Vector3(-624f, -412f, 0f), new Rect(-960f, -84f, 672f, 456f));
		btnBrakeRight.Show(new Vector3(624f, -412f, 0f), new Rect(288f, -84f, 672f, 456f));
		watchCar.SetDriver(RaceConst.DriverMode.SensorMode, this);
		ShowInputHili();
	}

	private void ShowInputHili()
	{
		// Hints appear only while racing.
		if (raceManager.Status != RaceStatus.Racing)
		{
			return;
		}
		// Clears old hints and any pending hide first, so switching twice quickly cannot hide the
		// new hints early.
		StopInputHili();
		if (inputMode == InputMode.GameMode)
		{
			noticeTurnLeft.SetActive(true);
			noticeTurnRight.SetActive(true);
		}
		else
		{
			noticeGravityInput.SetActive(true);
		}
		// Hidden after 3 s through a name-based Invoke, so renaming StopInputHili would break the
		// timer.
		Invoke("StopInputHili", 3f);
	}

	protected void StopInputHili()
	{
		// Cancelling here lets StopInputHili be called early without a stale timer firing later.
		CancelInvoke("StopInputHili");
		noticeGravityInput.SetActive(false);
		noticeTurnLeft.SetActive(false);
		noticeTurnRight.SetActive(false);
	}

	public override void ShowCountDown(int num)
	{
		Debug.Log("ShowCountDown ------------");
		base.ShowCountDown(num);
		// At count 3 the control panel and this HUD are switched on.
		if (num == 3)
		{
			panelControl.SetActive(true);
			gameObject.SetActive(true);
		}
	}

	public override void ShowRacingWindow(bool showGo)
	{
		Debug.Log("ShowRacingWindow -----------" + showGo.ToString());
		gameObject.SetActive(true);
		racingWindow.SetActive(true);
		ShowAwardWindow(false);
		base.ShowRacingWindow(showGo);
	}

	public override void HideRacingWindow()
	{
		racingWindow.SetActive(false);
		ShowAwardWindow(false);
	}

	public void SwitchInputImp()
	{
		UMengConstant.CheckFirstSwitchControl();
		// Sensor mode is chosen only from GameMode with the gravity sensor enabled. Every other
		// case, including already being in sensor mode, goes to screen mode.
		if (inputMode == InputMode.GameMode && GameSettings.GravitySensorEnable)
		{
			SwitchInputSensor();
		}
		else
		{
			SwitchInputScreen();
		}
	}

	/// <summary>
	/// Steering grows with hold time as carSteer = -3 × presstime, so a presstime of 0.2 gives
	/// -0.6. It is skipped while the right button owns steering.
	/// </summary>
	private void TurnLeftPressedImp(RaceUI_ButtonX btn)
	{
		if (lastPressKey != 2)
		{
			carSteer = (0f - btn.presstime) * 3f;
		}
	}

	/// <summary>
	/// When press is true, the left button takes ownership and carSteerPressed becomes -1. On a
	/// false release, ownership is cleared only if left held it, and the right button's press time
	/// restarts from zero.
	/// </summary>
	private void TurnLeftReleaseImp(RaceUI_ButtonX btn, bool press)
	{
		if (press)
		{
			lastPressKey = 1;
			carSteerPressed = -1;
			return;
		}
		if (lastPressKey == 1)
		{
			lastPressKey = 0;
			carSteerPressed = 0;
		}
		btnTurnRight.ResetPressTime();
	}

	private void TurnRightPressedImp(RaceUI_ButtonX btn)
	{
		if (lastPressKey != 1)
		{
			carSteer = btn.presstime * 3f;
		}
	}

	/// <summary>
	/// Mirror of the left release: 2 marks right ownership with carSteerPressed 1, and a release
	/// resets the left button's press time.
	/// </summary>
	private void TurnRightReleaseImp(RaceUI_ButtonX btn, bool press)
	{
		if (press)
		{
			lastPressKey = 2;
			carSteerPressed = 1;
			return;
		}
		if (lastPressKey == 2)
		{
			lastPressKey = 0;
			carSteerPressed = 0;
		}
		btnTurnLeft.ResetPressTime();
	}

	private void BrakePressedImp(RaceUI_ButtonX btn)
	{
		brakeKey = true;
	}

	/// <summary>
	/// A press schedules the lights after 0.3 s. A release clears brakeKey, cancels the pending
	/// call and passes false, which turns the lights off.
	/// </summary>
	private void BrakeReleaseImp(RaceUI_ButtonX btn, bool press)
	{
		if (press)
		{
			brakeKey = true;
			Invoke("TurnOnBlackLights", 0.3f);
		}
		else
		{
			brakeKey = false;
			CancelInvoke("TurnOnBlackLights");
			watchCar.TurnOnBlackLights(press);
		}
	}

	/// <summary>
	/// Called by name from BrakeReleaseImp's Invoke, so it must keep this name.
	/// </summary>
	protected void TurnOnBlackLights()
	{
		watchCar.TurnOnBlackLights(true);
	}

	public override TutorialController ShowHelp()
	{
		// No tutorial for non-normal races or award-rank sessions. A controller is returned only
		// on the call that creates one.
		if (!RaceManager.IsNormal)
		{
			return null;
		}
		if (SceneConstant.isAwardRank)
		{
			return null;
		}
		gameObject.SetActive(true);
		// Created at most once while tutorial is set; StopHelp destroys it and clears the field,
		// allowing another.
		if (RaceConst.IsNewGuideLevel && tutorial == null)
		{
			Adjust.OnEvent("5iho5y");
			GameObject gameObject = ShowPanel(Resources.Load("Prefab/Race/_RaceTutorial") as GameObject);
			tutorial = gameObject.GetComponent<TutorialController>();
			tutorial.ShowHelp(this);
			return tutorial;
		}
		return null;
	}

	private GameObject ShowPanel(GameObject prefab)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(prefab) as GameObject;
		// Assigning transform.parent keeps the instance's world position.
		gameObject.transform.parent = panelRoot;
		return gameObject;
	}

	public override void StopHelp()
	{
		if (tutorial != null)
		{
			UnityEngine.Object.Destroy(tutorial.gameObject);
			tutorial = null;
		}
	}

	public override void SuspendHelp()
	{
		if (tutorial != null)
		{
			tutorial.Suspend();
		}
	}

	public override void ContinueHelp()
	{
		if (tutorial != null)
		{
			tutorial.Continue();
		}
	}

	public void EnableSwitchInputButton(bool enable)
	{
		btnSwitchInput.gameObject.SetActive(enable);
	}

	public override void NitroFire()
	{
		// Only while racing. A fireable charge decrements the saved count, fires the car's stock
		// prop and refreshes the counter. If the prop instead needs buying, the nitro button is
		// disabled and the race suspends until the dialog calls BuyNitroContinue.
		if (raceManager.Status == RaceStatus.Racing)
		{
			UMengConstant.CheckFirstUseN2O();
			if (itemNitro.CouldFire())
			{
				GameSettings.CountN2O--;
				watchCar.stockNitro.FireProp();
				itemNitro.OnNitroFire(true);
				raceManager.UpdateAIN2OCount();
			}
			else if (itemNitro.NeedBuy())
			{
				buttonNitro.enabled = false;
				raceManager.Suspend();
				n2oController = NewN2OPauseController.Create(BuyNitroContinue);
			}
		}
	}

	private void BuyNitroContinue(GameObject go)
	{
		// Does nothing when no dialog is open, so a repeated callback has no effect.
		if (!(n2oController == null))
		{
			n2oController.Remove();
			n2oController = null;
			// Reloads the prop from GameSettings.CountN2O so any purchase shows before racing
			// continues.
			itemNitro.RefreshNitroCount(GameSettings.CountN2O);
			raceManager.Continue();
			// Reactivates the racing window and hides the award panel.
			ShowRacingWindow(false);
		}
	}

	public override void FlashScreen(UIEventListener.VoidDelegate hdlr)
	{
		scrFlash.ShowScreenFlash(hdlr);
	}

	public override void ShowSettlementWindow()
	{
		HideRacingWindow();
		base.ShowSettlementWindow();
	}

	public override void ShowShitMessage(StrategyManager.HeroEvent evt)
	{
		switch (evt)
		{
		case StrategyManager.HeroEvent.FireNitro:
			// The overlay is switched on only when the camera's radial blur is unsupported; the
			// red tint is set either way.
			if (!raceManager.carCamera.radialBlur.IsSupported())
			{
				scrNitro.gameObject.SetActive(true);
			}
			scrNitro.setTextureColor(color_screen_nitro_red);
			break;
		case StrategyManager.HeroEvent.DriftNitro:
			scrNitro.setTextureColor(color_screen_nitro_yellow);
			break;
		case StrategyManager.HeroEvent.DriftNitroEnd:
			scrNitro.gameObject.SetActive(false);
			break;
		case StrategyManager.HeroEvent.DriftStart:
		case StrategyManager.HeroEvent.DriftStop:
		case StrategyManager.HeroEvent.CrashRoadSide:
			// These events go only to the tutorial on level Id 2, whose current view is cast to
			// ViewTouchDrift.
			if (tutorial != null && LevelInfoManager.GetSelectedLevelInfo().Id == 2)
			{
				((ViewTouchDrift)tutorial.GetCurrentView()).OnHeroEvent(evt);
			}
			break;
		}
	}

	public void ShowAwardWindow(bool show)
	{
		panelAward.gameObject.SetActive(show);
		Debug.Log("ShowAwardWindow ----------" + show.ToString());
	}

	public void NextCheckPoint()
	{
		raceMode.NextCheckPoint();
	}

	public void OnKickout(int lap, int standing, string name1, string name2)
	{
		// raceMode is told standing 0, and raceMode is assumed to be a RaceMode_Out below.
		raceMode.OnNewStanding(0);
		// Fills two localized place lines; standing 2 gives places 3 and 4 beside name1 and name2.
		panelOut.labelItem1.text = string.Format(i18n.GetString(16), standing + 1) + " " + name1;
		panelOut.labelItem2.text = string.Format(i18n.GetString(16), standing + 2) + " " + name2;
		panelOut.gameObject.SetActive(true);
		((RaceMode_Out)raceMode).UpdateWatchInfo(lap);
	}
}
