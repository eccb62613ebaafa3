using System;
using System.Windows.Forms;

namespace NandCheck
{
    static class Program
    {
        public static string sMainSdPath = "\\Storage Card 0";
        public static int nInitMode = 0;

        /// <summary>
        /// NandCheck [initMode]: runs at start-up. Where the card holds the recovery set-up and the
        /// NAND size check fails, the system is reset into the recovery.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                try
                {
                    nInitMode = Convert.ToInt32(args[0]);
                }
                catch { }
            }

            if (BasicTools.getNeededSaveDataDriver(ref sMainSdPath))
            {
                if (BasicTools.isNandCheckMode(sMainSdPath) && !BasicTools.checkNandMemorySizeNonZero())
                    BasicTools.runPowerResetProc("NAND flash memory error.  After a while, the system will be reset for recovery.", "Reset confirm message");
            }

            Application.Run(new Form1());
        }
    }
}
