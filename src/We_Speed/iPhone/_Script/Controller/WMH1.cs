/*
 * Kinematic car controller that drives along the road's centre line instead of through physics.
 * Each Update lets the attached driver set steer and brake. ApplyAction1 then updates speed and
 * drift, turns steer into a yaw angle, advances WMRaceWayAwareness along and across the road,
 * clamps at the roadsides and places the transform from the section data. Roadside contact and
 * prop or checkpoint overlaps reach the car's other components as synthesized OnCollision and
 * OnTriggerEnter messages. Reset and CoolDown mark the car for relocation, which runs at the start
 * of the next Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WMH1 : WMA1
{
	private const float STEER_ANGLE = 12f;

	private const float DRIFT_STEER_ANGLE = 20f;

	private const float TIRE_STEER_ANGLE = 30f;

	private const float CAR_HALF_WIDTH = 1f;

	private const float CAR_HALF_LENGTH = 2.2f;

	private const float ROADSIDE_BOUNCE = 0.2f;

	private const float DRIFT_STEER_MIN = 0.3f;

	private const float DRIFT_SPEED_MIN = 50f;

	private const float DRIFT_ANGLE_SPEED = 120f;

	private const float DRIFT_RECOVER_SPEED = 160f;

	private const float WHEEL_RADIUS = 0.35f;

	/// <summary>
	/// Shared by all cars: the prop and checkpoint colliders, rescanned at most once per frame by
	/// whichever car checks first.
	/// </summary>
	private static Collider[] triggers = new Collider[0];

	private static int triggersFrame = -1;

	[NonSerialized]
	public AbstractDriver carDriver;

	[NonSerialized]
	public WMRaceWayAwareness wayKnow;

	[HideInInspector]
	public bool autoDrive;

	/// <summary>
	/// Fraction of speed lost per second while drifting. Example: 0.05 at 30 m/s loses 1.5 m/s each
	/// second.
	/// </summary>
	[HideInInspector]
	public float driftDecay = 0.05f;

	[HideInInspector]
	public Vector3 addVelocity;

	private bool paused;

	/// <summary>
	/// Set by Reset and CoolDown; the next Update snaps wayKnow to the car's current position
	/// before driving.
	/// </summary>
	private bool needLocate;

	private bool touchingRoadSide;

	private float driftDirection;

	private float yaw;

	/// <summary>
	/// Colliders already reported, so OnTriggerEnter fires once per entry.
	/// </summary>
	private List<Collider> touchingTriggers = new List<Collider>();

	public bool IsAutoDriver
	{
		get { return autoDrive; }
	}

	public WMRaceWayAwareness WayAwareness
	{
		get { return wayKnow; }
	}

	protected override void Awake()
	{
		base.Awake();
		// RaceManager.instance and its raceway must already exist when the car wakes.
		wayKnow = new WMRaceWayAwareness(RaceManager.instance.raceway);
		Locate();
	}

	private void Update()
	{
		if (needLocate)
		{
			Locate();
		}
		// Relocation still happens while paused; driving does not.
		if (paused || Time.deltaTime <= 0f)
		{
			return;
		}
		if (carDriver != null)
		{
			carDriver.Drive(Time.deltaTime);
		}
		ApplyAction1();
		// The body's yaw comes only from the drift angle; the car's heading is set separately in
		// PlaceCar.
		bodyTransform.localEulerAngles = new Vector3(0f, BodyRotationAngle, 0f);
		CalculateState();
		UpdateWheels();
	}

	protected virtual void ApplyAction1()
	{
		float deltaTime = Time.deltaTime;
		UpdateSpeed(deltaTime);
		UpdateDrift(deltaTime);
		// Steer maps linearly to a heading relative to the road: full steer is 12 degrees, or 20
		// while drifting.
		yaw = carSteer * (driftState ? DRIFT_STEER_ANGLE : STEER_ANGLE);
		// The sideways step is the sine part of the velocity. Example: 30 m/s at 12 degrees over
		// 0.02 s moves about 0.12 m.
		float lateral = wayKnow.lateral + carSpeedM * Mathf.Sin(yaw * Mathf.Deg2Rad) * deltaTime;
		// Lateral range in which the car's half width stays clear of the roadside band.
		float limit = wayKnow.raceWay.RoadWidth * 0.5f - wayKnow.raceWay.roadSideWidth - CAR_HALF_WIDTH;
		int side = 0;
		if (lateral > limit)
		{
			// The car is pushed back inside by ROADSIDE_BOUNCE instead of being held on the edge.
			lateral = limit - ROADSIDE_BOUNCE;
			side = 1;
		}
		else if (lateral < -limit)
		{
			lateral = ROADSIDE_BOUNCE - limit;
			side = -1;
		}
		bool sectionChanged = false;
		if (wayKnow.enabled)
		{
			// Forward progress is the cosine part. While wayKnow is disabled, neither progress nor
			// the new lateral is stored, so the car stays in place.
			sectionChanged = wayKnow.Move(carSpeedM * Mathf.Cos(yaw * Mathf.Deg2Rad) * deltaTime, lateral);
		}
		PlaceCar();
		addVelocity = carTransform.forward * carSpeedM;
		if (side != 0)
		{
			HitRoadSide(side);
		}
		else
		{
			touchingRoadSide = false;
		}
		// Set after HitRoadSide, which may have scaled addVelocity.
		carRigidbody.velocity = addVelocity;
		CheckTriggers();
		if (sectionChanged)
		{
			// The section change is reported only after placement and trigger checks.
			OnSectionChanged(true);
		}
	}

	protected virtual void CalculateState()
	{
		carSpeedKM = carSpeedM / KMH_TO_MS;
		// Counts seconds in the air; zero whenever grounded.
		flyTime = isGrounded ? 0f : flyTime + Time.deltaTime;
	}

	public virtual void OnSectionChanged(bool next)
	{
	}

	protected virtual void OnDriftStart()
	{
	}

	protected virtual void OnDriftStop()
	{
	}

	protected virtual void OnWheelGrounded(Wheel w, int wheelCount, ref WheelHit wh)
	{
	}

	protected virtual void RotateTireGraphic(Transform tireGraphic, Vector3 relativeVelocity)
	{
	}

	protected virtual void SteerTireGraphic(Transform steerColumn, float degree)
	{
	}

	public virtual void Reset()
	{
		carSpeedM = 0f;
		carSpeedKM = 0f;
		carSteer = 0f;
		yaw = 0f;
		carBrake = false;
		carNitro = false;
		StopDrift();
		flyTime = 0f;
		isGrounded = true;
		addVelocity = Vector3.zero;
		carRigidbody.velocity = Vector3.zero;
		touchingRoadSide = false;
		touchingTriggers.Clear();
		wayKnow.Reset();
		// Placement waits for the next Update, which calls Locate.
		needLocate = true;
	}

	public void Freeze()
	{
		carRigidbody.velocity = Vector3.zero;
		carRigidbody.angularVelocity = Vector3.zero;
		PlaceCar();
	}

	/// <summary>
	/// Stops the car and any drift and relocates it, but unlike Reset it keeps lap progress, steer
	/// and touched triggers.
	/// </summary>
	public void CoolDown()
	{
		carSpeedM = 0f;
		carSpeedKM = 0f;
		addVelocity = Vector3.zero;
		carRigidbody.velocity = Vector3.zero;
		StopDrift();
		needLocate = true;
	}

	public void StopDrift()
	{
		if (driftState)
		{
			driftState = false;
			OnDriftStop();
		}
		BodyRotationAngle = 0f;
		driftTime = 0f;
		driftStopTime = 0f;
	}

	public void OnPauseGame()
	{
		paused = true;
	}

	public void OnResumeGame()
	{
		paused = false;
	}

	private void Locate()
	{
		needLocate = false;
		// Projects the world position onto the road to rebuild distance and lateral, then snaps
		// the transform to that spot.
		wayKnow.Locate(carTransform.position);
		PlaceCar();
	}

	private void PlaceCar()
	{
		WMSectionPositionInfo info = wayKnow.posInfo;
		carTransform.position = info.position + info.directionRight * wayKnow.lateral;
		// Heading is the section's forward direction turned by yaw about the up axis.
		carTransform.rotation = Quaternion.LookRotation(info.directionForward) * Quaternion.Euler(0f, yaw, 0f);
	}

	private void UpdateDrift(float deltaTime)
	{
		bool steering = Mathf.Abs(carSteer) > DRIFT_STEER_MIN;
		if (!driftState)
		{
			// A drift starts on brake plus more than 0.3 steer above 50 km/h.
			if (carBrake && steering && carSpeedKM > DRIFT_SPEED_MIN)
			{
				driftState = true;
				driftDirection = Mathf.Sign(carSteer);
				driftTime = 0f;
				driftStopTime = 0f;
				OnDriftStart();
			}
		}
		else if (!steering || Mathf.Sign(carSteer) != driftDirection || carSpeedKM < DRIFT_SPEED_MIN * 0.5f)
		{
			// The drift ends when steer drops, flips direction, or speed falls under 25 km/h; a
			// positive driftStopTime starts the recovery phase.
			driftState = false;
			driftStopTime = deltaTime;
			OnDriftStop();
		}
		if (driftState)
		{
			driftTime += deltaTime;
			// The target body angle scales with steer, up to half of DRIFT_ANGLE_MAX.
			float angle = driftDirection * RaceConst.DRIFT_ANGLE_MAX * 0.5f * Mathf.Abs(carSteer);
			BodyRotationAngle = Mathf.MoveTowards(BodyRotationAngle, angle, DRIFT_ANGLE_SPEED * deltaTime);
			carSpeedM -= carSpeedM * driftDecay * deltaTime;
		}
		else if (driftStopTime > 0f)
		{
			driftStopTime += deltaTime;
			BodyRotationAngle = Mathf.MoveTowards(BodyRotationAngle, 0f, DRIFT_RECOVER_SPEED * deltaTime);
			// Recovery ends once MoveTowards lands exactly on zero.
			if (BodyRotationAngle == 0f)
			{
				driftStopTime = 0f;
				driftTime = 0f;
			}
		}
	}

	private void HitRoadSide(int side)
	{
		Collider wall = wayKnow.raceWay.roadSide;
		// Only AI cars lose speed here, and only on first contact above the speed threshold.
		if (!touchingRoadSide && autoDrive && carSpeedKM > RaceConst.CRASH_ROADSIDE_SPEED_MIN_AI)
		{
			addVelocity *= RaceConst.CRASH_ROADSIDE_SPEED_DECAY_AI;
		}
		ContactPoint contact = new ContactPoint();
		contact.point = carTransform.position + carTransform.right * side * CAR_HALF_WIDTH;
		contact.normal = -carTransform.right * side;
		contact.otherCollider = wall;
		Collision collision = new Collision();
		collision.collider = wall;
		collision.contacts = new ContactPoint[1] { contact };
		collision.relativeVelocity = addVelocity;
		// Enter on first contact, Stay while contact continues; SendMessage delivers it to every
		// component on this object.
		SendMessage(touchingRoadSide ? "OnCollisionStay" : "OnCollisionEnter", collision, SendMessageOptions.DontRequireReceiver);
		touchingRoadSide = true;
		// Speed picks up any reduction applied above.
		carSpeedM = addVelocity.magnitude;
		PlaceCar();
	}

	private void CheckTriggers()
	{
		// The scene scan runs once per frame across all cars, since triggers and triggersFrame are
		// static.
		if (triggersFrame != Time.frameCount)
		{
			triggersFrame = Time.frameCount;
			List<Collider> found = new List<Collider>();
			foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(Collider)))
			{
				Collider c = (Collider)o;
				int layer = c.gameObject.layer;
				if (layer == RaceConst.LAYER_PROP || layer == RaceConst.LAYER_CHECKPOINT)
				{
					found.Add(c);
				}
			}
			triggers = found.ToArray();
		}
		Vector3 position = carTransform.position;
		foreach (Collider c in triggers)
		{
			// Disabled or inactive colliders count as outside, so touching them again later fires
			// a new enter.
			bool inside = c != null && c.enabled && c.gameObject.activeSelf && Overlaps(c, position);
			if (inside && !touchingTriggers.Contains(c))
			{
				touchingTriggers.Add(c);
				SendMessage("OnTriggerEnter", c, SendMessageOptions.DontRequireReceiver);
			}
			else if (!inside)
			{
				touchingTriggers.Remove(c);
			}
		}
	}

	/// <summary>
	/// Overlap test in the collider's local x-z plane, widened by the car's half size; y is ignored
	/// and non-box colliders count as a unit box. Example: a box 4 wide at scale 1 overlaps a car
	/// centred up to 3 sideways from it.
	/// </summary>
	private static bool Overlaps(Collider c, Vector3 position)
	{
		BoxCollider box = c as BoxCollider;
		Vector3 size = box != null ? box.size : Vector3.one;
		Vector3 center = box != null ? box.center : Vector3.zero;
		Vector3 local = c.transform.InverseTransformPoint(position) - center;
		Vector3 scale = c.transform.lossyScale;
		return Mathf.Abs(local.x * scale.x) <= size.x * 0.5f * scale.x + CAR_HALF_WIDTH
			&& Mathf.Abs(local.z * scale.z) <= size.z * 0.5f * scale.z + CAR_HALF_LENGTH;
	}

	private void UpdateWheels()
	{
		Vector3 relativeVelocity = carTransform.InverseTransformDirection(addVelocity);
		for (int i = 0; i < wheels.Length; i++)
		{
			Wheel w = wheels[i];
			// Only the first two wheels, the front pair after WMB1's sort, are steered.
			if (i < 2)
			{
				SteerTireGraphic(w.steerColumn, carSteer * TIRE_STEER_ANGLE);
			}
			RotateTireGraphic(w.tireGraphic, relativeVelocity);
			w.wheelVelo = addVelocity;
			if (isGrounded)
			{
				WheelHit hit = new WheelHit();
				// Ground contact is synthesized under each wheel rather than raycast.
				hit.point = w.steerColumn.position - carTransform.up * WHEEL_RADIUS;
				hit.normal = carTransform.up;
				OnWheelGrounded(w, i, ref hit);
			}
		}
	}
}
