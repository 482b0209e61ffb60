using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

// Online: sync, leaderboards, the award-rank match and the ghost replay, against the server stand-in
// (each test starts its own and reads its log). Sync goes through the host; the leaderboards and the award rank sit
// behind buttons the game hides, so they run in-process and are reached as the game's code reaches them.
public class OnlineTests
{
    static readonly (string, object)[] Menu = { ("is_demolevel_finished", 1), ("signin_date_time", DateTime.Now.Date.ToString()), ("count_coin", "5000") };

    static string Host(string data, params string[] commands) =>
        HostRun.RunEnv(data, "1920x1080", new[] { ("GAME_SERVER_HOST", ServerStandIn.Host), ("GAME_SERVER_CERT", ServerStandIn.Cert) }, commands);

    [Fact]
    public void Sync_from_the_main_menu_uploads_the_user_and_keeps_the_status_the_server_sends()
    {
        using (var server = new ServerStandIn())
        {
            string output = Host(HostRun.NewData(Menu), "frames 60", "prefs");
            Assert.Contains("pref OL_USERID (int) = 1", output);
            Assert.Contains("pref OL_STATUS (int) = 0", output);
            Assert.Contains("pref OL_COINCOUNT (int) = 5000", output);
            Assert.Contains("pref KEY_SMS_PAY_DISABLED_3RD (int) = 1", output);
            Assert.Contains("/d2/smsSupport user=- -> support=False", server.Log);
            Assert.Contains("/d2/update user=1 -> profile created", server.Log);
        }
    }

    [Fact]
    public void With_the_server_down_sync_takes_the_network_error_path()
    {
        string output = Host(HostRun.NewData(Menu), "frames 60", "prefs");
        Assert.Contains("request User info fail", output);
        Assert.Contains("OnUpdateAllCallback error!", output);
        Assert.DoesNotContain("pref OL_USERID", output);
    }

    [Fact]
    public void A_black_listed_user_is_told_so_and_the_game_stops_syncing()
    {
        using (var server = new ServerStandIn("--black", "1"))
        {
            string data = HostRun.NewData(Menu);
            Assert.Contains("pref OL_STATUS (int) = -1", Host(data, "frames 60", "prefs"));
            Host(data, "frames 60");
            string log = server.Log;
            Assert.Contains("/d2/update user=1 -> profile created (black-listed)", log);
            Assert.Single(log.Split('\n'), l => l.Contains("/d2/update"));
        }
    }

    // ---------- in-process: the game runs in this test's process, its output kept ----------

    sealed class Game : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;

        // Boots the game at its first scene on a fresh phone with these prefs and runs it to the main menu.
        // The device stand-in has no channel id (Payment.GetWMChannelID is ""): the game's match requests parse one,
        // so the phone here reports the channel the game's editor platform reports.
        public Game(params (string, object)[] prefs)
        {
            Environment.SetEnvironmentVariable("GAME_SERVER_HOST", ServerStandIn.Host);
            Environment.SetEnvironmentVariable("GAME_SERVER_CERT", ServerStandIn.Cert);
            Console.SetOut(output);
            Player.SceneTablePath = Path.Combine(AppContext.BaseDirectory, "scenes.txt");
            Player.Boot(HostRun.NewData(prefs), 1920, 1080);
            typeof(Payment).GetField("wmChannelID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, "1111");
            Player.LoadLevel("Welcome");
            Frames(60);
        }

        public string Output { get { Console.Out.Flush(); return output.ToString(); } }

        public void Frames(int n) { Program.Frames(n); }

        // As the host's click (the last active object of that name or path), then a frame.
        public void Click(string name)
        {
            Program.Click(name);
            Frames(1);
        }

        // A button the game wired and then hid: its click delegate, as a press would fire it.
        public void ClickHidden(string name)
        {
            Console.WriteLine("click (hidden) " + name);
            Player.Roots().SelectMany(r => r.GetComponentsInChildren<Transform>(true)).Last(t => t.name == name)
                .GetComponent<UIEventListener>().onClick(null);
        }

        // As the host's screen; returns what it printed.
        public string Screen()
        {
            int from = Output.Length;
            Program.Screen();
            return Output.Substring(from);
        }

        public void Dispose() { Console.SetOut(console); }
    }

