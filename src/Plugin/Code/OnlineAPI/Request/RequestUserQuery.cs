/// <summary>
/// Paged user lookup by user id with a query type value.
/// </summary>
public class RequestUserQuery : RequestQueryBase
{
    public int? userId { get; set; }
    public int? queryType { get; set; }
}
