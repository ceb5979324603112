/*
 * Appends each run's arguments, space-joined, as one line to the file named by INSTALLER_LOG.
 */
using System;
using System.IO;

static class Installer
{
	static void Main(string[] args)
	{
		File.AppendAllText(Environment.GetEnvironmentVariable("INSTALLER_LOG"), string.Join(" ", args) + Environment.NewLine);
	}
}
