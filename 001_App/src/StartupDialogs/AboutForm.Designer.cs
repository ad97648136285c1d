using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace StartupDialogs
{
	using Label = System.Windows.Forms.Label;

	public class AboutForm : Form
	{
		private IContainer components;
		private Panel headerPanel;
		private Panel separatorPanel;
		private Label infoLabel;
		private Label firstTextLabel;
		private Label secondTextLabel;
		internal Label headingLabel;
		internal Label messageLabel;
		internal LinkLabel linkLabel;
		internal Button yesButton;
		private Button cancelButton;
		private Label logoLabel;
		internal Button extraButton;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AboutForm()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AboutForm_Load(object sender, EventArgs e)
		{
			cancelButton.Focus();
			infoLabel.Text = string.Format(infoLabel.Text, DateTime.Now);
			linkLabel.Left = messageLabel.Right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(Type.GetTypeFromHandle(Metadata.Resolution.TokenResolver.GetTypeHandle(33555527)));
			headerPanel = new Panel();
			logoLabel = new Label();
			headingLabel = new Label();
			separatorPanel = new Panel();
			infoLabel = new Label();
			firstTextLabel = new Label();
			secondTextLabel = new Label();
			cancelButton = new Button();
			yesButton = new Button();
			messageLabel = new Label();
			linkLabel = new LinkLabel();
			extraButton = new Button();
			headerPanel.SuspendLayout();
			SuspendLayout();
			headerPanel.BackColor = SystemColors.Window;
			headerPanel.Controls.Add(logoLabel);
			headerPanel.Controls.Add(headingLabel);
			resources.ApplyResources(headerPanel, Resources2.ResourceStrings.GetString2(213412));
			headerPanel.Name = Resources2.ResourceStrings.GetString2(213412);
			logoLabel.Image = global::MPlayer.Properties.Resources.GetLogo();
			resources.ApplyResources(logoLabel, Resources2.ResourceStrings.GetString2(62834));
			logoLabel.Name = Resources2.ResourceStrings.GetString2(62834);
			resources.ApplyResources(headingLabel, Resources2.ResourceStrings.GetString2(213432));
			headingLabel.Name = Resources2.ResourceStrings.GetString2(213432);
			separatorPanel.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(separatorPanel, Resources2.ResourceStrings.GetString2(213456));
			separatorPanel.Name = Resources2.ResourceStrings.GetString2(213456);
			resources.ApplyResources(infoLabel, Resources2.ResourceStrings.GetString2(213484));
			infoLabel.Name = Resources2.ResourceStrings.GetString2(213484);
			resources.ApplyResources(firstTextLabel, Resources2.ResourceStrings.GetString2(213524));
			firstTextLabel.Name = Resources2.ResourceStrings.GetString2(213524);
			resources.ApplyResources(secondTextLabel, Resources2.ResourceStrings.GetString2(213552));
			secondTextLabel.Name = Resources2.ResourceStrings.GetString2(213552);
			cancelButton.Cursor = Cursors.Default;
			cancelButton.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(cancelButton, Resources2.ResourceStrings.GetString2(213588));
			cancelButton.Name = Resources2.ResourceStrings.GetString2(213588);
			cancelButton.UseVisualStyleBackColor = true;
			yesButton.DialogResult = DialogResult.Yes;
			resources.ApplyResources(yesButton, Resources2.ResourceStrings.GetString2(213618));
			yesButton.Name = Resources2.ResourceStrings.GetString2(213618);
			yesButton.UseVisualStyleBackColor = true;
			resources.ApplyResources(messageLabel, Resources2.ResourceStrings.GetString2(213642));
			messageLabel.Name = Resources2.ResourceStrings.GetString2(213642);
			resources.ApplyResources(linkLabel, Resources2.ResourceStrings.GetString2(213674));
			linkLabel.Name = Resources2.ResourceStrings.GetString2(213674);
			linkLabel.TabStop = true;
			resources.ApplyResources(extraButton, Resources2.ResourceStrings.GetString2(213704));
			extraButton.Name = Resources2.ResourceStrings.GetString2(213704);
			extraButton.UseVisualStyleBackColor = true;
			AcceptButton = yesButton;
			resources.ApplyResources(this, Resources2.ResourceStrings.GetString2(46028));
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ControlBox = false;
			Controls.Add(extraButton);
			Controls.Add(linkLabel);
			Controls.Add(messageLabel);
			Controls.Add(yesButton);
			Controls.Add(cancelButton);
			Controls.Add(secondTextLabel);
			Controls.Add(firstTextLabel);
			Controls.Add(infoLabel);
			Controls.Add(separatorPanel);
			Controls.Add(headerPanel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = Resources2.ResourceStrings.GetString2(213728);
			TopMost = true;
			Load += AboutForm_Load;
			headerPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
