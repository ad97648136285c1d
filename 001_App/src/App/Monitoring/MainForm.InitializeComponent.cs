/*
 * Builds the main window's panels, buttons, menus, tray menu and status strip, setting their look
 * and wiring each to a MainForm event handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PaletteComponents;
using ImageButtons;
using ButtonPanels;
using DockingWorkspace;
using Eventing;
using BorderStyles;
using Widgets2;
using TextLayout;
using ImageEffects;
using ResourceStrings = Resources2.ResourceStrings;
using LocalizedStrings = Resources.LocalizedStrings;
using Images = MPlayer.Properties.Resources;

namespace App.Monitoring
{
    /// <summary>
    /// Form
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form, MenuHosts.IMenuHost, App.Player.Contracts.IPlayerHost, NzbPlayerInterfaces.IActionHost
    {
        /// <summary>
        /// Containers are put into init and suspended layout first, then taken out and resumed at
        /// the end, so the settings apply in one layout pass; any new container needs a matching
        /// pair of calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            OutlinePen dashPen = new OutlinePen();
            OutlinePen disabledPen = new OutlinePen();
            OutlinePen focusedPen = new OutlinePen();
            OutlinePen pressedPen = new OutlinePen();
            OutlinePen checkedPen = new OutlinePen();
            OutlinePen hoverPen = new OutlinePen();
            OutlinePen basePen = new OutlinePen();
            this.fileDialog = new System.Windows.Forms.OpenFileDialog();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.folderDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.closeMenuButton = new ActionButton();
            this.palette = new PaletteComponents.PaletteComponent(this.components);
            this.scrollLeftButton = new ActionButton();
            this.openButton = new ActionButton();
            this.playlistButton = new ActionButton();
            this.statusTextLabel = new InfoLabel();
            this.statusInfoLabel = new InfoLabel();
            this.freeSpaceLabel = new InfoLabel();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.autoCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logBox = new System.Windows.Forms.RichTextBox();
            this.downloadQueue = new ControlOptions();
            this.footerBar = new ButtonPanel();
            this.dockPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new InfoLabel();
            this.helpButton = new ActionButton();
            this.refreshButton = new ActionButton();
            this.statusIcon = new ActionButton();
            this.browseButton = new ActionButton();
            this.extraButton = new ActionButton();
            this.toggleButton = new ActionButton();
            this.nextButton = new ActionButton();
            this.overflowButton = new ActionButton();
            this.sideBar = new ButtonPanel();
            this.modeButton = new InfoLabel();
            this.bottomPanel = new ButtonPanel();
            this.folderDialog = new FolderDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openNzbMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.filesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filesMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.foldersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDataFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsCommandItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsCommandItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.driveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.displayUnitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.unitMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.unitMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.unitMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.shutdownPcItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.modeSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.modeCurrentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.defaultModeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alternateModeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.languageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.languageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.driveListMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.driveOptionItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertToggleItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.finishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rendererFactory = new Factories2.RendererFactory(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayHeaderItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.trayDisabledItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.trayItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.trayItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.trayItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.trayItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.downloader = new App.Tasks.Views.DownloadListControl(this.components);
            this.browserControl = new ViewerControls.ViewerPanel();
            this.progressBar = new SliderControl();
            this.progressSlider = new SliderControl();
            this.overlayPanel = new FooterState();
            this.nzbPlayer = new HotkeyManager(this.components);
            this.limitIndicator = new DownloadPolicy();
            this.seedPanel = new CustomStatusBars.NoActivateStatusStrip();
            this.throughputButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.downloadQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerBar)).BeginInit();
            this.footerBar.SuspendLayout();
            this.dockPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBar)).BeginInit();
            this.sideBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.trayMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.downloader)).BeginInit();
            this.seedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileDialog
            // 
            this.fileDialog.Title = LocalizedStrings.GetText02();
            this.fileDialog.Multiselect = true;
            this.fileDialog.RestoreDirectory = true;
            // 
            // iconList
            // 
            this.iconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.iconList.ImageSize = new System.Drawing.Size(16, 16);
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // closeMenuButton
            // 
            this.closeMenuButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.closeMenuButton.ButtonStyle = PageState.Flat;
            this.closeMenuButton.Location = new System.Drawing.Point(793, 19);
            this.closeMenuButton.Name = ResourceStrings.GetString2(97222);
            this.closeMenuButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.closeMenuButton.Palette = this.palette;
            this.closeMenuButton.PaletteMode = MenuPoint.Custom;
            this.closeMenuButton.Size = new System.Drawing.Size(30, 25);
            this.closeMenuButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.closeMenuButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.closeMenuButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.closeMenuButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.closeMenuButton.TabIndex = 29;
            this.toolTip2.SetToolTip(this.closeMenuButton, LocalizedStrings.GetText06());
            this.closeMenuButton.Values.Image = Images.CloseMenuImage;
            this.closeMenuButton.Values.Text = "";
            this.closeMenuButton.Click += new System.EventHandler(this.OnMenuClosed);
            // 
            // palette
            // 
            this.palette.BasePaletteMode = MenuPoint.Office;
            this.palette.ButtonSpecs.Close.Images.Image = Images.CloseImage;
            this.palette.ButtonSpecs.Close.Images.ImageTracking = Images.CloseTrackingImage;
            this.palette.ButtonSpecs.Close.Images.ImageChecked = Images.ClosePressedImage;
            this.palette.ButtonSpecs.Close.Style = ItemStyle.Close;
            this.palette.ButtonSpecs.Context.Style = ItemStyle.Context;
            this.palette.ButtonStyles.ButtonSpec.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.palette.ButtonStyles.ButtonSpec.StateNormal.Border.Color1 = System.Drawing.Color.Transparent;
            this.palette.ButtonStyles.ButtonSpec.StateNormal.Border.Color2 = System.Drawing.Color.Transparent;
            this.palette.ButtonStyles.ButtonSpec.StateNormal.Border.DrawBorders = CornerStyle.All;
            this.palette.ButtonStyles.ButtonCluster.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.palette.ButtonStyles.ButtonCluster.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.palette.ButtonStyles.ButtonCluster.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.palette.ButtonStyles.ButtonCommand.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.palette.ButtonStyles.ButtonCommand.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.palette.ButtonStyles.ButtonCommand.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Black;
            this.palette.ButtonStyles.ButtonCommand.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.White;
            this.palette.ButtonStyles.ButtonCommand.StateCommon.Content.Image.Effect = ImageEffectKind.Darker;
            this.palette.ButtonStyles.ButtonCommand.StateTracking.Content.Image.Effect = ImageEffectKind.Dark;
            this.palette.ButtonStyles.ButtonForm.StateNormal.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.palette.ButtonStyles.ButtonForm.StateNormal.BorderStyle.DrawBorders = CornerStyle.All;
            this.palette.ButtonStyles.ButtonForm.StateNormal.Content.Image.Effect = ImageEffectKind.Darker;
            this.palette.ButtonStyles.ButtonForm.StateTracking.Content.Image.Effect = ImageEffectKind.Dark;
            this.palette.Headers.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.palette.Headers.StateCommon.Back.Color2 = System.Drawing.Color.DimGray;
            this.palette.Headers.StateCommon.Back.ColorStyle = Styles3.BackColorStyle.Linear;
            this.palette.Headers.StateCommon.Content.ShortText.Hint = TextHintKind.AntiAlias;
            this.palette.Headers.StatusHeader.Content.LongText.Color1 = System.Drawing.Color.White;
            this.palette.Headers.StatusHeader.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.palette.DockAppearance.CommonAppearance.Normal.Back.Color1 = System.Drawing.Color.Gray;
            this.palette.DockAppearance.CommonAppearance.Normal.Back.Color2 = System.Drawing.Color.Black;
            this.palette.DockAppearance.CommonAppearance.Normal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.palette.DockAppearance.CommonAppearance.Pressed.Back.Color1 = System.Drawing.Color.White;
            this.palette.DockAppearance.CommonAppearance.Pressed.Back.Color2 = System.Drawing.Color.WhiteSmoke;
            this.palette.DockAppearance.CommonAppearance.Pressed.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.palette.DockAppearance.CommonAppearance.Tracking.Back.Color1 = System.Drawing.Color.Gray;
            this.palette.DockAppearance.CommonAppearance.Tracking.Back.Color2 = System.Drawing.Color.Black;
            this.palette.DockAppearance.CommonAppearance.Tracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.palette.DockAppearance.CommonAppearance.Tracking.Border.DrawBorders = CornerStyle.All;
            // 
            // scrollLeftButton
            // 
            this.scrollLeftButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.scrollLeftButton.ButtonStyle = PageState.Flat;
            this.scrollLeftButton.Location = new System.Drawing.Point(771, 19);
            this.scrollLeftButton.Name = ResourceStrings.GetString2(97252);
            this.scrollLeftButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.scrollLeftButton.Palette = this.palette;
            this.scrollLeftButton.PaletteMode = MenuPoint.Custom;
            this.scrollLeftButton.Size = new System.Drawing.Size(30, 25);
            this.scrollLeftButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.scrollLeftButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.scrollLeftButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.scrollLeftButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.scrollLeftButton.TabIndex = 30;
            this.toolTip2.SetToolTip(this.scrollLeftButton, LocalizedStrings.GetScrollLeftToolTip());
            this.scrollLeftButton.Values.Image = Images.ScrollLeftImage;
            this.scrollLeftButton.Values.Text = "";
            this.scrollLeftButton.Click += new System.EventHandler(this.OnPanelCollapsed);
            // 
            // openButton
            // 
            this.openButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.openButton.ButtonStyle = PageState.Standalone;
            this.openButton.Enabled = false;
            this.openButton.Location = new System.Drawing.Point(100, 2);
            this.openButton.Name = ResourceStrings.GetString2(97276);
            this.openButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.openButton.Size = new System.Drawing.Size(22, 22);
            this.openButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.openButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.openButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.openButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.openButton.StateTracking.Content.Image.Effect = ImageEffectKind.Lighter;
            this.openButton.TabIndex = 23;
            this.toolTip2.SetToolTip(this.openButton, ResourceStrings.GetString2(97298));
            this.openButton.Values.Image = Images.OpenImage;
            this.openButton.Values.ImageStates.ImageDisabled = null;
            this.openButton.Values.ImageStates.ImageNormal = null;
            this.openButton.Values.ImageStates.ImagePressed = null;
            this.openButton.Values.ImageStates.ImageTracking = Images.OpenTrackingImage;
            this.openButton.Values.Text = "";
            this.openButton.Click += new System.EventHandler(this.UpdateNowPlayingText);
            // 
            // playlistButton
            // 
            this.playlistButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.playlistButton.ButtonStyle = PageState.Standalone;
            this.playlistButton.Enabled = false;
            this.playlistButton.Location = new System.Drawing.Point(123, 2);
            this.playlistButton.Name = ResourceStrings.GetString2(97314);
            this.playlistButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.playlistButton.Size = new System.Drawing.Size(22, 22);
            this.playlistButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.playlistButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.playlistButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.playlistButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.playlistButton.StateTracking.Content.Image.Effect = ImageEffectKind.Lighter;
            this.playlistButton.TabIndex = 0;
            this.playlistButton.TabStop = false;
            this.toolTip2.SetToolTip(this.playlistButton, LocalizedStrings.GetPlaylistToolTip());
            this.playlistButton.Values.Image = Images.PlaylistImage;
            this.playlistButton.Values.ImageStates.ImageDisabled = null;
            this.playlistButton.Values.ImageStates.ImageNormal = null;
            this.playlistButton.Values.ImageStates.ImagePressed = null;
            this.playlistButton.Values.ImageStates.ImageTracking = Images.PlaylistTrackingImage;
            this.playlistButton.Values.Text = "";
            this.playlistButton.Click += new System.EventHandler(this.OnItemActivated);
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.statusTextLabel.Location = new System.Drawing.Point(812, 3);
            this.statusTextLabel.Name = ResourceStrings.GetString2(97350);
            this.statusTextLabel.Size = new System.Drawing.Size(22, 18);
            this.statusTextLabel.LabelContent.ShortText.Color1 = System.Drawing.Color.White;
            this.statusTextLabel.LabelContent.ShortText.TextH = Layout2.ShortTextResult.Near;
            this.statusTextLabel.TabIndex = 0;
            this.statusTextLabel.TabStop = false;
            this.toolTip2.SetToolTip(this.statusTextLabel, ResourceStrings.GetString2(97370));
            this.statusTextLabel.LabelValues.Image = Images.StatusTextImage;
            this.statusTextLabel.LabelValues.Text = "";
            this.statusTextLabel.Visible = false;
            // 
            // statusInfoLabel
            // 
            this.statusInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.statusInfoLabel.Location = new System.Drawing.Point(810, 3);
            this.statusInfoLabel.Name = ResourceStrings.GetString2(97394);
            this.statusInfoLabel.Size = new System.Drawing.Size(22, 14);
            this.statusInfoLabel.LabelContent.ShortText.Color1 = System.Drawing.Color.White;
            this.statusInfoLabel.LabelContent.ShortText.TextH = Layout2.ShortTextResult.Near;
            this.statusInfoLabel.TabIndex = 1;
            this.statusInfoLabel.TabStop = false;
            this.toolTip2.SetToolTip(this.statusInfoLabel, LocalizedStrings.GetLocalizedText16());
            this.statusInfoLabel.LabelValues.Image = Images.StatusInfoImage;
            this.statusInfoLabel.LabelValues.Text = "";
            this.statusInfoLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnStatusInfoMouseClick);
            // 
            // freeSpaceLabel
            // 
            this.freeSpaceLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.freeSpaceLabel.Location = new System.Drawing.Point(930, 3);
            this.freeSpaceLabel.Name = ResourceStrings.GetString2(97428);
            this.freeSpaceLabel.Size = new System.Drawing.Size(21, 18);
            this.freeSpaceLabel.LabelContent.ShortText.Color1 = System.Drawing.Color.White;
            this.freeSpaceLabel.LabelContent.ShortText.TextH = Layout2.ShortTextResult.Near;
            this.freeSpaceLabel.TabIndex = 2;
            this.freeSpaceLabel.TabStop = false;
            this.toolTip2.SetToolTip(this.freeSpaceLabel, LocalizedStrings.GetText04());
            this.freeSpaceLabel.LabelValues.Image = Images.FreeSpaceImage;
            this.freeSpaceLabel.LabelValues.Text = "";
            // 
            // autoCheckMenuItem
            // 
            this.autoCheckMenuItem.Name = ResourceStrings.GetString2(97454);
            this.autoCheckMenuItem.Size = new System.Drawing.Size(212, 22);
            this.autoCheckMenuItem.Text = LocalizedStrings.GetAutoCheckText();
            this.autoCheckMenuItem.Click += new System.EventHandler(this.OnAutoStartToggled);
            // 
            // logBox
            // 
            this.logBox.BackColor = System.Drawing.Color.White;
            this.logBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logBox.Location = new System.Drawing.Point(297, 382);
            this.logBox.Name = ResourceStrings.GetString2(97482);
            this.logBox.ReadOnly = true;
            this.logBox.Size = new System.Drawing.Size(220, 79);
            this.logBox.TabIndex = 33;
            this.logBox.Text = "";
            this.logBox.Visible = false;
            // 
            // downloadQueue
            // 
            this.downloadQueue.Header.Visible = false;
            this.downloadQueue.Location = new System.Drawing.Point(323, 268);
            this.downloadQueue.Name = ResourceStrings.GetString2(93578);
            this.downloadQueue.Root.Text = ResourceStrings.GetString2(97510);
            this.downloadQueue.Root.Owner = this.downloadQueue;
            this.downloadQueue.Size = new System.Drawing.Size(361, 91);
            this.downloadQueue.TabIndex = 15;
            this.downloadQueue.UseTheme = true;
            // 
            // footerBar
            // 
            this.footerBar.Controls.Add(this.progressBar);
            this.footerBar.Controls.Add(this.dockPanel);
            this.footerBar.Controls.Add(this.overlayPanel);
            this.footerBar.Controls.Add(this.contentPanel);
            this.footerBar.Controls.Add(this.helpButton);
            this.footerBar.Controls.Add(this.refreshButton);
            this.footerBar.Controls.Add(this.statusIcon);
            this.footerBar.Controls.Add(this.browseButton);
            this.footerBar.Controls.Add(this.extraButton);
            this.footerBar.Controls.Add(this.closeMenuButton);
            this.footerBar.Controls.Add(this.scrollLeftButton);
            this.footerBar.Controls.Add(this.toggleButton);
            this.footerBar.Controls.Add(this.nextButton);
            this.footerBar.Controls.Add(this.overflowButton);
            this.footerBar.Location = new System.Drawing.Point(52, 197);
            this.footerBar.MinimumSize = new System.Drawing.Size(200, 33);
            this.footerBar.Name = ResourceStrings.GetString2(97578);
            this.footerBar.Palette = this.palette;
            this.footerBar.PaletteMode = MenuPoint.Custom;
            this.footerBar.PanelBackStyle = ElementKinds.BackStyle.FooterPanel;
            this.footerBar.Size = new System.Drawing.Size(824, 49);
            this.footerBar.TabIndex = 14;
            this.footerBar.Resize += new System.EventHandler(this.UpdateScrollButtons);
            // 
            // dockPanel
            // 
            this.dockPanel.BackColor = System.Drawing.Color.Transparent;
            this.dockPanel.Controls.Add(this.progressSlider);
            this.dockPanel.Location = new System.Drawing.Point(124, 14);
            this.dockPanel.Margin = new System.Windows.Forms.Padding(2);
            this.dockPanel.Name = ResourceStrings.GetString2(97598);
            this.dockPanel.Size = new System.Drawing.Size(22, 25);
            this.dockPanel.TabIndex = 34;
            // 
            // contentPanel
            // 
            this.contentPanel.Location = new System.Drawing.Point(124, 21);
            this.contentPanel.Name = ResourceStrings.GetString2(97618);
            this.contentPanel.Size = new System.Drawing.Size(68, 20);
            this.contentPanel.LabelContent.ShortText.Color1 = System.Drawing.Color.White;
            this.contentPanel.LabelContent.ShortText.TextH = Layout2.ShortTextResult.Near;
            this.contentPanel.TabIndex = 38;
            this.contentPanel.TabStop = false;
            this.contentPanel.LabelValues.Text = LocalizedStrings.GetContentText();
            this.contentPanel.TextChanged += new System.EventHandler(this.UpdatePanelVisibility);
            // 
            // helpButton
            // 
            this.helpButton.ButtonStyle = PageState.Flat;
            this.helpButton.Location = new System.Drawing.Point(97, 19);
            this.helpButton.Name = ResourceStrings.GetString2(97634);
            this.helpButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.helpButton.Palette = this.palette;
            this.helpButton.PaletteMode = MenuPoint.Custom;
            this.helpButton.Size = new System.Drawing.Size(30, 25);
            this.helpButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.helpButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.helpButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.helpButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.helpButton.TabIndex = 15;
            this.helpButton.TabStop = false;
            this.helpButton.Values.Image = Images.HelpImage;
            this.helpButton.Values.Text = "";
            this.helpButton.Click += new System.EventHandler(this.OnPlaybackTick);
            this.helpButton.MouseHover += new System.EventHandler(this.ShowStatusPanel);
            // 
            // refreshButton
            // 
            this.refreshButton.ButtonStyle = PageState.Flat;
            this.refreshButton.Location = new System.Drawing.Point(1, 19);
            this.refreshButton.Name = ResourceStrings.GetString2(97652);
            this.refreshButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.refreshButton.Palette = this.palette;
            this.refreshButton.PaletteMode = MenuPoint.Custom;
            this.refreshButton.Size = new System.Drawing.Size(30, 25);
            this.refreshButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.refreshButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.refreshButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.refreshButton.TabIndex = 1;
            this.refreshButton.TabStop = false;
            this.refreshButton.Values.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString2(97670))));
            this.refreshButton.Values.Text = "";
            this.refreshButton.Click += new System.EventHandler(this.OnStatusRefresh);
            // 
            // statusIcon
            // 
            this.statusIcon.ButtonStyle = PageState.Flat;
            this.statusIcon.Location = new System.Drawing.Point(24, 19);
            this.statusIcon.Name = ResourceStrings.GetString2(97714);
            this.statusIcon.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.statusIcon.Palette = this.palette;
            this.statusIcon.PaletteMode = MenuPoint.Custom;
            this.statusIcon.Size = new System.Drawing.Size(30, 25);
            this.statusIcon.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.statusIcon.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.statusIcon.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.statusIcon.TabIndex = 14;
            this.statusIcon.TabStop = false;
            this.statusIcon.Values.Image = Images.StatusIconImage;
            this.statusIcon.Values.Text = "";
            this.statusIcon.Click += new System.EventHandler(this.OnWorkerTick);
            // 
            // browseButton
            // 
            this.browseButton.ButtonStyle = PageState.Stacked;
            this.browseButton.Location = new System.Drawing.Point(633, 19);
            this.browseButton.Name = ResourceStrings.GetString2(97732);
            this.browseButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.browseButton.Size = new System.Drawing.Size(30, 25);
            this.browseButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.browseButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.browseButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.browseButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.browseButton.StateTracking.Content.Image.Effect = ImageEffectKind.Lighter;
            this.browseButton.TabIndex = 28;
            this.browseButton.TabStop = false;
            this.browseButton.Values.Image = Images.BrowseImage;
            this.browseButton.Values.Text = "";
            this.browseButton.Visible = false;
            this.browseButton.Click += new System.EventHandler(this.OnBrowseButtonClick);
            // 
            // extraButton
            // 
            this.extraButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.extraButton.ButtonStyle = PageState.Standalone;
            this.extraButton.Location = new System.Drawing.Point(657, 19);
            this.extraButton.Name = ResourceStrings.GetString2(97762);
            this.extraButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.extraButton.Size = new System.Drawing.Size(30, 25);
            this.extraButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.extraButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.extraButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.extraButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.extraButton.StateTracking.Content.Image.Effect = ImageEffectKind.Lighter;
            this.extraButton.TabIndex = 27;
            this.extraButton.TabStop = false;
            this.extraButton.Values.Image = Images.ExtraButtonImage;
            this.extraButton.Values.Text = "";
            this.extraButton.Visible = false;
            this.extraButton.Click += new System.EventHandler(this.OnExtraButtonClick);
            // 
            // toggleButton
            // 
            this.toggleButton.ButtonStyle = PageState.Flat;
            this.toggleButton.Location = new System.Drawing.Point(49, 19);
            this.toggleButton.Name = ResourceStrings.GetString2(97792);
            this.toggleButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.toggleButton.Palette = this.palette;
            this.toggleButton.PaletteMode = MenuPoint.Custom;
            this.toggleButton.Size = new System.Drawing.Size(30, 25);
            this.toggleButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.toggleButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.toggleButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.toggleButton.TabIndex = 26;
            this.toggleButton.TabStop = false;
            this.toggleButton.Values.Image = Images.ToggleImage;
            this.toggleButton.Values.Text = "";
            this.toggleButton.Click += new System.EventHandler(this.OnToggleClick);
            // 
            // nextButton
            // 
            this.nextButton.ButtonStyle = PageState.Flat;
            this.nextButton.Location = new System.Drawing.Point(71, 19);
            this.nextButton.Name = ResourceStrings.GetString2(97810);
            this.nextButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.nextButton.Palette = this.palette;
            this.nextButton.PaletteMode = MenuPoint.Custom;
            this.nextButton.Size = new System.Drawing.Size(30, 25);
            this.nextButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.nextButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.nextButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.nextButton.TabIndex = 13;
            this.nextButton.TabStop = false;
            this.nextButton.Values.Image = Images.NextImage;
            this.nextButton.Values.Text = "";
            this.nextButton.Click += new System.EventHandler(this.OnNextButtonClick);
            // 
            // overflowButton
            // 
            this.overflowButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.overflowButton.ButtonStyle = PageState.Flat;
            this.overflowButton.Location = new System.Drawing.Point(747, 19);
            this.overflowButton.Name = ResourceStrings.GetString2(97828);
            this.overflowButton.OverrideFocus.Content.DrawFocus = Chrome.BackDrawMode.True;
            this.overflowButton.Palette = this.palette;
            this.overflowButton.PaletteMode = MenuPoint.Custom;
            this.overflowButton.Size = new System.Drawing.Size(30, 25);
            this.overflowButton.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
            this.overflowButton.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.overflowButton.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.overflowButton.StatePressed.Content.Image.Effect = ImageEffectKind.Light;
            this.overflowButton.TabIndex = 39;
            this.overflowButton.Values.Image = Images.OverflowImage;
            this.overflowButton.Values.Text = "";
            this.overflowButton.Click += new System.EventHandler(this.RebuildTrayMenu);
            // 
            // sideBar
            // 
            this.sideBar.BackColor = System.Drawing.Color.FromArgb(249, 242, 237);
            this.sideBar.Controls.Add(this.openButton);
            this.sideBar.Controls.Add(this.playlistButton);
            this.sideBar.Location = new System.Drawing.Point(30, 164);
            this.sideBar.Name = ResourceStrings.GetString2(97854);
            this.sideBar.Size = new System.Drawing.Size(151, 27);
            this.sideBar.TabIndex = 4;
            this.sideBar.Visible = false;
            // 
            // modeButton
            // 
            this.modeButton.Location = new System.Drawing.Point(232, 408);
            this.modeButton.Name = ResourceStrings.GetString2(97886);
            this.modeButton.Size = new System.Drawing.Size(28, 24);
            this.modeButton.LabelContent.Image.Effect = ImageEffectKind.Normal;
            this.modeButton.TabIndex = 25;
            this.modeButton.LabelValues.Image = Images.ModeImage;
            this.modeButton.LabelValues.Text = "";
            this.modeButton.Visible = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.statusTextLabel);
            this.bottomPanel.Controls.Add(this.statusInfoLabel);
            this.bottomPanel.Controls.Add(this.freeSpaceLabel);
            this.bottomPanel.Controls.Add(this.folderDialog);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 485);
            this.bottomPanel.Name = ResourceStrings.GetString2(41140);
            this.bottomPanel.Palette = this.palette;
            this.bottomPanel.PaletteMode = MenuPoint.Custom;
            this.bottomPanel.Size = new System.Drawing.Size(963, 27);
            this.bottomPanel.TabIndex = 32;
            // 
            // folderDialog
            // 
            this.folderDialog.DisplayMode = DisplayMode.Compact;
            this.folderDialog.Location = new System.Drawing.Point(3, 4);
            this.folderDialog.Margin = new System.Windows.Forms.Padding(0);
            this.folderDialog.Name = ResourceStrings.GetString2(97908);
            this.folderDialog.Size = new System.Drawing.Size(71, 22);
            this.folderDialog.HeaderState.Back.Draw = Chrome.BackDrawMode.True;
            this.folderDialog.HeaderState.BorderStyle.Draw = Chrome.BackDrawMode.True;
            this.folderDialog.HeaderState.BorderStyle.DrawBorders = CornerStyle.All;
            this.folderDialog.HeaderState.Content.LongText.Color1 = System.Drawing.Color.White;
            this.folderDialog.HeaderState.Content.LongText.Color2 = System.Drawing.Color.DodgerBlue;
            this.folderDialog.HeaderState.Content.LongText.ColorStyle = Styles3.BackColorStyle.Solid;
            this.folderDialog.HeaderState.Content.LongText.Hint = TextHintKind.Inherit;
            this.folderDialog.HeaderState.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.folderDialog.HeaderState.Content.ShortText.Color2 = System.Drawing.Color.DodgerBlue;
            this.folderDialog.HeaderState.Content.ShortText.ColorStyle = Styles3.BackColorStyle.Solid;
            this.folderDialog.TabIndex = 18;
            this.folderDialog.HeaderValues.Description = ResourceStrings.GetString2(61858);
            this.folderDialog.HeaderValues.Heading = LocalizedStrings.GetFolderHeading();
            this.folderDialog.HeaderValues.Image = null;
            this.folderDialog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnFolderMouseClick);
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip.Font = new System.Drawing.Font(ResourceStrings.GetString2(92890), 9f);
            this.menuStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuItem,
            this.viewMenuItem,
            this.toolsMenuItem,
            this.driveListMenu,
            this.modeMenu,
            this.actionsMenuItem});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = ResourceStrings.GetString2(97932);
            this.menuStrip.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip.Size = new System.Drawing.Size(963, 19);
            this.menuStrip.Stretch = false;
            this.menuStrip.TabIndex = 4;
            // 
            // mainMenuItem
            // 
            this.mainMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshMenuItem,
            this.mainSeparator1,
            this.openFileMenuItem,
            this.openNzbMenuItem,
            this.scanFolderMenuItem,
            this.mainSeparator2,
            this.filesMenu,
            this.filesMenu2,
            this.foldersMenu,
            this.mainSeparator3,
            this.settingsMenuItem});
            this.mainMenuItem.Name = ResourceStrings.GetString2(97956);
            this.mainMenuItem.Size = new System.Drawing.Size(37, 19);
            this.mainMenuItem.Text = LocalizedStrings.GetLocalizedText64();
            this.mainMenuItem.Click += new System.EventHandler(this.RebuildRecentMenus);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Name = ResourceStrings.GetString2(98002);
            this.refreshMenuItem.ShortcutKeys = System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control;
            this.refreshMenuItem.Size = new System.Drawing.Size(223, 22);
            this.refreshMenuItem.Text = ResourceStrings.GetString2(93608);
            this.refreshMenuItem.Click += new System.EventHandler(this.OnRefreshClicked);
            // 
            // mainSeparator1
            // 
            this.mainSeparator1.Name = ResourceStrings.GetString2(98024);
            this.mainSeparator1.Size = new System.Drawing.Size(220, 6);
            // 
            // openFileMenuItem
            // 
            this.openFileMenuItem.Image = Images.VersionImage;
            this.openFileMenuItem.Name = ResourceStrings.GetString2(98068);
            this.openFileMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98086);
            this.openFileMenuItem.Size = new System.Drawing.Size(223, 22);
            this.openFileMenuItem.Text = LocalizedStrings.GetVersionText();
            this.openFileMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.openFileMenuItem.Click += new System.EventHandler(this.OnOpenFileClicked);
            // 
            // openNzbMenuItem
            // 
            this.openNzbMenuItem.Name = ResourceStrings.GetString2(98102);
            this.openNzbMenuItem.Size = new System.Drawing.Size(223, 22);
            this.openNzbMenuItem.Text = LocalizedStrings.GetText36();
            this.openNzbMenuItem.Click += new System.EventHandler(this.OnOpenNzbClicked);
            // 
            // scanFolderMenuItem
            // 
            this.scanFolderMenuItem.Name = ResourceStrings.GetString2(98134);
            this.scanFolderMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98164);
            this.scanFolderMenuItem.Size = new System.Drawing.Size(223, 22);
            this.scanFolderMenuItem.Text = LocalizedStrings.GetExitText();
            this.scanFolderMenuItem.Click += new System.EventHandler(this.OnScanFolderClicked);
            // 
            // mainSeparator2
            // 
            this.mainSeparator2.Name = ResourceStrings.GetString2(98192);
            this.mainSeparator2.Size = new System.Drawing.Size(220, 6);
            // 
            // filesMenu
            // 
            this.filesMenu.Name = ResourceStrings.GetString2(98234);
            this.filesMenu.Size = new System.Drawing.Size(223, 22);
            this.filesMenu.Text = LocalizedStrings.GetFilesText();
            this.filesMenu.Click += new System.EventHandler(this.RebuildNzbMenu);
            // 
            // filesMenu2
            // 
            this.filesMenu2.Name = ResourceStrings.GetString2(98264);
            this.filesMenu2.Size = new System.Drawing.Size(223, 22);
            this.filesMenu2.Text = LocalizedStrings.GetText53();
            this.filesMenu2.Click += new System.EventHandler(this.RebuildFilesMenu);
            // 
            // foldersMenu
            // 
            this.foldersMenu.Name = ResourceStrings.GetString2(98296);
            this.foldersMenu.Size = new System.Drawing.Size(223, 22);
            this.foldersMenu.Text = LocalizedStrings.GetFoldersText();
            this.foldersMenu.Click += new System.EventHandler(this.RebuildFoldersMenu);
            // 
            // mainSeparator3
            // 
            this.mainSeparator3.Name = ResourceStrings.GetString2(98332);
            this.mainSeparator3.Size = new System.Drawing.Size(220, 6);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = ResourceStrings.GetString2(98374);
            this.settingsMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98392);
            this.settingsMenuItem.Size = new System.Drawing.Size(223, 22);
            this.settingsMenuItem.Text = LocalizedStrings.GetSettingsText();
            this.settingsMenuItem.Click += new System.EventHandler(this.OnSettingsClicked);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDataFolderMenuItem,
            this.viewSeparator1,
            this.imageMenuItem,
            this.downloadMenuItem,
            this.browserMenuItem,
            this.queueMenuItem,
            this.logMenuItem,
            this.speedMenuItem,
            this.viewSeparator2,
            this.toolbarMenuItem,
            this.layoutMenuItem,
            this.resetViewMenuItem});
            this.viewMenuItem.Name = ResourceStrings.GetString2(98408);
            this.viewMenuItem.ShortcutKeyDisplayString = "";
            this.viewMenuItem.Size = new System.Drawing.Size(44, 19);
            this.viewMenuItem.Text = LocalizedStrings.GetViewText();
            // 
            // openDataFolderMenuItem
            // 
            this.openDataFolderMenuItem.Name = ResourceStrings.GetString2(98426);
            this.openDataFolderMenuItem.Size = new System.Drawing.Size(239, 22);
            this.openDataFolderMenuItem.Text = LocalizedStrings.GetText35();
            this.openDataFolderMenuItem.Click += new System.EventHandler(this.OnOpenDataFolder);
            // 
            // viewSeparator1
            // 
            this.viewSeparator1.Name = ResourceStrings.GetString2(98466);
            this.viewSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // imageMenuItem
            // 
            this.imageMenuItem.Checked = true;
            this.imageMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.imageMenuItem.Name = ResourceStrings.GetString2(98508);
            this.imageMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98534);
            this.imageMenuItem.Size = new System.Drawing.Size(239, 22);
            this.imageMenuItem.Text = LocalizedStrings.GetText33();
            this.imageMenuItem.Click += new System.EventHandler(this.OnImageClicked);
            // 
            // downloadMenuItem
            // 
            this.downloadMenuItem.Checked = true;
            this.downloadMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.downloadMenuItem.Name = ResourceStrings.GetString2(98550);
            this.downloadMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98582);
            this.downloadMenuItem.Size = new System.Drawing.Size(239, 22);
            this.downloadMenuItem.Text = LocalizedStrings.GetDownloadText();
            this.downloadMenuItem.Click += new System.EventHandler(this.OnDownloadClicked);
            // 
            // browserMenuItem
            // 
            this.browserMenuItem.Checked = true;
            this.browserMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.browserMenuItem.Name = ResourceStrings.GetString2(98598);
            this.browserMenuItem.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
            this.browserMenuItem.Size = new System.Drawing.Size(239, 22);
            this.browserMenuItem.Text = ResourceStrings.GetString2(93626);
            this.browserMenuItem.Click += new System.EventHandler(this.OnBrowserClicked);
            // 
            // queueMenuItem
            // 
            this.queueMenuItem.Checked = true;
            this.queueMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.queueMenuItem.Name = ResourceStrings.GetString2(98622);
            this.queueMenuItem.ShortcutKeys = System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control;
            this.queueMenuItem.Size = new System.Drawing.Size(239, 22);
            this.queueMenuItem.Text = ResourceStrings.GetString2(98650);
            this.queueMenuItem.Click += new System.EventHandler(this.OnQueueClicked);
            // 
            // logMenuItem
            // 
            this.logMenuItem.Checked = true;
            this.logMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.logMenuItem.Name = ResourceStrings.GetString2(98674);
            this.logMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98700);
            this.logMenuItem.Size = new System.Drawing.Size(239, 22);
            this.logMenuItem.Text = LocalizedStrings.GetText42();
            this.logMenuItem.Click += new System.EventHandler(this.OnLogClicked);
            // 
            // speedMenuItem
            // 
            this.speedMenuItem.Checked = true;
            this.speedMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.speedMenuItem.Name = ResourceStrings.GetString2(98716);
            this.speedMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98750);
            this.speedMenuItem.Size = new System.Drawing.Size(239, 22);
            this.speedMenuItem.Text = LocalizedStrings.GetLocalizedText18();
            this.speedMenuItem.Click += new System.EventHandler(this.OnSpeedClicked);
            // 
            // viewSeparator2
            // 
            this.viewSeparator2.Name = ResourceStrings.GetString2(98766);
            this.viewSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // toolbarMenuItem
            // 
            this.toolbarMenuItem.Name = ResourceStrings.GetString2(98816);
            this.toolbarMenuItem.Size = new System.Drawing.Size(239, 22);
            this.toolbarMenuItem.Text = LocalizedStrings.GetToolbarText();
            this.toolbarMenuItem.Click += new System.EventHandler(this.OnToolbarClicked);
            // 
            // layoutMenuItem
            // 
            this.layoutMenuItem.Name = ResourceStrings.GetString2(98848);
            this.layoutMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98878);
            this.layoutMenuItem.Size = new System.Drawing.Size(239, 22);
            this.layoutMenuItem.Text = LocalizedStrings.GetText39();
            this.layoutMenuItem.Click += new System.EventHandler(this.OnLayoutClicked);
            // 
            // resetViewMenuItem
            // 
            this.resetViewMenuItem.Name = ResourceStrings.GetString2(98894);
            this.resetViewMenuItem.ShortcutKeyDisplayString = ResourceStrings.GetString2(98926);
            this.resetViewMenuItem.Size = new System.Drawing.Size(239, 22);
            this.resetViewMenuItem.Text = LocalizedStrings.GetText34();
            this.resetViewMenuItem.Click += new System.EventHandler(this.OnResetViewClicked);
            // 
            // toolsMenuItem
            // 
            this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsCommandItem,
            this.toolsCommandItem2,
            this.toolsSeparator1,
            this.driveMenu,
            this.displayUnitMenu,
            this.editMenuItem,
            this.toolsSeparator2,
            this.shutdownPcItem,
            this.toolsSeparator3,
            this.modeSubMenu,
            this.toolsSeparator4,
            this.languageMenu,
            this.reloadMenuItem});
            this.toolsMenuItem.Name = ResourceStrings.GetString2(98942);
            this.toolsMenuItem.Size = new System.Drawing.Size(61, 19);
            this.toolsMenuItem.Text = LocalizedStrings.GetText57();
            this.toolsMenuItem.DropDownOpening += new System.EventHandler(this.RebuildDriveMenu);
            // 
            // toolsCommandItem
            // 
            this.toolsCommandItem.Name = ResourceStrings.GetString2(98968);
            this.toolsCommandItem.Size = new System.Drawing.Size(325, 22);
            this.toolsCommandItem.Text = LocalizedStrings.GetToolsCommandText();
            this.toolsCommandItem.Click += new System.EventHandler(this.OnToolsCommandClicked);
            // 
            // toolsCommandItem2
            // 
            this.toolsCommandItem2.Name = ResourceStrings.GetString2(99000);
            this.toolsCommandItem2.Size = new System.Drawing.Size(325, 22);
            this.toolsCommandItem2.Text = LocalizedStrings.GetToolsCommand2Text();
            this.toolsCommandItem2.Click += new System.EventHandler(this.OnToolsCommand2Clicked);
            // 
            // toolsSeparator1
            // 
            this.toolsSeparator1.Name = ResourceStrings.GetString2(99024);
            this.toolsSeparator1.Size = new System.Drawing.Size(322, 6);
            // 
            // driveMenu
            // 
            this.driveMenu.Name = ResourceStrings.GetString2(99066);
            this.driveMenu.Size = new System.Drawing.Size(325, 22);
            this.driveMenu.Text = LocalizedStrings.ResourceText112();
            // 
            // displayUnitMenu
            // 
            this.displayUnitMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unitMenuItem1,
            this.unitMenuItem2,
            this.unitMenuItem3});
            this.displayUnitMenu.Name = ResourceStrings.GetString2(99094);
            this.displayUnitMenu.Size = new System.Drawing.Size(325, 22);
            this.displayUnitMenu.Text = LocalizedStrings.GetDisplayUnitText();
            this.displayUnitMenu.DropDownOpening += new System.EventHandler(this.SyncDisplayUnitMenu);
            // 
            // unitMenuItem1
            // 
            this.unitMenuItem1.Name = ResourceStrings.GetString2(99154);
            this.unitMenuItem1.Size = new System.Drawing.Size(104, 22);
            this.unitMenuItem1.Text = LocalizedStrings.GetUnitText();
            this.unitMenuItem1.Click += new System.EventHandler(this.OnDisplayUnitChanged);
            // 
            // unitMenuItem2
            // 
            this.unitMenuItem2.Name = ResourceStrings.GetString2(99198);
            this.unitMenuItem2.Size = new System.Drawing.Size(104, 22);
            this.unitMenuItem2.Text = ResourceStrings.GetString2(99244);
            this.unitMenuItem2.Click += new System.EventHandler(this.OnDisplayUnitMenuClicked);
            // 
            // unitMenuItem3
            // 
            this.unitMenuItem3.Name = ResourceStrings.GetString2(99256);
            this.unitMenuItem3.Size = new System.Drawing.Size(104, 22);
            this.unitMenuItem3.Text = ResourceStrings.GetString2(99300);
            this.unitMenuItem3.Click += new System.EventHandler(this.OnSpeedLimitTick);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = ResourceStrings.GetString2(99312);
            this.editMenuItem.Size = new System.Drawing.Size(325, 22);
            this.editMenuItem.Text = LocalizedStrings.GetLocalizedText14();
            this.editMenuItem.Click += new System.EventHandler(this.HandleEditClick);
            // 
            // toolsSeparator2
            // 
            this.toolsSeparator2.Name = ResourceStrings.GetString2(99340);
            this.toolsSeparator2.Size = new System.Drawing.Size(322, 6);
            // 
            // shutdownPcItem
            // 
            this.shutdownPcItem.Name = ResourceStrings.GetString2(99384);
            this.shutdownPcItem.Size = new System.Drawing.Size(325, 22);
            this.shutdownPcItem.Text = LocalizedStrings.GetShutdownText();
            this.shutdownPcItem.Click += new System.EventHandler(this.ToggleShutdownPc);
            // 
            // toolsSeparator3
            // 
            this.toolsSeparator3.Name = ResourceStrings.GetString2(99414);
            this.toolsSeparator3.Size = new System.Drawing.Size(322, 6);
            this.toolsSeparator3.Visible = false;
            // 
            // modeSubMenu
            // 
            this.modeSubMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeCurrentItem,
            this.modeSeparator,
            this.defaultModeItem,
            this.alternateModeItem});
            this.modeSubMenu.Name = ResourceStrings.GetString2(99456);
            this.modeSubMenu.Size = new System.Drawing.Size(325, 22);
            this.modeSubMenu.Text = LocalizedStrings.GetModeText();
            this.modeSubMenu.Visible = false;
            // 
            // modeCurrentItem
            // 
            this.modeCurrentItem.Checked = true;
            this.modeCurrentItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.modeCurrentItem.Name = ResourceStrings.GetString2(99478);
            this.modeCurrentItem.Size = new System.Drawing.Size(117, 22);
            this.modeCurrentItem.Text = LocalizedStrings.GetText46();
            // 
            // modeSeparator
            // 
            this.modeSeparator.Name = ResourceStrings.GetString2(99508);
            this.modeSeparator.Size = new System.Drawing.Size(114, 6);
            // 
            // defaultModeItem
            // 
            this.defaultModeItem.Image = Images.DefaultModeImage;
            this.defaultModeItem.Name = ResourceStrings.GetString2(99550);
            this.defaultModeItem.Size = new System.Drawing.Size(117, 22);
            this.defaultModeItem.Text = ResourceStrings.GetString2(99578);
            this.defaultModeItem.Click += new System.EventHandler(this.OnDefaultModeClicked);
            // 
            // alternateModeItem
            // 
            this.alternateModeItem.Image = Images.AlternateModeImage;
            this.alternateModeItem.Name = ResourceStrings.GetString2(99588);
            this.alternateModeItem.Size = new System.Drawing.Size(117, 22);
            this.alternateModeItem.Text = ResourceStrings.GetString2(99624);
            this.alternateModeItem.Click += new System.EventHandler(this.OnAlternateModeClicked);
            // 
            // toolsSeparator4
            // 
            this.toolsSeparator4.Name = ResourceStrings.GetString2(99642);
            this.toolsSeparator4.Size = new System.Drawing.Size(322, 6);
            // 
            // languageMenu
            // 
            this.languageMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageItem});
            this.languageMenu.Name = ResourceStrings.GetString2(99686);
            this.languageMenu.Size = new System.Drawing.Size(325, 22);
            this.languageMenu.Text = LocalizedStrings.GetText41();
            this.languageMenu.Click += new System.EventHandler(this.BuildLanguageMenu);
            // 
            // languageItem
            // 
            this.languageItem.Enabled = false;
            this.languageItem.Name = ResourceStrings.GetString2(99712);
            this.languageItem.Size = new System.Drawing.Size(117, 22);
            this.languageItem.Text = ResourceStrings.GetString2(99760);
            // 
            // reloadMenuItem
            // 
            this.reloadMenuItem.Name = ResourceStrings.GetString2(99774);
            this.reloadMenuItem.Size = new System.Drawing.Size(325, 22);
            this.reloadMenuItem.Text = ResourceStrings.GetString2(99820);
            this.reloadMenuItem.Visible = false;
            this.reloadMenuItem.Click += new System.EventHandler(this.OnLoaded);
            // 
            // driveListMenu
            // 
            this.driveListMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.driveOptionItem,
            this.alertToggleItem});
            this.driveListMenu.Name = ResourceStrings.GetString2(99874);
            this.driveListMenu.Size = new System.Drawing.Size(51, 19);
            this.driveListMenu.Text = LocalizedStrings.GetText31();
            this.driveListMenu.Click += new System.EventHandler(this.RebuildFileMenu);
            // 
            // driveOptionItem
            // 
            this.driveOptionItem.Name = ResourceStrings.GetString2(99894);
            this.driveOptionItem.Size = new System.Drawing.Size(212, 22);
            this.driveOptionItem.Text = LocalizedStrings.GetText32();
            // 
            // alertToggleItem
            // 
            this.alertToggleItem.Name = ResourceStrings.GetString2(99924);
            this.alertToggleItem.Size = new System.Drawing.Size(212, 22);
            this.alertToggleItem.Text = LocalizedStrings.GetAlertText();
            this.alertToggleItem.Click += new System.EventHandler(this.OnAlertToggled);
            // 
            // modeMenu
            // 
            this.modeMenu.Name = ResourceStrings.GetString2(99976);
            this.modeMenu.Size = new System.Drawing.Size(49, 19);
            this.modeMenu.Text = LocalizedStrings.GetModeMenuText();
            this.modeMenu.Click += new System.EventHandler(this.RefreshMenus);
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.startMenuItem,
            this.contextMenu,
            this.actionsSeparator1,
            this.loadMenuItem,
            this.actionsSeparator2,
            this.finishMenuItem});
            this.actionsMenuItem.Name = ResourceStrings.GetString2(99996);
            this.actionsMenuItem.Size = new System.Drawing.Size(44, 19);
            this.actionsMenuItem.Text = LocalizedStrings.GetText40();
            this.actionsMenuItem.Click += new System.EventHandler(this.HideContextMenu);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = ResourceStrings.GetString2(100014);
            this.openMenuItem.Size = new System.Drawing.Size(183, 22);
            this.openMenuItem.Text = LocalizedStrings.ResourceText29();
            this.openMenuItem.Click += new System.EventHandler(this.OnOpenClicked);
            // 
            // startMenuItem
            // 
            this.startMenuItem.Name = ResourceStrings.GetString2(100100);
            this.startMenuItem.Size = new System.Drawing.Size(183, 22);
            this.startMenuItem.Text = LocalizedStrings.GetText58();
            this.startMenuItem.Click += new System.EventHandler(this.OnStartClick);
            // 
            // contextMenu
            // 
            this.contextMenu.Font = new System.Drawing.Font(ResourceStrings.GetString2(41216), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenu.Name = ResourceStrings.GetString2(100124);
            this.contextMenu.Size = new System.Drawing.Size(183, 22);
            this.contextMenu.Text = LocalizedStrings.GetContextMenuText();
            this.contextMenu.Click += new System.EventHandler(this.OnContextMenuClicked);
            // 
            // actionsSeparator1
            // 
            this.actionsSeparator1.Name = ResourceStrings.GetString2(100150);
            this.actionsSeparator1.Size = new System.Drawing.Size(180, 6);
            // 
            // loadMenuItem
            // 
            this.loadMenuItem.Name = ResourceStrings.GetString2(100194);
            this.loadMenuItem.Size = new System.Drawing.Size(183, 22);
            this.loadMenuItem.Text = LocalizedStrings.ResourceText38();
            this.loadMenuItem.Click += new System.EventHandler(this.OnLoadGuarded);
            // 
            // actionsSeparator2
            // 
            this.actionsSeparator2.Name = ResourceStrings.GetString2(100262);
            this.actionsSeparator2.Size = new System.Drawing.Size(180, 6);
            // 
            // finishMenuItem
            // 
            this.finishMenuItem.Name = ResourceStrings.GetString2(100304);
            this.finishMenuItem.Size = new System.Drawing.Size(183, 22);
            this.finishMenuItem.Text = LocalizedStrings.GetText29();
            this.finishMenuItem.Click += new System.EventHandler(this.OnFinishClicked);
            // 
            // rendererFactory
            // 
            this.rendererFactory.RendererKind = RendererKind.Custom;
            // 
            // trayMenu
            // 
            this.trayMenu.Font = new System.Drawing.Font(ResourceStrings.GetString2(92890), 9f);
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayHeaderItem,
            this.traySeparator,
            this.trayDisabledItem,
            this.trayItem1,
            this.trayItem2,
            this.trayItem3,
            this.trayItem4,
            this.trayItem5});
            this.trayMenu.Name = ResourceStrings.GetString2(100324);
            this.trayMenu.Size = new System.Drawing.Size(225, 164);
            // 
            // trayHeaderItem
            // 
            this.trayHeaderItem.Enabled = false;
            this.trayHeaderItem.Name = ResourceStrings.GetString2(100356);
            this.trayHeaderItem.Size = new System.Drawing.Size(224, 22);
            this.trayHeaderItem.Text = ResourceStrings.GetString2(64716);
            this.trayHeaderItem.Click += new System.EventHandler(this.OnUnsupportedAction);
            // 
            // traySeparator
            // 
            this.traySeparator.Name = ResourceStrings.GetString2(100382);
            this.traySeparator.Size = new System.Drawing.Size(221, 6);
            // 
            // trayDisabledItem
            // 
            this.trayDisabledItem.Enabled = false;
            this.trayDisabledItem.Name = ResourceStrings.GetString2(100424);
            this.trayDisabledItem.Size = new System.Drawing.Size(224, 22);
            this.trayDisabledItem.Text = ResourceStrings.GetString2(100466);
            this.trayDisabledItem.Click += new System.EventHandler(this.OnUnsupportedAction);
            // 
            // trayItem1
            // 
            this.trayItem1.Enabled = false;
            this.trayItem1.Name = ResourceStrings.GetString2(100510);
            this.trayItem1.Size = new System.Drawing.Size(224, 22);
            this.trayItem1.Text = ResourceStrings.GetString2(100552);
            this.trayItem1.Click += new System.EventHandler(this.OnUnsupportedAction);
            // 
            // trayItem2
            // 
            this.trayItem2.Name = ResourceStrings.GetString2(100594);
            this.trayItem2.Size = new System.Drawing.Size(224, 22);
            this.trayItem2.Text = ResourceStrings.GetString2(100626);
            this.trayItem2.Visible = false;
            this.trayItem2.Click += new System.EventHandler(this.OnUnsupportedAction);
            // 
            // trayItem3
            // 
            this.trayItem3.Name = ResourceStrings.GetString2(100646);
            this.trayItem3.Size = new System.Drawing.Size(224, 22);
            this.trayItem3.Text = ResourceStrings.GetString2(100686);
            this.trayItem3.Visible = false;
            this.trayItem3.Click += new System.EventHandler(this.OnUnsupportedAction);
            // 
            // trayItem4
            // 
            this.trayItem4.Name = ResourceStrings.GetString2(100716);
            this.trayItem4.Size = new System.Drawing.Size(224, 22);
            this.trayItem4.Text = ResourceStrings.GetString2(100756);
            this.trayItem4.Visible = false;
            // 
            // trayItem5
            // 
            this.trayItem5.Name = ResourceStrings.GetString2(100812);
            this.trayItem5.Size = new System.Drawing.Size(224, 22);
            this.trayItem5.Text = ResourceStrings.GetString2(100850);
            this.trayItem5.Visible = false;
            // 
            // trayContextMenu
            // 
            this.trayContextMenu.Name = ResourceStrings.GetString2(100904);
            this.trayContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // downloader
            // 
            this.downloader.AllowDrop = true;
            this.downloader.AlternatingRowColor = System.Drawing.Color.FromArgb(230, 237, 245);
            this.downloader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downloader.EnableToolTips = true;
            this.downloader.ForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            this.downloader.FullRowSelect = true;
            this.downloader.GridColor = System.Drawing.Color.LightGray;
            this.downloader.GridLines = XPTable.Models.GridLines.Rows;
            this.downloader.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.downloader.HeaderFont = new System.Drawing.Font(ResourceStrings.GetString2(65580), 8.25f, System.Drawing.FontStyle.Bold);
            this.downloader.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.downloader.Location = new System.Drawing.Point(30, 268);
            this.downloader.MultiSelect = true;
            this.downloader.Name = ResourceStrings.GetString2(100940);
            this.downloader.NoItemsText = "";
            this.downloader.SelectionBackColor = System.Drawing.Color.FromArgb(169, 183, 201);
            this.downloader.SelectionForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            this.downloader.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.downloader.Size = new System.Drawing.Size(230, 82);
            this.downloader.TabIndex = 17;
            this.downloader.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(201, 210, 221);
            this.downloader.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            // 
            // browserControl
            // 
            this.browserControl.BackColor = System.Drawing.Color.White;
            this.browserControl.Location = new System.Drawing.Point(562, 88);
            this.browserControl.Name = ResourceStrings.GetString2(100954);
            this.browserControl.Size = new System.Drawing.Size(163, 100);
            this.browserControl.TabIndex = 16;
            this.browserControl.Finished += new ViewerControls.ViewerPanel.FinishedHandler(this.WaitForBackgroundWork);
            this.browserControl.HideRequested += new System.EventHandler(this.HandleHideRequest);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BarBackColor = System.Drawing.Color.Transparent;
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar.Enabled = false;
            this.progressBar.Font = new System.Drawing.Font(ResourceStrings.GetString2(100976), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(123, 125, 123);
            this.progressBar.DrawFocusRectangle = false;
            this.progressBar.LargeChange = 3;
            this.progressBar.SmallChange = 3;
            this.progressBar.WheelStep = 0;
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar.Maximum = 1000;
            this.progressBar.Minimum = 0;
            this.progressBar.MinimumSize = new System.Drawing.Size(12, 20);
            this.progressBar.Name = ResourceStrings.GetString2(100994);
            this.progressBar.SecondaryValue = 0;
            this.progressBar.Size = new System.Drawing.Size(824, 21);
            this.progressBar.TabIndex = 23;
            this.progressBar.ThumbColor = System.Drawing.Color.FromArgb(148, 146, 148);
            this.progressBar.ThumbShape = 4;
            this.progressBar.ThumbHighlightColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.progressBar.ThumbSize = new System.Drawing.Size(15, 15);
            this.progressBar.TrackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.progressBar.TrackHeight = 5;
            this.progressBar.Value = 0;
            this.progressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSeekBarMouseDown);
            this.progressBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnSeekBarMouseUp);
            // 
            // progressSlider
            // 
            this.progressSlider.BackColor = System.Drawing.Color.Transparent;
            this.progressSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.progressSlider.BarBackColor = System.Drawing.Color.Transparent;
            this.progressSlider.Font = new System.Drawing.Font(ResourceStrings.GetString2(100976), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressSlider.ForeColor = System.Drawing.Color.FromArgb(123, 125, 123);
            this.progressSlider.DrawFocusRectangle = false;
            this.progressSlider.LargeChange = 3;
            this.progressSlider.SmallChange = 3;
            this.progressSlider.WheelStep = 0;
            this.progressSlider.Location = new System.Drawing.Point(1, 6);
            this.progressSlider.Margin = new System.Windows.Forms.Padding(0);
            this.progressSlider.Maximum = 125;
            this.progressSlider.Minimum = 0;
            this.progressSlider.Name = ResourceStrings.GetString2(101024);
            this.progressSlider.SecondaryValue = 100;
            this.progressSlider.Size = new System.Drawing.Size(86, 21);
            this.progressSlider.TabIndex = 22;
            this.progressSlider.ThumbColor = System.Drawing.Color.FromArgb(148, 146, 148);
            this.progressSlider.ThumbShape = 1;
            this.progressSlider.ThumbHighlightColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.progressSlider.ThumbSize = new System.Drawing.Size(5, 15);
            this.progressSlider.TrackColor = System.Drawing.Color.FromArgb(90, 93, 90);
            this.progressSlider.TrackHeight = 5;
            this.progressSlider.Value = 100;
            this.progressSlider.MouseLeave += new System.EventHandler(this.OnStatusHideRequested);
            // 
            // overlayPanel
            // 
            this.overlayPanel.AutoSize = false;
            this.overlayPanel.BarColor = System.Drawing.Color.DarkGray;
            this.overlayPanel.BarWidth = 6;
            this.overlayPanel.Location = new System.Drawing.Point(188, 22);
            this.overlayPanel.Margin = new System.Windows.Forms.Padding(2);
            this.overlayPanel.Name = ResourceStrings.GetString2(101050);
            this.overlayPanel.SegmentCount = 9;
            this.overlayPanel.SegmentGap = 7;
            this.overlayPanel.Percent = 100;
            this.overlayPanel.Size = new System.Drawing.Size(23, 18);
            this.overlayPanel.Spacing = 4;
            this.overlayPanel.Style = FooterState.LayoutMode.Vertical;
            this.overlayPanel.TabIndex = 34;
            this.overlayPanel.Text = ResourceStrings.GetString2(101084);
            // 
            // nzbPlayer
            // 
            this.nzbPlayer.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.nzbPlayer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nzbPlayer.ColumnWidth = -1;
            this.nzbPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nzbPlayer.FullRowSelect = true;
            this.nzbPlayer.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.nzbPlayer.HideSelection = false;
            this.nzbPlayer.Location = new System.Drawing.Point(0, 19);
            this.nzbPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.nzbPlayer.MultiSelect = true;
            this.nzbPlayer.Name = ResourceStrings.GetString2(101116);
            this.nzbPlayer.ShowItemToolTips = true;
            this.nzbPlayer.Size = new System.Drawing.Size(963, 466);
            this.nzbPlayer.TabIndex = 3;
            this.nzbPlayer.UseCompatibleStateImageBehavior = false;
            this.nzbPlayer.View = System.Windows.Forms.View.Details;
            // 
            // limitIndicator
            // 
            this.limitIndicator.BackColor = System.Drawing.Color.White;
            this.limitIndicator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.limitIndicator.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.limitIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.limitIndicator.Font = new System.Drawing.Font(ResourceStrings.GetString2(92890), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.limitIndicator.Location = new System.Drawing.Point(0, 22);
            this.limitIndicator.Margin = new System.Windows.Forms.Padding(4);
            this.limitIndicator.Name = ResourceStrings.GetString2(101126);
            this.limitIndicator.Appearance.Highlighted = true;
            dashPen.Color = System.Drawing.Color.White;
            dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            dashPen.Width = 2f;
            this.limitIndicator.Appearance.SelectionStyle = dashPen;
            this.limitIndicator.Appearance.SecondaryColor = System.Drawing.Color.White;
            this.limitIndicator.Appearance.PrimaryColor = System.Drawing.Color.White;
            disabledPen.Color = System.Drawing.Color.FromArgb(100, 102, 238, 68);
            disabledPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            disabledPen.Width = 2f;
            this.limitIndicator.Appearance.DisabledStyle = disabledPen;
            focusedPen.Color = System.Drawing.Color.FromArgb(200, 102, 155, 255);
            focusedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            focusedPen.Width = 2f;
            this.limitIndicator.Appearance.FocusedStyle = focusedPen;
            pressedPen.Color = System.Drawing.Color.FromArgb(237, 32, 36);
            pressedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            pressedPen.Width = 2f;
            this.limitIndicator.Appearance.PressedStyle = pressedPen;
            checkedPen.Color = System.Drawing.Color.Black;
            checkedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            checkedPen.Width = 2f;
            this.limitIndicator.Appearance.CheckedStyle = checkedPen;
            hoverPen.Color = System.Drawing.Color.FromArgb(125, 125, 125, 125);
            hoverPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            hoverPen.Width = 1f;
            this.limitIndicator.Appearance.HoverStyle = hoverPen;
            this.limitIndicator.Appearance.Rounded = false;
            this.limitIndicator.Appearance.Active = true;
            this.limitIndicator.Appearance.ShowBorder = true;
            basePen.Color = System.Drawing.Color.FromArgb(235, 235, 235);
            basePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            basePen.Width = 1f;
            this.limitIndicator.Appearance.BaseStyle = basePen;
            this.limitIndicator.Orientation = IndicatorMode.Horizontal;
            this.limitIndicator.Size = new System.Drawing.Size(499, 113);
            this.limitIndicator.ShowValue = false;
            this.limitIndicator.ShowTicks = false;
            this.limitIndicator.TabIndex = 4;
            this.limitIndicator.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnTrayMouseDown);
            // 
            // seedPanel
            // 
            this.seedPanel.BackColor = System.Drawing.Color.White;
            this.seedPanel.NoActivate = true;
            this.seedPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.seedPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.throughputButton,
            this.statusLabel1,
            this.statusLabel2,
            this.statusLabel3});
            this.seedPanel.Location = new System.Drawing.Point(0, 0);
            this.seedPanel.Name = ResourceStrings.GetString2(68678);
            this.seedPanel.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.seedPanel.Size = new System.Drawing.Size(665, 26);
            this.seedPanel.SizingGrip = false;
            this.seedPanel.TabIndex = 5;
            this.seedPanel.Text = ResourceStrings.GetString2(68678);
            this.seedPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnTrayMouseUp);
            // 
            // throughputButton
            // 
            this.throughputButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.throughputButton.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.throughputButton.Image = Images.ThroughputImage;
            this.throughputButton.Name = ResourceStrings.GetString2(101150);
            this.throughputButton.Size = new System.Drawing.Size(108, 24);
            this.throughputButton.Tag = "";
            this.throughputButton.Text = ResourceStrings.GetString2(101192);
            this.throughputButton.DropDownOpening += new System.EventHandler(this.OnThroughputDropDownOpening);
            // 
            // statusLabel1
            // 
            this.statusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.statusLabel1.ForeColor = System.Drawing.Color.FromArgb(24, 136, 184);
            this.statusLabel1.Name = ResourceStrings.GetString2(101228);
            this.statusLabel1.Size = new System.Drawing.Size(156, 21);
            this.statusLabel1.Tag = "";
            this.statusLabel1.Text = ResourceStrings.GetString2(101272);
            // 
            // statusLabel2
            // 
            this.statusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel2.ForeColor = System.Drawing.Color.ForestGreen;
            this.statusLabel2.Name = ResourceStrings.GetString2(101328);
            this.statusLabel2.Size = new System.Drawing.Size(130, 21);
            this.statusLabel2.Tag = "";
            this.statusLabel2.Text = ResourceStrings.GetString2(101382);
            this.statusLabel2.Visible = false;
            // 
            // statusLabel3
            // 
            this.statusLabel3.ForeColor = System.Drawing.Color.DimGray;
            this.statusLabel3.Name = ResourceStrings.GetString2(101432);
            this.statusLabel3.Size = new System.Drawing.Size(147, 21);
            this.statusLabel3.Tag = "";
            this.statusLabel3.Text = ResourceStrings.GetString2(101478);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(963, 512);
            this.Controls.Add(this.logBox);
            this.Controls.Add(this.downloadQueue);
            this.Controls.Add(this.downloader);
            this.Controls.Add(this.browserControl);
            this.Controls.Add(this.footerBar);
            this.Controls.Add(this.nzbPlayer);
            this.Controls.Add(this.sideBar);
            this.Controls.Add(this.modeButton);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString2(62360))));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = ResourceStrings.GetString2(101532);
            this.Text = ResourceStrings.GetString2(404);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Shown += new System.EventHandler(this.OnStartupLoad);
            this.Activated += new System.EventHandler(this.OnFormActivated);
            this.Deactivate += new System.EventHandler(this.OnFormDeactivated);
            this.Click += new System.EventHandler(this.OnToggleClick);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFileDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFileDragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleValueKeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseForward);
            this.Resize += new System.EventHandler(this.OnFormResize);
            ((System.ComponentModel.ISupportInitialize)(this.downloadQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerBar)).EndInit();
            this.footerBar.ResumeLayout(false);
            this.footerBar.PerformLayout();
            this.dockPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBar)).EndInit();
            this.sideBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.trayMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.downloader)).EndInit();
            this.seedPanel.ResumeLayout(false);
            this.seedPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
