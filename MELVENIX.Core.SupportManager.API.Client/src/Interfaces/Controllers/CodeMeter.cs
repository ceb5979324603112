/*
 * Wraps a shared RestClient to fetch a key's update list and to build its update file's download
 * address, both addressed by key number.
 */
using MELVENIX.Core.SupportManager.API.Client.Interfaces.CodeMeter;
using RestSharp;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

/// <summary>
/// Reads the key updates the server holds.
/// </summary>
internal class CodeMeter : ICodeMeter
{
	private RestClient _client;

	internal CodeMeter(RestClient client) { _client = client; }

	/// <summary>
	/// The key number fills the {key} URL segment.
	/// </summary>
	public IEnumerable<IKeyUpdate> GetKeyUpdates(string keyNumber) => _client.Get<List<KeyUpdate>>(new RestRequest("codemeter/keyupdates/{key}").AddUrlSegment("key", keyNumber));

	/// <summary>
	/// Builds the address without contacting the server.
	/// </summary>
	public string GetKeyUpdateFileLink(string keyNumber) => new Uri(_client.Options.BaseUrl, "codemeter/updatefile/" + keyNumber).ToString();
}
