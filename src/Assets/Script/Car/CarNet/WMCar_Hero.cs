/*
 * Turns the player's car into a crash- and drift-aware racer on top of WMCar. Roadside and car
 * contacts yaw this car about its rear wheels, nudge the other car, show sparks, play sounds,
 * vibrate and report hero events to raceMgr. Drift start and stop track distance and roadside hits
 * for the perfect-drift sound and drift nitro progress, and nitro firing is routed by nitro id to
 * sounds, tyre fire and events. OnRaceStoped swaps in an auto driver and saves the player's one,
 * which Reset restores. Setup must run first, because it creates the crash emitter and sets
 * nearFinishDistance.
 */
using UnityEngine;

public class WMCar_Hero : WMCar
{
	/// <summary>
	/// Driver that was in control when the race stopped; Reset puts it back.
	/// </summary>
	private AbstractDriver savedDriver;

	private GameObject crashEmitter;

	private GameObject crashEmitterLight;

	private ParticleEmitter[] crashParticleEmitters;

	private Transform shadowProjectorTransform;

	/// <summary>
	/// flyTime from the previous CalculateState, used to detect landing after a flight longer than
	/// 1 second.
	/// </summary>
	private float savedFlyTime;

	private float throttleTime;

	/// <summary>
	/// Road length minus 200; passing it once per race lowers background music to 0.8.
	/// </summary>
	private float nearFinishDistance;

	private bool isEnterSectionFinish;

	/// <summary>
	/// driftStartDistance anchors the whole drift; driftDistanceSetp marks passDistance at the
	/// previous progress update.
	/// </summary>
	private float driftStartDistance;

	private float driftDistanceSetp;

	private float downhillTime;

	/// <summary>
	/// Roadside hits during the current drift while racing; zero at the drift's end is needed for
	/// the perfect sound.
	/// </summary>
	private int crashRoadSideCountOnDrift;

	private float lastCrashRoadSideTime;

	protected float crashRoadSideTime;

	private bool IsCrashFireOn
	{
		get
		{
			return crashParticleEmitters[0].emit;
		}
		set
		{
			crashEmitterLight.SetActive(value);
			if (value && !crashEmitter.activeSelf)
			{
				crashEmitter.SetActive(true);
			}
			for (int i = 0; i < crashParticleEmitters.Length; i++)
			{
				crashParticleEmitters[i].emit = value;
			}
		}
	}

	public WMCar_Hero()
		: base()
	{
	}

