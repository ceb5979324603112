using MELVENIX.Core.SupportManager.API.Client.Models;
using MELVENIX.Core.SupportManager.Commands;
using MELVENIX.Core.SupportManager.Utilities;
using MELVENIX.Core.SupportManager.Theme;
using MELVENIX.Core.SupportManager.ViewModels;
using MELVENIX.Core.SupportManager.Windows;
using MELVENIX.Core.SupportManager.Properties;
using System.Windows.Controls;
using System.Windows;
using static MELVENIX.Core.SupportManager.CodeMeter.CodeMeterUtility;
using static MELVENIX.Core.SupportManager.Utilities.ProductDownloadUtility;
using ListView = System.Windows.Controls.ListView;
using Button = MELVENIX.Core.SupportManager.Theme.Button;
using ComboBox = MELVENIX.Core.SupportManager.Theme.ComboBox;
using System.Net.Http;
using System.Text.Json;
using MELVENIX.Core.License.CodeMeter;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Security.Policy;
using static MELVENIX.Core.SupportManager.Utilities.ProductDownloadUtility;
using MELVENIX.Core.License.CodeMeter;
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
            // DataContext is only set once InitializeComponent has built the ProductsViewModel
            // declared in the XAML, so it must be read afterwards. The as cast yields null if
            // DataContext holds another type.
            productsVM = DataContext as ProductsViewModel;
            // Runs last so the named panels and productsVM are already set when Init uses them.
            Init();
        }

        private void Init()
        {
            FillInStackPanels();

        }
    }
}
