using RestSharp;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

/// <summary>
/// Holds a RestClient for the status query; IsOnline is read-only.
/// </summary>
internal class Status : IStatus
{
	private RestClient _client;

	public bool IsOnline { get; }
}