    // What the result screen sends after a match race: the result (matchFinish), then, when the server asks for it,
    // the replay file. The replay is one a race recorded (recording is off in the game: RaceGhostManager.NeedPlayBack).
    static void FinishMatch(Game game, float seconds)
    {
        object answer = null;
        OnlineController.Instance.UploadMatchRecode((req, res, error) => answer = res, 3, 2, seconds);
        game.Frames(20);
        File.WriteAllBytes(Playback.Filepath, Replay());
        OnlineController.Instance.UploadRecodeFile((req, res, error) => Console.WriteLine("upload error " + error), ((ResponseAwardRankRecode)answer).recordPath);
        game.Frames(20);
    }

    // A recorded race as Playback writes it: head (cars, track GID, direction, laps, lap times), each car's GID, paint,
    // top speed and name, frames of every car's place, then "END".
    static byte[] Replay(int hideLastCarAt = -1)
    {
        var head = new MemoryStream();
        var w = new BinaryWriter(head);
        w.Write((byte)2); w.Write(22001); w.Write((byte)1); w.Write((byte)2); w.Write(30.5f); w.Write(31f); w.Write(0f);
        foreach (string name in new[] { "Blaze", "Racer" })
        {
            w.Write(30001); w.Write(0); w.Write(200f);
            w.Write(Encoding.Unicode.GetBytes(name.PadRight(25, '\0')));
        }
        for (int f = 0; f < 100; f++)
        {
            w.Write(f * 0.03f);
            for (int car = 0; car < 2; car++)
            {
                bool hidden = car == 1 && f == hideLastCarAt;
                w.Write((byte)(hidden ? 0 : 128)); w.Write(f * 2f); w.Write(0f); w.Write(car * 4f);
                if (!hidden) { w.Write(0f); w.Write(0f); w.Write(0f); w.Write((ushort)9000); w.Write((byte)0); }
            }
            w.Write((byte)0); w.Write((byte)0); w.Write((byte)0); w.Write((ushort)(f * 100)); w.Write((byte)0);
        }
        w.Write(Encoding.Unicode.GetBytes("END\0\0"));
        return head.ToArray();
    }

    [Fact]
    public void Award_rank_lists_matches_takes_the_fee_starts_against_server_AIs_and_pays_out_the_award() => Isolated.Run(() =>
    {
        using (var server = new ServerStandIn())
        using (var game = new Game(Menu))
        {
            game.ClickHidden("btnAwardRank");
            game.Frames(30);
            string list = game.Screen();
            Assert.Contains("ItemAwardRank(Clone)/labelRoadName: #238 City 2 #92", list);
            Assert.Contains("ItemAwardRank(Clone)/labelCost: #242 200", list);
            Assert.Contains("ItemAwardRank(Clone)/rankItems0/award: 3000 Coins", list);
            game.Click("imgNext");
            game.Click("btnStart");
            game.Frames(60);
            string garage = game.Screen();
            Assert.Contains("label ViewCar(Clone)/titleBar/labelCoin: 4800", garage);
            Assert.Contains("label ViewCar(Clone)/titleBar/labelTop: Cup 2", garage);
            game.Click("btnNext");
            game.Click("btnMain");
            game.Frames(60);
            Assert.Contains("[Engine] LoadLevelAsync Track02", game.Output);
            Assert.Equal(5, AwardRankManager.CurrentAIInfo.aiList.Count);

            // the race runs to its end; the result screen sends the result, and the server asks for the replay,
            // which the game has not recorded (RaceGhostManager.NeedPlayBack): its error dialog says so
            int matchId = AwardRankManager.CurrentEntity.matchId.Value;
            for (int i = 0; i < 200 && !server.Log.Contains("/d2/matchFinish"); i++) game.Frames(50);
            game.Frames(10);
            Assert.Contains("NewResultView OnUploadCallback", game.Output);
            Assert.Contains("label DialogCommon(Clone)/content: ", game.Screen());
            server.Admin("finish?matchId=" + matchId);
            SceneConstant.ShowCommonScene(3);
            game.Frames(30);
            game.Click("titleBar/btnBack");
            game.Frames(30);
            game.ClickHidden("btnAwardRank");
            game.Frames(30);
            Assert.Contains("ItemAwardRank(Clone)/labelBtnText: #216", game.Screen());
            game.Click("btnStart");
            game.Frames(30);
            Assert.Contains("label ViewAwardRank(Clone)/titleBar/labelCoin: 7800", game.Screen());
            Assert.Equal(1, PlayerPrefs.GetInt(matchId + " writeAwardInfo"));

            string log = server.Log;
            Assert.Contains("/d2/match user=1 -> 4 matches", log);
            Assert.Contains("/d2/matchStart user=1 -> match " + matchId + ": 5 AIs", log);
            Assert.Contains("/d2/matchFinish user=1 -> match " + matchId + ": time ", log);
            Assert.Contains("new best, rank 1/1, upload u1_1.z7", log);
            Assert.Contains("/d2/getAward user=1 -> match " + matchId + ": rank 1 collects 3000 Coins", log);
        }
    });

