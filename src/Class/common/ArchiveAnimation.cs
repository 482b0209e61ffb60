/*
 * Swings this object's z rotation back and forth between maxAng and minAng. Speed builds up over
 * the first half of each swing and drops over the second half, and direction flips at either end.
 */
using UnityEngine;

public class ArchiveAnimation : MonoBehaviour
{

	public float minAng= 0;
	public float maxAng = 0;
	
	private float currentAng;
	private float speed;
	public float accele;
	
	private bool reverse;
	private bool isStart;
	
	public void FixedUpdate()
	{
		// The object stays still when the range is empty or there is no acceleration.
		if(minAng==maxAng || accele==0)
			return;
	
		if(!isStart)
		{
			currentAng = maxAng;
			isStart = !isStart;
		}
		
		if(!reverse)
		{
			currentAng -= speed * Time.deltaTime;
			if(currentAng <= (maxAng+minAng)/2)
			{
				speed -= accele * Time.deltaTime;
				// A swing also ends early if speed runs out before reaching minAng, and the angle
				// snaps to the end.
				if(currentAng <= minAng || speed <=0)
				{
					currentAng = minAng;
					speed = 0;
					reverse = !reverse;
				}
			}
			else
			{
				speed += accele * Time.deltaTime;
			}
		}
		else
		{
			currentAng += speed * Time.deltaTime;
			if(currentAng <= (maxAng+minAng)/2)
			{
				speed += accele * Time.deltaTime;
			}
			else
			{
				speed -= accele * Time.deltaTime;
				if(currentAng >= maxAng || speed<=0)
				{
					currentAng=maxAng;
					speed = 0;
					reverse =  !reverse;
				}
			}
		}
		transform.localEulerAngles = new Vector3(0,0,currentAng);
	}
}
