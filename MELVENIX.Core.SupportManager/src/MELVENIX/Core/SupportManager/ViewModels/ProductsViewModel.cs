using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MELVENIX.Core.License.CodeMeter;
using MELVENIX.Core.License.CodeMeter.Interfaces;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;
using static MELVENIX.Core.SupportManager.ViewModels.ProductInfoViewModel;

namespace MELVENIX.Core.SupportManager.ViewModels
{
    /// <summary>
    /// The tools the server offers and the licences of this machine's keys.
    /// </summary>
    public class ProductsViewModel
    {
        public List<IToolInfo> Tools { get; }
        public List<ILicense> Licenses { get; }

        public ProductsViewModel()
        {
            Licenses = LicenseManager.Instance.GetDongleLicenses().Concat(LicenseManager.Instance.GetNetworkLicenses()).ToList();
            Tools = App.Api != null && App.Api.Status.IsOnline ? App.Api.Software.GetTools().ToList() : new List<IToolInfo>();
        }

        /// <summary>
        /// Where an installed tool lives.
        /// </summary>
        public static string ToolPath(IToolInfo tool)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "MELVENIX", tool.ToolName);
        }

        /// <summary>
        /// The licence whose product is the tool, or null.
        /// </summary>
        public ILicense LicenseFor(IToolInfo tool)
        {
            return Licenses.FirstOrDefault(l => l.Product.ToString() == tool.ToolName);
        }

        /// <summary>
        /// Installed when its folder exists, else available when a key holds its licence.
        /// </summary>
        public ProductInfoType GetProductInfoType(IToolInfo tool)
        {
            if (Directory.Exists(ToolPath(tool)))
            {
                return ProductInfoType.Installed;
            }
            return LicenseFor(tool) != null ? ProductInfoType.Available : ProductInfoType.Unavailable;
        }
    }
}
