/*
 * Runs the NandCheck program through its extern alias and checks four behaviours. The first is
 * start-up from Main to the main window. The second is the three-file test for recovery mode. The
 * third is the search for a card folder that does not sit on the root file system. The fourth is
 * the power-reset routine, which writes a marker and starts PowerReset.exe. The tests share the
 * card folder and Program's static fields, so each test sets the state it reads (Insert,
 * nInitMode, sMainSdPath) before calling into the program.
 */
extern alias nand;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BasicTools = nand::NandCheck.BasicTools;
using Program = nand::NandCheck.Program;

namespace Tests
{
    public class NandCheckTests
    {
        /// <summary>
        /// Writes the three files with no content. RecoverySetUpNeedsAllThreeFiles shows that
        /// isNandCheckMode turns true only when all three are present.
        /// </summary>
        static void setUpRecovery()
        {
            foreach (string sName in new string[] { "_ARSUSE_.ARS", "_ArsnChk.ars", "Data.fai" })
                File.WriteAllText(Device.Card + "/" + sName, "");
        }

        [Fact]
        public void StartWithHealthyNandGoesToMainWindow()
        {
            Device.Insert();
            setUpRecovery();
            string sShown = "";
            // The handler records which form Main shows and closes it, so the Invoke below can
            // return.
            Device.Answer(delegate (Form form) { sShown = form.GetType().Name; form.Close(); });

            // Main is static and not public, so it is reached by reflection. Its argument "1" is
            // what the nInitMode assert below checks.
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[] { "1" } });

            Assert.Equal("Form1", sShown);
            Assert.Equal(1, Program.nInitMode);
            Assert.Equal("\\Storage Card 0", Program.sMainSdPath);
            // A healthy start writes no _ARSCHK_.ARS marker and logs no PowerReset, unlike
            // runPowerResetProc in the last test.
            Assert.False(File.Exists(Device.Card + "/_ARSCHK_.ARS"));
            Assert.DoesNotContain("PowerReset", Device.ToolsLog(""));
        }

        [Fact]
        public void RecoverySetUpNeedsAllThreeFiles()
        {
            Device.Insert();
            Assert.False(BasicTools.isNandCheckMode("\\Storage Card 0"));
            setUpRecovery();
            Assert.True(BasicTools.isNandCheckMode("\\Storage Card 0"));
            // Each round removes one file, expects recovery mode off, then puts the file back, so
            // every round lacks exactly one file.
            foreach (string sName in new string[] { "_ARSUSE_.ARS", "_ArsnChk.ars", "Data.fai" })
            {
                File.Delete(Device.Card + "/" + sName);
                Assert.False(BasicTools.isNandCheckMode("\\Storage Card 0"));
                File.WriteAllText(Device.Card + "/" + sName, "");
            }
        }

        [Fact]
        public void CardSearchPassesOverInternalStorage()
        {
            string sPath = "";
            Device.Remove();
            // With no card the search fails, yet sPath still comes back set to the first name
            // tried, "\\Storage Card 0".
            Assert.False(BasicTools.getNeededSaveDataDriver(ref sPath));
            Assert.Equal("\\Storage Card 0", sPath);

            // A plain folder on "/" has the root's size: internal storage, passed over.
            Directory.CreateDirectory("/Storage Card 0");
            try
            {
                Assert.False(BasicTools.getNeededSaveDataDriver(ref sPath));
                // /dev/shm is a separate tmpfs, so "/Storage Card 02", a symlink to it, differs in
                // size from the root and counts as a card.
                Directory.CreateDirectory("/dev/shm/StorageCard02");
                File.WriteAllText("/dev/shm/StorageCard02/x", "");
                new System.Diagnostics.Process { StartInfo = { FileName = "ln", Arguments = "-s /dev/shm/StorageCard02 \"/Storage Card 02\"", UseShellExecute = false } }.Start();
                // Process.Start does not wait for ln, so the test pauses before searching.
                System.Threading.Thread.Sleep(300);
                Assert.True(BasicTools.getNeededSaveDataDriver(ref sPath));
                Assert.Equal("\\Storage Card 02", sPath);
            }
            finally
            {
                // File.Delete removes the symlink, not its target. The card is reinserted so later
                // tests find the usual state.
                File.Delete("/Storage Card 02");
                Directory.Delete("/Storage Card 0");
                Device.Insert();
            }
        }

        [Fact]
        public void PowerResetWritesMarkerOnceAndPassesDOnlyInMode1()
        {
            Device.Insert();
            Program.sMainSdPath = "\\Storage Card 0";
            Program.nInitMode = 1;
            // Answers the prompt that runPowerResetProc raises with OK.
            Device.AnswerButton("OK");
            BasicTools.runPowerResetProc("NAND error", "Reset");
            // In mode 1 the marker holds "1" and PowerReset gets /D.
            Assert.Equal("1", File.ReadAllText(Device.Card + "/_ARSCHK_.ARS").Trim());
            Assert.Contains("PowerReset.exe /D", Device.ToolsLog("PowerReset.exe /D"));

            // Clearing the log lets the mode-0 check see only the second run.
            File.Delete(Device.ToolsLogFile);
            // The marker is preset to "kept" to show that mode 0 does not write it.
            File.WriteAllText(Device.Card + "/_ARSCHK_.ARS", "kept");
            Program.nInitMode = 0;
            Device.AnswerButton("OK");
            BasicTools.runPowerResetProc("NAND error", "Reset");
            Assert.Equal("kept", File.ReadAllText(Device.Card + "/_ARSCHK_.ARS"));
            // In mode 0 PowerReset.exe is logged with no arguments.
            Assert.Equal("PowerReset.exe \n", Device.ToolsLog("PowerReset.exe"));
        }
    }
}
