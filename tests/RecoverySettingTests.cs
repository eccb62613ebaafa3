/*
 * Drives the RecoverySetting window Form1 as a user would, against a card folder, a data folder
 * under /tmp and the registry. The card holds the settings files: _DefaultSetting.ini, the two
 * list files and _RecoveryHistory.ini. The form reads them when opened and writes them on Close,
 * Store or Power Reset. Store copies the registry and the listed files onto the card and puts a
 * SHA-1 file in a _CRC_ folder beside each. Restore brings back only what still matches its SHA-1.
 * Program's static run modes, the card and the registry keys carry over between tests, so each
 * test starts with clean().
 */
extern alias recovery;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Form1 = recovery::RecoverySetting.Form1;
using Program = recovery::RecoverySetting.Program;
using Sha1ToolsClass = recovery::RecoverySetting.Sha1ToolsClass;

namespace Tests
{
    public class RecoverySettingTests
    {
        /// <summary>
        /// Source folder for the copying and NAND-checking lists. Store copies its files onto the
        /// card and Restore writes them back here.
        /// </summary>
        const string Data = "/tmp/RecoveryData";
        /// <summary>
        /// Every status text shown after open() is collected here, because a later status
        /// overwrites the label. xUnit makes a new instance per test, so the list starts empty each
        /// time.
        /// </summary>
        List<string> statuses = new List<string>();

        /// <summary>A card in the slot, RecoverySetting started as a user starts it, and a folder of files to keep.</summary>
        static void clean()
        {
            Device.Insert();
            // Mode 0 with autorun 0 is the plain user start. The auto test shows that mode 1 with
            // autorun 1 recovers by itself and that mode 2 stores and hides.
            Program.nRunMode = 0;
            Program.nAutoRun = 0;
            // Removing the folder first drops any _CRC_ folders or restored files left by an
            // earlier test.
            if (Directory.Exists(Data))
                Directory.Delete(Data, true);
            Directory.CreateDirectory(Data + "/dir/sub");
            File.WriteAllText(Data + "/a.txt", "a");
            File.WriteAllText(Data + "/dir/b.txt", "b");
            File.WriteAllText(Data + "/dir/sub/c.txt", "c");
            File.WriteAllText(Data + "/nand.bin", "n");
            // With false as the second argument, DeleteSubKeyTree does not throw when the key is
            // missing. Restore writes GALVEFEN\Start and Comm\FTPD, so these are cleared too.
            Registry.CurrentUser.DeleteSubKeyTree("RSTEST", false);
            Registry.CurrentUser.DeleteSubKeyTree("GALVEFEN", false);
            Registry.LocalMachine.DeleteSubKeyTree("Comm", false);
        }

        static void card(string sName, string sText)
        {
            File.WriteAllText(Device.Card + "/" + sName, sText);
        }

        Form1 open()
        {
            Form1 form = new Form1();
            form.Show();
            // DoEvents lets the load run first, so statuses set while loading are not collected;
            // the handler is attached after it.
            Application.DoEvents();
            Device.Find<Label>(form, "label_ProcessStatus").TextChanged += delegate (object sender, EventArgs e) { statuses.Add(((Label)sender).Text); };
            return form;
        }

        static string[] items(Form1 form, string sListView)
        {
            // Each row comes back as one string with its columns joined by '|'. For example,
            // history line "d,User" reads "d|User".
            return Device.Rows(Device.Find<ListView>(form, sListView));
        }

        static void select(Form1 form, string sListView, int nIndex)
        {
            // Leaves only nIndex selected, so Edit and Delete act on that one row.
            foreach (ListViewItem item in Device.Find<ListView>(form, sListView).Items)
                item.Selected = item.Index == nIndex;
        }

