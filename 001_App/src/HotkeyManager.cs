using System;
using System.ComponentModel;
using System.Windows.Forms;
using PlaylistItems;
using Catalog;
using Playlist;

/// <summary>
/// The playlist list view (the main window's nzbPlayer): one row per playlist item, the playing
/// row selected; activating a row plays it. The main window creates it; the playlist takes the
/// same instance through Create().
/// </summary>
public class HotkeyManager : ListView
{
    private static HotkeyManager current;

    private readonly ColumnHeader column;

    public HotkeyManager(IContainer container)
    {
        if (container != null)
        {
            container.Add(this);
        }
        column = new ColumnHeader();
        Columns.Add(column);
        current = this;
    }

    /// <summary>The list view the main window made, or a new one when there is none.</summary>
    public static HotkeyManager Create()
    {
        return current ?? new HotkeyManager(null);
    }

    /// <summary>Width of the one column; -1 fits the longest title.</summary>
    public int ColumnWidth
    {
        get { return column.Width; }
        set { column.Width = value; }
    }

    public void AddItem(PlaylistItem item)
    {
        if (InvokeRequired)
        {
            Invoke(new Action<PlaylistItem>(AddItem), item);
            return;
        }
        item.index = Items.Count;
        ListViewItem row = new ListViewItem(item.ToString());
        row.Tag = item;
        row.ToolTipText = item.Path;
        Items.Add(row);
    }

    /// <summary>Drops the item's row; the rows after it are renumbered, as the playlist's items are.</summary>
    public void RemoveItem(PlaylistItem item)
    {
        if (InvokeRequired)
        {
            Invoke(new Action<PlaylistItem>(RemoveItem), item);
            return;
        }
        for (int i = Items.Count - 1; i >= 0; i--)
        {
            if (Items[i].Tag == item)
            {
                Items.RemoveAt(i);
                for (int j = i; j < Items.Count; j++)
                {
                    ((PlaylistItem)Items[j].Tag).index = j;
                }
            }
        }
    }

    public void SelectIndex(int index)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new Action<int>(SelectIndex), index);
            return;
        }
        if (index < 0 || index >= Items.Count)
        {
            return;
        }
        SelectedIndices.Clear();
        Items[index].Selected = true;
        Items[index].EnsureVisible();
    }

    public new void Clear()
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(Clear));
            return;
        }
        Items.Clear();
    }

    /// <summary>Drops the rows of one download (it was deleted).</summary>
    public void PbNPdYi7HPP(JobDispatcher job)
    {
        for (int i = Items.Count - 1; i >= 0; i--)
        {
            if (IsOf(Items[i], job))
            {
                Items.RemoveAt(i);
            }
        }
    }

    /// <summary>Plays the first row of one download.</summary>
    public void xE4PdBfBdZE(JobDispatcher job)
    {
        for (int i = 0; i < Items.Count; i++)
        {
            if (IsOf(Items[i], job))
            {
                PlaylistManager.GetInstance().SelectItem(i, true);
                return;
            }
        }
    }

    protected override void OnItemActivate(EventArgs e)
    {
        base.OnItemActivate(e);
        if (SelectedIndices.Count > 0)
        {
            PlaylistManager.GetInstance().SelectItem(SelectedIndices[0], true);
        }
    }

    private static bool IsOf(ListViewItem row, JobDispatcher job)
    {
        PlaylistItem item = (PlaylistItem)row.Tag;
        return item.GetDownload() != null && item.GetDownload().dispatcher == job;
    }
}
