using UnityEngine;

public class EnvCameraManager : MonoBehaviour
{
	public bool NeedSwitchEnvCamera;

	private EnvCamera[] envCameras = new EnvCamera[0];

	private EnvCamera current;

	private void Awake()
	{
		// Registers itself as the shared instance. OnDestroy clears it only if no newer manager
		// has taken its place.
		RaceGhostManager.envCameraManager = this;
	}

	private void OnDestroy()
	{
		if (RaceGhostManager.envCameraManager == this)
		{
			RaceGhostManager.envCameraManager = null;
		}
	}

	public void Setup(WMCar car, bool needSwitch)
	{
		NeedSwitchEnvCamera = needSwitch;
		envCameras = GetComponentsInChildren<EnvCamera>();
		for (int i = 0; i < envCameras.Length; i++)
		{
			// Ids follow the order of the children in the hierarchy.
			envCameras[i].CameraId = i;
			envCameras[i].Setup(RaceManager.instance.Resource, car);
			envCameras[i].SetReverse = RaceManager.levelConfig.IsRacingReverse();
		}
		current = null;
	}

	/// <summary>
	/// Falls back to the car camera when no env camera is enabled.
	/// </summary>
	public Camera GetCurrentCamera()
	{
		if (current != null && current.Enable)
		{
			return current.mainCamera;
		}
		return RaceManager.instance.carCamera.mainCamera;
	}

	public void Reset()
	{
		for (int i = 0; i < envCameras.Length; i++)
		{
			envCameras[i].Reset();
		}
	}

	public void Restart()
	{
		for (int i = 0; i < envCameras.Length; i++)
		{
			envCameras[i].Enable = false;
		}
		current = null;
	}

	public void Update()
	{
		if (!NeedSwitchEnvCamera)
		{
			return;
		}
		// The first enabled camera in child order wins. The car camera renders only while no env
		// camera is enabled.
		current = null;
		for (int i = 0; i < envCameras.Length; i++)
		{
			envCameras[i].Update();
			if (current == null && envCameras[i].Enable)
			{
				current = envCameras[i];
			}
		}
		RaceManager.instance.carCamera.mainCamera.enabled = current == null;
	}
}
