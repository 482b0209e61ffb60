// Stands in for the game's server and replay server: users, records, matches, ranks and replays, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

public sealed class User
{
    public int Id;
    public string Name, Imei, Imsi, Phone, RealName, Sign, UmengChannel, WmChannel, Mac, Gsm;
    public int Icon, Skill, Star, Exam, Coin, N2O, Wealth, SmsPay, ThirdPay, Ver;
    public int[] CarIds, PaintIds;

    public string DisplayName { get { return string.IsNullOrEmpty(Name) ? "Player" + Id : Name; } }
    public int BestCar { get { return CarIds != null && CarIds.Length > 0 ? CarIds.Max() : Store.FirstCar; } }
}

public sealed class Record
{
    public int Id, Uid, LevelId, CarId, Time, N2O, Crash;
}

public sealed class Entry
{
    public int UserId, Time, CarId, CarLevel, CarPaint, N2O, Crash, Attempts;
    public long Seq;
    public string ReplayFile, PendingFile;
    public int ReplaySize;
}

public sealed class Match
{
    public int Id, Series, TrackId, Laps, Dir, CostType, CostValue;
    public long Begin, End, Publish;   // unix ms; Publish = when the awards are published (end of review)
    public readonly Dictionary<int, Entry> Best = new Dictionary<int, Entry>();
    public readonly HashSet<int> Started = new HashSet<int>();
    public readonly HashSet<int> Collected = new HashSet<int>();
}

public sealed class Prize
{
    public int Rank, Gid, Num;
    public string Text;
}

public sealed class Store
{
    public const int FirstCar = 30001, LastCar = 30016;   // CarInfoData GIDs
    public const int GoodsCoin = 40001, GoodsN2O = 40004;  // the award GIDs EntityAwardRank.SetPrefabValue grants
    public const int AwardTypeGoods = 4;
    // OnlineController.Error
    public const int OK = 0, BLACK = -1, INVALID_USERID = -2, INVALID_MATCHID = -3, MATCH_FINISHED = -4, NO_MATCH = -5, ALREADY_AWARD = -6, SERVER_ERROR = 1;

    static readonly Prize[] Prizes =
    {
        new Prize { Rank = 1, Gid = GoodsCoin, Num = 3000, Text = "3000 Coins" },
        new Prize { Rank = 2, Gid = GoodsCoin, Num = 2000, Text = "2000 Coins" },
        new Prize { Rank = 3, Gid = GoodsN2O, Num = 10, Text = "10 N2O" },
    };
    static readonly string[] AiNames = { "Blaze", "Viper", "Nova", "Raven", "Bolt", "Shadow", "Comet", "Falcon", "Jet", "Storm" };

    readonly Options o;
    readonly Dictionary<int, User> users = new Dictionary<int, User>();
    readonly Dictionary<(int uid, int level, int car), Record> records = new Dictionary<(int, int, int), Record>();
    readonly Dictionary<int, Match> matches = new Dictionary<int, Match>();
    readonly Dictionary<string, (int userId, byte[] data)> replays = new Dictionary<string, (int, byte[])>();
    readonly HashSet<int> black;
    int nextUserId = 1, nextRaceId = 1;
    long seq;

    public Store(Options options)
    {
        o = options;
        black = new HashSet<int>(o.Black);
    }

