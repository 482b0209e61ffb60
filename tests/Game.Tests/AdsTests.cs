using System;
using Xunit;

// Rewarded video (job 18): the store's cells ask for a video instead of selling, and the game's platform layer
// has none (PlatformUtil.QX_HasVideo, DonotShowAds): no video is asked of the device and nothing is granted.
public class AdsTests
{
    [Fact]
    public void A_store_cell_asks_for_a_video_that_never_comes_and_grants_nothing()
    {
        // Coins are passed as a string because the game keeps them as one, as the pref line
        // checked below shows.
        string output = HostRun.Run(HostRun.NewData(("is_demolevel_finished", 1), ("count_coin", "5000"), ("signin_date_time", DateTime.Now.Date.ToString())),
            "frames 60", "click labelCoin", "frames 10", "click ItemNewStoreGoodsCoin(Clone)", "frames 10", "prefs");
        Assert.Contains("click UIRoot/titleBar/panelCoinShop/ItemNewStoreGoodsCoin(Clone)", output);
        // The balance stays at 5000, so the cell granted nothing.
        Assert.Contains("pref count_coin (string) = 5000", output);
        // No request for a video reaches the device bridge.
        Assert.DoesNotContain("[ILBridge] mediaLoadRewardVideo", output);
        Assert.DoesNotContain("[Exception]", output);
    }
}
