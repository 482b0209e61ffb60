/// <summary>
/// 每辆车7种涂装, 按车的GID顺序编号, 第一种免费。
/// </summary>
public class PaintInfoData {

    public const int PAINT_COUNT = 7;

    // 涂装名称id, 颜色, 商品id
    private static readonly int[,] paints = new int[,] {
        { 420, 200, 30, 30, 47 },
        { 421, 30, 60, 200, 48 },
        { 422, 240, 200, 20, 48 },
        { 423, 30, 160, 60, 49 },
        { 424, 230, 230, 230, 49 },
        { 425, 30, 30, 30, 50 },
        { 426, 240, 120, 20, 51 }
    };

    public static readonly PaintInfo[][] datas = CreateDatas();

    /// <summary>
    /// Builds one row of PAINT_COUNT paints per car, in CarInfoData.datas order. A car's ids start
    /// at its GID offset from the first car times 7: a GID 2 above the first car's gives ids 14 to
    /// 20 and 32015 to 32021.
    /// </summary>
    private static PaintInfo[][] CreateDatas() {
        PaintInfo[][] result = new PaintInfo[CarInfoData._ID_MAX][];
        for (int i = 0; i < CarInfoData._ID_MAX; i++) {
            CarInfo car = CarInfoData.datas[i];
            int first = (car.GID - CarInfoData.datas[0].GID) * PAINT_COUNT;
            result[i] = new PaintInfo[PAINT_COUNT];
            for (int j = 0; j < PAINT_COUNT; j++) {
                // The row's r, g and b are passed twice and then halved by integer division, so
                // 200, 30, 30 also gives 100, 15, 15; the glass values are the same for every
                // paint.
                int r = paints[j, 1], g = paints[j, 2], b = paints[j, 3];
                result[i][j] = new PaintInfo(first + j, 32001 + first + j, car.Id, paints[j, 0],
                    r, g, b, r, g, b, r / 2, g / 2, b / 2, "Matel",
                    40, 40, 40, 20, 20, 20, "Glass", paints[j, 4]);
            }
        }
        return result;
    }
}
