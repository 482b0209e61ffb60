/// <summary>
/// Paged query for race records filtered by user, level and car.
/// </summary>
public class RequestRecordQuery : RequestQueryBase
{
    public int? userId { get; set; }
    public int? levelId { get; set; }
    public int? carId { get; set; }
}
