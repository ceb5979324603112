using System.Collections.Generic;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers
{
    /// <summary>
    /// FAQ and support requests
    /// </summary>
    public interface IHelpdesk
    {
        /// <summary>
        /// Names, parsing and friendly names of the support types
        /// </summary>
        ISupportType SupportType { get; }

        IEnumerable<IFAQ> GetFAQs();

        /// <summary>
        /// Sends one support request; true when the server took it
        /// </summary>
        bool SendMessage(ESupportType support, string summary, string description, IContactDetails contactDetails, ISystemInfo systemInfo, IToolInfo toolInfo);
    }
}
