/*
 * Tests the UtilMain settings window Form1 one tab at a time. The tabs cover the root AutoRun.inf,
 * the movie and music lists, the soft keyboard, FTP, time sync, touch and backlight, VNC and
 * capture, the camera, the ethernet and USB drivers, and the recovery markers on the card. Each
 * test starts from clean() and a fresh form, sets controls through Device helpers, and clicks a
 * button. It then checks what was written to the registry, AutoRun.inf or the card. Started
 * programs are checked in the tools log, and in /proc where an argument's exact split matters.
 * Several tests close and reopen the form to show that saved values load back into the same
 * controls.
 */
extern alias util;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Form1 = util::UtilMain.Form1;

namespace Tests
{
    public class UtilMainTests
    {
        /// <summary>A card in the slot, no \AutoRun.inf and none of the registry keys UtilMain keeps.</summary>
        static void clean()
        {
            // Removes AutoRun.inf and every registry branch the form writes, so values read back
            // come from the current test only.
            Device.Insert();
            File.Delete("/AutoRun.inf");
            Registry.CurrentUser.DeleteSubKeyTree("GALVEFEN", false);
            Registry.CurrentUser.DeleteSubKeyTree("ControlPanel", false);
            Registry.LocalMachine.DeleteSubKeyTree("COMM", false);
            Registry.LocalMachine.DeleteSubKeyTree("Services", false);
            Registry.LocalMachine.DeleteSubKeyTree("Drivers", false);
        }

        static Form1 open()
        {
            Form1 form = new Form1();
            form.Show();
            // DoEvents lets the form's load run before the test reads its controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>A registry value, or null when the key or value is missing.</summary>
        static object value(RegistryKey root, string sKey, string sName)
        {
            // Returns null for a missing key as well as a missing value, so a deleted setting can
            // be checked against null.
            RegistryKey key = root.OpenSubKey(sKey);
            if (key == null)
                return null;
            object oValue = key.GetValue(sName);
            key.Close();
            return oValue;
        }

        /// <summary>Answers the next Add/Edit movie or music dialog with sFilename and OK.</summary>
        static void answerFile(string sFilename)
        {
            Device.Answer(delegate (Form dialog)
            {
                // The movie and music dialogs both use textBox_MovieFilename, so one helper serves
                // both.
                Device.Find<TextBox>(dialog, "textBox_MovieFilename").Text = sFilename;
                Device.Find<Button>(dialog, "button_OK").PerformClick();
            });
        }

        /// <summary>How often sLine stands in the tools log: waits up to 3 s for nWanted times.</summary>
        static int logged(string sLine, int nWanted)
        {
            // Rereads the log up to 30 times, 100 ms apart after the first read, and stops once
            // nWanted copies are found. It returns the last count, which can be lower than
            // nWanted.
            int nCount = 0;
            for (int i = 0; i < 30 && nCount < nWanted; i++)
            {
                Thread.Sleep(i == 0 ? 0 : 100);
                string sLog = File.Exists(Device.ToolsLogFile) ? File.ReadAllText(Device.ToolsLogFile) : "";
                // Counts copies by removing every sLine and dividing the drop in length by its
                // length. For example, a 30-character log holding a 12-character line twice gives
                // (30 - 6) / 12 = 2.
                nCount = (sLog.Length - sLog.Replace(sLine, "").Length) / sLine.Length;
            }
            return nCount;
        }

        /// <summary>Ids of the running processes whose command line holds sName.</summary>
        static List<int> running(string sName)
        {
            List<int> ids = new List<int>();
            // Each numbered folder in /proc is a process id, and its cmdline file lists the
            // arguments. A process can exit mid-scan and make the read throw; the catch skips it.
            foreach (string sDir in Directory.GetDirectories("/proc"))
            {
                int nId;
                try
                {
                    if (int.TryParse(Path.GetFileName(sDir), out nId) && File.ReadAllText(sDir + "/cmdline").Contains(sName))
                        ids.Add(nId);
                }
                catch { }
            }
            return ids;
        }

        /// <summary>The CH1 to CH4 boxes of the camera tab.</summary>
        static string channels(Form1 form)
        {
            return string.Format("{0} {1} {2} {3}", Device.Find<CheckBox>(form, "checkBox_ValidCH1").Checked, Device.Find<CheckBox>(form, "checkBox_ValidCH2").Checked,
                Device.Find<CheckBox>(form, "checkBox_ValidCH3").Checked, Device.Find<CheckBox>(form, "checkBox_ValidCH4").Checked);
        }

        [Fact]
        public void LoadShowsSavedSettings()
        {
            clean();
            // One section with Open and Sleep but no CmdLine, so the third column loads empty.
            File.WriteAllText("/AutoRun.inf", "[AutoRun]\r\nOpen=\\Tools\\A.exe\r\nSleep=500\r\n");
            RegistryKey key = Registry.CurrentUser.CreateSubKey("GALVEFEN\\Movie");
            // Only filename3 is set, yet the list numbers its rows from 1.
            key.SetValue("filename3", "\\Movie\\a.mp4");
            key.SetValue("Volume", 3);
            key.Close();
            key = Registry.LocalMachine.CreateSubKey("COMM\\FTPD");
            key.SetValue("IsEnabled", 1);
            // The trailing ';' of UserList is dropped in the user box.
            key.SetValue("UserList", "admin;");
            key.Close();
            // The marker on the card checks the recovery box and enables the NAND check box that
            // depends on it.
            File.WriteAllText(Device.Card + "/_ARSUSE_.ARS", "");

            Form1 form = open();
            ListView autoRun = Device.Find<ListView>(form, "listView_AutoRun");
            Assert.Equal(new string[] { "[AutoRun]", "\\Tools\\A.exe", "", "500" },
                new string[] { autoRun.Items[0].Text, autoRun.Items[0].SubItems[1].Text, autoRun.Items[0].SubItems[2].Text, autoRun.Items[0].SubItems[3].Text });
            ListView movies = Device.Find<ListView>(form, "listView_MovieFile");
            Assert.Equal("1", movies.Items[0].Text);
            Assert.Equal("\\Movie\\a.mp4", movies.Items[0].SubItems[1].Text);
            Assert.Equal(3, Device.Find<NumericUpDown>(form, "numericUpDown_Volume").Value);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_UseFtpEnabled").Checked);
            Assert.Equal("admin", Device.Find<TextBox>(form, "textBox_DefaultFtpUser").Text);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_UseAutoRecoverySDImage").Checked);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_CheckNandFlash").Enabled);
            form.Close();
        }

