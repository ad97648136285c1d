/*
 * Menu, keyboard and mouse handlers for the download list: they remove finished entries, play or
 * stop an entry through the top-level IActionHost, and set the context menu's controls before it
 * opens. Most handlers read the selection that cellRenderer.Tag holds as a FileEntry array, and
 * act only when exactly one entry is selected. Removal scans playList.Items under syncLock. The
 * mouse handlers share the drag rectangle in bounds and the item in dragItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Download.Contracts;
using App.Grid.Controls;
using Catalog;
using App.Grid.Rows;
using GridListItems;
using WindowModes;
using NzbPlayerInterfaces;
using Resources;
 
namespace App.Tasks.Views
{
	public partial class DownloadListControl : CellGridView, IDownloadQueue
	{	
		private void RemoveFinishedItems(object sender, System.EventArgs e)
		{
			lock(syncLock)
			{
				// The index moves on only when an item is kept; after a removal the next item
				// shifts into slot i, so it is checked without incrementing.
				for(int i=0; i<playList.Items.Count; )
				{
					if(playList.Items[i] == null)
					{
						i ++;
						continue;
					}

					if(playList.Items.GetItem(i).Tag == null)
					{
						i ++;
						continue;
					}

					JobDispatcher tp = ((FileEntry)((ListItem)this.playList.Items[i]).Tag).taskProperty;
			
					if(tp == null)
					{
						i ++;
						continue;
					}

					// An entry is removed if it has at least one of the Stopped, Completed or
					// NotAvailable flags.
					if(!tp.HasFlag(StateFlags.DownloadFlags.Stopped)
						&& !tp.HasFlag(StateFlags.DownloadFlags.Completed)
						&& !tp.HasFlag(StateFlags.DownloadFlags.NotAvailable))
					{
						i ++;
						continue;
					}

					((IItemCollection)this.playList.Items).Remove((ListItem)this.playList.Items[i]);
					// The dispatcher is disposed only after its row has left the list.
					tp.Dispose();
				}
			}
		}

		private void ConfirmRemoveSelected( object sender, EventArgs e )
		{
			bool clear = false;
			List<FileEntry> srcList = new List<FileEntry>();

			// Finished entries are collected under the lock, so no dialog is shown while syncLock
			// is held.
			lock(syncLock)
			{
				foreach(ListItem srcitem in playList.Items)
				{
					FileEntry tag = (FileEntry)srcitem.Tag;

					if( tag == null || tag.taskProperty == null )
					{
						continue;
					}

					if(tag.taskProperty.HasFlag(StateFlags.DownloadFlags.Stopped)
						|| tag.taskProperty.HasFlag(StateFlags.DownloadFlags.Completed)
						|| tag.taskProperty.HasFlag(StateFlags.DownloadFlags.NotAvailable))
					{
						srcList.Add(tag);
					}
				}
			}

			foreach( FileEntry tag in srcList )
			{
				// At most one prompt is shown. If the first answer is No, the method returns
				// before anything is removed. After Yes, clear stays true and the rest are removed
				// without asking. With three finished entries and Yes, all three go after one
				// prompt. With none, no prompt is shown.
				if( !clear && MessageBox.Show(Resources2.ResourceStrings.GetString2(106410), GetMessageCaption(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
					return;
				}

				clear = true;
				StopPlayback( tag.taskProperty );
				tag.taskProperty.Dispose();

				playList.Items.Remove( tag.GetItem() );

				if( this.TopLevelControl != null ) {
					((IActionHost)this.TopLevelControl).NZBDOwnloadDeleted(tag.taskProperty);
				}

				// The row and the entry are unlinked in both directions.
				tag.GetItem().Tag = null;
				tag.SetItem(null);
			}

			// The removed entries are passed to StartDownloads, including when the array is empty.
			StartDownloads(srcList.ToArray());
		}

		private void OnReStart( object sender, EventArgs e )
		{
			new ListItem();
		}
		
		private void UpdateSingleItemState(object sender, EventArgs e)
		{
			// cellRenderer.Tag holds the selected entries as an array.
			FileEntry[] taskProperty = (FileEntry[])cellRenderer.Tag;
			if (taskProperty.Length != 1)
			{
				return;
			}

			if(taskProperty[0].taskProperty == null)
			{
				return;
			}

			PlayDocument( taskProperty[0].taskProperty );
		}

		private void OnPasswordRequested( object sender, EventArgs e )
		{
			FileEntry[] taskProperty = (FileEntry[])cellRenderer.Tag;
			if (taskProperty.Length != 1)
			{
				return;
			}

			if(taskProperty[0].taskProperty == null)
			{
				return;
			}

			((IActionHost)this.TopLevelControl).SetPassword( taskProperty[0].taskProperty );
		}

		private void PlayDocument( JobDispatcher tp )
		{
			if( tp == null )
			{
				return;
			}

			if( this.TopLevelControl == null )
			{
				return;
			}

			// In Compact mode playback is not started. StopPlayback applies the same guards.
			if( ((IActionHost)this.TopLevelControl).GetGuiMode() == GuiMode.Compact )
			{
				return;
			}

			((IActionHost)this.TopLevelControl).PlayNZB( tp );
		}

		private void StopPlayback( JobDispatcher tp )
		{
			if( tp == null )
			{
				return;
			}

			if( this.TopLevelControl == null )
			{
				return;
			}

			if( ((IActionHost)this.TopLevelControl).GetGuiMode() == GuiMode.Compact )
			{
				return;
			}

			((IActionHost)this.TopLevelControl).StopPlayBackNZB( tp );
		}

		private void ApplyTitleChange(object sender, EventArgs e)
		{
			string title = (string)emailTextBox.Tag;

			// emailTextBox.Tag was set by UpdateControlStates. Only this resource string, matched
			// without regard to case, turns off the speed limit. Any other value resumes paused
			// items.
			if (title.Equals(Resources2.ResourceStrings.GetString2(106520), System.StringComparison.InvariantCultureIgnoreCase))
			{
				DisableSpeedLimit();
				return;
			}

			ResumePausedItems();
		}

		private void UpdateControlStates(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FileEntry[] taskProperty = null;
			if (cellRenderer.Tag != null)
			{
				taskProperty = (FileEntry[])cellRenderer.Tag;
			}

			// Pause and the note box are updated only for a single selection with a dispatcher.
			// Otherwise they keep their previous state.
			if (taskProperty != null && taskProperty.Length == 1 && taskProperty[0].taskProperty != null)
			{
				pauseItem.Enabled = !taskProperty[0].taskProperty.HasFlag(StateFlags.DownloadFlags.Paused);
				// The note box is enabled only when the entry has no password yet.
				noteTextBox.Enabled = string.IsNullOrEmpty(taskProperty[0].taskProperty.Password);
			}

			browseButton.Visible = taskProperty != null && taskProperty.Length == 1;

			// Active downloads are checked before Paused. When both hold, the pause text and tag
			// win.
			if(HasActiveDownloads())
			{
				emailTextBox.Text = GetPauseText();
				emailTextBox.Tag = Resources2.ResourceStrings.GetString2(82894);
				applyButton.Visible = true;
				return;
			}

			if(Paused)
			{
				emailTextBox.Text = LocalizedStrings.ResourceText272();
				emailTextBox.Tag = Resources2.ResourceStrings.GetString2(86686);
				applyButton.Visible = true;
				return;
			}

			applyButton.Visible = false;
		}

		private void OnResizeOverlay(object sender, System.EventArgs e)
		{
			SetOverlayBounds(0, 0, overlayWidth, overlayHeight);
		}

		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// While Control is held, only Ctrl+A acts, and the switch below is skipped.
			if(e.Control)
			{
				if(e.KeyCode == Keys.A)
				{
					deleteCommand.PerformExecute();
				}
				return;
			}

			switch (e.KeyCode)
			{
				case Keys.Delete:
					RemoveSelectedItems();
					break;
			}
		}

		private void RemoveSelectedItems()
		{
			lock (syncLock)
			{
				// The selection is copied so ConfirmAndRefresh gets a fixed array while the lock
				// is held.
				FileEntry[] buffer = new FileEntry[SelectedItems.Length];

				for (int i=0; i < SelectedItems.Length; i++)
				{
					buffer[i] = (FileEntry)SelectedItems[i].Tag;
				}

				ConfirmAndRefresh(buffer);
			}
		}

		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cells2.GridCell cell = GetCellAt(e.Location);
			if (cell == null) return;

			dragItem = (ListItem)GetInnerValue(cell);
			if (dragItem == null)
			{
				// Clearing bounds stops OnMouseMove from starting a drag for an empty cell.
				bounds = Rectangle.Empty;
				return;
			}

			// Remember the point where the mouse down occurred.
			// The DragSize indicates the size that the mouse can move
			// before a drag event should be started.
			Size dragSize = SystemInformation.DragSize;

			// Create a rectangle using the DragSize, with the mouse position being
			// at the center of the rectangle.
			bounds = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
		}

		private void OnDragDropMouseUp(object sender, MouseEventArgs e)
		{
			// Releasing the button ends the drag setup, so a later move cannot start a drag.
			bounds = Rectangle.Empty;
		}

		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			// The control takes focus on any mouse move over it.
			if (!((Control)this).Focused)
			{
				Focus();
			}

			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
			{
				return;
			}

			if (SelectedItems.Length != 1)
			{
				return;
			}

			// The drag starts only after the pointer leaves the box. If DragSize is 4x4 and the
			// press was at (100,50), bounds is (98,48,4,4), so moving to (103,50) starts it.
			if ((bounds != Rectangle.Empty) &&
				!bounds.Contains(e.X, e.Y))
			{
				oj8PSIlsyoW = GetWorkingArea().Location;
				this.DoDragDrop(dragItem, DragDropEffects.All);
			}
		}
	}
}
