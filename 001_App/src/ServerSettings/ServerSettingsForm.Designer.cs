using System;
using System.ComponentModel;
using System.Windows.Forms;
using AEUl6yGgPi4hpshiaytN;
using lktHurKNI3e4ctJbNkw;
using ojohZwSsbEdUy9qqDPb;
using PtEsJwK3bmxbmf9f8oJ;

namespace ServerSettings
{
    public class ServerSettingsForm : System.Windows.Forms.Form
    {
        public ServerConfig Config;
        private bool isRestricted;
        private long configId;
        private bool configEnabled;
        private IContainer components;
        private GroupBox grpServer;
        private Label lblPriority;
        private Label lblConnections;
        private ComboBox cboConnections;
        private Label lblName;
        private TextBox txtName;
        private Label lblHost;
        private TextBox txtHost;
        private Label lblPort;
        private CheckBox chkSsl;
        private GroupBox grpLogin;
        private CheckBox chkLogin;
        private TextBox txtPassword;
        private Label lblPassword;
        private TextBox txtUser;
        private Label lblUser;
        private Button btnOk;
        private Button btnCancel;
        private ComboBox cboPriority;
        private ErrorProvider errorProvider;
        private NumericUpDown numPort;

        private void ApplyMode()
        {
            this.Height = 410;
            int maxConnections = 51;
            if (this.isRestricted)
            {
                this.txtHost.Enabled = false;
                this.cboPriority.Enabled = false;
                this.chkLogin.Checked = true;
                this.chkLogin.Enabled = false;
                this.txtName.Enabled = false;
                this.txtUser.Enabled = false;
                this.txtPassword.Enabled = false;
                this.grpLogin.Visible = false;
                this.Height = 278;
                maxConnections = 31;
            }
            for (int i = 1; i < maxConnections; i++)
            {
                this.cboConnections.Items.Add(i.ToString());
            }
            if (this.isRestricted)
            {
                this.cboPriority.Items.Add(StringTable.CFrA7zMD9sS(20498));
                this.cboPriority.SelectedItem = StringTable.CFrA7zMD9sS(20498);
                this.cboPriority.Enabled = false;
            }
            else
            {
                for (int i = 1; i < 31; i++)
                {
                    this.cboPriority.Items.Add(i.ToString());
                }
                this.cboPriority.SelectedItem = StringTable.CFrA7zMD9sS(60204);
            }
            this.cboConnections.SelectedItem = StringTable.CFrA7zMD9sS(76494);
            this.numPort.Value = 119M;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!this.ValidateLogin())
            {
                return;
            }
            this.Config = new ServerConfig(this.txtHost.Text.Trim(), null, (int)this.numPort.Value, this.chkLogin.Checked, this.txtUser.Text.Trim(), this.txtPassword.Text.Trim(), int.Parse(this.cboConnections.Text), this.chkSsl.Checked, true, int.Parse(this.cboPriority.Text), this.txtName.Text.Trim(), 0L, this.isRestricted);
            this.Config.M36kzaDAwT = this.configId;
            this.Config.Enabled = this.configEnabled;
            this.DialogResult = DialogResult.OK;
        }

