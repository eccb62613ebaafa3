/*
 * Device-side helpers for a storage check program. They read volume sizes through the coredll
 * GetDiskFreeSpaceEx export, ask a stream driver whether a card is inserted, and find a card
 * folder whose total size differs from the root volume. They also test for marker files and launch
 * a power reset tool. getNeededSaveDataDriver asks GetSdInsertionStatus before it scans any card
 * folder. runPowerResetProc makes sure the _ARSCHK_.ARS marker exists under Program.sMainSdPath,
 * writing it if absent, before it shows a blocking dialog and starts the tool.
 */
using System;
using System.IO;

namespace NandCheck
{
    class BasicTools
    {
        #region Storege api access

        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "GetDiskFreeSpaceEx", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        extern static bool GetDiskFreeSpaceEx(String lpDirectoryName,
            out UInt64 lpFreeBytesAvailable,
            out UInt64 lpTotalNumberOfBytes,
            out UInt64 lpTotalNumberOfFreeBytes);

        /// <summary>
        /// Returns only the second API output, the total bytes of the volume holding path; the two
        /// free-byte outputs are dropped.
        /// </summary>
        static UInt64 GetTotalDiskSpace(string path)
        {
            UInt64 total;
            UInt64 dummy1, dummy2;

            GetDiskFreeSpaceEx(path, out dummy1, out total, out dummy2);
            return total;
        }

        #endregion

        #region Public methods
        // Check to see if NAND Size returned is Non Zero
        public static bool checkNandMemorySizeNonZero()
        {
            string path = "\\";
            ulong TotalAvailableDataBytes = 0;
            ulong TotalAvailableSaveDataBytes = 0;
            ulong TotalAvailableFreeBytes = 0;
            // By the API's parameter order, the second output is the volume's total size and the
            // third is its total free bytes, whatever the local names say. The check fails if
            // either one is zero.
            GetDiskFreeSpaceEx(path, out TotalAvailableDataBytes, out TotalAvailableSaveDataBytes, out TotalAvailableFreeBytes);
            if (TotalAvailableSaveDataBytes == 0)
                return false;
            if (TotalAvailableFreeBytes == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Sends one IOCTL, built by LAST_CODE from 0x384, to the driver opened as SHC1: with
        /// 4-byte in and out buffers. Reports inserted only when the first returned byte is exactly
        /// 1.
        /// </summary>
        static private bool GetSdInsertionStatus()
        {
            DeviceDriverAccess driver = new DeviceDriverAccess();
            driver.Open("SHC1:");

            int CONN_STATUS_GET_CODE = driver.LAST_CODE(0x384);
            byte[] inBuf = new byte[4];
            byte[] outBuf = new byte[4];
            int outSize = 0;

            driver.DeviceIoControl(CONN_STATUS_GET_CODE, inBuf, outBuf, ref outSize);

            // The driver is closed before the reply is read; outBuf is a local array, so its
            // contents are still there.
            driver.Close();

            if (outBuf[0] == 1)
                return true;
            else
                return false;

        }

        public static bool getNeededSaveDataDriver(ref string path)
        {
            // If no card is reported, the method returns false with path left at this value.
            path = "\\Storage Card 0";

            if (!GetSdInsertionStatus())
                return false;

            // The root volume's total size is the reference; a card folder whose total equals it
            // is skipped.
            UInt64 sizeTotalData = GetTotalDiskSpace("\\");
            path = "\\Storage Card 0";
            // Tries nine names. i=0 gives \Storage Card 0, and {0:00} of i+1 then gives \Storage
            // Card 02 through \Storage Card 09. The first existing folder with a different total
            // returns true with path naming it. If none qualifies, the result is false and path is
            // left at \Storage Card 09.
            for (int i = 0; i < 9; i++)
            {
                if (i != 0)
                    path = string.Format("\\Storage Card {0:00}", i + 1);
                else
                    path = "\\Storage Card 0";
                if (!System.IO.Directory.Exists(path))
                    continue;
                if (sizeTotalData != GetTotalDiskSpace(path))
                    return true;

            }
            return false;
        }

        static private bool makeArsChkFileToSd()
        {

            string arschkFile = "";
            arschkFile = Program.sMainSdPath + "\\_ARSCHK_.ARS";
            StreamWriter sw = new StreamWriter(arschkFile, false);

            if (sw == null)
                return false;

            sw.WriteLine("1");
            sw.Close();

            if (File.Exists(arschkFile))
                return true;
            else
                return false;

        }
        /// <summary>
        /// Does nothing unless \Tools\PowerReset.exe exists. The marker file must be on the card
        /// first; if it is missing and cannot be written, the method returns without showing
        /// anything.
        /// </summary>
        public static void runPowerResetProc(string msg, string title)
        {
            string powerResetFile = string.Format("{0}", @"\Tools\PowerReset.exe");
            if (File.Exists(powerResetFile))
            {
                if (!BasicTools.isFileExistCheck(Program.sMainSdPath, "_ARSCHK_.ARS"))
                {
                    if (!makeArsChkFileToSd())
                        return;
                }

                // showResetWaitMessage blocks until the dialog is closed, so the tool starts only
                // after the user dismisses it. Program.nInitMode 1 passes /D; any other mode
                // passes no arguments.
                showResetWaitMessage(msg, title);
                if (Program.nInitMode == 1)
                    System.Diagnostics.Process.Start(powerResetFile, "/D");
                else
                    System.Diagnostics.Process.Start(powerResetFile, "");
            }
        }

        /// <summary>
        /// Same existence test on \Tools\PowerReset.exe as runPowerResetProc, with no side effects.
        /// </summary>
        public static bool isExistPowerResetProc()
        {
            string powerResetFile = string.Format("{0}", @"\Tools\PowerReset.exe");
            if (File.Exists(powerResetFile))
                return true;

            return false;
        }

        public static void showResetWaitMessage(string msg, string title)
        {
            // ShowDialog is modal, so the form is disposed only after the user closes it.
            MessageShowForm msgForm = new MessageShowForm();
            msgForm.sTitle = title;
            msgForm.sMessage = msg;
            msgForm.ShowDialog();
            msgForm.Dispose();
            msgForm = null;
        }

        static private bool isFileExistCheck(string path, string name)
        {
            string file = "";
            // Joins with one backslash; for example, path \Storage Card 0 and name Data.fai give
            // \Storage Card 0\Data.fai.
            file = path + string.Format(@"\{0}", name);
            if (File.Exists(file))
                return true;

            return false;
        }

        /// <summary>
        /// NAND check mode needs all three marker files in path; the checks stop at the first one
        /// that is missing.
        /// </summary>
        public static bool isNandCheckMode(string path)
        {
            if (!isFileExistCheck(path, "_ARSUSE_.ARS"))
                return false;
            if (!isFileExistCheck(path, "_ArsnChk.ars"))
                return false;
            if (!isFileExistCheck(path, "Data.fai"))
                return false;
            return true;
        }



        #endregion
    }
}
