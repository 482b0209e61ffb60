using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;

// Starts the server stand-in (stubs/GameServer) on the ports the game's code names, at a loopback address of this
// test run's own (so that other runs on this machine don't meet it), and stops it. The game reaches it through
// GAME_SERVER_HOST = Host (one address for the whole run: the game reads it once), and trusts its certificate
// through GAME_SERVER_CERT = Cert.
public sealed class ServerStandIn : IDisposable
{
    public static readonly string Host = "127.0." + new Random().Next(1, 255) + "." + new Random().Next(2, 255);
    public static readonly string Cert = Path.Combine(Path.GetTempPath(), "game-tests-" + Host + ".pem");
    readonly Process process;
    readonly StringBuilder log = new StringBuilder();

    public ServerStandIn(params string[] args)
    {
        var bin = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        DirectoryInfo root = bin;
        while (!Directory.Exists(Path.Combine(root.FullName, "stubs", "GameServer"))) root = root.Parent;
        string dll = Path.Combine(root.FullName, "stubs", "GameServer", "bin", bin.Parent.Name, bin.Name, "GameServer.dll");
        var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --host " + Host + " --cert \"" + Cert + "\" " + string.Join(" ", args))
        {
            RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
        };
        var started = new System.Threading.ManualResetEventSlim();
        process = Process.Start(psi);
        process.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); started.Set(); };
        process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); started.Set(); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        if (!started.Wait(20000) || process.HasExited) { Dispose(); throw new InvalidOperationException("server stand-in did not start: " + Log); }
    }

    public string Log { get { System.Threading.Thread.Sleep(200); lock (log) return log.ToString(); } }

    public string Admin(string what)
    {
        var trusted = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, cert, c, e) => cert.ExportCertificatePem() == File.ReadAllText(Cert) };
        using (var http = new HttpClient(trusted)) return http.GetStringAsync("https://" + Host + ":9814/admin/" + what).Result;
    }

    public void Dispose()
    {
        if (!process.HasExited) process.Kill();
        process.WaitForExit();
    }
}
