using MELVENIX.Core.SupportManager.UserControls;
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

        /// <summary>
        /// Shows every news item of the server as a NewsBlock; offline, the page stays empty.
        /// </summary>
        public News(API.Client.Connector api)
        {
            InitializeComponent();
            _api = api;
            if (!_api.Status.IsOnline)
            {
                return;
            }
            foreach (var item in _api.News.GetNews())
            {
                StackPanelNews.Children.Add(new NewsBlock(item.Title, item.Message));
            }
        }
    }
}
