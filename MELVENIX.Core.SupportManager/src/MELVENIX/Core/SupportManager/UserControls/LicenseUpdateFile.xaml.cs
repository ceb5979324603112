/*
 * Window that shows a license update file's address as a link, plus a mailto link whose subject
 * names the key and whose body carries the address. Clicking either link opens it through the
 * shell.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace MELVENIX.Core.SupportManager.UserControls
{
    /// <summary>
    /// Interaction logic for LicenseUpdateFile.xaml
    /// </summary>
    public partial class LicenseUpdateFile : Window
    {
        public LicenseUpdateFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Links the key's update file and a mail that carries its address.
        /// </summary>
        public LicenseUpdateFile(string fileUri, string keyNumber) : this()
        {
            // new Uri throws UriFormatException when fileUri is relative or malformed, so the
            // window is never shown for such input.
            fileLink.NavigateUri = new Uri(fileUri);
            fileLink.Inlines.Add(fileUri);
            // Subject and body are each escaped with Uri.EscapeDataString, so spaces or an
            // ampersand in the key number or address cannot split the query.
            mailLink1.NavigateUri = new Uri("mailto:?subject=" + Uri.EscapeDataString("License update " + keyNumber) + "&body=" + Uri.EscapeDataString(fileUri));
            mailLink1.Inlines.Add("Send the link by mail");
            fileLink.RequestNavigate += OpenLink;
            mailLink1.RequestNavigate += OpenLink;
        }

        private void OpenLink(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute hands the address to its registered handler; without it, .NET would
            // try to start the URI text as an executable.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
