/*
 * Writes the settings edited on this form back to the registry and to marker files on a storage
 * card, and manages the movie and music playlists shown in two list views. Each getAndSave method
 * compares a checkbox with a bOld field holding the earlier state and returns early when nothing
 * changed, so saving rewrites only what the user altered. saveAllUtilMainData runs the save steps
 * in a fixed order, and button_Close_Click calls it before closing. The list-view handlers keep
 * one-based row numbers in column 0 and the filename in column 1. They set bMovieDataChanged or
 * bMusicDataChanged so the save handlers know there is work to do.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Net.NetworkInformation;
using Galvefen;

namespace UtilMain
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Adds or removes a set of driver registry entries to match checkBox_UseAx88772B_C. When
        /// checked, it writes the LoadClients, ClientDrivers and Comm entries plus four
        /// per-instance keys. When unchecked, it deletes the same value names at the same paths, so
        /// the two branches must stay in step: a value added to the write branch but not to the
        /// delete branch would survive unchecking.
        /// </summary>
        private void getAndSaveAsix88772Converter()
        {
            // Nothing to do when the checkbox still matches bOldAsix88772Converter, the state last
            // applied.
            if (bOldAsix88772Converter == checkBox_UseAx88772B_C.Checked)
            {
                return;
            }

            int i;
            string sPrefix = "";

            if (checkBox_UseAx88772B_C.Checked)
            {
                // These four names are what the Route value lists, and the loop below builds the
                // same names by formatting. Renaming one side without the other leaves Route
                // pointing at keys that get no settings.
                string[] strSubKeys = new String[4] {
                    "AX88772C_772B1", "AX88772C_772B2", "AX88772C_772B3", "AX88772C_772B4"
                };

                // Save data.
                RegistryTool.SaveConfig(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_30507\\Default\\Default",
                    "AX88772B", "DLL", "AX88772B.DLL");
                RegistryTool.SaveConfig(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_30507\\Default\\Default", "AX88772B",
                    "Prefix", "ASX");

                // The same DLL and Prefix pair is repeated under the second LoadClients path.
                RegistryTool.SaveConfig(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_32299\\Default\\Default",
                    "AX88772B", "DLL", "AX88772B.DLL");
                RegistryTool.SaveConfig(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_32299\\Default\\Default", "AX88772B",
                    "Prefix", "ASX");

                RegistryTool.SaveConfig(Registry.LocalMachine,
                    "Drivers\\USB\\ClientDrivers", "AX88772B", "DLL", "AX88772B.DLL");
                RegistryTool.SaveConfig(Registry.LocalMachine,
                    "Drivers\\USB\\ClientDrivers", "AX88772B", "Prefix", "ASX");

                RegistryTool.SaveConfig(Registry.LocalMachine, "Comm", "AX88772B",
                    "DisplayName", "ASIX AX88772C/772B USB 2.0 Fast Ethernet Driver");
                RegistryTool.SaveConfig(Registry.LocalMachine, "Comm", "AX88772B",
                    "Group", "NDIS");
                RegistryTool.SaveConfig(Registry.LocalMachine, "Comm", "AX88772B",
                    "ImagePath", "AX88772B.dll");

                // Route receives the whole strSubKeys array in a single call, not one value per
                // instance.
                RegistryTool.SaveConfig(Registry.LocalMachine,
                    "Comm\\AX88772B",
                    "Linkage", "Route", strSubKeys);

                // One pass per instance, with i running from 0 to 3. The {0,1} format only pads to
                // a width of one character, so i = 0 gives AX88772C_772B1 and i = 3 gives
                // AX88772C_772B4, matching strSubKeys.
                for (i = 0; i < 4; i++)
                {
                    sPrefix = string.Format("AX88772C_772B{0,1}", i + 1);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        "Comm", sPrefix, "DisplayName",
                        "ASIX AX88772C/772B USB 2.0 Fast Ethernet Driver");
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        "Comm", sPrefix, "Group", "NDIS");
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        "Comm", sPrefix, "ImagePath", "AX88772B.dll");

                    // sPrefix is reused as a parent path, first as Comm\<instance> for the Parms
                    // values and then as Comm\<instance>\Parms for the TcpIp values. Each step
                    // nests one level below the last.
                    sPrefix = string.Format("Comm\\AX88772C_772B{0,1}", i + 1);

                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "BusNumber", 0);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "BusType", 0);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "ConnectionType", 0);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "FlowControl", 0x3);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "WakeUp", 0);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "WakeUpFrameType", 0x3);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "VlanEnable", 0);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "VlanId", 0);
                    // Only the third instance (i = 2, AX88772C_772B3) gets AutoDetach 1; the other
                    // three get 2. The delete branch removes AutoDetach for all four alike.
                    if (i == 2)
                    {
                        RegistryTool.SaveConfig(Registry.LocalMachine,
                            sPrefix, "Parms", "AutoDetach", 1);
                    }
                    else
                    {
                        RegistryTool.SaveConfig(Registry.LocalMachine,
                            sPrefix, "Parms", "AutoDetach", 2);
                    }
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "WolLinkSpeed", 1);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "Checksum", 1);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "Parms", "LedMode", -1);

                    sPrefix = string.Format("Comm\\AX88772C_772B{0,1}\\Parms", i + 1);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "TcpIp", "AutoCfg", 1);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "TcpIp", "EnableDHCP", 1);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        sPrefix, "TcpIp", "UseZeroBroadcast", 0);
                }
            }
            else
            {
                // Delete old data.
                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_30507\\Default\\Default",
                    "AX88772B", "DLL");
                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_30507\\Default\\Default",
                    "AX88772B", "Prefix");

                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_32299\\Default\\Default",
                    "AX88772B", "DLL");
                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Drivers\\USB\\LoadClients\\2965_32299\\Default\\Default",
                    "AX88772B", "Prefix");

                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Drivers\\USB\\ClientDrivers", "AX88772B", "DLL");
                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Drivers\\USB\\ClientDrivers", "AX88772B", "Prefix");

                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Comm", "AX88772B", "DisplayName");
                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Comm", "AX88772B", "Group");
                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Comm", "AX88772B", "ImagePath");

                RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                    "Comm\\AX88772B", "Linkage", "Route");

                // Mirrors the write loop, with the same four instance names built by the same
                // format and the same value names at each nesting level.
                for (i = 0; i < 4; i++)
                {
                    sPrefix = string.Format("AX88772C_772B{0,1}", i + 1);
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        "Comm", sPrefix, "DisplayName");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        "Comm", sPrefix, "Group");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        "Comm", sPrefix, "ImagePath");

                    sPrefix = string.Format("Comm\\AX88772C_772B{0,1}", i + 1);

                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "BusNumber");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "BusType");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "ConnectionType");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "FlowControl");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "WakeUp");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "WakeUpFrameType");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "VlanEnable");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "VlanId");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "AutoDetach");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "WolLinkSpeed");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "Checksum");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "Parms", "LedMode");

                    sPrefix = string.Format("Comm\\AX88772C_772B{0,1}\\Parms", i + 1);
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "TcpIp", "AutoCfg");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "TcpIp", "EnableDHCP");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        sPrefix, "TcpIp", "UseZeroBroadcast");                    
                }
            }
        }

        /// <summary>
        /// Adds or removes serial-bridge entries for the four rows of CP210x_ASIX2965_Port and
        /// stores the COM index chosen in numericUpDown_DefaultZigBeeComPort. It runs three phases
        /// in turn: LoadClients Dll/Prefix, ClientDrivers Dll/Prefix/Index, and the modem values.
        /// Each phase has a write branch and a matching delete branch chosen by the checkbox.
        /// </summary>
        private void getAndSaveCP210x_ZigBeeModule()
        {
            // Returns early when the checkbox is unchanged and either it is unchecked, so there is
            // nothing to remove, or it is checked and the port still equals nOldZigBeeComPort. A
            // changed port while checked falls through and rewrites every entry with the new
            // index.
            if (bOldCP210x_ZigBeeModule == checkBox_UseCP210x_ZigBeeModule.Checked)
            {
                if (!checkBox_UseCP210x_ZigBeeModule.Checked)
                {
                    // Can't do anything to changed its value.
                    return;
                }
                else if (nOldZigBeeComPort == (int)numericUpDown_DefaultZigBeeComPort.Value)
                {
                    // Same
                    return;
                }
            }

            // bEnhancedCom starts false and this method never sets it, so the modem key stays
            // UnimodemHayes with DeviceType 1. The Unimodem/0 pair applies only if this initial
            // value is changed.
            bool bEnhancedCom = false; // 1 : Dual Mode.
            string sUnimodemName = "UnimodemHayes";
            string sSubKey = "";
            // Rows 2 and 3 hold the same key name. Later they are told apart only by their Port0
            // or Port1 parent.
            string[] CP210x_ASIX2965_Port = new string[4] {
                    "4292_34902",   // ASIX_2965_1
                    "4292_60000",   // ASIX_2965_2
                    "4292_60016",   // CP210x_Single Mode.
                    "4292_60016"    // CP210x_Dual Mode, to Get COM2 data when connected with CP210x_DUAL_MODE_Module
            };

            int i;
            int nDeviceType = 1;    // 0: Modem. 1 : COM.
            int nConnectedComPort = 8;

            if (bEnhancedCom)
            {
                sUnimodemName = "Unimodem";
                nDeviceType = 0;
            }

            // The control's value replaces the default of 8 before any use, so that default is
            // never written.
            nConnectedComPort = ConvertTool.ToInt32(numericUpDown_DefaultZigBeeComPort.Value);
            // for : ASIX2965_1, ASIX2965_2, CP210x_Single_Module and CP210x_Dual_Mode_Module
            if (checkBox_UseCP210x_ZigBeeModule.Checked)
            {
                // Three passes, not four, because row 3 would name the same LoadClients path as
                // row 2.
                for (i = 0; i < (3); i++)
                {
                    sSubKey = String.Format("Drivers\\USB\\LoadClients\\{0}\\Default\\Default",
                        CP210x_ASIX2965_Port[i]);
                    RegistryTool.SaveConfig(Registry.LocalMachine, sSubKey,
                        "CP210xVCP", "Dll", "CP210xVCP.DLL");
                    RegistryTool.SaveConfig(Registry.LocalMachine, sSubKey,
                        "CP210xVCP", "Prefix", "COM");
                }
            }
            else
            {
                for (i = 0; i < (3); i++)
                {
                    sSubKey = String.Format("Drivers\\USB\\LoadClients\\{0}\\Default\\Default",
                        CP210x_ASIX2965_Port[i]);
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine, sSubKey,
                        "CP210xVCP", "Dll");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine, sSubKey,
                        "CP210xVCP", "Prefix");
                }
            }
            // Dll and Prefix.
            if (checkBox_UseCP210x_ZigBeeModule.Checked)
            {
                // Rows 0 to 2 go under Port0 with Index equal to the chosen port, and row 3 goes
                // under Port1 with the next index. With the control at 8, the three Port0 rows get
                // Index 8 and the Port1 row gets Index 9.
                for (i = 0; i < 4; i++)
                {
                    if (i == 3/*CP210x_Dual*/)
                        sSubKey = String.Format("Port1\\{0}", CP210x_ASIX2965_Port[i]);
                    else
                        sSubKey = String.Format("Port0\\{0}", CP210x_ASIX2965_Port[i]);
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        "Drivers\\USB\\ClientDrivers\\CP210xVCP", sSubKey,
                        "Dll", "CP210xVCP.DLL");
                    RegistryTool.SaveConfig(Registry.LocalMachine,
                        "Drivers\\USB\\ClientDrivers\\CP210xVCP", sSubKey,
                        "Prefix", "COM");
                    if (i == 3/*CP210x_Dual*/)
                        RegistryTool.SaveConfig(Registry.LocalMachine,
                            "Drivers\\USB\\ClientDrivers\\CP210xVCP", sSubKey,
                            "Index", nConnectedComPort + 1);
                    else
                        RegistryTool.SaveConfig(Registry.LocalMachine,
                            "Drivers\\USB\\ClientDrivers\\CP210xVCP", sSubKey,
                            "Index", nConnectedComPort);
                }
            }
            else
            {
                // Removes Dll, Prefix and Index from the same Port0/Port1 paths that the write
                // loop uses, for all four rows.
                for (i = 0; i < 4; i++)
                {
                    if (i == 3/*CP210x_Dual*/)
                        sSubKey = String.Format("Port1\\{0}", CP210x_ASIX2965_Port[i]);
                    else
                        sSubKey = String.Format("Port0\\{0}", CP210x_ASIX2965_Port[i]);
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        "Drivers\\USB\\ClientDrivers\\CP210xVCP", sSubKey,
                        "Dll");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        "Drivers\\USB\\ClientDrivers\\CP210xVCP", sSubKey,
                        "Prefix");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine,
                        "Drivers\\USB\\ClientDrivers\\CP210xVCP", sSubKey,
                        "Index");
                }
            }
            // Unimodem
            if (checkBox_UseCP210x_ZigBeeModule.Checked)
            {
                // The modem key sits under each ClientDrivers port path, so sSubKey here holds the
                // full path rather than the Port-relative part used in the previous phase.
                for (i = 0; i < 4; i++)
                {
                    if (i == 3/*CP210x_Dual*/)
                        sSubKey = String.Format("Drivers\\USB\\ClientDrivers\\CP210xVCP" +
                            "\\Port1\\{0}", CP210x_ASIX2965_Port[i]);
                    else
                        sSubKey = String.Format("Drivers\\USB\\ClientDrivers\\CP210xVCP" +
                            "\\Port0\\{0}", CP210x_ASIX2965_Port[i]);
                    RegistryTool.SaveConfig(Registry.LocalMachine, sSubKey, sUnimodemName,
                        "Tsp", "unimodem.DLL");
                    RegistryTool.SaveConfig(Registry.LocalMachine, sSubKey, sUnimodemName,
                        "DeviceType", nDeviceType);
                    // i > 2 is true only for row 3, the Port1 entry, which gets the dual-port
                    // friendly name. Rows 0 to 2 share the single-port name.
                    if (i > 2/*CP210xVCP_Single*/)
                        RegistryTool.SaveConfig(Registry.LocalMachine, sSubKey, sUnimodemName,
                            "FriendlyName", "Dual CP210x USB to UART Bridge: Enhanced COM Port");
                    else
                        RegistryTool.SaveConfig(Registry.LocalMachine, sSubKey, sUnimodemName,
                            "FriendlyName", "CP210x USB to UART Bridge");

                }
            }
            else
            {
                for (i = 0; i < 4; i++)
                {
                    if (i == 3/*CP210x_Dual*/)
                        sSubKey = String.Format("Drivers\\USB\\ClientDrivers\\CP210xVCP" +
                            "\\Port1\\{0}", CP210x_ASIX2965_Port[i]);
                    else
                        sSubKey = String.Format("Drivers\\USB\\ClientDrivers\\CP210xVCP" +
                            "\\Port0\\{0}", CP210x_ASIX2965_Port[i]);
                    // Deletes under sUnimodemName, which equals the name used when writing because
                    // both come from the same bEnhancedCom value.
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine, sSubKey, sUnimodemName,
                        "Tsp");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine, sSubKey, sUnimodemName,
                        "DeviceType");
                    RegistryTool.DeleteSubKeyValue(Registry.LocalMachine, sSubKey, sUnimodemName,
                        "FriendlyName");
                }
            }
        }

        /// <summary>
        /// Creates or deletes the _ARSUSE_.ARS marker file on the storage card to match
        /// checkBox_UseAutoRecoverySDImage. It returns true only when it showed the missing-card
        /// message, so saveAllUtilMainData can stop the later card checks from repeating it. Every
        /// other path, including no change, returns false.
        /// </summary>
        private bool getAndSaveAutoRecoverySDImage()
        {
            if (bOldAutoRecoverySDImage == checkBox_UseAutoRecoverySDImage.Checked) // Same value.
                return false;

            string sSDFileFolder = "\\Storage Card 0";
            // getNeededSaveDataDriver takes the default folder by ref and may replace it before
            // the marker name is appended. A false result means no card was found, and the marker
            // is left untouched.
            if (!BasicTools.getNeededSaveDataDriver(ref sSDFileFolder))
            {
                MessageBox.Show("Please Insert SD Memory Card.", "SD Memory Card not exist");
                return true;
            }
            sSDFileFolder += "\\_ARSUSE_.ARS";

            if (checkBox_UseAutoRecoverySDImage.Checked)
            {
                // If the file is already present here, or already absent in the other branch, the
                // disk matches the checkbox and nothing is touched.
                if (File.Exists(sSDFileFolder))
                    return false;
                // File.Create returns an open FileStream. Closing it at once leaves an empty
                // marker file without holding a handle on the card.
                File.Create(sSDFileFolder).Close();
            }
            else
            {
                if (!File.Exists(sSDFileFolder))
                    return false;
                File.Delete(sSDFileFolder);
            }
        
            return false;
        }

        /// <summary>
        /// Keeps one of two marker files in line with a checkbox, chosen by no. With no == 1 it
        /// uses checkBox_RetryPowerDownDuringRecovery, bOldCheckPowerOffDuringRecovery and
        /// _ArsDet_.ars. Any other value uses checkBox_CheckNandFlash, bOldCheckNandFlash and
        /// _ArsnChk.ars. bShowMsg true means the missing-card message was already shown, so it is
        /// not repeated.
        /// </summary>
        private void getAndSaveCheckNandFlash(bool bShowMsg, int no)
        {
            if (no == 1)
            {
                if (bOldCheckPowerOffDuringRecovery == checkBox_RetryPowerDownDuringRecovery.Checked)
                    return;
            }
            else
            {
                if (bOldCheckNandFlash == checkBox_CheckNandFlash.Checked)
                    return;
            }

            string sSDFileFolder = "\\Storage Card 0";
            if (!BasicTools.getNeededSaveDataDriver(ref sSDFileFolder))
            {
                if (!bShowMsg)
                    MessageBox.Show("Please Insert SD Memory Card.", "SD Memory Card not exist");
                return;
            }

            if (no == 1)
                sSDFileFolder += "\\_ArsDet_.ars";
            else
                sSDFileFolder += "\\_ArsnChk.ars";

            // Reads the same checkbox that the early-exit test chose, so the test and the file
            // action always refer to one option.
            bool bSetOption = no == 1 ? checkBox_RetryPowerDownDuringRecovery.Checked : checkBox_CheckNandFlash.Checked;
            if (bSetOption)
            {
                if (File.Exists(sSDFileFolder))
                    return;
                File.Create(sSDFileFolder).Close();
            }
            else
            {
                if (!File.Exists(sSDFileFolder))
                    return;
                File.Delete(sSDFileFolder);
            }
        }
        
        /// <summary>
        /// Runs the save steps one after another, and each does its own no-change check.
        /// getAndSaveAutoRecoverySDImage must run before the two marker calls, because its return
        /// value tells them whether the missing-card message was already shown.
        /// </summary>
        private void saveAllUtilMainData(object sender, EventArgs e)
        {
            this.button_SaveToInfFile_Click(sender, e);

            // Media Player option
            button_SaveMovieOption_Click(sender, e);
            button_SaveMusicOption_Click(sender, e);

            saveTouchCalibrationData(true);

            // Auto Capture
            saveCaptureDataChange();

            saveCamDataChange();
            getAndSaveCurrentFtpData();
            getAndSaveBackLightScSaverData();
            getAndSaveNetworkTimeSync();
            getAndSaveEthernetData();
            getAndSaveFtdiUsbConverter();
            getAndSaveAsix88772Converter();
            getAndSaveCP210x_ZigBeeModule();

            bool bShowedMsg = getAndSaveAutoRecoverySDImage();
            getAndSaveCheckNandFlash(bShowedMsg, 0);
            getAndSaveCheckNandFlash(bShowedMsg, 1);
        }

        /// <summary>
        /// Saves everything before runOrKillScreenSaverProgram and Close, so the edited settings
        /// are written even though the form then goes away.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            saveAllUtilMainData(sender, e);
            runOrKillScreenSaverProgram();
            Close();
        }

        // Media Player
        private void setDefaultMovieDialog(AddEditMovieFileForm dialog, bool bAdd, int pos)
        {
            // Prefills the shared add/edit dialog. The selected row's filename is offered even
            // when adding, and test.MP4 only when nothing is selected. pos is the zero-based row
            // the dialog works on: the row count for a new entry, or the selected index for an
            // edit.
            string sFilename = "test.MP4";
            // bMoive (spelled as the field is) marks the dialog as the movie variant;
            // setDefaultMusicDialog sets it false.
            dialog.bMoive = true;

            if (listView_MovieFile.SelectedIndices.Count > 0)
            {
                ListViewItem item = listView_MovieFile.Items[listView_MovieFile.SelectedIndices[0]];
                sFilename = item.SubItems[1].Text;
            }

            if (bAdd)
            {
                dialog.Text = "Add Movie File";
            }
            else
            {
                dialog.Text = "Edit Movie File";
            }

            dialog.nMovieNo = pos;
            dialog.sFilename = sFilename;
        }

        private void button_MovieAdd_Click(object sender, EventArgs e)
        {
            // At most 100 rows are allowed, matching the filename0 to filename99 range that
            // button_SaveMovieOption_Click clears in the registry.
            int nCount = listView_MovieFile.Items.Count;

            if ((nCount >= 100) || (nCount < 0))
                return;

            AddEditMovieFileForm dialog = new AddEditMovieFileForm();

            setDefaultMovieDialog(dialog, true, nCount);
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Row labels are one-based. With 3 rows, the new row sits at index 3 and is
                // labelled 4.
                nCount++;
                ListViewItem item = new ListViewItem(string.Format(nCount.ToString()));
                item.SubItems.Add(dialog.sFilename);
                listView_MovieFile.Items.Add(item);
                bMovieDataChanged = true;
            }

            // The dialog is disposed whether or not OK was pressed, after its sFilename has been
            // read.
            dialog.Dispose();
            dialog = null;
        }

        private void button_MovieEdit_Click(object sender, EventArgs e)
        {
            if (!(listView_MovieFile.Items.Count > 0))
                return;

            if (!(listView_MovieFile.SelectedIndices.Count > 0))
                return;

            // Only the first selected row is edited, and the dialog result replaces column 1 of
            // that same row.
            int nSelectIndex = listView_MovieFile.SelectedIndices[0];
            AddEditMovieFileForm dialog = new AddEditMovieFileForm();

            setDefaultMovieDialog(dialog, false, nSelectIndex);
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                ListViewItem item = listView_MovieFile.Items[nSelectIndex];
                item.SubItems[1].Text = dialog.sFilename;
                bMovieDataChanged = true;
            }

            dialog.Dispose();
            dialog = null;
        }

        private void button_MovieDelete_Click(object sender, EventArgs e)
        {
            if (!(listView_MovieFile.Items.Count > 0))
                return;

            if (!(listView_MovieFile.SelectedIndices.Count > 0))
                return;

            int nSelectIndex = listView_MovieFile.SelectedIndices[0];

            // Removing a row shifts the later rows up, so the loop below rewrites every label as
            // index + 1. For example, deleting row 2 of 4 relabels the old rows 3 and 4 as 2 and
            // 3.
            listView_MovieFile.Items.RemoveAt(nSelectIndex);
            bMovieDataChanged = true;

            ListViewItem item = null;
            for (int i = 0; i < listView_MovieFile.Items.Count; i++)
            {
                item = listView_MovieFile.Items[i];
                item.SubItems[0].Text = string.Format("{0}", i + 1);
            }
        }

        private void button_SaveAndPlay_Click(object sender, EventArgs e)
        {
            // Writes pending movie settings before the player starts. The player is launched with
            // /R only if its executable exists at that fixed path, and nothing is shown otherwise.
            button_SaveMovieOption_Click(sender, e);

            string sUrl = string.Format("\\Tools\\MoviePlayer.exe");

            if (File.Exists(sUrl))
            {
                Process.Start(sUrl, "/R");
            }
        }

        private void button_PlaySelectedMovie_Click(object sender, EventArgs e)
        {
            if (!(listView_MovieFile.SelectedIndices.Count > 0))
            {
                MessageBox.Show("Please select one movie file");
                return;
            }

            ListViewItem item = listView_MovieFile.Items[listView_MovieFile.SelectedIndices[0]];
            // Names shorter than five characters are refused, the same threshold below which the
            // save step drops a row's registry value.
            if (item.SubItems[1].Text.Length < 5)
            {
                MessageBox.Show("Selected movie filename is too short.");
                return;
            }

            // Saves pending movie settings before the selected file is handed to the player.
            button_SaveMovieOption_Click(sender, e);

            string sParam = "";
            string sUrl = string.Format("\\Tools\\MoviePlayer.exe");

            if (File.Exists(sUrl))
            {
                // The filename is quoted in front of /R, so a path with spaces reaches the player
                // as one argument.
                sParam = string.Format("\"{0}\" /R", item.SubItems[1].Text);
                Process.Start(sUrl, sParam);
            }
        }

        private void button_SaveMovieOption_Click(object sender, EventArgs e)
        {
            // Returns without writing unless a movie handler has set bMovieDataChanged.
            if (!bMovieDataChanged)
                return;

            string sKeyName = "";
            int nVolume = 0;
            int nTemp = 0;

            for (int i = 0; i < listView_MovieFile.Items.Count; i++)
            {
                ListViewItem item = listView_MovieFile.Items[i];
                if (item.SubItems[1].Text.Length < 5)
                {
                    RegistryTool.DeleteSubKeyValue(Registry.CurrentUser, "GALVEFEN", "Movie",
                        string.Format("filename{0}", i));
                    continue;
                }

                // The key uses the row index i, so a skipped short name leaves a gap in the
                // numbering; the value from an earlier save under that key is removed above.
                sKeyName = string.Format("filename{0}", i);
                RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                    sKeyName, item.SubItems[1].Text);
            }

            // Clears every slot from the current row count up to 99, so rows removed since the
            // last save leave no values behind. With 3 rows, filename3 through filename99 are
            // deleted.
            for (int i = listView_MovieFile.Items.Count; i < 100; i++)
            {
                sKeyName = string.Format("filename{0}", i);
                RegistryTool.DeleteSubKeyValue(Registry.CurrentUser, "GALVEFEN", "Movie",
                    sKeyName);
            } 

            sKeyName = string.Format("Volume");
            // Convert.ToInt32 on the spinner's decimal value rounds to the nearest integer.
            nVolume = Convert.ToInt32(numericUpDown_Volume.Value);
            RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                sKeyName, nVolume);

            sKeyName = string.Format("RepeatMode");
            // Each checkbox is stored as 1 when checked and 0 otherwise.
            if (checkBox_Repeat.Checked)
                nTemp = 1;
            else
                nTemp = 0;
            RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                sKeyName, nTemp);

            sKeyName = string.Format("TopMost");
            if (checkBox_MovieTopMost.Checked)
                nTemp = 1;
            else
                nTemp = 0;
            RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                sKeyName, nTemp);

            sKeyName = string.Format("DisplayMode");
            if (checkBox_UseFullWindowMode.Checked)
                nTemp = 1;
            else
                nTemp = 0;
            RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                sKeyName, nTemp);

            // nTemp still holds the DisplayMode just written, so position and size are saved only
            // in windowed mode (0). In full-window mode, the StartX, StartY, Width and Height
            // values from the last save stay as they were.
            if (nTemp == 0)
            {
                sKeyName = string.Format("StartX");
                nTemp = Convert.ToInt32(numericUpDown_StartMovieX.Value);
                RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                    sKeyName, nTemp);

                sKeyName = string.Format("StartY");
                nTemp = Convert.ToInt32(numericUpDown_StartMovieY.Value);
                RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                    sKeyName, nTemp);

                sKeyName = string.Format("Width");
                nTemp = Convert.ToInt32(numericUpDown_MovieWidth.Value);
                RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                    sKeyName, nTemp);

                sKeyName = string.Format("Height");
                nTemp = Convert.ToInt32(numericUpDown_MovieHeight.Value);
                RegistryTool.SaveConfig(Registry.CurrentUser, "GALVEFEN", "Movie",
                    sKeyName, nTemp);
            }            
        }

        /// <summary>
        /// This handler and the movie handlers below only raise bMovieDataChanged. The registry
        /// write waits for a save call.
        /// </summary>
        private void numericUpDown_Volume_ValueChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
        }

        private void checkBox_Repeat_CheckStateChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
        }

        /// <summary>
        /// Full-window mode disables the four geometry spinners, matching the save step, which
        /// skips them when DisplayMode is 1.
        /// </summary>
        private void checkBox_UseFullWindowMode_CheckStateChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
            bool bCheck = checkBox_UseFullWindowMode.Checked;
            numericUpDown_StartMovieX.Enabled = !bCheck;
            numericUpDown_StartMovieY.Enabled = !bCheck;
            numericUpDown_MovieWidth.Enabled = !bCheck;
            numericUpDown_MovieHeight.Enabled = !bCheck;
        }

        private void numericUpDown_StartMovieX_ValueChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
        }

        private void numericUpDown_StartMovieY_ValueChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
        }

        private void numericUpDown_MovieWidth_ValueChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
        }

        private void numericUpDown_MovieHeight_ValueChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
        }

        private void checkBox_MovieTopMost_CheckStateChanged(object sender, EventArgs e)
        {
            bMovieDataChanged = true;
        }

        /// <summary>
        /// Music counterpart of setDefaultMovieDialog: it uses the same dialog class with bMoive
        /// false and offers test.MP3 when no row is selected.
        /// </summary>
        private void setDefaultMusicDialog(AddEditMovieFileForm dialog, bool bAdd, int pos)
        {
            string sFilename = "test.MP3";
            dialog.bMoive = false;

            if (listView_MusicFile.SelectedIndices.Count > 0)
            {
                ListViewItem item = listView_MusicFile.Items[listView_MusicFile.SelectedIndices[0]];
                sFilename = item.SubItems[1].Text;
            }

            if (bAdd)
            {
                dialog.Text = "Add Music File";
            }
            else
            {
                dialog.Text = "Edit Music File";
            }

            dialog.nMovieNo = pos;
            dialog.sFilename = sFilename;
        }

        private void button_MusicAdd_Click(object sender, EventArgs e)
        {
            // Same 100-row cap as the movie list.
            int nCount = listView_MusicFile.Items.Count;

            if ((nCount >= 100) || (nCount < 0))
                return;

            AddEditMovieFileForm dialog = new AddEditMovieFileForm();

            setDefaultMusicDialog(dialog, true, nCount);
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                nCount++;
                ListViewItem item = new ListViewItem(string.Format(nCount.ToString()));
                item.SubItems.Add(dialog.sFilename);
                listView_MusicFile.Items.Add(item);
                bMusicDataChanged = true;
            }

            dialog.Dispose();
            dialog = null;
        }

        private void button_MusicEdit_Click(object sender, EventArgs e)
        {
            if (!(listView_MusicFile.Items.Count > 0))
                return;

            if (!(listView_MusicFile.SelectedIndices.Count > 0))
                return;

            // Only the first selected row is edited, and the result is written back to column 1 of
            // that row.
            int nSelectIndex = listView_MusicFile.SelectedIndices[0];
            AddEditMovieFileForm dialog = new AddEditMovieFileForm();

            setDefaultMusicDialog(dialog, false, nSelectIndex);
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                ListViewItem item = listView_MusicFile.Items[nSelectIndex];
                item.SubItems[1].Text = dialog.sFilename;
                bMusicDataChanged = true;
            }

            dialog.Dispose();
            dialog = null;
        }

        private void button_MusicDelete_Click(object sender, EventArgs e)
        {
            if (!(listView_MusicFile.Items.Count > 0))
                return;

            if (!(listView_MusicFile.SelectedIndices.Count > 0))
                return;

            int nSelectIndex = listView_MusicFile.SelectedIndices[0];

            // The remaining rows are renumbered one-based after the removal, as in the movie list.
            listView_MusicFile.Items.RemoveAt(nSelectIndex);
            bMusicDataChanged = true;

            ListViewItem item = null;
            for (int i = 0; i < listView_MusicFile.Items.Count; i++)
            {
                item = listView_MusicFile.Items[i];
                item.SubItems[0].Text = string.Format("{0}", i + 1);
            }
        }

        /// <summary>
        /// Saves pending music settings, then starts the player with /R only if its executable
        /// exists at that fixed path.
        /// </summary>
        private void button_MusicPlay_Click(object sender, EventArgs e)
        {
            button_SaveMusicOption_Click(sender, e);

            string sUrl = string.Format("\\Tools\\MusicPlayer.exe");

            if (File.Exists(sUrl))
            {
                Process.Start(sUrl, "/R");
            }
        }
    }
}
