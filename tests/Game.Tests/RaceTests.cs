using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The race: the first-run tutorial race, a race from the garage, pause and resume, quit from pause;
// then the rules under them, read off what the host prints. Level 0 is a 3-lap rank race on Track01 (7 AIs);
// the first start runs it (job 2), with the tutorial unless its guide is marked done (LEVEL_11).
public class RaceTests
{
    /// <summary>
    /// HUD labels are printed under this clone's path.
    /// </summary>
    const string Hud = "prefabRaceUI(Clone)/";

    static string FirstRun(params (string, object)[] prefs) => HostRun.NewData(prefs);

    // Level 0 without the tutorial.
    static string FirstRunNoGuide(params (string, object)[] more) =>
        HostRun.NewData(new (string, object)[] { ("LEVEL_11", 1) }.Concat(more).ToArray());

    // The last level of chapter 9 (the last level card the host finds), raced in the car it asks for (car 8).
    static string GarageLevel() => HostRun.NewData(("is_demolevel_finished", 1), ("signin_date_time", DateTime.Now.Date.ToString()),
        ("count_coin", "50000"), ("UnlockChapterLevel8", 5), ("Car_Locked8", 1), ("index_car_item", 8));

    /// <summary>
    /// From the main menu to the start of the garage level's race.
    /// </summary>
    static readonly string[] ToGarageRace = { "frames 60", "click btnOffline", "frames 30", "click imgPrev", "frames 5",
        "click NewItemLevel(Clone)", "frames 30", "click btnMain", "frames 10" };

    static string[] Commands(params string[] commands) => commands;

    /// <summary>
    /// Last throws if no scene line was printed.
    /// </summary>
    static string LastScene(string output) =>
        Regex.Matches(output, "^scene (.*)$", RegexOptions.Multiline).Last().Groups[1].Value.Trim();

    /// <summary>
    /// Repeat(2, "a", "b") gives a, b, a, b.
    /// </summary>
    static string[] Repeat(int times, params string[] commands) =>
        Enumerable.Repeat(commands, times).SelectMany(c => c).ToArray();

    static string[] Then(params string[][] parts) => parts.SelectMany(p => p).ToArray();

