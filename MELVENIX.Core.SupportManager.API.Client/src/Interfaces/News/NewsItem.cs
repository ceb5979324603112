/*
 * Holds one news entry with a title, an icon and message text.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.News;

internal class NewsItem : INewsitem
{
    public string Title { get; set; }
    public string Icon { get; set; }
    public string Message { get; set; }
}
