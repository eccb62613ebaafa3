// Stand-in for OpenNETCF.ToolHelp.ProcessEntry (OpenNETCF is not served by NuGet): the
// system's process list over System.Diagnostics.Process. ExeFile is the name the system gives
// the process' file (/proc/<pid>/comm: for a script, the script's own name).
using System.Diagnostics;
using System.IO;

namespace OpenNETCF.ToolHelp
{
    public class ProcessEntry
    {
        private int nProcessID;
        private string sExeFile = "";

        public string ExeFile
        {
            get { return sExeFile; }
        }

        public static ProcessEntry[] GetProcesses()
        {
            Process[] processes = Process.GetProcesses();
            ProcessEntry[] entries = new ProcessEntry[processes.Length];
            for (int i = 0; i < processes.Length; i++)
            {
                entries[i] = new ProcessEntry();
                entries[i].nProcessID = processes[i].Id;
                try
                {
                    entries[i].sExeFile = File.ReadAllText(string.Format("/proc/{0}/comm", processes[i].Id)).Trim();
                }
                catch { }
            }
            return entries;
        }

        public void Kill()
        {
            try
            {
                Process.GetProcessById(nProcessID).Kill();
            }
            catch { }
        }
    }
}
