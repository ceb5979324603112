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

        /// <summary>
        /// One licence for each entry of the firm code in each box the access option reaches.
        /// </summary>
        private List<ILicense> GetLicenses(CmAccessOption accessOption)
        {
            Api api = LoadApi();
            var licenses = new List<ILicense>();
            foreach (CmBoxInfo box in api.CmGetBoxes(accessOption))
            {
                foreach (CmBoxEntry entry in api.CmGetBoxEntries(box, _firmCodeDongle6001455))
                {
                    licenses.Add(new License(new LicenseInfo.BoxInfo { KeyNumber = box.KeyNumber, FirmCode = entry.FirmCode, AccessOption = accessOption, FriendlyName = box.FriendlyName, ProductCode = entry.ProductCode }, entry));
                }
            }
            return licenses;
        }

        internal static Api LoadApi()
        {
            try
            {
                return _codeMeterAPI ??= new Api();
            }
            catch (System.Exception)
            {
                throw new CouldNotLoadCodeMeterAPIException();
            }
        }

        /// <summary>
        /// The exception for a CodeMeter error code.
        /// </summary>
        internal static System.Exception ToException(int errorCode) => errorCode switch
        {
            Api.CMERROR_BOX_NOT_FOUND => new CouldNotAccesKeyException(),
            Api.CMERROR_ENTRY_NOT_FOUND or Api.CMERROR_SERVER_REFUSED => new CouldNotAcquireLicenseException(),
            _ => new UnExpectedException()
        };
    }
}
