/*
 * Runs the support API client against a local SupportServer process. The fixture writes canned
 * JSON and file responses into a data folder, starts the server on a free loopback port, and waits
 * until a TCP connect succeeds. Each test builds a fresh Connector through Connect and checks one
 * area: link building, status, version, news, helpdesk, support types, software downloads or key
 * updates. One fixture serves the whole class and is killed afterwards, so files written into its
 * data folder stay there for later tests.
 */
using System.Diagnostics;
using System.Net.Sockets;
using System.Text.Json;
using MELVENIX.Core.SupportManager.API.Client;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.API;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Helpdesk;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.Software;
using Xunit;

namespace Security.Tests;

/// <summary>Starts stubs/SupportServer on a free loopback port over a data folder the tests write.</summary>
public sealed class SupportServerFixture : IDisposable
{
	public readonly string Data = TestSupport.NewFolder();
	public readonly int Port = TestSupport.FreePort();
	private readonly Process _server;

	public SupportServerFixture()
	{
		// The files are laid out to match the client's request paths under the api folder. For
		// example, helpdesk/faq is answered from api/helpdesk/faq.json.
		Write("api/status.json", "{}");
		Write("api/version.json", "\"2.4.1\"");
		Write("api/news.json", """[{"title":"Release","message":"Version 2.4 is out","icon":"info"}]""");
		Write("api/helpdesk/faq.json", """[{"title":"How?","message":"Like this."}]""");
		Write("api/software/tools.json", """[{"toolName":"Designer","versionNumber":"3.1","releaseDateTime":"2026-05-04T00:00:00","releaseNotes":[{"version":"3.1","fixes":[{"title":"Crash","description":"Fixed a crash"}],"newFeatures":[{"title":"Export","description":"PDF export"}],"knownIssues":[]}]}]""");
		// The '/' and '+' in the path are there so that the download test can check the escaping
		// in GetDownloadLink.
		Write("api/software/tools/Designer/versions.json", """[{"path":"designer/setup-3.1+hf1.exe","version":"3.1","container":"130-1","releaseDateTime":"2026-05-04T00:00:00"}]""");
		// Served under files/ for the download link, with plain text as the body so the test can
		// compare it as a string.
		Write("files/designer/setup-3.1+hf1.exe", "installer bytes");
		Write("api/codemeter/keyupdates/3-1234567.json", """[{"keyNumber":"3-1234567","upDateTime":"2026-11-02T10:00:00"}]""");

		// Points at a Debug build output, so SupportServer must be built before these tests run.
		string dll = Path.Combine(TestSupport.RepoRoot, "stubs", "SupportServer", "bin", "Debug", "net10.0", "SupportServer.dll");
		// Output is redirected and drained by BeginOutputReadLine, so a full pipe can't block the
		// server.
		_server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls http://127.0.0.1:{Port} --data \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
		_server.BeginOutputReadLine();
		// Polls up to 100 times with 100 ms between tries, about ten seconds. The first successful
		// connect returns from the constructor.
		for (int i = 0; i < 100; i++)
		{
			try { using var tcp = new TcpClient("127.0.0.1", Port); return; }
			catch (SocketException) { Thread.Sleep(100); }
		}
		throw new TimeoutException("SupportServer did not start");
	}

	public void Write(string relative, string content)
	{
		string file = Path.Combine(Data, relative);
		// Creates missing parent folders, so nested relative paths such as
		// api/software/tools/Designer can be written in one call.
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, content);
	}

	/// <summary>
	/// Port 0 means the fixture's own port. Any other port lets a test target a port where nothing
	/// listens.
	/// </summary>
	public Connector Connect(int port = 0) => new Connector(new APIDetails { Server = "127.0.0.1", Port = port == 0 ? Port : port, Folder = "api" });

	/// <summary>
	/// Kill(true) also ends child processes, so the dotnet host doesn't outlive the test run.
	/// </summary>
	public void Dispose() => _server.Kill(true);
}

