/*
 * Holds one snapshot of a car's state: position and rotation, steering, drift, braking, nitro flag
 * and progress values, speed, time and visibility. Each property reads or writes its private field
 * directly, with no checks or conversions.
 */
using UnityEngine;

public class PBData{

	public Vector3 World{ get { return world; } set{ world = value; } }
	public Vector3 Rotate{ get { return rotate; } set{ rotate = value; } }
	public float DriftAngle{ get { return driftAngle; } set { driftAngle=value; } }
	public float CarSteer{get{return carSteer;} set{carSteer = value;} }

	public bool CarRadialBlur{ get{return carRadialBlur;} set{ carRadialBlur= value; } }
	public bool IsDrift { get { return isDrift; } set { isDrift= value; } }

	public bool CarBrake{get{return carBrake;} set{ carBrake= value; } }
	public int FlagNitro { get { return flagNitro; } set { flagNitro = value; } }
	public float DriftNitroProgress { get { return driftNitroProgress; } set { driftNitroProgress = value; } }
	public float NitroCoolTime { get { return nitroCoolTime; } set { nitroCoolTime = value; } }
	public float StockNitroProgress { get { return stockNitroProgress; } set { stockNitroProgress= value; } }

	public float CurrentSpeed { get { return currentSpeed; } set { currentSpeed = value; } }
	public float CurrentTime { get { return currentTime; } set { currentTime = value; } }
	public bool Hide { get { return hide; } set { hide = value; } }

	/// <summary>
	/// Because these backing fields are private, outside code reaches them only through the
	/// properties above. Any validation added to a setter therefore covers every outside writer.
	/// </summary>
	private Vector3 world;
	private Vector3 rotate;
	private float driftAngle;
	private float carSteer;

	private bool carBrake;	
	private bool carRadialBlur;
	private bool isDrift;
	private int flagNitro;

	private float driftNitroProgress;
	private float nitroCoolTime;
	private float stockNitroProgress;
	private float currentSpeed;

	private float currentTime;
	private bool hide;

}
