namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.News
{
    /// <summary>
    /// Basic structure of a single news item
    /// </summary>
    public interface INewsitem
    {
        /// <summary>
        /// Title of news item
        /// </summary>
        string Title { get; }
        /// <summary>
        /// Msg to be displayed
        /// </summary>
        string Message { get; }
        /// <summary>
        /// accessor to  icon
        /// </summary>
        string Icon { get; }
    }
}
