using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Catalog;

/// <summary>
/// Asks before a download goes on: its target, its size and what is already downloaded, the space left on
/// the server account and in the download folder, and the free space the folder must keep. OK goes on.
/// </summary>
public class DLConfirmation : Form
{
	private readonly JobDispatcher dispatcher;
	private readonly List<Segments.ConfirmationItem> formats;

	public DLConfirmation(JobDispatcher dispatcher, string command, string destFName, List<Segments.ConfirmationItem> formats, long length, long serverSpace, long dirSpace, long minFreeSpace, long sizeDownloaded)
	{
		this.dispatcher = dispatcher;
		this.formats = formats;
		Text = string.IsNullOrEmpty(command) ? AppInfo.AppSettings.AppName : command;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		ClientSize = new Size(420, 190);

		TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, Height = 150, ColumnCount = 2, Padding = new Padding(8) };
		table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
		table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
		AddRow(table, "destFName", destFName ?? "");
		AddRow(table, "length", FormatSize(length));
		AddRow(table, "sizeDownloaded", FormatSize(sizeDownloaded));
		AddRow(table, "serverSpace", FormatSize(serverSpace));
		AddRow(table, "dirSpace", FormatSize(dirSpace));
		AddRow(table, "minFreeSpace", FormatSize(minFreeSpace));
		AddRow(table, "formats", formats == null ? "0" : formats.Count.ToString());

		Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(244, 156, 80, 26) };
		Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(332, 156, 80, 26) };
		// Space short of what the download still needs (with the folder's reserve): Cancel is the default.
		bool enoughSpace = dirSpace < 0 || dirSpace - (length - sizeDownloaded) >= minFreeSpace;
		AcceptButton = enoughSpace ? okButton : cancelButton;
		CancelButton = cancelButton;
		Controls.Add(table);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
	}

	private static void AddRow(TableLayoutPanel table, string name, string value)
	{
		table.Controls.Add(new Label { Text = name, AutoSize = true });
		table.Controls.Add(new Label { Text = value, AutoSize = true });
	}

	private static string FormatSize(long bytes)
	{
		if (bytes < 0)
			return "?";
		string[] units = { "B", "KB", "MB", "GB", "TB" };
		double value = bytes;
		int unit = 0;
		while (value >= 1024 && unit < units.Length - 1)
		{
			value /= 1024;
			unit++;
		}
		return string.Format("{0:0.##} {1}", value, units[unit]);
	}
}
