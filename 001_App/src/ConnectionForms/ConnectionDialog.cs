/*
 * Edits one news-server connection entry in a modal dialog, either blank or loaded from an
 * existing NewsServers.ConfigEntry. Each constructor builds the controls, then SetupControls fills
 * the drop-down lists and defaults according to the preset flag, and only after that are any entry
 * values copied in. Validating handlers check address, name and port as focus leaves them and
 * report through the ErrorProvider, while Validated and TextChanged handlers clear those errors.
 * OK runs ValidateInput over the credentials and, only on success, builds Result and closes with
 * DialogResult.OK.
 */
namespace ConnectionForms
{
	public partial class ConnectionDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null unless OK passes ValidateInput; callers should read it only after a
		/// DialogResult.OK.
		/// </summary>
		public NewsServers.ConfigEntry Result;
		private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox serverGroupBox;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.ComboBox connectionsComboBox;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TextBox nameTextBox;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TextBox addressTextBox;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.CheckBox sslCheckBox;
	private System.Windows.Forms.GroupBox authenticationGroupBox;
	private System.Windows.Forms.CheckBox authenticationCheckBox;
	private System.Windows.Forms.TextBox passwordTextBox;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.TextBox userNameTextBox;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.ComboBox limitComboBox;
	private System.Windows.Forms.ErrorProvider errorProvider;
	/// <summary>
	/// Set only by the entry constructor; a preset entry locks most fields, hides the
	/// authentication group and skips ValidateInput entirely.
	/// </summary>
	private bool presetServer;
	/// <summary>
	/// Carried through unchanged so the rebuilt Result keeps the edited entry's Id; it is 0 for a
	/// new entry.
	/// </summary>
	private long entryId;
	/// <summary>
	/// New entries default to enabled; an edited entry keeps its own flag, copied into Result on
	/// OK.
	/// </summary>
	private bool entryEnabled = true;
	private System.Windows.Forms.NumericUpDown portNumericUpDown;

		/// <summary>
		/// Nothing to prepare before the controls are built: the obfuscator's form hook.
		/// </summary>
		private static void fiOJsNckSaJmIel5ghff(System.Windows.Forms.Form form)
		{
		}

