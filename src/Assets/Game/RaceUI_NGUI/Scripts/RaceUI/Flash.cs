using UnityEngine;

public class Flash : MonoBehaviour {
	
	public string[] spriteNames;
	
	public float updateTime;
	
	UISprite target;
	int currentIndex = 0;
	float interval = 0;

	// Use this for initialization
	void Start () {
		target = gameObject.GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
		interval += Time.deltaTime;
		if(interval > updateTime){
			interval = 0;
			
			// Advances before assigning, so the first change shows index 1 and wraps to 0 at the
			// end.
			if(++ currentIndex >= spriteNames.Length){
				currentIndex = 0;
			}
			target.spriteName = spriteNames[currentIndex];
		}
	}
}
