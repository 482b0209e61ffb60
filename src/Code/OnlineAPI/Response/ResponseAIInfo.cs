/*
 * Turns one entry of a server-supplied list of ranked AI opponents into an AIInfoMatch.
 * GetAIInfoMatchById reads the entry at the given position and maps its car and paint ids to local
 * ids. It fills the remaining tuning values from the private helpers. Rotate comes from the
 * entry's crash count. Group, compensation and rhythm depend only on the position, so list order
 * decides them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class ResponseAIInfo : ResponseQueryBase
{
    /// <summary>
    /// Ordered opponent entries; every index parameter below is a position in this list.
    /// </summary>
    public List<EntityAwardRankAIInfo> aiList { get; set; }

    //获取陪跑AI通知转速（按撞车次数计算）
    private int GetRotate(int index)
    {
        // Starts at 10 and drops by one per two crashes (integer division), never below 5: 3
        // crashes gives 10 - 1 = 9, 12 crashes gives 4, raised to 5. Reading Value throws if
        // crashCount is null.
        int rotate = 10 - aiList[index].crashCount.Value / 2;
        if (rotate < 5)
        {
            rotate = 5;
        }
        return rotate;
    }

    //获取陪跑AI光环组
    private int GetGroup(int index)
    {
        // Positions 0 and 1 get group 2, positions 2 to 4 get group 1, later positions get 0.
        if (index <= 1)
        {
            return 2;
        }
        else if (index <= 4)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    //获取陪跑AI停摆类型(是否禁用Boost)
    private int GetCompensate(int index)
    {
        // Positions up to 4 return 0; positions from 5 on return -1.
        if (index <= 4)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    //根据排名动态调节三条曲线
    private string GetRhythmType(int index)
    {
        // Positions 1 and 3 get Surpass; 0, 2 and 5 get Stale; 4 and every position from 6 on fall
        // through to Lead.
        if (index == 1 || index == 3)
        {
            return "Surpass";
        }

        if (index == 0 || index == 2 || index == 5)
        {
            return "Stale";
        }

        return "Lead";
    }

    public AIInfoMatch GetAIInfoMatchById(int index)
    {
        // A missing list or an out-of-range index returns null instead of throwing.
        if (index < 0 || aiList == null || index >= aiList.Count) 
        {
            return null;
        }
        // Fixed bases offset by the index, so each position yields distinct values.
        int randomAI_ID     = 441 + index;
        int randomAI_End    = 23442 + index; 
        int randomAI_Type   = (int)AIType.RANKING;
        int randomAI_GameMode = 8;
        // Car and paint GIDs are converted to local ids; the local car id then drives the speed
        // and acceleration lookups at the entry's car level.
        int randomAI_CarID  = CarInfoManager.GetCarIdByGID((int)aiList[index].carId);
        int randomAI_QuadID = PaintInfoManager.GetPaintIdByGid((int)aiList[index].carPaint);
        int randomAI_GroupID = GetGroup(index);
        int randomAI_Compensate = GetCompensate(index);
        string randomAI_RythmType = GetRhythmType(index);
        int randomAI_Rotate     = GetRotate(index);
        int randomAI_N2O        = aiList[index].n2oCount.Value;
        int randomAI_MaxSpeed   = CarInfoManager.GetCarMaxSpeed(randomAI_CarID,(int)aiList[index].carLevel);
        int randomAI_Acc        = CarInfoManager.GetCarAccele(randomAI_CarID,(int)aiList[index].carLevel);

        AIInfoMatch resultInfoMatch = new AIInfoMatch(randomAI_ID, randomAI_End, randomAI_Type, randomAI_GameMode,
                                                                     randomAI_CarID, randomAI_QuadID, randomAI_GroupID, randomAI_Compensate, randomAI_Rotate, 
                                                                     randomAI_N2O, randomAI_RythmType, 0, 0, 0, randomAI_MaxSpeed, randomAI_Acc);

        // The display name goes in a separate RoleInfoMatch attached after construction.
        RoleInfoMatch roleInfo = new RoleInfoMatch();
        roleInfo.SetName(aiList[index].aiName);

        resultInfoMatch.SetRoleInfo(roleInfo);
        return resultInfoMatch;
    }
}
