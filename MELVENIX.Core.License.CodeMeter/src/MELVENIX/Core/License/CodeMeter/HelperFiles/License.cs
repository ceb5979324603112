using MELVENIX.Core.License.CodeMeter.Interfaces.Enums;
using System;
using MELVENIX.Core.License.CodeMeter.Exceptions;
using CodeMeter;
using MELVENIX.Core.License.CodeMeter.Interfaces;

namespace MELVENIX.Core.License.CodeMeter.HelperFiles
{
    /// <summary>
    /// The purpose of this class is to represent a License with all the license information.
    /// </summary>
    internal class License : ILicense, ILicenseInfo
    {
        private CmAccessOption _accessOption;
        private static Api _codeMeterAPI;

        /// <summary>
        /// Number of licences available for the product.
        /// </summary>
        public int LicenseQuantity { get; }

        private HCMSysEntry _hcmse { get; set; }

        /// <summary>
        /// A licence counts as acquired only while it holds a CodeMeter entry handle.
        /// </summary>
        public bool IsAcquired => _hcmse != null;
        /// <summary>
        /// Gets a value from the CmBoxInfo structure. The string contains the friendly name programmed in a licence box
        /// by the CodeMeter WebAdmin.
        /// </summary>
        public string FriendlyName { get; }
        /// <summary>
        /// Gets the date of the maintenance contract.
        /// </summary>
        public DateTime? MaintenanceDate { get; }
        /// <summary>
        /// Gets the product code which is an enum.
        /// </summary>
        public Products Product { get; }
        /// <summary>
        /// Gets the number of firm accesses for the underlying product.
        /// </summary>
        public ushort FirmAccessCounter { get; }
        /// <summary>
        /// Distinguishes the kind of licence, which is kept apart from the product code.
        /// </summary>
        public LicenseType TypeOfLicense { get; }
        /// <summary>
        /// Gets a value from the CmBoxInfo structure. The 4 byte value contains the feature map.
        /// </summary>
        public uint FeatureMap { get; }
        /// <summary>
        /// Gets the expiration date of the license.
        /// </summary>
        public DateTime? ExpirationDate { get; }

        /// <summary>
        /// Key number of the licence box, kept as text.
        /// </summary>
        public string KeyNumber { get; }

        private readonly uint _firmCode;

        internal License(LicenseInfo.BoxInfo box, CmBoxEntry entry)
        {
            var info = new LicenseInfo(box, entry);
            _accessOption = box.AccessOption;
            _firmCode = box.FirmCode;
            KeyNumber = info.KeyNumber;
            FriendlyName = info.FriendlyName;
            Product = info.Product;
            TypeOfLicense = info.TypeOfLicense;
            FeatureMap = info.FeatureMap;
            MaintenanceDate = info.MaintenanceDate;
            ExpirationDate = info.ExpirationDate;
            FirmAccessCounter = info.FirmAccessCounter;
            LicenseQuantity = info.LicenseQuantity;
        }

        /// <summary>
        /// Takes the entry handle of this licence's product, in the access mode it was found in;
        /// a failed access throws the exception its error code names.
        /// </summary>
        internal void Acquire()
        {
            _codeMeterAPI ??= WibuCodeMeter.LoadApi();
            _hcmse = _codeMeterAPI.CmAccess(_accessOption, _firmCode, (uint)Product)
                ?? throw WibuCodeMeter.ToException(_codeMeterAPI.CmGetLastErrorCode());
        }

        public void Release()
        {
            if (_hcmse != null)
            {
                (_codeMeterAPI ??= WibuCodeMeter.LoadApi()).CmRelease(_hcmse);
                _hcmse = null;
            }
        }
    }
}
