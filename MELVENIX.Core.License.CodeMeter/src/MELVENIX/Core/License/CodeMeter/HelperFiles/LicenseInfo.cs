/*
 * Flattens one CodeMeter box and one of its entries into a read-only licence record. Key number,
 * friendly name, product and licence type come from BoxInfo, while feature map, dates, access
 * counter and quantity come from the CmBoxEntry. License builds one of these and copies every
 * property across, so a property added here must be copied there too.
 */
using System;
using CodeMeter;
using MELVENIX.Core.License.CodeMeter.Exceptions;
using MELVENIX.Core.License.CodeMeter.Interfaces;
using MELVENIX.Core.License.CodeMeter.Interfaces.Enums;

namespace MELVENIX.Core.License.CodeMeter.HelperFiles
{
    internal class LicenseInfo : ILicenseInfo
    {
        /// <summary>
        /// Plain carrier that GetLicenses fills for each entry; License also keeps its FirmCode and
        /// AccessOption so it can acquire the product later.
        /// </summary>
        public class BoxInfo
        {
            public string KeyNumber { get; set; }
            public uint FirmCode { get; set; }
            public CmAccessOption AccessOption { get; set; }
            public string FriendlyName { get; set; }
            public uint ProductCode { get; set; }
        }
    
        public uint FeatureMap { get; }
        public DateTime? MaintenanceDate { get; }
        public DateTime? ExpirationDate { get; }
        public string FriendlyName { get; }
        public ushort FirmAccessCounter { get; }
        public string KeyNumber { get; }
        public LicenseType TypeOfLicense { get; }
        public Products Product { get; }

        public int LicenseQuantity { get; }

        /// <summary>
        /// Maps a box and one of its entries; the access option tells dongle from network.
        /// </summary>
        internal LicenseInfo(BoxInfo box, CmBoxEntry entry)
        {
            KeyNumber = box.KeyNumber;
            FriendlyName = box.FriendlyName;
            Product = (Products)box.ProductCode;
            // Any option with the network bit set, such as the USEROPTION | NETWORK option
            // GetNetworkLicenses passes, gives Network; an option without it gives Dongle.
            TypeOfLicense = (box.AccessOption & CmAccessOption.CM_ACCESS_NETWORK) != 0 ? LicenseType.Network : LicenseType.Dongle;
            FeatureMap = entry.FeatureMap;
            MaintenanceDate = entry.MaintenanceDate;
            ExpirationDate = entry.ExpirationDate;
            FirmAccessCounter = entry.FirmAccessCounter;
            LicenseQuantity = entry.LicenseQuantity;
        }
    }
}
