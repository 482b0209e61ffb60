/*
 * Runs one race car on top of its base vehicle class: lap counting and per-lap timing, nitro
 * boosts and their visuals, drift skidmarks and smoke, rear "black" lights with trails, a floating
 * racer card and follow links between cars. Setup applies engine data, hooks OnLapChanged into the
 * way-awareness object, then builds visuals from the transforms that OnSetupComponent has already
 * collected (nitro slots, rear lights), so only slots found by then get flames. Each frame
 * CalculateState adds race time and ticks the nitro props, and lap events flow OnLapChanged to
 * OnNewLap to RaceManager.OnPassLap. Nitros are tracked as two separate bit masks, one for speed
 * and one for flames.
 */
using System;
using UnityEngine;
using Wheelmen_Common.Controller.propManager;

public class WMCar : WMH1
{
	private const float RESET_TIMER = 4f;

	protected const int NITRO_COUNT_MAX = 3;

	protected const string NAME_Collider = "Collider";

	protected const string NAME_Nitro1 = "Nitro1";

	protected const string NAME_Nitro2 = "Nitro2";

	protected const string NAME_Nitro3 = "Nitro3";

	protected const string NAME_LightF = "LightF";

	protected const string NAME_LightR = "LightR";

	protected const string NAME_Shadow = "Shadow";

	private const string NAME_WheelReal = "W_";

	protected static Vector3 leftPosition;

	protected static Vector3 rightPosition;

	public Transform viewPoint;

	public bool IsBlackLightOn;

	[HideInInspector]
	public SoundController sound;

	[HideInInspector]
	public Skidmarks skidmarks;

	[HideInInspector]
	public ParticleEmitter skidSmoke;

	[HideInInspector]
	public NitroFire[] scriptNitroFile;

	[HideInInspector]
	public Material[] nitroMaterials;

	public WMCar.CarType carType = WMCar.CarType.NONE;

	private int blackLightsCount;

	[HideInInspector]
	public Transform[] nitroTransforms = new Transform[3];

	protected Transform shadowTransform;

	[HideInInspector]
	public GameObject[] nitroEmitters = new GameObject[3];

	[HideInInspector]
	public GameObject[] tireEmitters = new GameObject[3];

	public int carId;

	public RaceRegister register;

	protected RaceManager raceMgr;

	protected bool isRaceFinished;

	public int currentLap;

	public float totalTime;

	public int standing;

	/// <summary>
	/// Seconds spent in each lap, indexed by currentLap; CalculateState adds each frame's delta
	/// until the race is finished.
	/// </summary>
	public float[] timeRecords = new float[3];

	[HideInInspector]
	public Transform mapIndicator;

	[HideInInspector]
	public Prop_Nitro stockNitro;

	[HideInInspector]
	public Prop_Nitro tempNitro;

	[HideInInspector]
	public Prop_NitroDrift driftNitro;

	[HideInInspector]
	public int carGid;

	[HideInInspector]
	public int carPaint;

	[HideInInspector]
	public string playerName;

	/// <summary>
	/// Added once to each rear light's local position in OnSetupComponent: 0.1 up and 0.15 back
	/// along local z.
	/// </summary>
	private static readonly Vector3 blackLightsPositionAdjust;

	/// <summary>
	/// Rear lights collected by OnSetupComponent, filled from index 0 up to blackLightsCount, with
	/// room for six.
	/// </summary>
	protected GameObject[] blackLights = new GameObject[6];

	private int blackTrailCount;

	/// <summary>
	/// Empty anchor objects copying each rear light's local pose; they are made only for auto cars
	/// or in non-normal races, and carry the trail renderers added by SetTrailRenderer.
	/// </summary>
	private GameObject[] blackTrail = new GameObject[6];

	private TrailRenderer[] blackTrailRenderer = new TrailRenderer[6];

	/// <summary>
	/// Time gathered per wheel between skidmark segments in OnWheelGrounded, indexed by wheel
	/// number.
	/// </summary>
	protected float[] skidmarkTime = new float[4];

	private Transform racerCard;

	private MeshFilter positionMat;

	private GameObject ringsEmiiter;

	private WMCar.FollowMode followMode;

	/// <summary>
	/// Holds the car being followed in BEHIND mode, or the follower in FRONT mode, because
	/// OnBeFollowed overwrites it.
	/// </summary>
	private WMCar followCar;

	/// <summary>
	/// Bit mask of nitro ids now raising speed; bits are set by PowerNitro and cleared by
	/// PowerOffNitro.
	/// </summary>
	private int currentPowerNitros;

	/// <summary>
	/// Bit mask of nitro ids whose flames are showing; it is handed to every NitroFire when flames
	/// turn on.
	/// </summary>
	public int currentEffectNitros;

