/*
 * Defines the shape of one support request: its support type, summary and description, the
 * contact, the system it came from and the tool it concerns.
 */
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk
{
    /// <summary>
    /// Everything sent with one support request
    /// </summary>
    public interface IHelpdeskMessage
    {
        ESupportType Support { get; set; }
        string Summary { get; set; }
        string Description { get; set; }
        IContactDetails ContactDetails { get; set; }
        ISystemInfo SystemInfo { get; set; }
        IToolInfo ToolInfo { get; set; }
    }
}
