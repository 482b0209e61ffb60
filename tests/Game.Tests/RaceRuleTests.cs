/*
 * Every test boots the game from a fresh data folder, then either lays out a small road by hand or
 * loads a level's real race, and steps frames until a condition holds. Race calls Boot before it
 * selects the level, so each race starts from freshly loaded settings. FramesUntil is the shared
 * wait for every check that depends on game time, and each test runs inside Isolated.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The race's rules on the game's classes: laps counted where the distance passes the start line, and a time race
// (level 1: 2 laps, 3/2/1 stars under 90/100/110 s) won by the clock or lost to it.
public class RaceRuleTests
{
    static void Boot()
    {
        Player.SceneTablePath = Path.Combine(AppContext.BaseDirectory, "scenes.txt");
        // A new GUID-named folder under the temp path on each call, so no prefs carry over between
        // tests or between the lap test's two passes.
        Player.Boot(Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")), 1920, 1080);
        GameSettings.LoadData();
    }

    static bool FramesUntil(Func<bool> done, int most)
    {
        // Checks done once more after the loop, so a condition met on the last allowed frame still
        // counts; on timeout it returns false rather than throwing.
        for (int i = 0; i < most && !done(); i++) Player.Frame();
        return done();
    }

    // The level's race loaded straight into its track (as the loading scene would), run until the cars are let go.
    static RaceManager Race(int levelId)
    {
        Boot();
        LevelInfoManager.SetSelectedLevelInfo(levelId);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        VehicleInfo hero = new VehicleInfo(true, "hero", "", CarInfoManager.GetCurrentCarInfo());
        RaceManager.IsNormal = true;
        LoadingController.ReleaseAllResources();
        Player.Build("SleepModeManager: SleepModeManager");
        Player.LoadLevel(RaceManager.StartLevel(RaceConfig.GetLevelConfig(level, hero), hero, 8, false));
        // Joining Player.Errors into the message makes a race that never reaches Racing within
        // 1000 frames report why.
        Assert.True(FramesUntil(() => RaceManager.instance != null && RaceManager.instance.Status == RaceStatus.Racing, 1000),
            string.Join("\n", Player.Errors));
        return RaceManager.instance;
    }

    [Fact]
    public void Laps_count_each_time_the_distance_passes_the_start_line_of_the_loop_either_way() => Isolated.Run(() =>
    {
        foreach (bool reverse in new[] { false, true })
        {
            Boot();
            WMRaceWay way = Player.Build("Road: WMRaceWay").GetComponent<WMRaceWay>();
            // Four sections at the corners of a 100-unit square, so the loop is 4 × 100 = 400
            // long.
            foreach (string corner in new[] { "0,0,0", "100,0,0", "100,0,100", "0,0,100" })
                Player.Build("S @" + corner + ": WMSection").transform.parent = way.transform;
            way.Initialize(reverse);
            Assert.Equal(400f, way.RoadLength, 3);

            var laps = new List<int>();
            var know = new WMRaceWayAwareness(way);
            know.SetLapChangedCallback(lap => laps.Add(lap));
            WMSpawnPointInfo spawn = way.GetSpawnPosition(0);
            know.Locate(spawn.position);
            // The spawn point sits 10 units behind the start line, hence reachCounter -1 and
            // passDistance -10.
            Assert.Equal(-1, know.reachCounter);
            Assert.Equal(-10f, know.passDistance, 3);

            // -10 + 15 = 5 crosses the line: reachCounter becomes 0, but crossing it the first
            // time raises no lap.
            know.Move(15f, know.lateral);
            Assert.Equal(0, know.reachCounter);
            Assert.Empty(laps);
            // 8 × 100 = 800 is two full loops, giving laps 1 and 2; lapDistance stays at (5 + 800)
            // mod 400 = 5.
            for (int i = 0; i < 8; i++) know.Move(100f, know.lateral);
            Assert.Equal(new[] { 1, 2 }, laps);
            Assert.Equal(2, know.currentLap);
            Assert.Equal(5f, know.lapDistance, 3);
        }
    });

    [Fact]
    public void A_time_race_finished_under_the_three_star_time_wins_three_stars() => Isolated.Run(() =>
    {
        RaceManager race = Race(1);
        int coins = GameSettings.CountCoin;
        Assert.True(FramesUntil(() => race.Status == RaceStatus.Stoped, 6000));
        Assert.Equal(RaceConst.RACE_FINISHED_SUCCESS, race.finishedStatus);
        Assert.True(race.racer.register.totalTime < LevelInfoManager.GetSelectedLevelInfo().TimeLimitPassStandard[0]);
        // The coin reward lands some frames after the race stops.
        Assert.True(FramesUntil(() => GameSettings.CountCoin != coins, 200));
        Assert.Equal(3, LevelInfoManager.GetSelectedLevelInfo().UnlockStars);
    });

    [Fact]
    public void A_time_race_still_running_at_the_time_limit_is_lost() => Isolated.Run(() =>
    {
        RaceManager race = Race(1);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        int coins = GameSettings.CountCoin;
        int stars = level.UnlockStars;
        // Top speed capped at 30 with the same acceleration, so the asserts below see the car
        // still short of two laps at the limit.
        race.racer.SetTopSpeed(30f, race.racer.accel100);
        Assert.True(FramesUntil(() => race.Status == RaceStatus.Stoped, 7000));
        Assert.Equal(RaceConst.RACE_FINISHED_NOTIME, race.finishedStatus);
        Assert.True(race.racer.totalTime > level.TimeLimitPassStandard[2]);
        Assert.Equal(RaceConst.RACE_FINISHED_NOTIME, race.racer.register.finishedStatus);
        Assert.False(race.racer.register.isFinishedLaps);
        // 200 frames with no stop condition give any payout time to happen before coins and stars
        // are checked unchanged.
        FramesUntil(() => false, 200);
        Assert.Equal(coins, GameSettings.CountCoin);
        Assert.Equal(stars, level.UnlockStars);
    });
}
