/*
 * One release note entry, made of a title and a description.
 */
namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

internal class ReleaseNote : IReleaseNote
{
	public string Description { get; set; }
	public string Title { get; set; }
}
