/*
 * Shows one product and lets the user update or uninstall it. The constructor stores the API
 * connector, key id, type, tool info and install folder, and enables both buttons only for the
 * Installed type. The update button compares the installed exe's file version with the highest
 * version the server lists, then hands the download link to AutoUpdate.exe. The uninstall button
 * starts the uninstaller in the tool's folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MELVENIX.Core.SupportManager.API.Client;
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
    public List<bool> CanUpdate { get; set; } = new();
    public string container { get; set; }
    public List<string> updatePaths { get; set; }
    public string releaseNotesPath { get; set; }
    public ProductInfoViewModel.ProductInfoType Type { get; private set; }
    public IToolInfo ToolInfo { get; private set; }
    public string toolPath { get; set; }

    private readonly Connector _api;

    public ProductInfo(Connector api, string keyId, ProductInfoViewModel.ProductInfoType type, IToolInfo toolInfo, string toolPath)
    {
        InitializeComponent();
        _api = api;
        KeyId = keyId;
        Type = type;
        ToolInfo = toolInfo;
        this.toolPath = toolPath;
        // The badge text is the enum name, so type Installed gives "Installed".
        badgeString = type.ToString();
        ButtonCheckForUpdate.IsEnabled = ButtonUninstallApp.IsEnabled = type == ProductInfoViewModel.ProductInfoType.Installed;
        // Setting the control as its own DataContext lets the XAML bind directly to properties
        // such as badgeString.
        DataContext = this;
    }

    /// <summary>
    /// Starts AutoUpdate.exe in its update form when the server has a newer version than the
    /// installed tool; otherwise says the tool is up to date.
    /// </summary>
    private void ButtonCheckForUpdate_Click(object sender, RoutedEventArgs e)
    {        
        string exe = Path.Combine(toolPath, ToolInfo.ToolName + ".exe");
        Version installed = Version.Parse(FileVersionInfo.GetVersionInfo(exe).FileVersion);
        // Versions are sorted as parsed Version values, not strings, so "1.10.0" ranks above
        // "1.9.0"; FirstOrDefault yields null when the server lists none.
        var newest = _api.Software.GetToolVersions(ToolInfo.ToolName).OrderByDescending(v => Version.Parse(v.Version)).FirstOrDefault();
        // A server version equal to the installed one also counts as up to date.
        if (newest == null || Version.Parse(newest.Version) <= installed)
        {
            MessageBox.Show(ToolInfo.ToolName + " is up to date.");
            return;
        }
        container = newest.Container;
        // Each argument is wrapped in quotes so a tool name or path containing spaces reaches
        // AutoUpdate.exe as one argument.
        Process.Start(Path.Combine(AppContext.BaseDirectory, "AutoUpdate.exe"), $"\"{ToolInfo.ToolName}\" \"{_api.Software.GetDownloadLink(newest)}\" \"{exe}\"");
    }

    /// <summary>
    /// Starts the uninstaller the tool's setup left in its folder.
    /// </summary>
    private void ButtonUninstallApp_Click(object sender, RoutedEventArgs e)
    {
        Process.Start(Path.Combine(toolPath, "unins000.exe"));
    }
}
