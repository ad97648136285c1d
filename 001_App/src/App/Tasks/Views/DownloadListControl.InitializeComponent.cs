/*
 * Builds the download list's context menu and input wiring. InitializeComponent creates every menu
 * group, item and command first. It then nests items under groups inside the root menu, links each
 * item to a command whose Execute event runs a handler, and attaches drag, key and mouse handlers
 * to the grid. All of this runs between BeginInit/SuspendLayout and EndInit/ResumeLayout. The
 * static helpers each cast an untyped argument and do one set, call or read, or return one
 * localized string.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Download.Contracts;
using App.Grid.Controls;
using ContextMenuModel;
using ContextMenuItems;
using MenuGroups;
using MenuEntries;
using Resources;
using ToolkitCollections;
using GridColumns;
using XPTable.Models;

namespace App.Tasks.Views
{
	public partial class DownloadListControl : CellGridView, IDownloadQueue
	{
		/// <summary>
		/// Items get their text from numbered resource lookups, and commands from LocalizedStrings
		/// or helpers. Delete is bound to modifiedLabel and Ctrl+A to createdLabel. primaryTextBox
		/// starts disabled, headerLabel starts hidden, and the root menu's YOv0EMU3Kh7 cancel event
		/// runs UpdateControlStates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.cellRenderer = new ProviderMenu();
			this.refreshButton = new ProviderGroup();
			this.creatorLabel = new ActionItem();
			this.resumeMenuItem = new ActionCommand();
			this.pauseMenuItem = new ActionItem();
			this.copyMenuItem = new ActionCommand();
			this.ageLabel = new ActionItem();
			this.primaryTextBox = new ActionCommand();
			this.modifiedLabel = new ActionItem();
			this.clearMenuItem = new ActionCommand();
			this.browseButton = new ProviderGroup();
			this.pathLabel = new ActionItem();
			this.noteTextBox = new ActionCommand();
			this.editButton = new ProviderGroup();
			this.overlayPanel = new ActionItem();
			this.pauseItem = new ActionCommand();
			this.stateLabel = new ActionItem();
			this.deleteMenuItem = new ActionCommand();
			this.saveButton = new ProviderGroup();
			this.emailTextBox = new ActionCommand();
			this.createdLabel = new ActionItem();
			this.deleteCommand = new ActionCommand();
			this.reloadItem = new ActionItem();
			this.firstNameTextBox = new ActionCommand();
			this.nameLabel = new ActionItem();
			this.moveUpMenuItem = new ActionCommand();
			this.headerLabel = new ActionItem();
			this.dateTextBox = new ActionCommand();
			this.middleNameLabel = new ActionItem();
			this.commentLabel = new ActionItem();
			this.nameTextBox = new ActionCommand();
			this.ownerTextBox = new ActionCommand();
			this.filterComboBox = new ComboBoxControl();
			this.cancelButton = new ProviderGroup();
			this.detailLabel = new ActionItem();
			this.countLabel = new ActionItem();
			this.totalLabel = new ActionItem();
			this.statusComboBox = new ComboBoxControl();
			this.addButton = new ProviderGroup();
			this.removeLabel = new ActionItem();
			this.moveUpButton = new ProviderGroup();
			this.moveDownButton = new ProviderGroup();
			this.noteLabel = new ActionItem();
			this.categoryComboBox = new ComboBoxControl();
			this.typeComboBox = new ComboBoxControl();
			this.countryComboBox = new ComboBoxControl();
			this.regionComboBox = new ComboBoxControl();
			this.languageComboBox = new ComboBoxControl();
			this.applyButton = new ProviderGroup();
			this.themeComboBox = new ComboBoxControl();
			this.groupLabel = new ActionItem();
			this.sortComboBox = new ComboBoxControl();
			((ISupportInitialize)this).BeginInit();
			base.SuspendLayout();
			AddItemRange(this.cellRenderer.Items, new ListEntry[]
			{
				this.refreshButton,
				this.browseButton,
				this.editButton,
				this.applyButton,
				this.saveButton
			});
			this.cellRenderer.YOv0EMU3Kh7 += new CancelEventHandler(this.UpdateControlStates);
			SetImageColumn(this.refreshButton, false);
			AddItemRange(this.refreshButton.Items, new ListEntry[]
			{
				this.creatorLabel,
				this.pauseMenuItem,
				this.ageLabel,
				this.modifiedLabel
			});
			this.creatorLabel.KryptonCommand = this.resumeMenuItem;
			this.creatorLabel.Text = Resources2.ResourceStrings.GetString2(106534);
			this.resumeMenuItem.Text = (string)GetResumeCommand();
			this.resumeMenuItem.Execute += new EventHandler(this.HandleRowColoring);
			this.pauseMenuItem.KryptonCommand = this.copyMenuItem;
			this.pauseMenuItem.Text = Resources2.ResourceStrings.GetString2(106552);
			this.copyMenuItem.Text = LocalizedStrings.Pause;
			AddExecuteHandler(this.copyMenuItem, new EventHandler(this.OnPauseCommand));
			SetKryptonCommand(this.ageLabel, this.primaryTextBox);
			this.ageLabel.Text = Resources2.ResourceStrings.GetString2(106568);
			this.primaryTextBox.Enabled = false;
			this.primaryTextBox.Text = LocalizedStrings.Remove;
			this.primaryTextBox.Execute += new EventHandler(this.OnDeleteClicked);
			this.modifiedLabel.KryptonCommand = this.clearMenuItem;
			this.modifiedLabel.ShortcutKeys = Keys.Delete;
			this.modifiedLabel.Text = Resources2.ResourceStrings.GetString2(106586);
			this.clearMenuItem.Text = LocalizedStrings.Delete;
			this.clearMenuItem.Execute += new EventHandler(this.OnRefreshTick);
			SetImageColumn(this.browseButton, false);
			this.browseButton.Items.AddRange(new ListEntry[]
			{
				this.regionComboBox,
				this.pathLabel
			});
			SetKryptonCommand(this.pathLabel, this.noteTextBox);
			this.pathLabel.Text = Resources2.ResourceStrings.GetString2(106604);
			this.noteTextBox.Text = Resources2.ResourceStrings.GetString2(106638);
			this.noteTextBox.Execute += new EventHandler(this.OnPasswordRequested);
			this.editButton.ImageColumn = false;
			((ItemCollection<ListEntry>)GetItems(this.editButton)).AddRange(new ListEntry[]
			{
				this.countryComboBox,
				this.overlayPanel,
				this.stateLabel
			});
			SetKryptonCommand(this.overlayPanel, this.pauseItem);
			SetText2(this.overlayPanel, Resources2.ResourceStrings.GetString2(106666));
			this.pauseItem.Text = (string)GetStopCommand();
			this.pauseItem.Execute += new EventHandler(this.UpdateSingleItemState);
			this.stateLabel.KryptonCommand = this.deleteMenuItem;
			this.stateLabel.Text = Resources2.ResourceStrings.GetString2(106680);
			this.deleteMenuItem.Text = Resources2.ResourceStrings.GetString2(106714);
			this.deleteMenuItem.Execute += new EventHandler(this.HandleOpenFileClick);
			this.saveButton.ImageColumn = false;
			this.saveButton.Items.AddRange(new ListEntry[]
			{
				this.languageComboBox,
				this.createdLabel,
				this.reloadItem,
				this.nameLabel,
				this.headerLabel
			});
			SetCommandText(this.emailTextBox, Resources2.ResourceStrings.GetString2(106552));
			AddExecuteHandler(this.emailTextBox, new EventHandler(this.ApplyTitleChange));
			this.createdLabel.KryptonCommand = this.deleteCommand;
			this.createdLabel.ShortcutKeys = (Keys.A | Keys.Control);
			SetText2(this.createdLabel, Resources2.ResourceStrings.GetString2(106746));
			SetCommandText(this.deleteCommand, GetCommandText());
			AddExecuteHandler(this.deleteCommand, new EventHandler(this.OnResizeOverlay));
			this.reloadItem.KryptonCommand = this.firstNameTextBox;
			this.reloadItem.Text = Resources2.ResourceStrings.GetString2(106772);
			this.firstNameTextBox.Text = LocalizedStrings.ResourceText39();
			this.firstNameTextBox.Execute += new EventHandler(this.HandleTimerTick);
			this.nameLabel.KryptonCommand = this.moveUpMenuItem;
			this.nameLabel.Text = Resources2.ResourceStrings.GetString2(106810);
			SetItemFlag(this.nameLabel, false);
			SetCommandText(this.moveUpMenuItem, GetPauseCommand());
			AddExecuteHandler(this.moveUpMenuItem, new EventHandler(this.RemoveFinishedItems));
			this.headerLabel.KryptonCommand = this.dateTextBox;
			this.headerLabel.Text = Resources2.ResourceStrings.GetString2(106848);
			this.headerLabel.Visible = false;
			this.dateTextBox.Text = LocalizedStrings.ResourceText47();
			AddExecuteHandler(this.dateTextBox, new EventHandler(this.ConfirmRemoveSelected));
			this.middleNameLabel.Text = Resources2.ResourceStrings.GetString2(106886);
			this.commentLabel.Text = Resources2.ResourceStrings.GetString2(106910);
			SetCommandText(this.nameTextBox, Resources2.ResourceStrings.GetString2(106934));
			AddExecuteHandler(this.nameTextBox, new EventHandler(this.OnNotSupported));
			SetCommandText(this.ownerTextBox, Resources2.ResourceStrings.GetString2(106950));
			AddExecuteHandler(this.ownerTextBox, new EventHandler(this.OnSecondaryCommand));
			this.detailLabel.Text = Resources2.ResourceStrings.GetString2(41382);
			this.countLabel.Text = Resources2.ResourceStrings.GetString2(41382);
			this.totalLabel.Text = Resources2.ResourceStrings.GetString2(41382);
			this.addButton.Items.AddRange(new ListEntry[]
			{
				this.removeLabel
			});
			this.removeLabel.Text = Resources2.ResourceStrings.GetString2(41382);
			this.noteLabel.Text = Resources2.ResourceStrings.GetString2(106970);
			SetImageColumn(this.applyButton, false);
			((ItemCollection<ListEntry>)GetItems(this.applyButton)).AddRange(new ListEntry[]
			{
				this.sortComboBox,
				this.groupLabel
			});
			SetItemFlag(this.applyButton, false);
			this.groupLabel.KryptonCommand = this.emailTextBox;
			this.groupLabel.Text = Resources2.ResourceStrings.GetString2(106988);
			base.DragDrop += new DragEventHandler(this.HandleDragDrop);
			AddDragEnterHandler(this, new DragEventHandler(this.HandleDragOver));
			base.DragOver += new DragEventHandler(this.HandleDragEnter);
			AddDragLeaveHandler(this, new EventHandler(this.HandleDragLeave));
			base.QueryContinueDrag += new QueryContinueDragEventHandler(this.HandleQueryContinueDrag);
			base.KeyDown += new KeyEventHandler(this.OnKeyDown);
			base.MouseDown += new MouseEventHandler(this.OnMouseDown);
			AddMouseMoveHandler(this, new MouseEventHandler(this.OnMouseMove));
			base.MouseUp += new MouseEventHandler(this.OnMouseUp);
			((ISupportInitialize)this).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// A non-CollectionItem argument throws InvalidCastException here, and null throws
		/// NullReferenceException on the assignment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWidth(object a, int b)
		{
			((CollectionItem)a).Width = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetName()
		{
			return LocalizedStrings.Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object a, object b)
		{
			((CollectionItem)a).Text = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlignment(object a, ColumnAlignment b)
		{
			((CollectionItem)a).Alignment = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditable(object a, bool b)
		{
			((CollectionItem)a).Editable = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryResource()
		{
			return LocalizedStrings.kqvPwOmB7fZ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondaryResource()
		{
			return LocalizedStrings.ResourceText43();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagState(object a, bool b)
		{
			((CollectionItem)a).ULOWPCwMi14 = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStoredValue()
		{
			return LocalizedStrings.ResourceText092();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipText(object a, object b)
		{
			((CollectionItem)a).ToolTipText = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabel()
		{
			return LocalizedStrings.ResourceText162();
		}

		/// <summary>
		/// Unlike the setters above, this casts to TableSelection.ColumnCollection and writes
		/// axlsjhcRgca.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrder(object a, int b)
		{
			((TableSelection.ColumnCollection)a).axlsjhcRgca = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowData()
		{
			return LocalizedStrings.GetLocalizedText26();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvalidateView(object a)
		{
			((Control)a).Invalidate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedItem()
		{
			return LocalizedStrings.GetText15();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object a)
		{
			return ((TableModel)a).Columns;
		}

		/// <summary>
		/// Passes the index to imesYhwv7Ck unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCell(object a, int b)
		{
			return ((TableColumns.ColumnCollection)a).imesYhwv7Ck(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSize()
		{
			return LocalizedStrings.Size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtent()
		{
			return LocalizedStrings.x4cPwAGunyd();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultValue()
		{
			return LocalizedStrings.GetLocalizedText16();
		}
	}
}
