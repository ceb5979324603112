using MELVENIX.Core.SupportManager.API.Client.Interfaces.News;
using RestSharp;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;

/// <summary>
/// Reads the news items from the server.
/// </summary>
internal class News : INews
{
	private RestClient _client;

	internal News(RestClient client) { _client = client; }

	public IEnumerable<INewsitem> GetNews() => _client.Get<List<NewsItem>>(new RestRequest("news"));
}
