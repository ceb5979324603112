/*
 * Wraps the software part of the REST API. It lists tools and their versions with GETs, builds an
 * absolute download URL for one version, and saves that URL's bytes to a file. Download depends on
 * GetDownloadLink, so both share one link format.
 */
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;
using RestSharp;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

/// <summary>
/// Reads the released tools and downloads their files.
/// </summary>
internal class Software : ISoftware
{
	private RestClient _client;

	internal Software(RestClient client) { _client = client; }

	public IEnumerable<IToolInfo> GetTools() => _client.Get<List<ToolInfo>>(new RestRequest("software/tools"));

	public IEnumerable<IToolVersion> GetToolVersions(string toolName) => _client.Get<List<ToolVersion>>(new RestRequest("software/tools/{tool}/versions").AddUrlSegment("tool", toolName));

	/// <summary>
	/// Both query values are escaped. For example, the path "designer/setup-3.1+hf1.exe" becomes
	/// location=designer%2Fsetup-3.1%2Bhf1.exe, so a '+' can't be read as a space. The link is
	/// resolved against the client's BaseUrl by standard Uri rules.
	/// </summary>
	public string GetDownloadLink(IToolVersion version) => new Uri(_client.Options.BaseUrl, $"software/download?location={Uri.EscapeDataString(version.Path)}&container={Uri.EscapeDataString(version.Container)}").ToString();

	public bool Download(IToolVersion version, string fileName)
	{
		var response = _client.Execute(new RestRequest(GetDownloadLink(version)));
		// Returning before WriteAllBytes means a failed response leaves no file behind, not even
		// an empty one.
		if (!response.IsSuccessful)
			return false;
		File.WriteAllBytes(fileName, response.RawBytes);
		return true;
	}
}
