/// <summary>
/// A RoleInfo whose color is FFFFFF and whose name is set afterwards.
/// </summary>
public class RoleInfoMatch : RoleInfo
{
    public RoleInfoMatch()
    {
        this.mColor = "FFFFFF";
    }

    public void SetName(string name)
    {
        this.mName = name;
    }
}
