/*
 * Plays a sequence of CarObserverPath steps on this transform. Play enters the first step. Each
 * Update then either advances the current step with the real time since it was entered, or, once
 * the step reports couldFinished and its duration has passed, leaves it and enters the next. Time
 * comes from realtimeSinceStartup, so steps keep running while the countdown slows or freezes
 * Time.timeScale. A non-looping sequence ends by handing control back to the race's car camera.
 */
using Pain;
using UnityEngine;

public class CarObserver : MonoBehaviour
{
    public CarObserverCountDown[] countdownPaths;

    public CarObserverDynamic[] finishedPaths;

    // main camera
    public Camera mainCamera;

    private Transform myTarget;

    private CarObserverPath[] currentPaths = null;

    private int currentStep = 0;

    private bool loopMode = false;

    private float startTime = 0;

    private void Awake()
    {
        myTarget = transform;
    }

    public void Play(CarObserverPath[] paths, bool isLoop)
    {
        // paths must hold at least one step, since index 0 is entered at once.
        currentPaths = paths;
        loopMode = isLoop;

        currentStep = 0;

        //go to the start point
        startTime = Time.realtimeSinceStartup;
        currentPaths[currentStep].Enter(myTarget);
        enabled = true;
    }

    public void Stop()
    {
        currentPaths[currentStep].Leave();
        enabled = false;
    }

    public void Update()
    {
        float t = Time.realtimeSinceStartup - startTime;

        if (currentPaths[currentStep].couldFinished && t > currentPaths[currentStep].duration)
        {
            currentPaths[currentStep].Leave();
            ++currentStep;
            // Past the last step, a looping sequence wraps to the first step. Otherwise the car
            // camera's StopCarObserver takes over, with currentStep already back at 0.
            if (currentStep >= currentPaths.Length)
            {
                if (!loopMode)
                {
                    currentStep = 0;

                    RaceManager.instance.carCamera.StopCarObserver();

                    return;
                }

                currentStep = 0;
            }

            startTime = Time.realtimeSinceStartup;
            currentPaths[currentStep].Enter(myTarget); //enter the next step
        }
        else
        {
            currentPaths[currentStep].Forward(t);
        }
    }
}
