/*
 * Sets up the resume button and title, then binds each widget in n2oWidget to the shop entry of
 * type SHOP_N2O at the same index. It relies on delResume and parentController, which
 * NewN2OPauseController assigns before this Start runs.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class NewN2OPauseView : AbstractView
{
    public LabelButtonWidget btnResume;    

    public ItemNewStoreGoodsWidget[] n2oWidget;

    public AbstractController parentController;
    
    public UIEventListener.VoidDelegate delResume;
    public UILabel labelTitle;

    private GameObject soundBackground;
    private bool bMusicOn = true;
    private bool bSoundOn = true;

	// Use this for initialization
	void Start()
	{
        Debug.Log("!! NewN2OPauseView Start =====");
        btnResume.SetDelegate(delResume);
        btnResume.SetLabel(123);
        labelTitle.text = i18n.GetString(129);

        Init();
	}

    void Init()
    {       
        List<ShopInfo> n2oInfo = ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_N2O.ToString());
        
        for (int i = 0; i < n2oWidget.Length; i++)
        {
            // Widget i gets entry i. The shop list must therefore hold at least as many entries as
            // there are widgets, or the list indexer throws.
            n2oWidget[i].Init(parentController, n2oInfo[i], i, delResume);
        }
    }
}
