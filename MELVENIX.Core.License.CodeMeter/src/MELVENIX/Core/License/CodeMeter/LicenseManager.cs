using System.Collections.Generic;
using MELVENIX.Core.License.CodeMeter.Exceptions;
using MELVENIX.Core.License.CodeMeter.HelperFiles;
using MELVENIX.Core.License.CodeMeter.Interfaces;
using System.Linq;
using MELVENIX.Core.License.CodeMeter.Interfaces.Enums;

namespace MELVENIX.Core.License.CodeMeter
{
    /// <summary>
    /// The LicenseManager class is meant to aquire licences from the CodeMeter.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// Backing field for Instance; created on first read. The lazy assignment is not
        /// synchronized, so concurrent first reads can create more than one instance.
        /// </summary>
        private static LicenseManager _instance;

        public LicenseManager() { _wibuCodeMeter ??= new WibuCodeMeter(); }

        /// <summary>
        /// The public constructor stays usable, so instances other than this shared one can exist.
        /// </summary>
        public static LicenseManager Instance => _instance ??= new LicenseManager();

        private static WibuCodeMeter _wibuCodeMeter;

        private static List<ILicense> _dongleLicenses;
        private static List<ILicense> _networkLicenses;

        /// <summary>
        /// Separate flags let dongle and network licences be initialized independently of each
        /// other.
        /// </summary>
        private bool _LicensesInitDoneDongle;
        private bool _LicensesInitDoneNetwork;

        private static global::CodeMeter.Api cm = new global::CodeMeter.Api();

        /// <summary>
        /// Read from the dongles once, then served from the list.
        /// </summary>
        public List<ILicense> GetDongleLicenses()
        {
            if (!_LicensesInitDoneDongle)
            {
                _dongleLicenses = _wibuCodeMeter.GetDongleLicenses();
                _LicensesInitDoneDongle = true;
            }
            return _dongleLicenses;
        }

        public List<ILicense> GetNetworkLicenses()
        {
            if (!_LicensesInitDoneNetwork)
            {
                _networkLicenses = _wibuCodeMeter.GetNetworkLicenses();
                _LicensesInitDoneNetwork = true;
            }
            return _networkLicenses;
        }

        /// <summary>
        /// Acquires the product's licence from the dongles, else from the network; throws
        /// CouldNotAccesKeyException when no key holds the product.
        /// </summary>
        public ILicense AcquireLicense(Products product)
        {
            HelperFiles.License license = GetDongleLicenses().Concat(GetNetworkLicenses()).OfType<HelperFiles.License>().FirstOrDefault(l => l.Product == product)
                ?? throw new CouldNotAccesKeyException();
            license.Acquire();
            return license;
        }

        public void ReleaseLicense(ILicense license) => license.Release();

        /// <summary>
        /// Version of the CodeMeter runtime.
        /// </summary>
        public System.Version CodeMeterRuntimeVersion => cm.CmGetVersion();
    }
}
