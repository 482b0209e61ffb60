/*
 * Moves this object from its starting position to destination with the easing function chosen in
 * the Inspector. Start records the start position and the offset, then picks the delegate. Update
 * eases each axis separately using (elapsed time, start, change, duration).
 */
using UnityEngine;

/// <summary>
/// Easing demo.
/// </summary>
public class EasingDemo : MonoBehaviour {
    public Vector3 destination;

    /// <summary>
    /// 延迟弹出
    /// </summary>
    public float delay;

    private Vector3 source;
    private Vector3 delta;
    private float elapsed = 0.0f;

    /// <summary>
    /// 动画时间长度
    /// </summary>
    public float duration = 1.0f;
    
    /// <summary>
    /// 当前选择的动画效果
    /// </summary>
    public EasingOption easing_option;
    
    private EasingFunction easing;
    
    /// <summary>
    /// Easing Function.
    /// </summary>
    private delegate float EasingFunction(float t, float b, float c, float d);
    
    void Start () {
    
        source = transform.position;
        delta = destination - source;
        
        // An option not listed here leaves easing null.
        switch(easing_option) {
            case EasingOption.Linear:
                easing = new EasingFunction(Easing.Linear);
                break;
            case EasingOption.OutCubic:
                easing = new EasingFunction(Easing.OutCubic);
                break;
            case EasingOption.Bounce:
                easing = new EasingFunction(Easing.Bounce);
                break;
            case EasingOption.Elastic:
                easing = new EasingFunction(Easing.Elastic);
                break;
            case EasingOption.OutBackCubic:
                easing = new EasingFunction(Easing.OutBackCubic);
                break;
            case EasingOption.ExpoEaseIn:
                easing = new EasingFunction(Easing.ExpoEaseIn);
                break;
        }
    }
    
    void Update () {
        // incrementally increase the interpolation
        elapsed += Time.deltaTime;
        
        // Movement runs only while elapsed is strictly between delay and delay + duration. For
        // example, with delay 0.5 and duration 1, t runs from 0 up to 1 while elapsed is between
        // 0.5 and 1.5. No step snaps to the exact destination afterwards.
        if((elapsed > delay)&&(elapsed < delay+duration)){
            Vector3 v = new Vector3();
            float t = elapsed - delay;
            v.x = easing(t, source.x, delta.x, duration);
            v.y = easing(t, source.y, delta.y, duration);
            v.z = easing(t, source.z, delta.z, duration);
            
            // actually move the object
            transform.position = v;
        }
    }
}
