// Stands in for the game's server: the wire classes of the game that don't compile on their own here.
using System;
using System.Collections.Generic;

// The game's RequestUserUpdate.cs (linked) saves itself through OnlineSettings (PlayerPrefs);
// the server only reads its fields, so this is just enough for that file to compile.
public static class OnlineSettings
{
    public static int? UserID { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
    public static void SetIntProperty(string name, int? v) { throw new NotSupportedException(); }
    public static void SetStringProperty(string name, string v) { throw new NotSupportedException(); }
    public static int? GetIntProperty(string name) { throw new NotSupportedException(); }
    public static string GetStringProperty(string name) { throw new NotSupportedException(); }
}

// The data members of EntityAwardRank and EntityAwardRankAIInfo (src/Assets/Scripts/Scene/MainView.cs)
// and of ResponseAIInfo (src/Code/OnlineAPI/Response/ResponseAIInfo.cs); the rest of those classes
// needs the game's tables.
public class EntityAwardRank
{
    public int? matchId { get; set; }
    public string name { get; set; }
    public long? begin { get; set; }
    public long? end { get; set; }
    public int? costType { get; set; }
    public int? costValue { get; set; }
    public int? skillPoint { get; set; }
    public int? trackId { get; set; }
    public int? trackLap { get; set; }
    public int? trackDir { get; set; }
    public int? carLimitType { get; set; }
    public int? carLimitValue { get; set; }
    public List<EntityAwardRankResult> awardList;
    public int? state { get; set; }
}

public class EntityAwardRankAIInfo
{
    public string aiName { get; set; }
    public int? aiIcon { get; set; }
    public int? carId { get; set; }
    public int? carLevel { get; set; }
    public int? carPaint { get; set; }
    public int? n2oCount { get; set; }
    public int? crashCount { get; set; }
    public int? skillPoint { get; set; }
}

public class ResponseAIInfo : ResponseQueryBase
{
    public List<EntityAwardRankAIInfo> aiList { get; set; }
}
