using System;
using System.Drawing;
using Microsoft.Win32;

namespace Configuration2
{
	/// <summary>
	/// The program's settings bag: one instance per process, loaded from the user's registry key on first use
	/// and written back by <see cref="SettingsStore.Save"/>.
	/// </summary>
	public class AppSettings
	{
		private static readonly object syncRoot = new object();
		private static AppSettings current;

		// Downloads
		public string DL_Folder { get; set; } = "";
		public string DL_TEMP_Folder { get; set; } = "";
		public string DL_Watch_Folder { get; set; } = "";
		public bool DL_Watch_Folder_Enabled { get; set; }
		public bool DL_ShutdownPC { get; set; }
		public int DL_Min_Free_Space { get; set; } = 500;
		public int DL_Min_Free_Space_Unit { get; set; }
		public int DL_QueueSaveInterval { get; set; } = 60;
		public bool DL_Folder_Always_Ask { get; set; }
		public bool DL_Delete_Rars { get; set; } = true;
		public bool DL_Delete_Pars { get; set; } = true;
		public bool DL_AutoRepair { get; set; } = true;
		public bool DL_AutoExtract { get; set; } = true;
		public bool DL_PauseOnCorruption { get; set; }
		public int PAR_MaxThreads { get; set; } = Environment.ProcessorCount;

		// News server
		public string Usenet_BTUser { get; set; } = "";
		public string Usenet_BTPwd { get; set; } = "";
		public int Usenet_BTConn { get; set; } = 10;
		public int Usenet_BTPort { get; set; } = 119;
		public bool Usenet_BTSSL { get; set; }
		public long Usenet_BTDlBytes { get; set; }
		public int Usenet_Region { get; set; }
		public string Usenet_Addr { get; set; } = "";
		public int Usenet_Port { get; set; } = 119;
		public bool Usenet_SSL { get; set; }
		public int Usenet_Conn { get; set; } = 10;

		// Player, program
		public bool PL_Auto_Play_Downloads { get; set; } = true;
		public bool PL_Auto_Open_Nfos { get; set; }
		public bool PR_Check_NZB_Association { get; set; } = true;
		public bool Gen_PeriodicUpdateCheck { get; set; } = true;

		// Main window
		public string[] main_MRU_NZBs { get; set; }
		public string[] main_MRU_Files { get; set; }
		public string[] main_MRU_Folders { get; set; }
		public string[] main_MRU_RARP { get; set; }
		public bool mainStorePwds { get; set; }
		public Size main_Size { get; set; } = new Size(1024, 700);
		public Point main_Location { get; set; } = new Point(50, 50);
		public int main_FormWindowState { get; set; }
		public bool main_PlaylistPane { get; set; } = true;
		public string main_Search_Provider { get; set; } = "";
		public string SpeedLimit { get; set; } = Resources2.ResourceStrings.GetString2(92926);
		public string UserSpeedLimit { get; set; } = "";
		public int UI_DisplayUnit { get; set; }
		public string Open_File_Folder { get; set; } = "";
		public string NZB_Folder { get; set; } = "";
		public string Culture { get; set; } = "";
		public int GuiMode { get; set; }
		public bool Streaming { get; set; } = true;
		public bool AdvStreaming { get; set; }
		public bool AutoStart { get; set; }
		public bool EnableDLFreeSpaceAlert { get; set; } = true;
		public bool App_Crash { get; set; }

		/// <summary>The same setting as <see cref="AutoStart"/>.</summary>
		public bool fnlPoUVGfNF
		{
			get { return AutoStart; }
			set { AutoStart = value; }
		}

		/// <summary>The same setting as <see cref="EnableDLFreeSpaceAlert"/>.</summary>
		public bool vBBPot6M8n3
		{
			get { return EnableDLFreeSpaceAlert; }
			set { EnableDLFreeSpaceAlert = value; }
		}

		/// <summary>
		/// The settings of this process, loaded from the registry key (hidden id 94368) on first use.
		/// </summary>
		public static AppSettings Load()
		{
			lock (syncRoot)
			{
				if (current == null)
				{
					AppSettings settings = new AppSettings();
					try
					{
						using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Resources2.ResourceStrings.GetString2(94368)))
						{
							if (key != null)
								SettingsStore.Load(settings, key);
						}
					}
					catch (Exception)
					{
					}
					current = settings;
				}
				return current;
			}
		}

		public static AppSettings GetCurrent()
		{
			return Load();
		}

		public static AppSettings GetInstance()
		{
			return Load();
		}

		public static AppSettings jhfPogXAcbk()
		{
			return Load();
		}

		/// <summary>
		/// Writes these settings at once under the given registry key of the current user.
		/// </summary>
		public void dH7PoOfjLQP(string keyName)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
			{
				SettingsStore.Save(this, key);
			}
		}
	}
}
