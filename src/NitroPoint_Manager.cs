/*
 * Places nitro pickups along the race track and brings eaten ones back after a delay. Setup
 * creates the manager and links it to the RaceManager, and this link must exist before Unity calls
 * Start. Start reads the selected level's N2O distances and lane strings, finds the road section
 * at each distance, and spawns one pickup per lane letter. Each pickup is named by its index. Eat
 * hides a pickup and starts its countdown, and UpdateTimes counts down once per second and shows
 * the pickup again at zero.
 */
using UnityEngine;
using System.Collections;

public class NitroPoint_Manager : MonoBehaviour
{
    private const float SHAKE_ANGLE_MAX = -34f;
    private const float SHAKE_ANGLE_MIN = 4f;
    private float SHAKE_ANGLE_SPEED = -5f;

    private const int NITRO_REFRESH_TIME = 5;
    public GameObject prefabNitro;

    private RaceManager raceMgr;
    private GameObject[] nitroList = new GameObject[20];
    private Transform[] nitroTrans = new Transform[20];
    private float[] eatTimes;
    private int totalCount;
    private Vector3 currentAngle = Vector3.zero;

    public float[] GetEatTimes()
    {
        return eatTimes;
    }

    /// <summary>
    /// Shows pickup i when state[i] holds the boxed int 1 and hides it otherwise; state needs at
    /// least totalCount entries, and eatTimes is left unchanged.
    /// </summary>
    public void SetEatTimes( ArrayList state )
    {
        for( int i = 0; i < totalCount; i++ )
        {
            if( ( int )state[i] == 1)
            {
                nitroList[i].SetActive( true );
            }
            else
            {
                nitroList[i].SetActive( false );
            }
        }
    }

    /// <summary>
    /// CreateNitro names each pickup after its slot, so int.Parse recovers the index here;
    /// UpdateTimes then lowers the countdown of 5 by one each second.
    /// </summary>
    public void Eat( GameObject other )
    {
        other.SetActive( false );

        int index = int.Parse( other.name );
        eatTimes[index] = NITRO_REFRESH_TIME;
    }

  /// <summary>
  /// Clears every countdown and shows every pickup at once.
  /// </summary>
  public void Reset()
    {        
        for( int i = 0; i < totalCount; i++ )
        {
            eatTimes[i] = 0;
            nitroList[i].SetActive( true );
        }
    }

    /// <summary>
    /// raceMgr is assigned here, before Unity's Start on the new object reads it.
    /// </summary>
    public static NitroPoint_Manager Setup( RaceManager mgr )
    {
        GameObject go = Instantiate( mgr.prefabNitroPointsManager ) as GameObject;
        NitroPoint_Manager nitroPointsManager = go.GetComponent<NitroPoint_Manager>();
        nitroPointsManager.raceMgr = mgr;

        return nitroPointsManager;
    }

    public void Start()
    {
        WMRaceWay way = raceMgr.raceway;
    
        // Gives the sideways offset for L/R pickups as 35% of the drivable width. For example, a
        // width of 20 with a side width of 2 gives (20 - 4) * 0.35 = 5.6.
        float offset = (way.RoadWidth - 2 * way.roadSideWidth) * 0.35f;

        LevelInfo levelInfo = LevelInfoManager.GetSelectedLevelInfo();
        TrackInfo trackInfo = levelInfo.TrackInfo;

        var n2os = trackInfo.N2OPoints;
        var lines = trackInfo.N2OCounts;

        WMSectionPositionInfo posInfo = new WMSectionPositionInfo();

        var count = n2os.Length;
        for( int i = 0; i < count; i++ ) 
        {
            // Non-positive distances are skipped, so their lane strings in lines[i] create
            // nothing.
            if( n2os[i] <= 0 )
                continue;

            // A distance with no matching section ends the loop, so later points are not created.
            if( !way.FindSection( GetPointDistance( way, n2os[i] ), posInfo ) )
            {
                Debug.Log( "not found:" + n2os[i] );
                break;
            }
            // CreateNitro writes slots starting at the current totalCount, so the sum must be
            // updated after each call.
            totalCount += CreateNitro( posInfo, n2os[i], lines[i], prefabNitro, transform, offset );
        }
        // eatTimes is sized only after every pickup exists, so it is null until Start has run.
        eatTimes = new float[totalCount];

        // The first tick comes after 5 seconds and then repeats every second; outside normal mode
        // the countdowns never run.
        if( RaceManager.IsNormal )
            InvokeRepeating( "UpdateTimes", NITRO_REFRESH_TIME, 1f );
    }

    /// <summary>
    /// Subtracts 1 from each positive countdown, so an eaten pickup reappears after 5 ticks.
    /// </summary>
    protected void UpdateTimes()
    {
        for( int i = 0; i < totalCount; i++ )
        {
            if( eatTimes[i] > 0 )
            {
                eatTimes[i] = eatTimes[i] - 1;
                if( eatTimes[i] <= 0 )
                {
                    nitroList[i].SetActive( true );
                }
            }
        }
    }

    /// <summary>
    /// In reverse races the distance is measured from the other end. For example, a road length of
    /// 1000 and a point at 300 give 700.
    /// </summary>
    private float GetPointDistance( WMRaceWay way, float distance )
    {
        if( RaceManager.levelConfig.IsRacingReverse() )
        {
            return way.sectionMgr.roadLength - distance;
        }
        return distance;
    }

    /// <summary>
    /// Swaps L and R in reverse races; any other letter passes through unchanged and places the
    /// pickup at the road centre.
    /// </summary>
    private char GetPointLocation( char loc )
    {
        WMRaceWay way = raceMgr.raceway;
        if( RaceManager.levelConfig.IsRacingReverse() )
        {
            if( loc == 'L' )
                return 'R';
            if( loc == 'R' )
                return 'L';
        }
        return loc;
    }

    private int CreateNitro( WMSectionPositionInfo posInfo, float distance, string locations, GameObject prefab, Transform parent, float offset )
    {
        GameObject go = null;
        Vector3 pos;
        int count = locations.Length;
        for( int i = 0; i < count; i++ )
        {
            char loc = GetPointLocation( locations[i] );
            if( loc == 'L' )
            {
                pos = posInfo.position - posInfo.directionRight * offset;
            }
            else if( loc == 'R' )
            {
                pos = posInfo.position + posInfo.directionRight * offset;
            }
            else
            {
                pos = posInfo.position;
            }

            // The measurement starts 50 units above the point. If d is the drop to the hit
            // surface, 51 - d sets the pickup one unit above it; for example, d = 48 raises it by
            // 3.
            float d = RaceUtils.CaculateDistanceToCollider( pos + Vector3.up * 50, -Vector3.up, 11, 200 );
            pos = pos + Vector3.up * ( 51 - d );

            go = Instantiate( prefab, pos, Quaternion.LookRotation( posInfo.directionForward ) ) as GameObject;
         // The global slot index goes into the name, which Eat parses back.
         go.name = ( totalCount + i ).ToString();
            go.transform.parent = parent;

            nitroList[totalCount + i] = go;
            // Keeps each pickup's first child transform in the same slot.
            nitroTrans[totalCount + i] = go.transform.GetChild(0);
        }
        return count;
    }
    /// <summary>
    /// True while the countdown is not positive, meaning the pickup is available.
    /// </summary>
    public bool IsNitroPointExists(int index)
    {
        return eatTimes[index] <= 0f;
    }
}
