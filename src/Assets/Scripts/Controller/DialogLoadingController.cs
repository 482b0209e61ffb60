/*
 * Blocks both the level and car views while a loading dialog is up and restores both when Close
 * removes it; the back key only logs and never dismisses it.
 */
using Pain;
using UnityEngine;

public class DialogLoadingController : AbstractController
{
    public DialogLoadingController()
    {
    }
    private void Awake()
    {
    }
    private void Start()
    {
        base.DisableLevelView();
        base.DisableCarView();
    }
    public void Close()
    {
        this.CloseInvoke();
    }

    protected void CloseInvoke()
    {
        base.EnableLevelView();
        base.EnableCarView();
        this.Remove();
    }
    public override void Back(GameObject button)
    {
        Debug.Log("back");
    }
}
