/*
 * Trackside environment camera built on CarCamera. It sits at its placed position, switches its
 * Camera on when the watched car is within distance on the horizontal plane, and while on moves in
 * the mode chosen by SetReverse. The hover modes write local offsets in the car body's space and
 * look back at it, driven by hoverTime, hoverStep and hoverValue, which Reset clears whenever
 * Enable changes. Trail and front modes switch to side hover when the car starts near a road edge,
 * and turning the camera off restores the saved mode. It only acts during Racing or
 * StopAfterGamePB.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EnvCamera : CarCamera
{
    public float distance = 50; //near distance

    public float far = 200; //far distance

    public float fieldOfView = 30;

    public float velocityDamping = 15f;

    private Vector3 position = Vector3.zero; //camera position

    public enum EnvCameraType
    {
        ENVC_STATIC_LOOK_AT = 0,
        ENVC_STATIC,
        ENVC_TRAIL_HOVER,
        ENVC_FRONT_HOVER,
        ENVC_SIDE_HOVER,
        ENVC_ROUND_HOVER,
        ENVC_OWNER_VIEW
    }

    public EnvCameraType type = EnvCameraType.ENVC_STATIC_LOOK_AT;

    /// <summary>
    /// Used in place of type when SetReverse is given true.
    /// </summary>
    public EnvCameraType rType = EnvCameraType.ENVC_STATIC_LOOK_AT;

    private float hoverTime = 0;

    private int hoverStep = 0;

    private float hoverValue = 0;

    private bool hoverLeft;

    private EnvCameraType currentType;

    /// <summary>
    /// Mode to return to when Enable is set false. The trail and front hovers store their own mode
    /// here before switching to side hover.
    /// </summary>
    private EnvCameraType priewType;

    protected int id;

    protected bool enable;

    /// <summary>
    /// Car-local look-at point for owner view, ahead of and above the body origin.
    /// </summary>
    private Vector3 viewPosition = new Vector3(0f, 1.6f, 2.5f);

    protected EnvCameraManager cameraManager;

    #region OVERRIDE

    public override void Reset()
    {
        // Does not call the base Reset or Update, only clears hover state. hoverLeft starts true,
        // so side and round hovers go left unless the car's left gap is the smaller one.
        hoverTime = 0;
        hoverLeft = true;
        hoverStep = 0;
        hoverValue = 0;
        if (target != null)
            lastVelocity = currentVelocity = target.forward;
    }

    public bool Enable
    {
        get { return enable; }
        set
        {
            // Toggles the camera and clears hover state, then either places the camera at once
            // with Update or restores the saved mode.
            enable = value;

            if (mainCamera != null)
                mainCamera.enabled = value;

            Reset();
            if (enable)
            {
                Update();
            }
            else
            {
                currentType = priewType;
            }
        }
    }

    public int CameraId
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    public override void Setup(RaceResource res, WMCar watchCar)
    {
        // Replaces the base setup. It takes the Camera on this object, applies its own far plane
        // and field of view, and records the placed position for range checks. Both the camera and
        // this component start disabled, so Update does not run until the component is enabled
        // again.
        mainCamera = gameObject.GetComponent<Camera>();
        enable = false;

        cameraManager = RaceGhostManager.envCameraManager;

        cameraTransform = mainCamera.transform;
        targetCar = watchCar;
        target = targetCar.bodyTransform;
        myTransform = transform;
        mainCamera.far = far;
        mainCamera.fieldOfView = fieldOfView;
        position = myTransform.position;
        mainCamera.enabled = false;
        enabled = false;
    }

    public bool SetReverse
    {
        set
        {
            if (value)
                priewType = currentType = rType;
            else
                priewType = currentType = type;
        }
    }

    public override void Update()
    {
        if (RaceManager.instance.status != RaceStatus.Racing && RaceManager.instance.status != RaceStatus.StopAfterGamePB)
        {
            return;
        }

        if (mainCamera == null || targetCar == null) return;

        // Matching heights makes the range check horizontal; a camera placed 30 to the side and 40
        // ahead gives 50, which is out of range for the default distance of 50.
        position.y = targetCar.carTransform.position.y;
        float d = (position - targetCar.carTransform.position).magnitude;

        if (!enable && d < distance)
        {
            // Only the backing field changes here, not the Enable property, so the camera's
            // enabled state and hover state stay as they are. The check just below still depends
            // on mainCamera.enabled.
            enable = true;
        }
        else if (Enable && d >= distance)
        {
            enable = false;
        }

        if (!mainCamera.enabled)
        {
            return;
        }

        switch (currentType)
        {

            case EnvCameraType.ENVC_STATIC_LOOK_AT:
                UpdateStaticLookAt();
                break;

            case EnvCameraType.ENVC_STATIC:
                //Do nothing;
                break;

            case EnvCameraType.ENVC_TRAIL_HOVER:
                UpdateTrailHover();
                break;

            case EnvCameraType.ENVC_FRONT_HOVER:
                UpdateFrontHover();
                break;

            case EnvCameraType.ENVC_SIDE_HOVER:
                UpdateSideHover();
                break;

            case EnvCameraType.ENVC_ROUND_HOVER:
                UpdateRoundHover();
                break;

            case EnvCameraType.ENVC_OWNER_VIEW:
                UpdateOwnerView();
                break;
        }
    }
    #endregion
    #region UPDATE
    private void UpdateStaticLookAt()
    {
        newTargetPosition = targetCar.carTransform.position;
        myTransform.LookAt(newTargetPosition);
    }

    private void UpdateTrailHover()
    {

        // Hover behind the car. hoverValue sweeps from 0 to 3, down to -3 and back to 0 at 5 per
        // second, then swings between ±0.8 at 2 per second. With xScale = 3 / 36, distX is a
        // parabola from -9 at the centre to -8.25 at ±3.
        float z = 6;
        float x = 2.4f;
        float outerXArea = 3;//x2 flipper area width
        float innerXArea = 3;//x2 range of hover value
        float innerRound = 0.8f;//the range of flipper
        float xScale = innerXArea / (z * z);
        float distX = 0;
        float y = 0;

        // hoverTime stays 0 until the swing phase, so this edge test repeats on every frame of the
        // first sweep. Switching to side hover and calling Update again hands the frame to that
        // mode.
        if (hoverTime == 0)
        {
            if (targetCar.WayAwareness.posInfo.left <= outerXArea + 0.5f || targetCar.WayAwareness.posInfo.right <= outerXArea + 0.5f)
            {
                priewType = currentType;
                currentType = EnvCameraType.ENVC_SIDE_HOVER;
                Update();
                return;
            }
        }

        if (hoverStep == 0)
        {
            hoverValue += Time.deltaTime * 5;
            if (hoverValue > outerXArea)
            {
                hoverValue = outerXArea;
                hoverStep = 1;
            }
        }
        else if (hoverStep == 1)
        {
            hoverValue -= Time.deltaTime * 5;
            if (hoverValue < -outerXArea)
            {
                hoverValue = -outerXArea;
                hoverStep = 2;
            }
        }
        else if (hoverStep == 2)
        {
            hoverValue += Time.deltaTime * 5;
            if (hoverValue > 0)
            {
                hoverValue = 0;
                hoverStep = 3;
            }
        }
        else if (hoverStep == 3)
        {
            hoverValue += Time.deltaTime * 2;
            if (hoverValue > innerRound)
            {
                hoverValue = innerRound;
                hoverStep = 4;
            }
        }
        else if (hoverStep == 4)
        {
            hoverValue -= Time.deltaTime * 2;
            if (hoverValue < -innerRound)
            {
                hoverValue = -innerRound;
                hoverStep = 3;
            }
        }

        distX = -z - xScale * z * z + xScale * hoverValue * hoverValue;

        // In the swing phase the camera backs off 4 per second to at most 30 behind and rises from
        // 2.4 by 2 per second to 4.
        if (hoverStep >= 3)
        {
            hoverTime += Time.deltaTime;
            distX -= hoverTime * 4;
            if (distX < -30) distX = -30;

            x += hoverTime * 2;
            if (x >= 4) x = 4;
        }

        Vector3 localPosition = target.transform.localPosition;
        localPosition.x = hoverValue;
        localPosition.z = distX;
        // Height comes from x; the random term adds ±0.0015 of jitter.
        localPosition.y = x + Random.value * 0.003f - 0.0015f;

        newTargetPosition = target.transform.position;
        newPosition = target.TransformPoint(localPosition);

        myTransform.position = newPosition;
        myTransform.LookAt(newTargetPosition);
    }

    public void UpdateFrontHover()
    {

        // Same sweep as the trail hover but ahead of the car. xScale 3 / 64 gives distX 11 at the
        // centre, and the swing phase pushes it out 4 per second to 30 while raising the height
        // from 1.4 to 4.
        float z = 8;
        float x = 1.4f;
        float outerXArea = 3;//x2 flipper area width
        float innerXArea = 3;//x2 range of hover value
        float innerRound = 0.8f;//the range of flipper
        float xScale = innerXArea / (z * z);
        float distX = 0;
        float y = 0;

        if (hoverTime == 0)
        {
            if (targetCar.WayAwareness.posInfo.left <= outerXArea + 0.5f || targetCar.WayAwareness.posInfo.right <= outerXArea + 0.5f)
            {
                priewType = currentType;
                currentType = EnvCameraType.ENVC_SIDE_HOVER;
                Update();
                return;
            }
        }

        if (hoverStep == 0)
        {
            hoverValue += Time.deltaTime * 5;
            if (hoverValue > outerXArea)
            {
                hoverValue = outerXArea;
                hoverStep = 1;
            }
        }
        else if (hoverStep == 1)
        {
            hoverValue -= Time.deltaTime * 5;
            if (hoverValue < -outerXArea)
            {
                hoverValue = -outerXArea;
                hoverStep = 2;
            }
        }
        else if (hoverStep == 2)
        {
            hoverValue += Time.deltaTime * 5;
            if (hoverValue > 0)
            {
                hoverValue = 0;
                hoverStep = 3;
            }
        }
        else if (hoverStep == 3)
        {
            hoverValue += Time.deltaTime * 2;
            if (hoverValue > innerRound)
            {
                hoverValue = innerRound;
                hoverStep = 4;
            }
        }
        else if (hoverStep == 4)
        {
            hoverValue -= Time.deltaTime * 2;
            if (hoverValue < -innerRound)
            {
                hoverValue = -innerRound;
                hoverStep = 3;
            }
        }

        distX = z + xScale * z * z - xScale * hoverValue * hoverValue;


        if (hoverStep >= 3)
        {
            hoverTime += Time.deltaTime;

            distX += hoverTime * 4;
            if (distX > 30) distX = 30;

            x += hoverTime * 2;
            if (x >= 4) x = 4;
        }

        Vector3 localPosition = target.transform.localPosition;
        localPosition.x = hoverValue;
        localPosition.z = distX;
        localPosition.y = x;

        newTargetPosition = target.transform.position;
        newPosition = target.TransformPoint(localPosition);

        myTransform.position = newPosition;
        myTransform.LookAt(newTargetPosition);
    }

    public void UpdateSideHover()
    {
        // Moves on a circle of radius 10 around the body. It starts straight behind on the left,
        // or straight ahead on the right when the car's left gap is smaller, and advances 6 per
        // second until the forward offset reaches 8.5, where the side offset is sqrt(100 − 72.25)
        // ≈ 5.27.
        float outerX = 10;
        float y = 1.5f;
        if (hoverTime == 0 && targetCar.WayAwareness.posInfo.left < targetCar.WayAwareness.posInfo.right)
        {
            hoverLeft = false;
        }

        float pZ = 0;
        float pX = 0;

        if (hoverLeft)
        {
            pZ = -outerX + hoverTime * outerX * 0.6f;
            if (pZ > -outerX * 0.85f) pZ = -outerX * 0.85f;

            pX = -Mathf.Sqrt(outerX * outerX - pZ * pZ);
        }
        else
        {
            pZ = outerX - hoverTime * outerX * 0.6f;
            if (pZ < outerX * 0.85f) pZ = outerX * 0.85f;

            pX = Mathf.Sqrt(outerX * outerX - pZ * pZ);
        }

        Vector3 localPosition = target.transform.localPosition;
        localPosition.z = pZ;
        localPosition.x = pX;
        localPosition.y = y;

        newTargetPosition = target.transform.position;
        newPosition = target.TransformPoint(localPosition);

        myTransform.position = newPosition;
        myTransform.LookAt(newTargetPosition);
        hoverTime += Time.deltaTime;
    }

    public void UpdateRoundHover()
    {
        // The forward offset runs from -10 at 20 per second. Until it reaches 10, the side offset
        // follows a parabola with xScale 0.06: 6 to one side at z 0 and 0 at both ends. After that
        // the camera stays centred and stops at 20 ahead, after 1.5 s.
        float outerZ = 10;
        float y = 4;
        if (hoverTime == 0 && targetCar.WayAwareness.posInfo.left < targetCar.WayAwareness.posInfo.right)
        {
            hoverLeft = false;
        }

        float innerX = 6;
        float xScale = innerX / (outerZ * outerZ);
        float x = 0;
        float z = 0;

        z = -outerZ + hoverTime * outerZ * 2;

        if (z > outerZ && hoverStep == 0)
        {
            z = outerZ;
            hoverStep = 1;
        }
        else if (hoverStep == 1 && z > 2 * outerZ)
        {
            z = 2 * outerZ;
        }

        if (hoverStep == 0)
        {
            if (hoverLeft)
            {
                x = -xScale * outerZ * outerZ + xScale * z * z;
            }
            else
            {
                x = xScale * outerZ * outerZ - xScale * z * z;
            }
        }
        else
        {
            x = 0;
        }

        Vector3 localPosition = target.transform.localPosition;
        localPosition.x = x;
        localPosition.z = z;
        localPosition.y = y;

        newTargetPosition = target.transform.position;
        newPosition = target.TransformPoint(localPosition);

        myTransform.position = newPosition;
        myTransform.LookAt(newTargetPosition);
        hoverTime += Time.deltaTime;
    }

    private void UpdateOwnerView()
    {
        // Sits at car-local (hoverValue, 2, 0) and looks at viewPosition, with hoverValue swinging
        // between ±0.8 at 1 per second. It starts toward the negative side when the car's left gap
        // is smaller.
        float z = 0;
        float y = 2f;
        float outerX = 0.8f;

        if (hoverTime == 0 && targetCar.WayAwareness.posInfo.left < targetCar.WayAwareness.posInfo.right)
        {
            hoverStep = 1;
        }

        if (hoverStep == 0)
        {
            hoverValue += Time.deltaTime;
            if (hoverValue > outerX)
            {
                hoverValue = outerX;
                hoverStep = 1;
            }
        }
        else if (hoverStep == 1)
        {
            hoverValue -= Time.deltaTime;
            if (hoverValue < -outerX)
            {
                hoverValue = -outerX;
                hoverStep = 0;
            }
        }

        Vector3 localPosition = viewPosition;
        localPosition.x = hoverValue;
        localPosition.z = -z;
        localPosition.y = y;

        newTargetPosition = target.TransformPoint(viewPosition);
        newPosition = target.TransformPoint(localPosition);

        myTransform.position = newPosition;
        myTransform.LookAt(newTargetPosition);
        hoverTime += Time.deltaTime;
    }

    public override void FixedUpdate()
    {
        // Same gating as Update; smooths the forward direction with a fixed damping of 10 instead
        // of a view point's value.
        if (RaceManager.instance.status != RaceStatus.Racing && RaceManager.instance.status != RaceStatus.StopAfterGamePB)
        {
            return;
        }

        if (mainCamera == null || targetCar == null) return;
        if (!mainCamera.enabled)
        {
            return;
        }

        Vector3 targetVelocity = target.forward;
        currentVelocity = Vector3.Lerp(lastVelocity, targetVelocity, 10f * Time.deltaTime);

        lastVelocity = currentVelocity;
    }

    /// <summary>
    /// These overrides keep the base nitro blur and observer sequences from acting on environment
    /// cameras.
    /// </summary>
    public override void OnHeroNitroFired(bool fired)
    {
        //do nothing
    }

    public override void StartCountDownCarObserver()
    {
        //do nothing
    }

    public override void StartFinishedCarObserver()
    {
        //do nothing
    }

    public override void StopCarObserver()
    {
        //do nothing
    }

    #endregion
    #region GIZMO

    protected void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "icon_camera.tif", false);

        // The yellow wire sphere shows the activation radius used by Update.
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, distance);
    }

    #endregion
}
