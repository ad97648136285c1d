/*
 * Declares the state of the application's main window and builds it; the window also acts as menu,
 * player and action host through the three interfaces it implements. The fields cover
 * network-speed sampling, the download list and queue, docking pages, tray and menu items, and
 * several statics shared by every instance, such as the main window handle and the unit used to
 * show speeds. The constructor loads settings first, because the window-position store and
 * SpeedFormat read them. It then builds the designer controls, creates the download manager around
 * the downloader control, runs Initialize, and attaches a new palette to rendererFactory. Handlers
 * for SpeedUpdated are added and removed with a compare-and-swap loop instead of a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TrayApp;
using Core2;
using MenuHosts;
using NzbPlayerInterfaces;
using EngineChoice;
using ImageButtons;
using PaletteComponents;
using Factories2;
using InstanceMessaging;
using DockingWorkspace;
using App.Tasks.Views;
using NativeLibraryLoader;
using PlaylistControls;
using SizeFormatting;
using Playlist;
using PlaylistItems;
using CustomStatusBars;
using DockingPages;
using Engine;
using DownloadManager;
using RecentLists;
using App.Player.Contracts;
using SelfUpdate;
using DownloadEngine;
using EngineInstallation;
using ImagePreview.Controls;
using ViewerControls;
using WindowModes;
using SharedUiState;
using Resources;
using MPlayer.Scheduler;
using ButtonPanels;

namespace App.Monitoring
{
	public partial class MainForm : Form, IMenuHost, IPlayerHost, IActionHost
	{
		private IntPtr playerHandle;
		/// <summary>
		/// Static, so one value is shared by every MainForm instance and can be read without a
		/// reference to a form.
		/// </summary>
		public static IntPtr MainWindowHandle;
		private bool folderPromptShown;
		private bool windowShown;
		private readonly Configuration2.AppSettings settings;
		private readonly WindowAccessor positionStore;
		private DownloadManager2 downloadManager;
		private readonly UpdateChecker updateChecker;
		private static bool isSingleInstance;
		public static bool IsLocked;
		private int trackPosition;
		private bool pendingVersionNotice;
		private TitleBar titleBar;
		private PlaylistPanel downloadPanel;
		private static bool cancelRequested;
		private object pendingData;
		private readonly bool isAutoRefreshEnabled;
		private string lastMessage;
		private DateTime lastUpdateTime;
		private TrayIconHost monitor;
		private FormWindowState lastWindowState;
		private bool isClosing;
		private bool confirmPending;
		private ToolStripMenuItem currentSpeedItem;
		private ToolStripMenuItem exitItem;
		/// <summary>
		/// Static unit for showing speeds. Each constructor overwrites it from
		/// settings.UI_DisplayUnit, so the most recently built form sets the value for all readers.
		/// </summary>
		public static ByteSizeFormatter.SizeUnit SpeedFormat;
		private double lastProgress;
		private static object instanceLock;
		/// <summary>
		/// Manual-reset and created signaled, so every waiter passes until Reset is called.
		/// timerGate below is auto-reset and created unsignaled, so each Set releases a single
		/// waiter.
		/// </summary>
		private ManualResetEvent idleEvent;
		private AutoResetEvent timerGate;
		private long receivedBytes;
		private long statusValue;
		private bool isFirstTick;
		private bool isStopped;
		private SampleBuffer downloadSamples;
		private SampleBuffer uploadSamples;
		private double downloadRate;
		private double uploadRate;
		private SampleBuffer shortSamples;
		private Thread monitorThread;
		private List<NetworkInterface> adapters;
		private long lastUpdateTicks;
		/// <summary>
		/// Backing delegate for SpeedUpdated. The event accessors replace it atomically rather than
		/// under a lock.
		/// </summary>
		private SpeedUpdateHandler speedUpdated;
		private long bufferSize;
		private long sentBytes;
		private DateTime sessionStart;
		/// <summary>
		/// Internal so other code in the assembly can read or move it. The constructor sets it to
		/// 15 seconds after the moment of construction.
		/// </summary>
		internal DateTime PauseUntil;
		private bool isBusy;
		private ToolStripItem[] menuItems;
		private ScheduleEntries scheduleEntries;
		private bool isPaused;
		private System.Threading.Timer checkTimer;
		private System.Threading.Timer hideTimer;
		private ImageList iconList;
		private readonly bool autoRepeat;
		internal string[] startupArgs;
		private EngineProcess playbackControl;
		private ConnectionState connectionState;
		private string pendingPath;
		private bool isActive;
		public static NativeLibrary NativeLib;
		public static DriveSource ActiveDrive;
		private bool updateAvailable;
		private LogWriter progressForm;
		private FolderHistory nzbHistory;
		private FolderHistory fileHistory;
		private FolderHistory folderHistory;
		private FolderHistory rarHistory;
		private PlaylistManager player;
		private PlaylistItem mediaInfo;
		private MirrorSettings mode;
		private readonly ToolTip toolTip;
		internal bool isTerminating;
		private Thread scanThread;
		public FileSystemWatcher DownloadWatcher;
		private System.Threading.Timer refreshTimer;
		private bool activationChecked;
		private byte suspendDepth;
		private CopyDataReceiver copyDataReceiver;
		internal ImagePreviewBox currentNzb;
		internal ImagePreviewBox mediaEngine;
		private List<string> pendingFiles;
		private object queueLock;
		private Thread workerThread;
		private ScanResult statusChanged;
		private bool scanCompleted;
		private FolderIndex folderIndex;
		private Page2 anchorControl;
		private Page2 audioPanelHost;
		private Page2 imagePage;
		private Page2 currentPage;
		private Page2 playerPage;
		private Page2 downloadPage;
		private Page2 currentItem;
		private Page2 nextPage;
		private SortOrder2 sortOrder;
		private DockingSequences.BindingSource rootComponents;
		private DockingSequences.BindingSource childComponents;
		private DockingSequences.BindingSource pageTreeItems;
		private ManualResetEvent scanDone;
		/// <summary>
		/// Created by the static initializer, so the object exists before any instance is
		/// constructed and is the same for all instances.
		/// </summary>
		private static object syncLock = new object();
		private PasswordChangedHandler changedHandler;
		private int selectedIndex;
		private DateTime launchTime;
		private IContainer components;
		private NoActivateStatusStrip seedPanel;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private OpenFileDialog fileDialog;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem settingsMenuItem;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripMenuItem logMenuItem;
		private ToolStripMenuItem speedMenuItem;
		private ToolStripMenuItem downloadMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem imageMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem toolStripMenuItem12;
		private ToolStripMenuItem driveMenu;
		private ToolStripMenuItem toolStripMenuItem13;
		private ToolStripMenuItem toolStripMenuItem14;
		private ToolStripMenuItem toolStripMenuItem15;
		private ToolStripMenuItem toolStripMenuItem16;
		private ToolStripMenuItem toolStripMenuItem17;
		private HotkeyManager nzbPlayer;
		private ToolStripMenuItem driveListMenu;
		private ToolStripMenuItem modeMenu;
		private ToolStripMenuItem toolStripMenuItem18;
		internal ButtonPanel footerBar;
		private ActionButton actionButton1;
		private ActionButton statusIcon;
		private ActionButton actionButton2;
		private ActionButton helpButton;
		private FolderDialog folderDialog;
		private ButtonPanel sideBar;
		private ActionButton playlistButton;
		private ToolStripMenuItem toolStripMenuItem19;
		private FolderBrowserDialog folderDialog2;
		internal SliderControl progressSlider;
		private SliderControl progressBar;
		private ContextMenuStrip trayContextMenu;
		private InfoLabel modeButton;
		private ToolStripMenuItem toolStripMenuItem20;
		private ToolStripMenuItem toolStripMenuItem21;
		private ToolStripMenuItem toolStripMenuItem22;
		private ToolStripMenuItem toolStripMenuItem23;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		private ActionButton actionButton3;
		private ActionButton actionButton4;
		private ActionButton actionButton5;
		internal RendererFactory rendererFactory;
		private ToolTip toolTip2;
		private ToolStripMenuItem toolStripMenuItem24;
		private ToolStripMenuItem filesMenu;
		private ToolStripMenuItem filesMenu2;
		private ToolStripMenuItem foldersMenu;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem contextMenu;
		private ToolStripMenuItem toolStripMenuItem25;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem toolStripMenuItem26;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem languageMenu;
		private ToolStripMenuItem toolStripMenuItem27;
		private ActionButton actionButton6;
		private ToolStripMenuItem toolStripMenuItem28;
		private ActionButton scrollLeftButton;
		private ControlOptions downloadQueue;
		private ActionButton openButton;
		internal ViewerPanel browserControl;
		internal DownloadListControl downloader;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ToolStripMenuItem toolStripMenuItem29;
		private ToolStripMenuItem toolStripMenuItem30;
		private ToolStripMenuItem toolStripMenuItem31;
		private ToolStripMenuItem toolStripMenuItem32;
		private ToolStripMenuItem toolStripMenuItem33;
		private ToolStripMenuItem toolStripMenuItem34;
		private ButtonPanel buttonPanel1;
		private ToolStripMenuItem queueMenuItem;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem35;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem toolStripMenuItem36;
		private InfoLabel contentPanel;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem shutdownPcItem;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripSeparator toolStripSeparator13;
		private RichTextBox logBox;
		private ToolStripDropDownButton throughputButton;
		private DownloadPolicy limitIndicator;
		private ToolStripStatusLabel toolStripStatusLabel3;
		private ToolStripMenuItem toolStripMenuItem37;
		private ToolStripMenuItem browserMenuItem;
		private PaletteComponent palette;
		private ToolStripMenuItem alertToggleItem;
		private ToolStripMenuItem autoCheckMenuItem;
		private InfoLabel freeSpaceLabel;
		private InfoLabel infoLabel1;
		private InfoLabel infoLabel2;
		private Panel dockPanel;
		private ActionButton overflowButton;
		private FooterState overlayPanel;
		private GuiMode guiMode;
		private static bool isGloballyEnabled;

		/// <summary>
		/// Win32 Beep from kernel32: frequency is in hertz and duration in milliseconds, and the
		/// result reports whether the call succeeded.
		/// </summary>
		[DllImport("KERNEL32.DLL", EntryPoint = "Beep")]
		public static extern bool Beep(uint frequency, uint duration);

		/// <summary>
		/// Subscriptions must survive concurrent add and remove calls from different threads, so
		/// each accessor retries until its swap wins.
		/// </summary>
		public event SpeedUpdateHandler SpeedUpdated
		{
			add
			{
				// Delegates are immutable, so each attempt builds a new combined delegate from a
				// snapshot. Example: if thread A reads null while thread B stores handler X, A's
				// CompareExchange returns X instead of null, the loop repeats with previous = X,
				// and A stores X+value, so X is kept.
				SpeedUpdateHandler current = speedUpdated;
				SpeedUpdateHandler previous;
				do
				{
					previous = current;
					SpeedUpdateHandler combined = (SpeedUpdateHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref speedUpdated, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				SpeedUpdateHandler current = speedUpdated;
				SpeedUpdateHandler previous;
				do
				{
					previous = current;
					// Delegate.Remove removes the last matching occurrence. If value was never
					// added, reduced equals previous, the swap stores the same delegate, and the
					// loop ends with nothing changed.
					SpeedUpdateHandler reduced = (SpeedUpdateHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref speedUpdated, reduced, previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// Plain accessor with no validation. A null assignment is stored as given.
		/// </summary>
		public FolderHistory RarHistory
		{
			get
			{
				return rarHistory;
			}
			set
			{
				rarHistory = value;
			}
		}

		public GuiMode CurrentGuiMode
		{
			get
			{
				return guiMode;
			}
			set
			{
				guiMode = value;
			}
		}

		public MainForm()
		{
			playerHandle = IntPtr.Zero;
			// Must run first: positionStore and SpeedFormat below both read settings, and the
			// field is readonly, so it can only be set here.
			settings = (Configuration2.AppSettings)RTKT0F1y15UaDPHGW1a();
			// new Version(string) throws if the assembly version text is not in
			// major.minor[.build[.revision]] form, which would abort construction of the form.
			updateChecker = UpdateChecker.GetOrCreate(new Version(AppInfo.AppSettings.AssemblyVersion.ToString()));
			pendingVersionNotice = true;
			downloadPanel = new PlaylistPanel();
			isAutoRefreshEnabled = true;
			lastMessage = "";
			lastUpdateTime = DateTime.MinValue;
			confirmPending = true;
			idleEvent = new ManualResetEvent(initialState: true);
			timerGate = new AutoResetEvent(initialState: false);
			isFirstTick = true;
			downloadSamples = new SampleBuffer(10);
			uploadSamples = new SampleBuffer(10);
			shortSamples = new SampleBuffer(4);
			adapters = new List<NetworkInterface>();
			// 57344 equals 56 × 1024.
			bufferSize = 57344L;
			sessionStart = DateTime.Now;
			// Uses a separate DateTime.Now call from sessionStart, so the two can differ by a few
			// ticks.
			PauseUntil = DateTime.Now.AddSeconds(15.0);
			iconList = new ImageList();
			toolTip = new ToolTip();
			suspendDepth = 2;
			pendingFiles = new List<string>();
			queueLock = new object();
			scanDone = new ManualResetEvent(initialState: false);
			// Starts at -1 rather than the default 0, so index 0 stays distinct from the state
			// before any selection is made.
			selectedIndex = -1;
			launchTime = DateTime.Now;
			// Built before InitializeComponent from the saved location, size and window state. The
			// stored integer state is cast straight to FormWindowState.
			positionStore = new WindowAccessor(this, new Rectangle(settings.main_Location, settings.main_Size), (FormWindowState)settings.main_FormWindowState);
			SpeedFormat = (ByteSizeFormatter.SizeUnit)settings.UI_DisplayUnit;
			// Creates the designer controls. The downloader control passed to DownloadManager2
			// below is read only after this call.
			InitializeComponent();
			// Stores this form in a static field of DialogText, so the reference lives as long as
			// that field holds it.
			DialogText.aIyAHdCnyk = this;
			// The manager receives the current UI culture, the list control, this form as its
			// host, and the startup folder.
			downloadManager = new DownloadManager2(LocalizedStrings.Culture, downloader, this, Application.StartupPath);
			// Pairs the value returned by downloadManager.trwFPl4x9V with UpdateStatus wrapped as
			// an ItemCountChangedHandler. This requires the manager created on the previous line.
			HsBVa814sDoOX8T76Um(downloadManager.trwFPl4x9V(), new DownloadQueue.ItemCountChangedHandler(UpdateStatus));
			Initialize();
			// A new local palette is built here, separate from the palette field. rendererFactory
			// must already exist at this point, after InitializeComponent and Initialize.
			PaletteComponent paletteComponent = new PaletteComponent();
			t9OsjW138qeyb4CLfBY(paletteComponent, MenuPoint.Bottom);
			rendererFactory.ooiIjoKJhgK = paletteComponent;
			// Applied again after Initialize and the palette setup, so SpeedFormat matches the
			// setting at the end of construction whatever ran in between.
			SpeedFormat = (ByteSizeFormatter.SizeUnit)settings.UI_DisplayUnit;
		}
	}
}
