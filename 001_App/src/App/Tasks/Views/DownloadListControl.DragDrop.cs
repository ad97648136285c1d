/*
 * Handles drag and drop on the download grid: dropped files are played through the top-level
 * control, and dragged list items are reordered in the data source. HandleDragEnter stores the row
 * under the cursor in pageBackup, and HandleDragDrop uses it as the drop target.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Download.Contracts;
using App.Grid.Controls;
using App.Grid.Rows;
using GridListItems;
using NzbPlayerInterfaces;

namespace App.Tasks.Views
{
	public partial class DownloadListControl : CellGridView, IDownloadQueue
	{
		// Methods
		private void HandleDragEnter(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(typeof(ListItem)) && !e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			// Only Move is ever chosen here; otherwise the effect stays None.
			if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
			Cells2.GridCell cell = GetCellAt(PointToClient(new Point(e.X, e.Y)));
			if (cell == null)
			{
				pageBackup = null;
			}
			else
			{
				pageBackup = cell.Row;
			}
		}

		private void HandleDragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && TopLevelControl != null)
			{
				try
				{
					string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
					for (int i = 0; i < files.Length; i++)
					{
						PlayFileOn((IActionHost)TopLevelControl, files[i]);
					}
				}
				catch (Exception)
				{
				}
				// File drops end here and never reach list reordering.
				return;
			}
			if (!e.Data.GetDataPresent(typeof(ListItem)))
			{
				return;
			}
			ListItem item = (ListItem)e.Data.GetData(typeof(ListItem));
			if (e.Effect != DragDropEffects.Copy && e.Effect != DragDropEffects.Move)
			{
				return;
			}
			// With no target row, or a drop onto the dragged row itself, the dragged item goes and
			// the dropped item is appended.
			if (pageBackup == null || (object)pageBackup == (object)dragItem)
			{
				((IItemCollection)GetItems(dataSource)).Remove(dragItem);
				dataSource.Items.Add(item);
				return;
			}
			int dragIndex = dragItem.Index;
			int targetIndex = IndexOfItem(pageBackup);
			dataSource.Items.Remove(dragItem);
			// Moving down, e.g. from 1 to a target at 3: after removal the target is at 2, so
			// inserting at 3 lands just after it; moving up inserts before it.
			if (dragIndex < targetIndex)
			{
				dataSource.Items.Insert(IndexOfItem(pageBackup) + 1, dragItem);
				return;
			}
			InsertItem(dataSource.Items, IndexOfItem(pageBackup), dragItem);
		}

		private void HandleQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
		}

		private void HandleDragOver(object sender, DragEventArgs e)
		{
		}

		private void HandleDragLeave(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
