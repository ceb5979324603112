using RestSharp;
using System.Text.Json;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

/// <summary>
/// Reports the newest client version as a System.Version.
/// </summary>
internal class SupportmanagerVersion : ISupportmanagerVersion
{
	private RestClient _client;

	public Version LatestClientVersion { get; }
}
