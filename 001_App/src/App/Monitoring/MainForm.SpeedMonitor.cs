/*
 * Measures how much of the machine's incoming traffic comes from this program's own transfers, and
 * throttles those transfers to a computed byte budget per one-second window. Transfer threads call
 * ReportBytesTransferred, which adds to the shared bytesThisInterval counter and parks on
 * throttleGate once the budget is passed. A background MonitorSpeedLoop, started by
 * StartMonitoring, compares that counter with adapter totals each second, recomputes the budget in
 * automatic mode, reports both figures through speedUpdatedHandler, then clears the counter and
 * opens the gate. The rest updates speed labels, the display unit, tray commands and startup
 * order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Web;
using System.Runtime.CompilerServices;

namespace App.Monitoring
{
    public partial class MainForm
    {
        /// <summary>
        /// Sums the cumulative IPv4 received-byte counts of every adapter in adapters; if any
        /// adapter throws, the partial sum gathered so far is returned.
        /// </summary>
        private long GetTotalBytesReceived()
        {

            System.Net.NetworkInformation.IPv4InterfaceStatistics stats;
            long total = 0;
            try
            {
                foreach (System.Net.NetworkInformation.NetworkInterface adapter in adapters)
                {
                    stats = adapter.GetIPv4Statistics();
                    total += stats.BytesReceived;
                }
            }
            catch { }
            return total;
        }

        /// <summary>
        /// Adds a transfer's bytes to both the window counter and the chunk's own counter, then
        /// blocks the caller when the window exceeds the budget.
        /// </summary>
        public void ReportBytesTransferred(int byteCount, TransferCounters.ChunkBuffer chunk)
        {

            lock (bytesLock)
            {
                System.Threading.Interlocked.Add(ref bytesThisInterval, byteCount);
                System.Threading.Interlocked.Add(ref chunk.bytesReceived, byteCount);

                // The budget is statusValue plus a 4096-byte allowance; a statusValue of 0 or
                // below means no throttling.
                if (statusValue > 0 && System.Threading.Interlocked.Read(ref bytesThisInterval) > statusValue + 4 * 1024)
                {
                    // Reset before WaitOne so the caller sleeps until MonitorSpeedLoop calls Set.
                    // It still holds bytesLock while waiting, so other reporting threads wait on
                    // the lock until the gate opens.
                    throttleGate.Reset();
                    throttleGate.WaitOne();
                }
            }
        }

        /// <summary>
        /// Runs roughly once a second until IsLocked becomes true.
        /// </summary>
        private void MonitorSpeedLoop(object state)
        {

            long totalBytes;
            long receivedDelta;

            while (!IsLocked)
            {
                System.Threading.Thread.Sleep(1000);

                totalBytes = GetTotalBytesReceived();

                // lastUpdateTicks holds the previous adapter total, so this is the bytes all
                // adapters received during the last window.
                receivedDelta = totalBytes - lastUpdateTicks;

                float share = 0;
                if (receivedDelta > 0)
                {
                    // Share is the percentage of that traffic which this program reported,
                    // computed in integer arithmetic: 900,000 own bytes out of 1,000,000 gives 90.
                    share = System.Math.Max(0, (System.Threading.Interlocked.Read(ref bytesThisInterval) * 100 / receivedDelta));
                    efficiencyAverage.Add((long)share);
                }
                // isStopped is set when the configured limit is -2, the automatic mode; otherwise
                // only the peak is tracked.
                if (isStopped)
                {
                    if (efficiencyAverage.Average < 93f)
                    {
                        if (peakBytes < System.Threading.Interlocked.Read(ref bytesThisInterval))
                            peakBytes = System.Threading.Interlocked.Read(ref bytesThisInterval);
                        // Budget is peak times the averaged share divided by (share/100 + 1.25),
                        // over 100: peak 1,000,000, average 80, share 80 gives 80/2.05 ≈ 39.02, so
                        // about 390,243 bytes.
                        targetLimit = (long)(peakBytes * (efficiencyAverage.Average / (share / 100f + 1.25)) / 100);
                        statusValue = targetLimit;
                        // Until PauseUntil passes, the computed budget is kept in targetLimit but
                        // throttling is turned off.
                        if (System.DateTime.Now < PauseUntil)
                            statusValue = 0;
                        lastBelowThreshold = System.DateTime.Now;
                    }
                    else
                    {
                        DateTime now = System.DateTime.Now;
                        TimeSpan elapsed = now.Subtract(lastBelowThreshold);
                        // Once the share stays at 93 or more for over 30 seconds since it last
                        // dipped, or on the first such window, the limit is dropped entirely and
                        // ramping is enabled.
                        if (elapsed.TotalSeconds > 30 || !rampEnabled)
                        {
                            statusValue = targetLimit = 0;
                            rampEnabled = true;
                        }
                        else
                        {
                            // Otherwise the budget grows by 10% per window, e.g. 390,243 becomes
                            // 429,267.
                            targetLimit = (long)(targetLimit * 1.10);
                            statusValue = targetLimit;
                        }
                    }
                }
                else
                {
                    if (peakBytes < System.Threading.Interlocked.Read(ref bytesThisInterval))
                        peakBytes = System.Threading.Interlocked.Read(ref bytesThisInterval);
                }

                // lastUpdateTicks is not yet advanced here, so the second argument equals
                // receivedDelta.
                if (speedUpdatedHandler != null)
                    speedUpdatedHandler(System.Threading.Interlocked.Read(ref bytesThisInterval), totalBytes - lastUpdateTicks);

                lastUpdateTicks = totalBytes;

                // The counter is cleared before the gate opens so released transfer threads start
                // counting a fresh window.
                System.Threading.Interlocked.Exchange(ref bytesThisInterval, 0);
                downloader.ResumeWorkers();
                throttleGate.Set();
            }
        }

        private void SetSpeedLabels(string speedText, string overallText)
        {
            speedLabel.Text = speedText;
            overallSpeedLabel.Text = overallText;
        }

        /// <summary>
        /// Keeps moving averages of this program's speed and the overall network speed and shows
        /// them in the labels, the status text and limitIndicator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSpeedDisplay(long dlSpeed, long networkOverallSpeed)
        {

            MethodInvoker invoker = null;
            SpeedState state = new SpeedState { dlSpeed = dlSpeed, networkOverallSpeed = networkOverallSpeed, owner = this };
            try
            {
                // Calls from other threads post state.Apply to the UI thread and return; the
                // averages are only touched on the UI thread.
                if (InvokeRequired)
                {
                    if (invoker == null)
                        invoker = new MethodInvoker(state.Apply);
                    BeginInvoke(invoker);
                    return;
                }
                else
                {
                    downloadSpeedAverage.Add(state.dlSpeed);
                    networkSpeedAverage.Add(state.networkOverallSpeed);
                }

                if (Visible)
                {
                    currentSpeed = downloadSpeedAverage.Average;
                    overallSpeed = networkSpeedAverage.Average;
                    // Values are converted from bytes to megabits: 131,072 bytes/s × 8 / 1,048,576
                    // = 1. The third value is the larger of the overall and own averages.
                    limitIndicator.UpdateValues((decimal)(currentSpeed * 8 / 1048576.0),
                        (decimal)StatusCode() * 8 / 1048576, (overallSpeed < currentSpeed ? (decimal)(currentSpeed * 8 / 1048576.0) : (decimal)(overallSpeed * 8 / 1048576.0)));
                    SetSpeedLabels(string.Format(Resources.LocalizedStrings.GetLocalizedText16() + Resources2.ResourceStrings.GetString2(52482), SizeFormatting.ByteSizeFormatter.FormatWithUnit(currentSpeed, SpeedFormat)), string.Format(Resources.LocalizedStrings.OverallSpeedLabelText() + Resources2.ResourceStrings.GetString2(52482), SizeFormatting.ByteSizeFormatter.FormatWithUnit(overallSpeed, SpeedFormat)));
                    // When StatusCode() is positive, it is shown as a speed after the current
                    // speed; with zero speed and a code of -1, the idle text is shown instead.
                    if (currentSpeed != 0 || StatusCode() != -1)
                        statusLabel.Text = (IsGloballyEnabled() ? Resources2.ResourceStrings.GetString2(93264) : Resources2.ResourceStrings.GetString2(52476)) + SizeFormatting.ByteSizeFormatter.FormatWithUnit(currentSpeed, SpeedFormat)
                            + (StatusCode() > 0 ? Resources2.ResourceStrings.GetString2(93278) + SizeFormatting.ByteSizeFormatter.FormatWithUnit(StatusCode(), SpeedFormat) : "");
                    else
                        statusLabel.Text = GetIdleStatusText();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the display unit to KB, persists it, rebuilds the menu and redraws the last
        /// positive progress value in the new unit.
        /// </summary>
        private void OnDisplayUnitChanged(object sender, EventArgs e)
        {
            SpeedFormat = SizeFormatting.ByteSizeFormatter.SizeUnit.KB;
            settings.UI_DisplayUnit = (int)SpeedFormat;
            BuildMenu();
            if (lastProgress > 0)
                UpdateProgress(lastProgress);
        }

        /// <summary>
        /// Same as the KB handler but selects MB.
        /// </summary>
        private void OnDisplayUnitMenuClicked(object sender, EventArgs e)
        {
            SpeedFormat = SizeFormatting.ByteSizeFormatter.SizeUnit.MB;
            settings.UI_DisplayUnit = (int)SpeedFormat;
            BuildMenu();
            if (lastProgress > 0)
                UpdateProgress(lastProgress);
        }

        /// <summary>
        /// Same as the KB handler but selects bits.
        /// </summary>
        private void OnSpeedLimitTick(object sender, EventArgs e)
        {
            SpeedFormat = SizeFormatting.ByteSizeFormatter.SizeUnit.bits;
            settings.UI_DisplayUnit = (int)SpeedFormat;
            BuildMenu();
            if (lastProgress > 0)
                UpdateProgress(lastProgress);
        }

        private void SyncDisplayUnitMenu(object sender, EventArgs e)
        {
            // All three are cleared first so exactly one is checked; an unknown unit leaves none
            // checked.
            kbMenuItem.Checked = mbMenuItem.Checked = bitsMenuItem.Checked = false;

            switch (SpeedFormat)
            {
                case SizeFormatting.ByteSizeFormatter.SizeUnit.MB:
                    mbMenuItem.Checked = true;
                    break;

                case SizeFormatting.ByteSizeFormatter.SizeUnit.KB:
                    kbMenuItem.Checked = true;
                    break;

                case SizeFormatting.ByteSizeFormatter.SizeUnit.bits:
                    bitsMenuItem.Checked = true;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Creates the tray icon host and routes its commands to OnUpdateCheckerEvent.
        /// </summary>
        private void InitializeUpdateChecker()
        {
            monitor = new TrayApp.TrayIconHost(GetUiCulture(), this, settings, true, Resources2.ResourceStrings.GetString2(45124));
            monitor.CommandRequested += new TrayApp.TrayIconHost.CommandHandler(OnUpdateCheckerEvent);
        }

        /// <summary>
        /// The meaning of sender depends on the command: a string for Action, a bool for
        /// ShutdownChanged. Unlisted commands are ignored.
        /// </summary>
        private void OnUpdateCheckerEvent(object sender, TrayCommandEvents.CommandEventArgs b)
        {
            switch (b.GetCommand())
            {
                case TrayCommands.CommandId.DownloadFinished:
                    if (settings.PL_Auto_Play_Downloads)
                        ShowStatus(Resources.LocalizedStrings.ResourceText27(), BalloonIcon.IconKind.Info);
                    else
                        ShowStatus(Resources.LocalizedStrings.ResourceText26(), BalloonIcon.IconKind.Info);
                    return;

                case TrayCommands.CommandId.Action:
                    // One specific resource string stops all downloads; any other string starts
                    // them.
                    string command = (string)sender;
                    if (command == Resources2.ResourceStrings.GetString2(82894))
                    {
                        downloader.StopAll();
                        return;
                    }
                    else
                    {
                        downloader.StartAll();
                        return;
                    }

                case TrayCommands.CommandId.ShutdownChanged:
                    settings.DL_ShutdownPC = (bool)sender;
                    return;

                case TrayCommands.CommandId.OpenSettings:
                    settingsMenuItem.PerformClick();
                    return;
            }
        }

        /// <summary>
        /// Runs startup in a fixed order: announce version, start background work, start
        /// monitoring, load and possibly start the queue, queue command-line files, then start the
        /// folder watch, free-space timer and tray host.
        /// </summary>
        private void RunStartupTasks()
        {
            try
            {
                ShowStatus(string.Concat(AppInfo.AppSettings.ProductName, Resources2.ResourceStrings.GetString2(93328), AppInfo.AppSettings.AssemblyVersion.ToString()), BalloonIcon.IconKind.Startup);

                Thread startupThread = new Thread(new ThreadStart(BackgroundStartup));
                startupThread.IsBackground = true;
                startupThread.Start();

                OnReservedHook();
                if (GetGuiMode() != WindowModes.GuiMode.Silent)
                    WirePlayerEvents();

                // A failure to start monitoring is swallowed so the queue and remaining steps
                // still run.
                try
                {
                    StartMonitoring();
                }
                catch { }

                CheckNzbAssociation();

                try
                {
                    if (downloadManager != null)
                    {
                        downloadManager.GetQueue().Load();
                        // The queue is auto-started only when its state is 0 and it holds items.
                        if ((int)GetQueueState(downloadManager.GetQueue()) == 0 && downloadManager.GetQueue().GetItemCount() > 0)
                            StartQueue(downloadManager.GetQueue());
                    }
                }
                catch (Exception error)
                {
                    // The inner exception's message is preferred when it has text.
                    if (error.InnerException != null && !string.IsNullOrEmpty(error.InnerException.Message))
                    {
                        ShowStatus(Resources2.ResourceStrings.GetString2(93338) + error.InnerException.Message, BalloonIcon.IconKind.Warning);
                    }
                    else
                        ShowStatus(Resources2.ResourceStrings.GetString2(93338) + error.Message, BalloonIcon.IconKind.Warning);
                }

                // Startup files are queued once and then cleared.
                if (startupArgs != null)
                {
                    QueueFiles(startupArgs, true);
                    startupArgs = null;
                }

                StartFolderWatch();

                // UpdateFreeSpace runs immediately and then every BufferSize milliseconds,
                // receiving downloader as its state.
                refreshTimer = new System.Threading.Timer(new TimerCallback(UpdateFreeSpace), downloader, 0, AppInfo.AppSettings.BufferSize);

                InitializeUpdateChecker();
            }
            catch (Exception ex)
            {
                ShowStatus(ex.Message, BalloonIcon.IconKind.Error);
            }
            finally
            {
                // Done in finally so the form is made opaque even when a startup step throws.
                Opacity = 100;
            }
        }

        /// <summary>
        /// Hooks the speed and status events, loads the adapters, applies the saved speed limit and
        /// starts the monitor thread; any error is passed to the caller.
        /// </summary>
        private void StartMonitoring()
        {
            try
            {
                SpeedUpdated += new SpeedUpdateHandler(UpdateSpeedDisplay);
                StatusChanged += new ScanResult(downloader.OnStatusChanged);
                LoadNetworkInterfaces();
                Double limit = 0;

                // An unparsable setting leaves limit at 0; values above 10000 are capped,
                // negatives are kept.
                Double.TryParse(settings.SpeedLimit, out limit);
                limit = System.Math.Min(limit, 10000d);
                // -2 selects automatic mode and -1 unlimited; -3 hands control to the schedule
                // timer.
                limitIndicator.SetAutoMode(limit == -2);
                limitIndicator.SetUnlimited(limit == -1);
                if (limit != -3)
                {
                    SetStatusCode(ParseStatusCode(limit.ToString()));
                    UpdateProgress(limit);
                }
                else
                {
                    // Waits up to one second for timerGate before continuing.
                    StartScheduleTimer(); timerGate.WaitOne(1000, false);
                }

                isStopped = limit == -2;

                // Background thread, so it does not keep the process alive on exit.
                monitorThread = new Thread(new ParameterizedThreadStart(MonitorSpeedLoop));
                monitorThread.Name = Resources2.ResourceStrings.GetString2(93290);
                monitorThread.IsBackground = true;
                monitorThread.Start();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
