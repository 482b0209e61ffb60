using System;
using UnityEngine;
public class AbstractView : MonoBehaviour
{

    /// <summary>
    /// Back this instance.
    /// </summary>
    public delegate bool BackDelegate();

    /// <summary>
    /// The max view depth.
    /// </summary>
    private const int MaxViewDepth = 10;

    /// <summary>
    /// This is one static stack shared by every AbstractView. At most MaxViewDepth (10) views may
    /// be enabled at once.
    /// </summary>
    private static AbstractView[] viewList = new AbstractView[MaxViewDepth];
    private static int viewCount = 0;

    /// <summary>
    /// Adds the view.
    /// </summary>
    /// <param name="view">View.</param>
    private static void AddView(AbstractView view)
    {
        // OnEnable pushes, so the most recently enabled view is on top.
        viewList[viewCount++] = view;
    }

    /// <summary>
    /// Removes the view.
    /// </summary>
    /// <param name="view">View.</param>
    private static void RemoveView(AbstractView view)
    {
        // Later entries shift down to keep the enable order. A view that is not found leaves the
        // stack unchanged. Slots at or past viewCount may hold stale references.
        for (int i = 0; i < viewCount; ++i)
        {
            if (view == viewList[i])
            {
                for (int j = i + 1; j < viewCount; ++j)
                {
                    viewList[j - 1] = viewList[j];
                }
                viewCount--;
                return;
            }
        }
    }

    /// <summary>
    /// Gets the view count.
    /// </summary>
    /// <value>The view count.</value>
    public static int ViewCount
    {
        get
        {
            return viewCount;
        }
    }

    /// <summary>
    /// Gets the view.
    /// </summary>
    /// <returns>The view.</returns>
    /// <param name="index">Index.</param>
    public static AbstractView GetView(int index)
    {
        // The index must be below ViewCount. Slots past it are not cleared.
        return viewList[index];
    }

    /// <summary>
    /// Gets the top view.
    /// </summary>
    /// <returns>The top view.</returns>
    public static AbstractView GetTopView()
    {
        if (viewCount > 0)
        {
            return viewList[viewCount - 1];
        }
        return null;
    }

    /// <summary>
    /// Raises the enable event.
    /// </summary>
    void OnEnable()
    {
        AddView(this);
    }

    /// <summary>
    /// Raises the disable event.
    /// </summary>
    void OnDisable()
    {
        RemoveView(this);
    }

    void LateUpdate()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && this == GetTopView())
        {
        }
    }

    /// <summary>
    /// Hide the specified destroy.
    /// </summary>
    /// <param name="destroy">If set to <c>true</c> destroy.</param>
    public virtual void Hide(bool destroy)
    {
        if (destroy)
        {
            // Destroy is deferred to the end of the frame. OnDisable still runs on an active
            // object, so the view leaves the stack in both branches.
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
