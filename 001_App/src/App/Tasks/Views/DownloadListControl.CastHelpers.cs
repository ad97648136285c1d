/*
 * Static helpers that take loosely typed object arguments and cast them to concrete
 * event-argument, data-object, grid, menu or control types. After the cast, each helper reads one
 * member, sets one property, calls one method or subscribes one handler; a few return static
 * values and take no argument. The helpers share no state and need no call order. The casts are
 * explicit, so an argument of the wrong type raises InvalidCastException, and a null receiver
 * raises NullReferenceException at the member access. The partial class also declares delegate
 * types for item, file-list and speed notifications.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using App.Grid.Rows;
using GridListItems;
using ContextMenuModel;
using ContextMenuItems;
using MenuGroups;
using MenuEntries;
using ToolkitCollections;
using NzbPlayerInterfaces;
using DownloadItem = Catalog.JobDispatcher;
using ItemTag = App.Tasks.Views.FileEntry;

namespace App.Tasks.Views
{
	public partial class DownloadListControl : global::App.Grid.Controls.CellGridView, global::App.Download.Contracts.IDownloadQueue
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this body into its callers, so it stays a real
		/// call; every helper below carries the same attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object keyArgs)
		{
			return ((KeyEventArgs)keyArgs).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetMouseLocation(object mouseArgs)
		{
			return ((MouseEventArgs)mouseArgs).Location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInnerValue(object cell)
		{
			// Returns the cell's Row typed only as object, so a caller must cast it again before
			// using it.
			return ((Cells2.GridCell)cell).Row;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseY(object mouseArgs)
		{
			return ((MouseEventArgs)mouseArgs).Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetWorkingArea()
		{
			// Reads the primary display's working area, which is the desktop bounds minus the
			// taskbar and docked toolbars.
			return SystemInformation.WorkingArea;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			// Passes the integer token straight to the resolver, with no check here on its range
			// or validity.
			return global::Metadata.Resolution.TokenResolver.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasDataOfType(object data, Type type)
		{
			// Tests for data by Type; HasDataFormat below runs the same test by format name
			// instead.
			return ((IDataObject)data).GetDataPresent(type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragData(object dragArgs)
		{
			return ((DragEventArgs)dragArgs).Data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasDataFormat(object data, object format)
		{
			// The format must be a string or null; any other object fails the cast before
			// GetDataPresent runs.
			return ((IDataObject)data).GetDataPresent((string)format);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDragEffect(object dragArgs, DragDropEffects effect)
		{
			((DragEventArgs)dragArgs).Effect = effect;
		}

		/// <summary>
		/// The host must implement IActionHost, and the path must be a string or null, or a cast
		/// throws before PlayFile is reached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PlayFileOn(object host, object path)
		{
			((IActionHost)host).PlayFile((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DragDropEffects GetDragEffect(object dragArgs)
		{
			return ((DragEventArgs)dragArgs).Effect;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertItem(object collection, int index, object item)
		{
			((IItemCollection)collection).WJds8OpQVig(index, (ListItem)item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemRange(object collection, object entries)
		{
			((ItemCollection<ListEntry>)collection).AddRange((ListEntry[])entries);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageColumn(object group, bool value)
		{
			((ProviderGroup)group).ImageColumn = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResumeCommand()
		{
			return global::Resources.LocalizedStrings.Resume;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddExecuteHandler(object command, object handler)
		{
			((ActionCommand)command).Execute += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKryptonCommand(object item, object command)
		{
			((ActionItem)item).KryptonCommand = (ActionCommand)command;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItems(object group)
		{
			return ((ProviderGroup)group).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText2(object item, object text)
		{
			((ActionItem)item).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStopCommand()
		{
			// Returns whatever nk3PIsWLPPa yields, typed only as object.
			return global::Resources.LocalizedStrings.nk3PIsWLPPa();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPauseCommand()
		{
			return global::Resources.LocalizedStrings.ResourceText18();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragEnterHandler(object control, object handler)
		{
			((Control)control).DragEnter += (DragEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDragLeaveHandler(object control, object handler)
		{
			((Control)control).DragLeave += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseMoveHandler(object control, object handler)
		{
			((Control)control).MouseMove += (MouseEventHandler)handler;
		}

		#region Declaration






        // MultiThread Data
        private delegate void FileListHandler(ItemTag[] di);
		/// <summary>
		/// The started and completed handlers share one signature but are distinct delegate types,
		/// so an instance of one cannot be assigned to the other without conversion.
		/// </summary>
		private delegate void ItemStartedHandler(DownloadItem nzb);
		private delegate void ItemCompletedHandler(DownloadItem nzb);
		/// <summary>
		/// Passes both rates in a single call, so a handler receives speedbps and processingSpeed
		/// together with the item.
		/// </summary>
		public delegate void TransferSpeedHandler(DownloadItem nzb, long speedbps, long processingSpeed);
        public delegate void ItemEventHandler(DownloadItem nzb);
        public delegate void ItemSelectedHandler(DownloadItem nzb);
		#endregion
	}
}
