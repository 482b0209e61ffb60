/*
 * Holds the settings for one race: lap count, track scene name, driving direction, AI opponents
 * and the level info. The three static GetLevelConfig overloads differ only in where the AI list
 * comes from: parallel lists read from a replay record, a server AI response, or a per-level AI
 * table. Each overload pairs every AI entry with the hero car in a VehicleInfo. Each also takes
 * direction from IsReverse, and lap count and track model name from the level info.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public class RaceConfig
{
    public int circles;
    public string roadName;
    public RaceConst.RoadDirection direction;
    public VehicleInfo[] AIs;
    public LevelInfo info;
    public RaceConfig(LevelInfo info, int mode, int circles, string roadName, RaceConst.RoadDirection direction, VehicleInfo[] ais)
    {
        this.info = info;
        this.circles = circles;
        this.roadName = roadName;
        this.direction = direction;
        this.AIs = ais;
    }

    /// <summary>
    /// Returns zero rather than throwing when the config was built with a null AI array.
    /// </summary>
    public int GetAICount()
    {
        if (AIs == null)
        {
            return 0;
        }
        return AIs.Length;
    }

    /// <summary>
    /// The four ArrayLists are parallel and indexed by racer slot, and only entries 0 to aiCount-1
    /// are read, so each list needs at least aiCount entries. Brand and paint entries must be boxed
    /// ints and name entries strings, or the casts throw. RaceGhostManager passes playerCount-1
    /// here, so its last slot, the hero, is left out.
    /// </summary>
    public static RaceConfig GetLevelConfig(LevelInfoMatch info, VehicleInfo car, EntityAwardRank match, int aiCount, 
        ArrayList pbBrand, ArrayList pbPaint, ArrayList pbName, ArrayList pbTopSpeed)
    {
        List<VehicleInfo> result = new List<VehicleInfo>();
        for(int i=0;i<aiCount;i++)
        {
            // Both ids are offset by the loop index so every AI in the race gets a distinct pair;
            // for example i = 2 gives 443 and 23444.
            int uid = 441+i;
            int gid = 23442+i;
            int screenOneId = 0;
            int screenTwoId = 8;
            // The recorded brand is a GID, which has to be mapped to a car id before AIInfoMatch
            // can use it.
            int carModelId = CarInfoManager.GetCarIdByGID((int)pbBrand[i]);
            int paintId = (int)pbPaint[i];
            int wingType = 0;
            int wingId = -1;
            String modeName = "Lead";
            int screenTemplateId = 3;
            int priceNum = 0;
            int nameType = 0;
            int nameConfId = 0;
            AIInfoMatch aiInfo = new AIInfoMatch(uid, gid, screenOneId, screenTwoId, carModelId, paintId, wingType, wingId, screenTemplateId,
                                              priceNum, modeName, 0, 0, 0, nameType, nameConfId);
            RoleInfoMatch roleInfo = new RoleInfoMatch();
            roleInfo.SetName((String)pbName[i]);
            aiInfo.SetRoleInfo(roleInfo);
            result.Add(new VehicleInfo(aiInfo, car));
        }
        VehicleInfo[] AIs = result.ToArray();

        // Reverse only when the level says so; every other case drives forward.
        RaceConst.RoadDirection direction = info.IsReverse ? RaceConst.RoadDirection.Reverse : RaceConst.RoadDirection.Forward;
        return new RaceConfig(info, info.RaceType.Id, info.RoundAmount, info.TrackInfo.ModelName, direction, AIs);
    }

    public static RaceConfig GetLevelConfig(LevelInfoMatch info, VehicleInfo car, ResponseAIInfo ais, EntityAwardRank match)
    {
        List<VehicleInfo> result = new List<VehicleInfo>();
        // Entries are fetched by their position i in aiList, so the AI order matches the response
        // order.
        for (int i = 0; i < ais.aiList.Count; i++)
        {
            AIInfoMatch aiInfo = ais.GetAIInfoMatchById(i);
            RoleInfoMatch roleInfo = new RoleInfoMatch();
            roleInfo.SetName(ais.aiList[i].aiName);
            aiInfo.SetRoleInfo(roleInfo);
            result.Add(new VehicleInfo(aiInfo, car));
        }
        VehicleInfo[] AIs = result.ToArray();

        RaceConst.RoadDirection direction = info.IsReverse ? RaceConst.RoadDirection.Reverse : RaceConst.RoadDirection.Forward;
        return new RaceConfig(info, info.RaceType.Id, info.RoundAmount, info.TrackInfo.ModelName, direction, AIs);
    }

    public static RaceConfig GetLevelConfig(LevelInfo info, VehicleInfo car)
    {
        List<VehicleInfo> result = new List<VehicleInfo>();
        int levelId = info.Id;
        // Only level ids up to 63 look up an AI table; any higher id, or a missing table, yields
        // an empty array rather than null, so GetAICount returns 0.
        if (levelId <= 63)
        {
            AIInfo[] ais = AIInfoManager.GetAIInfosByLevelId(levelId);
            if (ais != null)
            {
                int len = ais.Length;
                // Walks the table backwards, so the AIs array is reversed: a table [A, B, C]
                // becomes [C, B, A]. CreateRacers maps slots to AIs by index, so this order
                // decides who starts where.
                for (int i = len - 1; i >= 0; i--)
                {
                    result.Add(new VehicleInfo(ais[i], car));
                }
            }
        }
        VehicleInfo[] AIs = result.ToArray();
        RaceConst.RoadDirection direction = info.IsReverse ? RaceConst.RoadDirection.Reverse : RaceConst.RoadDirection.Forward;
        return new RaceConfig(info, info.RaceType.Id, info.RoundAmount, info.TrackInfo.ModelName, direction, AIs);
    }

    public bool IsRacingReverse()
    {
        return direction == RaceConst.RoadDirection.Reverse;
    }
}
