/*
 * Holds one car's table references and the player's per-car choices: the selected top-speed level,
 * acceleration level, paint index and lock flag. Each choice is read and written through a
 * PlayerPrefs key made by appending the car's id to a fixed prefix. The stat properties look up
 * this car's upgrade rows in UpgradeInfoData on every read and index them by the stored levels.
 * Each purchase method keeps the caller's UI delegate in delUpdateUI and passes a buy record to
 * BuyInfoModel.Buy. Its success callback unlocks the car or raises a stored level, then calls and
 * clears the delegate; UnlockFail only clears it.
 */
using UnityEngine;

/// <summary>
/// 车信息，
/// 包括车的多个静态显示信息，皮肤信息列表，价格体系等，
/// 以及当前选择的最高速升级级别，加速升级级别，当前皮肤等
/// </summary>
public class CarInfo
{
    private int mId;        //从0开始，画面顺序，跟具体图片名称和钱种类没有直接联系，很多场合是数组下标
    private int mGID;       //画面顺序和花费、资源都有联系，全体通行编号，基本和网络上的gid是同一个编号
    private int mNameStringId;     //车的名称对应的国际化字符串的Id
    private int mClassType;     //车的类型，根据类型的数量，相应去创建他们，比如3A，3B等
    private int mShopInfoId;  //车的购买信息Id ShopInfoData.datas
    private int mTryId;   //试用购买信息Id
    private int mCurrentMaxSpeedLevel;  //当前选择的最高速等级
    private int mCurrentAcceleLevel;    //当前选择的加速等级
    private int mCurrentSelectedPaint;      //当前选择的皮肤

    private string mAlias;
    private bool bIsLocked;         //是否解锁

    private const string CAR_LOCKED = "Car_Locked";     //车是否解锁
    private const string CAR_CURRENT_MAXSPEED_LEVEL = "Car_Current_MaxSpeed_Level";     //车当前选择的最高速度类型
    private const string CAR_CURRENT_ACCELE_LEVEL = "Car_Current_Accele_Level";     //车当前选择的加速等级
    private const string CURRENT_SELECTED_PAINT = "Current_Selected_Paint";     //当前选择的皮肤

    private ShopInfo mShopInfo;     //解锁车需要的道具信息

    /// <summary>
    /// 构造车辆,
    /// 静态信息文本之类的，
    /// 还有用到的Pref的关键字信息
    /// </summary>
    /// <param name="id"></param>
    /// <param name="gid"></param>
    /// <param name="nameStringId"></param>
    /// <param name="classType"></param>
    /// <param name="alias"></param>
    /// <param name="shopInfoId"></param>
    /// <param name="tryId"></param>
    public CarInfo(int id, int gid, int nameStringId,
        int classType, string alias, 
        int shopInfoId, int tryId)
    {
        mId = id;
        mGID = gid;
        mNameStringId = nameStringId;
        mClassType = classType;
        mAlias = alias;
        mShopInfoId = shopInfoId;
        mTryId = tryId;
        // A stored 0, or a missing key (default 0), means locked. For example, car 3 reads the key
        // "Car_Locked3". UnlockCarImmediately is the only method here that writes 1 to it.
        bIsLocked = PlayerPrefs.GetInt(CAR_LOCKED+mId, 0) == 0 ? true : false;
        // With nothing saved, both levels start at 0, the base row of UpgradeInfos.
        mCurrentMaxSpeedLevel = PlayerPrefs.GetInt(CAR_CURRENT_MAXSPEED_LEVEL + mId, 0);
        mCurrentAcceleLevel = PlayerPrefs.GetInt(CAR_CURRENT_ACCELE_LEVEL + mId, 0);
        mCurrentSelectedPaint = PlayerPrefs.GetInt(CURRENT_SELECTED_PAINT + mId, 0);
    }

    /// <summary>
    /// model层，车辆的ID，图片名称用的ID
    /// </summary>
    public int Id
    {
        get
        {
            return mId;
        }
    }

    /// <summary>
    /// 旧系统中的车辆id
    /// </summary>
    public int GID
    {
        get
        {
            return mGID;
        }
    }

    /// <summary>
    /// 车辆的具体名字，根据当前的语言返回
    /// </summary>
    public string CarName
    {
        get
        {
            return i18n.GetString(mNameStringId);
        }
    }

    /// <summary>
    /// 车辆的车种
    /// </summary>
    public ClassInfo ClassType
    {
        get
        {
            return ClassInfoData.datas[mClassType];
        }
    }

