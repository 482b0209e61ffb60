using UnityEngine;

/// <summary>
/// GridWidget的基础对象，表达Grid控件都有的效果
/// </summary>
public class AbstractGridWidget : AbstractWidget
{

    /// <summary>
    /// Start this instance.
    /// </summary>
    public override void Start()
    {
        // base.Start rescales position and scale first, so the parent's UIDraggablePanel measures
        // the adapted bounds. The parent must have a UIDraggablePanel.
        base.Start();
        //设置UIDraggablePanel重新计算上下左右的边界
        transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
    }
}