        [Fact]
        public void AutoRunAddEditDeleteSaveAndRestart()
        {
            clean();
            Form1 form = open();
            ListView list = Device.Find<ListView>(form, "listView_AutoRun");
            Device.Answer(delegate (Form dialog)
            {
                Device.Find<TextBox>(dialog, "textBox_AutorunFilename").Text = "\\Tools\\HdmiOut.exe";
                // HdmiOut with mode index 3 and DVI off gives the command line "Mode=3 Dvi=0".
                Device.Find<ComboBox>(dialog, "comboBox_HdmiMode").SelectedIndex = 3;
                Device.Check(dialog, "checkBox_DviMode", false);
                Device.Find<NumericUpDown>(dialog, "numericUpDown1").Value = 500;
                Device.Find<Button>(dialog, "button_OK").PerformClick();
            });
            Device.Click(form, "button_AutoRun_Add");
            Device.Answer(delegate (Form dialog)
            {
                Device.Find<TextBox>(dialog, "textBox_AutorunFilename").Text = "\\Tools\\ScreenRotate.exe";
                // ScreenRotate with index 2 gives "Mode=180".
                Device.Find<ComboBox>(dialog, "comboBox_HdmiMode").SelectedIndex = 2;
                Device.Find<Button>(dialog, "button_OK").PerformClick();
            });
            Device.Click(form, "button_AutoRun_Add");
            // The third Add is answered only with OK. The row it adds is CompactMain.exe with no
            // command line and a sleep of 0.
            Device.AnswerButton("OK");
            Device.Click(form, "button_AutoRun_Add");
            // Columns are section, file, command line and sleep; sections are numbered [AutoRun],
            // [AutoRun2] and so on.
            Assert.Equal(new string[] { "[AutoRun]|\\Tools\\HdmiOut.exe|Mode=3 Dvi=0|500", "[AutoRun2]|\\Tools\\ScreenRotate.exe|Mode=180|0",
                "[AutoRun3]|\\SmartScada\\Runtime\\CompactMain.exe||0" }, Device.Rows(list));

            list.Items[1].Selected = true;
            int nShown = -1;
            Device.Answer(delegate (Form dialog)
            {
                // The edit dialog reopens with index 2, read back from "Mode=180".
                nShown = Device.Find<ComboBox>(dialog, "comboBox_HdmiMode").SelectedIndex;
                Device.Find<NumericUpDown>(dialog, "numericUpDown1").Value = 1000;
                Device.Find<Button>(dialog, "button_OK").PerformClick();
            });
            Device.Click(form, "button_AutoRun_Edit");
            Assert.Equal(2, nShown);
            list.Items[1].Selected = false;
            list.Items[0].Selected = true;
            // Deleting row 0 renumbers the rest, so ScreenRotate becomes [AutoRun].
            Device.Click(form, "button_AutoRun_Delete");
            string[] sExpected = new string[] { "[AutoRun]|\\Tools\\ScreenRotate.exe|Mode=180|1000", "[AutoRun2]|\\SmartScada\\Runtime\\CompactMain.exe||0" };
            Assert.Equal(sExpected, Device.Rows(list));

            Device.Click(form, "button_SaveToInfFile");
            // The row with sleep 0 gets no Sleep line and the row with no command line gets no
            // CmdLine line.
            Assert.Equal(new string[] { "[AutoRun]", "Open=\\Tools\\ScreenRotate.exe", "CmdLine=Mode=180", "Sleep=1000", "[AutoRun2]", "Open=\\SmartScada\\Runtime\\CompactMain.exe" },
                File.ReadAllLines("/AutoRun.inf"));
            form.Close();
            form = open();
            // Without a Sleep line the reloaded row shows an empty sleep instead of 0.
            sExpected[1] = "[AutoRun2]|\\SmartScada\\Runtime\\CompactMain.exe||";
            Assert.Equal(sExpected, Device.Rows(Device.Find<ListView>(form, "listView_AutoRun")));
            form.Close();
        }

