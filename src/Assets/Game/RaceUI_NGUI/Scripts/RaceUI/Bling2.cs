using UnityEngine;

public class Bling2 : AbstractWidget {
	
	public float updateTime;
	public UIWidget[] target;
	
	float interval = 0;
	// Use this for initialization
	void OnEnable() {
		interval = 0;		
		// Needs at least two targets in the array.
		target[0].alpha = target[1].alpha = 1;
	}
	
	// Update is called once per frame
	void Update () {
		interval += Time.deltaTime;
		
		if(interval > updateTime){
			interval = 0;
					
			// Both widgets take the first one's flipped alpha, so they stay in step.
			target[1].alpha = target[0].alpha = 1 - target[0].alpha;
		}
	}
}