        private bool ValidateLogin()
        {
            bool result = true;
            if (this.isRestricted)
            {
                return true;
            }
            if (this.chkLogin.Checked)
            {
                if (string.IsNullOrEmpty(this.txtUser.Text.Trim()))
                {
                    this.errorProvider.SetError(this.txtUser, MessageText.DQIWRQf4u04());
                    result = false;
                }
                if (string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
                {
                    this.errorProvider.SetError(this.txtPassword, MessageText.J9bWRMirZbp());
                    result = false;
                }
            }
            else if (!string.IsNullOrEmpty(this.txtUser.Text.Trim()) || !string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
            {
                if (MessageBox.Show(this, MessageText.snrWkVXCgpY(), Captions2.HQU0VXh1Fq(), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    result = false;
                }
            }
            return result;
        }

        private void numPort_Validating(object sender, CancelEventArgs e)
        {
            string port = this.numPort.Text.Trim();
            if (string.IsNullOrEmpty(port))
            {
                e.Cancel = true;
                this.errorProvider.SetError(this.numPort, MessageText.P6xWRG2iRsR());
            }
            if (!this.isRestricted)
            {
                return;
            }
            if (this.chkSsl.Checked)
            {
                if (port != StringTable.CFrA7zMD9sS(76500) && port != StringTable.CFrA7zMD9sS(76510))
                {
                    e.Cancel = true;
                    this.errorProvider.SetError(this.numPort, MessageText.KKjWkXFYKBj());
                }
            }
            else if (port != StringTable.CFrA7zMD9sS(76520) && port != StringTable.CFrA7zMD9sS(76530) && port != StringTable.CFrA7zMD9sS(76538) && port != StringTable.CFrA7zMD9sS(76546) && port != StringTable.CFrA7zMD9sS(76558))
            {
                e.Cancel = true;
                this.errorProvider.SetError(this.numPort, MessageText.NIkWk40mFmN());
            }
        }

        private void numPort_Validated(object sender, EventArgs e)
        {
            this.errorProvider.SetError(this.numPort, "");
        }

        private void txtHost_Validating(object sender, CancelEventArgs e)
        {
            UriHostNameType hostType = Uri.CheckHostName(this.txtHost.Text.Trim());
            if (string.IsNullOrEmpty(this.txtHost.Text.Trim()))
            {
                e.Cancel = true;
                this.txtHost.SelectAll();
                this.errorProvider.SetError(this.txtHost, MessageText.lgKWRAY4PrT());
                return;
            }
            if (this.txtHost.Text.IndexOf('.') != -1 && (hostType == UriHostNameType.Dns || hostType == UriHostNameType.IPv4 || hostType == UriHostNameType.IPv6))
            {
                return;
            }
            e.Cancel = true;
            this.txtHost.SelectAll();
            this.errorProvider.SetError(this.txtHost, MessageText.yJWWRCKok74());
        }

        private void txtHost_Validated(object sender, EventArgs e)
        {
            this.errorProvider.SetError(this.txtHost, "");
            if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
            {
                this.txtName.Text = this.txtHost.Text;
            }
        }

        private void txtName_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtName.Text.Trim()))
            {
                return;
            }
            e.Cancel = true;
            this.txtName.SelectAll();
            this.errorProvider.SetError(this.txtName, MessageText.x8SWRRMjGmc());
        }

        private void txtName_Validated(object sender, EventArgs e)
        {
            this.errorProvider.SetError(this.txtName, "");
        }

