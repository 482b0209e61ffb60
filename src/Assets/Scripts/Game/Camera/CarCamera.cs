/*
 * Drives the race's chase camera for one car. Setup sets up clipping and per-layer cull distances,
 * binds the watched car and calls Reset, which runs one Update so the camera is placed at once.
 * FixedUpdate smooths the car's forward direction into currentVelocity, and Update uses it with
 * the active ViewPoint to put the camera behind the body, blending between two view points for
 * about a second after a smooth switch. Update also changes field of view when nitro changes,
 * rolls with steering, pitches on braking and swings the camera around the pivot while drifting.
 * The observer methods disable this component while a CarObserver sequence moves the camera, and
 * StopCarObserver enables it again.
 */
using Pain;
using UnityEngine;

public class CarCamera : MonoBehaviour
{
    [HideInInspector]
    public Transform myTransform;

    protected Transform cameraTransform;

    protected WMCar targetCar;

    protected Transform target;

    public Camera mainCamera;

    public float fieldOfViewMin = 34;

    public float fieldOfViewMax = 37;

    public MotionBlur blur;

    public RadialBlur radialBlur;

    public CamShake shake;

    protected Vector3 lastVelocity = Vector3.zero;

    protected Vector3 currentVelocity = Vector3.zero;

    private float switchingFactor = 1;

    protected Vector3 cameraRotation = Vector3.zero;

    public ViewPoint thirdViewPoint;

    public ViewPoint ownerViewPoint;

    public CarObserver carObserver;

    private Vector3 lastDriftAngle;

    private ViewPoint lastViewPoint; //target's view point

    public ViewPoint currentViewPoint; //target's view point

    private Vector3 positionDiff;

    protected Vector3 newTargetPosition;

    protected Vector3 newPosition;

    private float switchingTime = 0;

    private bool lastNitroState;

    private float viewTime;

    private float shakeTime;

    private const float nitroAniTime = 0.5F; // seconds

    private const float nitroScaleFactor = 2F; // nitro velocity camera position scale

    private const int LAYER_NITRO = 12;
    private const int LAYER_COIN = 13;
    private const int LAYER_CAR = 14;
    private const int LAYER_TREE = 17;
    private const int LAYER_BILLBOARD = 18;
    private const int LAYER_ROCK = 19;
    private const int LAYER_BUILDING = 20;

    /// <summary>
    /// Shared by all instances and indexed by layer number (32 layers). Entries left at zero use
    /// the far clip plane for that layer, and values written by one Setup stay for later calls.
    /// </summary>
    private static float[] distances = new float[32];

    public virtual void Setup(RaceResource res, WMCar watchCar)
    {
        // The fastest quality level uses the first far-clipping entry and also culls trees, plus
        // billboards, rocks and buildings when the resource asks for it. Other levels use the
        // second entry and cull only nitro, coins and cars.
        if (QualityManager.IsFastest())
        {
            mainCamera.far = res.cameraFarClippings[0];

            distances[LAYER_NITRO] = 150;
            distances[LAYER_COIN] = 150;
            distances[LAYER_CAR] = 120;
            distances[LAYER_TREE] = 200;
            if (res.farClippingFastest)
            {
                distances[LAYER_BILLBOARD] = 200;
                distances[LAYER_ROCK] = 200;
                distances[LAYER_BUILDING] = 200;
            }
        }
        else
        {
            mainCamera.far = res.cameraFarClippings[1];

            distances[LAYER_NITRO] = 150;
            distances[LAYER_COIN] = 150;
            distances[LAYER_CAR] = 120;
        }

        mainCamera.layerCullDistances = distances;

        cameraTransform = mainCamera.transform;

        targetCar = watchCar;
        target = targetCar.bodyTransform;

        myTransform = transform;

        // Setup always starts in third-person view; Reset and Update below need target, targetCar
        // and currentViewPoint to be set first.
        currentViewPoint = thirdViewPoint;

        Reset();
    }

    public bool SetView(bool third, bool smooth)
    {
        return SetCurrentViewPoint(third ? thirdViewPoint : ownerViewPoint, smooth);
    }

    public bool SwitchView()
    {
        return SetView(!IsThirdView, true);
    }

