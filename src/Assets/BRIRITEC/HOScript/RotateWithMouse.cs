/*
 * Handles the showroom touch and mouse input: a one-finger or mouse drag turns the car around this
 * object's position and tilts the camera within a pitch range, a release keeps the car spinning
 * with decaying inertia, and a two-finger pinch zooms both cameras' field of view within a min/max
 * range. Update only acts after Enabled or ShowOperateView has set both flags. CarShowWidget sets
 * the angle and zoom limits through the Reset methods and changes carCube when a new model is
 * shown.
 */
using UnityEngine;

public class RotateWithMouse : MonoBehaviour {
	private const int RATE_PLATFORM_X = 25;
	private const int RATE_PLATFORM_Y = 40;
	private const int RATE_CAR = 2;

    private float scaleRotationX = 1.6f;//视角左右旋转速度
    private float scaleRotationY = 8;   //视角上下旋转速度
    /// <summary>
    /// Used in the inertia step, where |rotationX / 0.1 / 10| equals |rotationX|.
    /// </summary>
    private float scalePosiontX = 0.1f; //缓冲

    private float minAngleY = 7f;
    private float maxAngleY = 45f;

    private float minAngleX = 7f;
    private float maxAngleX = 45f;

    public GameObject carPlatform;
    public Light topLight;
    public Camera carCamera;
    public Camera lightCamera;

    public Transform carCube;
    private Transform carCamTransform;
    private Transform cachedTransform;

    private float posYMin;
    private float posYMax;

    float rotationY;
    public float RotationX {
        set {
            rotationX = value;
        }
        get {
            return rotationX;
        }
    }
    float rotationX;
    private bool isOperateView = false;

    /// <summary>
    /// Holds the phases of the last two single-touch frames: index 1 is the newest, index 0 the one
    /// before.
    /// </summary>
    private TouchPhase[] touchArray = new TouchPhase[2];

    private float oldDis = -1f;

    private float minView = 16.0f;
    private float maxView = 25.0f;

    void Awake() {
        cachedTransform = transform;
        carCamTransform = carCamera.transform;
        // On the fastest quality level the platform's Mirror component is turned off, a mobile
        // diffuse shader is used, and the top light is raised to intensity 8.
        if (QualityManager.IsFastest()) {
            topLight.intensity = 8;
            carPlatform.GetComponent<Mirror>().enabled = false;
            carPlatform.renderer.material.shader = Shader.Find("Mobile/Diffuse");
        }
    }
    // Use this for initialization
    void Start() {
        // Drags only count inside the middle band of the screen: on a 1080-pixel-high screen that
        // is y from 120 to 960.
        posYMin = 0.11111111f * Screen.height;
        posYMax = 0.8888889f * Screen.height; 
        // The default zoom limits are scaled by the width ratio once, the same way
        // ResetFieldOfViewRange scales later values.
        minView /= Constant.ratioWidth;
        maxView /= Constant.ratioWidth;      
    }
    // Update is called once per frame
    void Update() {
        if (isEnabled && isOperateView) {
            OperateView();
        }
    }

