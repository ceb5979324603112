/*
 * Carries one support request as plain settable properties: its support type, a summary and
 * description, and the attached tool, contact and system information.
 */
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;

/// <summary>
/// Everything sent with one support request.
/// </summary>
internal class HelpdeskMessage : IHelpdeskMessage
{
	public ESupportType Support { get; set; }
	public string Summary { get; set; }
	public IToolInfo ToolInfo { get; set; }
	public IContactDetails ContactDetails { get; set; }
	public ISystemInfo SystemInfo { get; set; }
	public string Description { get; set; }
}
