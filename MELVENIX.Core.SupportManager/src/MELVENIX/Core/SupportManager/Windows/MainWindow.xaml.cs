/*
 * Builds the main window and fills its three frames with pages. News and Licenses receive the same
 * Connector instance, while Products is created without one.
 */
using System.Windows;
using MELVENIX.Core.SupportManager.API.Client;
using MELVENIX.Core.SupportManager.Pages;

namespace MELVENIX.Core.SupportManager.Windows
{
    /// <summary>
    /// Hosts the News, Licenses and Products pages.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(Connector api)
        {
            InitializeComponent();
            FrameNews.Content = new News(api);
            FrameLicenses.Content = new Licenses(api);
            FrameProducts.Content = new Products();
        }
    }
}
