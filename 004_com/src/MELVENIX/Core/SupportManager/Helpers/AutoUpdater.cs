using MELVENIX.Core.SupportManager.API.Client;
using System.Linq.Expressions;
using System.Net.NetworkInformation;

namespace MELVENIX.Core.SupportManager.Helpers
{
    public class AutoUpdater
    {
        /// <summary>
        /// Readonly, so it can only be assigned in a constructor.
        /// </summary>
        private readonly Connector _api;
    }
}
