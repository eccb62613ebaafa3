using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>The stand-in device of stubs/device.sh, and the windows' controls as a user meets them.</summary>
    static class Device
    {
        public const string Card = "/dev/shm/StorageCard0";
        public const string ToolsLogFile = "/Tools/tools.log";

        static string Script()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs/device.sh")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs/device.sh");
        }

        static Device()
        {
            // RecoverySetting starts explorer.exe by name, from /Windows.
            Environment.SetEnvironmentVariable("PATH", "/Windows:" + Environment.GetEnvironmentVariable("PATH"));
        }

        static void Run(string sArgs)
        {
            ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Script() + "\" " + sArgs);
            info.UseShellExecute = false;
            Process.Start(info).WaitForExit();
        }

        /// <summary>Lays out the device with an empty card in the slot and an empty tools log.</summary>
        public static void Insert()
        {
            Run("");
            foreach (string sDir in Directory.GetDirectories(Card))
                Directory.Delete(sDir, true);
            foreach (string sFile in Directory.GetFiles(Card))
                File.Delete(sFile);
            File.Delete(ToolsLogFile);
        }

        public static void Remove()
        {
            Run("nocard");
        }

        /// <summary>Waits a while for a device program to log sExpected; returns the log.</summary>
        public static string ToolsLog(string sExpected)
        {
            string sLog = "";
            for (int i = 0; i < 30; i++)
            {
                sLog = File.Exists(ToolsLogFile) ? File.ReadAllText(ToolsLogFile) : "";
                if (sExpected.Length > 0 && sLog.Contains(sExpected))
                    break;
                Thread.Sleep(100);
            }
            return sLog;
        }

        /// <summary>Runs the action; returns what the board stand-in printed to standard output meanwhile.</summary>
        public static string Board(Action action)
        {
            TextWriter oldOut = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(oldOut);
            }
            return writer.ToString();
        }

        public static T Find<T>(Form form, string sName) where T : Control
        {
            return (T)form.Controls.Find(sName, true)[0];
        }

        /// <summary>The list's rows, cells joined by '|'.</summary>
        public static string[] Rows(ListView list)
        {
            List<string> sRows = new List<string>();
            foreach (ListViewItem item in list.Items)
            {
                List<string> sCells = new List<string>();
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                    sCells.Add(sub.Text);
                sRows.Add(string.Join("|", sCells.ToArray()));
            }
            return sRows.ToArray();
        }

        /// <summary>Ticks or clears a check box as a click does (Mono's Checked setter raises no CheckStateChanged).</summary>
        public static void Check(Form form, string sName, bool bChecked)
        {
            Find<CheckBox>(form, sName).CheckState = bChecked ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>Shows the tab page that holds the control, as a user would, then clicks it.</summary>
        public static void Click(Form form, string sName)
        {
            Control control = form.Controls.Find(sName, true)[0];
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
            }
            Application.DoEvents();
            ((Button)control).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Answers the next window that opens (a dialog or message box) from a timer.</summary>
        public static void Answer(Action<Form> action)
        {
            int nOpen = Application.OpenForms.Count;
            int nShownTicks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // A file dialog fills its view from another thread for a while after it shows.
                if (Application.OpenForms.Count <= nOpen || !Application.OpenForms[nOpen].Visible || ++nShownTicks < 3)
                    return;
                timer.Stop();
                action(Application.OpenForms[nOpen]);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box or dialog with the button of that text.</summary>
        public static void AnswerButton(string sText)
        {
            Answer(delegate (Form form)
            {
                foreach (Control control in form.Controls)
                {
                    if (control is Button && control.Text == sText)
                    {
                        ((Button)control).PerformClick();
                        return;
                    }
                }
            });
        }
        /// <summary>Answers the next file dialog with the file sPath and its Open button.</summary>
        public static void AnswerFile(string sPath)
        {
            Answer(delegate (Form form)
            {
                foreach (Control control in form.Controls)
                {
                    if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        control.Text = sPath;
                }
                foreach (Control control in form.Controls)
                {
                    if (control is Button && control.Text == "Open")
                        ((Button)control).PerformClick();
                }
            });
        }

        /// <summary>Closes the next message box and hands back its text (Mono keeps it in msgbox_text).</summary>
        public static string[] AnswerMessage()
        {
            string[] sText = new string[1];
            Answer(delegate (Form form)
            {
                sText[0] = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.Close();
            });
            return sText;
        }
    }
}