/// <summary>API client: each job through new Connector(details, proxy) against the stand-in server.</summary>
public class ApiClientTests : IClassFixture<SupportServerFixture>
{
	private readonly SupportServerFixture _server;

	public ApiClientTests(SupportServerFixture server) => _server = server;

	private record Contact(string Company, string Name, string Email) : IContactDetails
	{
		public string Company { get; set; } = Company;
		public string Name { get; set; } = Name;
		public string Email { get; set; } = Email;
	}

	/// <summary>
	/// A record named System hides the System namespace inside this class, so framework types here
	/// rely on usings rather than a System. prefix.
	/// </summary>
	private record System(List<string> LicenseKeys, Version CodeMeterRuntimeVersion, string WindowsVersion, Version CodemeterVersion, string Language) : ISystemInfo;

	[Fact]
	public void Connect_BuildsTheLinkForTlsAndPlainAndSetsEveryArea()
	{
		// Worked example: Folder "/api/" comes out as a single "/api/" path, and with no folder
		// the link ends in "/" right after the port.
		Assert.Equal("https://example.test:443/api/", new APIDetails { UseTLS = true, Server = "example.test", Port = 443, Folder = "/api/" }.APILink);
		Assert.Equal("http://127.0.0.1:8080/", new APIDetails { Server = "127.0.0.1", Port = 8080 }.APILink);

		// A null proxy is allowed, and every area is still created without contacting the server.
		var api = new Connector(new APIDetails { Server = "127.0.0.1", Port = 8080 }, null);

		Assert.All(new object[] { api.Helpdesk, api.Software, api.Status, api.SupportManagerVersion, api.CodeMeter, api.News }, Assert.NotNull);
	}

	[Fact]
	public void Status_IsOnlineWhileTheServerAnswersAndFalseWhenItDoesNot()
	{
		Assert.True(_server.Connect().Status.IsOnline);
		// A fresh free port has no listener, so the status check must report false rather than
		// throw.
		Assert.False(_server.Connect(TestSupport.FreePort()).Status.IsOnline);
	}

	[Fact]
	public void Version_IsTheOneTheServerPublishes()
	{
		// The server sends the JSON string "2.4.1", which has to be parsed into a Version.
		Assert.Equal(new Version(2, 4, 1), _server.Connect().SupportManagerVersion.LatestClientVersion);
	}

	[Fact]
	public void News_ItemsCarryTitleMessageAndIcon()
	{
		var item = Assert.Single(_server.Connect().News.GetNews());

		Assert.Equal(("Release", "Version 2.4 is out", "info"), (item.Title, item.Message, item.Icon));
	}

