/*
 * Reads device settings into a Windows Forms tab page set: autorun entries come from an
 * AutoRun.inf text file at the root, and movie, music, capture and camera options come from values
 * under GALVEFEN in the current user's registry hive. Each loader reads one key at a time through
 * RegistryTool.LoadConfig, often presets a control to a default, and then lets a parsed value
 * override it. A failed parse or an out-of-range value is swallowed by an empty catch, so the
 * preset or designer value stays. Streaming options have no controls of their own and land in int
 * fields, which getAndAddCamData updates. The soft-key checkbox writes its registry value as soon
 * as its state changes, and the close menu item saves touch calibration before closing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Galvefen;

namespace UtilMain
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The loader methods write registry and file values into these controls; a control whose
		/// key is missing or unreadable keeps whatever value it already holds.
		/// </summary>
		private System.Windows.Forms.Button button_Close;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown numericUpDown3;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown numericUpDown4;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TabPage tabPageRecovery;
		private System.Windows.Forms.CheckBox checkBox_CheckNandFlash;
		private System.Windows.Forms.CheckBox checkBox_UseAutoRecoverySDImage;
		private Galvefen.Control.GroupBox groupBox9;
        private System.Windows.Forms.TabPage tabCammanager;
		private System.Windows.Forms.Button button_StreamingSetting;
		private System.Windows.Forms.CheckBox checkBox_UseStreaming;
		private System.Windows.Forms.CheckBox checkBox_ImageSavingTest;
		private System.Windows.Forms.CheckBox checkBox_UsePalCamera;
		private System.Windows.Forms.NumericUpDown numericUpDown_MaxCameraSavingTime;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.NumericUpDown numericUpDown_ChChangeInterval;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox checkBox_ValidCH4;
		private System.Windows.Forms.CheckBox checkBox_ValidCH3;
		private System.Windows.Forms.CheckBox checkBox_ValidCH2;
		private System.Windows.Forms.CheckBox checkBox_ValidCH1;
		private System.Windows.Forms.CheckBox checkBox_CaptureCameraData;
		private System.Windows.Forms.ComboBox comboBox_StartCH;
        private System.Windows.Forms.ComboBox comboBox_SavingDrive;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox checkBox_AutoChannelChange;
        private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button button_CamManager;
		private System.Windows.Forms.CheckBox checkBox_CamTopMost;
		private System.Windows.Forms.CheckBox checkBox_CamButtonShow;
		private System.Windows.Forms.NumericUpDown numericUpDown_CamHeight;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown numericUpDown_CamWidth;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown numericUpDown_CamStartY;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown numericUpDown_CamStartX;
		private System.Windows.Forms.Label label9;
		private Galvefen.Control.GroupBox groupBox_ValidCH;
		private Galvefen.Control.GroupBox groupBox_Streaming;
		private System.Windows.Forms.TabPage tabVncCapture;
        private System.Windows.Forms.Button button_RunRotator;
		private System.Windows.Forms.CheckBox checkBox_SavingFormat;
        private System.Windows.Forms.Button button_RunScreenCaptureExe;
		private System.Windows.Forms.TextBox textBox_SavingFolder;
        private System.Windows.Forms.Label label_OpenFileName;
        private System.Windows.Forms.Button button_RunVncServer;
        private System.Windows.Forms.Button button_VncServerConfig;
		private Galvefen.Control.GroupBox groupBox_ScreenCapture;
		private Galvefen.Control.GroupBox groupBox_VncServer;
		private Galvefen.Control.GroupBox groupBox5;
		private System.Windows.Forms.TabPage TabEtc;
		private System.Windows.Forms.NumericUpDown numericUpDown_ScreenSaveWaitTime;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckBox checkBox_UseScreenSaver;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.NumericUpDown numericUpDown_BackLightLevel;
		private System.Windows.Forms.Button button_LCD_BackLight_OnOffTest;
		private System.Windows.Forms.Button button_DisplayReset;
		private System.Windows.Forms.Button button_SaveCalData;
		private System.Windows.Forms.Button button_TouchCalibration;
		private System.Windows.Forms.Button button_PowerReset;
		private Galvefen.Control.GroupBox groupBox3;
		private Galvefen.Control.GroupBox groupBox4;
		private System.Windows.Forms.TabPage tabMusic;
		private System.Windows.Forms.Button button_RunRecordProgram;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox comboBox_EqualizerMode;
		private System.Windows.Forms.ComboBox comboBox_RepeatMode;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDown_VolumeMusic;
		private System.Windows.Forms.CheckBox checkBox_AutoPlaying;
		private System.Windows.Forms.Button button_SaveMusicOption;
		private System.Windows.Forms.Button button_MusicPlay;
		private System.Windows.Forms.Button button_MusicAdd;
		private System.Windows.Forms.Button button_MusicEdit;
		private System.Windows.Forms.Button button_MusicDelete;
		private System.Windows.Forms.ListView listView_MusicFile;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.TabPage tabMovieOption;
		private System.Windows.Forms.CheckBox checkBox_MovieTopMost;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUpDown_Volume;
		private System.Windows.Forms.Button button_SaveMovieOption;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDown_MovieHeight;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDown_MovieWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDown_StartMovieY;
		private System.Windows.Forms.CheckBox checkBox_UseFullWindowMode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown_StartMovieX;
		private System.Windows.Forms.CheckBox checkBox_Repeat;
		private Galvefen.Control.GroupBox groupBox1;
		private System.Windows.Forms.TabPage tabMovie;
		private System.Windows.Forms.Button button_PlaySelectedMovie;
		private System.Windows.Forms.Button button_SaveAndPlay;
		private System.Windows.Forms.Button button_MovieAdd;
		private System.Windows.Forms.Button button_MovieEdit;
		private System.Windows.Forms.Button button_MovieDelete;
		private System.Windows.Forms.ListView listView_MovieFile;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.TabPage tabSoftKey;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.NumericUpDown numericUpDown_TimeSyncPeriod;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox checkBox_UseNetworkTimeSync;
		private System.Windows.Forms.Button button_FontSetting;
		private System.Windows.Forms.NumericUpDown numericUpDown_FtpIdleTimeOut;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox textBox_DefaultFtpPassword;
		private System.Windows.Forms.TextBox textBox_DefaultFtpUser;
		private System.Windows.Forms.TextBox textBox_DefaultFtpFolder;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.CheckBox checkBox_UseFtpEnabled;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.CheckBox checkBox_AllowAnonymousVroots;
		private System.Windows.Forms.CheckBox checkBox_UploadAnonymousUser;
		private System.Windows.Forms.CheckBox checkBox_AllowAnonymousUser;
		private System.Windows.Forms.Button button_UI_LANGUAGE_POWER_RESET;
		private System.Windows.Forms.Button button_ChangeKeySize;
		private System.Windows.Forms.CheckBox checkBox_TurnOff_AutoDeploy_SoftKey;
		private Galvefen.Control.GroupBox groupBox2;
		private System.Windows.Forms.TabPage tabAutoRun;
		private System.Windows.Forms.ListView listView_AutoRun;
		private System.Windows.Forms.ColumnHeader AutoRun;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button button_AutoRun_Add;
		private System.Windows.Forms.Button button_SaveToInfFile;
		private System.Windows.Forms.Button button_AutoRun_Edit;
		private System.Windows.Forms.Button button_AutoRun_Delete;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageEthernet;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.NumericUpDown numericUpDown_DefaultZigBeeComPort;
		private System.Windows.Forms.CheckBox checkBox_UseCP210x_ZigBeeModule;
		private Galvefen.Control.GroupBox groupBox8;
		private System.Windows.Forms.CheckBox checkBox_UseAx88772B_C;
		private System.Windows.Forms.CheckBox checkBox_UseFTDI_USBConverter;
		private System.Windows.Forms.RadioButton radioButton_100mAdvertiseMode;
		private System.Windows.Forms.RadioButton radioButton_1GAdvertiseMode;
		private Galvefen.Control.GroupBox groupBox_Ethernet;
		private Galvefen.Control.GroupBox groupBox6;
		private Galvefen.Control.GroupBox groupBox7;
        private System.Windows.Forms.Button button_RunReverySetting;
        private System.Windows.Forms.Label label_RecoveryExplain1;
        private System.Windows.Forms.Label label_RecoveryExplain2;
        private System.Windows.Forms.Label label_RecoveryExplain3;
        private System.Windows.Forms.Label label_RecoveryExplain4;
        private CheckBox checkBox_RetryPowerDownDuringRecovery;

		bool bAutoRunDataChanged = false;
		bool bMovieDataChanged = false;
		bool bMusicDataChanged = false;
		bool bTouchDataChanged = false;
		bool bCaptureDataChanged = false;
		bool bCamDataChanged = false;
		bool bFtpDataChanged = false;

		bool bBackLightAndLcdOff = false;
		bool bLcdOffOldValue = false;

		bool bOldNetworkTimeSync = false;
		bool bOldFtdiUsbConverter = false;
		bool bOldAsix88772Converter = false;
		bool bOldCP210x_ZigBeeModule = false;
        bool bOldAutoRecoverySDImage = false;
        bool bOldCheckNandFlash = false;
        bool bOldCheckPowerOffDuringRecovery = false;

		/// <summary>
		/// The product is 24 * 60 * 14 = 20160.
		/// </summary>
		decimal nOldNetworkTimeSync = 24 * 60 * 14;
		decimal nLcdOffTimeOldValue = 0;
		
		/// <summary>
		/// getAndAddCamData replaces these four defaults from the Camera key, each with its own
		/// rule: a stored port of 70000 falls back to 7700, a wait time of 5000 is cut to 1000, any
		/// capture type but 1 becomes 0, and a rate of 2 is raised to 5.
		/// </summary>
		int nStreamingServicePort = 7700;		// default service port
		int nStreamingWaitTime = 20;			// default wait time(ms)
		int nStreamingCaptureType = 0;			// 0:optimized compressed image 1:compressed image
		int nStreamingCompressRate = 85;		// jpeg compress rate(5~100)
		int nOldAdvertiseMode = 1;             // 0:100M , 1:1GM

		int nOldZigBeeComPort = 8;

		bool bInitBackLight = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Native entry point in ntlmssp.dll that takes a user name and a password and returns a
		/// bool.
		/// </summary>
		[DllImport("ntlmssp.dll")]
		static extern private bool NTLMSetUserInfo(string user, string password);

		/// <summary>
		/// Only builds the controls; none of the loader methods below is called from here.
		/// </summary>
		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Touch calibration is saved, with false as its argument, before Close, so the save runs
		/// while the form is still open.
		/// </summary>
		private void menuItemFileClose_Click(object sender, System.EventArgs e)
		{
			saveTouchCalibrationData(false);
			Close();
		}

		/// <summary>
		/// Writes TurnOffAutoDeploy through RegistryTool.SaveConfig under the current user's
		/// ControlPanel and SIP names on every state change: 1 when checked, 0 when cleared.
		/// </summary>
		private void checkBox_TurnOff_AutoDeploy_SoftKey_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (checkBox_TurnOff_AutoDeploy_SoftKey.Checked)
			{
				RegistryTool.SaveConfig(Registry.CurrentUser, @"ControlPanel", @"SIP", @"TurnOffAutoDeploy", 1);
			}
			else
			{
				RegistryTool.SaveConfig(Registry.CurrentUser, @"ControlPanel", @"SIP", @"TurnOffAutoDeploy", 0);
			}
		}

		/// <summary>
		/// Builds one autorun row with four columns: section label, Open target, CmdLine and Sleep.
		/// A missing key still adds an empty subitem, so every row has the same column count and
		/// the columns stay aligned.
		/// </summary>
		private void addOneListViewItem(string runStr, string openStr, string cmdStr, string sleepStr, bool bCmdFlag, bool bSleepFlag)
		{
			ListViewItem itm = new ListViewItem(runStr);
			itm.SubItems.Add(openStr);
			// The flags matter because the parser does not clear cmdStr or sleepStr between
			// sections; without them a section lacking CmdLine= would show the previous section's
			// command line.
			if (bCmdFlag)
				itm.SubItems.Add(cmdStr);
			else
				itm.SubItems.Add("");
			if (bSleepFlag)
				itm.SubItems.Add(sleepStr);
			else
				itm.SubItems.Add("");

			listView_AutoRun.Items.Add(itm);
		}

		/// <summary>
		/// Parses AutoRun.inf line by line into listView_AutoRun. Each section header flushes the
		/// section before it, and a final check after the loop flushes the last one. A section is
		/// listed only if it had an Open= line.
		/// </summary>
		private void getAndAddAutoRunData()
		{
			// With no file the list is left as it is, and no error is shown.
			if (!File.Exists(@"\AutoRun.inf"))
				return;

			TextReader reader = new StreamReader(@"\AutoRun.inf");
			if (reader == null)
				return;

			int index = 0;
			bool openFlag = false, cmdFlag = false, sleepFlag = false;
			string line;

			string runStr = "";
			string openStr = "";
			string cmdStr = "";
			string sleepStr = "";

			while (true)
			{
				line = reader.ReadLine();
				if (line == null)
				{
					break;
				}
				
				// Case-insensitive match on the first eight characters, so "[AutoRun]",
				// "[autorun2]" and "[AutoRun7]" all count as headers. A line shorter than eight
				// characters never matches.
				if (string.Compare(line, 0, "[AutoRun", 0, 8, true) == 0)
				{
					// A section without Open= is dropped here, together with any CmdLine= or
					// Sleep= it had.
					if (openFlag)
						addOneListViewItem(runStr, openStr, cmdStr, sleepStr, cmdFlag, sleepFlag);
					// Flags are reset before the limit check, so the flush after the loop cannot
					// add the last section a second time.
					openFlag = false; cmdFlag = false; sleepFlag = false;
					// At most ten sections are read. The check runs after the previous entry is
					// flushed, so the tenth section is still added, and reading stops at the
					// eleventh header (its flags already reset, so the tenth is not added twice).
					if (index >= 10)
						break;

					// Labels come from a running count, not from the header text: a file with the
					// headers [AutoRun] and [AutoRun5] shows the rows "[AutoRun]" and
					// "[AutoRun2]".
					if ( index == 0 )
						runStr = "[AutoRun]";
					else
						runStr = string.Format("[AutoRun{0}]", index+1);

					index++;
				}
				else
				{
					// Key lines are matched on a case-insensitive prefix. Each value is the rest
					// of the line after the prefix, with no trimming, so "Open=app.exe" gives
					// "app.exe".
					if (string.Compare(line, 0, "Open=", 0, 5, true) == 0)
					{
						// The first Open= in a section wins; a repeat skips the rest of the loop
						// body and goes to the next line.
						if (openFlag)
							continue;

						openFlag = true;
						openStr = line.Substring(5);
					}
					// Same rule as Open=, with the eight-character "CmdLine=" prefix.
					if (string.Compare(line, 0, "CmdLine=", 0, 8, true) == 0)
					{
						if (cmdFlag)
							continue;

						cmdFlag = true;
						cmdStr = line.Substring(8);
					}
					// Same rule again for the six-character "Sleep=" prefix. A line can match only
					// one of the three prefixes, so the separate ifs act like an else-if chain.
					if (string.Compare(line, 0, "Sleep=", 0, 6, true) == 0)
					{
						if (sleepFlag)
							continue;

						sleepFlag = true;
						sleepStr = line.Substring(6);
					}
				}
			}

			// Check whether last data is written.
			if (openFlag)
				addOneListViewItem(runStr, openStr, cmdStr, sleepStr, cmdFlag, sleepFlag);
			// The reader is closed only on this path after the loop completes.
			reader.Close();
		}

		/// <summary>
		/// Fills the movie list and the movie option controls from the Movie registry values. Keys
		/// filename0 to filename99 are scanned, and empty ones are skipped.
		/// </summary>
		private void getAndAddMovieFile()
		{
			int index;
			int nNumber = 0;
			string aa = "";
			string bb = "";

			for (index=0; index<100; index++)
			{
				bb = string.Format("filename{0}", index);
				aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
				if ( aa == "" )
					continue;

				// Row numbers are compacted rather than taken from the key index: if only
				// filename0 and filename5 exist, the rows are numbered 1 and 2.
				nNumber++;
				ListViewItem itm = new ListViewItem(nNumber.ToString());
				itm.SubItems.Add(aa);

				listView_MovieFile.Items.Add(itm);
			}

			bb = string.Format("Volume");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			// Preset to 7 so that a missing or unparsable Volume leaves 7. A number outside the
			// control's Minimum and Maximum makes the Value setter throw, and the catch keeps 7.
			numericUpDown_Volume.Value = 7;
			if ( aa != "" )
			{
				try
				{
					numericUpDown_Volume.Value = Convert.ToDecimal(aa);
				} catch {}
			}

			bb = string.Format("RepeatMode");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			if ( aa != "" )
			{
				try
				{
					// Only a stored 1 checks the box. Any other value leaves the checkbox in its
					// current state rather than clearing it; TopMost below works the same way.
					if (Convert.ToInt32(aa) == 1){
						checkBox_Repeat.Checked = true;
					}
				} catch {}
			}

			bb = string.Format("TopMost");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1){
						checkBox_MovieTopMost.Checked = true;
					}
				} catch {}
			}

			bb = string.Format("DisplayMode");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			// DisplayMode defaults to checked. Any parsed number other than 1 clears it, while
			// text that cannot be parsed leaves it checked.
			checkBox_UseFullWindowMode.Checked = true;
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1){
						checkBox_UseFullWindowMode.Checked = true;
					}
					else{
						checkBox_UseFullWindowMode.Checked = false;
					}
				} catch {}
			}

			// The position and size values have no preset; a failed parse or an out-of-range
			// number keeps the control's current value.
			bb = string.Format("StartX");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_StartMovieX.Value = Convert.ToInt32(aa);
				} catch {}
			}

			bb = string.Format("StartY");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_StartMovieY.Value = Convert.ToInt32(aa);
				} catch {}
			}

			bb = string.Format("Width");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_MovieWidth.Value = Convert.ToInt32(aa);
				} catch {}
			}

			bb = string.Format("Height");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Movie", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_MovieHeight.Value = Convert.ToInt32(aa);
				} catch {}
			}
		}

		/// <summary>
		/// Same loading scheme as the movie loader, for the Music values, with AutoStart and two
		/// combo box indexes in place of the display options.
		/// </summary>
		private void getAndAddMusicFile()
		{
			int index;
			int nNumber = 0;
			string aa = "";
			string bb = "";

			for (index=0; index<100; index++)
			{
				bb = string.Format("filename{0}", index);
				aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Music", bb, "");
				if ( aa == "" )
					continue;

				// nNumber counts list rows here and is reused below to hold the parsed combo
				// indexes.
				nNumber++;
				ListViewItem itm = new ListViewItem(nNumber.ToString());
				itm.SubItems.Add(aa);

				listView_MusicFile.Items.Add(itm);
			}

			bb = string.Format("Volume");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Music", bb, "");
			numericUpDown_VolumeMusic.Value = 7;
			if ( aa != "" )
			{
				try
				{
					numericUpDown_VolumeMusic.Value = Convert.ToDecimal(aa);
				} catch {}
			}

			bb = string.Format("AutoStart");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Music", bb, "");
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
					{
						checkBox_AutoPlaying.Checked = true;
					}
				} catch {}
			}

			bb = string.Format("RepeatMode");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Music", bb, "");
			// RepeatMode must be 0 to 2. A stored 3 or -1 falls back to index 0, and text that
			// cannot be parsed leaves the preset 0.
			comboBox_RepeatMode.SelectedIndex = (int) 0;
			if ( aa != "" )
			{
				try
				{
					nNumber = Convert.ToInt32(aa);
					if (nNumber < 0 || nNumber > 2)
						nNumber = 0;
					comboBox_RepeatMode.SelectedIndex = (int) nNumber;
				} catch {}
			}

			bb = string.Format("EQMode");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Music", bb, "");
			// EQMode accepts 0 to 5 by the same rule. If the combo box holds fewer items than the
			// index, the SelectedIndex setter throws and the preset 0 remains.
			comboBox_EqualizerMode.SelectedIndex = (int) 0;
			if ( aa != "" )
			{
				try
				{
					nNumber = Convert.ToInt32(aa);
					if (nNumber < 0 || nNumber > 5)
						nNumber = 0;
					comboBox_EqualizerMode.SelectedIndex = (int) nNumber;
				} catch {}
			}
		}

		/// <summary>
		/// Reads only SaveFormat from the Capture values; a stored 1 checks checkBox_SavingFormat,
		/// and anything else leaves it unchanged.
		/// </summary>
		private void getAndAddCaptureData()
		{
			string aa = "";
			string bb = "";

			bb = string.Format("SaveFormat");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Capture", bb, "");
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
						checkBox_SavingFormat.Checked = true;
				} catch {}
			}
		}

		/// <summary>
		/// Loads every Camera value into the camera controls and the four streaming fields. Each
		/// key follows the preset-then-override pattern, but the range rules differ from key to
		/// key.
		/// </summary>
		private void getAndAddCamData()
		{
			string aa = "";
			string bb = "";
			int value;

			bb = string.Format("DisplayMode");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
					{
						checkBox_CamButtonShow.Checked = true;
					}
				} catch {}
			}
			// TopMost defaults to checked, and only an explicit 0 clears it; any other number
			// keeps it checked.
			bb = string.Format("TopMost");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			checkBox_CamTopMost.Checked = true;
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 0)
						checkBox_CamTopMost.Checked = false;
					else
						checkBox_CamTopMost.Checked = true;
				} catch {}
			}

			// SavingDrive index must be 0 to 2, otherwise index 0 is used.
			bb = string.Format("SavingDrive");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			comboBox_SavingDrive.SelectedIndex = 0;
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					if (value < 0 || value > 2) value = 0;

                    comboBox_SavingDrive.SelectedIndex = (int)value;
				} catch {}
			}

			bb = string.Format("StartX");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_CamStartX.Value = Convert.ToInt32(aa);
				} catch {}
			}
			bb = string.Format("StartY");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_CamStartY.Value = Convert.ToInt32(aa);
				} catch {}
			}
			bb = string.Format("Width");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_CamWidth.Value = Convert.ToInt32(aa);
				} catch {}
			}
			bb = string.Format("Height");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					numericUpDown_CamHeight.Value = Convert.ToInt32(aa);
				} catch {}
			}

			// AutoChange, CaptureStart, PalMode, CaptureImage and UseStream all share one rule:
			// preset unchecked, checked only by a stored 1.
			bb = string.Format("AutoChange");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			checkBox_AutoChannelChange.Checked = false;
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
						checkBox_AutoChannelChange.Checked = true;
				} catch {}
			}

			bb = string.Format("CaptureStart");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			checkBox_CaptureCameraData.Checked = false;
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
						checkBox_CaptureCameraData.Checked = true;
				} catch {}
			}

			// StartCH index must be 0 to 3, matching the four channel checkboxes, otherwise index
			// 0 is used.
			bb = string.Format("StartCH");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			comboBox_StartCH.SelectedIndex = 0;
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					if (value < 0 || value > 3) value = 0;

					comboBox_StartCH.SelectedIndex = (int) value;
				} catch {}
			}

			// An out-of-range interval is replaced by 2, not clamped: 5000 becomes 2, not 3600.
			// With no key, the control keeps its current value.
			bb = string.Format("ChangeInterval");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					if (value < 0 || value > 3600) value = 2;

					numericUpDown_ChChangeInterval.Value = (decimal) value;
				} catch {}
			}

			// UsingCH is a four-bit mask in which bit 0 is CH1 and bit 3 is CH4. For example, 5
			// (binary 0101) keeps CH1 and CH3 checked and clears CH2 and CH4. Zero or anything
			// above 15 becomes 15, so the stored value can never leave every channel cleared.
			bb = string.Format("UsingCH");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			checkBox_ValidCH1.Checked = true;
			checkBox_ValidCH2.Checked = true;
			checkBox_ValidCH3.Checked = true;
			checkBox_ValidCH4.Checked = true;
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					if (value < 1 || value > 15)
						value = 15;

					if ((value & 0x01) == 0)
						checkBox_ValidCH1.Checked = false;
					if ((value & 0x02) == 0)
						checkBox_ValidCH2.Checked = false;
					if ((value & 0x04) == 0)
						checkBox_ValidCH3.Checked = false;
					if ((value & 0x08) == 0)
						checkBox_ValidCH4.Checked = false;
				} catch {}
			}

			// Saving time outside 5 to 3600 is replaced by 60; a stored 2 gives 60, not 5.
			bb = string.Format("MaxSavingTime");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					if (value < 5 || value > 3600) value = 60;

					numericUpDown_MaxCameraSavingTime.Value = (decimal) value;
				} catch {}
			}

			bb = string.Format("PalMode");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			checkBox_UsePalCamera.Checked = false;
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
						checkBox_UsePalCamera.Checked = true;
				} catch {}
			}
			bb = string.Format("CaptureImage");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			checkBox_ImageSavingTest.Checked = false;
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
						checkBox_ImageSavingTest.Checked = true;
				} catch {}
			}
			
			bb = string.Format("UseStream");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			checkBox_UseStreaming.Checked = false;
			if ( aa != "" )
			{
				try
				{
					if (Convert.ToInt32(aa) == 1)
						checkBox_UseStreaming.Checked = true;
				} catch {}
			}

			bb = string.Format("ServicePort");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					// Ports outside 0 to 65535 go back to 7700. The result is stored in a field,
					// not a control.
					if (value < 0 || value > 65535)
						value = 7700;
					nStreamingServicePort = (int)value;
				} catch {}
			}
			
			bb = string.Format("WaitTime");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					// Unlike the keys above, the wait time is clamped to its range: 0 becomes 1,
					// and 5000 becomes 1000.
					if (value < 1)
						value = 1;
					if (value > 1000)
						value = 1000;
					nStreamingWaitTime = (int) value;
				} catch {}
			}

			bb = string.Format("CaptureType");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					// Any capture type except 1 becomes 0, including 2 or negative numbers.
					if (value != 1)
						value = 0;
					nStreamingCaptureType = (int) value;
				} catch {}
			}
			
			bb = string.Format("CompressRate");
			aa = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", "Camera", bb, "");
			if ( aa != "" )
			{
				try
				{
					value = Convert.ToInt32(aa);
					// Compress rate is clamped to 5 to 100: 2 becomes 5, and 150 becomes 100.
					if (value < 5)
						value = 5;
					if (value > 100)
						value = 100;
					nStreamingCompressRate = (int) value;
				} catch {}
			}
			
			// Runs last so that the settings button follows the UseStream value just loaded.
			button_StreamingSetting.Enabled = checkBox_UseStreaming.Checked;
		}

		/// <summary>
		/// Fills the default FTP user box from a semicolon-delimited string. An empty string
		/// returns at once and leaves the box as it was.
		/// </summary>
		private void setDefaultFtpUserAndPassword(string str)
		{
			if ( str.Length <= 0 )
				return;

			// The text goes through CommaBlockString with ';' as its block code, and whatever
			// GetString returns becomes the user name; the password box is not set here.
			CommaBlockString commaStr = new CommaBlockString();
			commaStr.Set(str);
			commaStr.SetBlockCode(';');
			textBox_DefaultFtpUser.Text = commaStr.GetString();
		}
	}
}
