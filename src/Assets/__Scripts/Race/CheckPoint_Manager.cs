/*
 * Only for time races, builds two collider-only gates at one third and two thirds of the road
 * length. It splits the one-star time into equal segments, one per checkpoint plus one. Create it
 * with Setup, which sets raceMgr and builds the gates before Reset; Update reads raceMgr every
 * frame. NextCheckPoint hides the current gate and counts it, and NextCheckPointShow then shows
 * gate passed % 2, so the two gates alternate lap after lap.
 */
using UnityEngine;

public class CheckPoint_Manager : MonoBehaviour
{
	private const int CHECKPOINTS_PER_LAP = 2;

	private const float GATE_HEIGHT = 4f;

	private const float GATE_DEPTH = 2f;

	[HideInInspector]
	public float LeftTime;

	[HideInInspector]
	public float SegmentTime;

	private RaceManager raceMgr;

	private GameObject[] gates = new GameObject[CHECKPOINTS_PER_LAP];

	private int passed;

	public static CheckPoint_Manager Setup(RaceManager mgr)
	{
		if (RaceManager.levelConfig.info.RaceType.Id != RaceType.RACE_TIME)
		{
			return null;
		}
		GameObject go = Object.Instantiate(mgr.prefabCheckPointsManager) as GameObject;
		CheckPoint_Manager manager = go.GetComponent<CheckPoint_Manager>();
		manager.raceMgr = mgr;
		manager.CreateGates();
		manager.Reset();
		return manager;
	}

	private void CreateGates()
	{
		WMRaceWay way = raceMgr.raceway;
		WMSectionPositionInfo info = new WMSectionPositionInfo();
		for (int i = 0; i < CHECKPOINTS_PER_LAP; i++)
		{
			// For a 900 unit road the gates sit at 900*1/3 = 300 and 900*2/3 = 600.
			way.FindSection(way.RoadLength * (i + 1) / (CHECKPOINTS_PER_LAP + 1), info);
			GameObject gate = new GameObject("CheckPoint" + i);
			gate.layer = RaceConst.LAYER_CHECKPOINT;
			gate.transform.parent = transform;
			gate.transform.position = info.position;
			gate.transform.rotation = Quaternion.LookRotation(info.directionForward);
			BoxCollider box = gate.AddComponent<BoxCollider>();
			box.size = new Vector3(way.RoadWidth, GATE_HEIGHT, GATE_DEPTH);
			gates[i] = gate;
		}
		float limit = LevelInfoManager.GetSelectedLevelInfo().TimeLimitPassStandard[2];
		// Index 2 is the one-star time. For example, 90 s over 2 laps gives 90 / (2*2 + 1) = 18 s
		// per segment.
		SegmentTime = limit / (RaceManager.levelConfig.circles * CHECKPOINTS_PER_LAP + 1);
	}

	public void Reset()
	{
		passed = 0;
		for (int i = 0; i < gates.Length; i++)
		{
			// After a reset only gate 0 is active.
			gates[i].SetActive(i == 0);
		}
		LeftTime = SegmentTime;
	}

	public void NextCheckPoint()
	{
		gates[passed % CHECKPOINTS_PER_LAP].SetActive(false);
		passed++;
	}

	public void NextCheckPointShow()
	{
		gates[passed % CHECKPOINTS_PER_LAP].SetActive(true);
	}

	private void Update()
	{
		// The deadline for the next gate is SegmentTime * (passed + 1). With 18 s segments, one
		// gate passed and a total time of 30 s, LeftTime is 36 - 30 = 6.
		LeftTime = SegmentTime * (passed + 1) - raceMgr.racer.totalTime;
	}
}
