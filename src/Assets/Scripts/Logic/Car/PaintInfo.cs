/*
 * Describes one paint option for a car: it converts 0–255 RGB inputs into Unity colors for a
 * swatch, a metal material and a glass material, and keeps a locked flag that persists in
 * PlayerPrefs. The ShopInfo getter builds a fresh shop entry on each read, fills in its name and
 * description, and stores it in mShopInfo. UnlockPaint buys that stored entry, so ShopInfo or
 * IsLocked must be read before it. A successful purchase saves the unlock and calls the stored
 * callback once. A failed purchase only drops the callback.
 */
using UnityEngine;

/// <summary>
/// 游戏中的 Paint 对象。
/// </summary>
public class PaintInfo {
    // 颜色分量最大值
    private const int COLOR_RANGE = 255;

    // 编号
    private int mId;
    private int mGID;
    // 车型
    private int mCarId;
    // 颜色
    private int mPaintNameStringId;
    private int mShopInfoId;
    private Color mColorBlock;

    //---------------------------------------------//
    // 材质名称
    private string mMatMatelPic;
    // 底色
    private Color mMatelColor1;
    // 第二种颜色
    private Color mMatelColor2;
    //---------------------------------------------//
    // 材质名称
    private string mMatGlassPic;
    // 底色
    private Color mGlassColor1;
    // 第二种颜色
    private Color mGlassColor2;
    //---------------------------------------------//

    // points to Unlocked
    private const string PAINT_UNLOCKED = "PaintUnlocked";

    public PaintInfo(int id, int gid, int carId, int paintNameStringId, 
        int colorBlockR, int colorBlockG, int colorBlockB, 
        int matel1R, int matel1G, int matel1B, 
        int matel2R, int matel2G, int matel2B, 
        string matelPic,
        int glass1R, int glass1G, int glass1B, 
        int glass2R, int glass2G, int glass2B, 
        string glassPic,
        int shopId) 
    {
        mId = id;
        mGID = gid;
        mCarId = carId;
        mPaintNameStringId = paintNameStringId;
        // Each 0–255 component is divided by COLOR_RANGE to reach Unity's 0–1 float range, e.g. 51
        // becomes 0.2.
        mColorBlock = new Color((float)colorBlockR / (float)COLOR_RANGE, (float)colorBlockG / (float)COLOR_RANGE, (float)colorBlockB / (float)COLOR_RANGE);
        
        mMatelColor1 = new Color((float)matel1R / (float)COLOR_RANGE, (float)matel1G / (float)COLOR_RANGE, (float)matel1B / (float)COLOR_RANGE);
        mMatelColor2 = new Color((float)matel2R / (float)COLOR_RANGE, (float)matel2G / (float)COLOR_RANGE, (float)matel2B / (float)COLOR_RANGE);
        mMatMatelPic = matelPic;
        
        mGlassColor1 = new Color((float)glass1R / (float)COLOR_RANGE, (float)glass1G / (float)COLOR_RANGE, (float)glass1B / (float)COLOR_RANGE);
        mGlassColor2 = new Color((float)glass2R / (float)COLOR_RANGE, (float)glass2G / (float)COLOR_RANGE, (float)glass2B / (float)COLOR_RANGE);
        mMatGlassPic = glassPic;
        
        mShopInfoId = shopId;
        // check lock
        // if it's not saved then locked, else not locked
        bIsLocked = PlayerPrefs.GetInt(PAINT_UNLOCKED + mId, 0) == 0;
    }
    
    public int Id {
        get {
            return mId;
        }
    }

    public int GID {
        get {
            return mGID;
        }
    }
    
    public int CarId {
        get {
            return mCarId;
        }
    }
    
    public string PaintName {
        get {
            // Resolved through i18n on every read rather than stored.
            return i18n.GetString(mPaintNameStringId);
        }
    }
    
    public string MatelPic {
        get {
            return mMatMatelPic;
        }
    }
    
    public string GlassPic {
        get {
            return mMatGlassPic;
        }
    }
    
    
    public Color ColorBlock {
        get {
            return mColorBlock;
        }
    }
    
    public Color MatelColor1 {
        get {
            return mMatelColor1;
        }
    }
    
    public Color MatelColor2 {
        get {
            return mMatelColor2;
        }
    }
    
    public Color GlassColor1
    {
        get {
            return mGlassColor1;
        }
    }

    public Color GlassColor2
    {
        get
        {
            return mGlassColor2;
        }
    }
    
    // check lock or not
    bool bIsLocked = false;
    public bool IsLocked {
        get {
            // Locked only when no unlock was saved and the shop price currency is nonzero. Reading
            // this also builds a new ShopInfo and replaces mShopInfo.
            return bIsLocked && ShopInfo.BuyInfo.Currency != 0;
        }
    }
    public int GoodID { get { return mShopInfoId; } }
    
    private ShopInfo mShopInfo;
    public ShopInfo ShopInfo { 
        get {
            // A new ShopInfo is built from ShopInfoData on every read and kept in mShopInfo for
            // UnlockPaint. The name and description templates are both filled with the car name
            // joined to the paint name.
            mShopInfo = new ShopInfo(ShopInfoData.datas[mShopInfoId]);
            mShopInfo.BuyInfo.Name = string.Format(i18n.GetString(mShopInfo.GoodNameId), CarInfoManager.GetCarInfoById(mCarId).CarName + PaintName);
            mShopInfo.BuyInfo.Desc = string.Format(i18n.GetString(mShopInfo.HintId), CarInfoManager.GetCarInfoById(mCarId).CarName + PaintName);
            return mShopInfo; 
        } 
    }

    UIEventListener.VoidDelegate delUpdateUI;
    public void UnlockPaint(AbstractController parent, UIEventListener.VoidDelegate delAfterSuccess)
    {
        // delUpdateUI stays set while a purchase is pending, so repeated calls are ignored until
        // success or failure clears it.
        if (delUpdateUI != null) return;
        delUpdateUI = delAfterSuccess;
        // mShopInfo is assigned only by the ShopInfo getter, which IsLocked also reads, so one of
        // them must have been read before this call.
        BuyInfoModel.Buy(mShopInfo.BuyInfo, parent, UnlockPaintImmediately, UnlockFail, false);
    }
    
    public void UnlockPaintImmediately(string msg)
    {
		UMengConstant.CheckFirstCarPaintView();
    	// A null msg skips the toast, but the unlock still happens.
    	if (msg != null) ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), msg);
        // set unlocked
        bIsLocked = false;
        // save isLocked to prefs
        PlayerPrefs.SetInt(PAINT_UNLOCKED + mId, 1);
        
        // The callback is invoked once with null and then cleared, so UnlockPaint can start
        // another purchase.
        if (delUpdateUI != null) {
            delUpdateUI(null);
            delUpdateUI = null;
        }
    }

    private void UnlockFail(GameObject obj)
    {
        // Clearing the callback lets UnlockPaint start again, without unlocking the paint or
        // notifying the caller.
        if (delUpdateUI != null) delUpdateUI = null;
    }
	
}
