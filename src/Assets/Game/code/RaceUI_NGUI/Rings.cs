/*
 * One-shot ring effect: PlayParticle places it at a transform, tilted -90° about x at 0.1 scale.
 * Each frame then multiplies the scale by 1.5 until 0.5 s have passed, and the object deactivates.
 */
using UnityEngine;

public class Rings : MonoBehaviour {
	
	private Transform myTransform;
	private float playTime;
	
	void Awake() {
		myTransform = transform;
	}
	
	void Update() {
		var scale = myTransform.localScale;
		// Growth is applied per frame, so the final size depends on frame rate.
		myTransform.localScale = scale * 1.5f;
		playTime += Time.deltaTime;
		if (playTime > 0.5f) {
			Stop();
		}
	}
	
	public void Stop() {
		gameObject.SetActive(false);
	}
	
	public void PlayParticle(Transform t) {
		myTransform = transform;
		
		gameObject.SetActive(true);
		myTransform.position = t.position;
		myTransform.rotation = t.rotation;
		myTransform.Rotate(-90, 0, 0);
		
		playTime = 0;
		myTransform.localScale = Vector3.one * 0.1f;
	}
}
