/*
 * A splash window whose Progress text is stored in a dependency property, so bound elements
 * refresh when it changes. Releasing a mouse button over the window closes it.
 */
using System;
using System.Windows;

namespace MELVENIX.Core.SupportManager.Windows.SplashScreen;

public partial class SplashScreen : DynamicSplashScreen
{
    /// <summary>
    /// Only Progress reads and writes its registered property; ApplicationName and VersionInfo are
    /// plain auto-properties.
    /// </summary>
    public string Progress { get { return (string)GetValue(ProgressProperty); } set { SetValue(ProgressProperty, value); } }

    public static readonly DependencyProperty ApplicationNameProperty = DependencyProperty.Register(@"ApplicationName", typeof(string), typeof(SplashScreen));

    public static readonly DependencyProperty VersionProperty = DependencyProperty.Register(@"Version", typeof(string), typeof(SplashScreen));

    public static readonly DependencyProperty ProgressProperty = DependencyProperty.Register(@"Progress", typeof(string), typeof(SplashScreen));

    public event EventHandler MessageChanged;

    public string ApplicationName { get; set; }

    public string WebSite { get { return @"www.vendor.example"; } }

    public string VersionInfo { get; set; }

    public string LegalInfo { get; }

    public SplashScreen()
    {
        InitializeComponent();

        MouseUp += CloseSplashScreen;
    }

    private void CloseSplashScreen(object s, EventArgs d)
    {
        base.Close();
    }
}
