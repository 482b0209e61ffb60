// Stands in for the game's server (:9814/d2/<action>) and replay servers (:8666 upload, :8664 download), over TLS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public sealed class Options
{
    public string Host = "127.0.0.1";
    public int Port = 9814, UploadPort = 8666, DownloadPort = 8664;
    public List<int> Black = new List<int>();
    public int[] Tracks = { 22001, 22002 };
    public int MatchHours = 24, ReviewMinutes = 10, AwardDays = 7, AiCount = 5, EntryFee = 200;
    public bool NoSms;
    public string Cert = "gameserver.pem";
    public string Key = "YOUR_KEY", Iv = "YOUR_IV_";   // what Utils.ConvertString2Bytes/ConvertBytes2String pass to DesUtil

    public const string Usage =
@"usage: GameServer [options]
  --host ADDR            address to listen on (127.0.0.1; 0.0.0.0 = all)
  --port N               game server port (9814): POST /d2/<action>, admin GET /admin/...
  --upload-port N        replay upload port (8666): POST /D2-replay_fo/replay?matchId=&userId=&fileName=
  --download-port N      replay download port (8664): GET /replay_fo/<matchId>/<fileName>
  --black ID[,ID..]      black-list these user ids (status -1)
  --tracks GID[,GID..]   track GIDs of the match series (22001,22002); TrackInfoData GIDs 22001..22006
  --match-hours H        length of each match (24)
  --review-minutes M     review time between a match's end and its awards (10)
  --award-days D         how long awards can be collected (7)
  --ai-count N           AI opponents per match start (5)
  --entry-fee N          coin fee of the paying match series (200)
  --no-sms               answer smsSupport with support=false for everyone
  --cert FILE            where each start writes its own TLS certificate, made for --host, for the game to
                         trust (GAME_SERVER_CERT=FILE) (gameserver.pem)
  --key K --iv V         DES key/iv (YOUR_KEY / YOUR_IV_, as the game's Utils)
admin (game port, plain text): /admin/black?userId=N  /admin/unblack?userId=N
  /admin/finish?matchId=N (end now, publish awards)  /admin/state";

    public static Options Parse(string[] args)
    {
        var o = new Options();
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            Func<string> next = () => { if (++i >= args.Length) throw new ArgumentException(a + " needs a value"); return args[i]; };
            Func<int[]> ids = () => next().Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            switch (a)
            {
                case "--host": o.Host = next(); break;
                case "--port": o.Port = int.Parse(next()); break;
                case "--upload-port": o.UploadPort = int.Parse(next()); break;
                case "--download-port": o.DownloadPort = int.Parse(next()); break;
                case "--black": o.Black.AddRange(ids()); break;
                case "--tracks": o.Tracks = ids(); break;
                case "--match-hours": o.MatchHours = Math.Max(1, int.Parse(next())); break;
                case "--review-minutes": o.ReviewMinutes = Math.Max(0, int.Parse(next())); break;
                case "--award-days": o.AwardDays = Math.Max(0, int.Parse(next())); break;
                case "--ai-count": o.AiCount = Math.Max(0, Math.Min(7, int.Parse(next()))); break;
                case "--entry-fee": o.EntryFee = Math.Max(0, int.Parse(next())); break;
                case "--no-sms": o.NoSms = true; break;
                case "--cert": o.Cert = next(); break;
                case "--key": o.Key = next(); break;
                case "--iv": o.Iv = next(); break;
                default: throw new ArgumentException("unknown option " + a);
            }
        }
        if (o.Tracks.Length == 0 || o.Tracks.Length > 10) throw new ArgumentException("--tracks takes 1 to 10 GIDs");
        return o;
    }
}

public static class Program
{
    static Options o;
    static Store store;

    // The game's JSON (fastJSON stand-in): public fields and properties, nulls left out, names as declared.
    static readonly JsonSerializerOptions Json = new JsonSerializerOptions
    {
        IncludeFields = true,
        PropertyNameCaseInsensitive = true,
        NumberHandling = JsonNumberHandling.AllowReadingFromString,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    };

