using System.Windows;

namespace MELVENIX.Core.SupportManager.Windows.SplashScreen
{
    /// <summary>
    /// A borderless window shown while the program starts.
    /// </summary>
    public class DynamicSplashScreen : Window
    {
        public DynamicSplashScreen()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            SizeToContent = SizeToContent.WidthAndHeight;
        }
    }
}
