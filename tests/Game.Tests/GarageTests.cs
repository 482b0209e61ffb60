/*
 * Drives the game from outside through HostRun. HostRun takes a save built by Data and a list of
 * steps (frames, clicks, waits, screen and prefs dumps) and returns the printed output, which each
 * test searches for labels, prefs and engine lines. The host tests cover choosing a level, buying
 * a chapter, exam tickets, buying cars, upgrades and paints, and the shortfall dialog. Coin totals
 * in these tests are traced from the starting coins. The later tests skip the menus: most boot a
 * Player on a new folder, build a garage controller and call the chapter, car and paint classes
 * directly, checking prices, caps and the prefs those calls write.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The common scene's jobs: chapters and levels, chapter unlock, exam tickets, the garage; through the host
// from the main menu. Then the rules they rest on, on the game's classes.
public class GarageTests
{
    // Demo level finished, signed in today (no sign-in dialog), the given coins.
    static string Data(int coins, params (string, object)[] more)
    {
        // The coin count is stored as a string pref, which is how the assertions read it back
        // ("count_coin (string)"). The extra prefs go after these three.
        var prefs = new (string, object)[] {
            ("is_demolevel_finished", 1), ("signin_date_time", DateTime.Now.Date.ToString()), ("count_coin", coins.ToString()) };
        return HostRun.NewData(prefs.Concat(more).ToArray());
    }

    // Level view, one page left (from chapter 1 to chapter 9, whose last level is the last item the host finds).
    static readonly string[] ToChapter9 = { "frames 60", "click btnOffline", "frames 30", "click imgPrev", "frames 5" };

    // Exam view on the last exam, its ticket, then the garage for that exam.
    static readonly string[] ToExamGarage = { "frames 60", "click btnExam", "frames 30", "click ItemExam(Clone)/btnExam", "frames 30" };

    /// <summary>
    /// Builds a new array each time, so the shared step lists above are never changed by one test
    /// for another.
    /// </summary>
    static string[] Then(string[] start, params string[] more) => start.Concat(more).ToArray();

    [Fact]
    public void Choosing_an_unlocked_level_opens_the_garage_with_that_level_and_back_leads_to_the_main_menu()
    {
        // UnlockChapterLevel8 holds the index of chapter 9's last open level. With 5 the sixth
        // level, 9-6, is open, which the asserts below see as index_level_item 5 and the title "9
        // 6". Two back clicks lead from the garage to the level view and then to the main menu.
        string output = HostRun.Run(Data(50000, ("UnlockChapterLevel8", 5)),
            Then(ToChapter9, "screen", "click NewItemLevel(Clone)", "frames 30", "screen", "prefs",
                "click titleBar/btnBack", "frames 10", "click titleBar/btnBack", "frames 10", "screen"));
        Assert.Contains("[Engine] LoadLevel CommonScene", output);
        Assert.Contains("label ViewLevel(Clone)/itemGrid/ItemChapter(Clone)/labelTitle: 9 - ", output);
        // Pages count from 0, so chapter 9 is page 8, reached by one step left from page 0.
        Assert.Contains("pref index_level_page (int) = 8", output);
        Assert.Contains("label ViewCar(Clone)/titleBar/labelTop: #79 9 6 Harbor", output);
        Assert.Contains("pref index_level_item (int) = 5", output);
        Assert.Contains("click ViewLevel(Clone)/titleBar/btnBack", output);
        Assert.Contains("[Engine] LoadLevel MainScene", output);
        Assert.Contains("scene MainScene", output);
    }

    [Fact]
    public void Unlocking_a_chapter_takes_its_price_in_coins_and_opens_its_first_level()
    {
        // Buying chapter 9 opens its first level (UnlockChapterLevel8 becomes 0) and costs 38000
        // coins: 50000 - 38000 = 12000, the total that both the pref and the coin label must show.
        string output = HostRun.Run(Data(50000), Then(ToChapter9, "click btnBuyChapter", "frames 10", "screen", "prefs"));
        Assert.Contains("pref UnlockChapterLevel8 (int) = 0", output);
        Assert.Contains("pref count_coin (string) = 12000", output);
        Assert.Contains("label ViewLevel(Clone)/titleBar/labelCoin: 12000", output);
    }

    // Retrying the raced exam buys its ticket again: too few coins left, the result shows the shortfall dialog.
    [Fact]
    public void An_exam_ticket_is_bought_then_the_garage_opens_for_that_exam_and_a_retry_buys_another()
    {
        // With 5000 coins the 4800 ticket leaves 200. The retry needs another 4800, so the
        // shortfall dialog shows 4800 and 4600 (4800 - 200). The last count_coin line must still
        // read 200, so the retry charged nothing.
        string output = HostRun.Run(Data(5000, ("index_exam_item", 8)),
            "frames 60", "click btnExam", "frames 30", "screen", "click ItemExam(Clone)/btnExam", "frames 30", "screen", "prefs",
            "click btnMain", "frames 10", "wait 200", "click btnRetry", "frames 5", "screen", "prefs");
        Assert.Contains("label ViewExam(Clone)/itemGrid/ItemExam(Clone)/labelLevelTicketCurrency: #1824800", output);
        Assert.Contains("pref ExamBuyed62 (int) = 1", output);
        Assert.Contains("pref count_coin (string) = 200", output);
        Assert.Contains("label ViewCar(Clone)/titleBar/labelTop: L-9 ", output);
        Assert.Contains("label DialogBuyWithCoin(Clone)/labelLackCoin: #533 4800 4600", output);
        Assert.DoesNotContain("[Exception]", output);
        Assert.Equal("pref count_coin (string) = 200", output.Split('\n').Last(l => l.StartsWith("pref count_coin")));
    }

    [Fact]
    public void Garage_buys_a_car_upgrades_and_paints_and_the_paint_stays_after_a_restart()
    {
        string data = Data(200000, ("index_exam_item", 8));
        // After the ticket, one upgrade, a car and a paint are bought. The coin trace is 200000 -
        // 4800 - 1000 - 29000 - 79000 = 86200.
        string output = HostRun.Run(data, Then(ToExamGarage, "click btnUpgrade", "frames 5", "click btnNext", "frames 5",
            "click btnMain", "frames 5", "click btnFunction", "click ItemPaint(Clone)", "click btnUnlock", "frames 5", "screen", "prefs"));
        Assert.Contains("pref Car_Current_MaxSpeed_Level0 (int) = 1", output);
        Assert.Contains("pref Car_Current_Accele_Level0 (int) = 1", output);
        Assert.Contains("pref Car_Locked1 (int) = 1", output);
        Assert.Contains("pref PaintUnlocked13 (int) = 1", output);
        Assert.Contains("pref Current_Selected_Paint1 (int) = 6", output);
        // ticket 4800, upgrade 1000, car 29000, paint 79000
        Assert.Contains("pref count_coin (string) = 86200", output);
        Assert.Contains("label ViewCar(Clone)/titleBar/labelCoin: 86200", output);

        // The second run starts from the same data string and buys nothing. It still shows the car
        // name, the paint button's label, the chosen paint and 86200 coins, so the first run's
        // purchases were kept in that data.
        string again = HostRun.Run(data, Then(ToExamGarage, "screen", "prefs"));
        Assert.Contains("label ViewCar(Clone)/labelCarName: #403", again);
        Assert.Contains("label ViewCar(Clone)/containerItemPaint/ItemPaint(Clone)/btnUnlock/label: #426", again);
        Assert.Contains("pref Current_Selected_Paint1 (int) = 6", again);
        Assert.Contains("pref count_coin (string) = 86200", again);
    }

    [Fact]
    public void With_too_few_coins_the_shortfall_dialog_opens_and_nothing_is_bought()
    {
        // level 9-6 asks for car 8 (260000 coins)
        string output = HostRun.Run(Data(50000, ("UnlockChapterLevel8", 5)),
            Then(ToChapter9, "click NewItemLevel(Clone)", "frames 30", "click btnMain", "frames 10", "screen", "prefs"));
        // The dialog shows the price and the shortfall, 260000 - 50000 = 210000. The coins stay at
        // 50000 and no Car_Locked8 pref is written.
        Assert.Contains("label ViewCar(Clone)/DialogBuyWithCoin(Clone)/labelLackCoin: #533 260000 210000", output);
        Assert.Contains("[Toast] 金币不足", output);
        Assert.Contains("pref count_coin (string) = 50000", output);
        Assert.DoesNotContain("pref Car_Locked8", output);
        Assert.Contains("label ViewCar(Clone)/titleBar/labelCoin: 50000", output);
    }

    [Fact]
    public void A_locked_level_cannot_be_chosen()
    {
        // With UnlockChapterLevel8 at 4 the clicked card, the sixth level, is locked. The click is
        // still logged, but no garage view opens and no level index is saved.
        string output = HostRun.Run(Data(50000, ("UnlockChapterLevel8", 4)),
            Then(ToChapter9, "click NewItemLevel(Clone)", "frames 30", "screen", "prefs"));
        Assert.Contains("click ViewLevel(Clone)/itemGrid/ItemChapter(Clone)/NewItemLevel(Clone)", output);
        Assert.DoesNotContain("ViewCar(Clone)", output);
        Assert.DoesNotContain("pref index_level_item", output);
    }

    [Fact]
    public void A_paint_chosen_but_not_bought_falls_back_to_the_first_paint()
    {
        string output = HostRun.Run(Data(50000, ("index_exam_item", 8)),
            Then(ToExamGarage, "click btnFunction", "click ItemPaint(Clone)", "frames 5", "prefs", "click btnFunction", "frames 5", "prefs"));
        // The unbought paint is first saved as car 0's choice 6. The search for choice 0 starts
        // from that point, so the match has to come from the later prefs dump, after the second
        // btnFunction click.
        int chosen = output.IndexOf("pref Current_Selected_Paint0 (int) = 6");
        Assert.True(chosen >= 0);
        Assert.Contains("pref Current_Selected_Paint0 (int) = 0", output.Substring(chosen));
        Assert.DoesNotContain("pref PaintUnlocked6", output);
    }

    // ---------- the rules, on the game's classes ----------

    static AbstractController Boot()
    {
        // A new folder under the temp path for each call, so no two boots share a save folder.
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Player.Boot(dir, 1920, 1080);
        Player.Build("Panel [PanelRoot]: UIPanel");
        // The returned controller is the first argument that the purchase calls in the tests below
        // take.
        return Player.Build("Garage: AbstractController UIPanel").GetComponent<AbstractController>();
    }

    // The level list stops its page swipe under a dialog; each dialog that opens over it gives the swipe back as it closes.
    [Fact]
    public void The_level_pages_swipe_again_once_a_dialog_over_them_closes() => Isolated.Run(() =>
    {
        Player.SceneTablePath = Path.Combine(AppContext.BaseDirectory, "scenes.txt");
        // The scene table path is set before Boot, and the run starts from the Welcome scene on a
        // save with 100 coins.
        Player.Boot(Data(100), 1920, 1080);
        Player.LoadLevel("Welcome");
        Program.Frames(60);
        Program.Click("btnOffline");
        Program.Frames(30);
        // Each pair opens a dialog over the level list and then closes it. The swipe after it must
        // still turn the page.
        foreach (var (open, close) in new[] { ("btnArchive", "btnCloseArchivement"), ("btnBuyChapter", "btnCancel") })
        {
            Program.Click(open);
            Program.Frames(5);
            Program.Click(close);
            Program.Frames(30);
            int page = GameSettings.IndexLevelPage;
            // A drag from x 1500 to x 300 on the same row, begun and ended in separate frames,
            // must move one page on. The pages wrap after the ninth: from page 8 the next is (8 +
            // 1) % 9 = 0.
            Player.Touch(new Touch { phase = TouchPhase.Began, position = new Vector2(1500, 300) });
            Player.Frame();
            Player.Touch(new Touch { phase = TouchPhase.Ended, position = new Vector2(300, 300) });
            Program.Frames(30);
            Assert.Equal((page + 1) % 9, GameSettings.IndexLevelPage);
        }
    });

    [Fact]
    public void Upgrades_cost_the_next_levels_speed_and_acceleration_prices_and_stop_at_the_top() => Isolated.Run(() =>
    {
        AbstractController garage = Boot();
        CarInfo car = CarInfoData.datas[CarInfoData.CAR_PSCH911];
        GameSettings.CountCoin = 1000000;
        int spent = 0;
        // Level 0 is the starting level, so the loop buys levels 1 up to the last. Before each
        // purchase the shown price must equal that next level's speed price plus its acceleration
        // price.
        for (int level = 1; level < car.UpgradeInfos.Length; level++)
        {
            int price = car.UpgradeInfos[level].MaxSpeedShopInfo.PharseCurrency + car.UpgradeInfos[level].AcceleShopInfo.PharseCurrency;
            Assert.Equal(price, car.UpgradeCarCurrency);
            car.UpgradeCar(garage, null);
            spent += price;
            Assert.Equal(level, car.CurrentMaxSpeedLevel);
            Assert.Equal(level, car.CurrentAcceleLevel);
            Assert.Equal(car.UpgradeInfos[level].MaxSpeed, car.CurrentMaxSpeed);
        }
        Assert.Equal(1000000 - spent, GameSettings.CountCoin);
        // Past the last level the price reads -1. A further UpgradeCar must leave both the level
        // and the coins as they were.
        Assert.Equal(-1, car.UpgradeCarCurrency);
        car.UpgradeCar(garage, null);
        Assert.Equal(car.UpgradeInfos.Length - 1, car.CurrentMaxSpeedLevel);
        Assert.Equal(1000000 - spent, GameSettings.CountCoin);
        // The speed level is also written to the prefs under Car_Current_MaxSpeed_Level plus the
        // car's id. For this car its top value is 5.
        Assert.Equal(5, PlayerPrefs.GetInt("Car_Current_MaxSpeed_Level" + car.Id));
    });

    [Fact]
    public void A_chapter_opens_once_for_its_price_and_its_levels_open_one_by_one() => Isolated.Run(() =>
    {
        AbstractController garage = Boot();
        ChapterInfo chapter = ChapterInfoData.datas[ChapterInfoData.CPT_6];
        int first = chapter.LevelInfos[0].Id;
        GameSettings.CountCoin = 100000;
        Assert.True(LevelInfoManager.IsLevelLocked(chapter.Id, first));

        bool opened = false;
        // Buying chapter 6 runs the callback, opens the chapter and charges shop entry 58's price.
        // It opens only the first level: the second stays locked.
        chapter.UnlockChapter(garage, go => opened = true);
        Assert.True(opened);
        Assert.False(chapter.IsLocked());
        Assert.Equal(100000 - ShopInfoData.datas[58].PharseCurrency, GameSettings.CountCoin);
        Assert.False(LevelInfoManager.IsLevelLocked(chapter.Id, first));
        Assert.True(LevelInfoManager.IsLevelLocked(chapter.Id, first + 1));

        // A second purchase of an already open chapter charges nothing.
        chapter.UnlockChapter(garage, null);
        Assert.Equal(100000 - ShopInfoData.datas[58].PharseCurrency, GameSettings.CountCoin);

        // However often UnlockNextLevel is called, the count stops at 6. The level with id first +
        // 5, the sixth, is then open, since the test takes the level ids to be consecutive.
        for (int i = 0; i < 10; i++) chapter.UnlockNextLevel();
        Assert.Equal(6, chapter.CurrentUnlockLevel);
        Assert.False(LevelInfoManager.IsLevelLocked(chapter.Id, first + 5));
    });

    [Fact]
    public void Level_cards_show_their_lock_and_the_stars_won() => Isolated.Run(() =>
    {
        Boot();
        GameObject page = Player.Build("Page: UIPanel");
        ChapterInfo chapter = ChapterInfoData.datas[ChapterInfoData.CPT_8];
        // Opens chapter 8 without going through a purchase, and with it only its first level, as
        // the two cards below show. The first level is then given two stars.
        chapter.UnlockChapterImmidietly(null);
        chapter.LevelInfos[0].UnlockStars = 2;

        // An open card hides its lock, lights as many stars as UnlockStars (two here, the third
        // stays off) and gets a click handler.
        NewItemLevelWidget open = NewItemLevelWidget.Create(page, 0, null, null, chapter.LevelInfos[0], null);
        Assert.False(open.imgLock.gameObject.activeSelf);
        Assert.Equal(new[] { "IconStarEnable", "IconStarEnable" }, open.stars.Take(2).Select(star => star.spriteName));
        Assert.NotEqual("IconStarEnable", open.stars[2].spriteName);
        Assert.NotNull(open.DelClick);

        // The second level is still locked, so its card shows the lock and gets no click handler.
        NewItemLevelWidget locked = NewItemLevelWidget.Create(page, 1, null, null, chapter.LevelInfos[1], null);
        Assert.True(locked.imgLock.gameObject.activeSelf);
        Assert.Null(locked.DelClick);
    });

    [Fact]
    public void The_first_paint_is_free_and_another_unlocks_for_its_price() => Isolated.Run(() =>
    {
        AbstractController garage = Boot();
        PaintInfo[] paints = CarInfoData.datas[CarInfoData.CAR_AUDIR8].PaintArray;
        // Paint 0 is open from the start and paint 3 is not. Buying paint 3 costs its shop entry's
        // BuyInfo.Currency and saves PaintUnlocked plus its id as 1.
        Assert.False(paints[0].IsLocked);
        Assert.True(paints[3].IsLocked);

        GameSettings.CountCoin = 100000;
        int price = paints[3].ShopInfo.BuyInfo.Currency;
        paints[3].UnlockPaint(garage, null);
        Assert.False(paints[3].IsLocked);
        Assert.Equal(1, PlayerPrefs.GetInt("PaintUnlocked" + paints[3].Id));
        Assert.Equal(100000 - price, GameSettings.CountCoin);
        // Buying one paint leaves the next one locked.
        Assert.True(paints[4].IsLocked);
    });
}
