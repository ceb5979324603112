using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;
using MELVENIX.Core.SupportManager.ViewModels;

namespace MELVENIX.Core.SupportManager.UserControls;

/// <summary>
/// Interaction logic for ProductInfo.xaml
/// </summary>
public partial class ProductInfo : UserControl
{
    public string KeyId { get; private set; }

    public string badgeString { get; set; }
    /// <summary>
    /// Starts as an empty list so callers can add without a null check; updatePaths has no
    /// initializer and stays null until assigned.
    /// </summary>
    public List<bool> CanUpdate { get; set; } = new();
    public string container { get; set; }
    public List<string> updatePaths { get; set; }
    public string releaseNotesPath { get; set; }
    /// <summary>
    /// Like KeyId, Type and ToolInfo can only be set from inside this class.
    /// </summary>
    public ProductInfoViewModel.ProductInfoType Type { get; private set; }
    public IToolInfo ToolInfo { get; private set; }
    public string toolPath { get; set; }

    private void ButtonCheckForUpdate_Click(object sender, RoutedEventArgs e)
    {        
    }

    private void ButtonUninstallApp_Click(object sender, RoutedEventArgs e)
    {
    }
}
