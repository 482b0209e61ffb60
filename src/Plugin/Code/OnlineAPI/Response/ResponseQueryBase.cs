/// <summary>
/// status 0 means success, so other codes must be checked before the data is used. pageOffset
/// starts at 0.
/// </summary>
public class ResponseQueryBase
{
    //[int] 0成功，-1系统错误，1数据已更新，2未获得正确加密
    public int? status { get; set; }
    // [int] 自己的名次
    public int? myPosition { get; set; }
    //[int] 记录总数
    public int? totalCount { get; set; }
    //[int] 分页起始行(0开始)
    public int? pageOffset { get; set; }
}
