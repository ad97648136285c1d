using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Bootstrap2;
using PlayerOutputLines;
using Resources;
using PlayerOutputStreams;
using Text.Scanning;

namespace Engine
{
    public class EngineProcess : IDisposable
    {
        /// <summary>
        /// Notification handlers receive progress, status, stdout and stderr lines, with the
        /// matched prefix removed.
        /// </summary>
        public delegate void NotificationHandler(CommandArgs playerNotificationArgs);

        public delegate void ExitHandler();

        private static bool _initialized;

        private readonly IntPtr _ownerHandle;
        private readonly Dictionary<int, Bootstrapper> _primaryOptions;
        private readonly Dictionary<int, Bootstrapper> _secondaryOptions;
        private Process _process;
        private bool _paused;
        private int _primaryIndex;
        private int _secondaryIndex;
        private int _volume;
        private int _speed;

        #region Public Events

        /// <summary>
        ///     Fires when the engine reports new data on its output or error stream.
        /// </summary>
        public event NotificationHandler Notification;

        /// <summary>
        ///     Fires when the engine process exits.
        /// </summary>
        public event ExitHandler Exited;

        #endregion

        public EngineProcess(IntPtr a)
        {
            _primaryIndex = -1;
            _volume = 100;
            _primaryOptions = new Dictionary<int, Bootstrapper>();
            _secondaryOptions = new Dictionary<int, Bootstrapper>();

            // MarkInitialized always returns true, so this throw is never reached.
            if (!MarkInitialized())
            {
                throw new Exception(LocalizedStrings.ManagerResourceString10());
            }
            _ownerHandle = a;
        }

        ~EngineProcess()
        {
            // The finalizer kills a still-running engine so that it does not outlive this object.
            Shutdown();
        }

        public void Dispose()
        {
            Shutdown();
        }

        #region Public Properties

        public int Volume
        {
            get { return _volume; }
            set
            {
                if (_process == null)
                {
                    return;
                }
                if (_process.HasExited)
                {
                    return;
                }
                // Values outside 0..100 are ignored without notice, and the cached volume stays as
                // it was.
                if (value < 0 || value > 100)
                {
                    return;
                }
                _volume = value;
                GetInputWriter().Write(string.Format(Resources2.ResourceStrings.GetString2(102214), value));
            }
        }

        public int Speed
        {
            get { return _speed; }
            set
            {
                // The step is stored even when no engine runs, so the getter reflects it. The
                // Volume setter instead ignores changes until a process is running.
                _speed = value;
                // The integer step maps to a rate factor. Positive steps add to 1, so 2 gives 3.
                // Negative steps take the reciprocal, so -2 gives 1/(2+1) = 0.333. Zero gives 1.
                float factor = 1f;
                if (_speed > 0)
                {
                    factor += _speed;
                }
                else if (_speed < 0)
                {
                    factor = 1f / (Math.Abs(_speed) + 1);
                }

                if (_process == null || _process.HasExited)
                {
                    return;
                }
                GetInputWriter().Write(string.Format(CultureInfo.InvariantCulture, Resources2.ResourceStrings.GetString2(102244), factor));
            }
        }

        public int SecondaryIndex
        {
            get { return _secondaryIndex; }
            set
            {
                _secondaryIndex = value;
                if (_process == null)
                {
                    return;
                }
                if (_process.HasExited)
                {
                    return;
                }
                GetInputWriter().Write(string.Format(Resources2.ResourceStrings.GetString2(102276), _secondaryIndex));
            }
        }

        public int PrimaryIndex
        {
            get { return _primaryIndex; }
            set
            {
                _primaryIndex = value;
                if (_process == null)
                {
                    return;
                }
                if (_process.HasExited)
                {
                    return;
                }
                GetInputWriter().Write(string.Format(Resources2.ResourceStrings.GetString2(102314), _primaryIndex));
            }
        }

        public bool Paused
        {
            get { return _paused; }
            set
            {
                _paused = value;
                if (_process == null)
                {
                    return;
                }
                if (_process.HasExited)
                {
                    return;
                }
                GetInputWriter().Write(string.Format(Resources2.ResourceStrings.GetString2(102350), _paused ? 1 : 0));
            }
        }

        #endregion

        #region Public Methods

        public static bool MarkInitialized()
        {
            _initialized = true;
            return _initialized;
        }

        public Dictionary<int, Bootstrapper> GetPrimaryOptions()
        {
            return _primaryOptions;
        }

        public Dictionary<int, Bootstrapper> GetSecondaryOptions()
        {
            return _secondaryOptions;
        }

