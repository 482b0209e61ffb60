/*
 * Panel for choosing a hero avatar and name. Start creates ten avatar items, and each one calls
 * OnUpdate when clicked. OnUpdate refreshes the name field and the avatar sprite from
 * GameSettings, then notifies delupdate. OnDestroy reports a head change when the index differs
 * from the one recorded at Start.
 */
using UnityEngine;

public class DrawerAvatar : AbstractWidget
{
    [SerializeField]
    public GameObject container;

    [SerializeField]
    public ImageButtonWidget btnClose;

    [SerializeField]
    public UISprite avatar;

    public UIEventListener.VoidDelegate delupdate;

    public UIInput input;

    int oldAvatar;

    void Start()
    {
        for (int i = 0; i < 10; ++i)
        {
            ItemAvatarWidget.Create(container, i, new UIEventListener.VoidDelegate(OnUpdate));
        }
        // The index is recorded so OnDestroy can tell whether the avatar actually changed.
        oldAvatar = GameSettings.AvatarIndex;

        OnUpdate(null);
    }

    public void OnSubmit()
    {
        // Symbols are stripped before validation. An empty or rejected name puts the stored name
        // back into the field.
        var text = NGUIText.StripSymbols(input.value);
        if (!string.IsNullOrEmpty(text) && InvalidNames.isValidName(text))
        {
            GameSettings.HeroName = text;
            UMengConstant.CheckFirstPersonalNameChange(i18n.GetString(22));
            PlatformUtil.Instance.Push_SetUserName(GameSettings.HeroName);
            // OnUpdate already invokes delupdate, so a valid submit invokes it twice.
            OnUpdate(null);
            if(delupdate != null)
            {
                delupdate(null);
            }
        }
        else
        {
            input.value = GameSettings.HeroName;
        }
    }

    public void OnUpdate(GameObject obj)
    {
        input.value = GameSettings.HeroName;
        avatar.spriteName = "Avatar_" + GameSettings.AvatarIndex;
        if (delupdate != null)
        {
            delupdate(null);
        }
    }


    void OnDestroy()
    {
        if (GameSettings.AvatarIndex != oldAvatar)
        {
            UMengConstant.CheckHeadChange(GameSettings.AvatarIndex);
        }
    }
}
