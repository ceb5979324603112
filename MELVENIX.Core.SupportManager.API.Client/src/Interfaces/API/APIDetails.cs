namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.API;

/// <summary>
/// Connection settings; APILink is built from the other four.
/// </summary>
public class APIDetails : IAPIDetails
{
	public string Folder { get; set; }
	public string Server { get; set; }
	public int Port { get; set; }
	public string APILink => $"{(UseTLS ? "https" : "http")}://{Server}:{Port}/{(string.IsNullOrEmpty(Folder) ? "" : Folder.Trim('/') + "/")}";
	public bool UseTLS { get; set; }
}