    public static async Task<int> Main(string[] args)
    {
        if (args.Contains("--help") || args.Contains("-h")) { Console.WriteLine(Options.Usage); return 0; }
        try { o = Options.Parse(args); }
        catch (Exception e) when (e is ArgumentException || e is FormatException) { Console.Error.WriteLine(e.Message); Console.Error.WriteLine(Options.Usage); return 2; }
        store = new Store(o);

        IPAddress address = o.Host == "0.0.0.0" || o.Host == "*" ? IPAddress.Any : Dns.GetHostAddresses(o.Host)[0];
        X509Certificate2 cert = Certificate(o.Host, address, o.Cert);
        WebApplicationBuilder builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(k =>
        {
            k.AllowSynchronousIO = true;
            foreach (int port in new[] { o.Port, o.UploadPort, o.DownloadPort }.Distinct())
                k.Listen(address, port, l => l.UseHttps(cert));
        });
        WebApplication app = builder.Build();
        app.Run(ctx => { Handle(ctx); return Task.CompletedTask; });
        try { await app.StartAsync(); }
        catch (IOException e) { Console.Error.WriteLine("cannot listen on {0}: {1}", o.Host, e.Message); return 1; }
        Console.WriteLine("game server https://{0}:{1}/d2/  replay upload :{2}  replay download :{3}  tracks {4}  black-listed [{5}]",
            o.Host, o.Port, o.UploadPort, o.DownloadPort, string.Join(",", o.Tracks), string.Join(",", o.Black));
        await app.WaitForShutdownAsync();
        return 0;
    }

