/*
 * Creates one selectable avatar tile. Clicking it stores its index as the chosen avatar and calls
 * the update delegate passed to Create.
 */
using UnityEngine;

public class ItemAvatarWidget : AbstractWidget
{

    int index;

    public UISprite avatar;

    private UIEventListener.VoidDelegate delUpdate;

    void OnItemClick(GameObject obj)
    {
        GameSettings.AvatarIndex = index;
        UMengConstant.CheckFirstPersonalHeadChange(0);
        // delUpdate is called without a null check, so Init must have supplied it.
        delUpdate(null);
    }

    public ItemAvatarWidget Init(int index, UIEventListener.VoidDelegate delUpdate)
    {
        this.index = index;
        avatar.spriteName = "Avatar_" + index;
        this.delUpdate = delUpdate;
        SetDelegate(OnItemClick);
        return this;
    }


    public static ItemAvatarWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate delUpdate)
    {
        var go = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemAvatar"));
        go.transform.parent = parent.transform;
        // There are five tiles per row, 160 apart, and rows are 150 apart. For example, index 7
        // lands at x = -320 + 320 = 0 and y = 70 - 150 = -80.
        go.transform.localPosition = new Vector3(-320 + 160 * (index % 5), 70 - 150 * (index / 5), 0);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        return go.GetComponent<ItemAvatarWidget>().Init(index, delUpdate);
    }
}
