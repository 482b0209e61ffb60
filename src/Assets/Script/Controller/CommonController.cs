/// <summary>
/// Runs the shared car showcase scene: on start it disables the widget's view, starts background
/// music and builds the scene at SceneConstant.sceneIndex, and its other methods forward to
/// carShowWidget.
/// </summary>
public class CommonController : AbstractController {
	public CarShowWidget carShowWidget;

	void Start () {
		DisableView ();
		AudioUtil.PlayBackgroundMusic ();
		SceneConstant.CreateScene (SceneConstant.sceneIndex);
	}

	public void EnableView() {
		this.carShowWidget.Enabled ();
	}

	public void DisableView() {
		this.carShowWidget.Disabled ();
	}
	
	public void HideCarView() {
		this.carShowWidget.Hide ();
	}

	public void ShowOperateView() {
		this.carShowWidget.ResetCarView4OperateView ();
		this.carShowWidget.ShowCar(CarInfoManager.GetCurrentCarInfo());
		this.carShowWidget.ShowOperateView ();
	}

	public void ResetFieldOfView4OperateView() {
		this.carShowWidget.ResetFieldOfView4OperateView ();
	}
}