    /// <summary>
    /// Returns false when vp is already active or a smooth switch is still running. A switchingTime
    /// of 1 makes Update blend from the old view point to the new one over about one second, since
    /// it drops by deltaTime each frame with switchingFactor 1; 0 jumps at once.
    /// </summary>
    private bool SetCurrentViewPoint(ViewPoint vp, bool smooth)
    {
        if (currentViewPoint != vp && switchingTime <= 0)
        {
            lastViewPoint = currentViewPoint;
            currentViewPoint = vp;
            positionDiff = currentViewPoint.position - lastViewPoint.position;
            switchingTime = smooth ? 1 : 0;

            return true;
        }
        return false;
    }

    public virtual void Reset()
    {
        // Snaps the smoothed direction to the car's forward and clears any switch, so the Update
        // call places the camera straight at the current view point. It then restores the base
        // field of view and turns radial blur off.
        lastVelocity = currentVelocity = target.forward;
        switchingTime = 0;
        lastViewPoint = null;
        Update();

        mainCamera.fieldOfView = fieldOfViewMin;
        lastNitroState = false;
        viewTime = 0f;

        radialBlur.enabled = false;
        radialBlur.Reset();
    }

    public virtual void FixedUpdate()
    {
        Vector3 targetVelocity = target.forward;

        // While drifting, the first 0.1 s ramps the damping from the view point's value to 60; for
        // example, driftTime 0.05 with damping 10 gives 10 + 0.6 × 50 = 40. After that the
        // direction follows the car exactly, and Update uses its own drift placement.
        if (targetCar.IsDrift)
        {
            if (targetCar.driftTime <= 0.1F)
            {
                float vd = Mathf.Lerp(currentViewPoint.velocityDamping, 60f, targetCar.driftTime * 12f);
                currentVelocity = Vector3.Lerp(lastVelocity, targetVelocity, vd * Time.deltaTime);
            }
            else
            {
                currentVelocity = targetVelocity;
            }
        }
        else
        {
            // Each step moves velocityDamping × deltaTime of the way toward the car's forward, a
            // factor that Lerp clamps to 1.
            currentVelocity = Vector3.Lerp(lastVelocity, targetVelocity, currentViewPoint.velocityDamping * Time.deltaTime);
        }

        lastVelocity = currentVelocity;
    }

