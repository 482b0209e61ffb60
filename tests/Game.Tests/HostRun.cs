using System;
using System.Diagnostics;
using System.IO;

// Runs the game in the host program as a player would: a fresh process with its own data folder,
// commands on standard input; returns everything it printed.
public static class HostRun
{
    // A fresh data folder; the given PlayerPrefs (int or string values) are written as the phone would keep them.
    public static string NewData(params (string key, object value)[] prefs)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var lines = new System.Text.StringBuilder();
        foreach (var (key, value) in prefs)
            lines.Append(value is int ? "int" : "string").Append('\t').Append(key).Append('\t').Append(value).Append('\n');
        File.WriteAllText(Path.Combine(dir, "PlayerPrefs.txt"), lines.ToString());
        return dir;
    }

    public static string Run(string data, params string[] commands)
    {
        return RunOn(data, "1920x1080", commands);
    }

    public static string RunOn(string data, string screen, params string[] commands)
    {
        return RunEnv(data, screen, new (string, string)[0], commands);
    }

    // The same with more environment variables (e.g. GAME_SERVER_HOST).
    public static string RunEnv(string data, string screen, (string key, string value)[] env, params string[] commands)
    {
        // Host.dll is started from the folder the test assembly runs from.
        var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false
        };
        psi.Environment["GAME_DATA"] = data;
        psi.Environment["GAME_SCREEN"] = screen;
        foreach (var (key, value) in env) psi.Environment[key] = value;
        using (Process p = Process.Start(psi))
        {
            // Both streams are read before any input is written, so a full pipe cannot block the
            // host while the test is still writing.
            var output = p.StandardOutput.ReadToEndAsync();
            var error = p.StandardError.ReadToEndAsync();
            foreach (string command in commands) p.StandardInput.WriteLine(command);
            // The "quit" command and closing the input end the host.
            p.StandardInput.WriteLine("quit");
            p.StandardInput.Close();
            // After three minutes the host and its child processes are killed, and what the host
            // printed so far goes into the exception.
            if (!p.WaitForExit(180000))
            {
                p.Kill(true);
                throw new TimeoutException("host did not end: " + output.Result);
            }
            // Error output is appended after standard output, not interleaved with it.
            return output.Result + error.Result;
        }
    }
}