        [Fact]
        public void MoviesAddEditDeleteSaveAndPlay()
        {
            clean();
            Form1 form = open();
            ListView list = Device.Find<ListView>(form, "listView_MovieFile");
            string[] sMessage = Device.AnswerMessage();
            // With no row selected, Play only shows a message.
            Device.Click(form, "button_PlaySelectedMovie");
            Assert.Equal("Please select one movie file", sMessage[0]);
            // '/' in the paths: Mono's process start reads a backslash in the arguments as an escape.
            foreach (string sFile in new string[] { "/Movie/One.mp4", "/Movie/Two.wmv", "a.mp" })
            {
                answerFile(sFile);
                Device.Click(form, "button_MovieAdd");
            }
            list.Items[1].Selected = true;
            answerFile("/Movie/Movie Three.avi");
            Device.Click(form, "button_MovieEdit");
            list.Items[1].Selected = false;
            list.Items[2].Selected = true;
            sMessage = Device.AnswerMessage();
            // Row 2, "a.mp", is refused as too short.
            Device.Click(form, "button_PlaySelectedMovie");
            Assert.Equal("Selected movie filename is too short.", sMessage[0]);
            // Row 2 is still selected, so this deletes "a.mp"; row 0 goes next.
            Device.Click(form, "button_MovieDelete");
            list.Items[0].Selected = true;
            Device.Click(form, "button_MovieDelete");
            Assert.Equal(new string[] { "1|/Movie/Movie Three.avi" }, Device.Rows(list));

            Device.Find<NumericUpDown>(form, "numericUpDown_Volume").Value = 4;
            Device.Check(form, "checkBox_Repeat", true);
            Device.Check(form, "checkBox_UseFullWindowMode", false);
            Device.Find<NumericUpDown>(form, "numericUpDown_StartMovieX").Value = 10;
            Device.Find<NumericUpDown>(form, "numericUpDown_MovieHeight").Value = 240;
            // The remaining files are written as filename0 onward, and filename1 is absent. The
            // checked Repeat box is stored as 1 and the cleared full-window box as DisplayMode 0.
            Device.Click(form, "button_SaveMovieOption");
            string sKey = "GALVEFEN\\Movie";
            Assert.Equal("/Movie/Movie Three.avi", value(Registry.CurrentUser, sKey, "filename0"));
            Assert.Null(value(Registry.CurrentUser, sKey, "filename1"));
            Assert.Equal(new object[] { 4, 1, 0, 0, 10, 240 }, new object[] { value(Registry.CurrentUser, sKey, "Volume"), value(Registry.CurrentUser, sKey, "RepeatMode"),
                value(Registry.CurrentUser, sKey, "TopMost"), value(Registry.CurrentUser, sKey, "DisplayMode"), value(Registry.CurrentUser, sKey, "StartX"), value(Registry.CurrentUser, sKey, "Height") });

            // Save and Play starts MoviePlayer with /R only.
            Device.Click(form, "button_SaveAndPlay");
            Assert.Contains("MoviePlayer.exe /R\n", Device.ToolsLog("MoviePlayer.exe /R"));
            list.Items[0].Selected = true;
            // Playing the selected row passes its path and then /R.
            Device.Click(form, "button_PlaySelectedMovie");
            Assert.Contains("MoviePlayer.exe /Movie/Movie Three.avi /R\n", Device.ToolsLog("Three.avi"));
            // The path, spaces and all, is one argument.
            Assert.Contains("\0/Movie/Movie Three.avi\0/R\0", File.ReadAllText("/proc/" + running("Three.avi")[0] + "/cmdline"));
            form.Close();
        }

        [Fact]
        public void MusicAddEditDeleteSaveAndPlay()
        {
            clean();
            Form1 form = open();
            ListView list = Device.Find<ListView>(form, "listView_MusicFile");
            answerFile("\\Music\\a.mp3");
            Device.Click(form, "button_MusicAdd");
            answerFile("\\Music\\b.wma");
            Device.Click(form, "button_MusicAdd");
            list.Items[1].Selected = true;
            answerFile("\\Music\\c.wav");
            Device.Click(form, "button_MusicEdit");
            list.Items[1].Selected = false;
            list.Items[0].Selected = true;
            Device.Click(form, "button_MusicDelete");
            Assert.Equal(new string[] { "1|\\Music\\c.wav" }, Device.Rows(list));

            Device.Find<NumericUpDown>(form, "numericUpDown_VolumeMusic").Value = 3;
            Device.Check(form, "checkBox_AutoPlaying", true);
            Device.Find<ComboBox>(form, "comboBox_RepeatMode").SelectedIndex = 2;
            Device.Find<ComboBox>(form, "comboBox_EqualizerMode").SelectedIndex = 4;
            // Play saves the music settings first. The combo indexes are stored as they are:
            // RepeatMode 2 and EQMode 4.
            Device.Click(form, "button_MusicPlay");
            string sKey = "GALVEFEN\\Music";
            Assert.Equal(new object[] { "\\Music\\c.wav", null, 3, 1, 2, 4 }, new object[] { value(Registry.CurrentUser, sKey, "filename0"), value(Registry.CurrentUser, sKey, "filename1"),
                value(Registry.CurrentUser, sKey, "Volume"), value(Registry.CurrentUser, sKey, "AutoStart"), value(Registry.CurrentUser, sKey, "RepeatMode"), value(Registry.CurrentUser, sKey, "EQMode") });
            Assert.Contains("MusicPlayer.exe /R\n", Device.ToolsLog("MusicPlayer.exe"));
            Device.Click(form, "button_RunRecordProgram");
            Assert.Contains("RecordManager.exe \n", Device.ToolsLog("RecordManager.exe"));
            form.Close();
        }

