/*
 * Event handlers for a device settings form, spread over several setting groups. Change handlers
 * only set a dirty flag for their group (music, capture, camera, FTP, backlight, touch). Save
 * routines check that flag and write the controls' values to the registry, under CurrentUser
 * GALVEFEN subkeys or under LocalMachine COMM\FTPD, and replace out-of-range values with fixed
 * defaults. Many buttons start a helper program from \Tools, and some first write pending settings
 * so the started program reads current values. The backlight slider drives PWM outputs directly
 * after a one-time setup. Four streaming values live in fields that a dialog edits and the camera
 * save writes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenNETCF.ToolHelp;

namespace UtilMain
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void button_SaveMusicOption_Click(object sender, EventArgs e)
        {
            // Nothing is written unless a music control or the file list marked the data as
            // changed since the form set the flag false.
            if( bMusicDataChanged == false ) return;

            string strValueName = "";
            int nTemp = 0;

            // Each row index i maps to registry value filename{i}, so row position decides the
            // slot. Example with three rows where row 1 has an empty path: filename0 is saved,
            // filename1 is deleted, filename2 is saved.
            for (int i = 0; i < listView_MusicFile.Items.Count; i++)
            {
                ListViewItem lvi = listView_MusicFile.Items[i];
                // A path in column 1 shorter than five characters counts as no file, and its slot
                // is removed rather than saved as a short string.
                if( lvi.SubItems[1].Text.Length < 5 ) 
                {
                    Galvefen.RegistryTool.DeleteSubKeyValue(Registry.CurrentUser, "GALVEFEN", "Music", string.Format("filename{0}", i));
                    continue;
                }
                strValueName = string.Format("filename{0}", i);
                Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Music", strValueName, lvi.SubItems[1].Text);
            }

            // Clears any slots left from a longer earlier list, up to filename99. With three rows,
            // filename3 through filename99 are deleted, so a shrunken list leaves no stale entries
            // behind.
            for (int i = listView_MusicFile.Items.Count; i < 100; i++)
            {
                strValueName = string.Format("filename{0}", i);
                Galvefen.RegistryTool.DeleteSubKeyValue(Registry.CurrentUser, "GALVEFEN", "Music", strValueName);
            }

            strValueName = string.Format("Volume");
            nTemp = Convert.ToInt32(numericUpDown_VolumeMusic.Value);
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Music", strValueName, nTemp);

            strValueName = string.Format("AutoStart");
            // Booleans are stored as 1 or 0 integers, the same encoding every checkbox in this
            // form uses.
            if (checkBox_AutoPlaying.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Music", strValueName, nTemp);

            strValueName = string.Format("RepeatMode");
            nTemp = comboBox_RepeatMode.SelectedIndex;
            // SelectedIndex is -1 when nothing is chosen. That value, or any index past 2, is
            // stored as 0.
            if (nTemp < 0 || nTemp > 2) nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Music", strValueName, nTemp);

            strValueName = string.Format("EQMode");
            nTemp = comboBox_EqualizerMode.SelectedIndex;
            // The equalizer allows indexes 0 to 5. Anything else, including -1, falls back to 0.
            if (nTemp < 0 || nTemp > 5) nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Music", strValueName, nTemp);
        }

        private void checkBox_RepeatMusic_CheckStateChanged(object sender, EventArgs e)
        {
            // The music change handlers below only mark the data dirty. The registry is written
            // later by the save button.
            bMusicDataChanged = true;
        }

        private void numericUpDown_VolumeMusic_ValueChanged(object sender, EventArgs e)
        {
            bMusicDataChanged = true;
        }

        private void comboBox_RepeatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bMusicDataChanged = true;
        }

        private void comboBox_EqualizerMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bMusicDataChanged = true;
        }

        private void button_ChangeKeySize_Click(object sender, EventArgs e)
        {
            string strRunFile;

            // Every launcher uses a path from the device root and does nothing at all when the
            // file is missing, so a user who clicks gets no error message.
            strRunFile = string.Format(@"\Tools\HangulSoftKeyChange.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void button_PowerReset_Click(object sender, EventArgs e)
        {
            string strRunFile;

            strRunFile = string.Format(@"\Tools\PowerReset.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void button_TouchCalibration_Click(object sender, EventArgs e)
        {
            string strRunFile;

            strRunFile = string.Format(@"\Windows\ctlpnl.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                // The argument string is passed to the control panel host as it stands. The touch
                // data is marked changed only when the program was actually started.
                Process.Start(strRunFile, "cplmain.cpl,9,1");
                bTouchDataChanged = true;
            }
        }

        private void saveTouchCalibrationData(bool bFlag)
        {
            int nSaveToTouch = 0;
            string strRunFile;

            // The flag test below never returns early, so each call continues to the launch.
            if (bFlag == false) nSaveToTouch = 0;
            if (nSaveToTouch != 0) return;

            strRunFile = string.Format(@"\Tools\Stylus2TouchUsb.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                // Starts the helper with "/n" and clears the touch dirty flag only if the helper
                // exists.
                Process.Start(strRunFile, "/n");
                bTouchDataChanged = false;
            }
        }

        private void button_SaveCalData_Click(object sender, EventArgs e)
        {
            saveTouchCalibrationData(true);
            // The flag is cleared again here, so it ends up false even when the helper program is
            // missing.
            bTouchDataChanged = false;
        }

        private void button_VncServerConfig_Click(object sender, EventArgs e)
        {
            // Takes a snapshot of running processes and ends each one whose executable name
            // contains the tool name, ignoring case. A copy that is already running is closed
            // before a new one starts.
            ProcessEntry [] pe = ProcessEntry.GetProcesses();
            
            for( int i = 0; i < pe.Length; i++)
            {
                if (pe[i].ExeFile.IndexOf("CeVncConfig.exe", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    pe[i].Kill();
                }
            }
            string strRunFile = string.Format(@"\Tools\CeVncConfig.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void button_RunVncServer_Click(object sender, EventArgs e)
        {
            // Same pattern as the VNC config button: end any running server process, then start a
            // fresh copy.
            ProcessEntry [] pe = ProcessEntry.GetProcesses();
            
            for( int i = 0; i < pe.Length; i++)
            {
                if (pe[i].ExeFile.IndexOf("CeVncServer.exe", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    pe[i].Kill();
                }
            }
            string strRunFile = string.Format(@"\Tools\CeVncServer.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void saveCaptureDataChange()
        { 
            // Writes only when the format checkbox changed, then clears the flag so a second
            // launch does not rewrite it.
            if( bCaptureDataChanged == false ) return;

            string strValueName = "";
            strValueName = string.Format("SaveFormat");
            int nTemp;
            if (checkBox_SavingFormat.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Capture", strValueName, nTemp);

            bCaptureDataChanged = false;
        }

        private void button_RunScreenCaptureExe_Click(object sender, EventArgs e)
        {
            string strRunFile;

            // Pending capture settings are saved first so the capture program starts with the
            // current format choice.
            saveCaptureDataChange();
            
            strRunFile = string.Format(@"\Tools\ScreenCapture.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void checkBox_SavingFormat_CheckStateChanged(object sender, EventArgs e)
        {
            bCaptureDataChanged = true;
        }

        private void button_RunRotator_Click(object sender, EventArgs e)
        {
            string strRunFile;

            strRunFile = string.Format(@"\Tools\ScreenRotate.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void saveCamDataChange()
        {
            // Skips the whole write when no camera control or the streaming dialog changed
            // anything.
            if( bCamDataChanged == false ) return;

            string strValueName = "";
            strValueName = string.Format("DisplayMode");
            int nTemp;
            if (checkBox_CamButtonShow.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("TopMost");
            if (checkBox_CamTopMost.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("SavingDrive");
            nTemp = comboBox_SavingDrive.SelectedIndex;
            // Drive index outside 0 to 2, including -1 for no selection, is stored as 0.
            if (nTemp < 0 || nTemp > 2) nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("StartX");
            // Position and size values are stored as given. Their range depends only on the
            // numeric controls' own limits.
            nTemp = Convert.ToInt32(numericUpDown_CamStartX.Value);
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("StartY");
            nTemp = Convert.ToInt32(numericUpDown_CamStartY.Value);
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("Width");
            nTemp = Convert.ToInt32(numericUpDown_CamWidth.Value);
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("Height");
            nTemp = Convert.ToInt32(numericUpDown_CamHeight.Value);
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("AutoChange");
            if (checkBox_AutoChannelChange.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("CaptureStart");
            if (checkBox_CaptureCameraData.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("StartCH");
            nTemp = comboBox_StartCH.SelectedIndex;
            // Start channel index is limited to 0 to 3, one per channel checkbox below. Anything
            // else becomes 0.
            if (nTemp < 0 || nTemp > 3) nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("ChangeInterval");
            nTemp = Convert.ToInt32(numericUpDown_ChChangeInterval.Value);
            // Interval outside 0 to 3600 is replaced by 2 instead of being clamped to the nearest
            // limit.
            if (nTemp < 0 || nTemp > 3600) nTemp = 2;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("UsingCH");
            // Builds a bitmask with channel 1 as bit 0 up to channel 4 as bit 3. For example,
            // channels 1 and 3 checked give 1 + 4 = 5.
            nTemp = 0;
            if (checkBox_ValidCH1.Checked == true) nTemp += 1;
            if (checkBox_ValidCH2.Checked == true) nTemp += 2;
            if (checkBox_ValidCH3.Checked == true) nTemp += 4;
            if (checkBox_ValidCH4.Checked == true) nTemp += 8;
            // When no channel is checked the sum is 0, and all four channels (15) are stored
            // instead, so the saved mask is never empty.
            if (nTemp < 1 || nTemp > 15) nTemp = 15;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("MaxSavingTime");
            nTemp = Convert.ToInt32(numericUpDown_MaxCameraSavingTime.Value);
            // Saving time below 5 or above 3600 is replaced by 60.
            if (nTemp < 5 || nTemp > 3600) nTemp = 60;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("PalMode");
            if (checkBox_UsePalCamera.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("CaptureImage");
            if (checkBox_ImageSavingTest.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("UseStream");
            if (checkBox_UseStreaming.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("ServicePort");
            // The four streaming values come from fields set by the streaming dialog, not from
            // controls on this form.
            nTemp = nStreamingServicePort;
            // Port outside 0 to 65535 is replaced by 7700.
            if (nTemp < 0 || nTemp > 65535) nTemp = 7700;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("WaitTime");
            nTemp = nStreamingWaitTime;
            // Wait time is clamped to the range 1 to 1000, so 0 becomes 1 and 5000 becomes 1000.
            if (nTemp < 1) nTemp = 1;
            if (nTemp > 1000) nTemp = 1000;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("CaptureType");
            nTemp = nStreamingCaptureType;
            // Capture type is two-valued: 1 is kept, and every other value becomes 0.
            if (nTemp != 1) nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);

            strValueName = string.Format("CompressRate");
            nTemp = nStreamingCompressRate;
            // Compress rate is clamped to the range 5 to 100.
            if (nTemp < 5) nTemp = 5;
            if (nTemp > 100) nTemp = 100;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Camera", strValueName, nTemp);
            
            bCamDataChanged = false; // 끝나고 다시 바뀌는 것 체크하기 위해.
        }

        private void button_CamManager_Click(object sender, EventArgs e)
        {
            string strRunFile;

            // Camera settings are flushed before the manager starts so it reads the values now
            // shown on the form.
            saveCamDataChange();

            strRunFile = string.Format(@"\Tools\CamManager.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void checkBox_CamButtonShow_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_CamTopMost_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void numericUpDown_CamStartX_ValueChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void numericUpDown_CamStartY_ValueChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void numericUpDown_CamWidth_ValueChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void numericUpDown_CamHeight_ValueChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void comboBox_SavingDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void button_UI_LANGUAGE_POWER_RESET_Click(object sender, EventArgs e)
        {
            string strRunFile;

            // All settings are saved through the shared save routine before the language tool
            // starts.
            saveAllUtilMainData(sender, e);

            strRunFile = string.Format(@"\Tools\LangSetting.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void getAndSaveCurrentFtpData()
        {
            // Runs only after an FTP control changed. The values go to LocalMachine, unlike the
            // other groups, which use CurrentUser.
            if( bFtpDataChanged == false ) return;

            int nTemp;
            if (checkBox_UseFtpEnabled.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "IsEnabled", nTemp);

            if (checkBox_AllowAnonymousUser.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "AllowAnonymous", nTemp);

            if (checkBox_UploadAnonymousUser.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "AllowAnonymousUpload", nTemp);

            if (checkBox_AllowAnonymousVroots.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "AllowAnonymousVroots", nTemp);

            // Idle timeout goes through the project's own conversion helper, unlike the
            // Convert.ToInt32 calls used elsewhere.
            nTemp = Galvefen.ConvertTool.ToInt32(numericUpDown_FtpIdleTimeOut.Value);
            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "IdleTimeout", nTemp);

            // The text box contents are written as strings exactly as typed, with no length or
            // format check.
            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "DefaultDir", textBox_DefaultFtpFolder.Text);

            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "UserList", textBox_DefaultFtpUser.Text);
            Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "COMM", "FTPD", "UserPass", textBox_DefaultFtpPassword.Text);

            // The user account update runs last, and any exception is discarded. The registry
            // values above stay written even if this call fails.
            try
            {
                NTLMSetUserInfo(textBox_DefaultFtpUser.Text, textBox_DefaultFtpPassword.Text);
            }
            catch
            {

            }
        }

        private void button_DisplayReset_Click(object sender, EventArgs e)
        {
            // Runs the board display recovery routine with argument 0. No settings are read or
            // written.
            Galvefen.MainBoard.DisplayUnderRunRecovery(0);
        }

        private void checkBox_UseFtpEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void checkBox_AllowAnonymousUser_CheckStateChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void checkBox_UploadAnonymousUser_CheckStateChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void checkBox_AllowAnonymousVroots_CheckStateChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void numericUpDown_FtpIdleTimeOut_ValueChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void textBox_DefaultFtpFolder_TextChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void textBox_DefaultFtpUser_TextChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void textBox_DefaultFtpPassword_TextChanged(object sender, EventArgs e)
        {
            bFtpDataChanged = true;
        }

        private void button_LCD_BackLight_OnOffTest_Click(object sender, EventArgs e)
        {
            // Turns the LCD power off and back on. Sleep blocks the UI thread, so the form does
            // not respond for the 2000 ms in between.
            Galvefen.MainBoard.LCDPowerOnOff(0);
            System.Threading.Thread.Sleep(2000);
            Galvefen.MainBoard.LCDPowerOnOff(1);
        }

        private void button_FontSetting_Click(object sender, EventArgs e)
        {
            string strRunFile;

            strRunFile = string.Format(@"\Tools\FontSetting.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void getAndSaveBackLightScSaverData()
        {
            // The backlight level, screen-off switch and delay are written only after one of their
            // controls changed.
            if( bBackLightAndLcdOff == false ) return;

            int nTemp;
            nTemp = (int)numericUpDown_BackLightLevel.Value;
            // Backlight level is kept within 1 to 100 before saving.
            if (nTemp < 1) nTemp = 1;
            if (nTemp > 100) nTemp = 100;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Touch", "BackLight", nTemp);

            if (checkBox_UseScreenSaver.Checked == true) nTemp = 1;
            else nTemp = 0;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Touch", "UseLcdOff", nTemp);

            nTemp = (int)numericUpDown_ScreenSaveWaitTime.Value;
            // A wait time of 0 is saved as 1, and values over 10000 are saved as 9999.
            if (nTemp < 1) nTemp = 1;
            if (nTemp > 10000) nTemp = 9999;
            Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Touch", "LcdOffTime", nTemp);
        }

        private void backLightInitPwmData()
        {
            // Runs the PWM setup only once per form instance. Later slider moves skip straight to
            // setting positions.
            if( bInitBackLight == true ) return;

            // Opens the IO control driver, then sets mode, clock divider, polarity and trigger for
            // PWM channel 3, in that order.
            Galvefen.IOControl.Open();
            int nPwnChannel = 3;
            Galvefen.IOControl.SetPwmMode(nPwnChannel, 1);
            Galvefen.IOControl.SetPwmClockDivide(nPwnChannel, 0);
            Galvefen.IOControl.SetPwmInverse(nPwnChannel, 0);
            Galvefen.IOControl.SetPwmEnableTrig(nPwnChannel, 1);

            bInitBackLight = true;
        }
        
        private void numericUpDown_BackLightLevel_ValueChanged(object sender, EventArgs e)
        {
            // Moving the slider marks the backlight data for saving and also changes the hardware
            // output right away.
            bBackLightAndLcdOff = true;

            uint nTemp = (uint)numericUpDown_BackLightLevel.Value;

            // Setup must come before the position writes so the PWM is configured on the first
            // change.
            backLightInitPwmData();

            // Scales the level by 4 and caps the result at 400. Channel 12 gets the remainder and
            // channel 13 gets the scaled value. For example, level 25 gives 100, so channel 12
            // gets 300 and channel 13 gets 100, and the two always add up to 400.
            nTemp = (uint)((double)nTemp * 4.0);
            if (nTemp > 400) nTemp = 400;
            Galvefen.IOControl.SetPwmPstn(12, 400 - nTemp);
            Galvefen.IOControl.SetPwmPstn(13, nTemp);
        }

        private void checkBox_AutoChannelChange_CheckStateChanged(object sender, EventArgs e)
        {
            // The camera change handlers here only mark camera data dirty for saveCamDataChange.
            bCamDataChanged = true;
        }

        private void checkBox_CaptureCameraData_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void comboBox_StartCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void numericUpDown_ChChangeInterval_ValueChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_ValidCH1_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_ValidCH2_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_ValidCH3_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_ValidCH4_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void numericUpDown_MaxCameraSavingTime_ValueChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_ImageSavingTest_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_UsePalCamera_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_UseStreaming_CheckStateChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
            // The streaming settings button is usable only while streaming is turned on.
            button_StreamingSetting.Enabled = checkBox_UseStreaming.Checked;
        }

        private void numericUpDown_ServicePort_ValueChanged(object sender, EventArgs e)
        {
            // The streaming port and wait time spinners mark the camera group dirty because those
            // values are saved with the camera settings.
            bCamDataChanged = true;
        }

        private void numericUpDown_StreamingWaitTime_ValueChanged(object sender, EventArgs e)
        {
            bCamDataChanged = true;
        }

        private void checkBox_UseScreenSaver_CheckStateChanged(object sender, EventArgs e)
        {
            // The screen saver controls share the backlight dirty flag.
            bBackLightAndLcdOff = true;
        }

        private void numericUpDown_ScreenSaveWaitTime_ValueChanged(object sender, EventArgs e)
        {
            bBackLightAndLcdOff = true;
        }

        private void button_RunRecordProgram_Click(object sender, EventArgs e)
        {
            string strRunFile;

            // Saves pending capture settings before starting the recorder, just as the screen
            // capture launch does.
            saveCaptureDataChange();

            strRunFile = string.Format(@"\Tools\RecordManager.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                Process.Start(strRunFile, "");
            }
        }

        private void button_StreamingSetting_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current streaming values copied into it, and values come
            // back only when the user accepts with OK.
            StreamingSettingForm oDlg = new StreamingSettingForm();
            oDlg.nStreamingServicePort = nStreamingServicePort;
            oDlg.nStreamingWaitTime = nStreamingWaitTime;
            oDlg.nStreamingCaptureType = nStreamingCaptureType;
            oDlg.nStreamingCompressRate = nStreamingCompressRate;

            if (oDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // If all four values came back unchanged, the method returns without setting the
                // camera dirty flag, so accepting with no edits causes no registry write.
                if (oDlg.nStreamingServicePort == nStreamingServicePort &&
                    oDlg.nStreamingWaitTime == nStreamingWaitTime &&
                    oDlg.nStreamingCaptureType == nStreamingCaptureType &&
                    oDlg.nStreamingCompressRate == nStreamingCompressRate) return;

                nStreamingServicePort = oDlg.nStreamingServicePort;
                nStreamingWaitTime = oDlg.nStreamingWaitTime;
                nStreamingCaptureType = oDlg.nStreamingCaptureType;
                nStreamingCompressRate = oDlg.nStreamingCompressRate;
                // Changed values are kept in the fields and written later by saveCamDataChange.
                bCamDataChanged = true;
            }
        }

        private void checkBox_UseNetworkTimeSync_CheckStateChanged(object sender, EventArgs e)
        {
            // The sync period can be edited only while network time sync is checked.
            numericUpDown_TimeSyncPeriod.Enabled = checkBox_UseNetworkTimeSync.Checked;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Scrolls the form back to its top-left corner, then stops the timer so this runs once
            // each time the timer is enabled.
            this.AutoScrollPosition = new Point(0, 0);
            timer1.Enabled = false;
        }

        private void checkBox_UseCP210x_ZigBeeModule_CheckStateChanged(object sender, EventArgs e)
        {
            // The ZigBee COM port can be edited only while the module checkbox is checked.
            numericUpDown_DefaultZigBeeComPort.Enabled = checkBox_UseCP210x_ZigBeeModule.Checked;
        }

        private void setEnableDisableCheckNandFlash()
        {
            // Both recovery suboptions follow the state of the auto recovery checkbox.
            if (checkBox_UseAutoRecoverySDImage.Checked == true)
            {
                checkBox_CheckNandFlash.Enabled = true;
                checkBox_RetryPowerDownDuringRecovery.Enabled = true;
            }
            else
            {
                checkBox_CheckNandFlash.Enabled = false;
                checkBox_RetryPowerDownDuringRecovery.Enabled = false;
            }
        }

        private void checkSdMemoryAndShowMessage()
        {
            // The drive name starts as the first storage card path and is passed by reference, so
            // the helper may change it. Only the result decides whether the warning appears.
            string strDriverName = @"\Storage Card 0";
            if (Galvefen.BasicTools.getNeededSaveDataDriver(ref strDriverName) == false)
                MessageBox.Show("Please Insert SD Memory Card.", "SD Memory Card not exist");
        }

        private void checkBox_UseAutoRecoverySDImage_CheckStateChanged(object sender, EventArgs e)
        {
            // Warns about a missing SD card first, then updates which suboptions can be used.
            checkSdMemoryAndShowMessage();
			setEnableDisableCheckNandFlash();
        }

        private void button_RunReverySettings_Click(object sender, EventArgs e)
        {
            string strRunFile;
            strRunFile = string.Format(@"\Tools\RecoverySetting.exe");
            if (System.IO.File.Exists(strRunFile))
            {
                // Runs only when the recovery tool exists. Current recovery choices are saved, and
                // the value returned here is passed to both NAND flash save calls, with 0 and then
                // 1.
                bool bOldAutoRecoverySDImage = getAndSaveAutoRecoverySDImage();
                getAndSaveCheckNandFlash(bOldAutoRecoverySDImage, 0);
                getAndSaveCheckNandFlash(bOldAutoRecoverySDImage, 1);
                // The fields hold the checkbox states as just saved, so later comparisons start
                // from these values. The local variable above shadows the field, which is why this
                // line uses this.
                this.bOldAutoRecoverySDImage = checkBox_UseAutoRecoverySDImage.Checked;
                bOldCheckNandFlash = checkBox_CheckNandFlash.Checked;
			    bOldCheckPowerOffDuringRecovery = checkBox_RetryPowerDownDuringRecovery.Checked;
                // The tool starts only after the settings are written, so it can read them.
                Process.Start(strRunFile, "");
            }
        }

        private void checkBox_CheckNandFlash_CheckStateChanged(object sender, EventArgs e)
        {
            // Turning this option on or off warns when no SD card is present.
            checkSdMemoryAndShowMessage();
        }

		private void checkBox_RetryPowerDownDuringRecovery_CheckStateChanged(object sender, EventArgs e)
        {
            checkSdMemoryAndShowMessage();
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components only on an explicit dispose, then always lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
