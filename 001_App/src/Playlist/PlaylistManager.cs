/*
 * Keeps an ordered list of playlist items, with a table keyed by path for lookups, and runs a
 * background worker that plays whichever item is current. The worker blocks on an auto-reset
 * event. Each time the event is set, it shows images in the zoom viewer, or hands other items to
 * the main form (Internal mode) or to the engine process (External mode). Selection methods move
 * currentIndex and set the event to wake the worker. Player status reports arrive through
 * HandleStatusChanged, which can advance the list via OnStateChanged. pendingChange marks a change
 * already under way, so the stop it causes is not taken as the end of an item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using App.Monitoring;
using PlaylistItems;
using Catalog;
using Downloads;
using Engine;
using ImageViewer;
using AudioTags;
using NativeLibraryLoader;
using Playback.Children;
using EnginePlayerStates;
using EngineChoice;
using ViewerControls;


namespace Playlist
{
	[System.Reflection.DefaultMember("Item")]
	public partial class PlaylistManager
	{
        public delegate void TrackEventHandler(object sender, FileEventArgs e);

        public delegate void StateChangedHandler();

        public delegate void SimpleHandler();

        public delegate void StartedHandler();

        public delegate void StoppedHandler();

        public delegate void ItemHandler(PlaylistItem item);

        /// <summary>
        /// The single manager that GetInstance returns; Initialize and the constructor both assign
        /// it.
        /// </summary>
        private static PlaylistManager instance;

        /// <summary>
        /// Created in the static constructor, so it exists before any call to Initialize or
        /// GetInstance.
        /// </summary>
        private static object instanceLock;

        private List<PlaylistItem> items;

        /// <summary>
        /// -1 means nothing has been selected yet; GetCurrentItem then treats the first item as
        /// current without changing this field.
        /// </summary>
        private int currentIndex;

        private readonly System.Threading.Thread workerThread;

        private readonly System.Threading.Thread monitorThread;

        private bool disposed;

        /// <summary>
        /// Auto-reset event: one Set releases exactly one wait. The worker also uses it as a timed
        /// wait while an image is shown, so a new selection ends that wait early.
        /// </summary>
        private readonly System.Threading.AutoResetEvent wakeEvent;

        private readonly ZoomPanel viewer;

        private readonly HotkeyManager hotkeys;

        /// <summary>
        /// SetPlayer writes the same value to this field and to activePlayer.
        /// </summary>
        private Core2.DriveSource player;

        private Core2.DriveSource activePlayer;

        private readonly EngineProcess engine;

        private readonly NativeLibrary nativeLibrary;

        /// <summary>
        /// The state the list is meant to be in, as set by the selection and stop methods;
        /// playerState holds the state the player last reported. OnStateChanged compares the two.
        /// </summary>
        private PlaybackState playbackState;

        private PlaybackState playerState;

        /// <summary>
        /// Milliseconds an image stays shown before the worker reports it stopped. It is zero until
        /// SetPollInterval is called; GetRetryCode maps it back to a speed.
        /// </summary>
        private int pollInterval;

        /// <summary>
        /// Maps each item's Path to the item. AddItem refuses a path that is already a key.
        /// </summary>
        private readonly Hashtable itemsByPath;

        /// <summary>
        /// Set while a user or worker change is in progress, so that OnStateChanged does not
        /// auto-advance on the stop it causes; a Playing report or an Ended state clears it.
        /// </summary>
        private bool pendingChange;

        private MainForm mainForm;

        /// <summary>
        /// Internal opens items through the main form, External through the engine process; any
        /// other value makes the worker and UpdateState do nothing mode-specific.
        /// </summary>
        private MirrorSettings repeatMode;

        /// <summary>
        /// Static flag that the worker clears at the start of each pass.
        /// </summary>
        internal static bool suspended;

        public event TrackEventHandler TrackChanged;

        public event StateChangedHandler StateChanged;

        public event SimpleHandler Loaded;

        public event StartedHandler Started;

        public event StoppedHandler Stopped;

        public event ItemHandler ItemRemoved;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlaylistManager()
        {
            instanceLock = new object();
            suspended = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Core2.DriveSource GetPlayer() {
            return player;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetPlayer(Core2.DriveSource value) {
            // Both fields get the same player, so the worker and UpdateState act on the one just
            // set.
            player = activePlayer = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		~ PlaylistManager()
		{
			// Only sets the flag; the worker thread is not stopped here.
			disposed = true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void PlaybackLoop()
		{
		    // The first image loaded from its own path (not a cached copy) is loaded twice; later
		    // images once.
		    var firstImage = true;
		    PlaylistItem item = null;
		    var index = 0;
		    var waitCount = 0;
		    var maxWait = 0;

            // IsLocked is checked only between passes, so a worker blocked in WaitOne stays
            // blocked until the event is set.
            while (!MainForm.IsLocked)
            {
			    suspended = false;
			    wakeEvent.WaitOne();

			    item = GetCurrentItem();
			    index = GetCurrentIndex();
			    waitCount = 0;
			    // Five tries with 500 ms sleeps give at most about 2.5 seconds of waiting for data
			    // to appear.
			    maxWait = 5;

			    if (item != null && item.Kind == FileKind.Image)
			    {
				    // A video or audio item still playing in the in-process player is stopped
				    // first; pendingChange keeps that stop from advancing the list.
				    if (activePlayer != null && (activePlayer.State == MediaChildList.Playing || activePlayer.State == MediaChildList.Paused))
				    {
					    pendingChange = true;
					    mainForm.StopPlayback();
				    }

				    playerState = PlaybackState.Playing;
				    hotkeys.SelectIndex(currentIndex);
				    OnStateChanged(playerState);

				    try
				    {
					    try
					    {
						    if (item.CachedPath != null)
						    {
							    viewer.LoadImage(item.CachedPath);
						    }
						    else
						    {
							    item.GetLength();
							    // A length of 0 means no data yet, for example a download that has
							    // not written anything; the loop gives up after maxWait tries and
							    // loads anyway.
							    while (waitCount < maxWait && item.GetLength() == 0L)
							    {
								    waitCount++;
								    Thread.Sleep(500);
							    }

							    viewer.LoadImage(item.Path);
							    if (firstImage)
							    {
								    firstImage = false;
								    viewer.LoadImage(item.Path);
							    }
						    }

						    RaiseLoaded();
						    // Times out after pollInterval unless a new selection sets the event
						    // during the wait.
						    wakeEvent.WaitOne(pollInterval, false);
					    }
					    catch (Exception)
					    {
						    // A load failure only clears the viewer; the index check below still
						    // runs.
						    viewer.Image = null;
					    }

					    // If the selection moved during the timed wait, that wait has already used
					    // up the Set, so it is set again and the next pass loads the new item at
					    // once. Example: item 2 is shown, the user picks 4, SetCurrentIndex sets
					    // the event, and WaitOne returns early. Without this Set the worker would
					    // block at the top of the loop. If the selection did not move, the image
					    // is reported Stopped, which lets OnStateChanged advance.
					    if (index != GetCurrentIndex())
					    {
						    wakeEvent.Set();
					    }
					    else
					    {
						    pendingChange = false;
						    playerState = PlaybackState.Stopped;
						    OnStateChanged(playerState);
					    }
				    }
				    catch
				    {
				    }
				    // Images never reach the mode switch below.
				    continue;
			    }

			    if (item == null)
				    continue;

			    switch (repeatMode)
			    {
				    case MirrorSettings.Internal:
					    playerState = PlaybackState.Playing;
					    hotkeys.SelectIndex(currentIndex);
					    OnStateChanged(playerState);
					    viewer.ResetPendingLoad();

					    // Waits up to about 2.5 seconds while neither download progress nor a
					    // length is known.
					    while (waitCount < maxWait && item.Progress <= 0L && item.GetLength() == 0L)
					    {
						    waitCount++;
						    Thread.Sleep(500);
					    }

					    if (activePlayer != null)
					    {
						    // The previous in-process player is released before the main form
						    // opens the new item.
						    activePlayer.Release();
					    }

					    try
					    {
						    // With AdvStreaming on and a download that caches, an unfinished
						    // download is opened from a cached copy (last argument true), while a
						    // finished one opens from its own path.
						    if (Configuration2.AppSettings.GetInstance().AdvStreaming && item.GetDownload() != null && !item.GetDownload().dispatcher.GetNoCache())
						    {
							    if (!item.GetDownload().dispatcher.IsFinished())
							    {
								    mainForm.UpdateInfo(Resources.LocalizedStrings.ResourceText33());
								    var cachedPath = FileShield.FilterHost.CreateCachedCopy(item.Path, item.CachedPath, item.GetDownload());
								    // If no cached copy comes back, nothing is opened on this
								    // pass.
								    if (!string.IsNullOrEmpty(cachedPath))
								    {
									    item.CachedPath = cachedPath;
									    mainForm.OpenDownload(cachedPath, GetRetryCode(), true);
								    }
							    }
							    else
							    {
								    mainForm.OpenDownload(item.Path, GetRetryCode(), false);
							    }
						    }
						    else
						    {
							    mainForm.OpenDownload(item.Path, GetRetryCode(), false);
						    }
					    }
					    catch (Exception ex)
					    {
						    // Any failure above is reported, and the item is then opened from its
						    // own path as a fallback.
						    RaiseError("MediaInfo Exception" + ex.Message, BalloonIcon.IconKind.None);
						    mainForm.OpenDownload(item.Path, GetRetryCode(), false);
					    }

					    RaiseLoaded();
					    // Artwork is shown when the track info has it; otherwise album, artist and
					    // title are shown as text. Audio without track info gets an empty status.
					    if (item.GetTrackInfo() != null)
					    {
						    var image = item.GetTrackInfo().Image;
						    if (image != null)
						    {
							    viewer.ShowImage(image);
						    }
						    else
						    {
							    viewer.SetStatusFormat(item.GetTrackInfo().GetAlbum(), item.GetTrackInfo().Artist, item.GetTrackInfo().Title);
						    }
					    }
					    else if (item.Kind == FileKind.Audio)
					    {
						    viewer.SetStatusFormat(null, null, null);
					    }
					    break;

				    case MirrorSettings.External:
					    viewer.ResetPendingLoad();
					    try
					    {
						    engine.Start(item.Path);
					    }
					    catch (Exception ex)
					    {
						    // A missing player, or a priority an ordinary user may not set, throws
						    // here; the worker reports it and goes on instead of ending the program.
						    RaiseError(ex.Message, BalloonIcon.IconKind.Error);
					    }
					    // Loaded is raised even when Start threw.
					    RaiseLoaded();
					    break;
			    }
		    }
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
        internal virtual bool RaiseError(string message, BalloonIcon.IconKind icon)
		{
			// Messages go out through TrackChanged. With no subscriber the result is true;
			// otherwise it is whatever the handler left in e.Result.
			if (TrackChanged == null)
			{
				return true;
			}

			var e = new FileEventArgs(message, icon);
			TrackChanged(this, e);

            return e.Result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetFileSize(string path)
        {
            try
            {
                var info = new FileInfo(path);
                return info.Length;
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or an invalid path, gives -1, which
                // CreateItemWithSize stores as the item's length.
                return -1L;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public PlaylistItem FindItem(string path)
        {
            // A Hashtable indexer returns null for a missing key, so an unknown path gives null
            // rather than an exception.
            return (PlaylistItem) itemsByPath[path];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainsItem(string path)
        {
            return itemsByPath.ContainsKey(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MarkStopped()
        {
            playerState = PlaybackState.Stopped;
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void RaiseStateChanged()
		{
			if (StateChanged != null)
			{
				StateChanged();
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void RaiseLoaded()
		{
			if (Loaded != null)
			{
				Loaded();
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void RaiseStarted()
		{
			if (Started != null)
			{
				Started();
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void RaiseStopped()
		{
			if (Stopped != null)
			{
				Stopped();
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		internal void HandleStatusChanged(object sender, ChildrenHolder e)
		{
			// Kept so that OnStateChanged runs only when playerState actually changes.
			var previous = playerState;
		    switch (e.Children())
		    {
                case MediaChildList.Closed:
					// Closed matters only right after an Error, which it turns into Stopped.
					if (previous == PlaybackState.Error)
					{
						playerState = PlaybackState.Stopped;
						FileShield.FilterHost.Stopped = true;
					}
					break;

				// Transitional states leave every field and event untouched.
				case MediaChildList.Opening:
				case MediaChildList.Buffering:
					return;

				case MediaChildList.Playing:
					// A Playing report also updates the intended state and clears pendingChange,
					// because the requested change has now taken effect.
					playbackState = playerState = PlaybackState.Playing;
				    pendingChange = false;
					break;

				case MediaChildList.Paused:
					// A pause coming from the player itself updates the intended state too, so
					// UpdateState toggles from the right value.
					playbackState = playerState = PlaybackState.Paused;
					break;

				case MediaChildList.Stopped:
					playerState = PlaybackState.Stopped;
					FileShield.FilterHost.Stopped = true;
					break;

				case MediaChildList.MediaEnded:
					playerState = PlaybackState.Ended;
					FileShield.FilterHost.Stopped = true;
					break;

				case MediaChildList.Error:
					playerState = PlaybackState.Error;
				    // The viewer shows a connecting message; the error can still trigger an
				    // auto-advance in OnStateChanged.
				    viewer.SetStatusText("Connecting to media...");
					FileShield.FilterHost.Stopped = true;
					break;

				default:
					return;
			}

			// A repeated report of the same state does not reach OnStateChanged.
			if (previous == playerState)
			{
				return;
			}

			OnStateChanged(playerState);
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		internal virtual void OnStateChanged(PlaybackState state)
		{
			// Auto-advance happens only when no change is pending, the list is meant to play, and
			// the player has stopped, ended or failed. Example: playbackState Playing, then
			// MediaEnded arrives with pendingChange false, so PlayCurrent(false) moves to the next
			// item.
			if (!pendingChange)
			{
				if (playbackState == PlaybackState.Playing && (playerState == PlaybackState.Ended || playerState == PlaybackState.Stopped || playerState == PlaybackState.Error))
				{
					PlayCurrent(false);
				}
			}

			// The check above runs before this, so an Ended report that arrives during a pending
			// change clears the flag without advancing.
			if (state == PlaybackState.Ended)
			{
				pendingChange = false;
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		private void RaiseItemRemoved(PlaylistItem item)
		{
			if (ItemRemoved != null)
			{
				ItemRemoved(item);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PlaylistManager Initialize(MainForm form, ViewerPanel panel, EngineProcess engineProcess, bool autoStart)
		{
            // Only the first call builds the manager; later calls ignore their arguments and
            // return the existing instance.
            lock (instanceLock)
            {
                if (instance == null)
					instance = new PlaylistManager(form, panel, engineProcess, autoStart);
			}
            return instance;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static PlaylistManager GetInstance()
		{
            lock (instanceLock)
            {
                // Throws whenever no manager has been built yet.
                if (instance == null)
					throw new Exception("Dublicated Singleton.");
			}
			return instance;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public PlaylistItem CreateItem(string path, string cachedPath, FileKind kind, DownloadItem download)
		{
			// The item gets no title, track number -1 and size 0.
			return CreateItemWithSize(path, null, cachedPath, -1, kind, download, 0L);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public PlaylistItem CreateItemWithSize(string path, string title, string cachedPath, int number, FileKind kind, DownloadItem download, long size = 0L)
		{
			var x = new PlaylistItem();
			x.SetTitle(title);
            x.Path = path;
			x.CachedPath = cachedPath;
			x.TrackNumber = number;
			x.Kind = kind;
			x.Refresh();

            // When the download writes to another path, the length starts at 0, which the worker
            // treats as no data yet; otherwise it is read from disk (-1 if unreadable).
            if (download != null && download.GetTargetPath() != path)
			{
				x.SetLength(0L);
			}
			else
			{
				x.SetLength(GetFileSize(path));
			}

            x.Size = size;
            x.SetDownload(download);

            // Returns null when the path is already in the list.
            return AddItem(x);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public int IndexOf(PlaylistItem item)
		{
			return items.IndexOf(item);
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public PlaylistItem AddItem(PlaylistItem item)
		{
			PlaylistItem result;
            // List, path table and hotkey manager are updated together under a lock on this
            // instance.
            lock (this)
			{
				if (!itemsByPath.ContainsKey(item.Path))
				{
					try
					{
						items.Add(item);
						itemsByPath.Add(item.Path, item);
						hotkeys.AddItem(item);

					    // The Stopped event is raised after each successful add, each remove and
					    // each clear.
					    RaiseStopped();
					    result = item;
					}
					catch
					{
						// Any exception from the adds gives null.
						result = null;
					}
				}
				else
				{
					result = null;
				}
			}
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveItem(PlaylistItem item)
		{
			int index = items.IndexOf(item);
			// Removing the current item stops it first (an image always, other kinds only when not
			// already stopped), then steps currentIndex back by one.
			if (GetCurrentItem() == item)
			{
                if (item.Kind != FileKind.Image)
				{
					if (GetPlaybackState() != PlaybackState.Stopped)
					{
						StopPlayback();
					}
				}
				else
				{
					StopPlayback();
				}

				// Removing the current item at index 0 leaves -1, which GetCurrentItem reads as
				// the first item.
				currentIndex--;
			}
			else if (index >= 0 && index < currentIndex)
			{
				// Keeps the same item current when an earlier one goes. Example: items A, B, C
				// with C current at 2; removing A makes currentIndex 1, still C.
				currentIndex--;
			}

			if (itemsByPath.ContainsKey(item.Path))
			{
				itemsByPath.Remove(item.Path);
			}

            // A cached path registered as its own key is removed too.
            if (!string.IsNullOrEmpty(item.CachedPath) && itemsByPath.ContainsKey(item.CachedPath))
            {
				itemsByPath.Remove(item.CachedPath);
			}

			items.Remove(item);
			hotkeys.RemoveItem(item);
			RaiseStopped();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear2()
		{
			// Back to nothing selected; the worker is not woken.
			currentIndex = -1;
			items.Clear();
			itemsByPath.Clear();
			hotkeys.Clear();
			viewer.Image = null;
            RaiseStopped();
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void PlayCurrent(bool manual)
		{
            // manual is stored as pendingChange, so a user-driven step does not trigger a second
            // auto-advance.
            pendingChange = manual;

            // Moves to the next item if there is one. Example: with 3 items, index 1 becomes 2 and
            // the worker loads it; at index 2 the end-of-list branch below runs.
            if (GetItemCount() > 0 && GetCurrentIndex() < GetItemCount() - 1)
            {
				currentIndex++;
				SetCurrentIndex(currentIndex);
				if (!manual)
				{
					// SetCurrentIndex imports an Nzb entry instead of making it current, so
					// automatic play waits a second and steps past it by calling itself.
					if (currentIndex < GetItemCount() && Items[currentIndex].Kind == FileKind.Nzb)
					{
						Thread.Sleep(1000);
						PlayCurrent(false);
					}
				}
				RaiseStateChanged();
				return;
            }

            // At the end of the list the intended state becomes Stopped and the Started event is
            // raised.
            playbackState = PlaybackState.Stopped;
            RaiseStarted();
            RaiseStateChanged();

            if (activePlayer != null && activePlayer.Library.isManagedLoaded)
            {
                // Delegate BeginInvoke runs StopPlayback on a thread-pool thread, so this call
                // returns without waiting for it.
                new MethodInvoker(mainForm.StopPlayback).BeginInvoke(null, null);
            }
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void Rewind()
		{
            if (GetCurrentIndex() > 0)
            {
				// Marks the change as pending so that stopping the old item does not auto-advance.
				pendingChange = true;
				currentIndex--;
				SetCurrentIndex(currentIndex);
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public PlaylistItem GetNextItem()
		{
            if (IsEmpty())
            {
                return null;
            }

            // At the last item this returns null; otherwise it moves currentIndex forward without
            // waking the worker.
            if (currentIndex == GetItemCount() - 1)
			{
				return null;
			}

            currentIndex++;

			if (currentIndex == -1)
			{
				return null;
			}
            return items[currentIndex];
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public PlaylistItem GetPreviousItem()
		{
			PlaylistItem result;

			// Returns null when the list is empty or no earlier item exists; otherwise it steps
			// back without waking the worker.
			if (IsEmpty())
			{
				result = null;
			}
			else if (currentIndex <= 0)
			{
				result = null;
			}
			else
			{
				currentIndex--;
				result = items[currentIndex];
			}

            return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public PlaylistItem GetItem(int index)
        {
            // List indexer: an index outside the list throws ArgumentOutOfRangeException.
            return items[index];
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
		public PlaylistItem GetCurrentItem()
		{
            if (IsEmpty())
            {
                return null;
            }

            if (currentIndex == -1)
            {
                return items[0];
            }

            // After removals currentIndex can point past the end; this pulls it back to the last
            // item and writes the field, which SetCurrentIndex relies on.
            while (currentIndex > items.Count - 1)
            {
                currentIndex--;
            }

            // Any value below -1 gives null.
            if (currentIndex < 0)
            {
                return null;
            }
            return items[currentIndex];
		}
		
        [MethodImpl (MethodImplOptions.NoInlining)]
		public void UpdateState()
		{
            // Toggles the intended state between Playing and Paused; other states stay as they
            // are.
            if (playbackState == PlaybackState.Playing)
            {
				playbackState = PlaybackState.Paused;
            }
            else if (playbackState == PlaybackState.Paused)
            {
				playbackState = PlaybackState.Playing;
            }

            // Resuming on an image moves on to the next item instead of toggling a player.
            if (playbackState == PlaybackState.Playing && GetCurrentItem() != null && GetCurrentItem().Kind == FileKind.Image)
            {
                PlayCurrent(false);
                RaiseStateChanged();
                return;
            }

            switch (repeatMode)
            {
                case MirrorSettings.Internal:
                    // Internal mode toggles the player only while it is playing or paused.
                    if (activePlayer != null && (activePlayer.State == MediaChildList.Playing || activePlayer.State == MediaChildList.Paused))
                    {
                        activePlayer.TogglePause();
                    }
                    break;

                case MirrorSettings.External:
                    engine.SendQuit();
                    break;
            }
            RaiseStateChanged();
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void ResetToFirst()
		{
			pendingChange = false;
			// -1 becomes 0; any other index is selected again, which wakes the worker to reload
			// it.
			if (currentIndex == -1)
			{
				currentIndex = 0;
			}
			SetCurrentIndex(currentIndex);
			RaiseStateChanged();
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void SelectItem(int index, bool showPlayer)
		{
			pendingChange = false;
			SetCurrentIndex(index);

			try
			{
				// showPlayer asks the main form to show the player for the item's kind; an index
				// outside the list throws here and is ignored.
				if (showPlayer)
				{
					mainForm.ShowPlayer(Items[index].Kind);
				}
			}
			catch (Exception)
			{
			}
			RaiseStateChanged();
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void SetCurrentIndex(int index)
		{
			// An empty list ignores the request.
			if (Items.Count == 0)
			{
				return;
			}

			// Negative indexes select the first item.
			if (index < 0)
			{
				index = 0;
			}

			// An Nzb entry is handed to the main form for import; it does not become current and
			// the worker is not woken.
			if (Items[index].Kind == FileKind.Nzb)
			{
			    mainForm.ImportNzbFile(Items[index].Path);
				return;
			}

			currentIndex = index;
			// Called for its clamping side effect on currentIndex.
			GetCurrentItem();
			playbackState = PlaybackState.Playing;
			// Wakes the worker to load the newly current item.
			wakeEvent.Set();
			RaiseStateChanged();
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void Resume()
		{
			playbackState = PlaybackState.Playing;
            RaiseStateChanged();
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void StopPlayback()
		{
			// Clears pendingChange and sets both states to Stopped, so no auto-advance follows
			// this stop.
			pendingChange = false;
			playbackState = playerState = PlaybackState.Stopped;
			viewer.SetStatusText(string.Empty);
			viewer.ResetPendingLoad();
			FileShield.FilterHost.Stopped = true;

            switch (repeatMode)
            {
                case MirrorSettings.Internal:
					mainForm.StopPlayback();
					break;

                case MirrorSettings.External:
					engine.Shutdown();
					break;
            }
			RaiseStateChanged();
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		public void CleanupFiles(JobDispatcher dispatcher)
		{
			try
			{
				var current = GetCurrentItem();
				// With nothing current, nothing is stopped or deleted.
				if (current == null)
				{
					return;
				}

				foreach (PlaylistItem c in items)
				{
					if (c.GetDownload() == null)
					{
						continue;
					}

					// Acts only on the current item, and only when it belongs to this dispatcher.
					if (c.GetDownload().dispatcher != dispatcher || c != current)
					{
						continue;
					}

					if (!string.IsNullOrEmpty(c.CachedPath) && File.Exists(c.CachedPath))
					{
						var entry = FileShield.FilterHost.FindEntry(c.CachedPath);
						StopPlayback();
						// Polls every 500 ms until the filter entry's reference count drops to 1
						// or less, then deletes the cached file.
						while (entry.GetRefCount() > 1)
						{
							Thread.Sleep(500);
						}
						File.Delete(c.CachedPath);
					}
					else
					{
						StopPlayback();
					}

					if (c.Kind == FileKind.Image)
					{
						StopPlayback();
					}
					// Only the first matching item is handled; any exception in the loop is
					// ignored.
					break;
				}
			}
			catch (Exception)
			{
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		[SpecialName]
		public int GetCurrentIndex()
		{
			return currentIndex;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public PlaybackState GetPlaybackState()
        {
            return playbackState;
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
		public void UpdateItemProgress(string path, long bytes, long total)
		{
			try
			{
				if (!ContainsItem(path))
				{
					return;
				}

				var item = FindItem(path);

				// Streaming downloads keep Progress at 0 and record only the byte count in the
				// length.
				if (item.GetDownload() != null && item.GetDownload().dispatcher.HasFlag(StateFlags.DownloadFlags.Streaming))
				{
					item.Progress = 0L;
				}
				else
				{
					item.Progress = bytes;
				}

				item.SetLength(bytes);

				// ItemRemoved is raised for the current item, or for any item while nothing is
				// selected.
				if (currentIndex == -1 || item.index == currentIndex)
				{
					RaiseItemRemoved(item);
				}
			}
			catch
			{
			}
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		[SpecialName]
		public MirrorSettings GetRepeatMode()
		{
			return repeatMode;
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRepeatMode(MirrorSettings mode)
		{
            // Setting the current mode again does nothing.
            if (mode == repeatMode)
                return;

            switch (GetPlaybackState())
            {
                default:
                    // Stops in the old mode, switches, then ResetToFirst wakes the worker to
                    // reload the current item in the new mode.
                    StopPlayback();
                    repeatMode = mode;
                    ResetToFirst();
                    break;

                case PlaybackState.Stopped:
                    repeatMode = mode;
                    break;
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
		[SpecialName]
		public int GetItemCount()
		{
			return items.Count;
		}

        public List<PlaylistItem> Items
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get
            {
                return items;
            }
            [MethodImpl (MethodImplOptions.NoInlining)]
            set
            {
                // Replacing the list does not update the path table or the hotkey manager.
                items = value;
            }
        }
        [MethodImpl (MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsEmpty()
		{
			return items.Count == 0;
		}

        [MethodImpl (MethodImplOptions.NoInlining)]
		[SpecialName]
		public int GetRetryCode()
		{
		    // Inverse of SetPollInterval. Example: 3000 ms gives 0. The default of 3 covers 500
		    // and every other value, including 0 before SetPollInterval is called.
		    switch (pollInterval)
		    {
                case 8000:
                    return -2;

                case 5000:
                    return -1;

                case 3000:
                    return 0;

                case 2000:
                    return 1;

                case 1000:
                    return 2;

                default:
                    return 3;
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetPollInterval(int speed)
		{
			// Speeds outside -2..3 are ignored and leave the interval unchanged.
			if (speed > 3)
			{
				return;
			}

            if (speed < -2)
            {
                return;
            }

            int interval;
            // Higher speed means a shorter wait. Example: 2 gives 1000 ms and 3 gives 500 ms,
            // while -2 gives 8000 ms.
            switch (speed)
            {
                default:
                    throw new ArgumentOutOfRangeException();

                case 1:
				    interval = 2000;
				    break;

			    case 0:
				    interval = 3000;
				    break;

			    case -1:
				    interval = 5000;
				    break;

			    case -2:
				    interval = 8000;
				    break;

			    case 3:
				    interval = 500;
				    break;

			    case 2:
				    interval = 1000;
				    break;
			}

		    pollInterval = interval;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSource()
        {
            return HotkeyManager.Create();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((Thread) thread).Start();
        }

        /// <summary>
        /// Shows images in the panel's viewer, plays through the in-process engine (SetPlayer)
        /// or the external player process, and lists the items in the main window's list view.
        /// The worker that plays the current item starts here and waits for a selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlaylistManager(MainForm form, ViewerPanel panel, EngineProcess engineProcess, bool autoStart)
        {
            viewer = panel.viewer;
            engine = engineProcess;
            mainForm = form;
            hotkeys = (HotkeyManager)CreateSource();
            items = new List<PlaylistItem>();
            itemsByPath = new Hashtable();
            // Starts with nothing selected.
            currentIndex = -1;
            // Created unsignalled, so the worker blocks until the first selection.
            wakeEvent = new AutoResetEvent(false);
            workerThread = new Thread(PlaybackLoop);
            // A background thread does not keep the process alive after the window closes.
            workerThread.IsBackground = true;
            StartThread(workerThread);
            lock (instanceLock)
            {
                // Direct construction also publishes this object as the singleton, replacing any
                // earlier one.
                instance = this;
            }
        }

        /// <summary>Raised when the current item has been handed to the viewer or an engine.</summary>
        public event SimpleHandler ItemSelected
        {
            add { Loaded += value; }
            remove { Loaded -= value; }
        }

        public PlaybackState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetPlaybackState(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            StopPlayback();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Play(PlaylistItem entry)
        {
            // An entry not in the list gives -1: SetCurrentIndex clamps it to 0 and selects the
            // first item, and Items[-1] then throws inside SelectItem's try, where it is ignored.
            SelectItem(IndexOf(entry), true);
        }

        /// <summary>
        /// Plays a stream the download engine serves: the URL becomes (or is already) an item
        /// and is played. The engines take no request headers, so the header is not passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayUrl(string url, string headerName, string headerValue)
        {
            // A URL already in the list is reused; otherwise it is added as a Video item with no
            // cached path or download.
            PlaylistItem item = ContainsItem(url) ? FindItem(url) : CreateItem(url, null, FileKind.Video, null);
            if (item != null)
            {
                Play(item);
            }
        }

        /// <summary>
        /// Chooses the engine. Default takes the in-process engine when it is there, else the
        /// external player, so playback always runs on one of the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMode(MirrorSettings mode)
        {
            if (mode == MirrorSettings.Default)
            {
                mode = activePlayer != null && activePlayer.IsAvailable() ? MirrorSettings.Internal : MirrorSettings.External;
            }
            // If playback is not stopped, SetRepeatMode stops it in the old mode and reloads the
            // current item in the new one.
            SetRepeatMode(mode);
        }

        /// <summary>Removes the items of one download (it is being deleted).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void E1UP96ztFtA(JobDispatcher dispatcher)
        {
            // Iterates over a copy because RemoveItem changes the list.
            foreach (PlaylistItem item in items.ToArray())
            {
                if (item.GetDownload() != null && item.GetDownload().dispatcher == dispatcher)
                {
                    RemoveItem(item);
                }
            }
        }
    }
}
