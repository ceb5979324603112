/*
 * User control; the product-name constructor first runs the XAML setup through this(), then shows
 * the given name in its ProductName element.
 */
using System.Windows;
using System.Windows.Controls;

namespace MELVENIX.Core.SupportManager.UserControls.CodeMeter
{
    /// <summary>
    /// Interaction logic for noKeysFound.xaml
    /// </summary>
    public partial class NoKeysFound : UserControl
    {
        public NoKeysFound()
        {
            InitializeComponent();
        }

        public NoKeysFound(string productName) : this()
        {
            ProductName.Content = productName;
        }
    }
}
