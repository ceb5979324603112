/*
 * Asks the server's version endpoint, over the RestClient handed in, for the newest client
 * version.
 */
using RestSharp;
using System.Text.Json;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

internal class SupportmanagerVersion : ISupportmanagerVersion
{
	private RestClient _client;

	internal SupportmanagerVersion(RestClient client) { _client = client; }

	/// <summary>
	/// Each read sends a fresh request; a JSON string body such as "1.2.3" becomes Version 1.2.3.
	/// </summary>
	public Version LatestClientVersion => Version.Parse(JsonSerializer.Deserialize<string>(_client.Execute(new RestRequest("version")).Content));
}
