/*
 * Turns car light sprites toward the main camera and fades them by view angle, and hides the wheel
 * renderers. Start collects children named LightF* and LightR* with their material instances, and
 * Update uses them every frame. The angle is measured between the car's forward direction and the
 * camera's forward direction flattened onto the car's horizontal plane. Rear lights fade with that
 * angle and front lights with 180 minus it. ShowUpView, BackShowView, Hide and Show switch state
 * that Update and UpdateAlpha read.
 */
using System;
using UnityEngine;

/// <summary>
/// Moves the towards camera.
/// </summary>
public class CarLightRotation : MonoBehaviour
{
    private const string COLOR_NAME = "_TintColor";
    /// <summary>
    /// Alpha is 1 below 45 degrees, 0 above 80 degrees, and linear in between.
    /// </summary>
    private const float minAngle = 45f;
    private const float maxAngle = 80f;
    private int lightsFCount = 0;
    private int lightsRCount = 0;

	private Transform myTransform;
	private Transform myTarget;
	
    private int colorId;

    /// <summary>
    /// Holds at most four front lights and six rear lights.
    /// </summary>
    private Transform[] lightsF = new Transform[4];
    private Material[] materialsF = new Material[4];

    private Transform[] lightsR = new Transform[6];
    private Material[] materialsR = new Material[6];
	
    private bool isShowView = true;
    private bool isShow = true;
	
    /// <summary>
    /// Start this instance.
    /// </summary>
    public void Start()
    {
        // The property ID is cached so that each per-frame color access avoids a string lookup.
        colorId = Shader.PropertyToID(COLOR_NAME);
        // The null check makes the setup run once.
        if (null == myTransform)
        {
            myTransform = this.transform;

		    myTarget = GameObject.FindGameObjectWithTag("MainCamera").transform;
            Transform[] objs = this.gameObject.GetComponentsInChildren<Transform>();
            // Starts at 1 because index 0 is this object's own Transform.
            for (int i = 1; i < objs.Length; i++)
            {
                string tmp = objs[i].name;
                if (tmp.StartsWith("LightF"))
                {
                    // Renderer.material gives each light its own material instance, so alpha
                    // changes do not touch the shared material.
                    materialsF[lightsFCount] = objs[i].gameObject.renderer.material;
                    // Passing 180 starts the lights at alpha 0 while isShowView is true.
                    UpdateAlpha(materialsF[lightsFCount],180);
                    lightsF[lightsFCount++] = objs[i];
                }
                else if (tmp.StartsWith("LightR"))
                {
                    materialsR[lightsRCount] = objs[i].gameObject.renderer.material;
                    UpdateAlpha(materialsR[lightsRCount],180);
                    lightsR[lightsRCount++] = objs[i];
                }
                else if (tmp.StartsWith("WheelF")) {
                    // Front wheels are yawed by 20 degrees before being hidden.
                    objs[i].gameObject.transform.Rotate(new Vector3(0, 20, 0));
                    objs[i].gameObject.renderer.enabled = false;
                }
                else if (tmp.StartsWith("WheelR")) {
                    objs[i].gameObject.renderer.enabled = false;
                }
                else if (tmp.StartsWith("W_")) {
                }
            }
        }
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {
        Vector3 dirLocal = myTransform.InverseTransformDirection(myTarget.forward);
        dirLocal.y = 0;
        // Zeroing y removes pitch, so only the horizontal turn between the car and the camera
        // counts.
        float angel = Vector3.Angle(myTransform.forward, myTransform.TransformDirection(dirLocal));

        for (int i = 0; i < lightsFCount; i++)
        {
            
            lightsF[i].LookAt(myTarget);
            UpdateAlpha(materialsF[i], 180 - angel);
            
        }
        for (int i = 0; i < lightsRCount; i++)
        {
            lightsR[i].LookAt(myTarget);
            UpdateAlpha(materialsR[i], angel);
        }

        // Alpha is still updated while the lights are hidden. The lights are re-disabled every
        // frame until Show is called.
        if (!isShow)
        {
            for (int i = 0; i < lightsFCount; i++)
            {
                lightsF[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < lightsRCount; i++)
            {
                lightsR[i].gameObject.SetActive(false);
            }
        }

    }

	
    private void UpdateAlpha(Material material,float angle)
    {
        Color temp = material.GetColor(colorId);
        if (isShowView)
        {
            if (angle < minAngle)
            {
                temp.a = 1;
            }
            else if (angle > maxAngle)
            {
                temp.a = 0;
            }
            else
            {
                // For example, an angle of 62.5 gives 1 - 17.5 / 35 = 0.5.
                temp.a = 1 - (angle - minAngle) / (maxAngle - minAngle);
            }
        }
        else
        {
            // With isShowView false, fading is bypassed and the light is fully opaque.
            temp.a = 1;
        }
        material.SetColor(colorId, temp);
    }

    public void ShowUpView()
    {
        isShowView = false;
        for (int i = 0; i < lightsFCount; i++)
        {

            lightsF[i].LookAt(myTarget);
            // Front lights go opaque at once. Rear lights follow on the next Update through the
            // same bypass.
            UpdateAlpha(materialsF[i], 0);

        }
    }
    public void BackShowView()
    {
        isShowView = true;
    }

    public void Hide()
    {
        isShow = false;

    }
    public void Show()
    {
        isShow = true;
        for (int i = 0; i < lightsFCount; i++)
        {
            lightsF[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < lightsRCount; i++)
        {
            lightsR[i].gameObject.SetActive(true);
        }

    }
}
