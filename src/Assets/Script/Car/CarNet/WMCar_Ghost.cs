/*
 * Drives a car from recorded playback frames instead of physics input. SetCarPBdata applies each
 * frame's position, rotation, steer, speed, brake, nitro and drift flags, and CalculateState turns
 * that replayed speed and RaceGhostManager's lap times into speed and time records. When
 * IsAutoDriver is false, the car reports laps, finish and kickout to raceMgr, reacts to roadside
 * and car contacts with sparks, sound, vibration and crash counting, and leaves skid smoke and
 * marks while drifting. When IsAutoDriver is true, lap handling goes to the base class and
 * collisions are ignored. SetupCrashFire, called from Setup, must run before any crash effect,
 * because IsCrashFireOn reads the emitters it creates.
 */
using System;
using UnityEngine;

public class WMCar_Ghost : WMCar
{
	/// <summary>
	/// Speed from the latest playback frame, in km/h; CalculateState copies it into carSpeedKM
	/// every call.
	/// </summary>
	private float carSpeed;

	/// <summary>
	/// Realtime clock value of the last counted roadside crash, so at most one crash is counted per
	/// 3 seconds.
	/// </summary>
	private float lastCrashRoadSideTime;

	private GameObject crashEmitter;

	private GameObject crashEmitterLight;

	/// <summary>
	/// Particle emitters under crashEmitter; the IsCrashFireOn getter reads index 0, so the emitter
	/// prefab needs at least one.
	/// </summary>
	private ParticleEmitter[] crashParticleEmitters;

	/// <summary>
	/// Last applied brake flag, so brake lights are switched only when the recorded flag changes.
	/// </summary>
	private bool carBrakeState;

	/// <summary>
	/// Seconds added by CalculateState since Setup or Reset.
	/// </summary>
	public float playbackTime;

	/// <summary>
	/// Time.time of the last RotateBodyOnCrash; OnCollisionStay waits until 0.1 s after it before
	/// reacting again.
	/// </summary>
	protected float crashRoadSideTime;

	/// <summary>
	/// The getter reports the first emitter only. The setter toggles the light, reactivates the
	/// emitter object when turning on (Reset deactivates it), and sets emit on every particle
	/// emitter.
	/// </summary>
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

	public WMCar_Ghost()
		: base()
	{
	}

	/// <summary>
	/// A frame whose isAI flag differs from IsAutoDriver is dropped, so one stream cannot drive the
	/// other kind of car. Position is applied before the Hide check, so a hidden frame leaves the
	/// car 100 units below its recorded point until the next visible frame.
	/// </summary>
	public void SetCarPBdata(PBData data, bool isAI)
	{
		if (data == null || base.IsAutoDriver != isAI)
		{
			return;
		}
		carTransform.position = data.World;
		if (data.Hide)
		{
			HideGhostCar();
			return;
		}
		carTransform.eulerAngles = data.Rotate;
		BodyRotationAngle = data.DriftAngle;
		carSteer = data.CarSteer;
		carSpeed = data.CurrentSpeed;
		if (carBrakeState != data.CarBrake)
		{
			carBrakeState = data.CarBrake;
			TurnOnBlackLights(carBrakeState);
		}
		// A nonzero FlagNitro means nitro is on; the effect and carNitro change only when the flag
		// value changes.
		if (currentEffectNitros != data.FlagNitro)
		{
			currentEffectNitros = data.FlagNitro;
			ShowNitroEffect(currentEffectNitros != 0);
			carNitro = currentEffectNitros != 0;
		}
		// Entering or leaving a drift resets driftTime to zero, and during a drift it grows by
		// Time.deltaTime on each call.
		if (data.IsDrift && !IsDrift)
		{
			driftState = true;
			driftTime = 0f;
			TurnOnBlackTrail(true);
		}
		else if (!data.IsDrift && IsDrift)
		{
			driftState = false;
			driftTime = 0f;
			TurnOnBlackTrail(false);
		}
		if (IsDrift)
		{
			driftTime += Time.deltaTime;
		}
	}

	/// <summary>
	/// Builds skidmarks, nitro, racer card and nitro pickup visuals, always creating the racer card
	/// with autoDrive false.
	/// </summary>
	protected override void CreateVisualObjects()
	{
		SetupSkidmarks();
		SetupNitro();
		SetupRacerCard(autoDrive: false);
		SetupEatNitro();
	}

