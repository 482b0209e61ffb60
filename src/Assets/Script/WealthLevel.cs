public class WealthLevel
{
    public int id;
    private int nameStringId;
    public int wealthBegin;
    public float multiples;

    public WealthLevel(int id, int gid, int nameStringId, int wealthBegin, float multiples)
    {
        this.id = id;
        this.nameStringId = nameStringId;
        this.wealthBegin = wealthBegin;
        this.multiples = multiples;
    }

    /// <summary>
    /// The name is looked up through i18n on every call; only its string id is stored.
    /// </summary>
    public string GetWealthName()
    {
        return i18n.GetString(nameStringId);
    }
}
