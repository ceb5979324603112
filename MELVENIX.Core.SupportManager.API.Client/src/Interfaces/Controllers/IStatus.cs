namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers
{
    /// <summary>
    /// Availability of the server
    /// </summary>
    public interface IStatus
    {
        /// <summary>
        /// True while the server answers
        /// </summary>
        bool IsOnline { get; }
    }
}