        [Fact]
        public void SoftKeyBoxAndSettingPrograms()
        {
            clean();
            Form1 form = open();
            // The box writes TurnOffAutoDeploy as soon as it changes, 1 when checked and 0 when
            // cleared, without waiting for Close.
            Device.Check(form, "checkBox_TurnOff_AutoDeploy_SoftKey", true);
            Assert.Equal(1, value(Registry.CurrentUser, "ControlPanel\\SIP", "TurnOffAutoDeploy"));
            Device.Check(form, "checkBox_TurnOff_AutoDeploy_SoftKey", false);
            Assert.Equal(0, value(Registry.CurrentUser, "ControlPanel\\SIP", "TurnOffAutoDeploy"));
            // Change Key Size starts HangulSoftKeyChange.exe and Font Setting starts
            // FontSetting.exe, both without arguments.
            Device.Click(form, "button_ChangeKeySize");
            Device.Click(form, "button_FontSetting");
            Assert.Contains("FontSetting.exe \n", Device.ToolsLog("FontSetting.exe"));
            Assert.Contains("HangulSoftKeyChange.exe \n", Device.ToolsLog("HangulSoftKeyChange.exe \n"));

            Device.Find<NumericUpDown>(form, "numericUpDown_VolumeMusic").Value = 2;
            // The language button saves the music volume before starting LangSetting.exe.
            Device.Click(form, "button_UI_LANGUAGE_POWER_RESET");
            Assert.Equal(2, value(Registry.CurrentUser, "GALVEFEN\\Music", "Volume"));
            Assert.Contains("LangSetting.exe \n", Device.ToolsLog("LangSetting.exe"));
            form.Close();
        }

        [Fact]
        public void FtpSettingsSavedOnCloseAndShownAgain()
        {
            clean();
            Form1 form = open();
            Device.Check(form, "checkBox_UseFtpEnabled", true);
            Device.Check(form, "checkBox_UploadAnonymousUser", true);
            Device.Find<NumericUpDown>(form, "numericUpDown_FtpIdleTimeOut").Value = 600;
            Device.Find<TextBox>(form, "textBox_DefaultFtpFolder").Text = "\\Temp";
            Device.Find<TextBox>(form, "textBox_DefaultFtpUser").Text = "admin";
            Device.Find<TextBox>(form, "textBox_DefaultFtpPassword").Text = "secret";
            Device.Click(form, "button_Close");
            // Close writes the FTP values. With only upload checked, AllowAnonymous and
            // AllowAnonymousVroots stay 0.
            Assert.Equal(new object[] { 1, 0, 1, 0, 600, "\\Temp", "admin", "secret" }, new object[] {
                value(Registry.LocalMachine, "COMM\\FTPD", "IsEnabled"), value(Registry.LocalMachine, "COMM\\FTPD", "AllowAnonymous"),
                value(Registry.LocalMachine, "COMM\\FTPD", "AllowAnonymousUpload"), value(Registry.LocalMachine, "COMM\\FTPD", "AllowAnonymousVroots"),
                value(Registry.LocalMachine, "COMM\\FTPD", "IdleTimeout"), value(Registry.LocalMachine, "COMM\\FTPD", "DefaultDir"),
                value(Registry.LocalMachine, "COMM\\FTPD", "UserList"), value(Registry.LocalMachine, "COMM\\FTPD", "UserPass") });

            form = open();
            Assert.True(Device.Find<CheckBox>(form, "checkBox_UploadAnonymousUser").Checked);
            Assert.False(Device.Find<CheckBox>(form, "checkBox_AllowAnonymousUser").Checked);
            Assert.Equal(600, Device.Find<NumericUpDown>(form, "numericUpDown_FtpIdleTimeOut").Value);
            Assert.Equal("\\Temp admin secret", Device.Find<TextBox>(form, "textBox_DefaultFtpFolder").Text + " " +
                Device.Find<TextBox>(form, "textBox_DefaultFtpUser").Text + " " + Device.Find<TextBox>(form, "textBox_DefaultFtpPassword").Text);
            form.Close();
        }

        [Fact]
        public void NetworkTimeSyncWrittenOnlyWhenChanged()
        {
            clean();
            Form1 form = open();
            NumericUpDown period = Device.Find<NumericUpDown>(form, "numericUpDown_TimeSyncPeriod");
            // The period box is enabled only while time sync is checked.
            Assert.False(period.Enabled);
            Device.Check(form, "checkBox_UseNetworkTimeSync", true);
            Assert.True(period.Enabled);
            period.Value = 60;
            Device.Click(form, "button_Close");
            Assert.Equal(1, value(Registry.LocalMachine, "Services\\TIMESVC", "AutoUpdate"));
            // The period is in minutes: 60 × 60 × 1000 = 3600000 ms.
            Assert.Equal(3600000, value(Registry.LocalMachine, "Services\\TIMESVC", "refresh"));

            form = open();
            Assert.Equal(60, Device.Find<NumericUpDown>(form, "numericUpDown_TimeSyncPeriod").Value);
            // Nothing changes before this Close, so it does not write the key back.
            Registry.LocalMachine.DeleteSubKeyTree("Services\\TIMESVC");
            Device.Click(form, "button_Close");
            Assert.Null(Registry.LocalMachine.OpenSubKey("Services\\TIMESVC"));

            // One month is over 2^31 ms.
            form = open();
            // 43200 minutes is 43200 × 60000 = 2,592,000,000 ms, above Int32.MaxValue of
            // 2,147,483,647, yet it reloads as 43200.
            Device.Find<NumericUpDown>(form, "numericUpDown_TimeSyncPeriod").Value = 43200;
            Device.Click(form, "button_Close");
            form = open();
            Assert.Equal(43200, Device.Find<NumericUpDown>(form, "numericUpDown_TimeSyncPeriod").Value);
            form.Close();
        }

