using MELVENIX.Core.SupportManager.API.Client.Objects;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;

namespace MELVENIX.Core.SupportManager.Pages
{
    /// <summary>
    /// Interaction logic for News.xaml
    /// </summary>
    public partial class News : Page
    {
        /// <summary>
        /// Readonly, so it can only be assigned in a constructor.
        /// </summary>
        private readonly API.Client.Connector _api;
    }
}
