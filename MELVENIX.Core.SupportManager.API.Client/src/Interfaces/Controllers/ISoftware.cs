using System.Collections.Generic;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers
{
    /// <summary>
    /// Released tools and their downloads
    /// </summary>
    public interface ISoftware
    {
        IEnumerable<IToolInfo> GetTools();

        IEnumerable<IToolVersion> GetToolVersions(string toolName);

        /// <summary>
        /// Download address of a tool version, carrying location= and container=
        /// </summary>
        string GetDownloadLink(IToolVersion version);

        /// <summary>
        /// Saves the file of a tool version; false when the server has no such file
        /// </summary>
        bool Download(IToolVersion version, string fileName);
    }
}
