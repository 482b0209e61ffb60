/*
 * Slides a UIAnchor's pixel offset between an "out" offset and an "in" offset. In and Out jump to
 * the start offset, record the endpoints and play a sound. FixedUpdate then eases toward the end
 * with OutCubic over `time` seconds. When the time is up, it snaps to the end and clears the
 * endpoints. Start can call In automatically after `delay`.
 */
using UnityEngine;

public class DrawerAnimationWidget : MonoBehaviour {

	public float time = 0.3f;
	public float delay = 0;
	public bool playOnStart = true;
	public bool moveable = true;
	public Vector2 positionOffSetIn;
	public Vector2 positionOffSetOut;
	
	
	Vector3? position = null;
	private float elapsed = 0;
	/// <summary>
	/// A null start offset means no slide is running.
	/// </summary>
	Vector2? positionOffSetStart = null;
	Vector2? positionOffSetEnd = null;
	
	UIAnchor anchor;
	
	public AudioClip soundIn;
	
	public AudioClip soundOut;

    private void Start()
    {
        if(playOnStart)
        {
            Invoke("In", delay);
        }
    }

    void FixedUpdate()
    {
        // Setting moveable false pauses a running slide in place without resetting elapsed.
        if (positionOffSetStart != null && moveable)
        {
            elapsed += Time.deltaTime;
            if (elapsed < time)
            {
                #region Ease
                Vector2 result = new Vector2();
                // OutCubic takes elapsed, a start of 0, the total change and the duration. Its
                // result is added back onto the start offset.
                result.x = positionOffSetStart.Value.x + Easing.OutCubic(elapsed, 0, positionOffSetEnd.Value.x - positionOffSetStart.Value.x, time);
                result.y = positionOffSetStart.Value.y + Easing.OutCubic(elapsed, 0, positionOffSetEnd.Value.y - positionOffSetStart.Value.y, time);
                #endregion
                anchor.pixelOffset= result;
            }
            else
            {
               // This snaps exactly to the target offset, so any easing overshoot or shortfall on
               // the last step is discarded.
               anchor.pixelOffset = positionOffSetEnd.Value;
                elapsed = 0;
                positionOffSetStart = null;
                positionOffSetEnd = null;
            }
        }
    }

    public void In()
    {
        anchor = gameObject.GetComponent<UIAnchor>();
        // If the anchor already sits at the in offset, nothing animates and no sound plays.
        if( anchor.pixelOffset == positionOffSetIn)
        {
            return;
        }

        // The slide always starts from the out offset, even if the anchor was somewhere else.
        positionOffSetStart = positionOffSetOut;
        positionOffSetEnd = positionOffSetIn;

        anchor.pixelOffset = positionOffSetStart.Value;
        if(soundIn != null)
        {
            AudioUtil.PlaySoundEffect(soundIn);
        }
        
    }

    public void Out()
    {
        anchor = gameObject.GetComponent<UIAnchor>();
        // If the anchor already sits at the out offset, nothing animates and no sound plays.
        if (anchor.pixelOffset == positionOffSetOut)
        {
            return;
        }

        positionOffSetStart = positionOffSetIn;
        positionOffSetEnd = positionOffSetOut;
       
        anchor.pixelOffset = positionOffSetStart.Value;

        if (soundOut != null)
        {
            AudioUtil.PlaySoundEffect(soundOut);
        }
        
   }
}
