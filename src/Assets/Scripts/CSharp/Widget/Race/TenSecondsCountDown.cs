/*
 * Animated seconds label with two modes, chosen in Update by inAddTime. TenCountDown counts down,
 * pulsing each new whole second, plays the countdown sound and deactivates at zero. AddTime stops
 * the sound and pops in a bonus-time label, holds it, then flies it toward targetTransform.
 * Disabling the object pauses the countdown sound.
 */
using UnityEngine ;


public class TenSecondsCountDown : MonoBehaviour
{
	public GameObject cacheGameObject = null ;
	public Transform cacheTransform = null ;
	public Transform targetTransform = null ;
	public UILabel labelSec = null ;

	private float currentSec = -1f;
	private int showSec = -1;
	private bool inAddTime = false ;

	private Vector3 showScale = Vector3.one ;
	private static readonly Vector3 moveFromPosition = new Vector3 (0f, 50f, 0f) ;
	/// <summary>
	/// Static, so the first AddTime measures it and all instances share it; a y below 1 counts as
	/// not yet measured.
	/// </summary>
	private static Vector3 moveToPosition;

	void OnDisable ()
	{
		RaceManager.instance.sound.Pause10SCountDown();
	}

	void Update ()
	{
		if (inAddTime)
		{
			currentSec += Time.deltaTime ;
			if (currentSec < 0.2f)
			{
				showScale.x = showScale.y = (currentSec + 0.5f) * (currentSec + 0.5f) ;
				cacheTransform.localScale = showScale * 2 ;
			}
			else if (currentSec < 0.9f)
			{

			}
			else if (currentSec < 1.2f)
			{
				showScale.x = showScale.y = (1.4f - currentSec) * (1.4f - currentSec) ;
				cacheTransform.localScale = showScale * 2 ;	
				// The factor 3.5 brings t to 1 about 0.19 s after 0.9, just before the hide at
				// 1.2.
				cacheTransform.localPosition = Vector3.Lerp(moveFromPosition, moveToPosition, (currentSec - 0.9f) * 3.5f) ;
				
			}
			else
			{
				Hide();
			}
			return;
		}

		currentSec -= Time.deltaTime ;

		if (currentSec < 0)
		{
			cacheGameObject.SetActive(false) ;
			return ;
		}

		if (showSec != (int)currentSec)
		{
			showSec = (int)currentSec ;
			labelSec.text = showSec.ToString() ;
			cacheTransform.localScale = Vector3.one * 2 ;
		}
		else
		{
			// This is the fraction of the current second, counting down from near 1. Above 0.7
			// (the first 0.3 s of a new number), scale shrinks from about 2 to 0.98 and alpha
			// rises from about 0.5 to 1.
			float tmp = currentSec - showSec;
			if (tmp > 0.7f)
			{
				showScale.x = showScale.y = tmp * tmp ;
				cacheTransform.localScale = showScale * 2 ;
				labelSec.alpha = 1.5f - showScale.x ;
			}
		}
	}

	public void TenCountDown(int sec)
	{
		if (cacheGameObject.activeSelf)
		{
			return ;
		}

		labelSec.text = null ;
		cacheGameObject.SetActive(true) ;
		cacheTransform.localScale = Vector3.one * 2 ;
		cacheTransform.localPosition = moveFromPosition ;
		currentSec = sec ;
		// The value 0 differs from (int)currentSec when sec is 2 or more, so the first Update
		// writes the label; with sec 10 it first shows 9.
		showSec = 0 ;
		inAddTime = false ;

		RaceManager.instance.sound.Play10SCountDown() ;
	}

	public void AddTime(int s)
	{
		if (!cacheGameObject.activeSelf)
		{
			cacheGameObject.SetActive(true) ;
		}
		
		currentSec = 0 ;
		inAddTime = true ;
		cacheTransform.localScale = Vector3.zero ;
		cacheTransform.localPosition = moveFromPosition ;
		RaceManager.instance.sound.Stop10SCountDown() ;
		labelSec.text = "时间 +" + s + "s";
		labelSec.alpha = 1f;

		if (moveToPosition.y < 1)
		{
			// Briefly reparents the target under the label's parent to read its position in that
			// local space, then restores the parent.
			Transform parent = targetTransform.parent ;
			targetTransform.parent = cacheTransform.parent ;
			moveToPosition = targetTransform.localPosition ;
			targetTransform.parent = parent ;
		}
	}

	public void Hide()
	{
		cacheGameObject.SetActive(false);
	}
}
