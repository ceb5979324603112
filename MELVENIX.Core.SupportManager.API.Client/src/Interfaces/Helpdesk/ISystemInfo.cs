using System;
using System.Collections.Generic;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk
{
    /// <summary>
    /// Interface to help with retrieving system specific information
    /// </summary>
    public interface ISystemInfo
    {
        /// <summary>
        ///  Helps to retrieve list of available license keys as list of strings
        /// </summary>
        List<string> LicenseKeys { get; }
        /// <summary>
        /// Codemeter runtime version
        /// </summary>
        Version CodeMeterRuntimeVersion { get; }
        /// <summary>
        /// contains windows version information
        /// </summary>
        string WindowsVersion { get; }
        /// <summary>
        /// Codemeter version
        /// </summary>
        Version CodemeterVersion { get; }
        /// <summary>
        /// Registered language of the user
        /// </summary>
        string Language { get; }
    }

}
