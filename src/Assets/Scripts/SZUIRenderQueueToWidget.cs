/*
 * Every Update, sets the renderer's shared material render queue to the UIWidget draw call's queue
 * plus an offset. Because the material is shared, every object using it changes too.
 */
using UnityEngine;

[ExecuteInEditMode]
class SZUIRenderQueueToWidget : MonoBehaviour
{
    public UIWidget widget = null;
    public bool runOnlyOnce = false;
    public int rendererQOffset = 3000;

    void Update()
    {
        Renderer renderer = this.renderer;
        if ( widget == null )
        {
            widget = GetComponent< UIWidget >();
        }
        if ( widget != null && widget.drawCall != null && renderer != null )
        {
            int renderQ = widget.drawCall.renderQueue + this.rendererQOffset;
            if ( renderQ > 0)
            {
                renderer.sharedMaterial.renderQueue = renderQ;
            }
        }

        // With runOnlyOnce, the component disables itself after its first play-mode update but
        // keeps running in the editor.
        if(this.runOnlyOnce && Application.isPlaying)
        {
            this.enabled = false;
        }
    }
}
