/*
 * Picks the active payment plugin and swaps the shared ShopInfoData.datas table for the catalogue
 * that matches the current pay way. It then groups that table into lists keyed by shop type
 * string. Init records savedPayWay, may set GameSettings.PayWay, and ends by calling
 * PreparePayChannel. PreparePayChannel keeps the table it replaces in saveShopInfo, so
 * RestorePayChannel can put that table back and regroup it. OnSMSPayDisabledChanged switches
 * between the 512 channel and the saved pay way.
 */
using System;
using System.Collections.Generic;

public class ShopInfoManager
{
    public static int savedPayWay;

    public enum ShopType
    {
        SHOP_COIN,		// 金币
        SHOP_N2O,		// 氮气
        SHOP_CAR,		// 车辆
        SHOP_URD,		// 急救包
        SHOP_PNT,		// 油漆
        SHOP_CPT,		// 头像
        SHOP_TKT,		// 狂欢券
        SHOP_GIFT,		// 礼包
        SHOP_HIDE       // 不显示
    }
    /// <summary>
    /// Filled only by PrepareShopInfoDictionary, so lookups return empty lists until a pay channel
    /// has been prepared.
    /// </summary>
    private static Dictionary<string, System.Collections.Generic.List<ShopInfo>> mShopInfoDictionary = new Dictionary<string, System.Collections.Generic.List<ShopInfo>>();

    public static void Init()
    {
        // Kept so OnSMSPayDisabledChanged can reactivate this plugin later.
        savedPayWay = Payment.CurrentPayWay;

        if (Payment.NeedChangePayWay())
        {
            // 根据是否是第一次进入游戏，设置支付方式
            if (GameSettings.IsFirstGame == 1)
            {
                // 1024 is the Xiaomi channel (see PreparePayChannel), so a first game on that
                // channel falls back to PayWay 0.
                if (Payment.Is3rdApplicationExists() && Payment.current3rdPayID != 1024)
                {
                    GameSettings.PayWay = 1;
                }
                else
                {
                    GameSettings.PayWay = 0;
                }
            }

            // On later games PayWay keeps its stored value and is not recomputed.
            if (GameSettings.PayWay == 1)
            {
                Payment.SetActivePlugin(Payment.current3rdPayID);
            }
        }
        else
        {
            // With SMS pay disabled, the 512 (WeChat) channel is activated even when no pay-way
            // change is needed.
            if (Payment.SMSPayDisabled != 0 && Payment.current3rdPayID == 512)
            {
                Payment.SetActivePlugin(Payment.current3rdPayID);
            }
        }
        PreparePayChannel();
    }

    private static void PrepareShopInfoDictionary()
    {
        // The grouping assumes entries of one shop type are contiguous; a type that appears again
        // later makes Add throw on a duplicate key.
        mShopInfoDictionary.Clear();

        int index = 0;
        // If the first entry is not SHOP_COIN, an empty list is stored under SHOP_COIN at the
        // first type change.
        String type = ShopType.SHOP_COIN.ToString();

        List<ShopInfo> shopInfos = new List<ShopInfo>();
        for (; index < ShopInfoData.datas.Length; index++)
        {
            if (type != ShopInfoData.datas[index].ShopType)
            {
                mShopInfoDictionary.Add(type, shopInfos);
                type = ShopInfoData.datas[index].ShopType;
                shopInfos = new List<ShopInfo>();
            }
            shopInfos.Add(ShopInfoData.datas[index]);
            // Flushes the final group. For types [COIN, COIN, N2O] the result is COIN with 2
            // entries and N2O with 1; an empty table adds nothing.
            if (index == ShopInfoData.datas.Length - 1)
            {
                mShopInfoDictionary.Add(type, shopInfos);
            }
        }
    }

    public static List<ShopInfo> GetShopInfoByShopType(String type)
    {
        if (mShopInfoDictionary.ContainsKey(type))
        {
            return mShopInfoDictionary[type];
        }
        else
        {
            return new List<ShopInfo>();
        }
    }

    public static ShopInfo GetSuitedShopInfo(String type, int lackCurrency)
    {
        if (lackCurrency <= 0)
        {
            return null;
        }

        List<ShopInfo> infos = GetShopInfoByShopType(type);
        // The type must have at least one entry, since the last element is read before searching.
        ShopInfo ret = infos[infos.Count - 1];
        for (var i = 0; i < infos.Count; i++)
        {
            // Returns the first entry that covers the shortfall: with amounts [100, 500, 1000] and
            // lackCurrency 300 the result is 500. With 2000, coins return 1000 and other types
            // return null.
            if (infos[i].GoodAmountOrId >= lackCurrency)
            {
                return infos[i];
            }
        }
        if (type == ShopType.SHOP_COIN.ToString())
        {
            return ret;
        }
        return null;
    }

    private static ShopInfo[] saveShopInfo;

    public static void RestorePayChannel()
    {
        if (saveShopInfo != null)
        {
            ShopInfoData.datas = saveShopInfo;
            PrepareShopInfoDictionary();
        }
    }


    public static void PreparePayChannel()
    {
        // Overwritten on every call, so a restore goes back only to the table in place before the
        // latest call.
        saveShopInfo = ShopInfoData.datas;
        // Unlisted pay ways keep the current table but still regroup it.
        switch (Payment.CurrentPayWay)
        {
            case 1:
                ShopInfoData.datas = ShopInfoMMData.datas;
                break;
            case 64:
                ShopInfoData.datas = ShopInfoQHData.datas;
                break;
            case 1073741824:
                ShopInfoData.datas = ShopInfoIOSData.datas;
                break;
            case 256:
                // 支付宝的支付通道
                UMengConstant.CheckFirstIntoAlipay();
                ShopInfoData.datas = ShopInfoAXData.datas;
                break;
            case 512:
                // 微信的支付通道
                UMengConstant.CheckFirstIntoWX();
                ShopInfoData.datas = ShopInfoAXData.datas;
                break;
            case 1024:
                // 小米的支付通道
                ShopInfoData.datas = ShopInfoMIData.datas;
                break;
            case 524288:
                ShopInfoData.datas = ShopInfoINData.datas;
                break;
        }
        PrepareShopInfoDictionary();
    }

    public static void OnSMSPayDisabledChanged()
    {
        if (Payment.current3rdPayID != 512)
        {
            return;
        }
        if (Payment.SMSPayDisabled != 0)
        {
            Payment.SetActivePlugin(Payment.current3rdPayID);
            PreparePayChannel();
        }
        else
        {
            // Falls back to the pay way captured in Init.
            Payment.SetActivePlugin(savedPayWay);
            if (Payment.current3rdPayID == 1024)
            {
                RestorePayChannel();
            }
        }

    }
}