    // The values a label showed at each "screen", in order.
    static string[] Label(string output, string path) =>
        Regex.Matches(output, "^label " + Regex.Escape(path) + ": (.*)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value.Trim()).ToArray();

    /// <summary>
    /// This takes the last printed value of the key, so the latest "prefs" dump wins. Last throws
    /// if the key was never printed. Only integer values match, whether stored as int or string.
    /// </summary>
    static int Pref(string output, string key) =>
        int.Parse(Regex.Matches(output, "^pref " + Regex.Escape(key) + @" \((?:int|string)\) = (-?\d+)", RegexOptions.Multiline).Last().Groups[1].Value);

    // The hero's finishing rank, as the result view lists it (the hero's row is highlighted).
    static int HeroRank(string output) =>
        int.Parse(Regex.Match(output, @"label UI Root \(2D\)/labelPlayerIndex\d: \[F0BD15\](\d)\[-\]").Groups[1].Value);

    [Fact]
    public void First_start_runs_the_tutorial_race_and_the_main_menu_follows()
    {
        // The tutorial messages are clicked through one at a time, with a pause between each.
        string output = HostRun.Run(FirstRun(), Then(
            Commands("frames 60", "screen", "click buttonTouch", "wait 6"),
            Repeat(70, "wait 2", "click objMsgBox"),
            Commands("wait 5", "screen", "click btnContinue", "frames 30", "click btnBack", "frames 30", "screen", "prefs")));
        Assert.Contains("[Engine] LoadLevelAsync Track01", output);
        Assert.Contains("label " + Hud + "panelRoot/_RaceTutorial(Clone)/ViewControlSelect/labelTouch", output);
        Assert.Contains("click " + Hud + "panelRoot/_RaceTutorial(Clone)/objMsgBox", output);
        Assert.Contains("pref LEVEL_12 (int) = 1", output);
        Assert.Contains("pref control_way (int) = 1", output);
        Assert.Contains("!! NewResultController AnalyzeResult", output);
        Assert.Contains("[Engine] LoadLevel CommonScene", output);
        Assert.Equal("MainScene", LastScene(output));
    }

    [Fact]
    public void A_race_from_the_garage_loads_counts_down_runs_and_pays_its_rewards()
    {
        // a first race lost against the road side; the result's upgrade hint opens the garage on that level; Start
        string output = HostRun.Run(FirstRunNoGuide(), Then(
            Commands("frames 60", "wait 10"), Repeat(3000, "press rightarrow"),
            Commands("wait 130", "screen", "prefs", "click btnUpload", "frames 30", "screen", "click btnMain", "frames 10", "wait 8", "screen",
                "wait 20", "screen", "wait 120", "screen", "prefs")));
        // Output before the upgrade click belongs to the lost first race; everything after it
        // belongs to the garage race.
        int lost = output.IndexOf("click UI Root (2D)/btnUpload");
        Assert.True(HeroRank(output.Substring(0, lost)) > 3);
        Assert.DoesNotContain("pref count_coin", output.Substring(0, lost)); // nothing paid: the purse was never written
        string garage = output.Substring(lost);
        Assert.Contains("label ViewCar(Clone)/titleBar/labelTop: #79 1 1 City", garage);
        Assert.Contains("[Engine] LoadLevel LoadingScene", garage);
        Assert.Contains("[Engine] LoadLevelAsync Track01", garage);
        Assert.Contains("CarObserverCountDown Enter ----------3", garage);
        string[] times = Label(garage, Hud + "labelTimes0");
        // Two different readings show the race clock running. The message lists every reading on
        // failure.
        Assert.True(times.Length >= 2 && times[0] != times[1], string.Join(" | ", times));
        Assert.Contains("1/3", Label(garage, Hud + "labelLap"));
        int rank = HeroRank(garage);
        Assert.InRange(rank, 1, 3);
        Assert.Contains("label UI Root (2D)/labelBenefitCoin0: +1000", garage);
        Assert.True(Pref(garage, "count_coin") > 10000);
        Assert.Equal(1, Pref(garage, "UnlockChapterLevel0"));
    }

    [Fact]
    public void A_paused_race_resumes_with_a_countdown_and_finishes()
    {
        // the back key on the result screen leaves it standing
        string output = HostRun.Run(FirstRunNoGuide(), "frames 60", "wait 12", "press escape", "frames 3", "screen",
            "wait 5", "screen", "click btnResume", "frames 5", "screen", "wait 130", "screen", "prefs", "press escape", "frames 5", "screen");
        string[] times = Label(output, Hud + "labelTimes0");
        // The first two screens fall inside the pause, so the race clock must not move.
        Assert.Equal(times[0], times[1]);
        Assert.Contains("label NewViewPause(Clone)/btnResume/label", output);
        Assert.Contains("label " + Hud + "resumeCountdown/labelNum: 3", output);
        Assert.Contains("!! NewResultView UpdateResult", output);
        Assert.Equal(1, Pref(output, "UnlockChapterLevel0"));
        Assert.DoesNotContain("[Exception]", output);
        // Both screens taken after the result show its Continue button, so the back key did not
        // close the result.
        Assert.Equal(2, Label(output, "UI Root (2D)/btnContinue/label").Length);
    }

    [Fact]
    public void Quitting_a_race_from_pause_returns_to_the_level_list()
    {
        string output = HostRun.Run(GarageLevel(), Then(ToGarageRace, Commands("wait 12", "click btnPause", "frames 3",
            "click btnQuit", "frames 30", "screen")));
        Assert.Contains("click NewViewPause(Clone)/btnQuit", output);
        Assert.Contains("label ViewLevel(Clone)/", output);
        Assert.Equal("CommonScene", LastScene(output));
    }

    [Fact]
    public void Quitting_the_first_run_race_opens_the_main_menu_and_marks_the_demo_done()
    {
        string output = HostRun.Run(FirstRunNoGuide(), "frames 60", "wait 12", "press escape", "frames 3", "click btnQuit",
            "frames 30", "screen", "prefs");
        Assert.Equal("MainScene", LastScene(output));
        Assert.Equal(1, Pref(output, "is_demolevel_finished"));
    }

    [Fact]
    public void Laps_are_counted_at_the_start_line_and_the_standings_follow_the_distance()
    {
        string output = HostRun.Run(FirstRunNoGuide(), "frames 60", "wait 20", "screen", "wait 35", "screen", "wait 35",
            "screen", "wait 30", "screen");
        // Each lap shows once at the start line. Later screens may repeat 3/3, so only the first
        // three count.
        Assert.Equal(new[] { "1/3", "2/3", "3/3" }, Label(output, Hud + "labelLap").Take(3).ToArray());
        Assert.Single(Regex.Matches(output, "--------------new lap1"));
        Assert.Single(Regex.Matches(output, "--------------new lap2"));
        // the result lists the racers by finishing order: times rise down the list
        float[] finish = Enumerable.Range(0, 8).Select(j => Label(output, "UI Root (2D)/labelTimes" + j).Last())
            .Select(t => Regex.Match(t, @"(\d\d):(\d\d\.\d\d)")).Select(m => int.Parse(m.Groups[1].Value) * 60 + float.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        Assert.Equal(finish.OrderBy(t => t).ToArray(), finish);
        // the HUD's position when the hero crossed the line is its rank in the result
        int rank = HeroRank(output);
        Assert.Equal(rank + "/8", Label(output, Hud + "labelPosition").Last());
    }

    [Fact]
    public void Stars_coins_and_skill_points_follow_the_finishing_rank_and_the_next_level_unlocks()
    {
        string output = HostRun.Run(FirstRunNoGuide(), "frames 60", "wait 130", "screen", "prefs");
        int rank = HeroRank(output);
        Assert.InRange(rank, 1, 3);
        // level 0: first pass 1000 coins, 3/2/1 stars 600/400/200 coins, a new record 300 coins
        int[] starCoins = { 600, 400, 200 };
        // Rank 2, for example, gives 10000 + 1000 + 400 + 300 = 11700. This assumes a new save
        // holds 10000 coins.
        Assert.Equal(10000 + 1000 + starCoins[rank - 1] + 300, Pref(output, "count_coin"));
        // Rank 1 earns 3 stars and rank 3 earns 1.
        Assert.Equal(4 - rank, Pref(output, "LevelUnlockStars0"));
        Assert.Equal(1, Pref(output, "UnlockChapterLevel0"));
        Assert.Contains("label UI Root (2D)/labelBenefitCoin1: +" + starCoins[rank - 1], output);
    }

    [Fact]
    public void Nitro_spends_one_N2O_and_lifts_the_car_past_its_top_speed_for_a_while()
    {
        string output = HostRun.Run(FirstRunNoGuide(), "frames 60", "wait 12", "screen", "click buttonNitro", "frames 2",
            "screen", "wait 3", "screen", "wait 10", "screen", "wait 110", "screen", "prefs");
        string[] count = Label(output, Hud + "itemNitro/labelCount");
        Assert.Equal("x5", count[0]);
        Assert.Equal("x4", count[1]);
        int[] speed = Label(output, Hud + "labelSpeed").Select(int.Parse).ToArray();
        // Screen 3 comes 3 s after the boost and must exceed 221. Screen 4 comes 10 s later, once
        // it has worn off, and must be back at or under 221.
        Assert.True(speed[2] > 221 && speed[3] <= 221, string.Join(",", speed));
        Assert.Equal(4, Pref(output, "count_n2o"));
        Assert.Contains("label UI Root (2D)/labelLap30: #144 1 0", output);
    }

    // A pack ordered there is answered unpaid: the failure dialog opens over the shop; the back key closes the shop only.
    [Fact]
    public void With_no_N2O_left_the_nitro_button_opens_the_N2O_shop_and_the_race_waits()
    {
        string output = HostRun.Run(FirstRunNoGuide(("count_n2o", "0")), "frames 60", "wait 12", "click buttonNitro",
            "frames 2", "screen", "wait 3", "click n2oWidget0", "frames 5", "screen", "click btnCancel", "frames 5", "press escape",
            "frames 10", "screen", "wait 3", "screen", "prefs");
        Assert.Contains("!! NewN2OPauseView Start", output);
        Assert.Contains("label DialogCommon(Clone)/content: #508 #463 30 1", output);
        Assert.DoesNotContain("[Exception]", output);
        Assert.DoesNotContain("NewViewPause", output);
        string[] times = Label(output, Hud + "labelTimes0");
        // The clock stands still while the shop is open and runs again once the back key has
        // closed it.
        Assert.Equal(times[0], times[1]);
        Assert.NotEqual(times[2], times[3]);
        Assert.Equal(0, Pref(output, "count_n2o"));
    }
}
