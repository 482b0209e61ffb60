/*
 * Holds a fixed table of four class entries, each pairing an Id, a GID and a type letter, and
 * named constants that give each entry's Id and array position.
 */
using UnityEngine;

/// <summary>
/// 游戏中的 Class 对象。
/// </summary>
public class ClassInfo {
    // 编号
    private int mId;
    private int mGID;
    private string mClassType;
    public ClassInfo(int	id, int gid, string classType)
    {
        mId = id;
        mGID = gid;
        mClassType = classType;
    }
    
    public int Id {
        get {
            return mId;
        }
    }
    
    public int GID {
        get {
            return mGID;
        }
    }
    
    public string ClassTypeName {
        get {
            return mClassType;
        }
    }
    
}

public class ClassInfoData {
    // 所有 ClassInfo 数据
    public static readonly ClassInfo[] datas = new ClassInfo[] {
            new ClassInfo(0, 33001, "S"),
            new ClassInfo(1, 33002, "A"),
            new ClassInfo(2, 33003, "B"),
            new ClassInfo(3, 33004, "C")
    };

    /// <summary>
    /// Each constant equals both the Id and the array position of its entry in datas, so
    /// datas[CLASS_B] is the entry with Id 2 and type "B".
    /// </summary>
    public const int CLASS_S = 0;
    public const int CLASS_A = 1;
    public const int CLASS_B = 2;
    public const int CLASS_C = 3;
    /// <summary>
    /// Equals the number of entries in datas (4), one past the highest valid Id.
    /// </summary>
    public const int _ID_MAX = 4;
    public ClassInfoData()
    {
    }
}
