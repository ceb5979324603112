/*
 * User control with no logic of its own beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace MELVENIX.Core.SupportManager.UserControls
{
    /// <summary>
    /// Interaction logic for FAQItems.xaml
    /// </summary>
    public partial class FAQItems : UserControl
    {
        public FAQItems()
        {
            this.InitializeComponent();
        }
    }
}
