/// <summary>
/// Holds one AI opponent's configuration as read-only values: the constructor copies each argument
/// into a protected field, and most properties just return it. Three properties instead resolve
/// stored ids on every read: RoleInfo through RoleInfoData.datas, CarInfo through CarInfoManager
/// and PaintInfo through PaintInfoManager. Nothing is cached here, so results follow whatever those
/// tables hold at call time. RealAccele is the one computed value. Fields are protected and
/// RoleInfo is virtual, which lets subclasses change the stored values or how the role is found.
/// </summary>
public class AIInfo
{
    /// <summary>
    /// Leaves every int at 0 and mAIRhythmType null, so the id lookups use id 0 and RealAccele
    /// evaluates 75f / 0f, which gives positive infinity.
    /// </summary>
    public AIInfo()
    {
    }

    /// <summary>
    /// Stores each argument unchanged with no range checks; aiCompensate comes before aiRotate in
    /// the parameter list, unlike the order of the assignments below, so callers must follow the
    /// parameter list.
    /// </summary>
    public AIInfo(int id, int gid, int levelId, int roleInfoId, int aiLevel, int carId, int carPaintId, int aiGroup, int aiCompensate, int aiRotate, int ain2oAmount, string aiRhythmType, int aiCrush, int aiBlock, int aiUnfollow, int maxSpeed, int accele)
    {
        this.mId = id;
        this.mGID = gid;
        this.mLevelId = levelId;
        this.mRoleInfoId = roleInfoId;
        this.mAILevel = aiLevel;
        this.mCarId = carId;
        this.mCarPaintId = carPaintId;
        this.mAIGroup = aiGroup;
        this.mAIRotate = aiRotate;
        this.mAIRhythmType = aiRhythmType;
        this.mAICompensate = aiCompensate;
        this.mAIN2OAmount = ain2oAmount;
        this.mAICrush = aiCrush;
        this.mAIBlock = aiBlock;
        this.mAIUnfollow = aiUnfollow;
        this.mMaxSpeed = maxSpeed;
        this.mAccele = accele;
    }

    public int ID
    {
        get
        {
            return this.mId;
        }
    }

    public int GID
    {
        get
        {
            return this.mGID;
        }
    }

    public int LevelId
    {
        get
        {
            return this.mLevelId;
        }
    }

    public virtual RoleInfo RoleInfo
    {
        get
        {
            return RoleInfoData.datas[this.mRoleInfoId];
        }
    }

    public int AILevel
    {
        get
        {
            return this.mAILevel;
        }
    }

    public CarInfo CarInfo
    {
        get
        {
            return CarInfoManager.GetCarInfoById(this.mCarId);
        }
    }

    public PaintInfo PaintInfo
    {
        get
        {
            return PaintInfoManager.GetPaintInfoById(this.mCarPaintId);
        }
    }

    public int MaxSpeed
    {
        get
        {
            return this.mMaxSpeed;
        }
    }

    public float RealAccele
    {
        get
        {
            // Float division of 75 by the stored value: mAccele 50 gives 1.5 and 150 gives 0.5, so
            // a larger stored value yields a smaller result.
            return 75f / (float)this.mAccele;
        }
    }

    public int AIGroup
    {
        get
        {
            return this.mAIGroup;
        }
    }

    public int AIRotate
    {
        get
        {
            return this.mAIRotate;
        }
    }

    public string AIRhythmType
    {
        get
        {
            return this.mAIRhythmType;
        }
    }

    public int AICompensate
    {
        get
        {
            return this.mAICompensate;
        }
    }

    public int AIN2OAmount
    {
        get
        {
            return this.mAIN2OAmount;
        }
    }

    public int AICrush
    {
        get
        {
            return this.mAICrush;
        }
    }

    public int AIBlock
    {
        get
        {
            return this.mAIBlock;
        }
    }

    public int AIUnfollow
    {
        get
        {
            return this.mAIUnfollow;
        }
    }

    protected int mId;

    protected int mGID;

    protected int mLevelId;

    protected int mRoleInfoId;

    protected int mAILevel;

    protected int mCarId;

    protected int mCarPaintId;

    protected int mAIGroup;

    protected string mAIRhythmType;

    protected int mAIRotate;

    protected int mAICompensate;

    protected int mAIN2OAmount;

    protected int mAIUnfollow;

    protected int mAICrush;

    protected int mAIBlock;

    protected int mMaxSpeed;

    protected int mAccele;
}
