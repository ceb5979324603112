/*
 * Groups one version's release notes into fixes, new features and known issues; each list may be
 * null.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

internal class ReleaseNotes : IReleaseNotes
{
	public IEnumerable<IReleaseNote>? Fixes { get; set; }
	public IEnumerable<IReleaseNote>? NewFeatures { get; set; }
	public string Version { get; set; }
	public IEnumerable<IReleaseNote>? KnownIssues { get; set; }
}
