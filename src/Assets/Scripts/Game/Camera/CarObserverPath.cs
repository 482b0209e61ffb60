/*
 * Base step for CarObserver. Enter binds the moved transform and clears couldFinished. Forward
 * lerps the transform from positionFrom to positionTo over duration, in world space or relative to
 * lookatTransform, and turns it to face lookatTransform when set. About 0.2 s before the end,
 * Forward asks the race UI for one screen flash, and the OnScreenBlack callback sets couldFinished
 * so the observer can move on.
 */
using Pain;
using UnityEngine;

[System.Serializable]
public class CarObserverPath
{
    [HideInInspector]
    public Transform target;

    public int viewStep;

    protected bool hasShowFlashScreen = false;

    //must set manual
    public float duration;

    //if world space, the positionFrom is world, otherwise is relative to lookatTransform
    public bool worldSpace;

    public Vector3 lookAtPosition;

    [HideInInspector]
    public Transform lookatTransform;

    public Vector3 positionFrom;

    public Vector3 positionTo;

    [HideInInspector]
    public bool couldFinished = true;

    public virtual void Enter(Transform target)
    {
        this.target = target;

        couldFinished = false;

        hasShowFlashScreen = false;
    }

    public virtual void Leave()
    {
    }

    public virtual void Forward(float currentTime)
    {
        if (worldSpace)
        {
            // Vector3.Lerp clamps currentTime / duration to 1, so the transform holds at
            // positionTo while it waits for the flash; duration must be above zero.
            target.position = Vector3.Lerp(positionFrom, positionTo, currentTime / duration);
        }
        else
        {
            target.position = lookatTransform.TransformPoint(Vector3.Lerp(positionFrom, positionTo, currentTime / duration));
        }

        if (lookatTransform != null)
        {
            target.LookAt(lookatTransform);
        }

        // With a duration under 0.2, the flash starts on the first Forward.
        if (!hasShowFlashScreen && currentTime > duration - 0.2f)
        {
            hasShowFlashScreen = true;
            RaceManager.instance.raceUI.FlashScreen(OnScreenBlack);
        }
    }

    protected virtual void OnScreenBlack(GameObject go)
    {
        couldFinished = true;
    }
}
