/// <summary>
/// Account update reply holding a status code and a user id.
/// </summary>
public class ResponseUserUpdate
{
    public int? status { get; set; }
    public int? userId { get; set; }
}