	static WMCar()
	{
		WMCar.leftPosition = new Vector3(-1.2f, 0.5f, 1f);
		WMCar.rightPosition = new Vector3(1.2f, 0.5f, 1f);
		WMCar.blackLightsPositionAdjust = new Vector3(0f, 0.1f, -0.15f);
	}

	public WMCar()
	{
	}

	/// <summary>
	/// Reaching lap equal to circles finishes the race without changing currentLap, so timeRecords
	/// is never indexed by circles. Example: circles 3, lap 2 sets currentLap 2, lap 3 finishes. In
	/// non-normal races the finished car and its map marker are hidden.
	/// </summary>
	private void OnLapChanged(int lap)
	{
		if (!this.isRaceFinished)
		{
			if (lap >= RaceManager.levelConfig.circles)
			{
				this.isRaceFinished = true;
				this.OnNewLap(true);
				if (!RaceManager.IsNormal)
				{
					base.gameObject.SetActive(false);
					this.mapIndicator.gameObject.SetActive(false);
				}
			}
			else
			{
				this.currentLap = lap;
				this.OnNewLap(false);
			}
		}
	}

	protected virtual void OnNewLap(bool finished)
	{
		this.raceMgr.OnPassLap(this);
	}

	/// <summary>
	/// Only auto-driven cars are removed physically: the component is disabled and the car is
	/// dropped 100 units down with gravity off so it stays there; Restart turns gravity back on.
	/// Player cars only lose the map marker.
	/// </summary>
	public virtual void OnKickout()
	{
		if (this.autoDrive)
		{
			base.enabled = false;
			this.carTransform.position = this.carTransform.position + new Vector3(0f, -100f, 0f);
			this.carRigidbody.useGravity = false;
			this.CoolDown();
		}
		this.mapIndicator.gameObject.SetActive(false);
	}

	/// <summary>
	/// Results are stored in the register before the finished flag is set; after that
	/// CalculateState stops adding time.
	/// </summary>
	public virtual void OnRaceStoped()
	{
		this.register.UpdateResult(this);
		this.isRaceFinished = true;
	}

	/// <summary>
	/// A car airborne more than 4 seconds is put back on the road and its flight timer cleared, and
	/// no time is counted on that frame. Otherwise time goes to both the current lap and the total,
	/// nitro props keep ticking even after finishing, and the racer card turns to face the active
	/// camera. stockNitro and tempNitro are read without a null check, so CreateNitroProp must
	/// already have run.
	/// </summary>
	protected override void CalculateState()
	{
		base.CalculateState();
		if (this.flyTime > 4f)
		{
			this.flyTime = 0f;
			this.RepositionCar();
		}
		else
		{
			float single = Time.deltaTime;
			if (!this.isRaceFinished)
			{
				float[] singleArray = this.timeRecords;
				int num = this.currentLap;
				singleArray[num] = singleArray[num] + single;
				this.totalTime += single;
			}
			this.stockNitro.UpdateStatus(single);
			this.tempNitro.UpdateStatus(single);
			if (this.driftNitro != null)
			{
				this.driftNitro.UpdateStatus(single);
			}
			if (this.racerCard != null)
			{
				this.racerCard.LookAt(RaceGhostManager.envCameraManager.GetCurrentCamera().transform);
			}
		}
	}

	/// <summary>
	/// CoolDown runs first; the car is then placed at the current segment's start point, half a
	/// road width to the left, facing along the segment times the raceway's racingReverse value.
	/// </summary>
	private void RepositionCar()
	{
		this.CoolDown();
		Transform startPoint = this.wayKnow.current.StartPoint;
		this.carTransform.rotation = Quaternion.LookRotation(startPoint.forward * (float)this.wayKnow.raceWay.racingReverse);
		this.carTransform.position = startPoint.position - startPoint.right * this.wayKnow.raceWay.RoadWidth * 0.5f;
	}

