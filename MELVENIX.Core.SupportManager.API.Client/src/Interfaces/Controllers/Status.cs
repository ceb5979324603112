using RestSharp;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

/// <summary>
/// Holds a RestClient for the status query; IsOnline is read-only and false, not a throw, when
/// the server does not answer.
/// </summary>
internal class Status : IStatus
{
	private RestClient _client;

	internal Status(RestClient client) { _client = client; }

	public bool IsOnline => _client.Execute(new RestRequest("status")).IsSuccessful;
}
