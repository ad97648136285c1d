using System;
using System.Drawing;
using System.Windows.Forms;
using ConnectionForms;
using NewsServers;

namespace MPlayer.Preferences
{
	/// <summary>
	/// The preferences: download folders and post-processing, free-space alert, player and program options,
	/// and the news server, edited in the server dialog. Each field is named after the setting it edits.
	/// OK writes the fields back into the settings; the caller saves and applies them.
	/// </summary>
	public class Preferences : Form
	{
		private readonly Configuration2.AppSettings settings;
		private readonly TableLayoutPanel table;
		private readonly TextBox downloadFolder;
		private readonly CheckBox alwaysAsk;
		private readonly TextBox tempFolder;
		private readonly TextBox watchFolder;
		private readonly CheckBox watchEnabled;
		private readonly CheckBox autoRepair;
		private readonly CheckBox autoExtract;
		private readonly CheckBox deleteRars;
		private readonly CheckBox deletePars;
		private readonly CheckBox pauseOnCorruption;
		private readonly NumericUpDown minFreeSpace;
		private readonly ComboBox minFreeSpaceUnit;
		private readonly CheckBox autoPlay;
		private readonly CheckBox autoOpenNfos;
		private readonly CheckBox checkAssociation;
		private readonly CheckBox periodicUpdateCheck;
		private readonly CheckBox storePasswords;
		private readonly Label server;
		private ConfigEntry serverEntry;

		/// <summary>Raised when the user asks for information about the news-server provider.</summary>
		public event EventHandler InfoRequested;

		public Preferences(Configuration2.AppSettings settings)
		{
			this.settings = settings;
			Text = AppInfo.AppSettings.AppName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 560);

			table = new TableLayoutPanel { Dock = DockStyle.Top, Height = 510, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			downloadFolder = AddFolder("DL_Folder", settings.DL_Folder);
			alwaysAsk = AddCheck("DL_Folder_Always_Ask", settings.DL_Folder_Always_Ask);
			tempFolder = AddFolder("DL_TEMP_Folder", settings.DL_TEMP_Folder);
			watchFolder = AddFolder("DL_Watch_Folder", settings.DL_Watch_Folder);
			watchEnabled = AddCheck("DL_Watch_Folder_Enabled", settings.DL_Watch_Folder_Enabled);
			autoRepair = AddCheck("DL_AutoRepair", settings.DL_AutoRepair);
			autoExtract = AddCheck("DL_AutoExtract", settings.DL_AutoExtract);
			deleteRars = AddCheck("DL_Delete_Rars", settings.DL_Delete_Rars);
			deletePars = AddCheck("DL_Delete_Pars", settings.DL_Delete_Pars);
			pauseOnCorruption = AddCheck("DL_PauseOnCorruption", settings.DL_PauseOnCorruption);
			minFreeSpace = new NumericUpDown { Minimum = 0, Maximum = 1000000, Value = Math.Max(0, settings.DL_Min_Free_Space), Width = 100 };
			AddRow("DL_Min_Free_Space", minFreeSpace);
			minFreeSpaceUnit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
			minFreeSpaceUnit.Items.AddRange(new object[] { "MB", "GB" });
			minFreeSpaceUnit.SelectedIndex = settings.DL_Min_Free_Space_Unit == 1 ? 1 : 0;
			AddRow("DL_Min_Free_Space_Unit", minFreeSpaceUnit);
			autoPlay = AddCheck("PL_Auto_Play_Downloads", settings.PL_Auto_Play_Downloads);
			autoOpenNfos = AddCheck("PL_Auto_Open_Nfos", settings.PL_Auto_Open_Nfos);
			checkAssociation = AddCheck("PR_Check_NZB_Association", settings.PR_Check_NZB_Association);
			periodicUpdateCheck = AddCheck("Gen_PeriodicUpdateCheck", settings.Gen_PeriodicUpdateCheck);
			storePasswords = AddCheck("mainStorePwds", settings.mainStorePwds);

			serverEntry = new ConfigEntry(settings.Usenet_Addr, null, settings.Usenet_Port, !string.IsNullOrEmpty(settings.Usenet_BTUser), settings.Usenet_BTUser, settings.Usenet_BTPwd, settings.Usenet_Conn, settings.Usenet_SSL, true, 1, settings.Usenet_Addr, settings.Usenet_BTDlBytes, false);
			server = new Label { AutoSize = true };
			Button serverButton = new Button { Text = "...", Width = 40 };
			serverButton.Click += delegate { EditServer(); };
			Button infoButton = new Button { Text = "?", Width = 40 };
			infoButton.Click += delegate
			{
				if (InfoRequested != null)
					InfoRequested(this, EventArgs.Empty);
			};
			FlowLayoutPanel serverRow = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			serverRow.Controls.AddRange(new Control[] { server, serverButton, infoButton });
			AddRow("Usenet_Addr", serverRow);
			ShowServer();

			Button okButton = new Button { Text = "OK", Bounds = new Rectangle(344, 524, 80, 26) };
			okButton.Click += delegate
			{
				Apply();
				DialogResult = DialogResult.OK;
			};
			Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(432, 524, 80, 26) };
			AcceptButton = okButton;
			CancelButton = cancelButton;
			Controls.Add(table);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
		}

