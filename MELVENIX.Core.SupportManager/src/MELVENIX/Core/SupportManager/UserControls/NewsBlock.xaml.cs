/*
 * User control showing one news item; the News page adds one per item. The two-argument
 * constructor loads the layout first, then fills the title and body text blocks.
 */
using System.Windows;
using System.Windows.Controls;

namespace MELVENIX.Core.SupportManager.UserControls
{
    /// <summary>
    /// Interaction logic for NewsBlock.xaml
    /// </summary>
    public partial class NewsBlock : UserControl
    {
        public NewsBlock()
        {
            InitializeComponent();
        }

        public NewsBlock(string title, string body) : this()
        {
            TextBlockTitle.Text = title;
            TextBlockBody.Text = body;
        }
    }
}
