using System.Windows;
using MELVENIX.Core.SupportManager.API.Client;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.API;
using MELVENIX.Core.SupportManager.Helpers;
using MELVENIX.Core.SupportManager.Properties;
using MELVENIX.Core.SupportManager.Windows;

namespace MELVENIX.Core.SupportManager
{
    public partial class App : Application
    {
        /// <summary>
        /// The one connection to the support manager's server, made from the settings.
        /// </summary>
        public static Connector Api { get; private set; }

        /// <summary>
        /// Shows the splash screen while the main window loads, then the main window, then checks
        /// for a newer version of this program.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            var splash = new Windows.SplashScreen.SplashScreen
            {
                ApplicationName = "Support Manager",
                VersionInfo = typeof(App).Assembly.GetName().Version.ToString(),
                Progress = "Loading..."
            };
            splash.DataContext = splash;
            // The main window loads once the splash has been painted.
            splash.ContentRendered += (sender, args) =>
            {
                Api = new Connector(new APIDetails { Server = Settings.Default.ApiServer, Port = Settings.Default.ApiPort, Folder = Settings.Default.ApiFolder, UseTLS = Settings.Default.ApiUseTLS });
                MainWindow = new MainWindow(Api);
                MainWindow.Show();
                splash.Close();

                new AutoUpdater(Api).Run();
            };
            splash.Show();
        }
    }
}
