/// <summary>
/// Unlike the query requests, this does not derive from RequestQueryBase and has no paging fields.
/// </summary>
public class RequestSmsSupport
{
	public int? pluginId { get; set; }		//int 
	public int? activePluginId { get; set; }	//int
	public string imsi { get; set; }		//string
	public int? protocolVer { get; set; }	//int
}
