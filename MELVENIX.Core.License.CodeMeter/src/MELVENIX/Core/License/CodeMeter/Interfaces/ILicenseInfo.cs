using System;
using MELVENIX.Core.License.CodeMeter.Interfaces.Enums;

namespace MELVENIX.Core.License.CodeMeter.Interfaces
{
    /// <summary>
    /// The details of a licence, as read from its box.
    /// </summary>
    public interface ILicenseInfo
    {
        uint FeatureMap { get; }
        DateTime? MaintenanceDate { get; }
        DateTime? ExpirationDate { get; }
        string FriendlyName { get; }
        ushort FirmAccessCounter { get; }
        string KeyNumber { get; }
        LicenseType TypeOfLicense { get; }
        Products Product { get; }
        int LicenseQuantity { get; }
    }
}
