using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Shop and payment with real money; every order reaches the billing stand-in, which answers unpaid.
public class PayTests
{
    // Job 16 in the host: a chapter too dear for the coins held offers a coin pack; its order goes to the billing SDK,
    // which answers unpaid, and the game shows its own failure dialog with the coins unchanged.
    [Fact]
    public void Coin_pack_for_a_shortfall_is_ordered_and_answered_unpaid()
    {
        // "prefs" runs before and after the confirm. The two coin values must match.
        string output = HostRun.Run(HostRun.NewData(("is_demolevel_finished", 1), ("count_coin", "100")),
            "frames 200", "click btnOffline", "frames 100", "click btnBuyChapter", "frames 5", "prefs",
            "click btnConfirm", "frames 30", "screen", "prefs");
        Assert.Contains("[PayManager] order COIN_4", output);
        Assert.Matches(@"DialogBuyWithCoin\(Clone\)/title: .*#531 1", output);
        string[] coins = Regex.Matches(output, @"pref count_coin \(string\) = (\d+)").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(2, coins.Length);
        Assert.Equal(coins[0], coins[1]);
    }

    // Job 16 paid: only a test's own call makes the stand-in answer paid; the pack's coins come once and pay for the item.
    [Fact]
    public void Coin_pack_answered_paid_grants_its_coins_once() => Isolated.Run(() =>
    {
        Boot();
        int bought = 0;
        BuyInfoModel.Buy(ShopInfoData.datas[54].BuyInfo, null, msg => bought++, null);
        Player.Frame();
        // Only orders placed after this are answered paid.
        UnityEngine.Android.PayManager.AnswerPaidForTest = true;
        Click(Find<DialogBuyWithCoinView>().btnConfirm);
        Frames(10);
        Assert.Equal(1, bought);
        // 100 held, plus the pack's 60000, minus the 8000 the item costs.
        Assert.Equal(100 + 60000 - 8000, GameSettings.CountCoin);
        // One order only: the pack is not ordered twice.
        Assert.Single(UnityEngine.Android.PayManager.Orders);
        Assert.Empty(Player.Errors);
    });

    // Job 17: the first gift bought unpaid grants nothing and shows the failure dialog; answered paid, its coins and N2O come once.
    [Fact]
    public void Gift_grants_its_items_only_when_answered_paid_and_once() => Isolated.Run(() =>
    {
        Boot();
        GiftDialogController gift = ComponentConstant.CreateGiftDialog(73, null, null, null);
        Player.Frame();
        Click(gift.GetComponent<GiftDialogView>().btnConfirm);
        Frames(5);
        // When unpaid, coins, N2O and the got flag all stay as Boot left them.
        Assert.Equal(100, GameSettings.CountCoin);
        Assert.Equal(5, GameSettings.CountN2O);
        Assert.False(ShopInfoData.datas[73].IsGot);
        Assert.StartsWith("#508", Find<DialogCommonView>().content.text);

        UnityEngine.Android.PayManager.AnswerPaidForTest = true;
        Click(gift.GetComponent<GiftDialogView>().btnConfirm);
        Frames(5);
        // The gift's 300000 coins and 70 N2O are added exactly once.
        Assert.Equal(100 + 300000, GameSettings.CountCoin);
        Assert.Equal(5 + 70, GameSettings.CountN2O);
        Assert.True(ShopInfoData.datas[73].IsGot);
        Assert.Empty(Player.Errors);
    });

    // Each plugin reads its channel's cancel code as the game's cancel; any other code stays a failure.
    [Fact]
    public void Plugins_tell_a_cancel_from_a_failure() => Isolated.Run(() =>
    {
        var cancels = new (AbstractPayPlugin plugin, string cancel)[]
        {
            (new PayAnd_MM(), "401"), (new PayAnd_CU(), "3"), (new PayAnd_CM(), "3"), (new PayAnd_QIHOO(), "-1"),
            (new PayAnd_ALIPAY(), "6001"), (new PayAnd_WEIXIN(), "-2"), (new PayAnd_Oppo(), "1004"), (new PayAnd_UC(), "-500"),
            (new PayAnd_GooglePlay(), "1"), (new PayAnd_GooglePlay(), "-1005"),
            (new PayAnd_FREE(), null), (new PayAnd_CT(), null), (new PayAnd_AZ(), null), (new PayAnd_Vivo(), null),
            (new PayAnd_Gionee(), null), (new PayAnd_PY(), null), (new PayAnd_Intouch(), null)
        };
        foreach (var (plugin, cancel) in cancels)
        {
            // -100000000 is the game's cancel. Plugins with no cancel code (null) are checked only
            // on the two lines below.
            if (cancel != null) Assert.Equal(-100000000, plugin.HandleFailedCode(cancel));
            // Any other numeric code passes through unchanged, and a non-numeric one reads as 0.
            Assert.Equal(7, plugin.HandleFailedCode("7"));
            Assert.Equal(0, plugin.HandleFailedCode("x"));
        }

        // The stand-in's "fail#1" is a user's cancel to Google Play: the buyer hears of it and no failure dialog shows.
        Boot();
        // 131072 is the Google Play way, as in the table below.
        SetPayWay(131072);
        try
        {
            int failed = 0;
            BuyInfoModel.Buy(ShopInfoData.datas[0].BuyInfo, null, msg => { }, go => failed++);
            Frames(2);
            Assert.Equal(1, failed);
            Assert.Null(Find<DialogCommonView>());
        }
        finally
        {
            // The platform is restored even if an assert fails, so later tests see
            // PlatformAndroid.
            SetPayWay(null);
        }
    });

