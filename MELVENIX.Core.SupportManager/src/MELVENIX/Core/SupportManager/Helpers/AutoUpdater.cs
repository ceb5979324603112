using MELVENIX.Core.SupportManager.API.Client;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace MELVENIX.Core.SupportManager.Helpers
{
    public class AutoUpdater
    {
        /// <summary>
        /// Readonly, so it can only be assigned in a constructor.
        /// </summary>
        private readonly Connector _api;

        public AutoUpdater(Connector api)
        {
            _api = api;
        }

        /// <summary>
        /// When the server publishes a newer version of this program, starts AutoUpdate.exe (beside
        /// this program) in its update form and closes; offline or up to date, does nothing.
        /// </summary>
        public void Run()
        {
            if (!_api.Status.IsOnline)
            {
                return;
            }
            AssemblyName program = Assembly.GetEntryAssembly().GetName();
            Version latest = _api.SupportManagerVersion.LatestClientVersion;
            if (latest <= program.Version)
            {
                return;
            }
            var version = _api.Software.GetToolVersions(program.Name).FirstOrDefault(v => Version.Parse(v.Version) == latest);
            if (version == null)
            {
                return;
            }
            string link = _api.Software.GetDownloadLink(version);
            Process.Start(Path.Combine(AppContext.BaseDirectory, "AutoUpdate.exe"), $"\"{Process.GetCurrentProcess().ProcessName}\" \"{link}\" \"{Environment.ProcessPath}\"");
            Application.Current.Shutdown();
        }
    }
}
