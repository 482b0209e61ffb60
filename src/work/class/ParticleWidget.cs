/*
 * Keeps a particle effect's size proportional to the parent's x scale, and for a ParticleSystem
 * its lifetime too. Start chooses between the ParticleSystem and the legacy ParticleEmitter and
 * records the base values, and Update reapplies base times scale every frame.
 */
using UnityEngine;

/// <summary>
/// Particle widget.
/// always check the scale change in the parent.
/// </summary>
public class ParticleWidget : MonoBehaviour{
	private bool isNewParticle = false;
	
	private float startSize;

	private float startLifetime;

	private float minSize;

	private float maxSize;

	public Transform parent;

	void Awake() {
	}

	// Use this for initialization

	void Start() {
		// If no parent is assigned, the transform's own parent is used.
		if ( parent == null) {
			parent = this.transform.parent;
		}

		if (this.GetComponent<ParticleSystem>()) {
			isNewParticle = true;
		} else {
			isNewParticle = false;
		}
		this.AdaptView ();
	}

	public void AdaptView() {
		if (isNewParticle) {
			// The base values are read once, before any scaling, so each frame multiplies the
			// original instead of compounding; base size 2 under scale 0.5 gives 1. Calling
			// AdaptView a second time would read the already-scaled values as the new base.
			startSize = this.GetComponent<ParticleSystem>().startSize;
			startLifetime = this.GetComponent<ParticleSystem>().startLifetime;
			this.GetComponent<ParticleSystem>().startSize = startSize * parent.localScale.x;
			this.GetComponent<ParticleSystem>().startLifetime = startLifetime * parent.localScale.x;
		} else {
			minSize = this.GetComponent<ParticleEmitter>().minSize;
			maxSize = this.GetComponent<ParticleEmitter>().maxSize;
			this.GetComponent<ParticleEmitter>().minSize = minSize * parent.localScale.x;
			this.GetComponent<ParticleEmitter>().maxSize = maxSize * parent.localScale.x;
		}
	
	}
	// Update is called once per frame
	void Update () {
		if (isNewParticle) {
			this.GetComponent<ParticleSystem>().startSize = startSize * parent.localScale.x;
			this.GetComponent<ParticleSystem>().startLifetime = startLifetime * parent.localScale.x;
		} else {
			this.GetComponent<ParticleEmitter>().minSize = minSize * parent.localScale.x;
			this.GetComponent<ParticleEmitter>().maxSize = maxSize * parent.localScale.x;
		}
	}
}
