/*
 * Runs an external verify-or-repair tool as a child process for one file at a time, and turns its
 * text output into info, progress, status and completion events. Verify and Repair each take the
 * shared DownloadManager2 semaphore and then this class's own static semaphore before Start
 * launches the process, and OnProcessExited releases both when the process ends or fails to start.
 * Output lines are matched against resource strings in a fixed order, and each match updates the
 * current RepairJob and raises events. Completed is raised at most once for each worker.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NorriNia.Downloader;
using Par2Recovery;
using Text.Scanning;

namespace Par2Runner
{
	internal partial class Par2Worker
	{
		/// <summary>
		/// Reads the concurrency limit once for all workers and creates a semaphore whose initial
		/// and maximum counts both equal it. For example, a limit of 2 lets two tools run at once
		/// while a third caller waits. A limit below 1 makes the Semaphore constructor throw, which
		/// surfaces as a type initialization error on first use.
		/// </summary>
		static Par2Worker()
		{
			Diagnostics2.Startup2.Log();
			Par2Worker.maxThreads = Configuration2.AppSettings.jhfPogXAcbk().PAR_MaxThreads;
			Par2Worker.threadSemaphore = new Semaphore(Par2Worker.maxThreads, Par2Worker.maxThreads);
			Par2Worker.progressInterval = 333;
		}

		/// <summary>
		/// Each instance gets one Guid as its job id, and GetJobId returns that same id for every
		/// job the instance runs.
		/// </summary>
		public Par2Worker(string par2Path)
		{
			this.syncRoot = new object();
			this.currentFile = string.Empty;
			this.lastProgressTime = DateTime.MinValue;
			this.scanner = new TextScanner();
			this.jobId = Guid.NewGuid().ToString();
			Diagnostics2.Startup2.Log();
			Par2Worker.InitializeWorker(this);
			this.par2Path = par2Path;
		}

		/// <summary>
		/// Blocks until both semaphores are free, taking them in the same order as Repair, then
		/// sets up a fresh job and launches the tool with the verify command. The release happens
		/// in OnProcessExited, not here.
		/// </summary>
		public void Verify(string file)
		{
			DownloadEngine.DownloadManager2.Par2Semaphore.WaitOne();
			Par2Worker.threadSemaphore.WaitOne();
			this.currentJob = new RepairJob();
			this.currentJob.RepairCommand = Par2Command.verify;
			this.currentFile = (this.currentJob.ErrorMessage = file);
			this.currentJob.DisplayName = this.GetJobId();
			this.OnInfoMessage(string.Format(Resources2.ResourceStrings.GetString2(56178), Path.GetFileName(file)));
			this.Start(Par2Command.verify, file);
		}

		/// <summary>
		/// Same sequence as Verify, except that it uses the repair command and a different info
		/// message.
		/// </summary>
		public void Repair(string file)
		{
			DownloadEngine.DownloadManager2.Par2Semaphore.WaitOne();
			Par2Worker.threadSemaphore.WaitOne();
			this.currentJob = new RepairJob();
			this.currentJob.RepairCommand = Par2Command.repair;
			this.currentFile = (this.currentJob.ErrorMessage = file);
			this.currentJob.DisplayName = this.GetJobId();
			this.OnInfoMessage(string.Format(Resources2.ResourceStrings.GetString2(56232), Path.GetFileName(file)));
			this.Start(Par2Command.repair, file);
		}

		public string GetJobId()
		{
			return this.jobId;
		}

		/// <summary>
		/// Builds the executable path from par2Path through a resource format string, wires the
		/// stream and exit handlers, and starts the process with redirected standard streams.
		/// </summary>
		private void Start(Par2Command command, string @file)
		{
			this.process = new Process();
			string exePath = string.Format(Resources2.ResourceStrings.GetString2(56274), this.par2Path);
			// The path is checked before Start so a missing tool gives a clear exception. Callers
			// have already taken both semaphores, and they are released before this throw.
			if (!File.Exists(exePath))
			{
				this.OnProcessExited(this, EventArgs.Empty);
				throw new Exception(Resources2.ResourceStrings.GetString2(56310));
			}
			this.process.StartInfo.FileName = exePath;
			this.process.StartInfo.CreateNoWindow = true;
			this.process.StartInfo.UseShellExecute = false;
			this.process.StartInfo.RedirectStandardOutput = true;
			this.process.StartInfo.RedirectStandardInput = true;
			this.process.StartInfo.RedirectStandardError = true;
			this.process.ErrorDataReceived += this.OnErrorDataReceived;
			this.process.OutputDataReceived += this.OnOutputDataReceived;
			this.process.Exited += this.OnProcessExited;
			this.process.EnableRaisingEvents = true;
			// The enum concatenates as its member name, such as verify, followed by a resource
			// separator and the file path in double quotes, so paths containing spaces stay one
			// argument.
			this.process.StartInfo.Arguments = command + Resources2.ResourceStrings.GetString2(56354) + '"' + @file + '"';
			try
			{
				this.process.Start();
			}
			catch
			{
				// If the start fails, the semaphores the caller took are handed back before the
				// exception is rethrown.
				this.OnProcessExited(this, EventArgs.Empty);
				throw;
			}
			try
			{
				// On a single-core machine the tool runs below normal priority with boosting off,
				// so it competes less with the host. Otherwise it runs at normal priority.
				if (Environment.ProcessorCount == 1)
				{
					this.process.PriorityClass = ProcessPriorityClass.BelowNormal;
					this.process.PriorityBoostEnabled = false;
				}
				else
				{
					this.process.PriorityClass = ProcessPriorityClass.Normal;
				}
				this.process.BeginErrorReadLine();
				this.process.BeginOutputReadLine();
				this.process.StandardInput.AutoFlush = true;
			}
			catch (InvalidOperationException)
			{
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Runs when the process exits, which EnableRaisingEvents makes possible, and also on the
		/// two failure paths in Start. It releases both semaphores in the reverse order of taking
		/// them and swallows any exception from Release.
		/// </summary>
		private void OnProcessExited(object sender, EventArgs e)
		{
			try
			{
				Par2Worker.threadSemaphore.Release();
				DownloadEngine.DownloadManager2.Par2Semaphore.Release();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Parses one stdout line. Each line first waits 20 ms on the thread that raises the event,
		/// and the lock then lets only one line at a time touch currentJob and the scanner.
		/// </summary>
		private void OnOutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			Thread.Sleep(20);
			object syncRoot = this.syncRoot;
			lock (syncRoot)
			{
				// A null Data marks the end of the redirected stream, and empty lines carry
				// nothing to parse.
				if (e == null || string.IsNullOrEmpty(e.Data))
				{
					return;
				}
				string attemptText = string.Empty;
				string name = string.Empty;
				string percent = string.Empty;
				string second = string.Empty;
				string third = string.Empty;
				// This branch resets the job to not needing repair, with AttemptIndex at -1 and
				// IsDone false. It picks the status text by command and then completes the job.
				if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(46838)))
				{
					this.currentJob.IsRepairNeeded = false;
					this.currentJob.AttemptIndex = -1;
					this.currentJob.IsDone = false;
					if (this.currentJob.RepairCommand != Par2Command.verify)
					{
						this.OnStatusMessage(string.Format(Resources2.ResourceStrings.GetString2(56398), this.currentJob.AttemptIndex));
					}
					else
					{
						this.OnStatusMessage(string.Format(Resources2.ResourceStrings.GetString2(56366), this.currentJob.AttemptIndex));
					}
					this.OnCompleted(this.currentJob);
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(56430)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(56456)))
				{
					// All progress branches share one lastProgressTime, so a gap of 333 ms applies
					// across every progress type. For example, after a report at t=0 ms, a line at
					// t=200 is dropped and a line at t=400 is reported.
					if (this.lastProgressTime.AddMilliseconds((double)Par2Worker.progressInterval) <= DateTime.Now)
					{
						this.scanner.Content = e.Data;
						this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56430));
						// Takes the name up to a delimiter, then takes the percentage text up to
						// the closing suffix that the branch condition already required.
						this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(44808), ref name);
						this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56462));
						this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(56456), ref percent);
						this.OnProgressMessage(string.Format(Resources2.ResourceStrings.GetString2(56472), name, percent));
						this.lastProgressTime = DateTime.Now;
					}
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(56514)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(56456)))
				{
					if (this.lastProgressTime.AddMilliseconds((double)Par2Worker.progressInterval) <= DateTime.Now)
					{
						this.scanner.Content = e.Data;
						this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56514));
						this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(56456), ref percent);
						this.OnProgressMessage(string.Format(Resources2.ResourceStrings.GetString2(56540), percent));
						this.lastProgressTime = DateTime.Now;
					}
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(56574)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(56456)))
				{
					if (this.lastProgressTime.AddMilliseconds((double)Par2Worker.progressInterval) <= DateTime.Now)
					{
						this.scanner.Content = e.Data;
						this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56574));
						this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(56456), ref percent);
						this.OnProgressMessage(string.Format(Resources2.ResourceStrings.GetString2(56596), percent));
						this.lastProgressTime = DateTime.Now;
					}
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(56626)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(56456)))
				{
					if (this.lastProgressTime.AddMilliseconds((double)Par2Worker.progressInterval) <= DateTime.Now)
					{
						this.scanner.Content = e.Data;
						this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56626));
						this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(56456), ref percent);
						this.OnProgressMessage(string.Format(Resources2.ResourceStrings.GetString2(56658), percent));
						this.lastProgressTime = DateTime.Now;
					}
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(56698)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(56456)))
				{
					if (this.lastProgressTime.AddMilliseconds((double)Par2Worker.progressInterval) <= DateTime.Now)
					{
						this.scanner.Content = e.Data;
						this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56698));
						this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(56456), ref percent);
						this.OnProgressMessage(string.Format(Resources2.ResourceStrings.GetString2(56720), percent));
						this.lastProgressTime = DateTime.Now;
					}
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(56750)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(56456)))
				{
					if (this.lastProgressTime.AddMilliseconds((double)Par2Worker.progressInterval) <= DateTime.Now)
					{
						this.scanner.Content = e.Data;
						this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56750));
						this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(56456), ref percent);
						this.OnProgressMessage(string.Format(Resources2.ResourceStrings.GetString2(56778), percent));
						this.lastProgressTime = DateTime.Now;
					}
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(56814)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(56836)))
				{
					this.scanner.Content = e.Data;
					this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(56814));
					// Completes the job only if the scanner finds the delimiter after the prefix.
					// int.Parse throws if the captured text is not a whole number.
					if (this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(52476), ref attemptText))
					{
						this.currentJob.AttemptIndex = int.Parse(attemptText);
						this.OnInfoMessage(string.Format(Resources2.ResourceStrings.GetString2(56926), this.currentJob.AttemptIndex));
						this.OnCompleted(this.currentJob);
					}
				}
				else if (e.Data.Equals(Resources2.ResourceStrings.GetString2(57006)))
				{
					// Marks the job as done but needing repair and not verified, with AttemptIndex
					// at 0, and then completes it.
					this.currentJob.AttemptIndex = 0;
					this.currentJob.IsDone = true;
					this.currentJob.IsRepairNeeded = true;
					this.currentJob.IsVerified = false;
					this.OnInfoMessage(Resources2.ResourceStrings.GetString2(57006));
					this.OnCompleted(this.currentJob);
				}
				else if (e.Data.Equals(Resources2.ResourceStrings.GetString2(57102)))
				{
					// Only sets the flag. The job completes through a later line, an error line or
					// another branch.
					this.currentJob.IsVerified = true;
				}
				else if (e.Data.Equals(Resources2.ResourceStrings.GetString2(57144)))
				{
					this.currentJob.IsRepairNeeded = true;
					this.currentJob.AttemptIndex = 0;
					// A verify run completes here because it will not repair. A repair run keeps
					// reading output until a later line completes the job.
					if (this.currentJob.RepairCommand == Par2Command.verify)
					{
						this.OnCompleted(this.currentJob);
					}
				}
				else if (e.Data.Equals(Resources2.ResourceStrings.GetString2(57186)))
				{
					this.currentJob.IsDone = true;
					this.OnInfoMessage(Resources2.ResourceStrings.GetString2(57186));
					this.OnCompleted(this.currentJob);
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(57222)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(57244)))
				{
					this.scanner.Content = e.Data;
					this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(57222));
					this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(44808), ref name);
					this.OnInfoMessage(string.Format(Resources2.ResourceStrings.GetString2(57252), name));
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(57278)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(57300)))
				{
					this.scanner.Content = e.Data;
					this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(57278));
					this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(44808), ref name);
					this.OnInfoMessage(string.Format(Resources2.ResourceStrings.GetString2(57324), name));
				}
				else if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(57278)) && e.Data.EndsWith(Resources2.ResourceStrings.GetString2(57360)))
				{
					// Pulls three fields in order (name, second and third), each read up to its
					// own delimiter after skipping a marker, and formats them into one info
					// message.
					this.scanner.Content = e.Data;
					this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(57278));
					this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(44808), ref name);
					this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(57390));
					this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(52476), ref second);
					this.scanner.SkipPast(Resources2.ResourceStrings.GetString2(57424));
					this.scanner.ReadUntil(Resources2.ResourceStrings.GetString2(57434), ref third);
					this.OnInfoMessage(string.Format(Resources2.ResourceStrings.GetString2(57448), name, second, third));
				}
				else if (e.Data.Equals(Resources2.ResourceStrings.GetString2(57556)))
				{
					this.OnInfoMessage(Resources2.ResourceStrings.GetString2(57556));
				}
				else if (e.Data.Equals(Resources2.ResourceStrings.GetString2(57620)))
				{
					this.OnInfoMessage(Resources2.ResourceStrings.GetString2(57620));
				}
				else if (e.Data.Equals(Resources2.ResourceStrings.GetString2(57668)))
				{
					// The line is matched against one resource string, but the info message uses a
					// different one.
					this.OnInfoMessage(Resources2.ResourceStrings.GetString2(57700));
				}
			}
		}

		/// <summary>
		/// Appends each stderr line plus a suffix to the job's SourceFile and echoes it as a status
		/// message. For repair it clears IsDone, and then it attempts completion, so an error line
		/// can complete the job first.
		/// </summary>
		private void OnErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (string.IsNullOrEmpty(e.Data))
			{
				return;
			}
			this.currentJob.SourceFile += e.Data + Resources2.ResourceStrings.GetString2(47092);
			this.OnStatusMessage(e.Data + Resources2.ResourceStrings.GetString2(47092));
			if (this.currentJob.RepairCommand == Par2Command.repair)
			{
				this.currentJob.IsDone = false;
			}
			this.OnCompleted(this.currentJob);
		}

		/// <summary>
		/// Acts only on a process that is still running. It kills the process, waits up to one
		/// second, disposes it and clears the field. A process that has already exited is left
		/// assigned.
		/// </summary>
		public void Stop()
		{
			if (this.process != null)
			{
				if (!this.process.HasExited)
				{
					this.process.Kill();
					this.process.WaitForExit(1000);
					this.process.Dispose();
					this.process = null;
				}
			}
		}

		/// <summary>
		/// completedRaised is never cleared, so Completed fires at most once per worker, even if it
		/// runs later jobs. If no handler is attached, the flag stays false and a later call can
		/// still fire the event.
		/// </summary>
		private void OnCompleted(RepairJob job)
		{
			if (this.Completed != null && !this.completedRaised)
			{
				this.completedRaised = true;
				this.Completed(job);
			}
		}

		public event Par2Worker.CompletedHandler Completed;

		private void OnInfoMessage(string message)
		{
			if (this.InfoMessage != null)
			{
				this.InfoMessage(message);
			}
		}

		public event Par2Worker.MessageHandler InfoMessage;

		public event Par2Worker.MessageHandler ProgressMessage;

		private void OnProgressMessage(string message)
		{
			if (this.ProgressMessage != null)
			{
				this.ProgressMessage(message);
			}
		}

		public event Par2Worker.MessageHandler StatusMessage;

		private void OnStatusMessage(string message)
		{
			if (this.StatusMessage != null)
			{
				this.StatusMessage(message);
			}
		}

		private static int maxThreads;

		/// <summary>
		/// Shared by all workers and sized from PAR_MaxThreads, it limits how many tool processes
		/// run at once.
		/// </summary>
		private static Semaphore threadSemaphore;

		private Process process;

		private RepairJob currentJob;

		private TextScanner scanner;

		/// <summary>
		/// Guards the parsing of stdout lines. Output events can arrive on a thread other than the
		/// caller's.
		/// </summary>
		private object syncRoot;

		private string currentFile;

		private string jobId;

		/// <summary>
		/// Set the first time Completed is raised and then left set.
		/// </summary>
		private bool completedRaised;

		private string par2Path;

		/// <summary>
		/// Starts at DateTime.MinValue, so the first progress line always passes the throttle.
		/// </summary>
		private DateTime lastProgressTime;

		/// <summary>
		/// Minimum gap in milliseconds between progress reports, fixed at 333 by the static
		/// constructor.
		/// </summary>
		private static int progressInterval;

		/// <summary>
		/// Receives the job whose flags describe the outcome.
		/// </summary>
		public delegate void CompletedHandler(RepairJob par2result);

		/// <summary>
		/// Shared by the info, progress and status events, each of which passes one formatted line
		/// of text.
		/// </summary>
		public delegate void MessageHandler(string message);

		// The obfuscator's start-up hook; it has nothing to do.
		private static void InitializeWorker(Par2Worker worker)
		{
		}
	}
}