        /// <summary>Lets the window run a while (its timer) until bDone.</summary>
        static void wait(Func<bool> bDone)
        {
            // Polls at most 50 times, 100 ms apart, so it gives up after about 5 s. It never fails
            // on its own; the caller's assert does.
            for (int i = 0; i < 50 && !bDone(); i++)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        [Fact]
        public void StartLoadsSettingsAndListsFromTheCard()
        {
            clean();
            // The five flags map in order to AutoRecovery, LocalMachine, CurrentUser, ClassesRoot
            // and dontCheckCrcWhenRecovery, as the asserts below show.
            card("_DefaultSetting.ini", "False,True,False,True,True,\r\n");
            // The empty line between entries is skipped, so two rows load.
            card("_CopyingFiles.ini", "\\data\\a.txt\r\n\r\n\\data\\dir\\*.*\r\n");
            card("_NandCheckingFiles.ini", "\\data\\nand.bin\r\n");
            // A history line is split at its comma into the time and the name of who ran the
            // recovery.
            card("_RecoveryHistory.ini", "12/13/2026  15:00:00,User\r\n");

            Form1 form = open();
            Assert.False(Device.Find<CheckBox>(form, "checkBox_AutoRecovery").Checked);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_LocalMachine").Checked);
            Assert.False(Device.Find<CheckBox>(form, "checkBox_CurrentUser").Checked);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_ClassesRoot").Checked);
            Assert.True(Device.Find<CheckBox>(form, "checkBox_dontCheckCrcWhenRecovery").Checked);
            Assert.Equal(new string[] { "\\data\\a.txt", "\\data\\dir\\*.*" }, items(form, "listView_CopyingFiles"));
            Assert.Equal(new string[] { "\\data\\nand.bin" }, items(form, "listView_NandCheckingFiles"));
            Assert.Equal(new string[] { "12/13/2026  15:00:00|User" }, items(form, "listView_RecoveryHistory"));
            // Power Reset is disabled with nAutoRun 0; the second open with nAutoRun 1 enables it.
            Assert.False(Device.Find<Button>(form, "button_PowerReset").Enabled);
            form.Dispose();

            Program.nAutoRun = 1;
            // Without a card the lists stay empty.
            Device.Remove();
            form = open();
            Assert.True(Device.Find<Button>(form, "button_PowerReset").Enabled);
            Assert.Empty(items(form, "listView_CopyingFiles"));
            form.Dispose();
        }

        static void setUpStore()
        {
            // A folder entry is written as the folder plus "\\*.*", the same form the Add button
            // produces with the folder box checked.
            card("_CopyingFiles.ini", Data + "/a.txt\r\n" + Data + "/dir\\*.*\r\n");
            card("_NandCheckingFiles.ini", Data + "/nand.bin\r\n");
        }

        [Fact]
        public void StoreWritesRegistryFilesAndCrcs()
        {
            clean();
            setUpStore();
            // The value gives CurrentUserReg.ini a key to contain.
            Registry.CurrentUser.CreateSubKey("RSTEST").SetValue("Value", 5);
            Form1 form = open();
            Device.Click(form, "button_Store");

            string sCard = Device.Card;
            // Lower-cased so the check does not depend on how the key name is cased in the file.
            Assert.Contains("rstest", File.ReadAllText(sCard + "/CurrentUserReg.ini").ToLower());
            // The _CRC_ file holds the raw SHA-1 bytes of the saved file, 20 bytes as the checks
            // below count.
            Assert.Equal(Sha1ToolsClass.getFileSha1Data(sCard + "/CurrentUserReg.ini"), File.ReadAllBytes(sCard + "/_CRC_/CurrentUserReg.ini"));
            Assert.True(File.Exists(sCard + "/LocalMachineReg.ini"));
            // ClassesRoot is off unless _DefaultSetting.ini turns it on, so that branch is not
            // saved.
            Assert.False(File.Exists(sCard + "/ClassesRootReg.ini"));
            // Each copy keeps its full source path under _CopyingFilesFolder. For example,
            // /tmp/RecoveryData/a.txt goes to card/_CopyingFilesFolder/tmp/RecoveryData/a.txt.
            string sCopies = sCard + "/_CopyingFilesFolder" + Data;
            Assert.Equal("a", File.ReadAllText(sCopies + "/a.txt"));
            // The "*.*" entry also copies sub folders, each with its own _CRC_ folder.
            Assert.Equal("c", File.ReadAllText(sCopies + "/dir/sub/c.txt"));
            Assert.Equal(20, File.ReadAllBytes(sCopies + "/dir/sub/_CRC_/c.txt").Length);
            // A NAND-checking file is not copied. Its SHA-1 is stored beside the original in
            // Data/_CRC_.
            Assert.Equal(20, File.ReadAllBytes(Data + "/_CRC_/nand.bin").Length);
            Assert.Equal("Status : Registry and files/folder data saving OK!!!", Device.Find<Label>(form, "label_ProcessStatus").Text);
            form.Dispose();
        }

        [Fact]
        public void RecoveryRestoresRegistryFilesAndHistory()
        {
            clean();
            setUpStore();
            RegistryKey key = Registry.CurrentUser.CreateSubKey("RSTEST");
            // The values cover each kind of registry value, with commas, quotes, bytes 0 and 255,
            // a multi-string and an empty string. This checks that the saved file round-trips
            // them.
            key.SetValue("Int", 7);
            key.SetValue("Text", "a,\"b\" c");
            key.SetValue("Bytes", new byte[] { 0, 1, 255 });
            key.SetValue("Lines", new string[] { "x,y", "q\"" }, RegistryValueKind.MultiString);
            key.CreateSubKey("Sub").SetValue("Empty", "");
            key.Close();
            // FTPD values are present before saving; after recovery IsSetPassword reads 1.
            key = Registry.LocalMachine.CreateSubKey("Comm\\FTPD");
            key.SetValue("IsEnabled", 1);
            key.SetValue("UserList", "admin");
            key.SetValue("UserPass", "pw");
            key.Close();
            // The _ARSNAND.ARS marker is removed by a successful recovery.
            card("_ARSNAND.ARS", "");
            Form1 form = open();
            Device.Click(form, "button_Store");
            // Everything Store saved is deleted, so only the restore can bring it back.
            Registry.CurrentUser.DeleteSubKeyTree("RSTEST");
            File.Delete(Data + "/a.txt");
            Directory.Delete(Data + "/dir", true);

            Device.Click(form, "button_RestoreRegistry");

            key = Registry.CurrentUser.OpenSubKey("RSTEST");
            Assert.Equal(7, key.GetValue("Int"));
            Assert.Equal("a,\"b\" c", key.GetValue("Text"));
            Assert.Equal(new byte[] { 0, 1, 255 }, key.GetValue("Bytes"));
            Assert.Equal(new string[] { "x,y", "q\"" }, key.GetValue("Lines"));
            Assert.Equal("", key.OpenSubKey("Sub").GetValue("Empty"));
            Assert.Equal("a", File.ReadAllText(Data + "/a.txt"));
            Assert.Equal("c", File.ReadAllText(Data + "/dir/sub/c.txt"));
            // The _CRC_ folders are not copied back into the data folder.
            Assert.False(Directory.Exists(Data + "/dir/_CRC_"));
            // The newest history row is first, and a manual restore is recorded as User.
            Assert.EndsWith(",User", items(form, "listView_RecoveryHistory")[0].Replace("|", ","));
            Assert.False(File.Exists(Device.Card + "/_ARSNAND.ARS"));
            Assert.Equal(1, Registry.LocalMachine.OpenSubKey("Comm\\FTPD").GetValue("IsSetPassword"));
            // Recovery also sets GALVEFEN\Start\RecoverySetting to 1.
            Assert.Equal(1, Registry.CurrentUser.OpenSubKey("GALVEFEN\\Start").GetValue("RecoverySetting"));
            Assert.Equal("Status : Recovery process OK!!!", Device.Find<Label>(form, "label_ProcessStatus").Text);
            form.Dispose();
        }

        [Fact]
        public void RecoveryKeepsBackWhatFailsItsCrc()
        {
            clean();
            setUpStore();
            Registry.CurrentUser.CreateSubKey("RSTEST").SetValue("Int", 7);
            Form1 form = open();
            Device.Click(form, "button_Store");
            Registry.CurrentUser.CreateSubKey("RSTEST").SetValue("Int", 8);
            File.WriteAllText(Data + "/a.txt", "changed");
            // One extra line changes the file's SHA-1, so the registry is not restored and Int
            // stays 8.
            File.AppendAllText(Device.Card + "/CurrentUserReg.ini", "\r\n");
            string sCopies = Device.Card + "/_CopyingFilesFolder" + Data;
            // The card copy no longer matches its CRC, so a.txt keeps "changed".
            File.WriteAllText(sCopies + "/a.txt", "tampered");

            Device.Click(form, "button_RestoreRegistry");

            Assert.Equal(8, Registry.CurrentUser.OpenSubKey("RSTEST").GetValue("Int"));
            Assert.Equal("changed", File.ReadAllText(Data + "/a.txt"));
            // sCopies starts with the card's local path, while the form reports the card as
            // \Storage Card 0. Both sides are rewritten into one form, with forward slashes and
            // that device name, before comparing.
            Assert.Contains("Status : " + sCopies.Replace("/dev/shm/StorageCard0", "\\Storage Card 0") + "/a.txt CRC error.", statuses.ConvertAll(s => s.Replace('\\', '/').Replace("/Storage Card 0", "\\Storage Card 0")));
            form.Dispose();
        }

        [Fact]
        public void CrcFileAnswersReadMissingOrUnreadable()
        {
            clean();
            byte[] readed = new byte[20];
            // Returns -1 when there is no CRC file, 1 when it reads one, and 0 when the file has
            // the wrong length.
            Assert.Equal(-1, Sha1ToolsClass.readSha1CRC_fromFile(Data + "/a.txt", ref readed));
            // Writes Data/_CRC_/a.txt with the SHA-1 of a.txt.
            Sha1ToolsClass.getRegFileSha1AndSaveToFile(Data + "/a.txt");
            Assert.Equal(1, Sha1ToolsClass.readSha1CRC_fromFile(Data + "/a.txt", ref readed));
            Assert.True(Sha1ToolsClass.compareSha1Data(readed, Sha1ToolsClass.getFileSha1Data(Data + "/a.txt")));
            Assert.False(Sha1ToolsClass.compareSha1Data(readed, Sha1ToolsClass.getFileSha1Data(Data + "/nand.bin")));
            // 19 bytes is one short of a SHA-1, so the read reports 0.
            File.WriteAllBytes(Data + "/_CRC_/a.txt", new byte[19]);
            Assert.Equal(0, Sha1ToolsClass.readSha1CRC_fromFile(Data + "/a.txt", ref readed));
        }

        [Fact]
        public void ReloadReadsTheCardAgain()
        {
            clean();
            Form1 form = open();
            // The card files change after opening; only Reload shows the new contents.
            card("_CopyingFiles.ini", "\\data\\a.txt\r\n");
            card("_RecoveryHistory.ini", "d,Auto System\r\n");
            Device.Click(form, "button_ReloadSettings");
            Assert.Equal(new string[] { "\\data\\a.txt" }, items(form, "listView_CopyingFiles"));
            Assert.Equal(new string[] { "d|Auto System" }, items(form, "listView_RecoveryHistory"));
            form.Dispose();
        }

        [Fact]
        public void CopyingListAddEditDeleteKeptByStore()
        {
            clean();
            Form1 form = open();
            // Answers the next file dialog with this path.
            Device.AnswerFile(Data + "/a.txt");
            Device.Click(form, "button_FileFolderAdd");
            // With the folder box checked, the chosen file's folder is stored as folder plus
            // "\\*.*".
            Device.Check(form, "checkBox_SelectFolder", true);
            Device.AnswerFile(Data + "/dir/b.txt");
            Device.Click(form, "button_FileFolderAdd");
            Assert.Equal(new string[] { Data + "/a.txt", Data + "/dir\\*.*" }, items(form, "listView_CopyingFiles"));
            Device.Check(form, "checkBox_SelectFolder", false);
            select(form, "listView_CopyingFiles", 0);
            Device.AnswerFile(Data + "/nand.bin");
            // Edit replaces selected row 0 with nand.bin, then row 1 is deleted.
            Device.Click(form, "button_FileFolderEdit");
            select(form, "listView_CopyingFiles", 1);
            Device.Click(form, "button_FileFolderDelete");
            Assert.Equal(new string[] { Data + "/nand.bin" }, items(form, "listView_CopyingFiles"));
            Device.Click(form, "button_Store");
            // Store also writes the copying list to the card.
            Assert.Equal(Data + "/nand.bin", File.ReadAllText(Device.Card + "/_CopyingFiles.ini").Trim());
            form.Dispose();
        }

        [Fact]
        public void NandCheckingListAddEditDeleteKeptByClose()
        {
            clean();
            Form1 form = open();
            Device.AnswerFile(Data + "/a.txt");
            Device.Click(form, "button_NandCheckingAdd");
            Device.AnswerFile(Data + "/nand.bin");
            Device.Click(form, "button_NandCheckingAdd");
            select(form, "listView_NandCheckingFiles", 0);
            // The folder box is checked before the edit, so row 0 becomes the folder of b.txt.
            Device.Check(form, "checkBox_NandSelectFolder", true);
            Device.AnswerFile(Data + "/dir/b.txt");
            Device.Click(form, "button_NandCheckingEdit");
            select(form, "listView_NandCheckingFiles", 1);
            Device.Click(form, "button_NandCheckingDelete");
            // Close writes the NAND-checking list and hides the form.
            Device.Click(form, "button_Close");
            Assert.Equal(Data + "/dir\\*.*", File.ReadAllText(Device.Card + "/_NandCheckingFiles.ini").Trim());
            Assert.False(form.Visible);
        }

        [Fact]
        public void CheckBoxesKeptByClose()
        {
            clean();
            Form1 form = open();
            Device.Check(form, "checkBox_AutoRecovery", false);
            Device.Check(form, "checkBox_ClassesRoot", true);
            Device.Click(form, "button_Close");
            // Close writes the flags in the same order _DefaultSetting.ini is read, each followed
            // by a comma.
            Assert.Equal("False,True,True,True,False,", File.ReadAllText(Device.Card + "/_DefaultSetting.ini").Trim());
        }

        [Fact]
        public void DeleteHistoryEmptiesTheList()
        {
            clean();
            card("_RecoveryHistory.ini", "d,User\r\n");
            Form1 form = open();
            Device.Click(form, "button_DeleteHistoryFile");
            Assert.False(File.Exists(Device.Card + "/_RecoveryHistory.ini"));
            Assert.Empty(items(form, "listView_RecoveryHistory"));
            form.Dispose();
        }

        [Fact]
        public void ForcedRecoveryAsksThenResets()
        {
            clean();
            Form1 form = open();
            // After the click, sMessage[0] holds the text of the message box shown.
            string[] sMessage = Device.AnswerMessage();
            Device.Click(form, "button_ForeceRecovery");
            // Without the three recovery files, forced recovery refuses to start.
            Assert.Equal("This system has not set up recovery.", sMessage[0]);

            foreach (string sName in new string[] { "_ARSUSE_.ARS", "_ArsnChk.ars", "Data.fai" })
                card(sName, "");
            // Answering No writes no marker and leaves the window open.
            Device.AnswerButton("No");
            Device.Click(form, "button_ForeceRecovery");
            Assert.False(File.Exists(Device.Card + "/_ARSCHK_.ARS"));
            Assert.True(form.Visible);

            // Answering Yes writes marker "1", starts PowerReset with /D and hides the window.
            Device.AnswerButton("Yes");
            Device.Click(form, "button_ForeceRecovery");
            Assert.Equal("1", File.ReadAllText(Device.Card + "/_ARSCHK_.ARS").Trim());
            Assert.Contains("PowerReset.exe /D", Device.ToolsLog("PowerReset.exe /D"));
            Assert.False(form.Visible);
        }

        [Fact]
        public void PowerResetKeepsChangesResetsAndStartsExplorerOnClose()
        {
            clean();
            // nAutoRun 1 enables Power Reset.
            Program.nAutoRun = 1;
            Form1 form = open();
            Device.Check(form, "checkBox_ClassesRoot", true);
            // Power Reset saves the flags first, then logs both PowerReset /D and explorer.exe.
            Device.Click(form, "button_PowerReset");
            Assert.Equal("True,True,True,True,False,", File.ReadAllText(Device.Card + "/_DefaultSetting.ini").Trim());
            string sLog = Device.ToolsLog("explorer.exe");
            Assert.Contains("PowerReset.exe /D", sLog);
            Assert.Contains("explorer.exe", sLog);
            Assert.False(form.Visible);
        }

        [Fact]
        public void AutoModesRecoverOrStoreWithoutQuestions()
        {
            clean();
            setUpStore();
            Form1 form = open();
            // One Store in user mode leaves a saved set on the card to recover.
            Device.Click(form, "button_Store");
            form.Dispose();
            File.Delete(Data + "/a.txt");

            // In mode 1 with autorun the form recovers on its own from its timer; OK answers the
            // one prompt it raises.
            Program.nRunMode = 1;
            Program.nAutoRun = 1;
            form = open();
            Device.AnswerButton("OK");
            wait(delegate { return File.Exists(Data + "/a.txt"); });
            Assert.Equal("a", File.ReadAllText(Data + "/a.txt"));
            // An automatic recovery is recorded as Auto System, unlike the User entry from a
            // manual one.
            Assert.EndsWith(",Auto System", File.ReadAllText(Device.Card + "/_RecoveryHistory.ini").Trim());
            Assert.Contains("PowerReset.exe /D", Device.ToolsLog("PowerReset.exe /D"));
            form.Dispose();

            // The registry file is removed, so its return proves that mode 2 stored.
            File.Delete(Device.Card + "/CurrentUserReg.ini");
            Program.nRunMode = 2;
            Program.nAutoRun = 0;
            form = open();
            // Mode 2 stores and then hides the form without any answer.
            wait(delegate { return !form.Visible; });
            Assert.False(form.Visible);
            Assert.True(File.Exists(Device.Card + "/CurrentUserReg.ini"));
        }

        [Fact]
        public void WithoutCardNothingChanges()
        {
            clean();
            Form1 form = open();
            // The card is removed after the form has loaded, so only the buttons meet its absence.
            Device.Remove();
            foreach (string sButton in new string[] { "button_Store", "button_RestoreRegistry", "button_DeleteHistoryFile" })
            {
                string[] sMessage = Device.AnswerMessage();
                Device.Click(form, sButton);
                Assert.Equal("Please Insert SD Memory to SD slot.", sMessage[0]);
            }
            string[] sForced = Device.AnswerMessage();
            Device.Click(form, "button_ForeceRecovery");
            Assert.Equal("Please Insert SD Memory to SD slot for forced recovery.", sForced[0]);
            // No button wrote anything into the card folder.
            Assert.Empty(Directory.GetFileSystemEntries(Device.Card));
            form.Dispose();
        }
    }
}
