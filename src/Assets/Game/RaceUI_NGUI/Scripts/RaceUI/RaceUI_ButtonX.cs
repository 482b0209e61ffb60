/*
 * Touch button whose hit area is a Rect given in 1920×1080 design space and scaled to screen
 * pixels. Callers pass each touch to TestTouch every frame. The first finger to press inside the
 * rect owns the button until it lifts, is cancelled or leaves the rect. On grab and on release the
 * sprite is scaled and tinted and the release callback gets the new state; the press callback runs
 * on every held frame.
 */
using UnityEngine;

[System.Serializable]
public class RaceUI_ButtonX : AbstractWidget 
{
	public delegate void PressedCallback(RaceUI_ButtonX item);
	public delegate void ReleasedCallback(RaceUI_ButtonX item, bool press);
	
	private PressedCallback pressCallback;
	private ReleasedCallback releaseCallback;
	
	/// <summary>
	/// Static and overwritten in Start from the sprite's scale, so all instances share whichever
	/// value was captured last.
	/// </summary>
	private static Vector3 releasedScale = new Vector3(1f, 1f, 1.0f);
	private static readonly Vector3 pressedScale = new Vector3(1.3f, 1.3f, 1.3f);
	private static readonly Color pressedColor = new Color(0, 1, 1, 1);
	
	public UISprite spriteTarget;
	public Rect rectAction;
	[HideInInspector]
	public float presstime;
	public bool active = true;
	private Vector3 position;
	bool enablePressScale = true;
	
	private int finger = -1;
	
	// Use this for initialization
	public override void Start() {
		base.Start();
		TransformActionRectFromDesign2Target();
		
		releasedScale = spriteTarget.cachedTransform.localScale;
	}
	
	/// <summary>
	/// Computed once, when the class is first used, so later screen size changes are not picked up.
	/// </summary>
	static float rationHeight = Screen.height / 1080f;
	static float rationWidth = Screen.width / 1920f;
	
	public void Setup(PressedCallback p, ReleasedCallback r) {
		pressCallback = p;
		releaseCallback = r;
	}
	
	/// <summary>
	/// Test the specified touch and position.
	/// </summary>
	/// <param name='fingerId'>
	/// Finger id of the touch.
	/// </param>
	/// <param name='phase'>
	/// Phase of the touch.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	public bool TestTouch(int fingerId, TouchPhase phase, Vector2 position) {
		// While one finger owns the button, touches from every other finger are ignored.
		if (!active || (finger != -1 && finger != fingerId)) return false;
		
		if (phase != TouchPhase.Ended && phase != TouchPhase.Canceled && rectAction.Contains(position)) {
			if (finger == -1) {
				finger = fingerId;
				if (releaseCallback != null) {
					if (spriteTarget != null && enablePressScale) {
						ShowPressed(true);
					}
					releaseCallback(this, true);
				}
			}
			// Grows by the frame delta on each call, so it measures hold time when the button is
			// tested once per frame.
			presstime += Time.deltaTime;;
			if (pressCallback != null) {
				pressCallback(this);
			}
			return true;
		} else {
			if (finger == fingerId) {
				ReleaseTouch();
			}
			return false;
		}
	}
	
	public void ShowPressed(bool pressed) {
		if (pressed) {
			spriteTarget.cachedTransform.localScale = pressedScale;
			spriteTarget.color = pressedColor;
		} else {
			spriteTarget.color = Color.white;
			spriteTarget.cachedTransform.localScale = releasedScale;
		}
	}
	
	public void ReleaseTouch() {
		finger = -1;
		presstime = 0;
		if (releaseCallback != null) {
			if (spriteTarget != null && enablePressScale) {
				ShowPressed(false);
			}
			releaseCallback(this, false);
		}
	}
	
	public bool EnablePressScale {
		get {
			return enablePressScale;
		} set {
			if (enablePressScale && !value) {
				ShowPressed(false);
			}
				
			enablePressScale = value;
		}
	}
	
	public void SetActive(bool active) {
		if (this.active == active) {
			return;
		}
		
		this.active = active;
		// Ownership is dropped without calling the release callback or restoring the sprite.
		finger = -1;
		presstime = 0;
		
		if (spriteTarget != null) {
			spriteTarget.cachedGameObject.SetActive(active);
		}
	}
	
	public void Show(Vector3 pos, Rect rect) {
		SetActive(true);
		
		// rect must be in design space; it is converted in place below, and converting an already
		// converted rect would scale it twice.
		rectAction = rect;
		if (spriteTarget != null) {
			spriteTarget.cachedTransform.localPosition = pos;
		}
		
		if (cachedTransform) {
			cachedTransform.localScale = Vector3.one;
			AdaptView();
			TransformActionRectFromDesign2Target();
		}
	}
	
	public void Reset() {
		if (finger != -1) {
			ReleaseTouch();
		}
	}
	
	public void ResetPressTime() {
		presstime = 0;
	}
	
	void TransformActionRectFromDesign2Target() {
		if (cachedTransform != null) {
			float deltaX = 0;
			float deltaY = 0 ;
			
			// x is an offset from the design centre at 960; e.g. on a 1280-wide screen, x -860 and
			// width 200 become x 66.7 and width 133.3. This method always sets y to 0.
			deltaX = (960f + rectAction.x) * rationWidth;
			
			float width = rectAction.width * rationWidth;
			float height = rectAction.height * rationHeight;
			
			rectAction.Set(deltaX, deltaY, width, height);
		}
	}
}
