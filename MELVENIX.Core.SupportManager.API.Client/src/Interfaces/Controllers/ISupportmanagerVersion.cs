using System;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers
{
    /// <summary>
    /// Version of the support manager the server publishes
    /// </summary>
    public interface ISupportmanagerVersion
    {
        Version LatestClientVersion { get; }
    }
}
