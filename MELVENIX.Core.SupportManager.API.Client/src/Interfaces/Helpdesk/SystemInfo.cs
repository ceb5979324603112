/*
 * Collects system details for a helpdesk request: license keys, language, Windows version and two
 * separately held CodeMeter versions.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;

internal class SystemInfo : ISystemInfo
{
	public List<string> LicenseKeys { get; set; }
	public Version CodeMeterRuntimeVersion { get; set; }
	public string Language { get; set; }
	public Version CodemeterVersion { get; set; }
	public string WindowsVersion { get; set; }
}
