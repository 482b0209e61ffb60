/// <summary>
/// Wraps a tip id behind a read-write property; TipInfoData below holds an empty static array of
/// these wrappers.
/// </summary>
public class TipInfo
{

    private int tipId;

    public TipInfo(int tipId)
    {
        this.tipId = tipId;
    }

    public int TipId
    {
        set
        {
            this.tipId = value;
        }
        get
        {
            return this.tipId;
        }
    }
}

public class TipInfoData
{
    public static readonly TipInfo[] datas = new TipInfo[] {
    };
}
