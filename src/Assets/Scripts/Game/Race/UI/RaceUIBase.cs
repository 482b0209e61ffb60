/*
 * Base for race HUDs and the race's input source. While the RaceManager is racing, each frame
 * turns the arrow keys into steer and brake values, Space fires nitro, C switches the camera, and
 * releasing Escape pauses. Subclasses supply the windows, help and control layouts. Setup has to
 * run first, because input, pausing and the result windows use the RaceManager it stores. The
 * pause window is made once and removed on continue or restart. Finishing schedules the result
 * window after SETTLEMENT_DELAY, and restart cancels it.
 */
using UnityEngine;

public abstract class RaceUIBase : MonoBehaviour, PE_IUserInput
{
	private const float SETTLEMENT_DELAY = 1.5f;

	private const float KEY_STEER_SPEED = 3f;

	public enum InputMode
	{
		ScreenMode,
		GameMode
	}

	[HideInInspector]
	public InputMode inputMode = InputMode.GameMode;

	[HideInInspector]
	public float carSteer;

	[HideInInspector]
	public int carSteerPressed;

	[HideInInspector]
	public bool brakeKey;

	protected RaceManager raceManager;

	protected WMCar watchCar;

	private AbstractController pauseController;

	private float keyPressTime;

	private bool keyBrake;

	public WMCar RacerCar
	{
		get { return watchCar; }
	}

	public virtual void Setup(RaceManager mgr)
	{
		raceManager = mgr;
		watchCar = mgr.GetWatchCar();
		ResetValue();
	}

	public virtual void ResetValue()
	{
		carSteer = 0f;
		carSteerPressed = 0;
		brakeKey = false;
		keyPressTime = 0f;
		keyBrake = false;
	}

	public abstract void Reset();

	public abstract void NewLap(int lap);

	public virtual void ShowCountDown(int num)
	{
		// Every countdown tick clears steering and braking, so keys held during the countdown
		// carry nothing into the race.
		ResetValue();
	}

	public virtual void ShowRacingWindow(bool showGo)
	{
		if (showGo)
		{
			ResetValue();
		}
	}

	public abstract void HideRacingWindow();

	public virtual void ShowSettlementWindow()
	{
		NewResultController.Create(raceManager.registers);
	}

	public void ShowFinishedWindow()
	{
		HideRacingWindow();
		// The finish camera runs only when the observer has finish paths.
		if (raceManager.carCamera.carObserver.finishedPaths.Length > 0)
		{
			raceManager.carCamera.StartFinishedCarObserver();
		}
		// Invoke by method name, which lets RestartRace cancel a pending result window by that
		// same name.
		Invoke("ShowSettlementWindow", SETTLEMENT_DELAY);
	}

	public void ShowPauseWindow()
	{
		// Repeated calls while the window is up make no second controller.
		if (pauseController == null)
		{
			pauseController = NewPauseController.Create();
		}
	}

	public void ShowMatchSuspendView()
	{
		ShowPauseWindow();
	}

	public void PauseRace()
	{
		// Pauses only while racing, so Escape during a countdown or after the finish does nothing.
		if (raceManager.Status == RaceStatus.Racing)
		{
			raceManager.Pause();
		}
	}

	public void ContinueRace()
	{
		RemovePauseWindow();
		raceManager.Resume();
	}

	public void RestartRace()
	{
		RemovePauseWindow();
		CancelInvoke("ShowSettlementWindow");
		Reset();
		raceManager.RestartGame();
	}

	public void ExitRace()
	{
		raceManager.ExitReplay();
	}

	private void RemovePauseWindow()
	{
		if (pauseController != null)
		{
			pauseController.Remove();
			pauseController = null;
		}
	}

	public abstract TutorialController ShowHelp();

	public abstract void StopHelp();

	public abstract void SuspendHelp();

	public abstract void ContinueHelp();

	public abstract void NitroFire();

	public abstract void FlashScreen(UIEventListener.VoidDelegate hdlr);

	public abstract void ShowShitMessage(StrategyManager.HeroEvent evt);

	public abstract void SwitchCameraView();

	protected abstract void ShowInputScreen();

	protected abstract void ShowInputSensor();

	protected abstract void UpdateControls();

	public void SwitchInputScreen()
	{
		inputMode = InputMode.GameMode;
		// The chosen control way is saved in GameSettings.ControlWay, and UpdateControlWay reads
		// it back.
		GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
		ShowInputScreen();
	}

	public void SwitchInputSensor()
	{
		inputMode = InputMode.ScreenMode;
		GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.GRAVITY;
		ShowInputSensor();
	}

	public void UpdateControlWay(bool init)
	{
		if (init)
		{
			ResetValue();
		}
		// The sensor layout is chosen only when the saved way is gravity and the sensor is
		// enabled; the key layout is chosen otherwise, and ControlWay is then saved as KEY.
		if (GameSettings.ControlWay == (int)GameSettings.ControlWayEnum.GRAVITY && GameSettings.GravitySensorEnable)
		{
			SwitchInputSensor();
		}
		else
		{
			SwitchInputScreen();
		}
	}

	public InputMode GetInputMode()
	{
		// Reports the opposite of inputMode, so the key layout, stored as GameMode, reports
		// ScreenMode.
		return inputMode == InputMode.GameMode ? InputMode.ScreenMode : InputMode.GameMode;
	}

	public float GetSteer()
	{
		return carSteer;
	}

	public int GetSteerPressed()
	{
		return carSteerPressed;
	}

	public bool GetBrake()
	{
		return brakeKey;
	}

	public static string FormatSeconds(int lap, int centiseconds)
	{
		// 7384 centiseconds gives minutes 7384 / 6000 = 1, seconds 73 % 60 = 13 and hundredths 84,
		// so "01:13.84", and with lap 2 "2. 01:13.84". Minutes do not wrap.
		string time = string.Format("{0:00}:{1:00}.{2:00}", centiseconds / 6000, centiseconds / 100 % 60, centiseconds % 100);
		return lap > 0 ? lap + ". " + time : time;
	}

	private void Update()
	{
		if (raceManager == null || raceManager.Status != RaceStatus.Racing)
		{
			return;
		}
		UpdateKeys();
		UpdateControls();
	}

	private void UpdateKeys()
	{
		// Left gives -1 and right gives +1, so holding both cancels to 0.
		int keySteer = (Input.GetKey(KeyCode.RightArrow) ? 1 : 0) - (Input.GetKey(KeyCode.LeftArrow) ? 1 : 0);
		if (keySteer != 0)
		{
			keyPressTime += Time.deltaTime;
			carSteerPressed = keySteer;
			// Steering grows with hold time and has no limit here: right held for 0.5 s gives 1.5.
			carSteer = keySteer * keyPressTime * KEY_STEER_SPEED;
		}
		else if (keyPressTime > 0f)
		{
			// Releasing the keys resets the hold time, so the next press starts again from 0.
			keyPressTime = 0f;
			carSteerPressed = 0;
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			// keyBrake records that the key set brakeKey, so releasing it clears only a brake the
			// key made.
			brakeKey = keyBrake = true;
		}
		else if (keyBrake)
		{
			brakeKey = keyBrake = false;
		}
		if (Input.GetKeyDown(KeyCode.Space))
		{
			NitroFire();
		}
		if (Input.GetKeyDown(KeyCode.C))
		{
			SwitchCameraView();
		}
		// Acts on release of Escape, and not while the race is suspended.
		if (Input.GetKeyUp(KeyCode.Escape) && !raceManager.IsSuspended())
		{
			PauseRace();
		}
	}
}