    public virtual void Update()
    {
        if (switchingTime > 0) switchingTime -= Time.deltaTime * switchingFactor;

        //update fov and radialblur
        if (lastNitroState != targetCar.carNitro)
        {
            // A change in nitro state restarts the animation: 0.5 s when nitro turns on, 1 s when
            // it turns off.
            viewTime = targetCar.carNitro ? nitroAniTime : 1f;
            lastNitroState = targetCar.carNitro;
        }

        if (viewTime > 0f)
        {
            // The curve starts at fieldOfViewMin with a change of max minus min over nitroAniTime,
            // fed elapsed time nitroAniTime minus viewTime. Only values wider than the current
            // field of view are applied.
            if (lastNitroState)
            {
                //dropping
                float f = Easing.OutCubic(nitroAniTime - viewTime, fieldOfViewMin, fieldOfViewMax - fieldOfViewMin, nitroAniTime);
                if (f > mainCamera.fieldOfView)
                    mainCamera.fieldOfView = f;
            }
            else
            {
                //rising
                float f = Easing.OutCubic(1F - viewTime, fieldOfViewMax, fieldOfViewMin - fieldOfViewMax, 1f);

                // Mirror of the branch above over one second from fieldOfViewMax toward
                // fieldOfViewMin, applying only narrower values.
                if (f < mainCamera.fieldOfView)
                    mainCamera.fieldOfView = f;
            }
            viewTime -= Time.deltaTime;
        }

        //update camera rotation
        //roll
        if (targetCar.carSpeedKM > 10)
            cameraRotation.z = Mathf.Lerp(cameraRotation.z, -targetCar.carSteer, Time.deltaTime * 10f);
        else
            cameraRotation.z = 0;

        //pitch
        if (targetCar.carBrake)
        {
            // Roll, set just above, follows the negated steer at rate 10 per second above 10 km/h
            // and snaps to zero below that. Pitch here rises by 4 degrees per second to about 3
            // while braking and falls back at the same rate.
            if (cameraRotation.x < 3f)
                cameraRotation.x += Time.deltaTime * 4f;
        }
        else if (cameraRotation.x > 0f)
        {
            cameraRotation.x -= Time.deltaTime * 4f;
        }

        cameraTransform.localEulerAngles = cameraRotation;

        //calc target position
        float distance, height;
        // During a smooth switch switchingTime runs from 1 to 0, so distance, height and pivot
        // start at the previous view point's values and end at the new ones. With switchingTime
        // 0.25 the pivot sits a quarter of positionDiff short of the new position.
        if (switchingTime > 0 && lastViewPoint != null)
        {
            distance = Mathf.Lerp(currentViewPoint.distance, lastViewPoint.distance, switchingTime);
            height = Mathf.Lerp(currentViewPoint.height, lastViewPoint.height, switchingTime);
            newTargetPosition = target.TransformPoint(currentViewPoint.position - positionDiff * switchingTime);
        }
        else
        {
            distance = currentViewPoint.distance;
            height = currentViewPoint.height;
            newTargetPosition = target.TransformPoint(currentViewPoint.position);
        }


        //update drift effect
        if (targetCar.IsDrift && targetCar.driftTime > 0.1F)
        {
            // fV starts at zero each frame. The smoothing time shrinks from 0.05 to 0.01 as
            // driftStopTime goes from 0 to 0.2, so the camera catches up with the body angle
            // faster when the drift ends.
            float fV = 0f;
            float cA = targetCar.BodyRotationAngle;
            float time = 0.05f;
            if (targetCar.driftStopTime > 0f)
            {
                time = Mathf.Lerp(0.05f, 0.01f, targetCar.driftStopTime * 5f);
            }
            lastDriftAngle.y = Mathf.SmoothDampAngle(lastDriftAngle.y, cA, ref fV, time);


            //control distance by rotation z
            float f = lastDriftAngle.y / RaceConst.DRIFT_ANGLE_MAX;
            // Pulls the camera closer by up to 0.5 at the maximum drift angle; half the maximum
            // angle gives 0.25 × 0.5 = 0.125.
            distance -= f * f * 0.5f;

            // Placed behind the body's own forward rather than the smoothed direction, then swung
            // around the pivot by a fifth of the smoothed yaw.
            Vector3 pV = newTargetPosition - target.forward * distance + target.up * height;

            //rotate position
            newPosition = RaceUtils.RotatePointAroundPivot(pV, newTargetPosition, lastDriftAngle * 0.2f);
        }
        else
        {
            // Normal chase position: distance back along the smoothed direction and height up
            // along the body's up axis.
            newPosition = newTargetPosition - currentVelocity * distance + target.up * height;
        }

        //update transform
        myTransform.position = newPosition;
        // Looks at the pivot after moving, so the camera faces the view point's pivot every frame.
        myTransform.LookAt(newTargetPosition);
    }

    public bool IsThirdView { get { return currentViewPoint == thirdViewPoint; } }

    public virtual void OnHeroNitroFired(bool fired)
    {
        // Turning blur on from off uses sample distance 0.6; firing again while it is on uses 0.7.
        // Turning it off also resets the effect.
        if (radialBlur.enabled)
        {
            if (fired)
            {
                radialBlur.SampleDist = 0.7f;
                radialBlur.SampleStrength = 2f;
            }
        }
        else
        {
            if (fired)
            {
                radialBlur.SampleDist = 0.6f;
                radialBlur.SampleStrength = 2f;
            }
        }
        radialBlur.enabled = fired;
        if (!fired)
        {
            radialBlur.Reset();
        }
    }

    public virtual void StartCountDownCarObserver()
    {
        // Disabling this component stops Update and FixedUpdate so the observer can move the
        // camera; StopCarObserver enables it again after a Reset.
        enabled = false;
        mainCamera.fieldOfView = 50f;
        carObserver.Play(carObserver.countdownPaths, false);
    }

    public virtual void StartFinishedCarObserver()
    {
        enabled = false;
        carObserver.Play(carObserver.finishedPaths, true);
    }

    public virtual void StopCarObserver()
    {
        carObserver.Stop();
        Reset();
        enabled = true;
    }

    /// <summary>
    /// Per-view settings. position is the pivot in the body's local space, distance and height
    /// place the camera from it, and velocityDamping sets how fast the direction follows the car.
    /// </summary>
    [System.Serializable]
    public class ViewPoint
    {
        public Vector3 position;
        public float distance;
        public float height;
        public float velocityDamping;
    }
}
