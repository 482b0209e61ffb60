/*
 * Extends the square image button with an icon, a main label, an optional sub-label and a corner
 * count mark. ShowCurrencyContent shows a coin icon with a left-aligned amount, or hides the icon
 * and centres the label, depending on the currency type. The corner mark is created on first use
 * and positioned from the background sprite's size.
 */
using UnityEngine;
using System;

/// <summary>
/// Button背景是1*1的方形, 并且带有Icon, Label(记录数值的文本控件)
/// </summary>
public class IconButtonWidget : ImageButtonWidget {
    #region ui
    const string IMG_BG_0 = "btn_small_color";
    const string IMG_BG_1 = "btn_small2_color";

    /// <summary>
    /// The sprite names come from the enum member names.
    /// </summary>
    static string IMG_COIN = GameData.ItemImgEnum.item_coin.ToString();
    static string IMG_DIAMOND = GameData.ItemImgEnum.item_diamond.ToString();

    private ItemMarkCornerWidget markLabel;
    public UISprite icon;
    public UILabel label;//如果没有子文本控件，那么显示的内容就是label, 否则label可用作分类label
    public UILabel labelSub;
    #endregion

    // Use this for initialization
    void Awake () {
        AdaptView();
    }

    public override void Start() {
        
    }

    public void SetLabel(string txt) {
        label.text = txt;
    }

    public void SetLabel(int labelId) {
        SetLabel(i18n.GetString(labelId));
    }
      
    public void SetLabelSub(string txt) {
        labelSub.text = txt;
    }

    public void SetLabelSub(int labelId) {
        SetLabelSub(i18n.GetString(labelId));
    }

    public void ShowCurrencyContent(int buyId) {
        // Builds a new BuyInfo and shows it; buyId is not used in this body.
        BuyInfo info = new BuyInfo();
        ShowCurrencyContent(info);
    }

    public void ShowCurrencyContent(BuyInfo info) {
        if (info != null) {
            // Type 1 shows the coin icon with the amount, and type 0 hides the icon. Any other
            // type, or a null info, leaves the button unchanged.
            if (info.TypeCurrency == 1) {
                icon.gameObject.SetActive(true);
                icon.spriteName = IMG_COIN;
                label.pivot = UIWidget.Pivot.Left;
                label.text = info.Currency.ToString();
                // Only the wide background variant moves the icon and label to fixed x offsets;
                // other backgrounds keep the positions set in the scene.
                if (imgBG.spriteName.Equals(IMG_BG_1)) {
                    icon.transform.localPosition = new Vector3(-35, icon.transform.localPosition.y, icon.transform.localPosition.z);
                    label.transform.localPosition = new Vector3(-23, label.transform.localPosition.y, label.transform.localPosition.z);
                }
            } else if (info.TypeCurrency == 0) {
                icon.gameObject.SetActive(false);
                label.pivot = UIWidget.Pivot.Center;
                if (imgBG.spriteName.Equals(IMG_BG_1)) {
                    label.transform.localPosition = new Vector3(0, label.transform.localPosition.y, label.transform.localPosition.z);
                }
            }
        }
    }

    public void ShowLabelContent(string txt) {
        // This destroys the icon's UISprite component, not its GameObject; the label is then
        // centred at (0, -3).
        UnityEngine.Object.Destroy(icon);
        label.pivot = UIWidget.Pivot.Center;
        label.transform.localPosition = new Vector3(0, -3, 0);
        label.text = txt;
    }

    public void SetMarkValue(int val) {
        if (null == markLabel) {
            // Created lazily at the background's top-left corner: a 100 by 80 background gives
            // (-50, 35). Both halves use integer division.
            markLabel = ItemMarkCornerWidget.Create(gameObject, new Vector3(-imgBG.width / 2, imgBG.height / 2 - 5), 0);
        }
        // Zero or a negative value hides the mark but keeps it, so it can be shown again without
        // being recreated.
        if (val > 0) {
            markLabel.Show();
            markLabel.SetValue(val);
        } else {
            markLabel.Hide();
        }
    }

    /// <summary>
    /// After Remove, the reference is cleared so the next SetMarkValue builds a fresh mark.
    /// </summary>
    public void RemoveMark() {
        if (null != markLabel) {
            markLabel.Remove();
            markLabel = null;
        }
    }
}
