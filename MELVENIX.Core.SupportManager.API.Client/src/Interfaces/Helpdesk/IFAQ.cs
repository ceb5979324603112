namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk
{
    /// <summary>
    /// One question with its answer
    /// </summary>
    public interface IFAQ
    {
        string Title { get; set; }
        string Message { get; set; }
    }
}
