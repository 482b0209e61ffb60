/*
 * Keeps a stack of controller views and pops it when Escape is released, calling Back on the top
 * view and dropping it unless it is retained or is the last one left. PushView adds entries,
 * Update detects the key, and PopView walks the stack. The class also destroys its own GameObject
 * and forwards show, hide and movement switches to a LevelView on the UIRoot-tagged object or to
 * SceneConstant.CommonController, looking each target up on every call.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Abstract.
/// </summary>
public class AbstractController:MonoBehaviour
{
    /// <summary>
    /// Only Retain sets this flag, and nothing here sets it back to false. PopView leaves a
    /// retained view on the stack.
    /// </summary>
    private bool isRetain = false;
    /// <summary>
    /// The stack of pushed views, with the top at the end. Destroyed entries compare equal to null
    /// and are trimmed by PopView.
    /// </summary>
    private List<AbstractController> viewList = new List<AbstractController>();

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {

    }

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
    }

    /// <summary>
    /// Backs the with null.
    /// </summary>
    /// <param name="button">Button.</param>
    public virtual void Back(GameObject button)
    {
    }

    /// <summary>
    /// Remove this instance.
    /// </summary>
    public void Remove()
    {
        // The plain form uses the deferred Destroy path.
        Remove(false);
    }

    /// <summary>
    /// Remove the specified isClean.
    /// </summary>
    /// <param name="isClean">If set to <c>true</c> is clean.</param>
    public void Remove(bool isClean)
    {
        // With isClean, the object is destroyed in the same frame, unused assets are unloaded and
        // a garbage collection is forced. Otherwise Destroy takes effect at the end of the frame.
        if (isClean)
        {
            UnityEngine.Object.DestroyImmediate(this.gameObject);
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
        else
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Retain this instance.
    /// </summary>
    public void Retain()
    {
        isRetain = true;
    }

    /// <summary>
    /// Determines whether this instance is retain.
    /// </summary>
    /// <returns><c>true</c> if this instance is retain; otherwise, <c>false</c>.</returns>
    public bool IsRetain()
    {
        return isRetain;
    }

    /// <summary>
    /// Pushs the view.
    /// </summary>
    /// <param name="view">View.</param>
    public void PushView(AbstractController view)
    {
        viewList.Add(view);
    }

    /// <summary>
    /// Pops the view.
    /// </summary>
    public void PopView()
    {
        // Trailing null entries are trimmed first, so that Back reaches a live view.
        int nLen = viewList.Count;
        if (nLen > 0)
        {
            while (null == viewList[nLen - 1])
            {
                viewList.RemoveAt(nLen - 1);
                nLen--;
            }
        }
        viewList[nLen-1].Back(null);
        // The bottom entry is never removed, and neither is a retained one. For example, with [A,
        // B] and B not retained, B.Back runs and the stack becomes [A]. On the next pop, A.Back
        // runs and A stays.
        if(nLen > 1&&!viewList[nLen-1].IsRetain())
        {
            viewList.RemoveAt(nLen-1);
        }
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (viewList.Count > 0)
            {
                // No pop happens while any object tagged ViewGuide exists.
                GameObject viewGuide = GameObject.FindGameObjectWithTag("ViewGuide");
                if(null == viewGuide)
                {
                    PopView();
                }
            }
        }
    }
    void LateUpdate()
    {
    }

    /// <returns>是否需要螺旋效果</returns>
    public bool IsNeedSwitchCarView() {
        GameObject UIRoot = GameObject.FindGameObjectWithTag("UIRoot");
        // Always returns false.
        return false;
    }
    public void HideLevelView() {
        // Does nothing while an object tagged ViewLevelDetail exists. It also does nothing when
        // UIRoot or its LevelView is absent.
        if (null == GameObject.FindGameObjectWithTag("ViewLevelDetail")) {
            GameObject UIRoot = GameObject.FindGameObjectWithTag("UIRoot");
            if (null != UIRoot && null != UIRoot.GetComponent<LevelView>()) {
                UIRoot.GetComponent<LevelView>().HidePanMain();
            }
        }
    }
    public void ShowLevelView() {
        if (null == GameObject.FindGameObjectWithTag("ViewLevelDetail")) {
            GameObject UIRoot = GameObject.FindGameObjectWithTag("UIRoot");
            if (null != UIRoot && null != UIRoot.GetComponent<LevelView>()) {
                UIRoot.GetComponent<LevelView>().ShowPanMain();
            }
        }
    }
    public void DisableCarView() {
        // Does nothing when SceneConstant.CommonController is null.
        CommonController commonController = SceneConstant.CommonController;
        if (null != commonController) {
            commonController.DisableView();
        }
    }
    public void EnableCarView() {
        CommonController commonController = SceneConstant.CommonController;
        if (null != commonController) {
            commonController.EnableView();
        }
    }
    public void DisableLevelView() {
        // Toggles LevelView.IsMoveable. Unlike Hide/ShowLevelView, it ignores ViewLevelDetail.
        GameObject UIRoot = GameObject.FindGameObjectWithTag("UIRoot");

        if (null != UIRoot && null != UIRoot.GetComponent<LevelView>()) {
            UIRoot.GetComponent<LevelView>().IsMoveable = false;
        }
    }
    public void EnableLevelView() {
        GameObject UIRoot = GameObject.FindGameObjectWithTag("UIRoot");

        if (null != UIRoot && null != UIRoot.GetComponent<LevelView>()) {
            UIRoot.GetComponent<LevelView>().IsMoveable = true;
        }
    }
}