    // A certificate for the host (on all addresses: for this machine's names), new at each start; its public part goes to the file that the game trusts.
    static X509Certificate2 Certificate(string host, IPAddress address, string file)
    {
        var request = new CertificateRequest("CN=" + host, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        IPAddress ip;
        if (address.Equals(IPAddress.Any)) { names.AddIpAddress(IPAddress.Loopback); names.AddDnsName("localhost"); names.AddDnsName(Dns.GetHostName()); }
        else if (IPAddress.TryParse(host, out ip)) names.AddIpAddress(ip); else names.AddDnsName(host);
        request.CertificateExtensions.Add(names.Build());
        X509Certificate2 cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
        File.WriteAllText(file, cert.ExportCertificatePem());
        return cert;
    }

    static void Log(string what, object user, string summary)
    {
        Console.WriteLine("{0:HH:mm:ss} {1} user={2} -> {3}", DateTime.Now, what, user ?? "-", summary);
    }

    static void Handle(HttpContext ctx)
    {
        HttpRequest req = ctx.Request;
        string path = req.Path.ToUriComponent();
        int port = ctx.Connection.LocalPort;
        try
        {
            byte[] body;
            using (var ms = new MemoryStream()) { req.Body.CopyTo(ms); body = ms.ToArray(); }

            if (port == o.Port && path.StartsWith("/d2/"))
                GameAction(ctx, path.Substring(4), body);
            else if (port == o.Port && path.StartsWith("/admin/"))
                Admin(ctx, path.Substring(7));
            else if (port == o.UploadPort && path == "/D2-replay_fo/replay" && req.Method == "POST")
                Upload(ctx, body);
            else if (port == o.DownloadPort && path.StartsWith("/replay_fo/") && req.Method == "GET")
                Download(ctx, path.Substring(11));
            else
            {
                Log(req.Method + " :" + port + path, null, "404");
                Reply(ctx, 404, Encoding.UTF8.GetBytes("not found"));
            }
        }
        catch (Exception e)
        {
            Log(req.Method + " :" + port + path, null, "500 " + e.GetType().Name + ": " + e.Message);
            try { Reply(ctx, 500, Encoding.UTF8.GetBytes(e.Message)); } catch { }
        }
    }

    static void Reply(HttpContext ctx, int code, byte[] data, string type = "text/plain; charset=utf-8")
    {
        ctx.Response.StatusCode = code;
        ctx.Response.ContentType = type;
        ctx.Response.ContentLength = data.Length;
        ctx.Response.Body.Write(data, 0, data.Length);
    }

    // ------------------------------------------------------------------ game actions

    static T Read<T>(string json) { return JsonSerializer.Deserialize<T>(json, Json); }

    /// <summary>The game posts Utils.ConvertString2Bytes(json): UTF-8 of base64(DES-CBC(json)); the answer goes
    /// back the same way and is read with Utils.ConvertBytes2String.</summary>
    static void GameAction(HttpContext ctx, string action, byte[] body)
    {
        if (!Actions.Contains(action))
        {
            Log("/d2/" + action, null, "404 unknown action");
            Reply(ctx, 404, Encoding.UTF8.GetBytes("unknown action"));
            return;
        }
        string json;
        try { json = DesUtil.Decrypt(Encoding.UTF8.GetString(body).Trim().Replace(' ', '+'), o.Key, o.Iv); }
        catch (Exception e)
        {
            // ResponseQueryBase: status 2 = "not correctly encrypted"
            Log("/d2/" + action, null, "status 2, body not decrypted (" + e.GetType().Name + ")");
            Reply(ctx, 200, Encoding.UTF8.GetBytes(DesUtil.Encrypt("{\"status\":2}", o.Key, o.Iv)));
            return;
        }
        object resp;
        object user;
        string summary;
        lock (store)
        {
            Dispatch(action, json, out resp, out user, out summary);
        }
        string answer = JsonSerializer.Serialize(resp, resp.GetType(), Json);
        Log("/d2/" + action, user, summary);
        Reply(ctx, 200, Encoding.UTF8.GetBytes(DesUtil.Encrypt(answer, o.Key, o.Iv)));
    }

    // OnlineController.InterfaceEnum
    static readonly HashSet<string> Actions = new HashSet<string>
        { "user", "userQuery", "record", "recordQuery", "update", "match", "matchNewUser", "getAward", "matchStart", "matchFinish", "matchRank", "smsSupport" };

    static bool Dispatch(string action, string json, out object resp, out object user, out string summary)
    {
        resp = null; user = null; summary = null;
        switch (action)
        {
            case "user":
            {
                var r = Read<RequestUserUpdate>(json);
                ResponseUserUpdate res = store.UpdateUser(r);
                resp = res; user = res.userId;
                summary = (r.id.HasValue ? "profile updated" : "new user") + Status(res.status);
                return true;
            }
            case "update":
            {
                var r = Read<RequestUpdate>(json);
                var res = new ResponseUpdate { status = Store.OK };
                if (r.user != null) { res.user = store.UpdateUser(r.user); res.status = res.user.status; }
                user = res.user != null ? res.user.userId : r.records == null ? null : r.records.Select(x => x.uid).FirstOrDefault();
                // the game pairs response.records[i] with request.records[i]; none are sent back when none were sent
                if (r.records != null) res.records = r.records.Select(x => store.PutRecord(x, res.user == null ? null : res.user.userId)).ToArray();
                resp = res;
                summary = string.Format("{0}{1}, records: {2}", r.user == null ? "no profile change" : "profile " + (r.user.id.HasValue ? "updated" : "created"),
                    Status(res.user == null ? null : res.user.status),
                    res.records == null ? "none" : string.Join(", ", res.records.Select(x => x.status == Store.OK ? "race " + x.raceId : "refused " + x.status)));
                return true;
            }
            case "record":
            {
                var r = Read<EntityRecord>(json);
                ResponseRecordUpdate res = store.PutRecord(r, null);
                resp = res; user = r.uid;
                summary = res.status == Store.OK ? string.Format("level {0} car {1} t={2}: race {3}", r.levelId, r.cid, r.t, res.raceId) : "refused " + res.status;
                return true;
            }
            case "userQuery":
            {
                var r = Read<RequestUserQuery>(json);
                resp = store.QueryUsers(r, out summary); user = r.userId;
                return true;
            }
            case "recordQuery":
            {
                var r = Read<RequestRecordQuery>(json);
                resp = store.QueryRecords(r, out summary); user = r.userId;
                return true;
            }
            case "match":
            {
                var r = Read<RequestAwardRankQuery>(json);
                resp = store.ListMatches(store.Get(r.userId), out summary); user = r.userId;
                return true;
            }
            case "matchNewUser":
            {
                var r = Read<RequestAwardRankUpdate>(json);
                var res = new ResponseAwardRankUpdate { status = Store.OK };
                int? id = r.matchQueryReq == null ? null : r.matchQueryReq.userId;
                // the game hands userUpdateRsp to OnUpdateUserInfoCallback together with userUpdateReq: only answer one that was sent
                if (r.userUpdateReq != null) { res.userUpdateRsp = store.UpdateUser(r.userUpdateReq); id = res.userUpdateRsp.userId; }
                string list;
                res.matchQueryRsp = store.ListMatches(store.Get(id), out list);
                res.status = res.matchQueryRsp.status;
                resp = res; user = id;
                summary = (r.userUpdateReq == null ? "" : (r.userUpdateReq.id.HasValue ? "profile updated, " : "new user, ")) + list;
                return true;
            }
            case "getAward":
            {
                var r = Read<RequestGetAwardQuery>(json);
                resp = store.CollectAward(r, out summary); user = r.userId;
                return true;
            }
            case "matchStart":
            {
                var r = Read<RequestAIInfoQuery>(json);
                resp = store.StartMatch(r, out summary); user = r.userId;
                return true;
            }
            case "matchFinish":
            {
                var r = Read<RequestUploadAwardRankRecode>(json);
                resp = store.FinishMatch(r, out summary); user = r.userId;
                return true;
            }
            case "matchRank":
            {
                var r = Read<RequestMatchRank>(json);
                resp = store.RankMatch(r, out summary); user = r.userId;
                return true;
            }
            case "smsSupport":
            {
                var r = Read<RequestSmsSupport>(json);
                // SMS billing needs a SIM of a Chinese network (IMSI MCC 460) and an SMS pay plugin in the build
                // (Payment.PayWayEnum MM/CU/CT/CM/SK/DL bits).
                bool sim = r.imsi != null && r.imsi.StartsWith("460");
                bool plugin = ((r.pluginId ?? 0) & 0x3F) != 0;
                bool support = !o.NoSms && sim && plugin;
                resp = new ResponseSmsSupport { status = Store.OK, support = support };
                summary = string.Format("support={0} (imsi {1}, pluginId {2}{3})", support, string.IsNullOrEmpty(r.imsi) ? "none" : r.imsi, r.pluginId, o.NoSms ? ", --no-sms" : "");
                return true;
            }
        }
        return false;
    }

    static string Status(int? status) { return status == Store.BLACK ? " (black-listed)" : ""; }

    // ------------------------------------------------------------------ replays

    /// <summary>OnlineController.doUpload: WWWForm.AddBinaryData("recode", bytes) to
    /// POST_URL_RECODE?matchId=&userId=&fileName=; the game only looks at the HTTP status.</summary>
    static void Upload(HttpContext ctx, byte[] body)
    {
        var q = ctx.Request.Query;
        int matchId, userId;
        string fileName = q["fileName"];
        string what = "replay upload " + fileName;
        if (!int.TryParse(q["matchId"], out matchId) || !int.TryParse(q["userId"], out userId) || !SafeName(fileName))
        {
            Log(what, (string)q["userId"], "400 bad matchId/userId/fileName");
            Reply(ctx, 400, Encoding.UTF8.GetBytes("bad matchId/userId/fileName"));
            return;
        }
        byte[] data = FilePart(body, ctx.Request.ContentType);
        string err;
        lock (store) err = data == null || data.Length == 0 ? "no file in the request" : store.PutReplay(matchId, userId, fileName, data);
        if (err != null)
        {
            Log(what, userId, "403 " + err);
            Reply(ctx, 403, Encoding.UTF8.GetBytes(err));
            return;
        }
        Log(what, userId, string.Format("stored {0} bytes for match {1}", data.Length, matchId));
        Reply(ctx, 200, Encoding.UTF8.GetBytes("ok"));
    }

    /// <summary>OnlineController.doDownLoad: GET GET_URL_RECODE/{matchId}/{replayFile}; the game checks the size
    /// against replaySize from matchRank.</summary>
    static void Download(HttpContext ctx, string rest)
    {
        string[] parts = rest.Split('/');
        int matchId;
        string fileName = parts.Length == 2 ? Uri.UnescapeDataString(parts[1]) : null;
        byte[] data = null;
        if (parts.Length == 2 && int.TryParse(parts[0], out matchId) && SafeName(fileName))
            lock (store) data = store.GetReplay(matchId, fileName);
        if (data == null)
        {
            Log("replay download " + rest, null, "404");
            Reply(ctx, 404, Encoding.UTF8.GetBytes("no such replay"));
            return;
        }
        Log("replay download " + rest, null, data.Length + " bytes");
        Reply(ctx, 200, data, "application/octet-stream");
    }

    static bool SafeName(string name)
    {
        return !string.IsNullOrEmpty(name) && name.IndexOfAny(new[] { '/', '\\' }) < 0 && !name.Contains("..");
    }

    /// <summary>The "recode" part of a multipart/form-data body (else its first file part); a body that
    /// is not multipart is taken whole.</summary>
    static byte[] FilePart(byte[] body, string contentType)
    {
        string ct = contentType ?? "";
        int b = ct.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
        if (!ct.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) || b < 0) return body;
        string boundary = ct.Substring(b + 9).Split(';')[0].Trim().Trim('"');
        byte[] open = Encoding.ASCII.GetBytes("--" + boundary);
        byte[] close = Encoding.ASCII.GetBytes("\r\n--" + boundary);
        byte[] first = null;
        int pos = IndexOf(body, open, 0);
        while (pos >= 0)
        {
            int start = pos + open.Length;
            if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;   // closing delimiter
            int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            if (headEnd < 0) break;
            string head = Encoding.UTF8.GetString(body, start, headEnd - start);
            int dataStart = headEnd + 4;
            int next = IndexOf(body, close, dataStart);
            if (next < 0) break;
            byte[] data = body.AsSpan(dataStart, next - dataStart).ToArray();
            if (System.Text.RegularExpressions.Regex.IsMatch(head, "[; ]name=\"?recode\"?(;|\\s|$)")) return data;
            if (first == null && head.Contains("filename=")) first = data;
            pos = next + 2;
        }
        return first;
    }

