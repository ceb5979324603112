/*
 * Runs AutoUpdate.exe under Mono inside a virtual X display against a local HTTP listener that
 * returns one fixed body to every request. One test checks a plain download to a target path. The
 * other checks an update run, in which the installer logs its arguments to the file named by
 * INSTALLER_LOG and must leave no .exe behind in the temp folder.
 */
using System.Diagnostics;
using System.Net;
using Xunit;

namespace Security.Tests;

/// <summary>AutoUpdate: AutoUpdate.exe run with Mono under Xvfb against a loopback HTTP listener.</summary>
public class AutoUpdateTests
{
	private static readonly string Exe = Path.Combine(TestSupport.RepoRoot, "MELVENIX.Core.AutoUpdate", "bin", "Debug", "net48", "AutoUpdate.exe");
	private static readonly string InstallerExe = Path.Combine(TestSupport.RepoRoot, "tests", "Security.Tests", "Installer", "bin", "Debug", "net48", "Installer.exe");

	/// <summary>Serves the bytes on every request until disposed, under this machine's name, which no proxy bypass covers.</summary>
	private static HttpListener Serve(byte[] body, out string baseUri)
	{
		int port = TestSupport.FreePort();
		baseUri = $"http://{Dns.GetHostName()}:{port}/";
		var listener = new HttpListener();
		// The + prefix accepts any host name, so requests addressed to the machine name are
		// matched.
		listener.Prefixes.Add($"http://+:{port}/");
		listener.Start();
		// The background loop answers every request with the same body, whatever its path, and
		// ends once the listener is disposed.
		_ = Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				var context = await listener.GetContextAsync();
				context.Response.ContentLength64 = body.Length;
				await context.Response.OutputStream.WriteAsync(body);
				context.Response.Close();
			}
		});
		return listener;
	}

	private static ProcessStartInfo AutoUpdate(string tempDir, params string[] args)
	{
		// xvfb-run -a picks a free display. Each argument is wrapped in double quotes so that
		// paths and URLs stay single arguments.
		var psi = new ProcessStartInfo("xvfb-run", "-a mono \"" + Exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
		// Mono takes its temp path from TMPDIR, which keeps downloaded files inside the test
		// folder that the update test inspects.
		psi.Environment["TMPDIR"] = tempDir;
		// No system proxy is set.
		psi.Environment.Remove("http_proxy");
		psi.Environment.Remove("HTTP_PROXY");
		return psi;
	}

	[Fact]
	public void Download_SavesTheFileAndExits()
	{
		// 5000 bytes cycling through 0–255, so a truncated or reordered file fails the comparison.
		byte[] body = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
		string dir = TestSupport.NewFolder();
		string target = Path.Combine(dir, "tool.zip");
		using var server = Serve(body, out string baseUri);

		// Arguments are the download URL and the target path. The run is allowed up to 60 seconds.
		int rc = TestSupport.Run(AutoUpdate(dir, baseUri + "download?location=tools/tool.zip&container=7", target), 60000);

		Assert.Equal(0, rc);
		Assert.Equal(body, File.ReadAllBytes(target));
	}

	[Fact]
	public void Update_RunsTheInstallerSilentlyDeletesItAndRestarts()
	{
		string dir = TestSupport.NewFolder();
		string log = Path.Combine(dir, "runs.log");
		using var server = Serve(File.ReadAllBytes(InstallerExe), out string baseUri);
		var psi = AutoUpdate(dir, "no-such-process", baseUri + "download?location=setup.exe&container=7", InstallerExe);
		// Child processes inherit this environment, so the installer and the restarted program
		// both find the log path.
		psi.Environment["INSTALLER_LOG"] = log;

		// Allowed up to 90 seconds.
		int rc = TestSupport.Run(psi, 90000);

		Assert.Equal(0, rc);
		// First line: the downloaded installer with /SILENT; second: the restarted program, without arguments.
		Assert.Equal(new[] { "/SILENT", "" }, File.ReadAllLines(log));
		// No .exe may remain in the temp folder once the update finishes.
		Assert.Empty(Directory.GetFiles(dir, "*.exe"));
	}
}
