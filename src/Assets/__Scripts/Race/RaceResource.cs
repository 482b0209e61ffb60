/*
 * Holds the per-road assets and settings, and starts a race when its scene loads. Awake sets the
 * road shader direction from RaceManager.levelConfig, so StartLevel must have run before the scene
 * loaded. Start spawns the camera, the sound object and the RaceManager at this object's
 * transform, then passes itself and the sound controller to RaceManager.Setup.
 */
using System;
using UnityEngine;
using fastJSON;


public class RaceResource : MonoBehaviour 
{
	public Texture mapTexture;
	public GameObject raceManager;
	public GameObject raceCamera;
	public GameObject raceSound;    
	public AudioClip music;   
	public AudioSource[] envSounds;
    public Material[] roadDirMaterital;

    public GameObject soundManager;

	public bool farClippingFastest;
	public float[] cameraFarClippings;
	
	/// <summary>
	/// The raceway.
	/// </summary>
	public WMRaceWay raceway;

	/// <summary>
	/// The top offset.
	/// </summary>
	public float topOffset = 733f;

	/// <summary>
	/// The left offset.
	/// </summary>
	public float leftOffset = 790f;

	/// <summary>
	/// The right offset.
	/// </summary>
	public float rightOffset = 367f;

	public bool couldRemoveLightmaps = true;
	private static String[] backgroundMusics = 
	{
       "Sounds/race_music1_bgm","Sounds/race_music3_bgm",
	    "Sounds/race_music5_bgm"
    };

    void Awake () 
	{
		LoadingController.ClearAtlas();

        for (int i = 0; i < roadDirMaterital.Length; i++)
        {
            // Sets the shader's _Reverse float to -1 on reversed levels and 1 otherwise, on every
            // road material.
            roadDirMaterital[i].SetFloat("_Reverse",
                RaceManager.levelConfig.direction == RaceConst.RoadDirection.Reverse ? -1 : 1);
        }
	}
	void Start () 
	{	
		// The camera is created before the manager because Setup finds it by the MainCamera tag.
		GameObject cam = Instantiate(this.raceCamera, base.transform.position, base.transform.rotation) as GameObject;
		
		GameObject sound = Instantiate (this.raceSound, base.transform.position, base.transform.rotation) as GameObject;
	    sound.transform.localPosition = Vector3.zero;
	    SoundController soundController = sound.GetComponent<SoundController>();

	    // Kept so that RaceManager.CreateRacers can parent it to the hero car.
	    this.soundManager = sound;
        // 创建RaceManager
        GameObject manager = Instantiate(this.raceManager, base.transform.position, base.transform.rotation) as GameObject;
		
		RaceManager raceMgr = manager.GetComponent<RaceManager>();
        
        raceMgr.Setup(this, soundController);
    }
    /// <summary>
    /// 圈数增加，暂未使用
    /// </summary>
	public void NewLap()
	{
	}
    /// <summary>
    /// 重置比赛
    /// </summary>
	public void Reset()
	{
	}

	void OnDestroy()
	{
	}
	public AudioClip BackgroundMusic
	{
		get
		{
			return this.music;
		}
	}

}