        [Fact]
        public void TouchButtonsStartTheirPrograms()
        {
            clean();
            Form1 form = open();
            Device.Click(form, "button_TouchCalibration");
            // Calibration opens the control panel item with cplmain.cpl,9,1, and saving the data
            // runs Stylus2TouchUsb with /n.
            Assert.Contains("ctlpnl.exe cplmain.cpl,9,1\n", Device.ToolsLog("ctlpnl.exe"));
            Device.Click(form, "button_SaveCalData");
            Assert.Contains("Stylus2TouchUsb.exe /n\n", Device.ToolsLog("Stylus2TouchUsb.exe"));
            Device.Click(form, "button_PowerReset");
            Assert.Contains("PowerReset.exe \n", Device.ToolsLog("PowerReset.exe"));
            form.Close();
        }

        [Fact]
        public void BackLightScreenSaverAndLcdTests()
        {
            clean();
            Form1 form = open();
            // Board returns the board calls made inside the delegate; level 25 sets PWM 12 to 300
            // and PWM 13 to 100.
            string sOut = Device.Board(delegate { Device.Find<NumericUpDown>(form, "numericUpDown_BackLightLevel").Value = 25; });
            Assert.Contains("IOControl.SetPwmPstn(12, 300)", sOut);
            Assert.Contains("IOControl.SetPwmPstn(13, 100)", sOut);
            sOut = Device.Board(delegate { Device.Click(form, "button_LCD_BackLight_OnOffTest"); });
            // The LCD test turns the power off and then on again, in that order.
            Assert.Matches("MainBoard.LCDPowerOnOff\\(0\\)\\s+MainBoard.LCDPowerOnOff\\(1\\)", sOut);
            sOut = Device.Board(delegate { Device.Click(form, "button_DisplayReset"); });
            Assert.Contains("MainBoard.DisplayUnderRunRecovery(0)", sOut);

            // A running LcdOff is started first, and its first log line is waited for.
            Process lcdOff = Process.Start("/Tools/LcdOff.exe");
            logged("LcdOff.exe \n", 1);
            Device.Check(form, "checkBox_UseScreenSaver", true);
            Device.Find<NumericUpDown>(form, "numericUpDown_ScreenSaveWaitTime").Value = 30;
            Device.Click(form, "button_Close");
            // After Close with the screen saver on, the first LcdOff has exited and a second start
            // is logged.
            Assert.True(lcdOff.WaitForExit(3000));
            Assert.Equal(2, logged("LcdOff.exe \n", 2));
            // The Touch key receives backlight level 25, UseLcdOff 1 and wait time 30.
            Assert.Equal(new object[] { 25, 1, 30 }, new object[] { value(Registry.CurrentUser, "GALVEFEN\\Touch", "BackLight"),
                value(Registry.CurrentUser, "GALVEFEN\\Touch", "UseLcdOff"), value(Registry.CurrentUser, "GALVEFEN\\Touch", "LcdOffTime") });
        }

        [Fact]
        public void VncAndCaptureStartTheirPrograms()
        {
            clean();
            Form1 form = open();
            // Both programs are already running, so the buttons must replace them: each first copy
            // exits within 3 s and a second start is logged.
            Process server = Process.Start("/Tools/CeVncServer.exe");
            Process config = Process.Start("/Tools/CeVncConfig.exe");
            logged("CeVncServer.exe \n", 1);
            logged("CeVncConfig.exe \n", 1);
            Device.Click(form, "button_RunVncServer");
            Device.Click(form, "button_VncServerConfig");
            Assert.True(server.WaitForExit(3000));
            Assert.True(config.WaitForExit(3000));
            Assert.Equal(2, logged("CeVncServer.exe \n", 2));
            Assert.Equal(2, logged("CeVncConfig.exe \n", 2));

            Device.Check(form, "checkBox_SavingFormat", true);
            Device.Click(form, "button_RunScreenCaptureExe");
            // The SavingFormat box is stored as SaveFormat 1 when capture starts.
            Assert.Equal(1, value(Registry.CurrentUser, "GALVEFEN\\Capture", "SaveFormat"));
            Device.Click(form, "button_RunRotator");
            Assert.Contains("ScreenCapture.exe \n", Device.ToolsLog("ScreenCapture.exe \n"));
            Assert.Contains("ScreenRotate.exe \n", Device.ToolsLog("ScreenRotate.exe \n"));
            form.Close();
        }

