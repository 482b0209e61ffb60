/*
 * Countdown step of the observer sequence. Step 0 hangs the camera above the raceway start point,
 * slows game time and then freezes it after one real second, and shows the award window in normal
 * races. Later steps spawn a number prefab at lookAtPosition relative to the racer's car and keep
 * its holder as lookatTransform, which Leave destroys. Step 1 plays the ready-go sound, and the
 * screen-black callback of step 3 moves the race status on.
 */
using Pain;
using UnityEngine;

[System.Serializable]
public class CarObserverCountDown : CarObserverPath
{
    public Vector3 numPosition;
    public Vector3 numEulerAngles;


    private static readonly string[] fontsPath = { "Prefab/Font/THREE", "Prefab/Font/TWO", "Prefab/Font/ONE" };

    public override void Enter(Transform target)
    {
        Debug.Log("CarObserverCountDown Enter ----------" + viewStep);
        base.Enter(target);

        if (viewStep > 0)
        {
            Transform seeA = RaceManager.instance.racer.carTransform;

            // viewStep 1, 2 and 3 pick fontsPath entries 0, 1 and 2, so steps above 3 are outside
            // the supported range.
            ShowCountDownNum(viewStep - 1, seeA.TransformPoint(lookAtPosition), seeA.rotation);
        }
        else
        {
            target.rotation = RaceManager.instance.raceway.startPoint.rotation;
            positionFrom = RaceManager.instance.raceway.startPoint.position + Vector3.up * 5;
            positionTo = positionFrom - Vector3.up;

            Time.timeScale = 0.1f;

            // With no look-at transform, base.Forward skips LookAt, and this step must be
            // worldSpace to move the camera from positionFrom to positionTo.
            lookatTransform = null;
            if (RaceManager.IsNormal)
            {
                RaceManager.instance.raceUI.ShowAwardWindow(true);
            }
        }

        if (viewStep == 1)
        {
            RaceManager.instance.sound.PlayToolSound(SoundController.SoundType.AUDIO_READYGO);
        }
    }

    public override void Leave()
    {
        if (lookatTransform != null)
        {
            Object.DestroyImmediate(lookatTransform.gameObject);
            lookatTransform = null;
        }
    }

    public override void Forward(float currentTime)
    {
        base.Forward(currentTime);

        // The 0.05 check makes the freeze happen once. The observer still advances because it runs
        // on real time.
        if (viewStep == 0 && currentTime > 1f && Time.timeScale > 0.05f)
        {
            Time.timeScale = 0;
        }
    }

    protected override void OnScreenBlack(GameObject go)
    {
        base.OnScreenBlack(go);
		Debug.Log("OnScreenBlack-------------"+ viewStep);

        if (viewStep == 3)
        {
            RaceManager.instance.CurrentStatus.MoveStatusNext();
        }
    }

    public void ShowCountDownNum(int lap, Vector3 pos, Quaternion rotation)
    {
        Debug.Log("ShowCountDownNum ----------"+ lap);
        // The holder, named after the step, is placed at pos with rotation, and the number sits
        // inside it at numPosition and numEulerAngles.
        Transform num = (Object.Instantiate(Resources.Load(fontsPath[lap]) as GameObject) as GameObject).transform;
        GameObject t = new GameObject("step" + viewStep);
        lookatTransform = t.transform;

        lookatTransform.position = pos;
        lookatTransform.rotation = rotation;

        num.parent = lookatTransform;
        num.localEulerAngles = numEulerAngles;
        num.localPosition = numPosition;
    }
}
