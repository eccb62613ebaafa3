extern alias util;
using System.IO;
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
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void LoadShowsSavedSettings()
        {
            clean();
            File.WriteAllText("/AutoRun.inf", "[AutoRun]\r\nOpen=\\Tools\\A.exe\r\nSleep=500\r\n");
            RegistryKey key = Registry.CurrentUser.CreateSubKey("GALVEFEN\\Movie");
            key.SetValue("filename3", "\\Movie\\a.mp4");
            key.SetValue("Volume", 3);
            key.Close();
            key = Registry.LocalMachine.CreateSubKey("COMM\\FTPD");
            key.SetValue("IsEnabled", 1);
            key.SetValue("UserList", "admin;");
            key.Close();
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
    }
}