    /// <summary>
    /// 车辆的购买信息,
    /// 这里有名字了，所以是实例
    /// </summary>
    public ShopInfo BuyShopInfo
    {
        get
        {
            // On every read this fetches the entry and sets its BuyInfo name and description from
            // the localized templates, formatted with this car's name. mShopInfo only keeps the
            // latest result.
            mShopInfo = ShopInfoData.datas[mShopInfoId];
            mShopInfo.BuyInfo.Name = string.Format(
                i18n.GetString(mShopInfo.GoodNameId), CarName);
            mShopInfo.BuyInfo.Desc = string.Format(
                i18n.GetString(mShopInfo.HintId), CarName);
            return mShopInfo;
        }
    }

    /// <summary>
    /// 车辆的试用购买信息
    /// </summary>
    public ShopInfo TryShopInfo
    {
        get
        {
            return ShopInfoData.datas[mTryId];
        }
    }

    /// <summary>
    /// 获取当前车辆的升级数组
    /// </summary>
    public UpgradeInfo[] UpgradeInfos
    {
        get
        {
            // Scans the first _ID_MAX groups and returns the first whose entry 0 has this car's
            // Id. Index 0 of the returned array is the base level and the last index is the top
            // level, as the Base and Max properties below read it.
            for (int i = 0; i < CarInfoData._ID_MAX; ++i)
            {
                //获取匹配的同车辆id的数组
                if (UpgradeInfoData.datas[i][0].CarId == this.Id)
                {
                    return UpgradeInfoData.datas[i];
                }
            }
            // With no matching group, the properties that index this result throw a
            // NullReferenceException.
            return null;    //找不到的意外情况，应该在编写工具里就提示程序错误挂掉
        }
    }

    /// <summary>
    /// 获取当前选择的最高速度级别
    /// </summary>
    public int CurrentMaxSpeedLevel
    {
        get
        {
            return mCurrentMaxSpeedLevel;
        }
    }

    /// <summary>
    /// 当前升级级别里面的最高速度值
    /// </summary>
    public int CurrentMaxSpeed
    {
        get
        {
            // The stored level is used directly as the array index, so it must stay below
            // UpgradeInfos.Length. The purchase methods check this before buying.
            return UpgradeInfos[mCurrentMaxSpeedLevel].MaxSpeed;
        }
    }

    /// <summary>
    /// 获取当前选择的加速级别
    /// </summary>
    public int CurrentAcceleLevel
    {
        get
        {
            return mCurrentAcceleLevel;
        }
    }

    /// <summary>
    /// 当前加速等级对应的具体值
    /// </summary>
    public int CurrentAccele
    {
        get
        {
            // The acceleration level indexes the same row array as the top-speed level, but
            // independently of it.
            return UpgradeInfos[mCurrentAcceleLevel].Accele;
        }
    }

    /// <summary>
    /// 当前加速等级对应的真实加速值
    /// </summary>
    public float CurrentRealAccele
    {
        get
        {
            return UpgradeInfos[mCurrentAcceleLevel].RealAccele;
        }
    }

    /// <summary>
    /// 当前车辆基础的最高速度
    /// </summary>
    public int BaseMaxSpeed
    {
        get
        {
            return UpgradeInfos[0].MaxSpeed;
        }
    }

    /// <summary>
    /// 当前车辆最大的最高速度
    /// </summary>
    public int MaxMaxSpeed
    {
        get
        {
            // The last row is the top upgrade. For example, with 6 rows this reads
            // UpgradeInfos[5].
            return UpgradeInfos[UpgradeInfos.Length - 1].MaxSpeed;
        }
    }

    /// <summary>
    /// 当前车辆基础的加速值
    /// </summary>
    public float BaseAccele
    {
        get
        {
            return UpgradeInfos[0].Accele;
        }
    }

    /// <summary>
    /// 当前车辆最大的加速值
    /// </summary>
    public float MaxAccele
    {
        get
        {
            return UpgradeInfos[UpgradeInfos.Length - 1].Accele;
        }
    }
    
    /// <summary>
    /// 当前车辆基础的真实加速值
    /// </summary>
    public float BaseRealAccele
    {
        get
        {
            return UpgradeInfos[0].RealAccele;
        }
    }

    /// <summary>
    /// 当前车辆最大的真实加速值
    /// </summary>
    public float MaxRealAccele
    {
        get
        {
            return UpgradeInfos[UpgradeInfos.Length - 1].RealAccele;
        }
    }

    /// <summary>
    /// 是否已解锁
    /// </summary>
    public bool IsLocked
    {
        get
        {
            return bIsLocked;
        }
    }

    public string Alias
    {
        get
        {
            return mAlias;
        }
    }

