using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Native2;
using NativeLibraryLoader;
using Playback.Children;
using Playback.Handlers;
using Playback.Time;
using EnginePlayerStates;

namespace Core2
{
    /// <summary>
    /// The in-process engine's player: opens a file or URL, plays, pauses, stops, seeks, sets
    /// volume (0..125) and mute, and reports the engine's state changes (StateChanged, a
    /// ChildrenHolder) and play time (TimeChanged, a TimeAccessor in microseconds). The engine
    /// raises its events on its own threads, where its player must not be called back; they are
    /// queued and raised in order on this player's event thread, so handlers may call the player.
    /// </summary>
    public class DriveSource : IDisposable
    {
        /// <summary>Serialises engine calls that open media.</summary>
        public static readonly object SyncRoot = new object();

        private static readonly HandlerRegistry.RegistryEntry[] WatchedEvents =
        {
            HandlerRegistry.RegistryEntry.Opening,
            HandlerRegistry.RegistryEntry.Buffering,
            HandlerRegistry.RegistryEntry.Playing,
            HandlerRegistry.RegistryEntry.Paused,
            HandlerRegistry.RegistryEntry.Stopped,
            HandlerRegistry.RegistryEntry.EndReached,
            HandlerRegistry.RegistryEntry.EncounteredError,
            HandlerRegistry.RegistryEntry.TimeChanged
        };

        /// <summary>The engine's player object.</summary>
        public nint Handle;

        /// <summary>The outcome of the last open or play call.</summary>
        public DriveStatus Status;

        /// <summary>While set, the main window ignores this player's time ticks.</summary>
        public bool qkusFF2XwUO;

        private readonly NativeLibrary library;

        private readonly IntPtr eventManager;

        private readonly NativeEventCallback callback;

        private readonly Queue<object> pendingEvents;

        private readonly Thread eventThread;

        private IntPtr media;

        private int volume;

        private bool muted;

        /// <summary>Set when Release stops the player, until the engine has reported that stop.</summary>
        private volatile bool releasing;

        /// <summary>The last state reported (kept on the engine's event threads).</summary>
        private MediaChildList lastState;

        private bool disposed;

        public event EventHandler<ChildrenHolder> StateChanged;

        public event EventHandler<TimeAccessor> TimeChanged;

        public DriveSource(NativeLibrary library)
        {
            this.library = library;
            volume = 100;
            pendingEvents = new Queue<object>();
            Handle = NativeMethods.NewPlayer(library.Instance);
            if (Handle == IntPtr.Zero)
            {
                throw new InvalidOperationException(NativeMethods.ReadString(NativeMethods.GetErrorMessage()));
            }
            // The delegate is held in a field for the player's lifetime: the engine keeps only
            // its function pointer.
            callback = OnEngineEvent;
            eventManager = NativeMethods.GetEventManager(Handle);
            foreach (HandlerRegistry.RegistryEntry entry in WatchedEvents)
            {
                NativeMethods.AttachEvent(eventManager, (int)entry, callback, IntPtr.Zero);
            }
            eventThread = new Thread(RaiseQueuedEvents);
            eventThread.IsBackground = true;
            eventThread.Start();
        }

        public NativeLibrary Library
        {
            get { return library; }
        }

        public bool IsAvailable()
        {
            return Handle != IntPtr.Zero && library.isManagedLoaded;
        }

        /// <summary>The engine's state; its numbers are MediaChildList's order.</summary>
        public MediaChildList State
        {
            get { return (MediaChildList)NativeMethods.GetState(Handle); }
        }

        /// <summary>
        /// Opens a local path, or a URL when the text names a scheme; headers are passed as the
        /// engine's per-media options. The previous media is dropped.
        /// </summary>
        public void Open(string path, params string[] options)
        {
            lock (SyncRoot)
            {
                IntPtr next = path.Contains("://")
                    ? NativeMethods.NewMediaFromLocation(library.Instance, path)
                    : NativeMethods.NewMediaFromPath(library.Instance, path);
                if (next == IntPtr.Zero)
                {
                    Status.Set(-1, NativeMethods.ReadString(NativeMethods.GetErrorMessage()) ?? path);
                    return;
                }
                foreach (string option in options)
                {
                    NativeMethods.AddMediaOption(next, option);
                }
                NativeMethods.SetMedia(Handle, next);
                ReleaseMedia();
                media = next;
                Status.Set(0, null);
            }
        }

        public void Play()
        {
            int result = NativeMethods.Play(Handle);
            Status.Set(result, result == 0 ? null : NativeMethods.ReadString(NativeMethods.GetErrorMessage()));
        }

        /// <summary>Pauses a playing player and resumes a paused one; other states are left.</summary>
        public void TogglePause()
        {
            MediaChildList state = State;
            if (state == MediaChildList.Playing)
            {
                NativeMethods.SetPause(Handle, 1);
            }
            else if (state == MediaChildList.Paused)
            {
                NativeMethods.SetPause(Handle, 0);
            }
        }

        public void Stop()
        {
            NativeMethods.Stop(Handle);
        }

        /// <summary>
        /// Stops and lets go of the current media, before another is opened. This stop is not
        /// reported: the playlist would take it for the end of the item and move on again.
        /// </summary>
        public void Release()
        {
            lock (SyncRoot)
            {
                // The engine reports this stop (on one of its threads) unless it was stopped
                // already; after the end a stop is dropped anyway (see OnEngineEvent).
                MediaChildList state = State;
                releasing = state != MediaChildList.Stopped && state != MediaChildList.MediaEnded;
                NativeMethods.Stop(Handle);
                NativeMethods.SetMedia(Handle, IntPtr.Zero);
                ReleaseMedia();
            }
        }

