using MELVENIX.Core.SupportManager.API.Client.Interfaces.API;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;
using System.Net;
using ICodeMeter = MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers.ICodeMeter;

namespace MELVENIX.Core.SupportManager.API.Client;

/// <summary>
/// Entry point that groups the service areas; each property is settable, so callers can swap in
/// their own implementations.
/// </summary>
public class Connector
{
    private IWebProxy _proxy;
    private IAPIDetails _apiDetails;

    public IHelpdesk Helpdesk { get; set; }
    public ISoftware Software { get; set; }
    public IStatus Status { get; set; }
    public ISupportmanagerVersion SupportManagerVersion { get; set; }
    public ICodeMeter CodeMeter { get; set; }
    public INews News { get; set; }
}
