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
	/// <summary>
	/// Get-only with no initializer, so it remains null unless set from inside this class.
	/// </summary>
	public IContactDetails ContactDetails { get; }
	public ISystemInfo SystemInfo { get; set; }
	public string Description { get; set; }
}
