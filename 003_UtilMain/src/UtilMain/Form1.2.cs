using System;
using System.Windows.Forms;
using System.IO;
using OpenNETCF;
using OpenNETCF.ToolHelp;
using Microsoft.Win32;
using System.Diagnostics;
using Galvefen;

namespace UtilMain
{
    public partial class Form1 : Form
    {
        #region -- Private Methods ---

        #region -- FTP --
        /// <summary>
        /// Each FTP flag is cleared first and set only when its registry value converts to exactly
        /// 1. An empty or non-numeric string makes Convert.ToInt32 throw, and the empty catch
        /// leaves the cleared state in place.
        /// </summary>
        private void getAndAddFtpData()
        {
            string sValue = "";
            checkBox_UseFtpEnabled.Checked = false;
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"IsEnabled", @"");
            try
            {
                if (Convert.ToInt32(sValue) == 1)
                    checkBox_UseFtpEnabled.Checked = true;
            }
            catch { }

            checkBox_AllowAnonymousUser.Checked = false;
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"AllowAnonymous", @"");
            try
            {
                if (Convert.ToInt32(sValue) == 1)
                    checkBox_AllowAnonymousUser.Checked = true;
            }
            catch { }

            checkBox_UploadAnonymousUser.Checked = false;
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"AllowAnonymousUpload", @"");
            try
            {
                if (Convert.ToInt32(sValue) == 1)
                    checkBox_UploadAnonymousUser.Checked = true;
            }
            catch { }

            checkBox_AllowAnonymousVroots.Checked = false;
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"AllowAnonymousVroots", @"");
            try
            {
                if (Convert.ToInt32(sValue) == 1)
                    checkBox_AllowAnonymousVroots.Checked = true;
            }
            catch { }

            // 300 is the idle timeout shown when the registry value is missing or does not
            // convert.
            numericUpDown_FtpIdleTimeOut.Value = 300;
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"IdleTimeout", @"");
            try
            {
                numericUpDown_FtpIdleTimeOut.Value = Convert.ToDecimal(sValue);
            }
            catch { }

            textBox_DefaultFtpFolder.Text = @"\temp";
            // Unlike the other FTP values, DefaultDir is read with "\temp" as its fallback, so the
            // text box matches the default set just above.
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"DefaultDir", @"\temp");
            try
            {
                textBox_DefaultFtpFolder.Text = sValue;
            }
            catch { }

            // The user text box is cleared before the UserList string is handed to
            // setDefaultFtpUserAndPassword, so nothing stale shows if that call throws.
            textBox_DefaultFtpUser.Text = "";
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"UserList", @"");
            try
            {
                setDefaultFtpUserAndPassword(sValue);
            }
            catch { }

            textBox_DefaultFtpPassword.Text = "";
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"COMM", @"FTPD", @"UserPass", @"");
            try
            {
                textBox_DefaultFtpPassword.Text = sValue;
            }
            catch { }
        }
        #endregion -- FTP --

        #region -- Touch Setup Data --
        /// <summary>
        /// Reads the touch settings from the current-user hive. An empty string skips parsing, and
        /// a failed parse keeps the defaults of 100 (backlight) and 10 (LCD-off wait).
        /// </summary>
        private void getAndAddTouchData()
        {
            string sValue = "";
            sValue = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", @"Touch", @"BackLight", @"");
            numericUpDown_BackLightLevel.Value = 100;
            if (sValue != "")
            {
                try
                {
                    numericUpDown_BackLightLevel.Value = Convert.ToDecimal(sValue);
                }
                catch { }
            }
            sValue = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", @"Touch", @"UseLcdOff", @"");
            checkBox_UseScreenSaver.Checked = false;
            if (sValue != "")
            {
                try
                {
                    if (Convert.ToInt32(sValue) == 1)
                        checkBox_UseScreenSaver.Checked = true;
                }
                catch { }
            }
            // The loaded screen-saver state is kept so runOrKillScreenSaverProgram can tell
            // whether the user changed it.
            bLcdOffOldValue = checkBox_UseScreenSaver.Checked;

            sValue = RegistryTool.LoadConfig(Registry.CurrentUser, @"GALVEFEN", @"Touch", @"LcdOffTime", @"");
            numericUpDown_ScreenSaveWaitTime.Value = 10;
            if (sValue != "")
            {
                try
                {
                    numericUpDown_ScreenSaveWaitTime.Value = Convert.ToDecimal(sValue);
                }
                catch { }
            }
            // Same purpose for the wait time: both remembered values must match the controls for
            // the restart to be skipped.
            nLcdOffTimeOldValue = numericUpDown_ScreenSaveWaitTime.Value;
        }

        /// <summary>
        /// Does nothing unless the screen-saver checkbox or its wait time differs from what
        /// getAndAddTouchData loaded.
        /// </summary>
        private void runOrKillScreenSaverProgram()
        {
            if (bLcdOffOldValue == checkBox_UseScreenSaver.Checked &&
                nLcdOffTimeOldValue == numericUpDown_ScreenSaveWaitTime.Value)
                return;
            bool bRun = false;
            // The program is only relaunched when enabled with a wait of at least 1. A wait of 0
            // still ends any running copy and starts none.
            if (checkBox_UseScreenSaver.Checked && numericUpDown_ScreenSaveWaitTime.Value >= 1)
                bRun = true;
            // Ends every process whose image name contains LcdOff.exe, ignoring case, so a running
            // instance is gone before a new one may start with the new settings.
            ProcessEntry[] Processes = ProcessEntry.GetProcesses();
            for (int i = 0; i < Processes.Length; i++)
            {
                if (Processes[i].ExeFile.IndexOf("LcdOff.exe",
                  StringComparison.CurrentCultureIgnoreCase) != (-1))
                {
                    Processes[i].Kill();
                }
            }
            if (bRun)
            {
                string yourDir = string.Format(@"\Tools\LcdOff.exe");
                // The executable is launched without arguments and only if it exists at this fixed
                // path; otherwise the program just stays stopped.
                if (File.Exists(yourDir))
                {
                    Process oProcess = new Process();
                    oProcess.StartInfo.FileName = yourDir;
                    oProcess.StartInfo.Arguments = "";
                    oProcess.Start();
                }
            }
        }
        #endregion -- Touch Setup Data --

        #region -- Network TimeSync Setup --
        /// <summary>
        /// Reads the time service settings: AutoUpdate equal to 1 enables sync, and refresh holds
        /// the period in milliseconds.
        /// </summary>
        private void getAndAddNetworkTimeSyncData()
        {
            string sValue = "";

            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"Services", @"TIMESVC", @"AutoUpdate", @"");
            checkBox_UseNetworkTimeSync.Checked = false;
            if (sValue != "")
            {
                try
                {
                    if (Convert.ToInt32(sValue) == 1)
                        checkBox_UseNetworkTimeSync.Checked = true;
                }
                catch { }
            }

            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"Services", @"TIMESVC", @"refresh", @"");
            // 1440 * 14 minutes is two weeks (20,160), used when the value is missing, unparsable
            // or out of range.
            numericUpDown_TimeSyncPeriod.Value = 1440 * 14;
            if (sValue != "")
            {
                try
                {
                    // The DWORD reads back signed, e.g. one month (2,592,000,000 ms) as -1,702,967,296.
                    uint nTemp = (uint)Convert.ToInt32(sValue);
                    // Dividing the unsigned value by 60000 turns milliseconds into minutes; for
                    // example, 86,400,000 becomes 1440, which is one day.
                    nTemp /= 60000; // millisecond => minute
                    // Only periods from 30 minutes to 43,200 minutes (30 days) are accepted;
                    // anything else falls back to two weeks.
                    if (nTemp >= 30 && nTemp <= 43200) // 30 minute ~ 1 month
                        numericUpDown_TimeSyncPeriod.Value = nTemp;
                    else
                        numericUpDown_TimeSyncPeriod.Value = 1440 * 14; // 2 weeks
                }
                catch { }
            }
            // The period box is editable only while sync is enabled.
            numericUpDown_TimeSyncPeriod.Enabled = checkBox_UseNetworkTimeSync.Checked;
            // old Value Save
            bOldNetworkTimeSync = checkBox_UseNetworkTimeSync.Checked;
            // These remembered values let getAndSaveNetworkTimeSync write only the values that
            // changed.
            nOldNetworkTimeSync = numericUpDown_TimeSyncPeriod.Value;
        }
        #endregion -- Network Timesync Setup --

        #region -- USB Converter
        /// <summary>
        /// Treats the USB driver as enabled when any DLL value exists under the FTDI_DEVICE client
        /// key.
        /// </summary>
        private void getAndAddFtdiUsbConverter()
        {
            string sValue = "";
            checkBox_UseFTDI_USBConverter.Checked = false;
            // Registry value names are not case sensitive, so reading "DLL" finds the "Dll" value
            // written by getAndSaveFtdiUsbConverter.
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"Drivers\USB\ClientDrivers", @"FTDI_DEVICE", @"DLL", @"");
            if (sValue != "")
            {
                checkBox_UseFTDI_USBConverter.Checked = true;
            }
            bOldFtdiUsbConverter = checkBox_UseFTDI_USBConverter.Checked;
        }

        /// <summary>
        /// Same presence test for the AX88772B entry: a non-empty DLL value under its load-client
        /// key checks the box.
        /// </summary>
        private void getAndAddAsix88772Converter()
        {
            string sValue = "";
            checkBox_UseAx88772B_C.Checked = false;
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"Drivers\USB\LoadClients\2965_30507\Default\Default", @"AX88772B", @"DLL", @"");
            if (sValue != "")
            {
                checkBox_UseAx88772B_C.Checked = true;
            }
            bOldAsix88772Converter = checkBox_UseAx88772B_C.Checked;
        }

        /// <summary>
        /// Sets the CP210x checkbox from a DLL value under a load-client key. It then reads the
        /// port index under the Port0 driver key.
        /// </summary>
        private void getAndAddCP210xZigBeeModule()
        {
            string sValue = "";
            string sData = "";

            checkBox_UseCP210x_ZigBeeModule.Checked = false;
            sData = string.Format(@"Drivers\USB\LoadClients\{0}\Default\Default",
                    "4292_34902");
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, sData, @"CP210xVCP", @"DLL", @"");
            if (sValue != "")
            {
                checkBox_UseCP210x_ZigBeeModule.Checked = true;
            }
            bOldCP210x_ZigBeeModule = checkBox_UseCP210x_ZigBeeModule.Checked;

            sData = string.Format(@"Drivers\USB\ClientDrivers\CP210xVCP\Port0");
            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, sData, "4292_34902", @"Index", @"");
            // The port box first shows whatever nOldZigBeeComPort already holds, and is replaced
            // only when the Index value exists and converts.
            numericUpDown_DefaultZigBeeComPort.Value = nOldZigBeeComPort;
            if (sValue != "")
            {
                try
                {
                    // The field is updated before the control, so the remembered value tracks what
                    // was actually loaded.
                    nOldZigBeeComPort = ConvertTool.ToInt32(sValue);
                    numericUpDown_DefaultZigBeeComPort.Value = nOldZigBeeComPort;
                }
                catch { }
            }
            // The port number is editable only while the module checkbox is checked.
            numericUpDown_DefaultZigBeeComPort.Enabled = checkBox_UseCP210x_ZigBeeModule.Checked;
        }
        #endregion -- USB Converter ---

        #region -- Ethernet TEST ---
        /// <summary>
        /// PhyAdvertiseType 0 selects the 100M option. A missing, nonzero or unparsable value
        /// leaves the 1G option selected.
        /// </summary>
        private void getAndAddEthernetData()
        {
            string sValue = "";

            sValue = RegistryTool.LoadConfig(Registry.LocalMachine, @"Comm", @"GMAC\Parms", @"PhyAdvertiseType", @"");
            radioButton_1GAdvertiseMode.Checked = true;
            radioButton_100mAdvertiseMode.Checked = false;
            if (sValue != "")
            {
                try
                {
                    if (Convert.ToInt32(sValue) == 0)
                    {
                        radioButton_100mAdvertiseMode.Checked = true;
                        radioButton_1GAdvertiseMode.Checked = false;
                    }
                }
                catch { }
                // nOldAdvertiseMode is recorded only when the registry value exists, using 0 for
                // 100M and 1 for 1G, the same coding getAndSaveEthernetData writes.
                if (radioButton_100mAdvertiseMode.Checked)
                    nOldAdvertiseMode = 0;
                else
                    nOldAdvertiseMode = 1;
            }
        }
        #endregion -- Ethernet TEST ---

        #region -- AutoRecoveryDeploy ---
        /// <summary>
        /// The drive path is passed by reference so the helper may replace the starting "\Storage
        /// Card 0". If the helper returns false, the file is reported missing.
        /// </summary>
        private static bool isSdFileExistCheck(string name)
        {
            string sSdDriver = @"\Storage Card 0";
            if (!BasicTools.getNeededSaveDataDriver(ref sSdDriver))
                return false;

            // For example, "_ARSUSE_.ARS" is checked at "\Storage Card 0\_ARSUSE_.ARS" when the
            // helper leaves the path unchanged.
            sSdDriver += string.Format(@"\{0}", name);
            if (File.Exists(sSdDriver))
                return true;
            return false;
        }

        /// <summary>
        /// Each recovery option is on exactly when its marker file exists on the card. The three
        /// results are remembered for later comparison.
        /// </summary>
        private void getAndAddAutoRecoverySDImage()
        {
            checkBox_UseAutoRecoverySDImage.Checked = false;
            checkBox_CheckNandFlash.Checked = false;
            checkBox_RetryPowerDownDuringRecovery.Checked = false;

            if (isSdFileExistCheck("_ARSUSE_.ARS"))
                checkBox_UseAutoRecoverySDImage.Checked = true;
            bOldAutoRecoverySDImage = checkBox_UseAutoRecoverySDImage.Checked;

            if (isSdFileExistCheck("_ArsnChk.ars"))
                checkBox_CheckNandFlash.Checked = true;
            bOldCheckNandFlash = checkBox_CheckNandFlash.Checked;

            if (isSdFileExistCheck("_ArsDet_.ars"))
                checkBox_RetryPowerDownDuringRecovery.Checked = true;
            bOldCheckPowerOffDuringRecovery = checkBox_RetryPowerDownDuringRecovery.Checked;

            // Called after all three checkboxes are set, so it sees their loaded states.
            setEnableDisableCheckNandFlash();
        }
        #endregion -- AutoRecoveryDeploy ---

        #region -- Save Setup Data --
        /// <summary>
        /// Writes each time-sync value only if it differs from what getAndAddNetworkTimeSyncData
        /// recorded.
        /// </summary>
        private void getAndSaveNetworkTimeSync()
        {
            int nValue;
            if (bOldNetworkTimeSync != checkBox_UseNetworkTimeSync.Checked)
            {
                nValue = checkBox_UseNetworkTimeSync.Checked ? 1 : 0;
                RegistryTool.SaveConfig(Registry.LocalMachine, @"Services", @"TIMESVC", @"AutoUpdate", nValue);
            }
            if (nOldNetworkTimeSync != numericUpDown_TimeSyncPeriod.Value)
            {
                nValue = Convert.ToInt32(numericUpDown_TimeSyncPeriod.Value);
                // In C#'s default unchecked arithmetic, the largest allowed period, 43,200
                // minutes, wraps to -1,702,967,296. That is the same 32 bits the loader turns back
                // into 2,592,000,000 ms through its uint cast.
                nValue *= 60000; // minute => millisecond
                RegistryTool.SaveConfig(Registry.LocalMachine, @"Services", @"TIMESVC", @"refresh", nValue);
            }
        }

        private void getAndSaveEthernetData()
        {
            // Uses the same coding as the loader: 0 for 100M, 1 for 1G.
            int nMode = radioButton_100mAdvertiseMode.Checked ? 0 : 1;
            if (nOldAdvertiseMode != nMode)
            {
                RegistryTool.SaveConfig(Registry.LocalMachine, @"Comm", @"GMAC\Parms", @"PhyAdvertiseType", nMode);
            }
        }

        /// <summary>
        /// Skips all registry work when the checkbox matches its loaded state.
        /// </summary>
        private void getAndSaveFtdiUsbConverter()
        {
            if (bOldFtdiUsbConverter == checkBox_UseFTDI_USBConverter.Checked)
                return;

            string sClientDrivers = @"Drivers\USB\ClientDrivers";
            // The same five load-client paths are used for writing when enabling and for deleting
            // when disabling, so the two branches undo each other.
            string[] sLoadClients = new string[]
            {
                @"Drivers\USB\LoadClients\1027_24577\Default\255",
                @"Drivers\USB\LoadClients\1027_24592\Default\255",
                @"Drivers\USB\LoadClients\1027_24593\Default\255",
                @"Drivers\USB\LoadClients\1027_24596\Default\255",
                @"Drivers\USB\LoadClients\1027_24597\Default\255"
            };

            if (checkBox_UseFTDI_USBConverter.Checked)
            {
                // The driver values and the DLL entry under each load-client path are written
                // together. The FTDI_DEVICE DLL value is what getAndAddFtdiUsbConverter later
                // tests for.
                byte[] configData = new byte[] { 1, 0, 63, 63, 16, 39, 136, 19, 196, 9, 226, 4, 113, 2, 56, 65, 156, 128, 78, 192, 52, 0, 26, 0, 13, 0, 6, 64, 3, 128, 0, 0, 208, 128 };
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"Version", "1.1.0.20");
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"Prefix", "COM");
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"Dll", "ftdi_ser.dll");
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"ConfigData", configData);
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"InitialIndex", 7);
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"DeviceArrayIndex", 4);
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"LatencyTimer", 16);
                RegistryTool.SaveConfig(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", @"BulkPriorityEx", 1);
                for (int i = 0; i < sLoadClients.Length; i++)
                    RegistryTool.SaveConfig(Registry.LocalMachine, sLoadClients[i], @"FTDI_DEVICE", @"DLL", "ftdi_ser.dll");
            }
            else
            {
                // These are exactly the eight value names written in the enabling branch. The
                // FTDI_DEVICE key itself is left in place, with only its values removed.
                string[] sValueNames = new string[]
                {
                    @"Version", @"Prefix", @"Dll", @"ConfigData",
                    @"InitialIndex", @"DeviceArrayIndex", @"LatencyTimer", @"BulkPriorityEx"
                };
                for (int i = 0; i < sValueNames.Length; i++)
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine, sClientDrivers, @"FTDI_DEVICE", sValueNames[i]);
                for (int i = 0; i < sLoadClients.Length; i++)
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine, sLoadClients[i], @"FTDI_DEVICE", @"DLL");
            }
        }
        #endregion -- Save Setup Data --

        #endregion -- Private Methods ---

        #region -- Form Event --
        private void Form1_Load(System.Object sender, System.EventArgs e)
        {
            // IOControl.Open is called before the loaders run.
            IOControl.Open();

            // Form Located Setting
            if (Screen.PrimaryScreen.WorkingArea.Width <= this.Width && Screen.PrimaryScreen.WorkingArea.Height <= this.Height)
                this.Location = new System.Drawing.Point(0, 0);
            else if (Screen.PrimaryScreen.WorkingArea.Width <= this.Width)
                this.Location = new System.Drawing.Point(0, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);
            else if (Screen.PrimaryScreen.WorkingArea.Height <= this.Height)
                this.Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, 0);
            else
                this.Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);
            // Form Size Setting
            if (Screen.PrimaryScreen.WorkingArea.Height < this.Height)
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            // After placement, an oversized form is shrunk to the working area, so it starts at 0
            // and fits on that axis.
            if (Screen.PrimaryScreen.WorkingArea.Width < this.Width)
                this.Width = Screen.PrimaryScreen.WorkingArea.Width;

            getAndAddAutoRunData();
            getAndAddMovieFile();
            getAndAddMusicFile();

            string sDefValue = "0";
            string sValue = "";

            // The AutoDeploy soft-key checkbox is checked only when this key value converts to 8;
            // the default "0" leaves it unchecked.
            sValue = RegistryTool.LoadConfig(Registry.CurrentUser, @"System\GWE\Soft Key\Softkeys", @"{Key65466}", @"Key Value", sDefValue);
            if (ConvertTool.ToUInt32(sValue) == 8)
            {
                checkBox_TurnOff_AutoDeploy_SoftKey.Checked = true;
            }
            else
            {
                checkBox_TurnOff_AutoDeploy_SoftKey.Checked = false;
            }
            // Capture Key Enable & Disable
            getAndAddCaptureData();
            getAndAddCamData();

            // Each loader below fills its controls and, where it keeps them, its remembered values
            // for the later save or restart routines.
            getAndAddFtpData();

            getAndAddTouchData();

            getAndAddEthernetData();

            getAndAddNetworkTimeSyncData();

            getAndAddFtdiUsbConverter();
            getAndAddAsix88772Converter();
            getAndAddCP210xZigBeeModule();

            getAndAddAutoRecoverySDImage();
        }
        #endregion -- Form Event --

        #region -- AutoRun Edit  --
        /// <summary>
        /// Prefills the dialog from the first selected row if there is one, even when adding.
        /// Otherwise it uses the default executable path with empty arguments and sleep.
        /// </summary>
        private void setDefaultAutoRunDialog(AddEditAutoRunForm dialog, bool bAdd, int pos)
        {
            string strFile = @"\SmartScada\Runtime\CompactMain.exe";
            string strArg = "";
            string strSleep = "";
            if (listView_AutoRun.SelectedIndices.Count > 0)
            {
                ListViewItem lvi = listView_AutoRun.Items[listView_AutoRun.SelectedIndices[0]];
                strFile = lvi.SubItems[1].Text;
                strArg = lvi.SubItems[2].Text;
                strSleep = lvi.SubItems[3].Text;
            }
            if (bAdd)
                dialog.Text = "Add AutoRun File";
            else
                dialog.Text = "Edit AutoRun File";
            // pos is the zero-based slot the entry occupies: the next free index when adding, or
            // the selected index when editing.
            dialog.nAutoRunNo = pos;
            dialog.sFilename = strFile;
            dialog.sCmdStr = strArg;
            dialog.sSleepStr = strSleep;
        }

        private void button_AutoRun_Add_Click(object sender, EventArgs e)
        {
            // The list holds at most ten entries; the add button does nothing once ten exist.
            int curCount = listView_AutoRun.Items.Count;
            if (curCount >= 10 || curCount < 0)
                return;

            AddEditAutoRunForm dlg = new AddEditAutoRunForm();
            setDefaultAutoRunDialog(dlg, true, curCount);
            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                string strIndex;
                // The first entry is labeled "[AutoRun]" and later ones by their one-based
                // position, so index 2 becomes "[AutoRun3]".
                if (curCount == 0)
                    strIndex = "[AutoRun]";
                else
                    strIndex = string.Format("[AutoRun{0}]", curCount + 1);
                ListViewItem item = new ListViewItem(strIndex);
                item.SubItems.Add(dlg.sFilename);
                item.SubItems.Add(dlg.sCmdStr);
                // The sleep column shows dlg.nSleepTime formatted as text, which the save routine
                // later parses back to an integer.
                item.SubItems.Add(string.Format("{0}", dlg.nSleepTime));
                listView_AutoRun.Items.Add(item);
                bAutoRunDataChanged = true;
            }
            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// Edits the first selected row in place; its label column is left unchanged.
        /// </summary>
        private void button_AutoRun_Edit_Click(object sender, EventArgs e)
        {
            if (listView_AutoRun.Items.Count <= 0)
                return;
            if (listView_AutoRun.SelectedIndices.Count <= 0)
                return;
            int curCount = listView_AutoRun.SelectedIndices[0];

            AddEditAutoRunForm dlg = new AddEditAutoRunForm();
            setDefaultAutoRunDialog(dlg, false, curCount);
            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                ListViewItem item;
                item = listView_AutoRun.Items[curCount];
                item.SubItems[1].Text = dlg.sFilename;
                item.SubItems[2].Text = dlg.sCmdStr;
                item.SubItems[3].Text = string.Format("{0}", dlg.nSleepTime);
                bAutoRunDataChanged = true;
            }
            dlg.Dispose();
            dlg = null;
        }

        private void button_AutoRun_Delete_Click(object sender, EventArgs e)
        {
            if (listView_AutoRun.Items.Count <= 0)
                return;
            if (listView_AutoRun.SelectedIndices.Count <= 0)
                return;
            int curCount = listView_AutoRun.SelectedIndices[0];

            // Rows after the removed one shift up, so they are relabeled from the removed index
            // onward. For example, deleting index 1 of three rows turns the old "[AutoRun3]" into
            // "[AutoRun2]".
            listView_AutoRun.Items.RemoveAt(curCount);
            ListViewItem item;
            for (int count = curCount; count < listView_AutoRun.Items.Count; count++)
            {
                item = listView_AutoRun.Items[count];
                if (count == 0)
                    item.SubItems[0].Text = "[AutoRun]";
                else
                    item.SubItems[0].Text = string.Format("[AutoRun{0}]", count + 1);
            }
            bAutoRunDataChanged = true;
        }

        /// <summary>
        /// Rewrites \AutoRun.inf from the list only after an add, edit or delete has set
        /// bAutoRunDataChanged.
        /// </summary>
        private void button_SaveToInfFile_Click(object sender, EventArgs e)
        {
            if (!bAutoRunDataChanged)
                return;
            TextWriter fileWrite = new StreamWriter(@"\AutoRun.inf");
            if (fileWrite == null)
                return;
            ListViewItem item;
            int nSleep = 0;
            for (int index = 0; index < listView_AutoRun.Items.Count; index++)
            {
                item = listView_AutoRun.Items[index];
                // Rows with an empty file name are left out entirely, label included.
                if (item.SubItems[1].Text.Length <= 0)
                    continue ;
                // Each entry is written as its label line followed by Open=. CmdLine= is added
                // only when arguments are non-empty, and Sleep= only when the parsed value is
                // above zero.
                fileWrite.WriteLine(item.SubItems[0].Text);
                fileWrite.WriteLine(string.Format("Open={0}", item.SubItems[1].Text));
                if (item.SubItems[2].Text.Length > 0)
                    fileWrite.WriteLine(string.Format("CmdLine={0}", item.SubItems[2].Text));
                if (item.SubItems[3].Text.Length > 0)
                {
                    nSleep = Convert.ToInt32(item.SubItems[3].Text);
                    if (nSleep > 0)
                        fileWrite.WriteLine(string.Format("Sleep={0}", nSleep));
                }
            }
            fileWrite.Close();
        }

        #endregion -- AutoRun Edit --

    }
}
