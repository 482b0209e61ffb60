/// <summary>
/// Server reply with a status code and a boolean support flag.
/// </summary>
public class ResponseSmsSupport
{
	public int? status { get; set; }			//int
    public bool support { get; set; }	    //bool
}
