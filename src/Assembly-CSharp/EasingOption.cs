/// <summary>
/// EasingDemo 可选的动画效果 (Easing 的函数)
/// </summary>
public enum EasingOption {
    /// <summary>
    /// Curves the easing demo can pick from; each member's integer value follows its position in
    /// this list.
    /// </summary>
    Linear,
    OutCubic,
    Bounce,
    Elastic,
    OutBackCubic,
    ExpoEaseIn
}
