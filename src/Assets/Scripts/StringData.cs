/// <summary>
/// 文字表: data[语言, 文字id]。没有写出的文字以 "#id" 代替, 带格式参数的再加上 {0} {1} ...
/// </summary>
public static class StringData
{
    /// <summary>
    /// Ids run from 0 to 719. Every id in texts and formats must be below this, or CreateData
    /// throws IndexOutOfRangeException.
    /// </summary>
    public const int _ID_MAX = 720;

    /// <summary>
    /// Flat pairs of id and text. Each id must be a boxed int, since CreateData unboxes it with an
    /// (int) cast and any other type throws InvalidCastException.
    /// </summary>
    private static readonly object[] texts = {
        117, "获得金币{0}%",
        118, "经验值{0}%",
        126, "淘汰赛！小心最后一名被淘汰",
        127, "计时赛！争取更快的时间到达终点",
        225, "抢占最高位次",
        383, "排位赛",
        384, "计时赛",
        385, "淘汰赛",
        386, "抢位最高流",
        387, "最高时间完成",
        388, "最后一名被淘汰",
        392, "专属赛",
        393, "最高时间完成",
        660, "不限车辆",
        661, "推荐车辆",
        662, "推荐级别",
        663, "限定车辆",
        664, "限定级别以下",
        665, "指定车辆",
        666, "指定级别",
        670, "请先购买这辆车",
        671, "Free Coins",
        672, "Watch video to get {0} coins.",
        673, "退出",
        674, "确定退出游戏吗？",
        675, "Chevrolet",
        676, "Tesla",
        677, "Porsche",
        678, "Audi",
        679, "Maserati",
        680, "Aston Martin",
        681, "Lamborghini",
        682, "Mercedes-Benz",
        683, "McLaren",
        684, "Ferrari",
        685, "Pagani",
        686, "Koenigsegg",
        687, "Bugatti",
        688, "Lykan",
        689, "Shelby",
        690, "退出",
        691, "关于",
        692, "Free Coins",
        693, "Watch video to get {0} coins.",
        694, "关卡",
        695, "排行赛",
        696, "评分",
        697, "设置",
        698, "获得{0}",
        699, "获得{0}金币",
        700, "获得{0}氮气",
        701, "所有涂装已解锁"
    };

    // 带格式参数的文字id 与参数个数
    private static readonly int[] formats = {
        16, 1, 20, 1, 21, 1, 28, 1, 46, 1, 51, 1, 58, 2, 59, 2, 79, 3, 81, 2, 83, 1, 84, 1, 100, 1, 101, 1,
        102, 1, 103, 1, 105, 1, 106, 1, 109, 1, 110, 2, 111, 2, 135, 1, 139, 1, 142, 1, 143, 1, 144, 2,
        145, 2, 166, 1, 169, 1, 170, 1, 171, 2, 172, 1, 173, 1, 174, 1, 175, 1, 177, 2, 178, 1, 179, 1,
        203, 1, 236, 4, 238, 3, 242, 1, 252, 1, 275, 1, 283, 1, 285, 1, 288, 1, 290, 1, 291, 2, 319, 1,
        320, 1, 321, 2, 322, 2, 323, 2, 325, 2, 326, 2, 327, 2, 335, 1, 337, 1, 459, 1, 462, 1, 463, 1,
        466, 1, 488, 1, 491, 1, 493, 2, 496, 1, 498, 1, 505, 1, 508, 2, 515, 2, 520, 2, 525, 2, 530, 1,
        531, 1, 532, 1, 533, 2, 534, 2, 539, 2
    };

    /// <summary>
    /// Built once when the type initializes; CreateData writes the same string into row 0 and row 1
    /// for every id.
    /// </summary>
    public static readonly string[,] data = CreateData();

    private static string[,] CreateData()
    {
        string[,] result = new string[2, _ID_MAX];
        for (int id = 0; id < _ID_MAX; id++)
        {
            // Fallback for ids with no text: id 5 becomes "#5".
            result[0, id] = result[1, id] = "#" + id;
        }
        for (int i = 0; i < formats.Length; i += 2)
        {
            for (int arg = 0; arg < formats[i + 1]; arg++)
            {
                // Appends one placeholder per argument: id 58 with count 2 becomes "#58 {0} {1}",
                // so string.Format still has a slot for each argument. The chained assignment
                // updates row 1 and then copies the result to row 0.
                result[0, formats[i]] = result[1, formats[i]] += " {" + arg + "}";
            }
        }
        for (int i = 0; i < texts.Length; i += 2)
        {
            // Texts go last and replace the fallback whole, so a text that takes arguments must
            // carry its own {0}, as id 117 does.
            result[0, (int)texts[i]] = result[1, (int)texts[i]] = (string)texts[i + 1];
        }
        return result;
    }
}