    // The pay way picks the shop table, the plugin, and the channel's own pay point for the first coin pack (its first fields).
    [Fact]
    public void Pay_way_picks_the_shop_table_the_plugin_and_its_pay_point() => Isolated.Run(() =>
    {
        Boot();
        ShopInfo[] defaults = ShopInfoData.datas;
        var ways = new (int way, ShopInfo[] table, Type plugin, string order)[]
        {
            (0, defaults, typeof(PayAnd_FREE), "COIN_4|#459 60000|99"), (1, ShopInfoMMData.datas, typeof(PayAnd_MM), "30000928619601"),
            (2, defaults, typeof(PayAnd_CU), "001"), (4, defaults, typeof(PayAnd_CT), "TOOL1"), (8, defaults, typeof(PayAnd_CM), "true|001"),
            (64, ShopInfoQHData.datas, typeof(PayAnd_QIHOO), "01|202827196_10219"), (256, ShopInfoAXData.datas, typeof(PayAnd_ALIPAY), "COIN_4"),
            (512, ShopInfoAXData.datas, typeof(PayAnd_WEIXIN), "COIN_4"), (1024, ShopInfoMIData.datas, typeof(PayAnd_XIAOMI), "com.elmetor.d2.c01"),
            (2048, defaults, typeof(PayAnd_AZ), "COIN_4"), (4096, defaults, typeof(PayAnd_Oppo), "COIN_4"), (8192, defaults, typeof(PayAnd_UC), "COIN_4"),
            (32768, defaults, typeof(PayAnd_Vivo), "COIN_4"), (65536, defaults, typeof(PayAnd_Gionee), "COIN_4"),
            (131072, defaults, typeof(PayAnd_GooglePlay), "g7_spba1805202.coins.99"), (262144, defaults, typeof(PayAnd_PY), "COIN_4"),
            (524288, ShopInfoINData.datas, typeof(PayAnd_Intouch), "5001|40000 Coins|0.6&0.6|$0.6 to buy 40000 Coins"),
            (0x40000000, ShopInfoIOSData.datas, typeof(PayIOS_Appstore), "com.elmetor.d2.coin1")
        };
        try
        {
            foreach (var (way, table, plugin, order) in ways)
            {
                SetPayWay(way);
                // PreparePayChannel replaces datas, so each way starts again from the defaults.
                ShopInfoData.datas = defaults;
                ShopInfoManager.PreparePayChannel();
                Assert.Same(table, ShopInfoData.datas);
                // The first three entries are the coin packs.
                Assert.Equal(table.Take(3), ShopInfoManager.GetShopInfoByShopType("SHOP_COIN"));
                BuyInfoModel.Buy(ShopInfoData.datas[0].BuyInfo, null, msg => { }, null);
                Assert.IsType(plugin, Payment.PayPlugin);
                string[] expected = order.Split('|');
                // Only the leading fields are compared. Orders may carry more fields after them.
                Assert.Equal(expected, UnityEngine.Android.PayManager.Orders.Last().Take(expected.Length));
                Frames(2);
                DialogCommonView failed = Find<DialogCommonView>();
                // The failure dialog is dismissed so it is not found in the next way's check.
                if (failed != null) Click(failed.btnCancel);
                Frames(10);
            }
            Assert.Empty(Player.Errors);
        }
        finally
        {
            // The table, the platform and the pay channel are all restored for the tests that
            // follow.
            SetPayWay(null);
            ShopInfoData.datas = defaults;
            ShopInfoManager.PreparePayChannel();
        }
    });

    // A fresh player past Payment.CancelPay's first 5 seconds, with a panel for dialogs, 100 coins and 5 N2O.
    static void Boot()
    {
        Player.Boot(HostRun.NewData(("is_demolevel_finished", 1)), 1920, 1080);
        Player.Build("PanelRoot [PanelRoot]: UIPanel");
        GameSettings.LoadData();
        GameSettings.CountCoin = 100;
        GameSettings.CountN2O = 5;
        // These 180 frames pass the first 5 seconds of Payment.CancelPay named above.
        Frames(180);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++) Player.Frame();
    }

    static T Find<T>() where T : UnityEngine.Object
    {
        // This returns the last object found, or null when there is none.
        return (T)UnityEngine.Object.FindObjectsOfType(typeof(T)).LastOrDefault();
    }

    static void Click(Component button)
    {
        // With DontRequireReceiver, a button without an OnClick handler does not raise an error.
        button.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    // The device's active pay plugin as PlatformAndroid would report it on that channel (null: back to PlatformAndroid).
    static void SetPayWay(int? way)
    {
        PlatformInterface platform = null;
        if (way != null)
        {
            // DispatchProxy.Create needs an interface and a public, non-sealed proxy type with a
            // parameterless constructor. That is why ChannelPlatform is public.
            platform = DispatchProxy.Create<PlatformInterface, ChannelPlatform>();
            ((ChannelPlatform)(object)platform).payWay = way.Value;
        }
        typeof(PlatformUtil).GetField("platformImp", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, platform);
    }

    public class ChannelPlatform : DispatchProxy
    {
        public int payWay;
        readonly PlatformAndroid android = new PlatformAndroid();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            // Every other call goes to a real PlatformAndroid.
            return method.Name == "Pay_GetActivePluginID" ? payWay : method.Invoke(android, args);
        }
    }
}
