// Stand-in for the licence dongle system's .NET API (namespace CodeMeter): a device and a licence
// server that can't be had here. No dongle is attached and no licence server grants anything:
// enumerating boxes finds none, every access fails with an error code, and nothing can change that.
using System;

namespace CodeMeter
{
    /// <summary>
    /// How an access reaches licences: the local dongle, or a licence server on the network.
    /// </summary>
    [Flags]
    public enum CmAccessOption : uint
    {
        CM_ACCESS_LOCAL = 0x0000,
        CM_ACCESS_NETWORK = 0x0100,
        CM_ACCESS_USEROPTION = 0x0400
    }

    /// <summary>
    /// Handle of an access to one licence entry, held until released.
    /// </summary>
    public class HCMSysEntry
    {
    }

    /// <summary>
    /// A licence box (dongle) found by CmGetBoxes.
    /// </summary>
    public class CmBoxInfo
    {
        public string KeyNumber { get; set; }
        public string FriendlyName { get; set; }
    }

    /// <summary>
    /// One licence entry of a box.
    /// </summary>
    public class CmBoxEntry
    {
        public uint FirmCode { get; set; }
        public uint ProductCode { get; set; }
        public uint FeatureMap { get; set; }
        public DateTime? MaintenanceDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public ushort FirmAccessCounter { get; set; }
        public int LicenseQuantity { get; set; }
    }

    public class Api
    {
        public const int CMERROR_NO_ERROR = 0;
        public const int CMERROR_BOX_NOT_FOUND = 200;
        public const int CMERROR_ENTRY_NOT_FOUND = 201;
        public const int CMERROR_SERVER_REFUSED = 202;

        private int _lastError = CMERROR_NO_ERROR;

        /// <summary>
        /// No box is attached, locally or on a server.
        /// </summary>
        public CmBoxInfo[] CmGetBoxes(CmAccessOption accessOption)
        {
            _lastError = CMERROR_BOX_NOT_FOUND;
            return Array.Empty<CmBoxInfo>();
        }

        public CmBoxEntry[] CmGetBoxEntries(CmBoxInfo box, uint firmCode)
        {
            _lastError = CMERROR_BOX_NOT_FOUND;
            return Array.Empty<CmBoxEntry>();
        }

        /// <summary>
        /// Always fails: locally no box is found, and a network licence server refuses.
        /// </summary>
        public HCMSysEntry CmAccess(CmAccessOption accessOption, uint firmCode, uint productCode)
        {
            _lastError = (accessOption & CmAccessOption.CM_ACCESS_NETWORK) != 0 ? CMERROR_SERVER_REFUSED : CMERROR_BOX_NOT_FOUND;
            return null;
        }

        public void CmRelease(HCMSysEntry entry)
        {
            _lastError = CMERROR_NO_ERROR;
        }

        public int CmGetLastErrorCode() => _lastError;

        /// <summary>
        /// The version of this stand-in.
        /// </summary>
        public Version CmGetVersion() => typeof(Api).Assembly.GetName().Version;
    }
}
