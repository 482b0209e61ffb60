/*
 * Runs a drift tutorial step that is passed once the player drifts across a chosen track section.
 * On enable it picks left or right prompts and a message box from leftOrRight and the input mode,
 * and finds the section after the one at stepDistances[tc.viewIndex]. OnHeroEvent receives drift
 * start, drift stop and roadside crash events. A drift stop checks whether the drift covered the
 * section's start or end, and success is stored in PlayerPrefs so the step stops appearing.
 */
using UnityEngine;

public class ViewTouchDrift : AbstractTutorialView
{
    /// <summary>
    /// PlayerPrefs key that holds 1 once the drift is passed; it reads 0 if never set.
    /// </summary>
    private const string KEY_PASSDRIFT = "PassDrift1";

    public GameObject touchRight;
    public GameObject touchLeft;
	public GameObject gravityRight;
    public GameObject gravityLeft;
    /// <summary>
    /// Track distance for each tutorial step, indexed by tc.viewIndex; leftOrRight uses the same
    /// index, with 0 for left and any other value for right.
    /// </summary>
    public float[] stepDistances;
    public int[] leftOrRight;

    public UILabel labelGravityBrakeLeft;
    public UILabel labelGravityBrakeRight;

    public UILabel labelTouchBrakeLeft;
    public UILabel labelTouchBrakeRight;

    public UILabel labelTouchTurnLeft;
    public UILabel labelTouchTurnRight;

    private int currentStep;
    private WMSection currentSection;
    private float beginDistance;
    private float endDistance;
    /// <summary>
    /// Set by a crash while drifting; it voids the next drift stop and is cleared by it.
    /// </summary>
    private bool crashRoadSide;

    private void Start()
    {
        labelGravityBrakeLeft.text = labelTouchBrakeLeft.text = i18n.GetString(592);
        labelGravityBrakeRight.text = labelTouchBrakeRight.text = i18n.GetString(592);
        labelTouchTurnLeft.text = i18n.GetString(590);
        labelTouchTurnRight.text = i18n.GetString(591);
	}

    void OnEnable()
    {
        // showDistance comes from the next step's entry; the last step leaves it unchanged.
        if (tc.viewIndex < stepDistances.Length - 1)
            showDistance = stepDistances[tc.viewIndex + 1];

        if (leftOrRight[tc.viewIndex] == 0)
        {
            if (tc.isScreenInputMode())
            {
                tc.ShowMsgBox(0, 613, 590, 614, 615, 616, 609);
                touchLeft.SetActive(true);
            }
            else
            {
                tc.ShowMsgBox(0, 636, 637, 614, 615, 616, 609);
                gravityLeft.SetActive(true);
            }
        }
        else
        {
            if (tc.isScreenInputMode())
            {
                tc.ShowMsgBox(0, 613, 591, 614, 615, 616, 609);
                touchRight.SetActive(true);
            }
            else
            {
                tc.ShowMsgBox(0, 636, 638, 614, 615, 616, 609);
                gravityRight.SetActive(true);
            }
        }

        // The target is the section after the one holding this step's distance, so it lies ahead
        // of that point.
        currentSection = tc.raceMgr.raceway.FindSection(stepDistances[tc.viewIndex]).Next;
        Debug.Log("next drift :" + currentSection.gameObject.name + ", from:" + currentSection.distance + ", distance:" + currentSection.length);
    }

    void OnDisable()
    {
        touchRight.SetActive(false);
        touchLeft.SetActive(false);
        gravityRight.SetActive(false);
        gravityLeft.SetActive(false);
    }

    public override bool NeedShow()
    {
        // Shown only while ShowCount is below 3 and the drift is not yet passed; otherwise the
        // level 13 guide is marked finished.
        if ((ShowCount < 3 && PassDrift == 0))
            return true;

        RaceConst.GuideFinished_LEVEL_13 = true;
        return false;
    }

    private int PassDrift
    {
        get
        {
            return PlayerPrefs.GetInt(KEY_PASSDRIFT, 0);
        }
        // Writing the key also marks the guide finished.
        set
        {
            PlayerPrefs.SetInt(KEY_PASSDRIFT, value);
            RaceConst.GuideFinished_LEVEL_13 = true;
        }
    }

    public void OnHeroEvent(StrategyManager.HeroEvent evt)
    {
        Debug.Log("OnHeroEvent ================ " + evt);
        // Once the drift is passed, later events are ignored.
        if(PassDrift == 1)
        {
            return;
        }

        switch (evt)
        {
            case StrategyManager.HeroEvent.CrashRoadSide:
                OnCrash(RaceManager.instance.racer);        
                break;
            case StrategyManager.HeroEvent.DriftStart:
                OnDriftStart(RaceManager.instance.racer);            
                break;
            case StrategyManager.HeroEvent.DriftStop:
                OnDriftStop(RaceManager.instance.racer);               
                break;
        }
    }

    void OnDriftStart(WMCar car)
    {
        beginDistance = car.PassDistance;
        Debug.Log("OnDriftStart =================:" + beginDistance);
    }

    void OnDriftStop(WMCar car)
    {
        if (!crashRoadSide && currentSection != null)
        {
            endDistance = car.PassDistance;

            float distanceBegin = currentSection.distance;
            float distanceEnd = currentSection.distance + currentSection.length;

            Debug.Log("OnDriftStop:" + beginDistance + " to " + endDistance + ", check begin:" + distanceBegin + " => " + distanceEnd);

            // Passes when the drift span contains the section's start or its end. With a section
            // from 500 to 580, a drift from 470 to 520 covers 500 and passes. A drift from 510 to
            // 560 lies wholly inside, contains neither endpoint, and does not pass.
            if((distanceBegin >= beginDistance && distanceBegin <= endDistance) ||          // begin
                    (distanceEnd >= beginDistance && distanceEnd <= endDistance))           // end               
            {
                Debug.Log("OnDriftStop ======= drift SUCCESS===================");
                PassDrift = 1;
            }
        }

        // Cleared after every stop, so a crash voids only one drift.
        crashRoadSide = false;
    }

    void OnCrash(WMCar car)
    {
		// Crashes outside a drift are not counted.
		if (car.driftState == true)
		{
            crashRoadSide = true;
	    }
    }
}
