/*
 * Plays a full-screen flash. On enable, alpha rises from 0.1 toward 1; the step is then negated,
 * and the object deactivates once alpha would drop below 0. ShowScreenFlash activates the object
 * and queues a callback. During the fade, each Update invokes and clears the queue, so each queued
 * callback runs once.
 */
using System.Collections ;
using UnityEngine ;

public class ScreenChange : MonoBehaviour
{
	private UITexture screenBackground ;
	private float step = 6f ;
	private float lastTime = 0;
	private bool isVisiable = false ;
	private ArrayList FlashBlackList ;

	void Awake ()
	{
		screenBackground = gameObject.GetComponent<UITexture>() ;
	}

	void OnEnable ()
	{
		screenBackground.alpha = 0.1f ;
		// At step 4, the rise from 0.1 to 1 takes about 0.225 s, and the fade back takes 0.25 s.
		step = 4f ;
	}

	void OnDisable()
	{
		if (FlashBlackList != null && FlashBlackList.Count > 0)
		{
			FlashBlackList.Clear () ;
		}
	}

	void OnFlashBlack()
	{
		if (FlashBlackList != null && FlashBlackList.Count > 0)
		{
			for (int i = 0; i < FlashBlackList.Count; i++)
			{
				if (FlashBlackList [i] != null)
				{
					(FlashBlackList [i] as UIEventListener.VoidDelegate).Invoke (null) ;
				}
			}

			FlashBlackList.Clear ();
		}
	}

	void Update ()
	{
		float deltaTime = RealTime.deltaTime ;
		float tmp = screenBackground.alpha + deltaTime * step ;

		if (step < 0)
		{
			OnFlashBlack() ;
		}

		if (tmp >= 1f && step > 0)
		{
			screenBackground.alpha = 1f ;
			step = -step ;
		}
		else if (tmp < 0f && step < 0)
		{
			gameObject.SetActive(false) ;
		}
		else
		{
			screenBackground.alpha = tmp ;
		}
	}

	public void ShowScreenFlash(UIEventListener.VoidDelegate hdlr)
	{
		if (FlashBlackList == null)
		{
			FlashBlackList = new ArrayList() ;
		}

		if (FlashBlackList != null)
		{
			// If the object is already active, the running flash continues and the new callback
			// waits for its fading phase.
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive (true) ;
			}

			FlashBlackList.Add (hdlr) ;
		}
	}
}
