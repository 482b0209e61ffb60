/*
 * Runs the start screen and main menu through HostRun and checks printed prefs and screen dumps:
 * sign-in rewards and streaks, settings, help, achievements, avatar and the escape exit. Later
 * tests boot the engine in a child process and load GameSettings, then test the about label, name
 * checks, level unlocking, records, stars and exam tickets directly. Running the same data folder
 * twice shows which choices are saved.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The start and the main menu's jobs, through the host; then the rules they rest on.
public class MenuTests
{
    /// <summary>
    /// Returns midnight of the day a given number of days back, formatted the same way the sign-in
    /// pref is compared.
    /// </summary>
    static string Day(int daysAgo) => DateTime.Now.Date.AddDays(-daysAgo).ToString();

    // Demo level finished, signed in today: the game goes straight to the main menu.
    static string MenuData(params (string, object)[] more)
    {
        // The three defaults come first and the extra pairs after them. A key given again, such as
        // signin_date_time, is therefore written as a second line after the default.
        var prefs = new (string, object)[more.Length + 3];
        prefs[0] = ("is_demolevel_finished", 1);
        prefs[1] = ("signin_date_time", Day(0));
        prefs[2] = ("hero_name", "Racer");
        more.CopyTo(prefs, 3);
        return HostRun.NewData(prefs);
    }

    [Fact]
    public void Start_reaches_the_main_menu_or_on_a_fresh_phone_the_first_level()
    {
        // With no coin or N2O prefs, the menu shows 10000 coins and 5 N2O.
        string menu = HostRun.Run(MenuData(), "frames 60", "screen");
        Assert.Contains("scene MainScene", menu);
        Assert.Contains("label UIRoot/titleBar/labelCoin: 10000", menu);
        Assert.Contains("label UIRoot/titleBar/labelN2O: 5", menu);
        Assert.Contains("label UIRoot/btnUserInfo/label: Racer", menu);

        // On an empty data folder, the demo level is not finished, so the game loads LoadingScene
        // rather than the main menu.
        string fresh = HostRun.Run(HostRun.NewData(), "frames 60", "screen");
        Assert.DoesNotContain("LoadLevelAsync MainScene", fresh);
        Assert.Contains("LoadLevel LoadingScene", fresh);
    }

    [Fact]
    public void Daily_sign_in_opens_by_itself_gives_the_day_reward_and_not_twice_a_day()
    {
        // A sign-in dated yesterday makes the dialog open by itself. Day 0's reward raises N2O
        // from 5 to 7.
        string data = MenuData(("signin_date_time", Day(1)), ("count_signin", 0));
        string first = HostRun.Run(data, "frames 60", "click btnSignIn", "frames 10", "prefs");
        Assert.Contains("click UIRoot/ViewSignIn(Clone)/btnSignIn", first);
        Assert.Contains("pref count_n2o (string) = 7", first);
        Assert.Contains("pref signin_date_time (string) = " + Day(0), first);
        Assert.Contains("pref login_day_count (int) = 27", first);

        // The first run saved today's date, so a second start on the same folder opens no sign-in
        // dialog.
        string again = HostRun.Run(data, "frames 60", "screen");
        Assert.DoesNotContain("ViewSignIn(Clone)", again);
    }

    [Fact]
    public void Sign_in_keeps_the_seven_day_cycle_and_restarts_after_a_missed_day()
    {
        // Day 7 of an unbroken streak wraps count_signin back to 0, and the streak becomes 7. The
        // 1000 coins bring the balance to 11000.
        string cycle = HostRun.Run(MenuData(("signin_date_time", Day(1)), ("count_signin", 6), ("count_signin_continue", 6)),
            "frames 60", "click btnSignIn", "frames 10", "prefs");
        Assert.Contains("pref count_signin (int) = 0", cycle);
        Assert.Contains("pref count_signin_continue (int) = 7", cycle);
        Assert.Contains("pref count_coin (string) = 11000", cycle);

        // A sign-in three days old breaks the streak: count_signin restarts at 0 and the streak at
        // 1.
        string broken = HostRun.Run(MenuData(("signin_date_time", Day(3)), ("count_signin", 3), ("count_signin_continue", 4)),
            "frames 60", "click btnSignIn", "frames 10", "prefs");
        Assert.Contains("pref count_signin (int) = 0", broken);
        Assert.Contains("pref count_signin_continue (int) = 1", broken);
        Assert.Contains("pref count_coin (string) = 11000", broken);
    }

    [Fact]
    public void Settings_toggles_change_and_stay_after_a_restart()
    {
        string data = MenuData();
        // Each toggle is clicked once from its default, so all four prefs become 0.
        string set = HostRun.Run(data, "frames 60", "click btnSetting", "frames 5",
            "click widgetMusicOn", "click widgetSoundOn", "click widgetGravityOff", "click widgetFirstSightOff", "frames 5", "prefs");
        Assert.Contains("pref music_switch (int) = 0", set);
        Assert.Contains("pref sound_switch (int) = 0", set);
        Assert.Contains("pref control_way (int) = 0", set);
        Assert.Contains("pref drive_view (int) = 0", set);

        // After a restart, each widget shows its opposite state, read back from the saved prefs.
        string again = HostRun.Run(data, "frames 60", "click btnSetting", "frames 5", "screen");
        Assert.Contains("button NewViewSetting(Clone)/widgetMusicOff", again);
        Assert.Contains("button NewViewSetting(Clone)/widgetSoundOff", again);
        Assert.Contains("button NewViewSetting(Clone)/widgetGravityOn", again);
        Assert.Contains("button NewViewSetting(Clone)/widgetFirstSightOn", again);
    }

    [Fact]
    public void Help_shows_questions_and_answers_and_opens_the_settings()
    {
        string output = HostRun.Run(MenuData(), "frames 60", "click btnHelp", "frames 5", "screen", "click btnSetting", "frames 5", "screen");
        // Carriage returns are stripped so that the multi-line label matches on any line-ending
        // style.
        Assert.Contains("label ViewHelp(Clone)/labelHint: #338\n#348\n#339\n#349", output.Replace("\r", ""));
        Assert.Contains("click ViewHelp(Clone)/btnSetting", output);
        Assert.Contains("button NewViewSetting(Clone)/widgetMusicOn", output);
    }

    [Fact]
    public void Achievements_show_the_rank_and_skill_points_and_escape_closes_them()
    {
        string output = HostRun.Run(MenuData(("CurrentArchivementSkillPoint", "1500")),
            "frames 60", "click btnArchive", "frames 5", "screen", "press escape", "frames 5", "screen");
        Assert.Contains("label UIRoot/DialogArchivement(Clone)/labelArchivement: #283 #542", output);
        Assert.Contains("label UIRoot/DialogArchivement(Clone)/labelScore: #291 1500 4000", output);
        // Searches for the screen dump taken after the escape by starting past the achievement
        // score. That dump must no longer list the dialog.
        int escape = output.IndexOf("scene MainScene", output.IndexOf("labelScore"));
        Assert.DoesNotContain("DialogArchivement", output.Substring(escape));
    }

    [Fact]
    public void Profile_drawer_changes_the_avatar_and_it_stays()
    {
        string data = MenuData();
        string set = HostRun.Run(data, "frames 60", "click btnUserInfo", "frames 5", "click ItemAvatar(Clone)", "frames 5", "prefs");
        Assert.Contains("pref avatar_index (int) = 9", set);
        string again = HostRun.Run(data, "frames 60", "prefs");
        Assert.Contains("pref avatar_index (int) = 9", again);
    }

    [Fact]
    public void Escape_on_the_main_menu_exits_through_the_device_bridge()
    {
        string output = HostRun.Run(MenuData(), "frames 60", "press escape", "frames 3");
        Assert.Contains("!! MainController ExitGame", output);
        Assert.Contains("[ILBridge] exit", output);
    }

    /// <summary>
    /// Uses a fresh data folder and loads the saved settings before each direct test.
    /// </summary>
    static void Boot()
    {
        Player.Boot(Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")), 1920, 1080);
        GameSettings.LoadData();
    }

    [Fact]
    public void About_shows_the_version() => Isolated.Run(() =>
    {
        Boot();
        AbstractController about = NewAboutController.Create(null);
        Assert.Equal("#249" + PlatformUtil.Instance.Sys_GetVersionName(), about.GetComponent<NewAboutView>().labelVer.text);
    });

    [Fact]
    public void Name_change_refuses_an_empty_or_invalid_name() => Isolated.Run(() =>
    {
        Boot();
        GameSettings.HeroName = "Racer";
        DrawerAvatar drawer = Player.Build("drawer: DrawerAvatar").GetComponent<DrawerAvatar>();
        // Both an empty name and a word the drawer refuses leave the stored name and the input
        // text unchanged.
        foreach (string refused in new[] { "", "fuck" })
        {
            drawer.input.value = refused;
            drawer.OnSubmit();
            Assert.Equal("Racer", GameSettings.HeroName);
            Assert.Equal("Racer", drawer.input.value);
        }
        drawer.input.value = "Speedy";
        drawer.OnSubmit();
        Assert.Equal("Speedy", PlayerPrefs.GetString("hero_name"));
    });

    [Fact]
    public void Levels_unlock_one_after_another_and_keep_the_best_record_and_stars() => Isolated.Run(() =>
    {
        Boot();
        Assert.False(LevelInfoManager.IsLevelLocked(0, 0));
        // Opening chapter 8 opens only its first level, 48. Each UnlockNextLevel call opens one
        // more.
        ChapterInfoData.datas[8].UnlockChapterImmidietly(null);
        Assert.False(LevelInfoManager.IsLevelLocked(8, 48));
        Assert.True(LevelInfoManager.IsLevelLocked(8, 49));
        LevelInfoManager.UnlockNextLevel(8);
        Assert.False(LevelInfoManager.IsLevelLocked(8, 49));
        Assert.True(LevelInfoManager.IsLevelLocked(8, 50));

        LevelInfo level = LevelInfoManager.GetLevelInfoByLevelId(50);
        // RecordTime keeps the lowest non-negative time: 90 and -1 are ignored, so 80 stays. A
        // later 70 replaces it and is saved as LevelRecordTime50.
        level.RecordTime = 80f;
        level.RecordTime = 90f;
        level.RecordTime = -1f;
        Assert.Equal(80f, level.RecordTime);
        level.RecordTime = 70f;
        Assert.Equal(70f, PlayerPrefs.GetFloat("LevelRecordTime50", 0f));

        // Stars keep the maximum ever set. Setting 2 and then 1 leaves 2, and the total grows by
        // 2.
        int stars = LevelInfoManager.StarCount;
        level.UnlockStars = 2;
        level.UnlockStars = 1;
        Assert.Equal(2, level.UnlockStars);
        Assert.Equal(stars + 2, LevelInfoManager.StarCount);
    });

    [Fact]
    public void An_exam_ticket_is_used_once() => Isolated.Run(() =>
    {
        Boot();
        // A ticket counts as bought until UseExam spends it. The exam id maps to the third level
        // of the exam chapter.
        int exam = Constant.ExamsGIDStart + 2;
        Assert.False(LevelInfoManager.IsExamBuyed(exam));
        LevelInfoManager.BuyExam(exam);
        Assert.True(LevelInfoManager.IsExamBuyed(exam));
        LevelInfoManager.UseExam(exam);
        Assert.False(LevelInfoManager.IsExamBuyed(exam));
        Assert.Equal(LevelInfoManager.GetExamChapter().LevelInfos[2], LevelInfoManager.GetLevelInfoByLevelId(exam));
    });
}
