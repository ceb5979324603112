/*
 * Builds one RestClient from the API link and the optional proxy, and hands that same client to
 * each service object. The client uses System.Text.Json with web defaults, plus converters that
 * read the release-note interfaces as their concrete models. The service properties stay settable,
 * so a caller can replace any of them after construction.
 */
using MELVENIX.Core.SupportManager.API.Client.Interfaces.API;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;
using RestSharp;
using RestSharp.Serializers.Json;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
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

    /// <summary>
    /// JSON as the server writes it; the release-note interfaces are read as their models.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
    {
        Converters = { new InterfaceConverter<IReleaseNotes, ReleaseNotes>(), new InterfaceConverter<IReleaseNote, ReleaseNote>() }
    };

    public Connector(IAPIDetails apiDetails, IWebProxy proxy = null)
    {
        // apiDetails must not be null, because its APILink is read in the client setup below.
        _apiDetails = apiDetails;
        _proxy = proxy;
        var client = new RestClient(new RestClientOptions(_apiDetails.APILink) { Proxy = _proxy }, configureSerialization: s => s.UseSystemTextJson(JsonOptions));
        Helpdesk = new Helpdesk(client);
        Software = new Software(client);
        Status = new Status(client);
        SupportManagerVersion = new SupportmanagerVersion(client);
        CodeMeter = new Interfaces.Controllers.CodeMeter(client);
        News = new Interfaces.Controllers.News(client);
    }

    public IHelpdesk Helpdesk { get; set; }
    public ISoftware Software { get; set; }
    public IStatus Status { get; set; }
    public ISupportmanagerVersion SupportManagerVersion { get; set; }
    public ICodeMeter CodeMeter { get; set; }
    public INews News { get; set; }

    /// <summary>
    /// The TClass : TInterface constraint lets the concrete object be returned as the interface.
    /// </summary>
    private class InterfaceConverter<TInterface, TClass> : JsonConverter<TInterface> where TClass : TInterface
    {
        /// <summary>
        /// Reading passes the same options on, so nested interface members also go through these
        /// converters.
        /// </summary>
        public override TInterface Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => JsonSerializer.Deserialize<TClass>(ref reader, options);

        /// <summary>
        /// Writing uses the runtime type, so all members of the actual object are written, not only
        /// those of the interface.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TInterface value, JsonSerializerOptions options) => JsonSerializer.Serialize(writer, value, value.GetType(), options);
    }
}
