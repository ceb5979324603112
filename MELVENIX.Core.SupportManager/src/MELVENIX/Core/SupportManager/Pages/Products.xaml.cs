/*
 * Fills the Products page with one ProductInfo control per tool, taking the view model from the
 * page's DataContext once the markup is loaded. Each control goes into the installed, available or
 * unavailable panel according to the tool's product info type.
 */
using MELVENIX.Core.SupportManager.ViewModels;
using MELVENIX.Core.SupportManager.Windows;
using MELVENIX.Core.SupportManager.Properties;
using System.Windows.Controls;
using System.Windows;
using ListView = System.Windows.Controls.ListView;
using System.Net.Http;
using System.Text.Json;
using MELVENIX.Core.License.CodeMeter;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Security.Policy;
using System.Windows.Automation.Peers;

namespace MELVENIX.Core.SupportManager.Pages
{
    /// <summary>
    /// Interaction logic for Products.xaml
    /// </summary>
    public partial class Products : Page
    {
        private readonly ProductsViewModel productsVM;

        public Products()
        { 
            InitializeComponent();
            // The as cast yields null if DataContext is not a ProductsViewModel, and
            // FillInStackPanels would then throw on productsVM.Tools.
            productsVM = DataContext as ProductsViewModel;
            Init();
        }

        private void Init()
        {
            FillInStackPanels();

        }

        /// <summary>
        /// One ProductInfo for each tool, in the panel its ProductInfoType names.
        /// </summary>
        private void FillInStackPanels()
        {
            foreach (var tool in productsVM.Tools)
            {
                var type = productsVM.GetProductInfoType(tool);
                // The ?. passes a null key number when LicenseFor returns null for the tool.
                var info = new UserControls.ProductInfo(App.Api, productsVM.LicenseFor(tool)?.KeyNumber, type, tool, ProductsViewModel.ToolPath(tool));
                // Any type other than Installed or Available, including ones added later, lands in
                // StackPanelUnavailable.
                StackPanel panel = type == ProductInfoViewModel.ProductInfoType.Installed ? StackPanelInstalled
                    : type == ProductInfoViewModel.ProductInfoType.Available ? StackPanelAvailable : StackPanelUnavailable;
                // Controls appear in each panel in the order productsVM.Tools yields them.
                panel.Children.Add(info);
            }
        }
    }
}