        private void chkSsl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isRestricted && !this.chkSsl.Checked && MessageBox.Show(this, MessageText.WsaWPKVcnpO(), Captions2.HQU0VXh1Fq(), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                this.chkSsl.Checked = true;
            }
            if (this.chkSsl.Checked)
            {
                if (this.numPort.Value == 119M)
                {
                    this.numPort.Value = this.isRestricted ? 443M : 563M;
                }
            }
            else if (this.numPort.Value == 563M || this.numPort.Value == 443M)
            {
                this.numPort.Value = 119M;
            }
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            this.errorProvider.SetError(this.txtUser, "");
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            this.errorProvider.SetError(this.txtPassword, "");
        }

        private void chkLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkLogin.Checked)
            {
                return;
            }
            this.errorProvider.SetError(this.txtUser, "");
            this.errorProvider.SetError(this.txtPassword, "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServerSettingsForm));
            this.grpServer = new GroupBox();
            this.numPort = new NumericUpDown();
            this.cboPriority = new ComboBox();
            this.lblPriority = new Label();
            this.lblConnections = new Label();
            this.cboConnections = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblHost = new Label();
            this.txtHost = new TextBox();
            this.lblPort = new Label();
            this.chkSsl = new CheckBox();
            this.grpLogin = new GroupBox();
            this.chkLogin = new CheckBox();
            this.txtPassword = new TextBox();
            this.lblPassword = new Label();
            this.txtUser = new TextBox();
            this.lblUser = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.grpServer.SuspendLayout();
            ((ISupportInitialize)this.numPort).BeginInit();
            this.grpLogin.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            this.grpServer.Controls.Add(this.numPort);
            this.grpServer.Controls.Add(this.cboPriority);
            this.grpServer.Controls.Add(this.lblPriority);
            this.grpServer.Controls.Add(this.lblConnections);
            this.grpServer.Controls.Add(this.cboConnections);
            this.grpServer.Controls.Add(this.lblName);
            this.grpServer.Controls.Add(this.txtName);
            this.grpServer.Controls.Add(this.lblHost);
            this.grpServer.Controls.Add(this.txtHost);
            this.grpServer.Controls.Add(this.lblPort);
            this.grpServer.Controls.Add(this.chkSsl);
            resources.ApplyResources(this.grpServer, StringTable.CFrA7zMD9sS(34180));
            this.grpServer.Name = StringTable.CFrA7zMD9sS(34180);
            this.grpServer.TabStop = false;
            resources.ApplyResources(this.numPort, StringTable.CFrA7zMD9sS(76570));
            this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPort.Name = StringTable.CFrA7zMD9sS(76570);
            this.numPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPort.Validating += new CancelEventHandler(this.numPort_Validating);
            this.numPort.Validated += new EventHandler(this.numPort_Validated);
            this.cboPriority.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPriority.FormattingEnabled = true;
            resources.ApplyResources(this.cboPriority, StringTable.CFrA7zMD9sS(76588));
            this.cboPriority.Name = StringTable.CFrA7zMD9sS(76588);
            resources.ApplyResources(this.lblPriority, StringTable.CFrA7zMD9sS(33944));
            this.lblPriority.Name = StringTable.CFrA7zMD9sS(33944);
            resources.ApplyResources(this.lblConnections, StringTable.CFrA7zMD9sS(33992));
            this.lblConnections.Name = StringTable.CFrA7zMD9sS(33992);
            this.cboConnections.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboConnections.FormattingEnabled = true;
            resources.ApplyResources(this.cboConnections, StringTable.CFrA7zMD9sS(76612));
            this.cboConnections.Name = StringTable.CFrA7zMD9sS(76612);
            resources.ApplyResources(this.lblName, StringTable.CFrA7zMD9sS(32632));
            this.lblName.Name = StringTable.CFrA7zMD9sS(32632);
            resources.ApplyResources(this.txtName, StringTable.CFrA7zMD9sS(76642));
            this.txtName.Name = StringTable.CFrA7zMD9sS(76642);
            this.txtName.Validating += new CancelEventHandler(this.txtName_Validating);
            this.txtName.Validated += new EventHandler(this.txtName_Validated);
            resources.ApplyResources(this.lblHost, StringTable.CFrA7zMD9sS(30042));
            this.lblHost.Name = StringTable.CFrA7zMD9sS(30042);
            resources.ApplyResources(this.txtHost, StringTable.CFrA7zMD9sS(76672));
            this.txtHost.Name = StringTable.CFrA7zMD9sS(76672);
            this.txtHost.Validating += new CancelEventHandler(this.txtHost_Validating);
            this.txtHost.Validated += new EventHandler(this.txtHost_Validated);
            resources.ApplyResources(this.lblPort, StringTable.CFrA7zMD9sS(30058));
            this.lblPort.Name = StringTable.CFrA7zMD9sS(30058);
            resources.ApplyResources(this.chkSsl, StringTable.CFrA7zMD9sS(76708));
            this.chkSsl.Name = StringTable.CFrA7zMD9sS(76708);
            this.chkSsl.UseVisualStyleBackColor = true;
            this.chkSsl.CheckedChanged += new EventHandler(this.chkSsl_CheckedChanged);
            this.grpLogin.Controls.Add(this.chkLogin);
            this.grpLogin.Controls.Add(this.txtPassword);
            this.grpLogin.Controls.Add(this.lblPassword);
            this.grpLogin.Controls.Add(this.txtUser);
            this.grpLogin.Controls.Add(this.lblUser);
            resources.ApplyResources(this.grpLogin, StringTable.CFrA7zMD9sS(73972));
            this.grpLogin.Name = StringTable.CFrA7zMD9sS(73972);
            this.grpLogin.TabStop = false;
            resources.ApplyResources(this.chkLogin, StringTable.CFrA7zMD9sS(76728));
            this.chkLogin.Name = StringTable.CFrA7zMD9sS(76728);
            this.chkLogin.UseVisualStyleBackColor = true;
            this.chkLogin.CheckedChanged += new EventHandler(this.chkLogin_CheckedChanged);
            resources.ApplyResources(this.txtPassword, StringTable.CFrA7zMD9sS(32696));
            this.txtPassword.Name = StringTable.CFrA7zMD9sS(32696);
            this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
            resources.ApplyResources(this.lblPassword, StringTable.CFrA7zMD9sS(34040));
            this.lblPassword.Name = StringTable.CFrA7zMD9sS(34040);
            resources.ApplyResources(this.txtUser, StringTable.CFrA7zMD9sS(76762));
            this.txtUser.Name = StringTable.CFrA7zMD9sS(76762);
            this.txtUser.TextChanged += new EventHandler(this.txtUser_TextChanged);
            resources.ApplyResources(this.lblUser, StringTable.CFrA7zMD9sS(34070));
            this.lblUser.Name = StringTable.CFrA7zMD9sS(34070);
            resources.ApplyResources(this.btnOk, StringTable.CFrA7zMD9sS(74734));
            this.btnOk.Name = StringTable.CFrA7zMD9sS(74734);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            resources.ApplyResources(this.btnCancel, StringTable.CFrA7zMD9sS(13284));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = StringTable.CFrA7zMD9sS(13284);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this, StringTable.CFrA7zMD9sS(13332));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpLogin);
            this.Controls.Add(this.grpServer);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.CFrA7zMD9sS(76788);
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            ((ISupportInitialize)this.numPort).EndInit();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
        }
    }
}