    /// <summary>
    /// 获取皮肤信息列表
    /// </summary>
    public PaintInfo[] PaintArray
    {
        get
        {
            return PaintInfoManager.GetPaintList(mId);
        }
    }

    /// <summary>
    /// 改变现在选择的绘画，切换到另外一个，需要选择Prefab上进行设置
    /// </summary>
    /// <param name="paintIndex"></param>
    /// <returns></returns>
    public PaintInfo ChangePaint(int paintIndex)
    {
        // A negative index, or one at or past the paint count, resets the choice to paint 0 and
        // saves that. For example, with 4 paints, 4 or -1 gives paint 0, while 2 is saved as 2.
        if (paintIndex >= PaintArray.Length || paintIndex < 0) { //如果出现了超出范围的皮肤数字，临时解决问题
            mCurrentSelectedPaint = 0;
            PlayerPrefs.SetInt(CURRENT_SELECTED_PAINT + mId, 0);
            return PaintArray[0];
        }
        mCurrentSelectedPaint = paintIndex;
        PlayerPrefs.SetInt(CURRENT_SELECTED_PAINT + mId, paintIndex);
        return PaintArray[paintIndex];
    }

    /// <summary>
    /// 获取当前选择的皮肤
    /// </summary>
    /// <returns></returns>
    public PaintInfo GetCurrentSelectedPaint()
    {
        // Reads the stored index straight into the current paint list; ChangePaint is the setter
        // that moves bad indexes back to 0.
        return PaintArray[mCurrentSelectedPaint];
    }
    /// <summary>
    /// 获取当前选择的皮肤
    /// </summary>
    /// <returns></returns>
    public int GetCurrentSelectedPaintIndex()
    {
        return mCurrentSelectedPaint;
    }

    ///解锁
    public void UnlockCar(AbstractController parent, UIEventListener.VoidDelegate delAfterSuccess)
    {
        Debug.Log("!! CarInfo UnlockCar ==========");
        // Stored before Buy so the success callback can find it.
        delUpdateUI = delAfterSuccess;
        // Success runs UnlockCarImmediately and failure runs UnlockFail.
        BuyInfoModel.Buy(this.BuyShopInfo.BuyInfo, parent, UnlockCarImmediately, UnlockFail, false);
    }