	/// <summary>
	/// Order matters: engine data is scaled by AdjustSpeedByGlobalRatio before SetEngineData,
	/// autoDrive and raceMgr are stored before CreateVisualObjects and SetupSound read them, and
	/// the register exists before the racer card reads names from it. Players get sound, auto cars
	/// get an auto driver and trail renderers.
	/// </summary>
	public virtual void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
		this.carId = id;
		this.carPaint = info.paintInfo.Id;
		this.carGid = info.carInfo.GID;
		this.playerName = info.namePlayer;
		info.engineData.AdjustSpeedByGlobalRatio(autoDrive);
		this.SetEngineData(info.engineData);
		this.autoDrive = autoDrive;
		this.raceMgr = raceMgr;
		this.register = new RaceRegister(info, 0);
		this.CreateVisualObjects();
		if (!autoDrive)
		{
			this.SetupSound();
		}
		else
		{
			this.SetDriver(RaceConst.DriverMode.AutoMode, null);
		}
		this.wayKnow.SetLapChangedCallback(new WMRaceWayAwareness.LapChangedDelegate(this.OnLapChanged));
		if (autoDrive)
		{
			this.SetTrailRenderer();
		}
	}

	/// <summary>
	/// Adds a trail prefab under each anchor made in OnSetupComponent, named after the matching
	/// rear light and disabled until a drift starts.
	/// </summary>
	protected void SetTrailRenderer()
	{
		for (int i = 0; i < this.blackTrailCount; i++)
		{
			if (this.blackTrail[i] != null)
			{
				Transform transforms = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Vehicles/Trail"))).transform;
				transforms.name = string.Concat(this.blackLights[i].name, " Trail Renderer");
				this.blackTrailRenderer[i] = transforms.GetComponentInChildren<TrailRenderer>();
				this.blackTrailRenderer[i].enabled = false;
				transforms.parent = this.blackTrail[i].transform;
				transforms.localPosition = Vector3.zero;
				transforms.localEulerAngles = Vector3.zero;
				transforms.localScale = Vector3.one;
			}
		}
	}

	/// <summary>
	/// Trails switch only for auto cars or in non-normal races, the same condition under which the
	/// anchors were built.
	/// </summary>
	protected void TurnOnBlackTrail(bool on)
	{
		if (this.autoDrive || !RaceManager.IsNormal)
		{
			for (int i = 0; i < this.blackTrailCount; i++)
			{
				if (this.blackTrailRenderer[i] != null)
				{
					this.blackTrailRenderer[i].enabled = on;
				}
			}
		}
	}

	protected override void OnDriftStart()
	{
		base.OnDriftStart();
		this.TurnOnBlackTrail(true);
	}

	protected override void OnDriftStop()
	{
		base.OnDriftStop();
		this.TurnOnBlackTrail(false);
	}

	/// <summary>
	/// Any mode other than Screen or Sensor, AutoMode included, always makes a new DriverAuto.
	/// Screen and Sensor keep the current driver when it already has that type, so selecting the
	/// same mode again keeps its state.
	/// </summary>
	public void SetDriver(RaceConst.DriverMode mode, PE_IUserInput userInput)
	{
		switch (mode)
		{
			default:
			{
				this.carDriver = new DriverAuto(this, this.wayKnow, userInput);
				break;
			}
			case RaceConst.DriverMode.ScreenMode:
			{
				if (this.carDriver == null || !(this.carDriver is DriverScreen))
				{
					this.carDriver = new DriverScreen(this, this.wayKnow, userInput);
					break;
				}
				else
				{
					break;
				}
			}
			case RaceConst.DriverMode.SensorMode:
			{
				if (this.carDriver == null || !(this.carDriver is DriverSensor))
				{
					this.carDriver = new DriverSensor(this, this.wayKnow, userInput);
					break;
				}
				else
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Gravity is restored first, since OnKickout turns it off, then the full Reset runs, then the
	/// pose is set.
	/// </summary>
	public virtual void Restart(Vector3 position, Quaternion rotation)
	{
		this.carRigidbody.useGravity = true;
		this.Reset();
		this.carTransform.position = position;
		this.carTransform.rotation = rotation;
		if (this.mapIndicator != null)
		{
			this.mapIndicator.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Runs only the base reset, skipping the race state that the override below clears.
	/// </summary>
	public void _Reset()
	{
		base.Reset();
	}

	/// <summary>
	/// Clears race state: lap, standing, total and lap times, card rotation, map marker, register
	/// and nitro props. stockNitro and tempNitro are created together, so one null check covers
	/// both.
	/// </summary>
	public override void Reset()
	{
		base.Reset();
		if (this.carDriver != null)
		{
			this.carDriver.Reset();
		}
		this.isRaceFinished = false;
		this.currentLap = 0;
		this.standing = 0;
		this.totalTime = 0f;
		for (int i = 0; i < 3; i++)
		{
			this.timeRecords[i] = 0f;
		}
		if (this.racerCard != null)
		{
			this.racerCard.localEulerAngles = Vector3.zero;
		}
		if (this.mapIndicator != null)
		{
			this.mapIndicator.gameObject.SetActive(true);
		}
		if (this.register != null)
		{
			this.register.Reset();
		}
		if (this.stockNitro != null)
		{
			this.stockNitro.Reset();
			this.tempNitro.Reset();
		}
		if (this.driftNitro != null)
		{
			this.driftNitro.Reset();
		}
	}

	/// <summary>
	/// Sorts child transforms by name: exact Nitro1 to Nitro3 fill nitro slots, Shadow is kept,
	/// LightF children are destroyed at once, W_ children are destroyed at frame end, LightR
	/// children become hidden rear lights, and the rest go to the base class. The autoDrive value
	/// at the time of this call decides whether trail anchors are made.
	/// </summary>
	protected override void OnSetupComponent(Transform comp)
	{
		string name = comp.name;
		if (name.Equals("Nitro1"))
		{
			this.nitroTransforms[0] = comp;
		}
		else if (name.Equals("Nitro2"))
		{
			this.nitroTransforms[1] = comp;
		}
		else if (name.Equals("Nitro3"))
		{
			this.nitroTransforms[2] = comp;
		}
		else if (name.Equals("Shadow"))
		{
			this.shadowTransform = comp;
		}
		else if (name.StartsWith("LightF"))
		{
			UnityEngine.Object.DestroyImmediate(comp.gameObject);
		}
		else if (!name.StartsWith("LightR"))
		{
			if (name.StartsWith("W_"))
			{
				UnityEngine.Object.Destroy(comp.gameObject);
			}
			else
			{
				base.OnSetupComponent(comp);
			}
		}
		else
		{
			// The light is stored, hidden until TurnOnBlackLights, and nudged; the anchor then
			// copies its already adjusted local pose under the same parent.
			GameObject[] gameObjectArray = this.blackLights;
			int num = this.blackLightsCount;
			this.blackLightsCount = num + 1;
			gameObjectArray[num] = comp.gameObject;
			comp.gameObject.SetActive(false);
			comp.localPosition = comp.localPosition + WMCar.blackLightsPositionAdjust;
			if (this.autoDrive || !RaceManager.IsNormal)
			{
				this.blackTrail[this.blackTrailCount] = new GameObject();
				this.blackTrail[this.blackTrailCount].transform.parent = comp.gameObject.transform.parent;
				this.blackTrail[this.blackTrailCount].transform.localPosition = comp.gameObject.transform.localPosition;
				this.blackTrail[this.blackTrailCount].transform.localScale = comp.gameObject.transform.localScale;
				this.blackTrail[this.blackTrailCount].transform.localEulerAngles = comp.gameObject.transform.localEulerAngles;
				this.blackTrailCount++;
			}
		}
	}

	/// <summary>
	/// Shares the race manager's single SoundController; when the manager has none, sound stays
	/// null and every sound call in this class is skipped.
	/// </summary>
	public void SetupSound()
	{
		if (this.raceMgr.sound != null)
		{
			this.raceMgr.sound.Setup(this.raceMgr.Resource, this);
			this.sound = this.raceMgr.sound;
		}
	}

	/// <summary>
	/// Creates the card only when the argument equals this car's autoDrive; CreateVisualObjects
	/// passes true, so there only auto cars get one, and without a card positionMat stays null and
	/// UpdateStanding only stores the number.
	/// </summary>
	protected void SetupRacerCard(bool autoDrive)
	{
		if (this.autoDrive.Equals(autoDrive))
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(this.raceMgr.racerCard) as GameObject;
			this.racerCard = gameObject.transform;
			this.racerCard.parent = this.carBody.parent;
			this.racerCard.localPosition = Vector3.up * 2f;
			this.racerCard.localScale = Vector3.one * 0.9f;
			this.racerCard.localEulerAngles = Vector3.zero;
			this.positionMat = gameObject.GetComponent<MeshFilter>();
			UILabel component = this.racerCard.GetChild(0).gameObject.GetComponent<UILabel>();
			// In normal races, or after a game, players show their name and AI cars their colour
			// name; during a non-normal race every car shows namePlayer.
			if (RaceManager.IsNormal || (!RaceManager.IsNormal && RaceManager.AfterGame))
			{
				if (!autoDrive)
				{
					component.text = this.register.vehicle.namePlayer;
				}
				else
				{
					component.text = this.register.vehicle.aiInfo.RoleInfo.ColorName;
				}
			}
			else
			{
				component.text = this.register.vehicle.namePlayer;
			}
		}
	}

	/// <summary>
	/// position indexes raceMgr.meshPositions directly, so it must lie inside that array.
	/// </summary>
	public void UpdateStanding(int position)
	{
		this.standing = position;
		if (this.positionMat != null)
		{
			this.positionMat.mesh = this.raceMgr.meshPositions[position];
		}
	}

	/// <summary>
	/// Skidmarks first, then nitro flames, which also create the nitro props, then the racer card
	/// and the pickup rings.
	/// </summary>
	protected virtual void CreateVisualObjects()
	{
		this.SetupSkidmarks();
		this.SetupNitro();
		this.SetupRacerCard(true);
		this.SetupEatNitro();
	}

	public bool RaceFinished
	{
		get
		{
			return this.isRaceFinished;
		}
	}

	public float PassDistance
	{
		get
		{
			return this.wayKnow.passDistance;
		}
	}

	public int LapDistance
	{
		get
		{
			return (int)this.wayKnow.lapDistance;
		}
	}

	/// <summary>
	/// Two finished cars compare total time, the larger being behind; an unfinished car is behind a
	/// finished one; two unfinished cars compare distance travelled; a finished car is never behind
	/// an unfinished one. Example: A finished in 95 s and B in 90 s make A.Behind(B) true.
	/// </summary>
	public bool Behind(WMCar other)
	{
		if (this.isRaceFinished)
		{
			if (other.isRaceFinished)
			{
				return this.totalTime > other.totalTime;
			}
		}
		else
		{
			if (other.isRaceFinished)
			{
				return true;
			}
			return this.wayKnow.passDistance < other.wayKnow.passDistance;
		}
		return false;
	}

	/// <summary>
	/// All cars share one Skidmarks object, found by its clone name and created only by the first
	/// car that looks for it.
	/// </summary>
	protected void SetupSkidmarks()
	{
		GameObject gameObject = GameObject.Find("Skidmarks(Clone)");
		if (gameObject == null)
		{
			gameObject = UnityEngine.Object.Instantiate(this.raceMgr.hSkidMarks) as GameObject;
		}
		this.skidmarks = gameObject.GetComponent<Skidmarks>();
		this.skidSmoke = gameObject.GetComponentInChildren<ParticleEmitter>();
	}

	/// <summary>
	/// While drifting and grounded, a wheel that continues a mark waits until 0.02 s has gathered
	/// before adding a segment, whose point is pushed forward by velocity times half that time.
	/// Body yaw is folded to 0 to 180 (350 becomes 10) and times 0.1 sets mark strength, a smoke
	/// size scale clamped to 0.8 to 1 and skid volume clamped to 0 to 1. Otherwise the chain is
	/// broken with -1 and skid sound stops.
	/// </summary>
	protected override void OnWheelGrounded(WMB1.Wheel w, int wheelCount, ref WheelHit wh)
	{
		if (!(this.skidmarks == null) && this.driftState && this.isGrounded)
		{
			if (this.skidmarkTime[wheelCount] < 0.02 && w.lastSkidmark != -1)
			{
				Single[] singleArray = this.skidmarkTime;
				int num = wheelCount;
				singleArray[num] = singleArray[num] + Time.deltaTime;
				return;
			}
			Single deltaTime = (this.skidmarkTime[wheelCount] == 0f ? Time.deltaTime : this.skidmarkTime[wheelCount]) * 0.5f;
			this.skidmarkTime[wheelCount] = 0f;
			Single single = this.bodyTransform.localEulerAngles.y;
			if (single > 180f)
			{
				single = 360f - single;
			}
			Vector3 vector3 = base.transform.TransformDirection(this.skidSmoke.localVelocity) + this.skidSmoke.worldVelocity;
			// Player wheels on a running mark emit several particles spread from the last emit
			// point to the wheel. Example: rate 10, last emit 1.03 s, now 1.25 s give 10.3 and
			// 12.5, count 13 minus 11 = 2, and the loop emits three at lerp 0.32, 0.77 and 1,
			// since InverseLerp clamps. AI cars and fresh marks emit one.
			if (!this.autoDrive && w.lastSkidmark != -1)
			{
				Single single1 = UnityEngine.Random.Range(this.skidSmoke.minEmission, this.skidSmoke.maxEmission);
				Single single2 = w.lastEmitTime * single1;
				Single single3 = Time.time * single1;
				Int32 num1 = Mathf.CeilToInt(single3) - Mathf.CeilToInt(single2);
				Int32 num2 = Mathf.CeilToInt(single2);
				for (Int32 i = 0; i <= num1; i++)
				{
					this.skidSmoke.Emit(Vector3.Lerp(w.lastEmitPosition, w.steerColumn.position, Mathf.InverseLerp(single2, single3, (Single)(num2 + i))) + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f)), vector3 + w.wheelVelo * 0.05f, UnityEngine.Random.Range(this.skidSmoke.minSize, this.skidSmoke.maxSize) * Mathf.Clamp(single * 0.1f, 0.8f, 1f), UnityEngine.Random.Range(this.skidSmoke.minEnergy, this.skidSmoke.maxEnergy), Color.white);
				}
			}
			else
			{
				this.skidSmoke.Emit(w.steerColumn.position + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f)), vector3 + w.wheelVelo * 0.05f, UnityEngine.Random.Range(this.skidSmoke.minSize, this.skidSmoke.maxSize) * Mathf.Clamp(single * 0.1f, 0.8f, 1f), UnityEngine.Random.Range(this.skidSmoke.minEnergy, this.skidSmoke.maxEnergy), Color.white);
			}
			w.lastEmitPosition = wh.point;
			w.lastEmitTime = Time.time;
			// AddSkidMark returns an index that chains the next segment onto this one.
			w.lastSkidmark = this.skidmarks.AddSkidMark(wh.point + base.rigidbody.velocity * deltaTime, wh.normal, single * 0.1f, w.lastSkidmark);
			if (this.sound != null)
			{
				this.sound.PlaySkid(true, Mathf.Clamp01(single * 0.1f));
				return;
			}
		}
		else
		{
			w.lastSkidmark = -1;
			if (this.sound != null)
			{
				this.sound.PlaySkid(false, 0f);
				return;
			}
		}
	}

	public void TurnOnBlackLights(bool on)
	{
		this.IsBlackLightOn = on;
		for (int i = 0; i < this.blackLightsCount; i++)
		{
			if (this.blackLights[i] != null)
			{
				this.blackLights[i].SetActive(on);
			}
		}
	}

	/// <summary>
	/// Also disables the way-awareness component, which stops lap callbacks; racerCard must exist
	/// here.
	/// </summary>
	public void DestroyRacerCard()
	{
		this.wayKnow.enabled = false;
		this.racerCard.gameObject.SetActive(false);
	}

	public void HideRaceCard(bool hide)
	{
		if (this.racerCard != null)
		{
			this.racerCard.gameObject.SetActive(!hide);
		}
	}

	/// <summary>
	/// Layer 12 plays the eat sound and ring effect, tells the race manager, then refreshes
	/// tempNitro by one and fires it at once. Layer 13 advances the checkpoint only for the player
	/// car. Other layers, and all contacts after finishing, are ignored.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (!this.isRaceFinished)
		{
			int layer = other.gameObject.layer;
			switch (layer)
			{
				case 12:
				{
					if (this.sound != null)
					{
						this.sound.PlayToolSound(SoundController.SoundType.AUDIO_EATN2O);
					}
					this.PlayNitroEatParticle(other.transform);
					this.raceMgr.EatNitro(other.gameObject);
					this.tempNitro.Refresh(1);
					this.tempNitro.FireProp();
					break;
				}
				case 13:
				{
					if (!this.autoDrive)
					{
						this.raceMgr.NextCheckPoint();
					}
					break;
				}
			}
		}
	}

	protected void SetupEatNitro()
	{
		this.ringsEmiiter = UnityEngine.Object.Instantiate(this.raceMgr.particleEatNitro) as GameObject;
		this.ringsEmiiter.transform.parent = this.bodyTransform;
		this.ringsEmiiter.SetActive(false);
	}

	/// <summary>
	/// Shows the rings 0.7 above the pickup and hides them after 0.5 s through Invoke by method
	/// name, so renaming StopNitroEatParticle silently stops the hide.
	/// </summary>
	public void PlayNitroEatParticle(Transform t)
	{
		if (this.ringsEmiiter != null)
		{
			Vector3 vector3 = t.position;
			vector3.y = vector3.y + 0.7f;
			this.ringsEmiiter.transform.position = vector3;
			this.ringsEmiiter.SetActive(true);
			base.Invoke("StopNitroEatParticle", 0.5f);
		}
	}

	public void StopNitroEatParticle()
	{
		if (this.ringsEmiiter != null)
		{
			this.ringsEmiiter.SetActive(false);
		}
	}

	/// <summary>
	/// The same target is a no-op; the old target is told it is no longer followed, then this car
	/// becomes BEHIND and the new target FRONT. Passing null just clears following.
	/// </summary>
	public void FollowCar(WMCar other)
	{
		if (other == this.followCar)
		{
			return;
		}
		if (this.followCar != null)
		{
			this.followCar.OnBeFollowed(null);
		}
		this.followCar = other;
		if (other == null)
		{
			this.OnFollowChanged(WMCar.FollowMode.NONE);
		}
		else
		{
			this.OnFollowChanged(WMCar.FollowMode.BEHIND);
			other.OnBeFollowed(this);
		}
	}

	protected virtual void OnFollowChanged(WMCar.FollowMode mode)
	{
		this.followMode = mode;
	}

	/// <summary>
	/// Overwrites followCar with the follower, so a followed car drops whom it was following
	/// without telling that car.
	/// </summary>
	protected virtual void OnBeFollowed(WMCar other)
	{
		this.followCar = other;
		if (other == null)
		{
			this.followMode = WMCar.FollowMode.NONE;
		}
		else
		{
			this.followMode = WMCar.FollowMode.FRONT;
		}
	}

	public virtual void HitCar(WMCar other)
	{
	}

	public virtual void BlockCar(WMCar other)
	{
	}

	public virtual void AutoN2O()
	{
	}

	/// <summary>
	/// AI cars get Prop_NitroAI for stock; tempNitro backs the pickups; drift nitro exists only for
	/// players, hence the null checks on driftNitro elsewhere.
	/// </summary>
	protected virtual void CreateNitroProp()
	{
		if (!this.autoDrive)
		{
			this.stockNitro = new Prop_Nitro(this, 10, 5f, 5f, 5f, 2);
		}
		else
		{
			this.stockNitro = new Prop_NitroAI(this, 10, 5f, 5f, 5f, 2);
		}
		this.tempNitro = new Prop_Nitro(this, 0, 3f, 0f, 0f, 1);
		if (!this.autoDrive)
		{
			this.driftNitro = new Prop_NitroDrift(this, 1, 3f, 0f, 0f, 4);
		}
		else
		{
			this.driftNitro = null;
		}
	}

	/// <summary>
	/// For each collected slot the transform is turned 180 degrees, a flame instance is parented at
	/// its origin and its first child's NitroFire kept. Players also get a tire-fire effect per
	/// slot, spawned at wheel 2's steer column then zeroed locally; AI flames get alphaTime 6 and a
	/// z scale of 0.3. Missing slots leave null entries that the effect loops skip.
	/// </summary>
	protected void SetupNitro()
	{
		int length = (int)this.nitroTransforms.Length;
		this.scriptNitroFile = new NitroFire[length];
		for (int i = 0; i < length; i++)
		{
			if (this.nitroTransforms[i] != null)
			{
				this.nitroTransforms[i].localEulerAngles = new Vector3(0f, 180f, 0f);
				GameObject gameObject = UnityEngine.Object.Instantiate(this.raceMgr.nitroParticle, this.nitroTransforms[i].position, this.nitroTransforms[i].rotation) as GameObject;
				gameObject.transform.parent = this.nitroTransforms[i];
				GameObject gameObject1 = gameObject;
				gameObject.transform.localPosition = Vector3.zero;
				this.nitroEmitters[i] = gameObject1;
				Transform child = gameObject.transform.GetChild(0);
				this.scriptNitroFile[i] = child.gameObject.GetComponent<NitroFire>();
				if (!this.autoDrive)
				{
					Transform transforms = this.wheels[2].steerColumn;
					gameObject = UnityEngine.Object.Instantiate(this.raceMgr.tireParticle, transforms.position, Quaternion.Inverse(transforms.rotation)) as GameObject;
					gameObject.transform.parent = this.nitroTransforms[i];
					gameObject.transform.localPosition = Vector3.zero;
					gameObject.transform.localEulerAngles = Vector3.zero;
					this.tireEmitters[i] = gameObject;
				}
				else
				{
					this.scriptNitroFile[i].alphaTime = 6f;
					Vector3 vector3 = child.localScale;
					vector3.z = 0.3f;
					child.localScale = vector3;
				}
			}
		}
		this.CreateNitroProp();
	}

	private void SetPowerNitro(int nitroID)
	{
		this.currentPowerNitros |= nitroID;
	}

	private void ClearPowerNitro(int nitroID)
	{
		this.currentPowerNitros &= ~nitroID;
	}

	public bool IsPowerNtroActived(int nitroID)
	{
		return (this.currentPowerNitros & nitroID) > 0;
	}

	/// <summary>
	/// An id already active is ignored; otherwise carNitro is set, the bit added and the boost
	/// recomputed.
	/// </summary>
	public void PowerNitro(int nitroID)
	{
		if (!this.IsPowerNtroActived(nitroID))
		{
			this.carNitro = true;
			this.SetPowerNitro(nitroID);
			this.UpdateNitroPower();
		}
	}

	/// <summary>
	/// Ids 2 or 4 give the larger boost, 50 for AI or the achievement N2OAddon for players;
	/// otherwise 20. The value is divided by GLOBAL_SPEED_RATIO_DIV and by 3.6 and added to
	/// topSpeedMS. Example: DIV 1.333 turns 20 into 15, then 4.17 added, nitroAccel 2.08.
	/// </summary>
	private void UpdateNitroPower()
	{
		if (this.IsPowerNtroActived(2) || this.IsPowerNtroActived(4))
		{
			float n2OAddon = (!base.IsAutoDriver ? ArchiveInfoManager.GetCurrentArchivement().N2OAddon : 50f);
			float num = n2OAddon / RaceConst.GLOBAL_SPEED_RATIO_DIV * 0.2777778f;
			this.topSpeedMSLimited = this.topSpeedMS + num;
			this.nitroAccel = num / 3f;
		}
		else
		{
			float single = 20f / RaceConst.GLOBAL_SPEED_RATIO_DIV * 0.2777778f;
			this.topSpeedMSLimited = this.topSpeedMS + single;
			this.nitroAccel = single / 2f;
		}
	}

	/// <summary>
	/// Example: with mask 6, turning off 2 leaves 4 and the boost is recomputed; turning off 4 then
	/// leaves 0 and carNitro is cleared, while topSpeedMSLimited keeps its last value.
	/// </summary>
	public void PowerOffNitro(int nitroID)
	{
		if (this.IsPowerNtroActived(nitroID))
		{
			this.ClearPowerNitro(nitroID);
			if (this.currentPowerNitros > 0)
			{
				this.UpdateNitroPower();
			}
			else
			{
				this.carNitro = false;
			}
		}
	}

	private void SetEffectNitro(int nitroID)
	{
		this.currentEffectNitros |= nitroID;
	}

	private void ClearEffectNitro(int nitroID)
	{
		this.currentEffectNitros &= ~nitroID;
	}

	/// <summary>
	/// Turns every flame emitter on or off together, and when on gives each NitroFire the current
	/// effect mask.
	/// </summary>
	protected void ShowNitroEffect(bool fire)
	{
		if (this.nitroEmitters != null)
		{
			for (int i = 0; i < (int)this.nitroEmitters.Length; i++)
			{
				if (this.nitroEmitters[i] != null)
				{
					this.nitroEmitters[i].SetActive(fire);
					if (fire)
					{
						this.scriptNitroFile[i].SetCurrentActiveNitros(this.currentEffectNitros, this.autoDrive);
					}
				}
			}
		}
	}

	public virtual void FireNitro(int nitroID)
	{
		this.SetEffectNitro(nitroID);
		this.ShowNitroEffect(true);
		this.OnFireNitro(nitroID, true);
	}

	/// <summary>
	/// Flames stay on while any effect bit remains, or when id 2 stops while the drift nitro can
	/// still fire.
	/// </summary>
	public virtual void StopNitro(int nitroID)
	{
		this.ClearEffectNitro(nitroID);
		this.ShowNitroEffect((this.currentEffectNitros > 0 ? true : (this.driftNitro == null ? false : nitroID == 2 && this.driftNitro.CouldFire())));
		this.OnFireNitro(nitroID, false);
	}

	/// <summary>
	/// Skipped entirely at the fastest quality level.
	/// </summary>
	protected void TireFireStart()
	{
		if (QualityManager.IsFastest())
		{
			return;
		}
		for (int i = 0; i < (int)this.tireEmitters.Length; i++)
		{
			if (this.tireEmitters[i] != null)
			{
				this.tireEmitters[i].SetActive(true);
			}
		}
	}

	protected void TireFireStop()
	{
		if (QualityManager.IsFastest())
		{
			return;
		}
		for (int i = 0; i < (int)this.tireEmitters.Length; i++)
		{
			if (this.tireEmitters[i] != null)
			{
				this.tireEmitters[i].SetActive(false);
			}
		}
		this.raceMgr.carCamera.OnHeroNitroFired(false);
	}

	protected virtual void OnFireNitro(int id, bool fired)
	{
	}

	/// <summary>
	/// With r = carSpeedKM / topSpeed, up to 0.8 the tire turns r times 90 / 0.8 degrees per call
	/// (0.4 gives 45); above 0.8 it turns by minus (r times 90 + 60) (0.9 gives -141).
	/// </summary>
	protected override void RotateTireGraphic(Transform tireGraphic, Vector3 relativeVelocity)
	{
		Single single = this.carSpeedKM / this.topSpeed;
		if (single > 0.8f)
		{
			tireGraphic.Rotate(-single * 90f - 60f, 0f, 0f);
		}
		else
		{
			tireGraphic.Rotate(single * 90f / 0.8f, 0f, 0f);
		}
	}

	/// <summary>
	/// Only the yaw is replaced; local x and z keep their values.
	/// </summary>
	protected override void SteerTireGraphic(Transform steerColumn, float degree)
	{
		Vector3 vector3 = steerColumn.localEulerAngles;
		vector3.y = degree;
		steerColumn.localEulerAngles = vector3;
	}

	/// <summary>
	/// Values 0 to 2 come from AIGroup in WMCar_AI.Setup; NONE (-1) is the default.
	/// </summary>
	public enum CarType
	{
		NONE = -1,
		AI_LOW = 0,
		AI_MID = 1,
		AI_HARD = 2
	}

	public enum FollowMode
	{
		NONE,
		BEHIND,
		FRONT
	}
}
