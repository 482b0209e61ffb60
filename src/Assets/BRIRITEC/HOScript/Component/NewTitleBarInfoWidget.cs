/*
 * Runs a title bar. Start makes the coin and N2O labels open their shop drawers and shows the
 * counts from GameSettings. Owners pick either a single clickable title or a two-line title
 * button, and bind the four class buttons. A shop drawer is filled with goods items from
 * ShopInfoManager the first time it opens, and opening one drawer slides the other out.
 * SetNeededController has to run before the first shop opens, because the items are created with
 * the stored controller.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 标题栏: 金币与氮气数量(点击打开金币或氮气商店), 一行或两行的标题, 车辆级别按钮
/// </summary>
public class NewTitleBarInfoWidget : MonoBehaviour {
    #region ui
    public UILabel labelCoin;
    public UILabel labelN2O;
    public UILabel labelTitle;
    public UILabel labelTop;
    public UILabel labelBottom;
    public ImageButtonWidget btnBack;
    public ImageButtonWidget btnDoubleLine;
    public ImageButtonWidget btnS;
    public ImageButtonWidget btnA;
    public ImageButtonWidget btnB;
    public ImageButtonWidget btnC;
    public DrawerAnimationWidget panelCoinShop;
    public DrawerAnimationWidget panelN2OShop;
    #endregion

    public UIEventListener.VoidDelegate delBackToLastView;

    private AbstractController controller;

    void Start() {
        UIEventListener.Get(labelCoin.gameObject).onClick = ShowCoinShop;
        UIEventListener.Get(labelN2O.gameObject).onClick = ShowN2OShop;
        UpdateData(null);
    }

    public void SetNeededController(AbstractController controller, CommonController commonController) {
        // commonController is not kept; the controller is only handed on to the shop items.
        this.controller = controller;
    }

    public void UpdateData(object obj) {
        labelCoin.text = GameSettings.CountCoin.ToString();
        labelN2O.text = GameSettings.CountN2O.ToString();
    }

    public static void UpdateDataAfterGetReward() {
        // Refreshes every loaded title bar, not only this one.
        foreach (NewTitleBarInfoWidget titleBar in FindObjectsOfType(typeof(NewTitleBarInfoWidget))) {
            titleBar.UpdateData(null);
        }
    }

    public void SetStateSingleLine(string title, UIEventListener.VoidDelegate delTitle) {
        btnDoubleLine.gameObject.SetActive(false);
        labelTitle.gameObject.SetActive(true);
        labelTitle.text = title;
        // LevelView passes null here, which leaves the title label without a click handler.
        UIEventListener.Get(labelTitle.gameObject).onClick = delTitle;
    }

    public void SetStateDoubleLine(string top, string bottom, UIEventListener.VoidDelegate delClick) {
        labelTitle.gameObject.SetActive(false);
        btnDoubleLine.gameObject.SetActive(true);
        labelTop.text = top;
        labelBottom.text = bottom;
        btnDoubleLine.SetDelegate(delClick);
    }

    public void SetChangeClass(UIEventListener.VoidDelegate delC, UIEventListener.VoidDelegate delB,
        UIEventListener.VoidDelegate delA, UIEventListener.VoidDelegate delS) {
        btnC.SetDelegate(delC);
        btnB.SetDelegate(delB);
        btnA.SetDelegate(delA);
        btnS.SetDelegate(delS);
    }

    public void HideAllPanels() {
        panelCoinShop.Out();
        panelN2OShop.Out();
    }

    void ShowCoinShop(GameObject obj) {
        ShowShop(panelCoinShop, panelN2OShop, ShopInfoManager.ShopType.SHOP_COIN);
    }

    void ShowN2OShop(GameObject obj) {
        ShowShop(panelN2OShop, panelCoinShop, ShopInfoManager.ShopType.SHOP_N2O);
    }

    void ShowShop(DrawerAnimationWidget panel, DrawerAnimationWidget other, ShopInfoManager.ShopType type) {
        // The drawer's child count is the built flag: items are created on the first open only,
        // each with its index and UpdateData, and are reused after that.
        if (panel.transform.childCount == 0) {
            List<ShopInfo> shopInfos = ShopInfoManager.GetShopInfoByShopType(type.ToString());
            for (int i = 0; i < shopInfos.Count; i++) {
                ItemNewStoreGoodsWidget.Create(controller, panel.gameObject, shopInfos[i], i, UpdateData);
            }
        }
        // The other drawer is closed before this one opens, so at most one shop drawer is left
        // sliding in.
        other.Out();
        panel.In();
    }
}
