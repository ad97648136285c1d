using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A message box that can carry a check box ("don't ask again") and that answers by itself with its default
/// button when its time runs out.
/// </summary>
public class DialogService
{
	/// <summary>The message.</summary>
	public string SMu1ZWcmykC;

	/// <summary>The caption.</summary>
	public string zuS1ZGOywY3;

	/// <summary>The check box's text (null: no check box).</summary>
	public string CheckText;

	/// <summary>The buttons.</summary>
	public MessageBoxButtons tGV15j4PS6x = MessageBoxButtons.OK;

	/// <summary>The default button, which answers when the time runs out.</summary>
	public MessageBoxDefaultButton HdR1Z8jg1J1 = MessageBoxDefaultButton.Button1;

	public MessageBoxIcon Icon = MessageBoxIcon.None;

	/// <summary>Seconds until the dialog answers by itself; 0 waits for the user.</summary>
	public int Timeout;

	/// <summary>Set when the time ran out and the dialog answered by itself.</summary>
	public bool QwU1ZmtrQVg;

	/// <summary>The check box's state.</summary>
	public bool Checked;

	/// <summary>Shows the dialog (the Show method).</summary>
	public DialogResult X9P1mmrVoSl(IWin32Window owner)
	{
		QwU1ZmtrQVg = false;
		using (Form form = new Form())
		{
			form.Text = zuS1ZGOywY3 ?? AppInfo.AppSettings.AppName;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = owner == null;
			form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
			form.ClientSize = new Size(400, 130);

			int left = 12;
			Icon systemIcon = GetIcon(Icon);
			if (systemIcon != null)
			{
				form.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
				left = 56;
			}
			Label label = new Label { Text = SMu1ZWcmykC ?? "", Bounds = new Rectangle(left, 12, 388 - left, 60), AutoEllipsis = true };
			form.Controls.Add(label);

			CheckBox checkBox = null;
			if (CheckText != null)
			{
				checkBox = new CheckBox { Text = CheckText, Checked = Checked, Bounds = new Rectangle(left, 74, 388 - left, 20) };
				form.Controls.Add(checkBox);
			}

			DialogResult[] results = GetResults(tGV15j4PS6x);
			Button[] buttons = new Button[results.Length];
			for (int i = 0; i < results.Length; i++)
			{
				buttons[i] = new Button { Text = results[i].ToString(), DialogResult = results[i], Bounds = new Rectangle(400 - (results.Length - i) * 88, 98, 80, 26) };
				form.Controls.Add(buttons[i]);
			}
			int defaultIndex = Math.Min((int)HdR1Z8jg1J1 / 256, results.Length - 1);
			form.AcceptButton = buttons[defaultIndex];
			form.CancelButton = buttons[results.Length - 1];
			form.Shown += delegate { buttons[defaultIndex].Focus(); };

			Timer timer = null;
			if (Timeout > 0)
			{
				int remaining = Timeout;
				string text = buttons[defaultIndex].Text;
				buttons[defaultIndex].Text = text + " (" + remaining + ")";
				timer = new Timer { Interval = 1000 };
				timer.Tick += delegate
				{
					remaining--;
					buttons[defaultIndex].Text = text + " (" + remaining + ")";
					if (remaining <= 0)
					{
						timer.Stop();
						QwU1ZmtrQVg = true;
						form.DialogResult = results[defaultIndex];
					}
				};
				timer.Start();
			}
			try
			{
				DialogResult result = form.ShowDialog(owner);
				if (checkBox != null)
					Checked = checkBox.Checked;
				return result;
			}
			finally
			{
				if (timer != null)
					timer.Dispose();
			}
		}
	}

	/// <summary>
	/// Shows a message with a check box; the check box's state comes back in dontAskAgain.
	/// </summary>
	public static DialogResult ShowMessage(IWin32Window owner, string text, string caption, string checkText, bool showCheckBox, MessageBoxButtons buttons, MessageBoxIcon icon, int timeoutSeconds, out bool dontAskAgain)
	{
		DialogService dialog = new DialogService();
		dialog.SMu1ZWcmykC = text;
		dialog.zuS1ZGOywY3 = caption;
		dialog.CheckText = showCheckBox ? checkText ?? "" : null;
		dialog.tGV15j4PS6x = buttons;
		dialog.Icon = icon;
		dialog.Timeout = timeoutSeconds;
		DialogResult result = dialog.X9P1mmrVoSl(owner);
		dontAskAgain = dialog.Checked;
		return result;
	}

	private static DialogResult[] GetResults(MessageBoxButtons buttons)
	{
		switch (buttons)
		{
			case MessageBoxButtons.OKCancel:
				return new[] { DialogResult.OK, DialogResult.Cancel };
			case MessageBoxButtons.AbortRetryIgnore:
				return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
			case MessageBoxButtons.YesNoCancel:
				return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
			case MessageBoxButtons.YesNo:
				return new[] { DialogResult.Yes, DialogResult.No };
			case MessageBoxButtons.RetryCancel:
				return new[] { DialogResult.Retry, DialogResult.Cancel };
			default:
				return new[] { DialogResult.OK };
		}
	}

	private static Icon GetIcon(MessageBoxIcon icon)
	{
		switch (icon)
		{
			case MessageBoxIcon.Hand:
				return SystemIcons.Hand;
			case MessageBoxIcon.Question:
				return SystemIcons.Question;
			case MessageBoxIcon.Exclamation:
				return SystemIcons.Exclamation;
			case MessageBoxIcon.Asterisk:
				return SystemIcons.Asterisk;
			default:
				return null;
		}
	}
}
