/// <summary>
/// A fixed table of sixteen RoleInfo entries, named in alphabetical order from Ace to Phantom, each
/// with a six-digit hex color; the array field is static readonly, so the reference cannot change
/// but its elements can still be replaced.
/// </summary>
public class RoleInfoData
{
    public static readonly RoleInfo[] datas = new RoleInfo[]
    {
        new RoleInfo("Ace", "FF4040"),
        new RoleInfo("Blaze", "FF8040"),
        new RoleInfo("Comet", "FFC040"),
        new RoleInfo("Dash", "FFFF40"),
        new RoleInfo("Echo", "C0FF40"),
        new RoleInfo("Flash", "80FF40"),
        new RoleInfo("Ghost", "40FF80"),
        new RoleInfo("Hawk", "40FFC0"),
        new RoleInfo("Ice", "40FFFF"),
        new RoleInfo("Jet", "40C0FF"),
        new RoleInfo("Knight", "4080FF"),
        new RoleInfo("Lynx", "4040FF"),
        new RoleInfo("Maverick", "8040FF"),
        new RoleInfo("Nova", "C040FF"),
        new RoleInfo("Onyx", "FF40FF"),
        new RoleInfo("Phantom", "FF40C0")
    };
}
