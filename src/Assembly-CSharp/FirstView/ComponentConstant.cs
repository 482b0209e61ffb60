/*
 * Static factories that build dialogs from prefabs under Resources/Prefab/Component. Most follow
 * one sequence: instantiate the prefab, and fall back to the object tagged PanelRoot when no panel
 * is given. Next, place the dialog beside that panel with the panel's local position, scale and
 * rotation. Then initialise the view, push the controller onto the given parent controller if
 * there is one, and return that controller. The Remove methods close dialogs by tag, not by
 * reference.
 */
using UnityEngine;

public class ComponentConstant : MonoBehaviour
{
    /// <summary>
    /// These are mutable statics, not constants; GET_AWARD has no initialiser, so it starts at 0,
    /// distinct from AFTER_GAME's 1.
    /// </summary>
    public static int UPDATE_INFO_TYPE_AFTER_GAME = 1;
    public static int UPDATE_INFO_TYPE_GET_AWARD;

    /// <summary>
    /// Message-only overload: always resolves PanelRoot itself and forwards to the overload that
    /// takes a panel.
    /// </summary>
    public static DialogCommonController CreateDialog(CommonController commonController, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        return CreateDialog(commonController, GameObject.FindGameObjectWithTag("PanelRoot"), parent, msg, delConfirm, delCancel);
    }