        public StreamWriter GetInputWriter()
        {
            // This throws if Start has not been called. The public setters check _process before
            // they call it.
            return _process.StandardInput;
        }

        /// <summary>
        ///     Starts the engine process for the given source.
        /// </summary>
        /// <param name="path"></param>
        public void Start(string path)
        {
            if (_process != null)
            {
                _process.ErrorDataReceived -= OnErrorDataReceived;
                _process.OutputDataReceived -= OnOutputDataReceived;
                _process.Exited -= OnProcessExited;
            }
            Shutdown();
            ResetOptions();
            _process = new Process();
            _process.StartInfo.FileName = Resources2.ResourceStrings.GetString2(101734);
            _process.StartInfo.WorkingDirectory = Resources2.ResourceStrings.GetString2(101816);
            _process.StartInfo.CreateNoWindow = true;
            _process.StartInfo.UseShellExecute = false;
            _process.StartInfo.RedirectStandardOutput = true;
            _process.StartInfo.RedirectStandardInput = true;
            _process.StartInfo.RedirectStandardError = true;
            _process.ErrorDataReceived += OnErrorDataReceived;
            _process.OutputDataReceived += OnOutputDataReceived;
            // Exited is raised only because EnableRaisingEvents is set on the next line. Like the
            // data handlers, it runs on a thread-pool thread, so subscribers must marshal to the
            // UI thread themselves.
            _process.Exited += OnProcessExited;
            _process.EnableRaisingEvents = true;
            _paused = false;
            // Double quotes are removed so the path stays one argument inside the quotes added
            // below. A null path becomes an empty quoted argument.
            string quotedPath = (path ?? string.Empty).Replace("\"", string.Empty);
            _process.StartInfo.Arguments = "\"" + quotedPath + "\"" + Resources2.ResourceStrings.GetString2(101874) +
                                           _ownerHandle + Resources2.ResourceStrings.GetString2(102036);
            // The asynchronous reads can only begin after Start. Both redirected streams must be
            // drained, or the engine can block once a pipe buffer fills.
            _process.Start();
            _process.BeginErrorReadLine();
            _process.BeginOutputReadLine();
            // AutoFlush makes every command written through GetInputWriter reach the engine
            // immediately, without an explicit Flush.
            _process.StandardInput.AutoFlush = true;
            // Major version 4 or lower gets High priority and returns early. Later versions get
            // AboveNormal with priority boost instead.
            if (Environment.OSVersion.Version.Major <= 4)
            {
                _process.PriorityClass = ProcessPriorityClass.High;
                return;
            }
            _process.PriorityClass = ProcessPriorityClass.AboveNormal;
            _process.PriorityBoostEnabled = true;
        }

        /// <summary>
        ///     Stops and releases the engine process.
        /// </summary>
        public void Shutdown()
        {
            if (_process == null)
            {
                return;
            }
            if (_process.HasExited)
            {
                return;
            }
            // WaitForExit is limited to one second, so a slow-dying engine cannot hang the caller.
            // Dispose runs whether or not the wait finished.
            _process.Kill();
            _process.WaitForExit(1000);
            _process.Dispose();
            _process = null;
        }

        public void SendQuit()
        {
            if (_process == null)
            {
                return;
            }
            if (_process.HasExited)
            {
                return;
            }
            GetInputWriter().Write(Resources2.ResourceStrings.GetString2(102172));
        }

        public void SendPlayerIndex(int index)
        {
            if (_process == null)
            {
                return;
            }
            if (_process.HasExited)
            {
                return;
            }
            GetInputWriter().Write(string.Format(Resources2.ResourceStrings.GetString2(102188), index));
        }

        #endregion

        private void ResetOptions()
        {
            _secondaryOptions.Clear();
            // Options are rebuilt from the new engine's output on every Start, so entries from a
            // previous file never survive.
            _secondaryIndex = 0;
            _primaryOptions.Clear();
            // Id -1 is a fixed first primary entry. It pairs with _primaryIndex = -1, which is the
            // starting selection.
            _primaryOptions.Add(-1, new Bootstrapper(null, LocalizedStrings.ManagerResourceObject03()));
            _primaryIndex = -1;
        }

