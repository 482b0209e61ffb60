/*
 * Pops to unit scale and back like EffectShiftFire: the per-frame delta is capped at 0.1 s, the
 * scale grows from zero and shrinks back, and the object deactivates after 0.2 s.
 */
using UnityEngine;

public class EffectShiftFire2 : MonoBehaviour {
	
	const float ANIMATION_TIME = 0.1f;
	const float ANIMATION_TIME2 = ANIMATION_TIME * 2;
	
	Transform cachedTransform;
	GameObject cachedGameObject;
	float currentTime;
	
	// Use this for initialization
	void Start () {
		cachedTransform = transform;
		cachedGameObject = gameObject;
	}
	
	void OnEnable() {
		currentTime = 0;
		// Uses transform directly because the cached field is only filled in Start, which runs
		// after the first OnEnable.
		transform.localScale = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
		float deltaTime = Time.deltaTime;
		if (deltaTime > ANIMATION_TIME) {
			deltaTime = ANIMATION_TIME;
		}
		
		currentTime += deltaTime;
		
		if (currentTime < ANIMATION_TIME) {
			cachedTransform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, currentTime * 14.0f);
		} else if (currentTime > ANIMATION_TIME2) {
			cachedGameObject.SetActive(false);
		} else {
			cachedTransform.localScale = Vector3.Lerp(Vector3.one, Vector3.zero, (currentTime - ANIMATION_TIME) * 14.0f);
		}
	}

}
