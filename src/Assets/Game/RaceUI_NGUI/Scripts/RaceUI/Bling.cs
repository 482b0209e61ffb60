using UnityEngine;

public class Bling : AbstractWidget {
	
	public float updateTime;
	
	float interval = 0;
	UISprite target;

	// Use this for initialization
	void Awake () {
		// Reset here so that after Awake the first blink waits a full updateTime.
		interval = 0;
		target = gameObject.GetComponent<UISprite>();
	}
	
	void OnEnable() {
		interval = 0;
		target.alpha = 1;
	}
	
	// Update is called once per frame
	void Update () {
		interval += Time.deltaTime;
		
		if(interval > updateTime){
			interval = 0;
					
			// Alpha flips between 1 and 0 each period. OnEnable sets it to 1, so it always starts
			// visible.
			target.alpha = 1 - target.alpha;
		}
	}
}