        /// <summary>0..125; the engine takes it once its audio output exists.</summary>
        public int Volume
        {
            get { return volume; }
            set
            {
                volume = Math.Max(0, Math.Min(125, value));
                NativeMethods.SetVolume(Handle, volume);
            }
        }

        /// <summary>The volume the engine itself reports (-1 before it has an audio output).</summary>
        public int GetEngineVolume()
        {
            return NativeMethods.GetVolume(Handle);
        }

        public bool Mute
        {
            get { return muted; }
            set
            {
                muted = value;
                NativeMethods.SetMute(Handle, value ? 1 : 0);
            }
        }

        /// <summary>Play time in milliseconds; setting it seeks.</summary>
        public long Time
        {
            get { return NativeMethods.GetTime(Handle); }
            set { NativeMethods.SetTime(Handle, value); }
        }

        /// <summary>Seeks to a fraction 0..1 of the length.</summary>
        public void SetPosition(float position)
        {
            NativeMethods.SetPosition(Handle, position);
        }

        /// <summary>The play position as a fraction 0..1 of the length.</summary>
        public float EClsqbMZKh3()
        {
            return NativeMethods.GetPosition(Handle);
        }

        /// <summary>The media's length in milliseconds (-1 or 0 while unknown).</summary>
        public long qfdsqq2iJWu()
        {
            return NativeMethods.GetLength(Handle);
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            foreach (HandlerRegistry.RegistryEntry entry in WatchedEvents)
            {
                NativeMethods.DetachEvent(eventManager, (int)entry, callback, IntPtr.Zero);
            }
            // The event thread ends before the player goes: it may be calling the player.
            lock (pendingEvents)
            {
                disposed = true;
                pendingEvents.Clear();
                Monitor.PulseAll(pendingEvents);
            }
            if (Thread.CurrentThread != eventThread)
            {
                eventThread.Join();
            }
            NativeMethods.Stop(Handle);
            ReleaseMedia();
            NativeMethods.ReleasePlayer(Handle);
            Handle = IntPtr.Zero;
        }

        private void ReleaseMedia()
        {
            if (media != IntPtr.Zero)
            {
                NativeMethods.ReleaseMedia(media);
                media = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs on the engine's thread: reads the event (type at byte 0, payload after the
        /// sender pointer) and queues what it means.
        /// </summary>
        private void OnEngineEvent(IntPtr eventData, IntPtr userData)
        {
            object args;
            switch ((HandlerRegistry.RegistryEntry)Marshal.ReadInt32(eventData))
            {
                case HandlerRegistry.RegistryEntry.TimeChanged:
                    args = new TimeAccessor(Marshal.ReadInt64(eventData, 2 * IntPtr.Size) * 1000L);
                    break;
                case HandlerRegistry.RegistryEntry.Opening:
                    args = new ChildrenHolder(MediaChildList.Opening);
                    break;
                case HandlerRegistry.RegistryEntry.Buffering:
                    args = new ChildrenHolder(MediaChildList.Buffering);
                    break;
                case HandlerRegistry.RegistryEntry.Playing:
                    args = new ChildrenHolder(MediaChildList.Playing);
                    break;
                case HandlerRegistry.RegistryEntry.Paused:
                    args = new ChildrenHolder(MediaChildList.Paused);
                    break;
                case HandlerRegistry.RegistryEntry.Stopped:
                    if (releasing)
                    {
                        releasing = false;
                        return;
                    }
                    // The engine may report a stop of its own after the end: the item has
                    // ended, not been stopped, and the playlist must not move on twice.
                    if (lastState == MediaChildList.MediaEnded)
                    {
                        return;
                    }
                    args = new ChildrenHolder(MediaChildList.Stopped);
                    break;
                case HandlerRegistry.RegistryEntry.EndReached:
                    args = new ChildrenHolder(MediaChildList.MediaEnded);
                    break;
                case HandlerRegistry.RegistryEntry.EncounteredError:
                    args = new ChildrenHolder(MediaChildList.Error);
                    break;
                default:
                    return;
            }
            if (args is ChildrenHolder)
            {
                lastState = ((ChildrenHolder)args).Children();
            }
            lock (pendingEvents)
            {
                pendingEvents.Enqueue(args);
                Monitor.Pulse(pendingEvents);
            }
        }

        private void RaiseQueuedEvents()
        {
            while (true)
            {
                object args;
                lock (pendingEvents)
                {
                    while (pendingEvents.Count == 0 && !disposed)
                    {
                        Monitor.Wait(pendingEvents);
                    }
                    if (disposed)
                    {
                        return;
                    }
                    args = pendingEvents.Dequeue();
                }
                try
                {
                    if (args is ChildrenHolder)
                    {
                        // The engine takes the volume only once it has an audio output, which
                        // exists from Playing on.
                        if (((ChildrenHolder)args).Children() == MediaChildList.Playing)
                        {
                            NativeMethods.SetVolume(Handle, volume);
                        }
                        EventHandler<ChildrenHolder> handler = StateChanged;
                        if (handler != null)
                        {
                            handler(this, (ChildrenHolder)args);
                        }
                    }
                    else
                    {
                        EventHandler<TimeAccessor> handler = TimeChanged;
                        if (handler != null)
                        {
                            handler(this, (TimeAccessor)args);
                        }
                    }
                }
                catch (Exception)
                {
                    // A failing handler must not end the event thread.
                }
            }
        }
    }
}
