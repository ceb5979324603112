using System.Windows;
using System.Windows.Controls;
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
    }
}
