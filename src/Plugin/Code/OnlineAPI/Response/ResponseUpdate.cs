/// <summary>
/// Overall status plus an account reply and an array of record replies.
/// </summary>
public class ResponseUpdate
{
    public int? status { get; set; }
    public ResponseUserUpdate user { get; set; }
    public ResponseRecordUpdate[] records { get; set; }
}
