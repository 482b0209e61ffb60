/*
 * Shows a lap marker model above the track's start point. ShowLap picks one of four prefabs by
 * index: 0 start, 1 and 2 laps, 3 finish. It replaces any earlier instance and maps the final
 * configured lap to the finish prefab. Reset destroys the marker and forgets the lap, so the same
 * lap can be shown again.
 */
using System;
using UnityEngine;

public class LapFont
{
    /// <summary>
    /// Local rotation of 180 degrees about Y, applied under the start point.
    /// </summary>
    private static readonly Vector3 VECTORE_INVERSE = new Vector3(0, 180f, 0);

    private GameObject lapObject;
    private int currentLap;
    private WMRaceWay raceway;

    private static readonly String[] fonts = new String[] { 
        "Prefab/Font/GO", 
        "Prefab/Font/LAP2", 
        "Prefab/Font/LAP3",
        "Prefab/Font/Finish"
    };

    public LapFont(WMRaceWay rw)
    {
        this.raceway = rw;
        this.currentLap = -1;
        this.lapObject = null;
    }

    public void ShowLap(int lap)
    {
        // Repeated calls for the current lap do nothing, and laps above 3 are ignored.
        if (currentLap == lap || lap > 3) return;
        
        currentLap = lap;
        if (lapObject != null)
        {
            GameObject.DestroyImmediate(lapObject);
            lapObject = null;
        }

        // The last lap uses the finish prefab: with circles = 2, lap 2 loads index 3, while
        // currentLap still records 2.
        if (lap == RaceManager.levelConfig.circles)
        {
            lap = 3;
        }

		Debug.Log ("ShowLap -----------" + lap);

        GameObject go = Resources.Load(fonts[lap]) as GameObject;
        lapObject = GameObject.Instantiate(go) as GameObject;

        Transform trans = lapObject.transform;
        trans.parent = raceway.startPoint;
        trans.localPosition = Vector3.up * 2.5f;
        trans.localEulerAngles = VECTORE_INVERSE;

		Debug.Log ("隐藏lap模型 -----------" + lap);
        // Zero scale keeps the instance in the scene but invisible.
        trans.localScale = Vector3.zero;
    }

    public void Reset()
    {
        if (lapObject != null)
        {
            GameObject.DestroyImmediate(lapObject);
            lapObject = null;
        }
        currentLap = -1;
    }

    public void HideLap()
    {
        if (lapObject != null)
        {
            lapObject.SetActive(false);
        }
    }
}