    static int IndexOf(byte[] hay, byte[] needle, int from)
    {
        int i = from < hay.Length ? hay.AsSpan(from).IndexOf(needle) : -1;
        return i < 0 ? -1 : from + i;
    }

    // ------------------------------------------------------------------ admin

    static void Admin(HttpContext ctx, string what)
    {
        var q = ctx.Request.Query;
        int id;
        string answer;
        lock (store)
        {
            switch (what)
            {
                case "black":
                case "unblack":
                    if (!int.TryParse(q["userId"], out id)) { answer = "userId?"; break; }
                    store.SetBlack(id, what == "black");
                    answer = string.Format("user {0} {1}", id, what == "black" ? "black-listed" : "no longer black-listed");
                    break;
                case "finish":
                    answer = int.TryParse(q["matchId"], out id) ? store.FinishNow(id) : "matchId?";
                    break;
                case "state":
                    answer = JsonSerializer.Serialize(store.Dump(), new JsonSerializerOptions { WriteIndented = true });
                    break;
                default:
                    answer = Options.Usage;
                    break;
            }
        }
        Log("/admin/" + what + ctx.Request.QueryString, (string)q["userId"], what == "state" ? "state dump" : answer);
        Reply(ctx, 200, Encoding.UTF8.GetBytes(answer + "\n"));
    }
}
