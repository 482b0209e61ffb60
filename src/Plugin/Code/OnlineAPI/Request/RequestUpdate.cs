/// <summary>
/// Pairs an account update with an array of race records.
/// </summary>
public class RequestUpdate
{
    public RequestUserUpdate user { get; set; }
    public EntityRecord[] records { get; set; }
}