    /// <summary>
    /// Refresh callback for the purchase in progress. UpgradeCarMaxSpeed and UpgradeCarAccele
    /// return early while it is set, so only one of those purchases waits at a time.
    /// </summary>
    private UIEventListener.VoidDelegate delUpdateUI;
    /// <summary>
    /// 解锁生效函数
    /// </summary>
    public void UnlockCarImmediately(string msg)
    {
        // A null msg, as CarInfoManager.Init passes, skips the toast.
        if (msg != null) //解锁成功在横向弹出提示
            ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), msg);
        Adjust.BuyCar(mId);
        bIsLocked = false;
        // Writing 1 makes the constructor read this car as unlocked on later runs.
        PlayerPrefs.SetInt(CAR_LOCKED + mId, 1);
        if (delUpdateUI != null)
        {
            delUpdateUI(null);
            delUpdateUI = null;
        }
    }

    /// <summary>
    /// 升级需要星星个数
    /// </summary>
    public int UpgradeCarCurrency
    {
        get
        {
            // Keyed on the top-speed level. It returns the next row's UpgradeBuyInfo cost, or -1
            // at the last row; for example, with 6 rows and level 5 it returns -1.
            if (mCurrentMaxSpeedLevel < UpgradeInfos.Length - 1)
            {
                return UpgradeInfos[mCurrentMaxSpeedLevel+1].UpgradeBuyInfo.Currency;
            }
            return -1;
        }
    }

    /// <summary>
    /// 升级，需要传入调用者，因为UnityAdsController需要用到场景里对应Object的COmponent
    /// </summary>
    public void UpgradeCar(AbstractController parent, UIEventListener.VoidDelegate delAfterSuccess)
    {
        Debug.Log("!! CarInfo UpgradeCar ============");
        if (mCurrentMaxSpeedLevel < UpgradeInfos.Length - 1)
        {
            delUpdateUI = delAfterSuccess;
            // At the last level nothing is bought and delAfterSuccess is never called.
            BuyInfoModel.Buy(UpgradeInfos[mCurrentMaxSpeedLevel + 1].UpgradeBuyInfo, parent, UpgradeImmediately, UnlockFail, false);
        }
    }

    /// <summary>
    /// 升级生效函数，不管查看
    /// </summary>
    public void UpgradeImmediately(string msg)
    {
        Debug.Log("Upgrade Success!");
        ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), msg); //升级成功在横向弹出提示
        UMengConstant.CheckFirstCarUpView();

        // This combined upgrade raises both levels by one, with acceleration capped at the last
        // row. For example, levels (2,5) with 6 rows become (3,5).
        mCurrentMaxSpeedLevel++;
        PlayerPrefs.SetInt(CAR_CURRENT_MAXSPEED_LEVEL+mId, mCurrentMaxSpeedLevel);

        mCurrentAcceleLevel = Mathf.Min(mCurrentAcceleLevel + 1, UpgradeInfos.Length - 1);
        PlayerPrefs.SetInt(CAR_CURRENT_ACCELE_LEVEL + mId, mCurrentAcceleLevel);

        if (delUpdateUI != null)
        {
            delUpdateUI(null);
            delUpdateUI = null;
        }
        // Reports the acceleration level after the change.
        Adjust.UpgradeCar(this.Id, mCurrentAcceleLevel);
    }

    /// <summary>
    /// 升级需要的金划分
    /// </summary>
    public int UpgradeCarMaxSpeedCurrency
    {
        get
        {
            if (mCurrentMaxSpeedLevel < UpgradeInfos.Length - 1)
            {
                // The cost of the next top-speed step comes from that row's MaxSpeedShopInfo; -1
                // means the level is at the last row.
                return UpgradeInfos[mCurrentMaxSpeedLevel+1].MaxSpeedShopInfo.BuyInfo.Currency;
            }
            return -1;
        }
    }

    /// <summary>
    /// 升级最高速。无视类型
    /// </summary>
    public void UpgradeCarMaxSpeed(AbstractController parent, UIEventListener.VoidDelegate delAfterSuccess)
    {
        if (mCurrentMaxSpeedLevel < UpgradeInfos.Length - 1)
        {
            // While another purchase is waiting, this returns without buying and without calling
            // delAfterSuccess.
            if (delUpdateUI != null)
            {
                return;
            }
            delUpdateUI = delAfterSuccess;
            BuyInfoModel.Buy(UpgradeInfos[mCurrentMaxSpeedLevel + 1].MaxSpeedShopInfo.BuyInfo, parent, UpgradeMaxSpeedImmediately, UnlockFail, false);
        }
    }

    public void UpgradeMaxSpeedImmediately(string msg)
    {
        // No bound check here; UpgradeCarMaxSpeed checked the level before starting the purchase.
        mCurrentMaxSpeedLevel++;
        PlayerPrefs.SetInt(CAR_CURRENT_MAXSPEED_LEVEL + mId, mCurrentMaxSpeedLevel);
        if (delUpdateUI != null)
        {
            delUpdateUI(null);
            delUpdateUI = null;
        }
    }

    /// <summary>
    /// 升级加速需要的金划分
    /// </summary>
    public int UpgradeCarAcceleCurrency
    {
        get
        {
            if (mCurrentAcceleLevel < UpgradeInfos.Length - 1)
            {
                // The cost of the next acceleration step comes from that row's AcceleShopInfo; -1
                // at the last row.
                return UpgradeInfos[mCurrentAcceleLevel+1].AcceleShopInfo.BuyInfo.Currency;
            }
            return -1;
        }
    }

    /// <summary>
    /// 升级加速, 无视类型
    /// </summary>
    public void UpgradeCarAccele(AbstractController parent, UIEventListener.VoidDelegate delAfterSuccess)
    {
        if (mCurrentAcceleLevel < UpgradeInfos.Length - 1)
        {
            if (delUpdateUI != null)
            {
                return;
            }
            delUpdateUI = delAfterSuccess;
            BuyInfoModel.Buy(UpgradeInfos[mCurrentAcceleLevel + 1].AcceleShopInfo.BuyInfo, parent, UpgradeAcceleImmediately, UnlockFail, false);
        }
    }

    public void UpgradeAcceleImmediately(string msg)
    {
        // The bound was checked by UpgradeCarAccele before the purchase started.
        mCurrentAcceleLevel++;
        PlayerPrefs.SetInt(CAR_CURRENT_ACCELE_LEVEL + mId, mCurrentAcceleLevel);
        if (delUpdateUI != null)
        {
            delUpdateUI(null);
            delUpdateUI = null;
        }
    }

    

    /// <summary>
    /// The failure callback for every purchase method here. It drops the pending delegate without
    /// calling it, so the early-return guards no longer block a later purchase.
    /// </summary>
    private void UnlockFail(GameObject obj)
    {
        if (delUpdateUI != null)
        {
            delUpdateUI = null;
        }
    }
}
