using System.Collections.Generic;
using CodeMeter;
using MELVENIX.Core.License.CodeMeter.Exceptions;
using MELVENIX.Core.License.CodeMeter.Interfaces;

namespace MELVENIX.Core.License.CodeMeter.HelperFiles
{
    /// <summary>
    /// The WibuCodeMeter is a wrapper class that use the CodeMeter API
    /// to get information from the codemeter.
    /// </summary>
    internal partial class WibuCodeMeter
    {
        /// <summary>
        /// CodeMeter API
        /// </summary>
        private static Api _codeMeterAPI;

        /// <summary>
        /// Dongle code
        /// </summary>
        private const uint _firmCodeDongle6001455 = 6001455;
        
        /// <summary>
        /// Local access reaches only dongles attached to this machine.
        /// </summary>
        public List<ILicense> GetDongleLicenses() => GetLicenses(CmAccessOption.CM_ACCESS_LOCAL);

        /// <summary>
        /// Network access combined with the user option flag, so a licence server is queried
        /// instead of the local dongle.
        /// </summary>
        public List<ILicense> GetNetworkLicenses() => GetLicenses(CmAccessOption.CM_ACCESS_USEROPTION | CmAccessOption.CM_ACCESS_NETWORK);
    }
}
