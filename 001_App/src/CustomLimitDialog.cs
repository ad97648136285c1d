using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a custom download speed limit, in MB/s.
/// </summary>
public class CustomLimitDialog : Form
{
	private readonly NumericUpDown limitBox;

	public CustomLimitDialog(double limit)
	{
		ClientSize = new Size(260, 80);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = AppInfo.AppSettings.AppName;
		limitBox = new NumericUpDown
		{
			Bounds = new Rectangle(12, 12, 236, 24),
			DecimalPlaces = 2,
			Increment = 0.1m,
			Minimum = 0.01m,
			Maximum = 10000m,
			Value = (decimal)Math.Min(Math.Max(limit, 0.01), 10000.0),
		};
		Button okButton = new Button { Bounds = new Rectangle(92, 46, 76, 26), Text = "OK", DialogResult = DialogResult.OK };
		Button cancelButton = new Button { Bounds = new Rectangle(172, 46, 76, 26), Text = "Cancel", DialogResult = DialogResult.Cancel };
		AcceptButton = okButton;
		CancelButton = cancelButton;
		Controls.AddRange(new Control[] { limitBox, okButton, cancelButton });
	}

	/// <summary>The limit entered, in MB/s.</summary>
	public double Limit
	{
		get { return (double)limitBox.Value; }
	}
}