		public ConnectionDialog()
		{
			fiOJsNckSaJmIel5ghff(this);
			this.InitializeComponent();
			this.SetupControls();
		}
		public ConnectionDialog(NewsServers.ConfigEntry entry)
		{
			fiOJsNckSaJmIel5ghff(this);
			this.InitializeComponent();
			// Must be set before SetupControls, which branches on it to size the form and fill the
			// lists.
			presetServer = entry.IsPreset();
			this.SetupControls();
			addressTextBox.Text = entry.Address;
			nameTextBox.Text = entry.GetDisplayName();
			limitComboBox.Text = entry.GetLimit().ToString();
			// The port is loaded before the SSL box is set, so checking SSL on the next lines
			// raises sslCheckBox_CheckedChanged, which replaces a loaded port of 119 with 443
			// (preset) or 563.
			this.portNumericUpDown.Value = (decimal) entry.GetPort();
			authenticationCheckBox.Checked = entry.RequiresAuthentication();
			sslCheckBox.Checked = entry.UseSsl();
			userNameTextBox.Text = entry.GetUserName();
			passwordTextBox.Text = entry.GetPassword();
			connectionsComboBox.Text = entry.GetConnections().ToString();
			this.entryId = entry.Id;
			entryEnabled = entry.Enabled;
		}
		/// <summary>
		/// The loops' upper bounds are exclusive: connections offer 1 to 50 normally and 1 to 30
		/// for a preset; the limit list offers 1 to 30, but a preset gets a single fixed item and a
		/// disabled box.
		/// </summary>
		private void SetupControls()
		{
			this.Height = 410;
			if (presetServer)
			{
				addressTextBox.Enabled = false;
				limitComboBox.Enabled = false;
				authenticationCheckBox.Checked = true;
				authenticationCheckBox.Enabled = false;
				nameTextBox.Enabled = false;
				userNameTextBox.Enabled = false;
				passwordTextBox.Enabled = false;
				this.authenticationGroupBox.Visible = false;
				this.Height = 278;
			}
			int maximum = 51;
			if (presetServer)
			{
				maximum = 31;
			}
			for (int count = 1; count < maximum; count++)
			{
				connectionsComboBox.Items.Add(count.ToString());
			}
			if (!presetServer)
			{
				for (int value = 1; value < 31; value++)
				{
					limitComboBox.Items.Add(value.ToString());
				}
				limitComboBox.SelectedItem = Resources2.ResourceStrings.GetString2(50076);
			}
			else
			{
				limitComboBox.Items.Add(Resources2.ResourceStrings.GetString2(50082));
				limitComboBox.SelectedItem = Resources2.ResourceStrings.GetString2(50082);
				limitComboBox.Enabled = false;
			}
			this.connectionsComboBox.SelectedItem = Resources2.ResourceStrings.GetString2(50070);
			// Port 119 is the non-SSL default that sslCheckBox_CheckedChanged looks for when
			// switching ports.
			this.portNumericUpDown.Value = new decimal(119);
		}
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Returning here leaves DialogResult unset, so the dialog stays open for corrections.
			if (!ValidateInput())
			{
				return;
			}
			// The Id argument is 0 and is overwritten by entryId below; credentials are saved
			// trimmed even when authentication is unchecked.
			Result = new NewsServers.ConfigEntry(addressTextBox.Text.Trim(), null, (int) portNumericUpDown.Value, authenticationCheckBox.Checked, userNameTextBox.Text.Trim(), passwordTextBox.Text.Trim(), int.Parse(connectionsComboBox.Text), sslCheckBox.Checked, true, int.Parse(limitComboBox.Text), nameTextBox.Text.Trim(), 0L, presetServer);
			this.Result.Id = this.entryId;
			this.Result.Enabled = entryEnabled;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		/// <summary>
		/// With authentication on, both user name and password must be non-blank after trimming,
		/// and both errors are set before returning so the user sees every missing field at once.
		/// With it off but either credential typed in, a warning asks for confirmation; its default
		/// button is Cancel, and choosing Cancel fails validation.
		/// </summary>
		private bool ValidateInput()
		{
			bool valid = true;
			if (presetServer)
			{
				return true;
			}
			if (authenticationCheckBox.Checked)
			{
				if (string.IsNullOrEmpty(userNameTextBox.Text.Trim()))
				{
					errorProvider.SetError(this.userNameTextBox, Resources.LocalizedStrings.GetUserNameRequiredText());
					valid = false;
				}
				if (string.IsNullOrEmpty(passwordTextBox.Text.Trim()))
				{
					errorProvider.SetError(passwordTextBox, Resources.LocalizedStrings.GetPasswordRequiredText());
					valid = false;
				}
				return valid;
			}
			if (!string.IsNullOrEmpty(userNameTextBox.Text.Trim()) || !string.IsNullOrEmpty(passwordTextBox.Text.Trim()))
			{
				if (System.Windows.Forms.MessageBox.Show(this, (string) Resources.LocalizedStrings.GetCredentialsWarningText(), (string) SharedUiState.DialogText.GetDialogTitle(), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
				{
					valid = false;
				}
			}
			return valid;
		}
		/// <summary>
		/// An empty port always cancels the focus change. For non-preset entries that is the only
		/// check; for a preset, the text must match one of two resource values when SSL is on or
		/// one of five when it is off.
		/// </summary>
		private void portNumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (string.IsNullOrEmpty(portNumericUpDown.Text.Trim()))
			{
				e.Cancel = true;
				errorProvider.SetError(this.portNumericUpDown, (string) Resources.LocalizedStrings.GetPortRequiredText());
			}
			if (!presetServer)
			{
				return;
			}
			string port = this.portNumericUpDown.Text.Trim();
			if (this.sslCheckBox.Checked)
			{
				if (port != Resources2.ResourceStrings.GetString2(109860) && port != Resources2.ResourceStrings.GetString2(109870))
				{
					e.Cancel = true;
					errorProvider.SetError(this.portNumericUpDown, (string) Resources.LocalizedStrings.GetSslPortErrorText());
				}
				return;
			}
			if (port != Resources2.ResourceStrings.GetString2(50046) && port != Resources2.ResourceStrings.GetString2(109880) && port != Resources2.ResourceStrings.GetString2(109888) && port != Resources2.ResourceStrings.GetString2(109896) && port != Resources2.ResourceStrings.GetString2(109908))
			{
				e.Cancel = true;
				errorProvider.SetError(portNumericUpDown, (string) Resources.LocalizedStrings.GetPortRangeErrorText());
			}
		}
		private void portNumericUpDown_Validated(object sender, System.EventArgs e)
		{
			errorProvider.SetError(this.portNumericUpDown, "");
		}
		private void addressTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The host must contain a dot and parse as a DNS name or IPv4/IPv6 address; for
			// example "localhost" is rejected because it has no dot, and "news.example.org"
			// passes.
			System.UriHostNameType hostType = System.Uri.CheckHostName(addressTextBox.Text.Trim());
			if (string.IsNullOrEmpty(addressTextBox.Text.Trim()))
			{
				e.Cancel = true;
				addressTextBox.SelectAll();
				errorProvider.SetError(addressTextBox, Resources.LocalizedStrings.GetAddressRequiredText());
				return;
			}
			if (addressTextBox.Text.IndexOf('.') != -1)
			{
				if (hostType == System.UriHostNameType.Dns || hostType == System.UriHostNameType.IPv4 || hostType == System.UriHostNameType.IPv6)
				{
					return;
				}
			}
			e.Cancel = true;
			addressTextBox.SelectAll();
			errorProvider.SetError(addressTextBox, (string) Resources.LocalizedStrings.GetHostNameErrorText());
		}
		/// <summary>
		/// Runs only after a successful Validating, so an empty display name is filled from an
		/// address already known to be valid.
		/// </summary>
		private void addressTextBox_Validated(object sender, System.EventArgs e)
		{
			errorProvider.SetError(addressTextBox, "");
			if (string.IsNullOrEmpty(nameTextBox.Text.Trim()))
			{
				nameTextBox.Text = addressTextBox.Text;
			}
		}
		private void nameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (string.IsNullOrEmpty(nameTextBox.Text.Trim()))
			{
				e.Cancel = true;
				this.nameTextBox.SelectAll();
				errorProvider.SetError(nameTextBox, Resources.LocalizedStrings.GetNameRequiredText());
			}
		}
		private void nameTextBox_Validated(object sender, System.EventArgs e)
		{
			this.errorProvider.SetError(nameTextBox, "");
		}
		/// <summary>
		/// For a preset, clearing SSL asks for confirmation and re-checks the box on Cancel, which
		/// raises this handler again with SSL on. Ports are swapped only from known defaults: with
		/// SSL on, 119 becomes 443 (preset) or 563; with SSL off, 563 or 443 go back to 119, and
		/// any custom port is left alone.
		/// </summary>
		private void sslCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (presetServer && !sslCheckBox.Checked)
			{
				if (System.Windows.Forms.MessageBox.Show(this, (string) Resources.LocalizedStrings.GetLocalizedText23(), (string) SharedUiState.DialogText.GetDialogTitle(), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
				{
					sslCheckBox.Checked = true;
				}
			}
			if (sslCheckBox.Checked)
			{
				if (this.portNumericUpDown.Value == new decimal(119))
				{
					if (presetServer)
					{
						portNumericUpDown.Value = new decimal(443);
					}
					else
					{
						portNumericUpDown.Value = new decimal(563);
					}
				}
				return;
			}
			if (portNumericUpDown.Value == new decimal(563) || portNumericUpDown.Value == new decimal(443))
			{
				this.portNumericUpDown.Value = new decimal(119);
			}
		}
		/// <summary>
		/// Clears the error as soon as the user types, rather than waiting for the next OK.
		/// </summary>
		private void userNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			errorProvider.SetError(userNameTextBox, "");
		}
		private void passwordTextBox_TextChanged(object sender, System.EventArgs e)
		{
			errorProvider.SetError(passwordTextBox, "");
		}
		/// <summary>
		/// Turning authentication off makes blank credentials acceptable, so the stale errors from
		/// ValidateInput are removed.
		/// </summary>
		private void authenticationCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (authenticationCheckBox.Checked)
			{
				return;
			}
			this.errorProvider.SetError(userNameTextBox, "");
			this.errorProvider.SetError(passwordTextBox, "");
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Sets the port range to 1–65535 and wires every validation handler; the Cancel button has
		/// CausesValidation false so the dialog can close while a field is invalid.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources;
			components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionForms.ConnectionDialog));
			serverGroupBox = new System.Windows.Forms.GroupBox();
			portNumericUpDown = new System.Windows.Forms.NumericUpDown();
			limitComboBox = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			connectionsComboBox = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			nameTextBox = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			addressTextBox = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			sslCheckBox = new System.Windows.Forms.CheckBox();
			authenticationGroupBox = new System.Windows.Forms.GroupBox();
			authenticationCheckBox = new System.Windows.Forms.CheckBox();
			passwordTextBox = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			userNameTextBox = new System.Windows.Forms.TextBox();
			label7 = new System.Windows.Forms.Label();
			okButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			errorProvider = new System.Windows.Forms.ErrorProvider(components);
			serverGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) portNumericUpDown).BeginInit();
			authenticationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) errorProvider).BeginInit();
			this.SuspendLayout();
			serverGroupBox.Controls.Add(portNumericUpDown);
			serverGroupBox.Controls.Add(limitComboBox);
			serverGroupBox.Controls.Add(label1);
			serverGroupBox.Controls.Add(label2);
			serverGroupBox.Controls.Add(connectionsComboBox);
			serverGroupBox.Controls.Add(label3);
			serverGroupBox.Controls.Add(nameTextBox);
			serverGroupBox.Controls.Add(label4);
			serverGroupBox.Controls.Add(addressTextBox);
			serverGroupBox.Controls.Add(label5);
			serverGroupBox.Controls.Add(this.sslCheckBox);
			resources.ApplyResources(this.serverGroupBox, Resources2.ResourceStrings.GetString2(66956));
			serverGroupBox.Name = Resources2.ResourceStrings.GetString2(66956);
			serverGroupBox.TabStop = false;
			resources.ApplyResources(portNumericUpDown, Resources2.ResourceStrings.GetString2(109920));
			this.portNumericUpDown.Maximum = new decimal(new int[4] {65535, 0, 0, 0});
			this.portNumericUpDown.Minimum = new decimal(new int[4] {1, 0, 0, 0});
			portNumericUpDown.Name = Resources2.ResourceStrings.GetString2(109920);
			(this.portNumericUpDown).Value = new decimal(new int[4] {1, 0, 0, 0});
			portNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.portNumericUpDown_Validating);
			portNumericUpDown.Validated += new System.EventHandler(this.portNumericUpDown_Validated);
			limitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			limitComboBox.FormattingEnabled = true;
			resources.ApplyResources(limitComboBox, Resources2.ResourceStrings.GetString2(109938));
			limitComboBox.Name = Resources2.ResourceStrings.GetString2(109938);
			resources.ApplyResources(label1, Resources2.ResourceStrings.GetString2(66720));
			label1.Name = Resources2.ResourceStrings.GetString2(66720);
			resources.ApplyResources(label2, Resources2.ResourceStrings.GetString2(66768));
			label2.Name = Resources2.ResourceStrings.GetString2(66768);
			connectionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			connectionsComboBox.FormattingEnabled = true;
			resources.ApplyResources(connectionsComboBox, Resources2.ResourceStrings.GetString2(109962));
			connectionsComboBox.Name = Resources2.ResourceStrings.GetString2(109962);
			resources.ApplyResources(label3, Resources2.ResourceStrings.GetString2(65408));
			label3.Name = Resources2.ResourceStrings.GetString2(65408);
			resources.ApplyResources(nameTextBox, Resources2.ResourceStrings.GetString2(109992));
			nameTextBox.Name = Resources2.ResourceStrings.GetString2(109992);
			nameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.nameTextBox_Validating);
			nameTextBox.Validated += new System.EventHandler(this.nameTextBox_Validated);
			resources.ApplyResources(label4, Resources2.ResourceStrings.GetString2(62818));
			label4.Name = Resources2.ResourceStrings.GetString2(62818);
			resources.ApplyResources(this.addressTextBox, Resources2.ResourceStrings.GetString2(110022));
			addressTextBox.Name = Resources2.ResourceStrings.GetString2(110022);
			addressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.addressTextBox_Validating);
			addressTextBox.Validated += new System.EventHandler(this.addressTextBox_Validated);
			resources.ApplyResources(label5, Resources2.ResourceStrings.GetString2(62834));
			label5.Name = Resources2.ResourceStrings.GetString2(62834);
			resources.ApplyResources(sslCheckBox, Resources2.ResourceStrings.GetString2(110058));
			this.sslCheckBox.Name = Resources2.ResourceStrings.GetString2(110058);
			sslCheckBox.UseVisualStyleBackColor = true;
			sslCheckBox.CheckedChanged += new System.EventHandler(this.sslCheckBox_CheckedChanged);
			authenticationGroupBox.Controls.Add(authenticationCheckBox);
			authenticationGroupBox.Controls.Add(this.passwordTextBox);
			authenticationGroupBox.Controls.Add(label6);
			authenticationGroupBox.Controls.Add(this.userNameTextBox);
			authenticationGroupBox.Controls.Add(label7);
			resources.ApplyResources(authenticationGroupBox, Resources2.ResourceStrings.GetString2(107338));
			authenticationGroupBox.Name = Resources2.ResourceStrings.GetString2(107338);
			authenticationGroupBox.TabStop = false;
			resources.ApplyResources(authenticationCheckBox, Resources2.ResourceStrings.GetString2(110078));
			authenticationCheckBox.Name = Resources2.ResourceStrings.GetString2(110078);
			authenticationCheckBox.UseVisualStyleBackColor = true;
			authenticationCheckBox.CheckedChanged += new System.EventHandler(this.authenticationCheckBox_CheckedChanged);
			resources.ApplyResources(passwordTextBox, Resources2.ResourceStrings.GetString2(65472));
			passwordTextBox.Name = Resources2.ResourceStrings.GetString2(65472);
			passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
			resources.ApplyResources(label6, Resources2.ResourceStrings.GetString2(66816));
			label6.Name = Resources2.ResourceStrings.GetString2(66816);
			resources.ApplyResources(userNameTextBox, Resources2.ResourceStrings.GetString2(110112));
			this.userNameTextBox.Name = Resources2.ResourceStrings.GetString2(110112);
			this.userNameTextBox.TextChanged += new System.EventHandler(this.userNameTextBox_TextChanged);
			resources.ApplyResources(label7, Resources2.ResourceStrings.GetString2(66846));
			label7.Name = Resources2.ResourceStrings.GetString2(66846);
			resources.ApplyResources(okButton, Resources2.ResourceStrings.GetString2(108100));
			okButton.Name = Resources2.ResourceStrings.GetString2(108100);
			this.okButton.UseVisualStyleBackColor = true;
			okButton.Click += new System.EventHandler(this.okButton_Click);
			resources.ApplyResources(cancelButton, Resources2.ResourceStrings.GetString2(45980));
			cancelButton.CausesValidation = false;
			cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancelButton.Name = Resources2.ResourceStrings.GetString2(45980);
			cancelButton.UseVisualStyleBackColor = true;
			errorProvider.ContainerControl = this;
			resources.ApplyResources(this, Resources2.ResourceStrings.GetString2(46028));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = cancelButton;
			this.Controls.Add(cancelButton);
			this.Controls.Add(okButton);
			this.Controls.Add(authenticationGroupBox);
			this.Controls.Add(serverGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Resources2.ResourceStrings.GetString2(110138);
			serverGroupBox.ResumeLayout(false);
			serverGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize) portNumericUpDown).EndInit();
			authenticationGroupBox.ResumeLayout(false);
			authenticationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize) errorProvider).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