	/// <summary>
	/// base.Setup runs first. A "ViewPoint" child is then created under carBody's parent with zero
	/// local position and rotation, and the nitro stock is filled from GameSettings.CountN2O.
	/// </summary>
	public override void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
		base.Setup(id, info, raceMgr, autoDrive);
		SetupCrashFire();
		GameObject gameObject = new GameObject("ViewPoint");
		viewPoint = gameObject.transform;
		viewPoint.parent = carBody.parent;
		Transform transform = viewPoint;
		Vector3 vector = (viewPoint.localEulerAngles = Vector3.zero);
		transform.localPosition = vector;
		SetupShadow();
		nearFinishDistance = raceMgr.raceway.RoadLength - 200f;
		isEnterSectionFinish = false;
		stockNitro.Refresh(GameSettings.CountN2O);
	}

	/// <summary>
	/// Compares the previous call's flight time, so the heavy landing sound plays on a grounded
	/// call after a flight over 1 s. Drift nitro advances by distance since the last call:
	/// passDistance 520 after 500 gives 20.
	/// </summary>
	protected override void CalculateState()
	{
		base.CalculateState();
		if (savedFlyTime > 1f && isGrounded)
		{
			raceMgr.sound.PlayToolSound(SoundController.SoundType.AUDIO_CRASHROAD_Heavy);
		}
		savedFlyTime = flyTime;
		if (!isEnterSectionFinish && wayKnow.reachCounter >= 0 && wayKnow.lapDistance > nearFinishDistance)
		{
			isEnterSectionFinish = true;
			sound.SetBackgroundMusicVol(0.8f);
		}
		if (IsDrift && driftNitro != null)
		{
			float propTime = wayKnow.passDistance - driftDistanceSetp;
			driftDistanceSetp = wayKnow.passDistance;
			driftNitro.RefreshProgressTime(propTime);
		}
	}

	/// <summary>
	/// Hides the built-in shadow object and uses the CarFacotry shadow for the current car.
	/// </summary>
	private void SetupShadow()
	{
		shadowTransform.gameObject.SetActive(value: false);
		CarFacotry.SetupShadow(carBody.parent, CarInfoManager.CurrentCarId());
	}

	/// <summary>
	/// base.Reset runs first, then the driver saved by OnRaceStoped is restored and reset, and any
	/// pending spark stop is cancelled.
	/// </summary>
	public override void Reset()
	{
		base.Reset();
		if (savedDriver != null)
		{
			carDriver = savedDriver;
			carDriver.Reset();
		}
		if ((bool)crashEmitter)
		{
			crashEmitter.SetActive(false);
			IsCrashFireOn = false;
			CancelInvoke("StopCrashFire");
		}
		savedFlyTime = 0f;
		isEnterSectionFinish = false;
	}

	protected void SetupCrashFire()
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(raceMgr.crashEmitter) as GameObject;
		gameObject.transform.parent = bodyTransform;
		gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		crashEmitter = gameObject;
		crashEmitterLight = crashEmitter.GetComponentInChildren<Light>().gameObject;
		crashEmitter.SetActive(true);
		crashParticleEmitters = crashEmitter.GetComponentsInChildren<ParticleEmitter>();
		IsCrashFireOn = false;
	}

	/// <summary>
	/// Shows lap currentLap + 1 once reachCounter is non-negative and the lap is over 600 units in.
	/// </summary>
	public override void OnSectionChanged(bool next)
	{
		if (wayKnow.reachCounter >= 0 && wayKnow.lapDistance > 600f)
		{
			raceMgr.LapFontShow(wayKnow.currentLap + 1);
		}
	}

	/// <summary>
	/// Code 0 is RACE_FINISHED_SUCCESS; kickout below uses 2, RACE_FINISHED_OUT.
	/// </summary>
	protected override void OnNewLap(bool finished)
	{
		if (finished)
		{
			raceMgr.Finished(0);
		}
		else
		{
			raceMgr.NewLap(currentLap);
			raceMgr.OnPassLap(this);
		}
	}

	public override void OnKickout()
	{
		base.OnKickout();
		raceMgr.Finished(2);
	}

	/// <summary>
	/// Restores music volume, mutes the engine and keeps the player's driver before handing the car
	/// to AutoMode, so it keeps moving after the race.
	/// </summary>
	public override void OnRaceStoped()
	{
		base.OnRaceStoped();
		sound.StopToolSound();
		sound.SetBackgroundMusicVol(sound.backgroundVolume);
		sound.SetEngineAudioVol(0f);
		savedDriver = carDriver;
		SetDriver(RaceConst.DriverMode.AutoMode, null);
	}

	/// <summary>
	/// Same contact rules as the playback car, plus hero events for each crash. Roadside crashes
	/// are counted only during Racing, and they also count toward the current drift.
	/// </summary>
	protected void OnCollisionEnter(Collision collInfo)
	{
		WMSectionPositionInfo posInfo = wayKnow.posInfo;
		for (int num = collInfo.contacts.Length - 1; num >= 0; num--)
		{
			int layer = collInfo.contacts[num].otherCollider.gameObject.layer;
			switch (layer)
			{
			case 21:
				if (carSpeedKM > 100f)
				{
					addVelocity *= 0.8f;
				}
				if (posInfo.left < posInfo.right)
				{
					RotateBodyOnCrash(layer, 5f, collInfo.contacts[num].point);
				}
				else
				{
					RotateBodyOnCrash(layer, -5f, collInfo.contacts[num].point);
				}
				raceMgr.OnHeroEvent(StrategyManager.HeroEvent.CrashRoadSide);
				if (raceMgr.Status == RaceStatus.Racing)
				{
					if (driftState)
					{
						crashRoadSideCountOnDrift++;
					}
					PlatformUtil.Instance.Sys_Vibrate(100);
					if ((double)(Time.realtimeSinceStartup - lastCrashRoadSideTime) > 3.0)
					{
						register.laps[currentLap].crashRoadSideCount++;
						lastCrashRoadSideTime = Time.realtimeSinceStartup;
					}
				}
				return;
			case 14:
			{
				Vector3 vector = carTransform.InverseTransformPoint(collInfo.contacts[num].point);
				if (vector.x < 0f)
				{
					RotateBodyOnCrash(layer, 0.5f, collInfo.contacts[num].point);
					RotateOtherCarOnCrash(collInfo.contacts[num].otherCollider, -1f);
				}
				else
				{
					RotateBodyOnCrash(layer, -0.5f, collInfo.contacts[num].point);
					RotateOtherCarOnCrash(collInfo.contacts[num].otherCollider, 1f);
				}
				raceMgr.OnHeroEvent(StrategyManager.HeroEvent.CrashAI);
				break;
			}
			}
		}
	}

	/// <summary>
	/// Skipped at fastest quality or at 60 km/h or below; each hit restarts the 0.1 s timer so
	/// repeated hits keep the sparks lit.
	/// </summary>
	private void PlayCrashFire(Vector3 pos)
	{
		if (QualityManager.IsFastest())
		{
			return;
		}
		if (carSpeedKM > 60f)
		{
			pos.y = WMCar.rightPosition.y;
			crashEmitter.transform.localPosition = pos;
			IsCrashFireOn = true;
			CancelInvoke("StopCrashFire");
			Invoke("StopCrashFire", 0.1f);
		}
	}

	protected void StopCrashFire()
	{
		IsCrashFireOn = false;
	}

	/// <summary>
	/// Yaws the car about its up axis through the rear wheel centre: ±5° for roadside and ±0.5° for
	/// cars.
	/// </summary>
	private void RotateBodyOnCrash(int layer, float angle, Vector3 point)
	{
		crashRoadSideTime = Time.time;
		Vector3 position = carTransform.TransformPoint(rearWheelCenter);
		carTransform.RotateAround(position, carTransform.up, angle);
		Vector3 pos = bodyTransform.InverseTransformPoint(point);
		PlayCrashFire(pos);
		if (layer == 14)
		{
			sound.PlayCrash(SoundController.SoundType.AUDIO_CRASHCAR);
		}
		else
		{
			sound.PlayCrash((!(Mathf.Abs(pos.x) < 0.75f)) ? SoundController.SoundType.AUDIO_CRASHROAD_Heavy : SoundController.SoundType.AUDIO_CRASHROAD_Heavy2);
		}
	}

	/// <summary>
	/// Turns the other collider's grandparent transform by angle degrees about its y axis.
	/// </summary>
	private void RotateOtherCarOnCrash(Collider otherCollider, float angle)
	{
		otherCollider.transform.parent.parent.Rotate(0f, angle, 0f);
	}

	/// <summary>
	/// Re-runs the contact logic for lasting contacts at most once every 0.1 s after the last body
	/// rotation.
	/// </summary>
	private void OnCollisionStay(Collision collInfo)
	{
		if (Time.time - crashRoadSideTime > 0.1f)
		{
			OnCollisionEnter(collInfo);
		}
	}

	private void OnCollisionExit(Collision collisionInfo)
	{
	}

	/// <summary>
	/// Id 2 (N2O_ID_BUY) firing logs usage, starts tyre fire and plays its sound; its end calls
	/// driftNitro.FireProp. Id 4 (N2O_ID_DRIFT) reports a start only when driftNitro.CouldFire, and
	/// its end stops tyre fire and sound. Other ids only toggle the temporary nitro sound.
	/// </summary>
	protected override void OnFireNitro(int nitroID, bool fire)
	{
		raceMgr.carCamera.OnHeroNitroFired(fire);
		if ((bool)raceMgr)
		{
			if (nitroID == 2)
			{
				if (fire)
				{
					PlatformUtil.Instance.UMeng_Use("N2O", 1, 200.0);
					raceMgr.OnHeroEvent(StrategyManager.HeroEvent.FireNitro);
					TireFireStart();
					sound.PlayNitroBuy();
				}
				else
				{
					raceMgr.OnHeroEvent(StrategyManager.HeroEvent.FireNitroEnd);
					driftNitro.FireProp();
				}
			}
			else if (nitroID == 4)
			{
				if (fire)
				{
					if (driftNitro != null && driftNitro.CouldFire())
					{
						raceMgr.OnHeroEvent(StrategyManager.HeroEvent.DriftNitro);
					}
					else
					{
						driftNitro.EndProp();
					}
				}
				else
				{
					raceMgr.OnHeroEvent(StrategyManager.HeroEvent.DriftNitroEnd);
					TireFireStop();
					sound.StopNitroBuy();
				}
			}
			else if (fire)
			{
				sound.PlayNitroTemp();
			}
			else
			{
				sound.StopNitroTemp();
			}
		}
	}

	/// <summary>
	/// Counts the drift in the current lap's register and anchors both drift distances at the
	/// current passDistance.
	/// </summary>
	protected override void OnDriftStart()
	{
		base.OnDriftStart();
		register.laps[currentLap].driftCount++;
		crashRoadSideCountOnDrift = 0;
		driftStartDistance = wayKnow.passDistance;
		driftDistanceSetp = wayKnow.passDistance;
		raceMgr.OnHeroEvent(StrategyManager.HeroEvent.DriftStart);
		UMengConstant.CheckFirstDrift();
	}

	/// <summary>
	/// A drift from 1000 to 1180 with no roadside hit while racing covers 180 &gt; 150, so the
	/// perfect sound plays.
	/// </summary>
	protected override void OnDriftStop()
	{
		base.OnDriftStop();
		if (raceMgr.Status == RaceStatus.Racing && crashRoadSideCountOnDrift == 0 && wayKnow.passDistance - driftStartDistance > 150f)
		{
			sound.PlayToolSound(SoundController.SoundType.AUDIO_PERFECT);
		}
		raceMgr.OnHeroEvent(StrategyManager.HeroEvent.DriftStop);
	}

	/// <summary>
	/// Following BEHIND raises top speed by 5% and divides accel100 by 1.5 (200 becomes 210, 6
	/// becomes 4); any other mode restores the vehicle's values.
	/// </summary>
	protected override void OnFollowChanged(FollowMode mode)
	{
		base.OnFollowChanged(mode);
		if (mode == FollowMode.BEHIND)
		{
			SetTopSpeed(register.vehicle.engineData.topSpeed * 1.05f, register.vehicle.engineData.accel100 / 1.5f);
		}
		else
		{
			SetTopSpeed(register.vehicle.engineData.topSpeed, register.vehicle.engineData.accel100);
		}
	}
}
