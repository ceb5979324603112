using System.Windows;
using System.Windows.Controls;

namespace MELVENIX.Core.SupportManager.UserControls
{
    /// <summary>
    /// Interaction logic for LicenseUpdateFile.xaml
    /// </summary>
    public partial class LicenseUpdateFile : Window
    {
        public LicenseUpdateFile()
        {
            // Must run first: it creates the fileLink and mailLink1 hyperlinks.
            InitializeComponent();
        }
    }
}
