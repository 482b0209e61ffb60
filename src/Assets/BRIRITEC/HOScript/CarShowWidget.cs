/*
 * Runs the car showroom: it sets the field of view of two cameras, swaps in the car model to show,
 * paints it, and turns the showroom on and off, while a RotateWithMouse component handles dragging
 * and zooming within the limits set here. ShowCar replaces the carCube object and points
 * carShow.carCube at the new model, so later drags turn the new car. Every method that changes the
 * main camera's field of view copies it to the light camera, keeping the two matched. Awake caches
 * both Camera components, so it must run before Start or any show method.
 */
using UnityEngine;

public class CarShowWidget : MonoBehaviour {
    public GameObject carView;
    public RotateWithMouse carShow;

    public float lookAtX = 0f;
    public float lookAtY = 1f;
    public float lookAtZ = 0f;

    private static float CAM_CARSHOW_ANGLE_MIN_BACKGROUND = 10f;
    private static float CAM_CARSHOW_ANGLE_MAX_BACKGROUND = 25f;
    private static float CAM_CARSHOW_ANGLE_MIN_BACKGROUND_X = 0f;
    private static float CAM_CARSHOW_ANGLE_MAX_BACKGROUND_X = 0f;
    
    public GameObject carCube;
    public GameObject mainCamera;
    public GameObject lightCamera;
    private Camera camMain;
    private Camera camLight;

    private Vector3 mainCameraPos;
    private Vector3 mainCameraEuler; 
    private float mainCameraView;

    private bool startGameAnimationStart = false;

    void Awake() {
        camMain = mainCamera.GetComponent<Camera>();
        camLight = lightCamera.GetComponent<Camera>();
    }

    void Start() {
		// The inspector field of view is divided by the screen ratio once at start, and the light
		// camera copies it so both render the same frame.
		camMain.fieldOfView /= Constant.ratioChanged;
        camLight.fieldOfView = camMain.fieldOfView;
        ChangeCameraInRunTime();
    }

    void ChangeCameraInRunTime() {
        transform.LookAt(new Vector3(lookAtX, lookAtY, lookAtZ));
        // The pitch range (10 to 25 degrees) comes from the operate fields declared further down;
        // the horizontal range is 0 to 0.
        carShow.ResetAngleRangeY(CAM_CARSHOW_ANGLE_MIN_OPERATE, CAM_CARSHOW_ANGLE_MAX_OPERATE);
        carShow.ResetAngleRangeX(CAM_CARSHOW_ANGLE_MIN_BACKGROUND_X, CAM_CARSHOW_ANGLE_MAX_BACKGROUND_X);
    }

    public void ShowCar(CarInfo carInfo) {
        // The light component on the current car is hidden first, because that car is destroyed
        // further down.
        CarLightRotation carLight = carCube.GetComponent<CarLightRotation>();
        if (carLight != null) {
            carLight.Hide();
        }
        string carName = carInfo.Alias;

        Transform trans4Refresh = carCube.transform;
        // The new model takes the current carCube's local position and rotation, so it appears
        // where the old one stood.
        GameObject car = CarFacotry.CreateViewCar(carName, trans4Refresh.localPosition, trans4Refresh.localRotation);
        car.AddComponent<CarLightRotation>();
        // A kinematic Rigidbody without gravity keeps physics from moving the showroom car.
        Rigidbody rigid = car.AddComponent<Rigidbody>();
        rigid.useGravity = false;
        rigid.isKinematic = true;
        car.GetComponent<Transform>().parent = trans4Refresh.parent;

        // A child named "Shadow" is removed from the view model if it has one.
        Transform shadow = car.transform.FindChild("Shadow");
        if (null != shadow)   {
            GameObject.Destroy(shadow.gameObject);
        }

        PaintInfo paintMaterial = carInfo.GetCurrentSelectedPaint();
        MaterialFactory.SetupForView(car, paintMaterial);

        // The old car is destroyed only after its transform has been read, and carShow is
        // re-pointed so drag rotation turns the new model rather than a destroyed one.
        GameObject.Destroy(carCube);
        carCube = car;
        carShow.carCube = carCube.transform;
    }