		/// <summary>The news server as edited (the server dialog's result).</summary>
		public ConfigEntry Server
		{
			get { return serverEntry; }
			set
			{
				serverEntry = value;
				ShowServer();
			}
		}

		private void AddRow(string name, Control control)
		{
			table.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left });
			control.Anchor = AnchorStyles.Left;
			table.Controls.Add(control);
		}

		private CheckBox AddCheck(string name, bool value)
		{
			CheckBox box = new CheckBox { Checked = value, AutoSize = true };
			AddRow(name, box);
			return box;
		}

		private TextBox AddFolder(string name, string value)
		{
			TextBox box = new TextBox { Text = value ?? "", Width = 240 };
			Button browse = new Button { Text = "...", Width = 30 };
			browse.Click += delegate
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = box.Text })
				{
					if (dialog.ShowDialog(this) == DialogResult.OK)
						box.Text = dialog.SelectedPath;
				}
			};
			FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			row.Controls.AddRange(new Control[] { box, browse });
			AddRow(name, row);
			return box;
		}

		private void ShowServer()
		{
			server.Text = string.Format("{0}:{1}{2}", serverEntry.Address, serverEntry.Port, serverEntry.SSL ? " SSL" : "");
		}

		/// <summary>Opens the server dialog on the news server; OK takes its result.</summary>
		private void EditServer()
		{
			using (ConnectionDialog dialog = new ConnectionDialog(serverEntry))
			{
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.Result != null)
					Server = dialog.Result;
			}
		}

		/// <summary>Writes the fields into the settings.</summary>
		public void Apply()
		{
			settings.DL_Folder = downloadFolder.Text.Trim();
			settings.DL_Folder_Always_Ask = alwaysAsk.Checked;
			settings.DL_TEMP_Folder = tempFolder.Text.Trim();
			settings.DL_Watch_Folder = watchFolder.Text.Trim();
			settings.DL_Watch_Folder_Enabled = watchEnabled.Checked;
			settings.DL_AutoRepair = autoRepair.Checked;
			settings.DL_AutoExtract = autoExtract.Checked;
			settings.DL_Delete_Rars = deleteRars.Checked;
			settings.DL_Delete_Pars = deletePars.Checked;
			settings.DL_PauseOnCorruption = pauseOnCorruption.Checked;
			settings.DL_Min_Free_Space = (int)minFreeSpace.Value;
			settings.DL_Min_Free_Space_Unit = minFreeSpaceUnit.SelectedIndex;
			settings.PL_Auto_Play_Downloads = autoPlay.Checked;
			settings.PL_Auto_Open_Nfos = autoOpenNfos.Checked;
			settings.PR_Check_NZB_Association = checkAssociation.Checked;
			settings.Gen_PeriodicUpdateCheck = periodicUpdateCheck.Checked;
			settings.mainStorePwds = storePasswords.Checked;
			settings.Usenet_Addr = serverEntry.Address;
			settings.Usenet_Port = serverEntry.Port;
			settings.Usenet_SSL = serverEntry.SSL;
			settings.Usenet_Conn = serverEntry.Connections;
			settings.Usenet_BTUser = serverEntry.User;
			settings.Usenet_BTPwd = serverEntry.Password;
			settings.Usenet_BTPort = serverEntry.Port;
			settings.Usenet_BTSSL = serverEntry.SSL;
			settings.Usenet_BTConn = serverEntry.Connections;
		}
	}
}
