/*
 * Builds the car's transform setup on Awake. It forces a kinematic Rigidbody and walks every
 * descendant to find the Body node and Wheel nodes, creating a body and four default wheels if
 * none exist. It then orders wheels front to back and averages the rear half into rearWheelCenter.
 * It also holds the shared driving state (speed, steer, brake, nitro, drift, air time) that
 * subclasses and drivers read and write.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WMB1 : MonoBehaviour
{
	private const string NAME_Body = "Body";

	private const string NAME_Wheel = "Wheel";

	/// <summary>
	/// Default wheel layout in body space, front pair first (positive z); used only when the model
	/// has no Wheel nodes.
	/// </summary>
	private static readonly Vector3[] wheelPositions = new Vector3[4]
	{
		new Vector3(-0.8f, 0.35f, 1.3f),
		new Vector3(0.8f, 0.35f, 1.3f),
		new Vector3(-0.8f, 0.35f, -1.2f),
		new Vector3(0.8f, 0.35f, -1.2f)
	};

	[NonSerialized]
	public Transform carTransform;

	[NonSerialized]
	public Transform bodyTransform;

	[NonSerialized]
	public Transform carBody;

	[NonSerialized]
	public Rigidbody carRigidbody;

	[NonSerialized]
	public Wheel[] wheels;

	[HideInInspector]
	public Vector3 rearWheelCenter;

	[HideInInspector]
	public float carSpeedKM;

	[HideInInspector]
	public float carSpeedM;

	[HideInInspector]
	public float carSteer;

	[HideInInspector]
	public bool carBrake;

	[HideInInspector]
	public bool carNitro;

	[HideInInspector]
	public bool driftState;

	[HideInInspector]
	public float driftTime;

	[HideInInspector]
	public float driftStopTime;

	[HideInInspector]
	public bool isGrounded = true;

	[HideInInspector]
	public float flyTime;

	private List<Wheel> foundWheels = new List<Wheel>();

	public bool IsDrift
	{
		// A drift counts until its recovery phase, tracked by driftStopTime, has finished too.
		get { return driftState || driftStopTime > 0f; }
	}

	protected virtual void Awake()
	{
		carTransform = transform;
		carRigidbody = GetComponent<Rigidbody>();
		if (carRigidbody == null)
		{
			carRigidbody = gameObject.AddComponent<Rigidbody>();
		}
		// Kinematic, so physics forces never move the car.
		carRigidbody.isKinematic = true;
		List<Transform> parts = new List<Transform>();
		// Depth-first, parents before children, so a wheel's own Wheel-named children are visited
		// after it and IsWheelPart rejects them.
		CollectParts(carTransform, parts);
		foreach (Transform part in parts)
		{
			if (part != null)
			{
				OnSetupComponent(part);
			}
		}
		if (bodyTransform == null)
		{
			bodyTransform = carBody = new GameObject(NAME_Body).transform;
			bodyTransform.parent = carTransform;
			bodyTransform.localPosition = Vector3.zero;
			bodyTransform.localEulerAngles = Vector3.zero;
		}
		if (foundWheels.Count == 0)
		{
			for (int i = 0; i < wheelPositions.Length; i++)
			{
				Transform column = new GameObject(NAME_Wheel + i).transform;
				column.parent = bodyTransform;
				column.localPosition = wheelPositions[i];
				AddWheel(column);
			}
		}
		// Sorted by descending local z, so front wheels come first; WMH1.UpdateWheels steers the
		// first two.
		foundWheels.Sort((a, b) => LocalZ(b).CompareTo(LocalZ(a)));
		wheels = foundWheels.ToArray();
		Vector3 rear = Vector3.zero;
		// The second half of the array is the rear; with 4 wheels that is indices 2 and 3, and
		// with an odd count the extra wheel counts as rear.
		for (int i = wheels.Length / 2; i < wheels.Length; i++)
		{
			rear += carTransform.InverseTransformPoint(wheels[i].steerColumn.position);
		}
		// Max(1, ...) keeps the divisor non-zero.
		rearWheelCenter = rear / Mathf.Max(1, wheels.Length - wheels.Length / 2);
	}

	private float LocalZ(Wheel wheel)
	{
		return carTransform.InverseTransformPoint(wheel.steerColumn.position).z;
	}

	private static void CollectParts(Transform parent, List<Transform> parts)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			parts.Add(child);
			CollectParts(child, parts);
		}
	}

	protected virtual void OnSetupComponent(Transform comp)
	{
		// Exact name match; a later node named Body replaces an earlier one.
		if (comp.name == NAME_Body)
		{
			bodyTransform = carBody = comp;
		}
		else if (comp.name.StartsWith(NAME_Wheel) && !IsWheelPart(comp))
		{
			AddWheel(comp);
		}
	}

	/// <summary>
	/// True when any ancestor is an already registered wheel column, so a Wheel-named node under a
	/// wheel is not added as another wheel.
	/// </summary>
	private bool IsWheelPart(Transform comp)
	{
		for (Transform t = comp.parent; t != null; t = t.parent)
		{
			if (foundWheels.Exists(w => w.steerColumn == t))
			{
				return true;
			}
		}
		return false;
	}

	private void AddWheel(Transform column)
	{
		Wheel wheel = new Wheel();
		wheel.steerColumn = column;
		// The first child is the visible tire; without children, the column itself is used.
		wheel.tireGraphic = column.childCount > 0 ? column.GetChild(0) : column;
		wheel.lastSkidmark = -1;
		foundWheels.Add(wheel);
	}

	public class Wheel
	{
		public Transform steerColumn;

		public Transform tireGraphic;

		public Vector3 wheelVelo;

		public Vector3 lastEmitPosition;

		public float lastEmitTime;

		public int lastSkidmark = -1;
	}
}
