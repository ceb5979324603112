/*
 * Names one tool version with its path, container and release date.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

internal class ToolVersion : IToolVersion
{
	public string Path { get; set; }
	public string Version { get; set; }
	public string Container { get; set; }
	public DateTime ReleaseDateTime { get; set; }
}
