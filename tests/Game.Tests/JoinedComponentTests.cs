using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// First-commit components joined where the game runs them.
public class JoinedComponentTests
{
    // Level 1 (the second card) is a 2-lap time race: the HUD's ten-second countdown is hidden until the time left
    // drops under ten seconds, shows the added time at a checkpoint, and leaving the track raises nothing.
    [Fact]
    public void A_time_race_shows_its_ten_second_countdown_only_near_the_end_of_the_time()
    {
        string data = HostRun.NewData(("is_demolevel_finished", 1), ("signin_date_time", DateTime.Now.Date.ToString()),
            ("UnlockChapterLevel0", 1));
        // "#2" picks the second level card, level 1.
        string[] race = { "frames 60", "click btnOffline", "frames 30", "click NewItemLevel(Clone)#2", "frames 30", "click btnMain", "frames 10" };
        // This gives sixty "wait 2" and "screen" pairs, so sixty screens are taken during the
        // race.
        string[] screens = Enumerable.Repeat(new[] { "wait 2", "screen" }, 60).SelectMany(c => c).ToArray();
        string output = HostRun.Run(data, race.Concat(screens).Concat(new[] { "wait 40", "click btnContinue", "frames 30", "screen" }).ToArray());

        Assert.Contains("[Engine] LoadLevelAsync Track02", output);
        // Splitting on the scene line gives one part per screen; only screens taken on the track
        // are kept.
        string[] shots = output.Split("\nscene ").Skip(1).Where(s => s.StartsWith("Track02")).ToArray();
        const string sec = "label prefabRaceUI(Clone)/label10sCountDown/labelSec: ";
        // The countdown is hidden at the start of the race.
        Assert.DoesNotContain(sec, shots[0]);
        string[] shown = shots.SelectMany(s => Regex.Matches(s, "^" + Regex.Escape(sec) + "(.*)$", RegexOptions.Multiline))
            .Select(m => m.Groups[1].Value.Trim()).ToArray();
        Assert.Contains(shown, s => int.TryParse(s, out int n) && n < 10);
        Assert.Contains(shown, s => s.StartsWith("时间 +"));
        // The countdown appears in fewer than half the screens, which shows it only appears near
        // the end.
        Assert.True(shown.Length < shots.Length / 2, string.Join(" | ", shown));
        Assert.Contains("[Engine] LoadLevel CommonScene", output);
        Assert.DoesNotContain("[Exception]", output);
    }
}
