/// <summary>
/// Per-record upload reply holding a status code and a race id.
/// </summary>
public class ResponseRecordUpdate
{
    public int? status { get; set; }
    public int? raceId { get; set; }
}