        /// <summary>
        /// The reader moves past the matched keyword. A line without the expected name/value pair
        /// is dropped and no entry is created.
        /// </summary>
        private void ParseOption(OutputSource source, string line)
        {
            string value = null, primaryText = null, secondaryText = null;
            TextScanner reader = new TextScanner(line);
            int id;

            switch (source)
            {
                case OutputSource.Secondary:
                    if (!reader.SkipPastIgnoreCase(Resources2.ResourceStrings.GetString2(101578)))
                    {
                        return;
                    }
                    if (reader.ReadBetween(Resources2.ResourceStrings.GetString2(101562), ref value))
                    {
                        reader.ReadRemainder(ref secondaryText);
                    }
                    else if (reader.ReadBetween(Resources2.ResourceStrings.GetString2(101596), ref value))
                    {
                        reader.ReadRemainder(ref primaryText);
                    }
                    else
                    {
                        return;
                    }
                    // If the id does not parse, it becomes 0, so malformed lines merge into option
                    // 0.
                    int.TryParse(value, out id);
                    SetOption(OutputSource.Secondary, id, primaryText, secondaryText);
                    break;
                case OutputSource.Primary:
                    if (!reader.SkipPastIgnoreCase(Resources2.ResourceStrings.GetString2(101544)))
                    {
                        return;
                    }
                    if (!reader.ReadBetween(Resources2.ResourceStrings.GetString2(101562), ref value))
                    {
                        return;
                    }
                    reader.ReadRemainder(ref secondaryText);
                    int.TryParse(value, out id);
                    // Primary entries get a generated display text built from their id.
                    SetOption(OutputSource.Primary, id, string.Format(LocalizedStrings.zRQPrKR3LMw(), id), secondaryText);
                    break;
            }
        }

        private void SetOption(OutputSource source, int id, string primaryText, string secondaryText)
        {
            Dictionary<int, Bootstrapper> options;
            switch (source)
            {
                case OutputSource.Primary:
                    options = _primaryOptions;
                    break;
                case OutputSource.Secondary:
                    options = _secondaryOptions;
                    break;
                default:
                    return;
            }

            // The first line seen for an id creates its entry. Later lines only fill in text.
            if (!options.ContainsKey(id))
            {
                options.Add(id, new Bootstrapper());
            }
            Bootstrapper option = options[id];
            // Empty or null texts never overwrite text that an earlier line already set for this
            // id.
            if (!string.IsNullOrEmpty(secondaryText))
            {
                option.SecondaryText = secondaryText;
            }
            if (!string.IsNullOrEmpty(primaryText))
            {
                option.PrimaryText = primaryText;
            }
            // The entry is written back under the same id after its texts are updated.
            options.Remove(id);
            options.Add(id, option);
        }

        private void OnProcessExited(object sender, EventArgs e)
        {
            RaiseExited();
        }

        private void OnOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Data))
            {
                return;
            }

            if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(101612)))
            {
                RaiseNotification(new CommandArgs(NotificationKind.Progress,
                    e.Data.Substring(Resources2.ResourceStrings.GetString2(101612).Length)));
                return;
            }

            if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(101652)))
            {
                RaiseNotification(new CommandArgs(NotificationKind.Status,
                    e.Data.Substring(Resources2.ResourceStrings.GetString2(101652).Length)));
                return;
            }

            if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(101698)))
            {
                // If parsing fails, volume stays 0. The fraction is truncated, so 42.9 becomes 42.
                // Only the cached value changes; no command is written back to the engine.
                float volume = 0f;
                float.TryParse(e.Data.Substring(Resources2.ResourceStrings.GetString2(101698).Length), NumberStyles.Float, CultureInfo.InvariantCulture, out volume);
                _volume = (int)volume;
                return;
            }

            // Every line without this prefix goes out as StdOut. Because of that, the option
            // checks below only ever see lines that also start with this prefix.
            if (!e.Data.StartsWith(Resources2.ResourceStrings.GetString2(101724)))
            {
                RaiseNotification(new CommandArgs(NotificationKind.StdOut, e.Data));
                return;
            }

            // The secondary prefix is tested before the primary one. If one prefix begins with the
            // other, this order decides which parser gets the line.
            if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(101578)))
            {
                ParseOption(OutputSource.Secondary, e.Data);
                return;
            }

            if (e.Data.StartsWith(Resources2.ResourceStrings.GetString2(101544)))
            {
                ParseOption(OutputSource.Primary, e.Data);
            }
        }

        private void OnErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Data))
            {
                return;
            }
            RaiseNotification(new CommandArgs(NotificationKind.StdErr, e.Data));
        }

        private void RaiseNotification(CommandArgs playerNotificationArgs)
        {
            if (Notification != null)
            {
                Notification(playerNotificationArgs);
            }
        }

        private void RaiseExited()
        {
            if (Exited != null)
            {
                Exited();
            }
        }
    }
}