        [Fact]
        public void CameraSettingsAndStreamingDialog()
        {
            clean();
            Form1 form = open();
            Device.Check(form, "checkBox_CamTopMost", false);
            Device.Find<ComboBox>(form, "comboBox_SavingDrive").SelectedIndex = 2;
            Device.Find<NumericUpDown>(form, "numericUpDown_CamWidth").Value = 320;
            Device.Find<ComboBox>(form, "comboBox_StartCH").SelectedIndex = 3;
            Device.Find<NumericUpDown>(form, "numericUpDown_ChChangeInterval").Value = 9;
            // Clearing CH2 leaves the mask 1 + 4 + 8 = 13 for CH1, CH3 and CH4.
            Device.Check(form, "checkBox_ValidCH2", false);
            Device.Find<NumericUpDown>(form, "numericUpDown_MaxCameraSavingTime").Value = 120;
            Device.Check(form, "checkBox_UsePalCamera", true);
            // The streaming dialog is reachable only while streaming is checked.
            Assert.False(Device.Find<Button>(form, "button_StreamingSetting").Enabled);
            Device.Check(form, "checkBox_UseStreaming", true);
            Assert.True(Device.Find<Button>(form, "button_StreamingSetting").Enabled);
            Device.Answer(delegate (Form dialog)
            {
                Device.Find<NumericUpDown>(dialog, "numericUpDown_ServicePort").Value = 8080;
                Device.Find<NumericUpDown>(dialog, "numericUpDown_StreamingWaitTime").Value = 50;
                Device.Find<ComboBox>(dialog, "comboBox_CaptureType").SelectedIndex = 1;
                Device.Find<NumericUpDown>(dialog, "numericUpDown_CompressRate").Value = 70;
                Device.Find<Button>(dialog, "button_OK").PerformClick();
            });
            Device.Click(form, "button_StreamingSetting");
            // Cam Manager writes the camera settings before starting CamManager.exe.
            Device.Click(form, "button_CamManager");
            string[] sNames = new string[] { "TopMost", "SavingDrive", "Width", "StartCH", "ChangeInterval", "UsingCH", "MaxSavingTime", "PalMode", "UseStream",
                "ServicePort", "WaitTime", "CaptureType", "CompressRate" };
            List<object> values = new List<object>();
            foreach (string sName in sNames)
                values.Add(value(Registry.CurrentUser, "GALVEFEN\\Camera", sName));
            // Top-most is cleared, so 0. SavingDrive and StartCH are the combo indexes set above.
            Assert.Equal(new object[] { 0, 2, 320, 3, 9, 13, 120, 1, 1, 8080, 50, 1, 70 }, values.ToArray());
            Assert.Contains("CamManager.exe \n", Device.ToolsLog("CamManager.exe \n"));

            // With no control changed since, the second Cam Manager click does not recreate the
            // key, yet starts the program again. The dialog still shows the values the form holds.
            Registry.CurrentUser.DeleteSubKeyTree("GALVEFEN\\Camera");
            string sShown = "";
            Device.Answer(delegate (Form dialog)
            {
                sShown = Device.Find<NumericUpDown>(dialog, "numericUpDown_ServicePort").Value + " " + Device.Find<NumericUpDown>(dialog, "numericUpDown_StreamingWaitTime").Value + " " +
                    Device.Find<ComboBox>(dialog, "comboBox_CaptureType").SelectedIndex + " " + Device.Find<NumericUpDown>(dialog, "numericUpDown_CompressRate").Value;
                Device.Find<Button>(dialog, "button_OK").PerformClick();
            });
            Device.Click(form, "button_StreamingSetting");
            Device.Click(form, "button_CamManager");
            Assert.Equal("8080 50 1 70", sShown);
            Assert.Null(Registry.CurrentUser.OpenSubKey("GALVEFEN\\Camera"));
            Assert.Equal(2, logged("CamManager.exe \n", 2));
            form.Close();
        }

