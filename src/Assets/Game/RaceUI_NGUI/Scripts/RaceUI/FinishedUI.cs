using UnityEngine;

public class FinishedUI : MonoBehaviour {
	
	public UILabel labelStatus;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Status 0, 1 and 2 map to fixed strings. Any other value gives null.
	/// </summary>
	string GetStatusString(int status) {
		switch (status) {
		case 0:
			return "到达终点";
		case 1:
			return "时间耗尽";
		case 2:
			return "车辆报废";
		}
		return null;
	}
	
	public void Show(int status) {
		labelStatus.text = GetStatusString(status);
	}
}
