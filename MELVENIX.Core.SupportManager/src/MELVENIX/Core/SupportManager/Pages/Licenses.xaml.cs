/*
 * Builds the licence page: local dongle and network licences from LicenseManager are merged per
 * key number and listed with their friendly names. The server, through Connector, is asked only
 * when keys exist and it is online, and each key with pending updates opens its own
 * LicenseUpdateFile window during construction.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MELVENIX.Core.SupportManager.API.Client;
using MELVENIX.Core.SupportManager.Models;
using MELVENIX.Core.SupportManager.UserControls;
using MELVENIX.Core.License.CodeMeter.Interfaces;
using MELVENIX.Core.License.CodeMeter;
using MELVENIX.Core.SupportManager.UserControls.CodeMeter;

namespace MELVENIX.Core.SupportManager.Pages
{
    /// <summary>
    /// Interaction logic for Licenses.xaml
    /// </summary>
    public partial class Licenses : Page
    {
        private readonly Connector _api;

        /// <summary>
        /// Shows the runtime's and this program's versions, then the keys with their licences, or
        /// NoKeysFound; for a key the server holds an update for, the update file's window opens.
        /// </summary>
        public Licenses(Connector api)
        {
            InitializeComponent();
            _api = api;
            LabelRuntime.Text = "CodeMeter runtime " + LicenseManager.Instance.CodeMeterRuntimeVersion;
            LabelClient.Text = "Support Manager " + typeof(Licenses).Assembly.GetName().Version;
            // A key found in both lists gives one Dongle; e.g. two dongle licences and one network
            // licence with the same key number become one Dongle with three licences.
            var dongles = LicenseManager.Instance.GetDongleLicenses().Concat(LicenseManager.Instance.GetNetworkLicenses())
                .GroupBy(l => l.KeyNumber).Select(g => new Dongle(g.Key, g.ToList())).ToList();
            if (dongles.Count == 0)
            {
                StackPanelKeys.Children.Add(new NoKeysFound("Support Manager"));
                // Returning here skips every server call.
                return;
            }
            bool online = _api.Status.IsOnline;
            foreach (Dongle dongle in dongles)
            {
                StackPanelKeys.Children.Add(new TextBlock { Text = dongle.KeyNumber + ": " + string.Join(", ", dongle.Licenses.Select(l => l.FriendlyName)) });
                // && skips the update query when offline; several keys with updates open several
                // windows.
                if (online && _api.CodeMeter.GetKeyUpdates(dongle.KeyNumber).Any())
                {
                    new LicenseUpdateFile(_api.CodeMeter.GetKeyUpdateFileLink(dongle.KeyNumber), dongle.KeyNumber).Show();
                }
            }
        }
    }
}
