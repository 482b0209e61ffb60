/// <summary>
/// Wealth value of one shop good, found by goodID or GID.
/// </summary>
public class WealthInfo
{
    public int goodID;
    public int GID;
    public int wealth;

    public WealthInfo(int goodID, int gid, int wealth)
    {
        this.goodID = goodID;
        this.GID = gid;
        this.wealth = wealth;
    }
}

/// <summary>
/// 财富值: 每个金币, 每个氮气, 每辆车, 每种涂装 (ShopInfoData 的商品)
/// </summary>
public class WealthInfoData
{
    /// <summary>
    /// Entries are ordered by goodID, which has gaps, and GID is not sorted (40012 comes before
    /// 40011). Look entries up by searching, not by index. Some goods are worth 0.
    /// </summary>
    public static readonly WealthInfo[] datas = new WealthInfo[]
    {
        new WealthInfo(0, 40001, 1),
        new WealthInfo(3, 40004, 1000),
        new WealthInfo(6, 40007, 0),
        new WealthInfo(7, 40008, 29000),
        new WealthInfo(8, 40009, 100000),
        new WealthInfo(9, 40010, 99000),
        new WealthInfo(10, 40012, 200000),
        new WealthInfo(11, 40011, 190000),
        new WealthInfo(12, 40013, 220000),
        new WealthInfo(13, 40017, 300000),
        new WealthInfo(14, 40014, 260000),
        new WealthInfo(15, 40015, 290000),
        new WealthInfo(16, 40016, 400000),
        new WealthInfo(17, 40018, 500000),
        new WealthInfo(18, 40019, 600000),
        new WealthInfo(19, 40020, 790000),
        new WealthInfo(20, 40021, 800000),
        new WealthInfo(21, 40022, 1000000),
        new WealthInfo(47, 40048, 0),
        new WealthInfo(48, 40049, 19000),
        new WealthInfo(49, 40050, 29000),
        new WealthInfo(50, 40051, 49000),
        new WealthInfo(51, 40052, 79000),
        new WealthInfo(52, 40053, 300000)
    };
}
