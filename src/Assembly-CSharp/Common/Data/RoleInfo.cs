/// <summary>
/// Holds a name and a color string; ColorName puts the color in brackets before the name and "[-]"
/// after it, so FF4040 and Ace give [FF4040]Ace[-].
/// </summary>
public class RoleInfo
{
    protected string mName;
    protected string mColor;

    public RoleInfo()
    {
    }

    public RoleInfo(string name, string color)
    {
        this.mName = name;
        this.mColor = color;
    }

    public string Name
    {
        get
        {
            return this.mName;
        }
    }

    // NGUI 带颜色的名字
    public string ColorName
    {
        get
        {
            return "[" + this.mColor + "]" + this.mName + "[-]";
        }
    }
}