    public void UpdateCarPaint(PaintInfo info) {
        MaterialFactory.SetupForView(carCube, info);
    }

    public void ResetFieldOfView4OperateView() {
        // 55 degrees divided by the screen ratio; with a ratio of 1.1 this gives 50.
        camMain.fieldOfView = CAM_CARSHOP_FIELD_OPERATE / Constant.ratioChanged;
        camLight.fieldOfView = camMain.fieldOfView;
    }
    public void ResetCarView4OperateView() {
        // Puts the camera object at a fixed pose (position and Euler angles) and stops any drag
        // inertia before the zoom and angle limits are reset.
        transform.localPosition = CAM_CARSHOP_POS_OPERATE;
        transform.localEulerAngles = CAM_CARSHOP_ORIENT_OPERATE;
        carShow.StopView();
        ResetFieldOfView4OperateView();
        // Zoom may range 5 degrees either side of 55 (50 to 60); RotateWithMouse divides these by
        // its own width ratio.
        carShow.ResetFieldOfViewRange(CAM_CARSHOP_FIELD_OPERATE - 5, CAM_CARSHOP_FIELD_OPERATE + 5);

        //滑动角度
        carShow.ResetAngleRangeY(CAM_CARSHOW_ANGLE_MIN_OPERATE, CAM_CARSHOW_ANGLE_MAX_OPERATE);
        carShow.ResetAngleRangeX(CAM_CARSHOW_ANGLE_MIN_BACKGROUND_X, CAM_CARSHOW_ANGLE_MAX_BACKGROUND_X);
    }
    /// <summary>
    /// Pitch limits in degrees for the operate view, used both at start and when the operate view
    /// is reset.
    /// </summary>
    private float CAM_CARSHOW_ANGLE_MIN_OPERATE = 10f;
    private float CAM_CARSHOW_ANGLE_MAX_OPERATE = 25f;
    private static readonly Vector3 CAM_CARSHOP_POS_OPERATE = new Vector3(-4.85f, 1.48f, 0);
    private static readonly Vector3 CAM_CARSHOP_ORIENT_OPERATE = new Vector3(11.5f, 90, 0);
    private static readonly int CAM_CARSHOP_FIELD_OPERATE = 55;
    
    public void ShowOperateView() {
        carShow.ShowOperateView();
    }

    public void StartCar() {
        startGameAnimationStart = true;
        // Invoke is called with the method name as a string, so renaming StopAnimation or StartCar
        // silently stops these delayed calls.
        Invoke("StopAnimation", 1f);
    }

    public float delay = 2.5f;
    public AudioSource startGameAudio;
    /// <summary>
    /// Turns the car to a yaw of 225 degrees and plays the start sound; StartCar follows after
    /// delay seconds (2.5 by default) and clears the flag one second later, 3.5 seconds in all.
    /// </summary>
    public void ShowStartGameAnimation() {
        carCube.transform.localEulerAngles = new Vector3(0f, 225f, 0f);
        startGameAudio.Play();
        Invoke("StartCar", delay);
    }

    protected void StopAnimation() {
        startGameAnimationStart = false;
    }

    public void Hide() {
        Disabled();
    }

    /// <summary>
    /// Hide and Disabled both switch off the drag handler, both cameras and the car view object;
    /// Enabled turns the same parts back on.
    /// </summary>
    public void Disabled() {
        carShow.Disabled();
        camMain.enabled = false;
        camLight.enabled = false;
        carView.SetActive(false);
    }

    public void Enabled() {
        carShow.Enabled();
        camMain.enabled = true;
        camLight.enabled = true;
        carView.SetActive(true);
    }

}
