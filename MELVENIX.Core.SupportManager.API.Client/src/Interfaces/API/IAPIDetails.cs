namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.API
{
    /// <summary>
    /// Where the support manager's REST server is reached
    /// </summary>
    public interface IAPIDetails
    {
        string Folder { get; set; }
        string Server { get; set; }
        int Port { get; set; }
        bool UseTLS { get; set; }
        /// <summary>
        /// Base address built from the other settings, ending with a slash
        /// </summary>
        string APILink { get; }
    }
}
