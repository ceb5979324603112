using System;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software
{
    /// <summary>
    /// Provides all relevant information to verify a specific tool/version
    /// </summary>
    public interface IToolVersion
    {
        /// <summary>
        /// Container number holds relevant license information
        /// </summary>
        string Container { get; }
        /// <summary>
        /// Version of tool
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Contains the path to the specific release notes
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Specifies the date and time of release
        /// </summary>
        DateTime ReleaseDateTime { get; }
    }
}
