/*
 * Starts the game on fresh data at a 1280x800 screen, runs five frames, and checks the printed
 * screen ratio, size and preload-scene load.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void Welcome_sets_the_screen_ratio_and_asks_for_the_preload_scene()
    {
        // RunOn takes the screen size before the commands, unlike Run.
        string output = HostRun.RunOn(HostRun.NewData(), "1280x800", "frames 5", "screen");
        Assert.Contains("ratioWidth : 0.9; ratioHeight : 1", output);
        Assert.Contains("ScreenWidth : 1280; ScreenHeight : 800", output);
        Assert.Contains("LoadLevel PreloadScene", output);
    }
}