    public static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); } }

    // ---------------------------------------------------------------- users

    public bool IsBlack(int id) { return black.Contains(id); }
    public void SetBlack(int id, bool on) { if (on) black.Add(id); else black.Remove(id); }

    /// <summary>The user with this id. The server keeps nothing between runs, so an id it did not
    /// hand out itself (a client from an earlier run) is taken on as it is.</summary>
    public User Get(int? id)
    {
        if (!id.HasValue || id.Value <= 0) return null;
        User u;
        if (!users.TryGetValue(id.Value, out u))
        {
            u = new User { Id = id.Value };
            users[u.Id] = u;
            nextUserId = Math.Max(nextUserId, u.Id + 1);
        }
        return u;
    }

    /// <summary>Applies a RequestUserUpdate (only the fields the game saw change are set) and
    /// hands out an id to a new user.</summary>
    public ResponseUserUpdate UpdateUser(RequestUserUpdate r)
    {
        User u = r.id.HasValue ? Get(r.id) : null;
        if (u == null)
        {
            u = new User { Id = nextUserId++ };
            users[u.Id] = u;
        }
        if (r.name != null) u.Name = r.name;
        if (r.icon.HasValue) u.Icon = r.icon.Value;
        if (r.imei != null) u.Imei = r.imei;
        if (r.imsi != null) u.Imsi = r.imsi;
        if (r.phonenum != null) u.Phone = r.phonenum;
        if (r.skillPoint.HasValue) u.Skill = r.skillPoint.Value;
        if (r.starCount.HasValue) u.Star = r.starCount.Value;
        if (r.examPassCount.HasValue) u.Exam = r.examPassCount.Value;
        if (r.carIds != null) u.CarIds = r.carIds;
        if (r.coinCount.HasValue) u.Coin = r.coinCount.Value;
        if (r.n2oCount.HasValue) u.N2O = r.n2oCount.Value;
        if (r.paintIds != null) u.PaintIds = r.paintIds;
        if (r.smsPay.HasValue) u.SmsPay = r.smsPay.Value;
        if (r.thirdPay.HasValue) u.ThirdPay = r.thirdPay.Value;
        if (r.wealth.HasValue) u.Wealth = r.wealth.Value;
        if (r.sign != null) u.Sign = r.sign;
        if (r.umengChannel != null) u.UmengChannel = r.umengChannel;
        if (r.wmChannel != null) u.WmChannel = r.wmChannel;
        if (r.mac != null) u.Mac = r.mac;
        if (r.gsm != null) u.Gsm = r.gsm;
        if (r.ver.HasValue) u.Ver = r.ver.Value;
        return new ResponseUserUpdate { status = IsBlack(u.Id) ? BLACK : OK, userId = u.Id };
    }

    static int PaintCount(int[] paints)
    {
        if (paints == null) return 0;
        return paints.Contains(-1) ? 1000 : paints.Length;   // -1 = all paints unlocked (PaintInfoManager), shown as MAX_PAINT_COUNT
    }

    EntityUserInfo Info(User u)
    {
        return new EntityUserInfo
        {
            id = u.Id, name = u.DisplayName, icon = u.Icon, skill = u.Skill, star = u.Star, exam = u.Exam,
            car = u.CarIds == null ? 0 : u.CarIds.Length, coin = u.Coin, n2o = u.N2O, paint = PaintCount(u.PaintIds), wealth = u.Wealth,
        };
    }

    /// <summary>userQuery: queryType 1 ranks by skill points, 2 by wealth.</summary>
    public ResponseUserQuery QueryUsers(RequestUserQuery r, out string summary)
    {
        User me = Get(r.userId);
        if (me != null && IsBlack(me.Id)) { summary = "black"; return new ResponseUserQuery { status = BLACK, myPosition = -1, totalCount = 0, pageOffset = 0, userList = new List<EntityUserInfo>() }; }
        IEnumerable<User> all = users.Values.Where(u => !IsBlack(u.Id));
        List<User> ranked = r.queryType == 2
            ? all.OrderByDescending(u => u.Wealth).ThenBy(u => u.Id).ToList()
            : all.OrderByDescending(u => u.Skill).ThenByDescending(u => u.Star).ThenByDescending(u => u.Exam).ThenBy(u => u.Id).ToList();
        int mine = me == null ? -1 : ranked.FindIndex(u => u.Id == me.Id);
        int offset;
        List<User> page = Page(ranked, mine, r.pageOffset, r.pageSize, out offset);
        summary = string.Format("{0} board: {1} users, me #{2}, rows {3}..{4}", r.queryType == 2 ? "wealth" : "skill", ranked.Count, mine, offset, offset + page.Count - 1);
        return new ResponseUserQuery { status = OK, myPosition = mine, totalCount = ranked.Count, pageOffset = offset, userList = page.Select(Info).ToList() };
    }

    /// <summary>A page of a ranked list: from pageOffset, or (no offset) the page that holds "mine".</summary>
    static List<T> Page<T>(List<T> ranked, int mine, int? pageOffset, int? pageSize, out int offset)
    {
        int size = Math.Max(1, Math.Min(100, pageSize ?? 8));
        if (pageOffset.HasValue) offset = pageOffset.Value;
        else offset = mine < 0 ? 0 : mine - size / 2;
        offset = Math.Max(0, Math.Min(offset, ranked.Count - size));
        return ranked.Skip(offset).Take(size).ToList();
    }

    // ---------------------------------------------------------------- level records

    /// <summary>Stores a level record (t in 1/100 s, lower is better); keeps each user's best per level and car.</summary>
    public ResponseRecordUpdate PutRecord(EntityRecord r, int? owner)
    {
        int? uid = owner ?? r.uid;
        User u = Get(uid);
        if (u == null) return new ResponseRecordUpdate { status = INVALID_USERID };
        if (IsBlack(u.Id)) return new ResponseRecordUpdate { status = BLACK };
        if (!r.levelId.HasValue || !r.cid.HasValue || !r.t.HasValue || r.t.Value <= 0) return new ResponseRecordUpdate { status = SERVER_ERROR };
        if (r.name != null && u.Name == null) u.Name = r.name;
        if (r.icon.HasValue && u.Icon == 0) u.Icon = r.icon.Value;
        if (r.skill.HasValue && r.skill.Value > u.Skill) u.Skill = r.skill.Value;
        var key = (u.Id, r.levelId.Value, r.cid.Value);
        Record best;
        if (!records.TryGetValue(key, out best) || r.t.Value < best.Time)
        {
            best = new Record { Id = nextRaceId++, Uid = u.Id, LevelId = r.levelId.Value, CarId = r.cid.Value, Time = r.t.Value, N2O = r.n2o ?? 0, Crash = r.crash ?? 0 };
            records[key] = best;
        }
        return new ResponseRecordUpdate { status = OK, raceId = best.Id };
    }

    /// <summary>recordQuery: the level's board, for one car (carId) or all cars (each user's best).</summary>
    public ResponseRecordQuery QueryRecords(RequestRecordQuery r, out string summary)
    {
        User me = Get(r.userId);
        if (me != null && IsBlack(me.Id)) { summary = "black"; return new ResponseRecordQuery { status = BLACK, myPosition = -1, totalCount = 0, pageOffset = 0, recordList = new List<EntityRecord>() }; }
        List<Record> ranked = records.Values
            .Where(x => x.LevelId == r.levelId && (!r.carId.HasValue || x.CarId == r.carId.Value) && !IsBlack(x.Uid))
            .GroupBy(x => x.Uid).Select(g => g.OrderBy(x => x.Time).ThenBy(x => x.Id).First())
            .OrderBy(x => x.Time).ThenBy(x => x.Id).ToList();
        int mine = me == null ? -1 : ranked.FindIndex(x => x.Uid == me.Id);
        int offset;
        List<Record> page = Page(ranked, mine, r.pageOffset, r.pageSize, out offset);
        summary = string.Format("level {0} car {1}: {2} records, me #{3}", r.levelId, r.carId.HasValue ? r.carId.ToString() : "all", ranked.Count, mine);
        return new ResponseRecordQuery
        {
            status = OK, myPosition = mine, totalCount = ranked.Count, pageOffset = offset,
            recordList = page.Select(x =>
            {
                User u = users[x.Uid];
                return new EntityRecord { id = x.Id, uid = u.Id, name = u.DisplayName, icon = u.Icon, skill = u.Skill, levelId = x.LevelId, cid = x.CarId, t = x.Time, n2o = x.N2O, crash = x.Crash };
            }).ToList(),
        };
    }

    // ---------------------------------------------------------------- matches

    const long Hour = 3600 * 1000L;
    const long Utc8 = 8 * Hour;   // the game shows match times in UTC+8 (EntityAwardRank.GetMatchBegin)

    /// <summary>Each configured track runs one match per slot of o.MatchHours (slots aligned in UTC+8);
    /// the current and the next slot always exist; past ones stay while they are in review/award.</summary>
    void Schedule(long now)
    {
        long len = o.MatchHours * Hour;
        long slot = (now + Utc8) / len * len - Utc8;
        for (int s = 0; s < o.Tracks.Length; s++)
        {
            Make(s, slot, len);
            Make(s, slot + len, len);
        }
    }

    void Make(int series, long begin, long len)
    {
        DateTime b = DateTimeOffset.FromUnixTimeMilliseconds(begin + Utc8).UtcDateTime;
        int id = int.Parse(b.ToString("yyMMddHH")) * 10 + series;   // same id for the same slot on every run
        if (matches.ContainsKey(id)) return;
        matches[id] = new Match
        {
            Id = id, Series = series, Begin = begin, End = begin + len, Publish = begin + len + o.ReviewMinutes * 60 * 1000L,
            TrackId = o.Tracks[series], Laps = 2 + series % 2, Dir = series % 2,
            // every other series costs an entry fee in coins (costType 1); the others are free (costType 0)
            CostType = series % 2 == 1 ? 1 : 0, CostValue = series % 2 == 1 ? o.EntryFee : 0,
        };
    }

    int State(Match m, long now)
    {
        if (now < m.Begin) return 0;              // MATCH_STATE_UNBEGIN
        if (now < m.End) return 1;                // MATCH_STATE_ING
        if (now < m.Publish) return 2;            // MATCH_STATE_REVIEW
        if (now < m.Publish + o.AwardDays * 24 * Hour) return 3;   // MATCH_STATE_AWARD
        return 4;                                 // MATCH_STATE_OVER
    }

    List<Entry> Ranked(Match m)
    {
        return m.Best.Values.Where(e => !IsBlack(e.UserId)).OrderBy(e => e.Time).ThenBy(e => e.Seq).ToList();
    }

    static Prize PrizeFor(int rank) { return Prizes.FirstOrDefault(p => p.Rank == rank); }

    /// <summary>The match's award table as the game reads it: one row per prize (who holds that place now),
    /// then the asking user's own row (isUser) last, as SortAwardList would leave it.</summary>
    List<EntityAwardRankResult> AwardList(Match m, User me)
    {
        List<Entry> ranked = Ranked(m);
        var list = new List<EntityAwardRankResult>();
        foreach (Prize p in Prizes)
        {
            Entry e = ranked.Count >= p.Rank ? ranked[p.Rank - 1] : null;
            list.Add(new EntityAwardRankResult
            {
                matchNo = p.Rank, userName = e == null ? null : users[e.UserId].DisplayName, matchTime = e == null ? 0 : e.Time,
                award = p.Text, awardType = AwardTypeGoods, awardGid = p.Gid, awardNum = p.Num, isUser = false,
            });
        }
        if (me != null)
        {
            int rank = ranked.FindIndex(e => e.UserId == me.Id) + 1;
            Prize p = rank > 0 ? PrizeFor(rank) : null;
            list.Add(new EntityAwardRankResult
            {
                userName = me.DisplayName, matchNo = rank, matchTime = rank > 0 ? ranked[rank - 1].Time : 0, isUser = true,
                award = p == null ? null : p.Text, awardType = p == null ? 0 : AwardTypeGoods, awardGid = p == null ? 0 : p.Gid, awardNum = p == null ? 0 : p.Num,
            });
        }
        return list;
    }

    /// <summary>match / matchNewUser: the matches that are not over, with their state and award table.</summary>
    public ResponseAwardRank ListMatches(User me, out string summary)
    {
        long now = Now;
        Schedule(now);
        if (me != null && IsBlack(me.Id)) { summary = "black"; return new ResponseAwardRank { status = BLACK, curDate = now, matchList = new List<EntityAwardRank>() }; }
        var list = matches.Values.Where(m => State(m, now) < 4).OrderBy(m => m.Begin).ThenBy(m => m.Series).Select(m => new EntityAwardRank
        {
            matchId = m.Id, name = Name(m), begin = m.Begin, end = m.End,
            costType = m.CostType, costValue = m.CostValue, trackId = m.TrackId, trackLap = m.Laps, trackDir = m.Dir,
            awardList = AwardList(m, me), state = State(m, now),
        }).ToList();
        summary = string.Format("{0} matches: {1}", list.Count, string.Join(", ", list.Select(x => x.matchId + "/s" + x.state)));
        return new ResponseAwardRank { status = OK, curDate = now, matchList = list };
    }

    static string Name(Match m)
    {
        return string.Format("Cup {0} {1:MM-dd HH:mm}", m.Series + 1, DateTimeOffset.FromUnixTimeMilliseconds(m.Begin + Utc8).UtcDateTime);
    }

    Match Find(int? id) { Match m; return id.HasValue && matches.TryGetValue(id.Value, out m) ? m : null; }

    int Check(User u, Match m)
    {
        if (u == null) return INVALID_USERID;
        if (IsBlack(u.Id)) return BLACK;
        if (m == null) return INVALID_MATCHID;
        return OK;
    }

    /// <summary>matchStart: the AI opponents for this user: other players' results in this match first
    /// (closest in skill), then other known players, then generated drivers; strongest first.</summary>
    public ResponseAIInfo StartMatch(RequestAIInfoQuery r, out string summary)
    {
        Schedule(Now);
        User u = Get(r.userId);
        Match m = Find(r.matchId);
        int st = Check(u, m);
        if (st == OK) { int s = State(m, Now); if (s == 0) st = NO_MATCH; else if (s > 1) st = MATCH_FINISHED; }
        if (st != OK) { summary = "refused " + st; return new ResponseAIInfo { status = st, aiList = new List<EntityAwardRankAIInfo>() }; }
        m.Started.Add(u.Id);

        var ais = new List<(int kind, long key, EntityAwardRankAIInfo ai)>();
        var used = new HashSet<int> { u.Id };
        foreach (Entry e in m.Best.Values.Where(e => !used.Contains(e.UserId) && !IsBlack(e.UserId)).OrderBy(e => Math.Abs(users[e.UserId].Skill - u.Skill)).Take(o.AiCount))
        {
            User p = users[e.UserId];
            used.Add(p.Id);
            ais.Add((0, e.Time, new EntityAwardRankAIInfo { aiName = p.DisplayName, aiIcon = p.Icon, carId = e.CarId, carLevel = e.CarLevel, carPaint = e.CarPaint, n2oCount = e.N2O, crashCount = e.Crash, skillPoint = p.Skill }));
        }
        int fromMatch = ais.Count;
        foreach (User p in users.Values.Where(p => !used.Contains(p.Id) && !IsBlack(p.Id) && p.Name != null).OrderBy(p => Math.Abs(p.Skill - u.Skill)).Take(o.AiCount - ais.Count))
        {
            used.Add(p.Id);
            int level = Math.Min(5, p.Skill / 20000);
            ais.Add((1, -p.Skill, new EntityAwardRankAIInfo { aiName = p.DisplayName, aiIcon = p.Icon, carId = p.BestCar, carLevel = level, carPaint = 0, n2oCount = 3 + level, crashCount = 4, skillPoint = p.Skill }));
        }
        int fromPlayers = ais.Count - fromMatch;
        var rnd = new Random(m.Id ^ (u.Id * 7919));
        int top = u.BestCar;
        for (int i = 0; ais.Count < o.AiCount; i++)
        {
            int car = Math.Max(FirstCar, Math.Min(LastCar, top - 3 + rnd.Next(6)));
            int level = rnd.Next(6);
            ais.Add((2, -((car - FirstCar) * 10 + level), new EntityAwardRankAIInfo
            {
                aiName = AiNames[(m.Id + u.Id + i) % AiNames.Length], aiIcon = rnd.Next(1, 9), carId = car, carLevel = level, carPaint = 0,
                n2oCount = 2 + rnd.Next(6), crashCount = rnd.Next(10), skillPoint = Math.Max(0, u.Skill + rnd.Next(-2000, 2000)),
            }));
        }
        // ResponseAIInfo gives index 0 the strongest halo group: real results first (fastest first),
        // then other players (most skill first), then generated drivers (best car first)
        List<EntityAwardRankAIInfo> list = ais.OrderBy(a => a.kind).ThenBy(a => a.key).Select(a => a.ai).ToList();
        summary = string.Format("match {0}: {1} AIs ({2} from results, {3} from players, {4} generated)", m.Id, list.Count, fromMatch, fromPlayers, list.Count - fromMatch - fromPlayers);
        return new ResponseAIInfo { status = OK, aiList = list };
    }

    /// <summary>matchFinish: records the result (matchTime in 1/100 s), keeps the user's best, ranks,
    /// and names the replay file to upload when the result is a new best.</summary>
    public ResponseAwardRankRecode FinishMatch(RequestUploadAwardRankRecode r, out string summary)
    {
        User u = Get(r.userId);
        Match m = Find(r.matchId);
        int st = Check(u, m);
        if (st == OK && State(m, Now) != 1) st = MATCH_FINISHED;
        if (st == OK && !m.Started.Contains(u.Id)) st = NO_MATCH;
        if (st == OK && (!r.matchTime.HasValue || r.matchTime.Value <= 0 || !r.carId.HasValue)) st = SERVER_ERROR;
        if (st != OK) { summary = "refused " + st; return new ResponseAwardRankRecode { status = st }; }
        if (!string.IsNullOrEmpty(r.userName)) u.Name = r.userName;
        if (r.realName != null) u.RealName = r.realName;
        if (r.phoneNum != null) u.Phone = r.phoneNum;

        Entry e;
        bool better = !m.Best.TryGetValue(u.Id, out e) || r.matchTime.Value < e.Time;
        if (e == null) m.Best[u.Id] = e = new Entry { UserId = u.Id };
        e.Attempts++;
        if (better)
        {
            e.Time = r.matchTime.Value; e.CarId = r.carId.Value; e.CarLevel = r.carLevel ?? 0; e.CarPaint = r.carPaint ?? 0;
            e.N2O = r.n2oCount ?? 0; e.Crash = r.crashCount ?? 0; e.Seq = ++seq;
            e.PendingFile = string.Format("u{0}_{1}.z7", u.Id, e.Attempts);   // replaced by the upload of this file
        }
        List<Entry> ranked = Ranked(m);
        int pos = ranked.FindIndex(x => x.UserId == u.Id);
        summary = string.Format("match {0}: time {1} {2}, rank {3}/{4}{5}", m.Id, r.matchTime, better ? "new best" : "(best " + e.Time + ")", pos + 1, ranked.Count, better ? ", upload " + e.PendingFile : "");
        return new ResponseAwardRankRecode
        {
            status = OK, myPosition = pos, totalCount = ranked.Count, pageOffset = 0,
            recordPath = better ? e.PendingFile : null, awardList = AwardList(m, u),
        };
    }

    /// <summary>matchRank: the match's results, best time first; myPosition -1 without a result, -2 without a user id.</summary>
    public ResponseAwarkRankQuery RankMatch(RequestMatchRank r, out string summary)
    {
        User u = Get(r.userId);
        Match m = Find(r.matchId);
        if (m == null) { summary = "no match " + r.matchId; return new ResponseAwarkRankQuery { status = INVALID_MATCHID, myPosition = -1, totalCount = 0, pageOffset = 0, rankList = new List<EntityAwardRankItem>() }; }
        if (u != null && IsBlack(u.Id)) { summary = "black"; return new ResponseAwarkRankQuery { status = BLACK, myPosition = -1, totalCount = 0, pageOffset = 0, rankList = new List<EntityAwardRankItem>() }; }
        List<Entry> ranked = Ranked(m);
        int mine = u == null ? -2 : ranked.FindIndex(e => e.UserId == u.Id);
        int offset;
        List<Entry> page = Page(ranked, mine, r.pageOffset, r.pageSize, out offset);
        summary = string.Format("match {0}: {1} results, me #{2}", m.Id, ranked.Count, mine);
        return new ResponseAwarkRankQuery
        {
            status = OK, myPosition = mine, totalCount = ranked.Count, pageOffset = offset,
            rankList = page.Select(e =>
            {
                User p = users[e.UserId];
                return new EntityAwardRankItem
                {
                    userId = p.Id, userName = p.DisplayName, userIcon = p.Icon, skillPoint = p.Skill, carId = e.CarId, matchTime = e.Time,
                    n2oCount = e.N2O, crashCount = e.Crash, replayFile = e.ReplayFile, replaySize = e.ReplayFile == null ? 0 : e.ReplaySize,
                };
            }).ToList(),
        };
    }

    /// <summary>getAward: once the awards are published, a user placed in a prize rank collects it once.</summary>
    public ResponseQueryBase CollectAward(RequestGetAwardQuery r, out string summary)
    {
        User u = Get(r.userId);
        Match m = Find(r.matchId);
        int st = Check(u, m);
        int rank = 0;
        if (st == OK)
        {
            int s = State(m, Now);
            rank = Ranked(m).FindIndex(e => e.UserId == u.Id) + 1;
            if (s == 4) st = MATCH_FINISHED;
            else if (s < 3 || rank == 0 || PrizeFor(rank) == null) st = NO_MATCH;
            else if (m.Collected.Contains(u.Id)) st = ALREADY_AWARD;
        }
        if (st != OK) { summary = "refused " + st; return new ResponseQueryBase { status = st }; }
        m.Collected.Add(u.Id);
        if (r.realName != null) u.RealName = r.realName;
        if (r.phoneNum != null) u.Phone = r.phoneNum;
        summary = string.Format("match {0}: rank {1} collects {2}", m.Id, rank, PrizeFor(rank).Text);
        return new ResponseQueryBase { status = OK, myPosition = rank - 1 };
    }

    // ---------------------------------------------------------------- replays

    /// <summary>Stores an uploaded replay if it is the file matchFinish named for this user and match.</summary>
    public string PutReplay(int matchId, int userId, string fileName, byte[] data)
    {
        Match m = Find(matchId);
        Entry e;
        if (m == null) return "unknown match";
        if (IsBlack(userId)) return "black-listed user";
        if (!m.Best.TryGetValue(userId, out e) || e.PendingFile != fileName) return "no result waiting for file " + fileName;
        replays[matchId + "/" + fileName] = (userId, data);
        if (e.ReplayFile != null && e.ReplayFile != fileName) replays.Remove(matchId + "/" + e.ReplayFile);
        e.ReplayFile = fileName;
        e.ReplaySize = data.Length;
        e.PendingFile = null;
        return null;
    }

    public byte[] GetReplay(int matchId, string fileName)
    {
        (int userId, byte[] data) r;
        return replays.TryGetValue(matchId + "/" + fileName, out r) ? r.data : null;
    }

    // ---------------------------------------------------------------- admin

    /// <summary>Ends a running match now and publishes its awards.</summary>
    public string FinishNow(int matchId)
    {
        Match m = Find(matchId);
        if (m == null) return "no match " + matchId;
        long now = Now;
        if (m.Begin > now) m.Begin = now;
        if (m.End > now) m.End = now;
        m.Publish = now;
        return string.Format("match {0} finished, awards published: {1} results", m.Id, Ranked(m).Count);
    }

    public object Dump()
    {
        long now = Now;
        Schedule(now);
        return new
        {
            users = users.Values.OrderBy(u => u.Id).Select(u => new { u.Id, name = u.Name, black = IsBlack(u.Id), skill = u.Skill, wealth = u.Wealth, coin = u.Coin, cars = u.CarIds }),
            records = records.Values.OrderBy(r => r.Id).Select(r => new { r.Id, uid = r.Uid, level = r.LevelId, car = r.CarId, t = r.Time }),
            matches = matches.Values.OrderBy(m => m.Id).Select(m => new
            {
                m.Id, state = State(m, now), track = m.TrackId, begin = m.Begin, end = m.End, publish = m.Publish,
                results = Ranked(m).Select(e => new { user = e.UserId, time = e.Time, car = e.CarId, replay = e.ReplayFile, size = e.ReplaySize }),
                collected = m.Collected,
            }),
            blackList = black.OrderBy(x => x),
        };
    }
}
