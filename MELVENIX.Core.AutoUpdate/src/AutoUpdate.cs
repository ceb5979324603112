/*
 * Runs as a small updater window whose constructor arguments pick the job. Two arguments download
 * a file to a given path. Three arguments make it wait for a named process to exit, download and
 * run an installer, then start a program again. Both jobs are async void chains started from the
 * constructor, so they resume once the message loop runs, and both end with Application.Exit.
 * Download is shared by both jobs and drives the progress bar, while the update job shares
 * eventHandled with the Exited handler to learn when the installer finished.
 */
using System;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace MELVENIX.Core.AutoUpdate
{
	/// <summary>
	/// This application will perform software updates and software downloads.
	/// Two arguments are passed for software download
	///		The first is the software uri to download
	///		The second is the filename to download to
	/// 
	/// Three arguments are passed for software update
	///		The first is the name of the process, which should have terminated, before updating software
	///		The second is the software uri to download
	///		The third is the process name of the application to restart after successfull update
	/// </summary>
	public partial class AutoUpdate : Form
	{
		/// <summary>
		/// Completed by myProcess_Exited when the installer exits, and awaited in DoUpdate against
		/// a 60 second timeout; it serves a single installer run.
		/// </summary>
		private TaskCompletionSource<bool> eventHandled;

		public AutoUpdate(string[] args = null)
		{
			InitializeComponent();

			if (args?.Length == 3)
			{
				// after this constructor is executed Form will be dre-inited
				// and Paint event will be raised.
				// you can use it also but long operation in the constructor will delay the letter
				DoUpdateProcess(args);
			}
			else if ((args?.Length == 2))
			{
				DoDownloadProcess(args);
			}
			else
			{
				// Any other argument count, including null args, only shows the count and leaves
				// the window open.
				labelTitle.Text = $"Arguments incorrect: {args?.Length}";
			}
			// Assigned after the update chain has started; this works because that chain's first
			// await, the one second delay in WaitForUpdaterToClose, returns control here before
			// DoUpdate reads eventHandled.
			this.eventHandled = new TaskCompletionSource<bool>();
		}


		private async void DoDownloadProcess(string[] args)
		{
			await this.DoDownload(args[0], args[1]);
			// Reached even when the download failed, since Download reports errors in a message
			// box instead of throwing.
			Application.Exit();
		}


		private async void DoUpdateProcess(string[] args)
		{
			// Each step awaits the previous one, so the restart happens only after the installer
			// has exited or timed out.
			await this.WaitForUpdaterToClose(args[0]);
			await this.DoUpdate(args[1]);
			await this.Restart(args[2]);
			Application.Exit();

		}

		private async Task WaitForUpdaterToClose(string exeName)
		{
			this.labelStatus.Text = "Waiting for update to close";
			await Task.Delay(1000);
			var count = 100;

			// Polls at most 100 times at 100 ms, so the total wait is 1 s plus up to about 10 s;
			// afterwards it carries on whether or not the process is gone.
			while (Process.GetProcessesByName(exeName).Length != 0 && count-- > 0)
			{
				await Task.Delay(100);
			}
		}


		/// <summary>
		/// Downloads file and executes EXE passing /SILENT as argument
		/// and waits until process is done
		/// </summary>
		public async Task DoUpdate(string uri, bool silent = true)
		{
			labelTitle.Text = "Update software";
			// Shows the text between the end of "location=" (9 characters) and the start of
			// "container="; for "?location=a.exe;container=b", loc is 10 and len is 6, giving
			// "a.exe;". Substring throws if either marker is missing or they are out of order.
			var loc = uri.IndexOf("location=") + 9;
			var len = uri.IndexOf("container=") - loc;
			labelStatus.Text = "Downloading " + uri.Substring(loc, len);
			// NOTE: get a temporary file that ends with .exe so it can be executed later;
			// the empty file that gives the name is removed with it
			string temp_name = Path.GetTempFileName();
			string temp_file = temp_name + ".exe";

			await this.Download(uri, temp_file);

			labelStatus.Text = "Installing new version";
			var myProcess = new Process()
			{
				StartInfo = new ProcessStartInfo()
				{
					FileName = temp_file,
					CreateNoWindow = true,
					UseShellExecute = true,
					WindowStyle = ProcessWindowStyle.Normal
				},
				EnableRaisingEvents = true
			};

			if (silent)
			{
				// arguments for installation and don't show UI
				myProcess.StartInfo.Arguments = "/SILENT";
			}

			try
			{
				// attach function to ecent process exited
				myProcess.Exited += new EventHandler(this.myProcess_Exited);

				// start process and wait for completion or timeout
				myProcess.Start();
				// Resumes when the installer exits or after 60 s, whichever comes first; the extra
				// second then passes before the temporary files are deleted.
				await Task.WhenAny(this.eventHandled.Task, Task.Delay(60 * 1000));
				await Task.Delay(1000);
			}
			catch (Exception)
			{
				MessageBox.Show("Error occurred while starting the update, the installed version is kept");
			}
			finally
			{
				// remove files no matter what happens
				try { File.Delete(temp_file); File.Delete(temp_name); }
				catch { }
			}
		}

		public async Task DoDownload(string uri, string filename)
		{
			labelTitle.Text = "Download software";
			var loc = uri.IndexOf("location=") + 9;
			var len = uri.IndexOf("container=") - loc;
			// Uses the same location/container extraction as DoUpdate, with the same throwing
			// cases.
			labelStatus.Text = "Downloading " + uri.Substring(loc, len);
			await this.Download(uri, filename);
		}

		/// <summary>
		/// Handles the myProcess.Exited event.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void myProcess_Exited(object sender, EventArgs e)
		{
			// TrySetResult lets a repeated completion be ignored instead of throwing.
			this.eventHandled.TrySetResult(true);
		}

		/// <summary>
		/// Restarts the given process name
		/// </summary>
		private async Task Restart(string processName)
		{
			labelStatus.Text = "Restarting " + processName;
			ProcessStartInfo psi = new ProcessStartInfo()
			{
				FileName = processName,
				Arguments = "",
				UseShellExecute = true,
				WindowStyle = ProcessWindowStyle.Normal
			};

			await Task.Delay(2000);
			// Started through the shell after a 2 s pause, with the name passed as given and no
			// arguments.
			Process.Start(psi);
		}

		/// <summary>
		/// Downloads file from uri and saves it to filename
		/// </summary>
		private async Task Download(string uri, string filename)
		{
			try
			{
				using (WebClient wc = new WebClient())
				{
					Uri site = new Uri("http://www.melvenix.com");
					Uri proxyUri = WebRequest.GetSystemWebProxy().GetProxy(site);
					// The lookup gives the site itself back when no proxy is set; then connect directly.
					wc.Proxy = proxyUri == site ? null : new WebProxy(proxyUri, false);
					// The proxy is shown in the status only when one is used and its address text
					// is not blank.
					if (wc.Proxy is not null && proxyUri?.OriginalString is string proxyName && proxyName.Trim().Length > 0)
					{
						var loc = uri.IndexOf("location=") + 9;
						var len = uri.IndexOf("container=") - loc;
						labelStatus.Text = "Downloading " + uri.Substring(loc, len) + " using proxy: " + proxyName;
					}
					wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);

					// Failures from the proxy lookup, the Uri or the transfer are all caught below
					// as one message, so callers continue as if the download had succeeded.
					await wc.DownloadFileTaskAsync(new Uri(uri), filename);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Error ocurred while downloading, check access rights of download location");
			}
		}

		/// <summary>
		/// Progress download hook form download process
		/// </summary>
		private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// ProgressPercentage runs from 0 to 100, which matches the bar's default range.
			progressBar.Value = e.ProgressPercentage;
		}
	}
}
