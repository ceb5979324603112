using System.Collections.Generic;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.CodeMeter;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers
{
    /// <summary>
    /// Licence key updates held by the server
    /// </summary>
    public interface ICodeMeter
    {
        /// <summary>
        /// The updates the server holds for a key number
        /// </summary>
        IEnumerable<IKeyUpdate> GetKeyUpdates(string keyNumber);
        /// <summary>
        /// Address of the update file of a key number
        /// </summary>
        string GetKeyUpdateFileLink(string keyNumber);
    }
}
