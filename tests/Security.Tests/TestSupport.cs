using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace Security.Tests;

/// <summary>Paths, free ports and processes shared by the tests.</summary>
internal static class TestSupport
{
	public static string RepoRoot
	{
		get
		{
			var dir = new DirectoryInfo(AppContext.BaseDirectory);
			while (!File.Exists(Path.Combine(dir.FullName, "Security.sln")))
				dir = dir.Parent;
			return dir.FullName;
		}
	}

	public static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	public static string NewFolder()
	{
		string path = Path.Combine(Path.GetTempPath(), "sec-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	/// <summary>Runs a program to its end, or kills it after the timeout; returns its exit code.</summary>
	public static int Run(ProcessStartInfo psi, int timeoutMs)
	{
		psi.UseShellExecute = false;
		using var process = Process.Start(psi);
		if (!process.WaitForExit(timeoutMs))
		{
			process.Kill(true);
			throw new TimeoutException(psi.FileName + " " + psi.Arguments);
		}
		return process.ExitCode;
	}
}