    void OperateView() {
	    float yPos = 0;
        if (Input.touchCount < 2) {

			//单指触屏进行处理
			if (Input.touchCount == 1) {
				if (Input.GetTouch(0).phase == TouchPhase.Moved) {
					touchArray[0] = touchArray[1];
					touchArray[1] = Input.GetTouch(0).phase;
					yPos = Input.GetTouch(0).position.y;
					// A drag that starts outside the band does not rotate; control then falls
					// through to the inertia step below.
					if (yPos >= posYMin && yPos <= posYMax) {
						// Horizontal motion is negated and scaled into a yaw step, and vertical
						// motion is scaled more strongly into a pitch step.
						rotationX = -Input.GetAxis("Mouse X") * scaleRotationX;
						rotationY = Input.GetAxis("Mouse Y") * scaleRotationY;
						reviseView();
						return;
					}
				} else if (Input.GetTouch(0).phase == TouchPhase.Stationary) {
					touchArray[0] = touchArray[1];
					touchArray[1] = Input.GetTouch(0).phase;
				} else {
					// Any other phase (Began, Ended, Canceled) resets the phase history.
					touchArray[0] = TouchPhase.Began;
					touchArray[1] = TouchPhase.Began;
				}
			} else if (Input.GetMouseButton(0)) {
				yPos = Input.mousePosition.y;
				if (yPos >= posYMin && yPos <= posYMax) {
					rotationX = -Input.GetAxis("Mouse X") * scaleRotationX;
					rotationY = Input.GetAxis("Mouse Y") * scaleRotationY;
					reviseView();
					return;
				}
			}

			if (touchArray[0] != TouchPhase.Ended && touchArray[1] == TouchPhase.Ended) {
				rotationX *= 10;
			}
		
			// Inertia runs only with no fingers down. This includes a mouse that is released or
			// held outside the band, because the mouse path leaves touchCount at 0.
			if (Input.touchCount == 0 && rotationX != 0) {
				if (rotationX > 20) {
					rotationX = 20;
				}
				if (rotationX < -20) {
					rotationX = -20;
				}
                
				// Decay per frame is 7% of the speed, or 3% below 1. For example, 10 becomes 9.3.
				// Values under 0.01 snap to 0.
				float startRotationX = rotationX;
				float abs = Mathf.Abs(rotationX / scalePosiontX / 10);
				float rate = 0.07f;
				if (Mathf.Abs(rotationX) < 1) {
					rate = 0.03f;
				}
				if (rotationX > 0) {
					rotationX -= rate * abs;
				} else {
					rotationX += rate * abs;
				}
				if (Mathf.Abs(rotationX) < 0.01f) {
					rotationX = 0;
				}
			
				// Rotation continues only while the speed keeps its sign and is non-zero;
				// otherwise it is set to zero and the car stops.
				if (startRotationX * rotationX > 0 && abs > 0) {
					carCube.RotateAround(transform.position, Vector3.up, rotationX / RATE_CAR);
					if ((Mathf.Abs(rotationY) > 2) || (Mathf.Abs(rotationX) < 0.1f)) {
						float revision = rotationY / RATE_CAR;
						float y1 = Mathf.Asin(((carCamTransform.position.y)) / Vector3.Distance(carCamTransform.position, cachedTransform.position)) * 180 / Mathf.PI;
						if (y1 - revision < minAngleY) {
							revision = y1 - minAngleY;
						} else if (y1 - revision > maxAngleY) {
							revision = y1 - maxAngleY;
						}
						carCamTransform.RotateAround(cachedTransform.position + new Vector3(0, 1.5f, 0), carCamTransform.right, -revision / RATE_PLATFORM_Y);//除以大数是因为要维持x轴
					}
				} else {
					rotationX = 0f;
				}
         
			}
			// Resetting the pinch distance whenever fewer than two fingers are down makes the next
			// pinch start from its own first distance.
			oldDis = -1;

        }else //双指感应缩放
        {
			if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved) {
				Touch touch1 = Input.GetTouch(0);
				Vector2 touch1pos = touch1.position;
				Vector2 touch2pos = Input.GetTouch(1).position;
				float curDis = Vector2.Distance(touch1pos, touch2pos);
				if (oldDis > 0) {
					// Spreading the fingers raises curDis and lowers rate, which zooms in. For
					// example, 200 to 250 gives 0.8, so a field of view of 20 becomes 16, unless
					// that falls below minView, in which case rate is set to land exactly on
					// minView.
					float rate = oldDis / curDis;
					if (carCamera.fieldOfView * rate < minView) {
						rate = minView / carCamera.fieldOfView;
					} else if (carCamera.fieldOfView * rate > maxView) {
						rate = maxView / carCamera.fieldOfView;
					}

					carCamera.fieldOfView = carCamera.fieldOfView * rate;
					lightCamera.fieldOfView = carCamera.fieldOfView;
				}
				oldDis = curDis;
			}
      
        }
    }

    void reviseView()
    {
        if (carCube != null) {
            carCube.RotateAround(cachedTransform.position, Vector3.up, rotationX / 2);//以车为主
        }
        	float revision;
        // Pitch is applied only when the vertical step is large (over 2) or the horizontal one is
        // tiny (under 0.1), so mostly sideways drags do not tilt the camera.
        if ((Mathf.Abs(rotationY) > 2) || (Mathf.Abs(rotationX) < 0.1f)) {
            revision = rotationY / RATE_CAR;
			// The camera's elevation in degrees is asin(camera height / distance to this object).
			// Revision is limited so that elevation minus revision stays within
			// minAngleY..maxAngleY: with y = 20, a range of 10 to 25 and revision 12, revision
			// becomes 10.
			float y = Mathf.Asin(((carCamTransform.position.y)) / Vector3.Distance(carCamTransform.position, cachedTransform.position)) * 180 / Mathf.PI;
            if (y - revision < minAngleY) {
                revision = y - minAngleY;
            } else if (y - revision > maxAngleY) {
                revision = y - maxAngleY;
            }
            // The camera turns about its own right axis around a point 1.5 above this object, by
            // one fortieth of the revision.
            carCamTransform.RotateAround(cachedTransform.position + new Vector3(0, 1.5f, 0), carCamTransform.right, -revision / RATE_PLATFORM_Y);//除以大数是因为要维持x轴
        }
    }

    private bool isEnabled = true;

    /// <summary>
    /// Deactivating the GameObject also stops Update.
    /// </summary>
    public void Disabled() {
        isEnabled = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike ShowOperateView, this also reactivates the GameObject.
    /// </summary>
    public void Enabled() {
        isEnabled = true;
        isOperateView = true;
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Clearing the yaw speed ends any inertia spin on the next frame.
    /// </summary>
    public void StopView() {
        rotationX = 0;
    }

	public void ShowOperateView() {
		isEnabled = true;
        isOperateView = true;
	}

	public bool IsUpgradeView {
        get {
            return false;
        }
        set {
 
        }
    }

    /// <summary>
    /// Limits are given in unscaled degrees and divided by the width ratio here.
    /// </summary>
    public void ResetFieldOfViewRange(float minView, float maxView) {
        this.minView = minView / Constant.ratioWidth;
        this.maxView = maxView / Constant.ratioWidth;
    }

    public void ResetAngleRangeY(float minAngle, float maxAngle) {
        minAngleY = minAngle;
        maxAngleY = maxAngle;
    }

    public void ResetAngleRangeX(float minAngle, float maxAngle) {
        minAngleX = minAngle;
        maxAngleX = maxAngle;
    }

    public bool IsEnabled {
        get {
            return isEnabled;
        }
    }

    /// <summary>
    /// Records the requested field of view, the current field of view and the difference between
    /// them; these stay stored in the fields below.
    /// </summary>
    public float? TargetView {
        set {
            targetView = value;
            startView = carCamera.fieldOfView;
            offsetView = (float)targetView - (float)startView;
        }
    }

    float? targetView = null;
    float? startView = null;
    float offsetView = 0;

    public void ShowMaxView() {
		// minView is the smallest field of view, that is, the closest zoom.
		TargetView = minView;
    }

    public void ShowMiddleView() {
		// The midpoint of the scaled limits, for example (16 + 25) / 2 = 20.5 before scaling.
		TargetView = (minView + maxView) / 2;
    }

    public void InitBackgroundView(Vector3 posInit, Vector3 angleInit) {
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate delMask) {
    }

    public void ShowUpgradeView() {
    }

    public void ShowUpgradeAnimation() {
    }

    public void ShowUnlockAnimation() {
    }
}
