/*
 * Finish-sequence step that picks its look-at target by viewStep. Step 0 looks at the racer's car
 * from a low point near the next waypoint start and slides toward the road side. Other steps look
 * at the racer's view point after moving it to lookAtPosition.
 */
using UnityEngine;

[System.Serializable]
public class CarObserverDynamic : CarObserverPath
{
    public override void Enter(Transform target)
    {
        base.Enter(target);

        RaceManager raceManager = RaceManager.instance;
        switch (viewStep)
        {
            case 0:
                {
                    lookatTransform = raceManager.racer.carTransform;

                    Transform startPoint = raceManager.racer.WayAwareness.current.Next.StartPoint;
                    Vector3 pos = startPoint.position;
                    // The distance is taken from a point 50 above and 2 to the left of the start
                    // point, looking down. Using 52 minus it, a result of 48 puts the camera 4
                    // above the start point.
                    float distance = RaceUtils.CaculateDistanceToCollider(pos + Vector3.up * 50 - startPoint.right * 2, -Vector3.up, 11, 200f);

                    //start position
                    positionFrom = positionTo = pos + Vector3.up * (52f - distance);

                    //move to the side of the road
                    positionTo += (-startPoint.right + startPoint.forward * raceManager.raceway.racingReverse) * raceManager.raceway.RoadWidth * 0.2f;

                    // The side offset is a fifth of the road width, to the left and along the
                    // start point's forward scaled by racingReverse.
                    break;
                }
            default:
                lookatTransform = raceManager.racer.viewPoint;

                lookatTransform.localPosition = lookAtPosition;
                break;
        }
    }
}