        [Fact]
        public void EthernetAndUsbDriversSavedAndShownAgain()
        {
            clean();
            Form1 form = open();
            // The 100M radio is stored as PhyAdvertiseType 0 and the 1G radio as 1.
            Device.Find<RadioButton>(form, "radioButton_100mAdvertiseMode").Checked = true;
            Device.Check(form, "checkBox_UseFTDI_USBConverter", true);
            Device.Check(form, "checkBox_UseAx88772B_C", true);
            Device.Check(form, "checkBox_UseCP210x_ZigBeeModule", true);
            Device.Find<NumericUpDown>(form, "numericUpDown_DefaultZigBeeComPort").Value = 5;
            Device.Click(form, "button_Close");
            string sFtdi = "Drivers\\USB\\ClientDrivers\\FTDI_DEVICE";
            string sAsix = "Drivers\\USB\\LoadClients\\2965_30507\\Default\\Default\\AX88772B";
            string sCp210x = "Drivers\\USB\\LoadClients\\4292_34902\\Default\\Default\\CP210xVCP";
            string sPorts = "Drivers\\USB\\ClientDrivers\\CP210xVCP\\";
            // ZigBee port 5 is stored as Index 5 under Port0 and 6 under Port1.
            Assert.Equal(new object[] { 0, "ftdi_ser.dll", "AX88772B.DLL", "CP210xVCP.DLL", 5, 6 }, new object[] {
                value(Registry.LocalMachine, "Comm\\GMAC\\Parms", "PhyAdvertiseType"), value(Registry.LocalMachine, sFtdi, "Dll"),
                value(Registry.LocalMachine, sAsix, "DLL"), value(Registry.LocalMachine, sCp210x, "Dll"),
                value(Registry.LocalMachine, sPorts + "Port0\\4292_34902", "Index"), value(Registry.LocalMachine, sPorts + "Port1\\4292_60016", "Index") });

            form = open();
            Assert.True(Device.Find<RadioButton>(form, "radioButton_100mAdvertiseMode").Checked);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_UseFTDI_USBConverter").Checked);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_UseAx88772B_C").Checked);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_UseCP210x_ZigBeeModule").Checked);
            Assert.True(Device.Find<NumericUpDown>(form, "numericUpDown_DefaultZigBeeComPort").Enabled);
            Assert.Equal(5, Device.Find<NumericUpDown>(form, "numericUpDown_DefaultZigBeeComPort").Value);
            Device.Find<RadioButton>(form, "radioButton_1GAdvertiseMode").Checked = true;
            // Clearing the boxes removes the driver values, which read back as null.
            Device.Check(form, "checkBox_UseFTDI_USBConverter", false);
            Device.Check(form, "checkBox_UseAx88772B_C", false);
            Device.Check(form, "checkBox_UseCP210x_ZigBeeModule", false);
            Device.Click(form, "button_Close");
            Assert.Equal(new object[] { 1, null, null, null, null }, new object[] {
                value(Registry.LocalMachine, "Comm\\GMAC\\Parms", "PhyAdvertiseType"), value(Registry.LocalMachine, sFtdi, "Dll"),
                value(Registry.LocalMachine, sAsix, "DLL"), value(Registry.LocalMachine, sCp210x, "Dll"), value(Registry.LocalMachine, sPorts + "Port0\\4292_34902", "Index") });

            form = open();
            Assert.True(Device.Find<RadioButton>(form, "radioButton_1GAdvertiseMode").Checked);
            Assert.False(Device.Find<CheckBox>(form, "checkBox_UseFTDI_USBConverter").Checked);
            Assert.False(Device.Find<CheckBox>(form, "checkBox_UseAx88772B_C").Checked);
            // The port box is enabled only with CP210x checked.
            Assert.False(Device.Find<NumericUpDown>(form, "numericUpDown_DefaultZigBeeComPort").Enabled);
            form.Close();
        }

        [Fact]
        public void RecoveryFlagsFollowTheBoxes()
        {
            clean();
            Form1 form = open();
            CheckBox checkNand = Device.Find<CheckBox>(form, "checkBox_CheckNandFlash");
            // The NAND check box stays disabled until the SD recovery image box is checked.
            Assert.False(checkNand.Enabled);
            Device.Check(form, "checkBox_UseAutoRecoverySDImage", true);
            Assert.True(checkNand.Enabled);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_RetryPowerDownDuringRecovery").Enabled);
            Device.Check(form, "checkBox_CheckNandFlash", true);
            Device.Check(form, "checkBox_RetryPowerDownDuringRecovery", true);
            // Running copies are noted first, so the one the button starts is found by difference.
            List<int> before = running("RecoverySetting.exe");
            Device.Click(form, "button_RunReverySetting");
            List<int> started = new List<int>();
            for (int i = 0; i < 50 && started.Count == 0; i++)
            {
                Thread.Sleep(100);
                started = running("RecoverySetting.exe");
                started.RemoveAll(delegate (int nId) { return before.Contains(nId); });
            }
            // The new copy is killed before the asserts, so it never outlives a failing test.
            foreach (int nId in started)
                Process.GetProcessById(nId).Kill();
            Assert.NotEmpty(started);
            // Starting RecoverySetting leaves all three marker files on the card.
            Assert.True(File.Exists(Device.Card + "/_ARSUSE_.ARS"));
            Assert.True(File.Exists(Device.Card + "/_ArsnChk.ars"));
            Assert.True(File.Exists(Device.Card + "/_ArsDet_.ars"));

            Device.Check(form, "checkBox_UseAutoRecoverySDImage", false);
            Assert.False(checkNand.Enabled);
            Device.Check(form, "checkBox_CheckNandFlash", false);
            // Close with both boxes cleared removes two markers, but _ArsDet_.ars stays.
            Device.Click(form, "button_Close");
            Assert.False(File.Exists(Device.Card + "/_ARSUSE_.ARS"));
            Assert.False(File.Exists(Device.Card + "/_ArsnChk.ars"));
            Assert.True(File.Exists(Device.Card + "/_ArsDet_.ars"));

            Device.Remove();
            form = open();
            // Without a card, both checking the box and Close report the missing card and write no
            // marker.
            string[] sMessage = Device.AnswerMessage();
            Device.Check(form, "checkBox_UseAutoRecoverySDImage", true);
            Assert.Equal("Please Insert SD Memory Card.", sMessage[0]);
            sMessage = Device.AnswerMessage();
            Device.Click(form, "button_Close");
            Assert.Equal("Please Insert SD Memory Card.", sMessage[0]);
            Assert.False(File.Exists(Device.Card + "/_ARSUSE_.ARS"));
            Device.Insert();
        }

        [Fact]
        public void CloseSavesChangesAndFileCloseKeepsTouchData()
        {
            clean();
            Form1 form = open();
            // OK answers the AutoRun Add, giving AutoRun.inf one section to save.
            Device.AnswerButton("OK");
            Device.Click(form, "button_AutoRun_Add");
            Device.Find<NumericUpDown>(form, "numericUpDown_Volume").Value = 9;
            Device.Find<NumericUpDown>(form, "numericUpDown_VolumeMusic").Value = 9;
            Device.Check(form, "checkBox_SavingFormat", true);
            Device.Check(form, "checkBox_CamButtonShow", true);
            // Close saves every tab, disposes the form and runs Stylus2TouchUsb /n once.
            Device.Click(form, "button_Close");
            Assert.True(form.IsDisposed);
            Assert.Equal("[AutoRun]", File.ReadAllLines("/AutoRun.inf")[0]);
            Assert.Equal(new object[] { 9, 9, 1, 1 }, new object[] { value(Registry.CurrentUser, "GALVEFEN\\Movie", "Volume"), value(Registry.CurrentUser, "GALVEFEN\\Music", "Volume"),
                value(Registry.CurrentUser, "GALVEFEN\\Capture", "SaveFormat"), value(Registry.CurrentUser, "GALVEFEN\\Camera", "DisplayMode") });
            Assert.Equal(1, logged("Stylus2TouchUsb.exe /n\n", 1));

            form = open();
            Device.Find<NumericUpDown>(form, "numericUpDown_Volume").Value = 2;
            // The first item of the first menu also disposes the form and runs Stylus2TouchUsb,
            // but saves nothing, so the volume stays 9.
            form.Menu.MenuItems[0].MenuItems[0].PerformClick();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
            Assert.Equal(9, value(Registry.CurrentUser, "GALVEFEN\\Movie", "Volume"));
            Assert.Equal(2, logged("Stylus2TouchUsb.exe /n\n", 2));
        }

        [Fact]
        public void AutoRunReaderTakesFirstValuesOfTenSections()
        {
            clean();
            // Repeated Open and Sleep keys keep their first value. Section and key names match in
            // any case. Sections load in file order, so [AutoRun7] becomes the second row. Only
            // ten sections load, so autorun11 and autorun12 are dropped.
            string sInf = "[AutoRun]\nOpen=\\A.exe\nOpen=\\B.exe\nSleep=100\nSleep=200\n[AutoRun7]\nOpen=\\C.exe\ncmdline=-x\n";
            for (int i = 3; i <= 12; i++)
                sInf += string.Format("[autorun{0}]\nOpen=\\S{0}.exe\n", i);
            File.WriteAllText("/AutoRun.inf", sInf);
            Form1 form = open();
            string[] sRows = Device.Rows(Device.Find<ListView>(form, "listView_AutoRun"));
            Assert.Equal(10, sRows.Length);
            Assert.Equal("[AutoRun]|\\A.exe||100", sRows[0]);
            Assert.Equal("[AutoRun2]|\\C.exe|-x|", sRows[1]);
            Assert.Equal("[AutoRun3]|\\S3.exe||", sRows[2]);
            Assert.Equal("[AutoRun10]|\\S10.exe||", sRows[9]);
            form.Close();
        }

        [Fact]
        public void CameraOutOfRangeValuesLoadAsFallbacks()
        {
            clean();
            RegistryKey key = Registry.CurrentUser.CreateSubKey("GALVEFEN\\Camera");
            // Every value is out of range. They load as ChangeInterval 2, MaxSavingTime 60,
            // ServicePort 7700, WaitTime 1, CaptureType 0 and CompressRate 100.
            key.SetValue("ChangeInterval", 5000);
            key.SetValue("MaxSavingTime", 4);
            key.SetValue("UseStream", 1);
            key.SetValue("ServicePort", 70000);
            key.SetValue("WaitTime", 0);
            key.SetValue("CaptureType", 7);
            key.SetValue("CompressRate", 500);
            key.Close();
            Form1 form = open();
            Assert.Equal(2, Device.Find<NumericUpDown>(form, "numericUpDown_ChChangeInterval").Value);
            Assert.Equal(60, Device.Find<NumericUpDown>(form, "numericUpDown_MaxCameraSavingTime").Value);
            string sShown = "";
            Device.Answer(delegate (Form dialog)
            {
                sShown = Device.Find<NumericUpDown>(dialog, "numericUpDown_ServicePort").Value + " " + Device.Find<NumericUpDown>(dialog, "numericUpDown_StreamingWaitTime").Value + " " +
                    Device.Find<ComboBox>(dialog, "comboBox_CaptureType").SelectedIndex + " " + Device.Find<NumericUpDown>(dialog, "numericUpDown_CompressRate").Value;
                // The dialog is closed without OK, so nothing is saved.
                dialog.Close();
            });
            Device.Click(form, "button_StreamingSetting");
            Assert.Equal("7700 1 0 100", sShown);
            form.Close();
        }

        [Fact]
        public void UsingChannelMaskSetsChannelBoxes()
        {
            clean();
            RegistryKey key = Registry.CurrentUser.CreateSubKey("GALVEFEN\\Camera");
            // Mask 5 = 1 + 4 checks CH1 and CH3; mask 0 loads with all four checked.
            key.SetValue("UsingCH", 5);
            Form1 form = open();
            Assert.Equal("True False True False", channels(form));
            form.Close();
            key.SetValue("UsingCH", 0);
            key.Close();
            form = open();
            Assert.Equal("True True True True", channels(form));
            form.Close();
        }
    }
}
