/*
 * Wraps the helpdesk part of the REST API. GetFAQs reads the FAQ list with one GET, and
 * SendMessage packs its six arguments into a HelpdeskMessage and posts it as JSON. Both calls go
 * through the RestClient that the constructor receives.
 */
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;
using RestSharp;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

/// <summary>
/// Reads the FAQ and posts support requests.
/// </summary>
internal class Helpdesk : IHelpdesk
{
	private RestClient _client;

	internal Helpdesk(RestClient client) { _client = client; }

	/// <summary>
	/// Created once per Helpdesk and never given the client, so support-type lookups make no
	/// requests.
	/// </summary>
	public ISupportType SupportType { get; } = new SupportType();

	public IEnumerable<IFAQ> GetFAQs() => _client.Get<List<FAQ>>(new RestRequest("helpdesk/faq"));

	public bool SendMessage(ESupportType support, string summary, string description, IContactDetails contactDetails, ISystemInfo systemInfo, IToolInfo toolInfo)
	{
		var message = new HelpdeskMessage
		{
			Support = support,
			Summary = summary,
			Description = description,
			ContactDetails = contactDetails,
			SystemInfo = systemInfo,
			ToolInfo = toolInfo
		};
		// Only IsSuccessful is returned, so an error status and a failed connection both give
		// false, and the response body is never read.
		return _client.Execute(new RestRequest("helpdesk/message", Method.Post).AddJsonBody<IHelpdeskMessage>(message)).IsSuccessful;
	}
}
