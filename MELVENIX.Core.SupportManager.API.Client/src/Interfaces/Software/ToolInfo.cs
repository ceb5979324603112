/*
 * Describes one tool release by name, version number, date and nullable release notes, plus an
 * assembly-internal file reference.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

internal class ToolInfo : IToolInfo
{
	public IEnumerable<IReleaseNotes>? ReleaseNotes { get; set; }
	public string VersionNumber { get; set; }
	internal FileInfo File { get; set; }
	public string ToolName { get; set; }
	public DateTime ReleaseDateTime { get; set; }
}