    [Fact]
    public void Ghost_replay_is_downloaded_from_the_match_ranks_and_raced_against() => Isolated.Run(() =>
    {
        using (var server = new ServerStandIn())
        using (var game = new Game(Menu))
        {
            game.ClickHidden("btnAwardRank");
            game.Frames(30);
            AwardRankManager.CurrentEntity = AwardRankManager.Instance.GetCurrentEntity();
            OnlineController.Instance.GetMatchStartInfo((req, res, error) => { });
            game.Frames(20);
            FinishMatch(game, 61.5f);
            File.Delete(Playback.Filepath);
            game.Click("titleBar/labelTitle");
            game.Frames(30);
            Assert.Contains("ViewAwardRankOnline(Clone)/tblAwarkRank/tableWidget/scrollView/0/", game.Screen());
            game.Click("0_7");
            game.Frames(30);
            Assert.True(File.Exists(Playback.Filepath));
            Assert.Equal(Replay(), File.ReadAllBytes(Playback.Filepath));
            Assert.Contains("[Engine] LoadLevel Track01", game.Output);
            Assert.False(RaceManager.IsNormal);
            Assert.Contains("replay download " + AwardRankManager.CurrentEntity.matchId + "/u1_1.z7 user=- -> ", server.Log);
        }
    });

    // A distant computer car is recorded hidden, with its place only; the hero's bytes follow the last car all the same.
    [Fact]
    public void A_replay_whose_last_car_was_hidden_reads_the_next_frames_at_their_place() => Isolated.Run(() =>
    {
        using (var game = new Game(Menu))
        {
            File.WriteAllBytes(Playback.Filepath, Replay(0));
            var playback = new Playback();
            playback.PlayReset();
            var frame = new System.Collections.ArrayList();
            var nitros = new System.Collections.ArrayList();
            playback.ReadRecodeBody(2, 0f, ref frame, ref nitros, false);
            Assert.True(((PBData)frame[1]).Hide);
            playback.ReadRecodeBody(2, 0.05f, ref frame, ref nitros, false);
            Assert.Equal(new Vector3(2f, 0f, 0f), ((PBData)frame[0]).World);
            Assert.Equal(1f, ((PBData)frame[1]).CurrentSpeed);
        }
    });

    [Fact]
    public void Leaderboards_fill_from_the_server_and_a_garbled_answer_takes_the_server_error_path() => Isolated.Run(() =>
    {
        using (var game = new Game(Menu))
        {
            using (var server = new ServerStandIn())
            {
                game.Frames(10);
                ViewOnline.Show(null, null, ViewOnline.TabEnum.Skill);
                game.Frames(20);
                Assert.Contains("ViewOnline(Clone)/tabWidget/pages0/tabContent/tableWidget/scrollView/0/ItemTableCellStr(Clone): [FFFF00]1[-]", game.Screen());
                game.Click("pages1/tabTitle");
                game.Frames(20);
                Assert.Contains("ViewOnline(Clone)/tabWidget/pages1/tabContent/tableWidget/scrollView/0/ItemTableCellStr(Clone): [FFFF00]1[-]", game.Screen());
                Assert.Contains("/d2/userQuery user=1 -> skill board: 1 users, me #0", server.Log);
                Assert.Contains("/d2/userQuery user=1 -> wealth board: 1 users, me #0", server.Log);
            }
            // a server that answers with another key: the game cannot read the answer
            using (var server = new ServerStandIn("--key", "OTHERKEY"))
            {
                game.Click("pages2/tabTitle");
                game.Frames(20);
                string screen = game.Screen();
                Assert.Contains("JSON.ToObject Exception", game.Output);
                Assert.Contains("DialogCommon(Clone)/title: #24", screen);
                Assert.Contains("DialogCommon(Clone)/content: #26", screen);
                Assert.Contains("/d2/recordQuery user=- -> status 2, body not decrypted", server.Log);
            }
        }
    });
}