	[Fact]
	public void Helpdesk_ReadsTheFaqAndSendsAMessageTheServerHolds()
	{
		var helpdesk = _server.Connect().Helpdesk;
		var faq = Assert.Single(helpdesk.GetFAQs());
		Assert.Equal(("How?", "Like this."), (faq.Title, faq.Message));
		// A real tool from the server fills ToolInfo, so the stored message carries nested release
		// notes.
		var tool = Assert.Single(_server.Connect().Software.GetTools());

		bool sent = helpdesk.SendMessage(ESupportType.BugReport, "It crashes", "On start", new Contact("ACME", "Ann", "ann@acme.test"),
			new System(new List<string> { "3-1234567" }, new Version(8, 0), "Windows 11", new Version(8, 1), "de"), tool);

		Assert.True(sent);
		// Only this test posts a message, so exactly one file is expected in the messages folder.
		var stored = JsonDocument.Parse(File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(_server.Data, "messages"))))).RootElement;
		// The support type must travel as its integer value, not its name.
		Assert.Equal((int)ESupportType.BugReport, stored.GetProperty("support").GetInt32());
		Assert.Equal("It crashes", stored.GetProperty("summary").GetString());
		Assert.Equal("On start", stored.GetProperty("description").GetString());
		// The nested contact details arrive under camelCase property names.
		Assert.Equal("ann@acme.test", stored.GetProperty("contactDetails").GetProperty("email").GetString());
		Assert.Equal("3-1234567", stored.GetProperty("systemInfo").GetProperty("licenseKeys")[0].GetString());
		// The tool object is serialised down to its release notes' fixes, three levels deep.
		Assert.Equal("Crash", stored.GetProperty("toolInfo").GetProperty("releaseNotes")[0].GetProperty("fixes")[0].GetProperty("title").GetString());
	}

	[Fact]
	public void Helpdesk_SupportTypesAreListedParsedAndNamed()
	{
		var types = _server.Connect().Helpdesk.SupportType;

		// The listing has to give the enum's names in declaration order.
		Assert.Equal(Enum.GetNames<ESupportType>(), types.GetAllSupportTypesAsString());
		Assert.Equal(ESupportType.FeatureRequest, types.GetSupportTypeFromString("FeatureRequest"));
		Assert.Equal("Feature request", types.GetFriendlyNameForSupportType(ESupportType.FeatureRequest));
		Assert.Throws<ArgumentException>(() => types.GetSupportTypeFromString("Complaint"));
		// A numeric string is rejected as well, so only names parse, not underlying values.
		Assert.Throws<ArgumentException>(() => types.GetSupportTypeFromString("9"));
	}

	[Fact]
	public void Software_ToolsVersionsDownloadLinkAndDownload()
	{
		var software = _server.Connect().Software;

		var tool = Assert.Single(software.GetTools());
		Assert.Equal(("Designer", "3.1", new DateTime(2026, 5, 4)), (tool.ToolName, tool.VersionNumber, tool.ReleaseDateTime));
		var notes = Assert.Single(tool.ReleaseNotes);
		Assert.Equal("Fixed a crash", Assert.Single(notes.Fixes).Description);
		Assert.Equal("Export", Assert.Single(notes.NewFeatures).Title);
		Assert.Empty(notes.KnownIssues);

		var version = Assert.Single(software.GetToolVersions("Designer"));
		Assert.Equal(("designer/setup-3.1+hf1.exe", "3.1", "130-1"), (version.Path, version.Version, version.Container));
		string link = software.GetDownloadLink(version);
		// Shows the escaping: '/' becomes %2F and '+' becomes %2B.
		Assert.Contains("location=designer%2Fsetup-3.1%2Bhf1.exe", link);
		Assert.Contains("container=130-1", link);

		string target = Path.Combine(TestSupport.NewFolder(), "setup.exe");
		// Downloads through the same link and checks that the saved bytes equal the served file.
		Assert.True(software.Download(version, target));
		Assert.Equal("installer bytes", File.ReadAllText(target));
	}

	[Fact]
	public void Software_AMissingToolFileIsNotSaved()
	{
		// Only Path and Container feed the link, so the other properties stay unset.
		var missing = new ToolVersionStub { Path = "designer/none.exe", Container = "1" };
		string target = Path.Combine(TestSupport.NewFolder(), "none.exe");

		Assert.False(_server.Connect().Software.Download(missing, target));
		// A failed download must create no file at all.
		Assert.False(File.Exists(target));
	}

	private class ToolVersionStub : IToolVersion
	{
		public string Container { get; set; }
		public string Version { get; set; }
		public string Path { get; set; }
		public DateTime ReleaseDateTime { get; set; }
	}

	[Fact]
	public void CodeMeter_KeyUpdatesForAKeyNumber()
	{
		// The key number in the request path selects the file
		// api/codemeter/keyupdates/3-1234567.json.
		var update = Assert.Single(_server.Connect().CodeMeter.GetKeyUpdates("3-1234567"));

		Assert.Equal(("3-1234567", new DateTime(2026, 11, 2, 10, 0, 0)), (update.KeyNumber, update.UpDateTime));
	}
}
