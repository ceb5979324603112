namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.API;

/// <summary>
/// Connection settings; APILink is get-only and cannot be set directly.
/// </summary>
public class APIDetails : IAPIDetails
{
	public string Folder { get; set; }
	public string Server { get; set; }
	public int Port { get; set; }
	public string APILink { get; }
	public bool UseTLS { get; set; }
}