    /// <summary>
    /// parent may be null; the dialog is then shown but never passed to PushView.
    /// </summary>
    public static DialogCommonController CreateDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        // Each call creates a new instance, so two calls leave two dialogs open.
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogCommon")) as GameObject;
        // A null panel is replaced before any use; if no object carries the PanelRoot tag, it
        // stays null.
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        // The dialog becomes a sibling of the panel, not its child. Assigning transform.parent
        // keeps the world position, so the local values are copied after reparenting; copying them
        // first would let the reparenting change them.
        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<DialogCommonView>().InitDialog(commonController, msg, delConfirm, delCancel);

        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<DialogCommonController>());
        }

        // The same DialogCommonController that was pushed is looked up again and returned.
        return dialog.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Same sequence as CreateDialog, but with the DialogRate prefab and its own view and
    /// controller types.
    /// </summary>
    public static DialogRateController CreateRateDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogRate")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<DialogRateView>().InitDialog(commonController, msg, delConfirm, delCancel);

        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<DialogRateController>());
        }

        return dialog.GetComponent<DialogRateController>();
    }

    /// <summary>
    /// Titled overload without a panel: resolves PanelRoot and forwards to the nine-argument
    /// overload, passing null for both button labels.
    /// </summary>
    public static DialogCommonController CreateDialog(CommonController commonController, AbstractController parent, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        return CreateDialog(commonController, GameObject.FindGameObjectWithTag("PanelRoot"), parent, title, msg, delConfirm, delCancel, null, null);
    }

    /// <summary>
    /// Same forwarding, but the caller's button labels are passed through.
    /// </summary>
    public static DialogCommonController CreateDialog(CommonController commonController, AbstractController parent, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, string labelConfirm, string labelCancel)
    {
        return CreateDialog(commonController, GameObject.FindGameObjectWithTag("PanelRoot"), parent, title, msg, delConfirm, delCancel, labelConfirm, labelCancel);
    }

    /// <summary>
    /// The titled overloads above end here; null labels reach DialogCommonView.InitDialog
    /// unchanged.
    /// </summary>
    public static DialogCommonController CreateDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, string labelConfirm, string labelCancel)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogCommon")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        
        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<DialogCommonView>().InitDialog(commonController, title, msg, delConfirm, delCancel, labelConfirm, labelCancel);

        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<DialogCommonController>());
        }
        
        return dialog.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Takes a panel but no labels. It repeats the placement steps itself instead of forwarding and
    /// gives InitDialog null labels.
    /// </summary>
    public static DialogCommonController CreateDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogCommon")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<DialogCommonView>().InitDialog(commonController, title, msg, delConfirm, delCancel, null, null);

        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<DialogCommonController>());
        }

        return dialog.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Unlike the others, it places the input dialog inside the panel. All field values, check
    /// flags and the IntDelegate confirm handler go to InputCommonView.
    /// </summary>
    private static InputCommonController CreateInputDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string title, string hint, string nickName, string relName, string phoneNumber, bool nickCheck, bool nameCheck, bool phoneCheck, bool needUpload, int type, UIEventListener.IntDelegate delConfirm)
    {
        GameObject inputDialog = Instantiate(Resources.Load("Prefab/Component/InputUserInfoCommon")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        // As a child of the panel, zero local position and unit scale put it at the panel's origin
        // with the panel's own scale.
        inputDialog.transform.parent = parentPanel.transform;
        inputDialog.transform.localPosition = Vector3.zero;
        inputDialog.transform.localScale = Vector3.one;
        inputDialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        inputDialog.GetComponent<InputCommonView>().InitDialog(commonController, title, hint, nickName, relName, phoneNumber,
                                                          nickCheck, nameCheck, phoneCheck, needUpload, type, delConfirm);

        if (null != parent)
        {
            parent.PushView(inputDialog.GetComponent<InputCommonController>());
        }

        return inputDialog.GetComponent<InputCommonController>();
    }

    /// <summary>
    /// Always uses the PanelRoot object and calls InitAlert instead of InitDialog. parent must not
    /// be null, because PushView is called without a check.
    /// </summary>
    public static AbstractController CreateAlert(CommonController commonController, AbstractController parent, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogCommon")) as GameObject;
        GameObject parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        
        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<DialogCommonView>().InitAlert(commonController, title, msg, delConfirm, delCancel);
        
        parent.PushView(dialog.GetComponent<DialogCommonController>());
        
        return dialog.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// The loading dialog's controller gets Retain before any push, whether or not a parent is
    /// given.
    /// </summary>
    public static DialogLoadingController CreateDialogLoading(CommonController commonController, GameObject parentPanel, AbstractController parent, string msg)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogLoading")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<DialogLoadingView>().Init(commonController, msg);

        dialog.GetComponent<DialogLoadingController>().Retain();
        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<DialogLoadingController>());
        }
        
        return dialog.GetComponent<DialogLoadingController>();
    }

    /// <summary>
    /// delClose goes to ArchiveDialogView.InitDialog, which binds it to both the close button and
    /// the mask.
    /// </summary>
    public static ArchiveDialogController CreateArchiveDialog(GameObject parentPanel, AbstractController parent, UIEventListener.VoidDelegate delClose)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogArchivement")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        
        dialog.transform.parent = parentPanel.transform.parent;
		// Copies the panel's x and z but sets y to 0, so the dialog sits at its parent's vertical
		// origin, not at the panel's height.
		dialog.transform.localPosition = new Vector3(parentPanel.transform.localPosition.x,0,parentPanel.transform.localPosition.z);
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<ArchiveDialogView>().InitDialog(delClose);
        
        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<ArchiveDialogController>());
        }
        
        return dialog.GetComponent<ArchiveDialogController>();
    }

    public static StoreDialogController CreateStoreDialog(GameObject parentPanel, AbstractController parent, UIEventListener.VoidDelegate delClose)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogStore")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        
        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<StoreDialogView>().InitDialog(delClose);
        
        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<StoreDialogController>());
        }
        
        return dialog.GetComponent<StoreDialogController>();
    }

    public static GiftDialogController CreateGiftDialog(int ShopInfoID, GameObject parentPanel, AbstractController parent, UIEventListener.VoidDelegate delClose)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogGift")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        // The gift views receive the resolved panel, so a null argument has become the PanelRoot
        // object before the view stores it.
        dialog.GetComponent<GiftDialogView>().InitDialog(ShopInfoID, delClose, parentPanel);

        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<GiftDialogController>());
        }

        return dialog.GetComponent<GiftDialogController>();
    }

    /// <summary>
    /// Same as CreateGiftDialog with the DialogBigGift prefab; BigGiftDialogView keeps the panel
    /// for the toast shown in GetGift.
    /// </summary>
    public static BigGiftDialogController CreateBigGiftDialog(int ShopInfoID, GameObject parentPanel, AbstractController parent, UIEventListener.VoidDelegate delClose)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogBigGift")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<BigGiftDialogView>().InitDialog(ShopInfoID, delClose, parentPanel);

        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<BigGiftDialogController>());
        }

        return dialog.GetComponent<BigGiftDialogController>();
    }

    /// <summary>
    /// confirmStr defaults to 5 when omitted and is passed unchanged to the view along with suggest
    /// and both delegates.
    /// </summary>
    public static DialogBuyWithCoinController CreateBuyDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string title, int productCoins, ShopInfo suggest, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, int confirmStr = 5)
    {
        GameObject dialog = Instantiate(Resources.Load("Prefab/Component/DialogBuyWithCoin")) as GameObject;
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }

        dialog.transform.parent = parentPanel.transform.parent;
        dialog.transform.localPosition = parentPanel.transform.localPosition;
        dialog.transform.localScale = parentPanel.transform.localScale;
        dialog.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        dialog.GetComponent<DialogBuyWithCoinView>().InitDialog(commonController, title, productCoins, suggest, delConfirm, delCancel, confirmStr);

        if (null != parent)
        {
            parent.PushView(dialog.GetComponent<DialogBuyWithCoinController>());
        }

        return dialog.GetComponent<DialogBuyWithCoinController>();
    }

    /// <summary>
    /// Destroys the object tagged DialogCommon that FindGameObjectWithTag returns and reports
    /// whether it found one. If several are open, each call removes only one. Destroy takes effect
    /// at the end of the frame, so a second call in the same frame can find the same object again.
    /// </summary>
    public static bool RemoveDialog()
    {
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogCommon");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same pattern for the DialogLoading tag.
    /// </summary>
    public static bool RemoveDialogLoading()
    {
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogLoading");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same pattern for the DialogAd tag.
    /// </summary>
    public static bool RemoveDialogAd()
    {
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogAd");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same pattern for the DialogArchive tag.
    /// </summary>
    public static bool RemoveDialogArchive()
    {
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogArchive");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }

        return false;
    }
}
