/*
 * Checks a web update service for a newer version than the one it was created with, either on
 * demand or from a low-priority background thread, and can download and launch an installer. A
 * single shared instance comes from GetOrCreate. Setting Enabled starts the worker loop, which
 * stores the time of the last successful check in the current user's registry and waits on a stop
 * event between checks. Results reach listeners through UpdateAvailable and UpdateFailed.
 * RunInstaller tries each download URL in turn, starts the installer, and exits the application.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using Microsoft.Win32;
using System.Net;
using System.Security.Principal;
using System.Web;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Reflection;

namespace SelfUpdate
{
	internal partial class UpdateChecker
	{
		private static UpdateChecker instance;
		/// <summary>
		/// Guards creation and lookup of the shared instance.
		/// </summary>
		private static object syncRoot = new object();

		public event EventHandler UpdateAvailable;

		protected virtual void OnUpdateAvailable(EventData.SelectionEventArgs a)
		{
			if (UpdateAvailable != null)
			{
				UpdateAvailable(this, a);
			}
		}

		private readonly TimeSpan checkInterval;
		private readonly TimeSpan retryInterval;
		private readonly ManualResetEvent stopEvent;
		private readonly Version currentVersion;
		private Thread workerThread;
		private bool enabled;

		public event EventHandler UpdateFailed;

		protected virtual void OnUpdateFailed()
		{
			if (UpdateFailed != null)
			{
				UpdateFailed(this, null);
			}
		}

		private UpdateChecker(Version a)
		{
			// A day between checks; an hour after a failed one.
			checkInterval = TimeSpan.FromDays(1.0);
			retryInterval = TimeSpan.FromHours(1.0);
			stopEvent = new ManualResetEvent(false);
			currentVersion = a;
		}

		/// <summary>
		/// Only the first call's version is used; later calls return the existing instance and
		/// ignore their argument.
		/// </summary>
		public static UpdateChecker GetOrCreate(Version a)
		{
			lock (syncRoot)
			{
				if (instance == null)
				{
					instance = new UpdateChecker(a);
				}
			}
			return instance;
		}

		public static UpdateChecker GetExisting()
		{
			lock (syncRoot)
			{
				if (instance == null)
				{
					// GetExisting throws if GetOrCreate has not been called yet.
					throw new Exception(Resources2.ResourceStrings.GetString2(213768));
				}
			}
			return instance;
		}

		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				if (value)
				{
					// The stop event is reset before the thread check, so a worker that is still
					// alive keeps running instead of stopping at its next wait.
					stopEvent.Reset();
					if ((workerThread == null) || !workerThread.IsAlive)
					{
						workerThread = new Thread(WorkerLoop);
						workerThread.IsBackground = true;
						workerThread.Priority = ThreadPriority.Lowest;
						ThreadExtensions.ThreadNameExtensions.SetName(workerThread, Resources2.ResourceStrings.GetString2(213828));
						workerThread.Start();
					}
				}
				else
				{
					// The worker notices this only when its current wait ends, so it stops at its
					// next wait rather than at once.
					stopEvent.Set();
				}
				enabled = value;
			}
		}

		public void CheckForUpdates()
		{
			CheckVersion(true);
		}

		/// <summary>
		/// A true argument marks a manual check: UpdateAvailable is raised even when no newer
		/// version exists, and errors become UpdateFailed. With false, only a newer version is
		/// reported and errors are rethrown so the worker can switch to the retry interval.
		/// </summary>
		private void CheckVersion(bool a)
		{
			try
			{
				MPlayer.com.norrinia.update.Service b = new MPlayer.com.norrinia.update.Service();
				b.Timeout = 10000;
				b.UserAgent = string.Format(Resources2.ResourceStrings.GetString2(213868), currentVersion);
				b.Proxy = WebRequest.DefaultWebProxy;
				b.Proxy.Credentials = CredentialCache.DefaultCredentials;
				Version c = new Version(b.VersionBasic());
				// For example, current 1.2.0 against a server value of 1.3 gives a negative
				// comparison, so the event's first flag is true.
				if (currentVersion.CompareTo(c) < 0)
				{
					EventData.SelectionEventArgs d = new EventData.SelectionEventArgs(true, false, c.ToString());
					OnUpdateAvailable(d);
				}
				else
				{
					EventData.SelectionEventArgs d = new EventData.SelectionEventArgs(false, false, c.ToString());
					if (a)
					{
						OnUpdateAvailable(d);
					}
				}
			}
			catch (Exception)
			{
				if (a)
				{
					OnUpdateFailed();
				}
				else
				{
					throw;
				}
			}
		}

		private void WorkerLoop(object a)
		{
			while (true)
			{
				DateTime lastCheck = new DateTime(LastCheckTicks);
				DateTime now = DateTime.Now;
				TimeSpan elapsed = now.Subtract(lastCheck);
				TimeSpan wait;
				if (!(elapsed.Duration() > checkInterval))
				{
					wait = elapsed.Duration();
				}
				else
				{
					try
					{
						CheckVersion(false);
						// The timestamp is stored only after a successful check, so a failure is
						// retried after the retry interval.
						LastCheckTicks = DateTime.Now.Ticks;
						wait = checkInterval;
					}
					catch
					{
						wait = retryInterval;
					}
				}
				// WaitOne returns true once the stop event is set, which ends the loop.
				if (stopEvent.WaitOne(wait, true))
					break;
			}
		}

		private static long LastCheckTicks
		{
			get
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(Resources2.ResourceStrings.GetString2(94368));
				long ticks;
				// A missing or unparsable value leaves ticks at 0, so the last check reads as year
				// 1 and the worker checks at once.
				long.TryParse((string)key.GetValue(Resources2.ResourceStrings.GetString2(213898)), out ticks);
				key.Close();
				return ticks;
			}
			set
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(Resources2.ResourceStrings.GetString2(94368));
				key.SetValue(Resources2.ResourceStrings.GetString2(213898), value.ToString());
				key.Close();
			}
		}

		public static void RunInstaller()
		{
			MPlayer.com.norrinia.update.Service service = new MPlayer.com.norrinia.update.Service();
			service.Timeout = 30000;
			service.UserAgent = string.Format(Resources2.ResourceStrings.GetString2(213868), AppInfo.AppSettings.AssemblyVersion.ToString());
			service.Proxy = WebRequest.DefaultWebProxy;
			((IWebProxy)service.Proxy).Credentials = CredentialCache.DefaultCredentials;
			string[] urls = service.GetDownloadURLsBasic().Split(new char[] { '|' });
			// The service returns URLs separated by '|'.
			if (0 == urls.Length)
				throw new Exception(Resources2.ResourceStrings.GetString2(213926));
			string installerPath = "";
			for (int i = 0; i < urls.Length; i++)
			{
				try
				{
					installerPath = DownloadFromUrl(Resources2.ResourceStrings.GetString2(214020), urls[i]);
					break;
				}
				catch (Exception)
				{
					// A failure is rethrown only at the last URL; earlier failures move on to the
					// next URL.
					if (i == urls.Length - 1)
						throw;
				}
			}
			// The path is null when the user cancelled the no-network prompt, so nothing is
			// started.
			if (string.IsNullOrEmpty(installerPath))
				return;
			string directory = Environment.CurrentDirectory.Replace(Resources2.ResourceStrings.GetString2(44808), "");
			string arguments = string.Format(Resources2.ResourceStrings.GetString2(214052), installerPath, directory);
			ProcessStartInfo startInfo = new ProcessStartInfo(installerPath, arguments);
			if (NativeInterop.ControlMessaging.IsWindowsVistaOrLater() && !IsAdministrator())
			{
				startInfo.Verb = Resources2.ResourceStrings.GetString2(214086);
			}
			// Shell execute must be on for the verb set above to take effect.
			startInfo.UseShellExecute = true;
			Process.Start(startInfo);
			System.Windows.Forms.Application.Exit();
		}

		public static string DownloadFromUrl(string a, string b)
		{
			return DownloadFileWithPrompt(a, b, null);
		}

		public static string DownloadFileWithPrompt(string a, string b, string c)
		{
			Microsoft.VisualBasic.Devices.Network network = new Microsoft.VisualBasic.Devices.Network();
			// The prompt repeats until the network is available or the user chooses Cancel, which
			// returns null.
			while (!network.IsAvailable)
				if (System.Windows.Forms.MessageBox.Show(string.Format(Resources.LocalizedStrings.GetNoNetworkMessage(), a), AppInfo.AppSettings.ProductName, System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Cancel)
					return null;
			string path;
			if (!string.IsNullOrEmpty(c))
				path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), c);
			else
				path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), b.Substring(b.LastIndexOf('/') + 1));
			network.DownloadFile(
					address: b,
					destinationFileName: path,
					userName: string.Empty,
					password: string.Empty,
					showUI: true,
					connectionTimeout: 100,
					overwrite: true);
			return path;
		}

		private static bool IsAdministrator()
		{
			try
			{
				WindowsIdentity identity = WindowsIdentity.GetCurrent();
				WindowsPrincipal principal = new WindowsPrincipal(identity);
				return principal.IsInRole(WindowsBuiltInRole.Administrator);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, AppInfo.AppSettings.AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				// The error is shown and then rethrown, so RunInstaller stops before starting the
				// installer.
				throw;
			}
		}
	}
}
