/*
 * Pulses the sprite's scale from 1 up to 1.1 over half a second and back over the next half,
 * repeating while enabled; NGUI's RealTime delta keeps it running independently of the time scale.
 */
using UnityEngine;

public class EffectNitroFull : MonoBehaviour {
	
	public UISprite sprite;
	
	float currentTime = 0;
	static readonly Color hiliColor = new Color(0, 1, 1, 1);
	static readonly Vector3 hiliScale = new Vector3(1.1f, 1.1f, 1.1f);
	
	void OnEnable() {
		currentTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
		currentTime += RealTime.deltaTime;
		
		if (currentTime < 0.5f) {
			sprite.cachedTransform.localScale = Vector3.Lerp(Vector3.one, hiliScale, currentTime * 2.0f);
		} else if (currentTime < 1.0f) {
			sprite.cachedTransform.localScale = Vector3.Lerp(hiliScale, Vector3.one, (currentTime - 0.5f) * 2.0f);
		} else {
			currentTime = 0;
		}
	}
}
