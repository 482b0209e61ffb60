/// <summary>
/// Paging fields shared by the query requests. They stay null when a request does not page.
/// </summary>
public class RequestQueryBase
{
    //[int] 页数
    public int? pageOffset { get; set; }
    //[int] 每页个数
    public int? pageSize { get; set; }
}