	/// <summary>
	/// Does not call base.Restart: it only places the car, turns gravity back on and shows the map
	/// indicator.
	/// </summary>
	public override void Restart(Vector3 position, Quaternion rotation)
	{
		carRigidbody.useGravity = true;
		carTransform.position = position;
		carTransform.rotation = rotation;
		if (mapIndicator != null)
		{
			mapIndicator.gameObject.SetActive(true);
		}
	}

	private void HideGhostCar()
	{
		carTransform.position += new Vector3(0f, -100f, 0f);
	}

	/// <summary>
	/// The emitter is parented to the body and turned 180° about y, then activated so
	/// GetComponentsInChildren (which skips inactive children by default) finds its emitters, then
	/// switched off.
	/// </summary>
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
	/// base.Setup runs first because the later steps use wayKnow, raceMgr and carBody. A car that
	/// is not auto-driven hides shadowTransform and uses the CarFacotry shadow for the current car.
	/// </summary>
	public override void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
		base.Setup(id, info, raceMgr, autoDrive);
		carDriver = new AbstractDriver(this, wayKnow, null);
		SetupCrashFire();
		playbackTime = 0f;
		if (!autoDrive)
		{
			SetTrailRenderer();
			shadowTransform.gameObject.SetActive(value: false);
			CarFacotry.SetupShadow(carBody.parent, CarInfoManager.CurrentCarId());
		}
	}

	/// <summary>
	/// If not auto-driven, a finished lap ends the race with code 0 (RACE_FINISHED_SUCCESS);
	/// otherwise the new lap is reported.
	/// </summary>
	protected override void OnNewLap(bool finished)
	{
		if (base.IsAutoDriver)
		{
			base.OnNewLap(finished);
		}
		else if (finished)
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
		// Code 2 is RACE_FINISHED_OUT.
		raceMgr.Finished(2);
	}

	/// <summary>
	/// The lap banner shows only for a car that is not auto-driven, once reachCounter is
	/// non-negative and the lap is over 600 units in; it shows currentLap + 1.
	/// </summary>
	public override void OnSectionChanged(bool next)
	{
		if (!base.IsAutoDriver && wayKnow.reachCounter >= 0 && wayKnow.lapDistance > 600f)
		{
			raceMgr.LapFontShow(wayKnow.currentLap + 1);
		}
	}

	/// <summary>
	/// 0.2777778 is 1/3.6, which converts km/h to m/s: 90 becomes 25. flyTime is zeroed, so this
	/// car never counts as airborne. For example, with a total of 100, finished laps of 40 and 35
	/// and currentLap 2, timeRecords[2] becomes 25.
	/// </summary>
	protected override void CalculateState()
	{
		base.CalculateState();
		carSpeedKM = carSpeed;
		carSpeedM = carSpeedKM * 0.2777778f;
		flyTime = 0f;
		playbackTime += Time.deltaTime;
		totalTime = RaceGhostManager.TotalTime;
		if (!base.IsAutoDriver)
		{
			float num = 0f;
			for (int i = 0; i < currentLap; i++)
			{
				timeRecords[i] = RaceGhostManager.GetCircleTime(i);
				num += timeRecords[i];
			}
			timeRecords[currentLap] = totalTime - num;
		}
	}

	/// <summary>
	/// Skid output only happens while drifting with skidmarks present. Otherwise the mark chain is
	/// broken with -1 and the skid sound stops.
	/// </summary>
	protected override void OnWheelGrounded(Wheel w, int wheelCount, ref WheelHit wh)
	{
		if (skidmarks == null || !IsDrift)
		{
			w.lastSkidmark = -1;
			if (sound != null)
			{
				sound.PlaySkid(play: false);
			}
			return;
		}
		// While a wheel's chain is open, marks are added only once its accumulated time reaches
		// 0.02 s.
		if (skidmarkTime[wheelCount] < 0.02 && w.lastSkidmark != -1)
		{
			skidmarkTime[wheelCount] += Time.deltaTime;
			return;
		}
		float num = ((skidmarkTime[wheelCount] != 0f) ? skidmarkTime[wheelCount] : Time.deltaTime);
		num *= 0.5f;
		skidmarkTime[wheelCount] = 0f;
		// Body yaw is folded into 0–180 (350 becomes 10). A tenth of it sets mark intensity, a
		// smoke size factor clamped to 0.8–1, and skid volume clamped to 0–1.
		float num2 = bodyTransform.localEulerAngles.y;
		if (num2 > 180f)
		{
			num2 = 360f - num2;
		}
		Vector3 vector = base.transform.TransformDirection(skidSmoke.localVelocity) + skidSmoke.worldVelocity;
		// This branch fills the gap since the last emit with one puff per whole step of rate ×
		// time. For example, at rate 20 from 1.00 s to 1.05 s, a = 20 and b = 21, so two puffs
		// land at t = 0 and t = 1 along the path.
		if (!autoDrive && w.lastSkidmark != -1)
		{
			float num3 = UnityEngine.Random.Range(skidSmoke.minEmission, skidSmoke.maxEmission);
			float a = w.lastEmitTime * num3;
			float b = Time.time * num3;
			int num4 = Mathf.CeilToInt(b) - Mathf.CeilToInt(a);
			int num5 = Mathf.CeilToInt(a);
			for (int i = 0; i <= num4; i++)
			{
				float t = Mathf.InverseLerp(a, b, num5 + i);
				skidSmoke.Emit(Vector3.Lerp(w.lastEmitPosition, w.steerColumn.position, t) + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f)), vector + w.wheelVelo * 0.05f, UnityEngine.Random.Range(skidSmoke.minSize, skidSmoke.maxSize) * Mathf.Clamp(num2 * 0.1f, 0.8f, 1f), UnityEngine.Random.Range(skidSmoke.minEnergy, skidSmoke.maxEnergy), Color.white);
			}
		}
		else
		{
			skidSmoke.Emit(w.steerColumn.position + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f)), vector + w.wheelVelo * 0.05f, UnityEngine.Random.Range(skidSmoke.minSize, skidSmoke.maxSize) * Mathf.Clamp(num2 * 0.1f, 0.8f, 1f), UnityEngine.Random.Range(skidSmoke.minEnergy, skidSmoke.maxEnergy), Color.white);
		}
		// The stored point and time feed the next call's interpolation, and AddSkidMark returns
		// the index that continues this wheel's mark chain.
		w.lastEmitPosition = wh.point;
		w.lastEmitTime = Time.time;
		w.lastSkidmark = skidmarks.AddSkidMark(wh.point, wh.normal, num2 * 0.1f, w.lastSkidmark);
		if (sound != null)
		{
			sound.PlaySkid(play: true, Mathf.Clamp01(num2 * 0.1f));
		}
	}

	/// <summary>
	/// Calls _Reset rather than base.Reset and clears the race fields itself; the three time
	/// records match MAX_CIRCLES.
	/// </summary>
	public override void Reset()
	{
		_Reset();
		isRaceFinished = false;
		currentLap = 0;
		standing = 0;
		totalTime = 0f;
		for (int i = 0; i < 3; i++)
		{
			timeRecords[i] = 0f;
		}
		if (mapIndicator != null)
		{
			mapIndicator.gameObject.SetActive(true);
		}
		if (register != null)
		{
			register.Reset();
		}
		carBrakeState = false;
		playbackTime = 0f;
		// crashEmitter exists only after SetupCrashFire. Any pending StopCrashFire is cancelled so
		// it cannot fire after the reset.
		if ((bool)crashEmitter)
		{
			crashEmitter.SetActive(false);
			IsCrashFireOn = false;
			CancelInvoke("StopCrashFire");
		}
	}

	/// <summary>
	/// Skipped at the fastest quality and at 60 km/h or less. The sparks keep the contact's
	/// body-space x and z but take y from WMCar.rightPosition, and every hit restarts the 0.1 s
	/// stop timer.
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
	/// Layer 14 (LAYER_CAR) plays the car crash sound. Other layers pick Heavy2 when the contact is
	/// within 0.75 of the body centre sideways, and Heavy otherwise.
	/// </summary>
	private void RotateBodyOnCrash(int layer, float angle, Vector3 point)
	{
		crashRoadSideTime = Time.time;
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

	private void RotateOtherCarOnCrash(Collider otherCollider, float angle)
	{
	}

	/// <summary>
	/// Contacts are scanned last to first. The first roadside contact (layer 21) is handled and
	/// returns at once, while each car contact (layer 14) is handled in turn. Above 100 km/h a
	/// roadside hit scales addVelocity by 0.8; the crash is counted only during Racing or
	/// StopAfterGamePB.
	/// </summary>
	protected void OnCollisionEnter(Collision collInfo)
	{
		if (base.IsAutoDriver)
		{
			return;
		}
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
				if (raceMgr.Status == RaceStatus.Racing || raceMgr.Status == RaceStatus.StopAfterGamePB)
				{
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
				// The side is taken in car space: a contact on the negative x side passes a
				// positive angle.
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
				break;
			}
			}
		}
	}

	/// <summary>
	/// Only RotateBodyOnCrash updates crashRoadSideTime, so contacts on other layers are rechecked
	/// every physics step.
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

	protected override void ApplyAction1()
	{
	}
}
