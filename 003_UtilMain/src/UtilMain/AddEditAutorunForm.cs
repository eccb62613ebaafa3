/*
 * Edits one autorun entry. The caller sets nAutoRunNo, sFilename, sCmdStr and sSleepStr before
 * showing the form, and after OK reads back sFilename, sCmdStr and nSleepTime. On load, and on
 * every edit of the filename, the path is searched for HdmiOut.exe or ScreenRotate.exe. A match
 * fills the shared combo box with resolution or rotation choices and parses any "Mode=" command
 * into a selection. The combo and DVI check box handlers then rebuild the command line text from
 * nHdmiPos and nDviMode, the state that parsing and rebuilding share.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Galvefen;

namespace UtilMain
{
    public partial class AddEditAutoRunForm : Form
    {
        /// <summary>
        /// Entry 0 is shown as "[AutoRun]" and any other entry n as "[AutoRun{n+1}]".
        /// </summary>
        public int nAutoRunNo = 0;
        public int nSleepTime = 0;
        public string sFilename = "";
        public string sCmdStr = "";
        /// <summary>
        /// Parsed into nSleepTime on load only when non-empty; unparsable text leaves nSleepTime
        /// unchanged.
        /// </summary>
        public string sSleepStr = "";
        bool bHdmiOutExe = false;
        bool bRotateExe = false;
        /// <summary>
        /// Combo index: 0..21 for the HdmiOut resolution list, or 0..3 for rotation, where the
        /// command value is index*90 degrees.
        /// </summary>
        int nHdmiPos = 0;
        /// <summary>
        /// 1 means DVI checked, 0 unchecked; any other parsed value falls back to 1.
        /// </summary>
        int nDviMode = 1;


        public AddEditAutoRunForm()
        {
            InitializeComponent();
        }

        private void AddEditAutoRunForm_Load(object sender, EventArgs e)
        {
            string _sBuf;

            // Example: nAutoRunNo 2 gives "[AutoRun3]".
            if (nAutoRunNo == 0)
                _sBuf = "[AutoRun]";
            else
                _sBuf = string.Format("[AutoRun{0}]", nAutoRunNo + 1);
            textBox_AutorunNo.Text = _sBuf;

            textBox_AutorunFilename.Text = sFilename;
            textBox_CommandLine.Text = sCmdStr;
            try
            {
                if (sSleepStr.Length > 0)
                    nSleepTime = Convert.ToInt32(sSleepStr);
            }
            catch { }

            // NumericUpDown throws when Value is outside its 0..60000 range, so out-of-range times
            // are replaced by 0 here.
            numericUpDown1.Value = (nSleepTime >= 0 && nSleepTime <= 60000) ? nSleepTime : 0;

            bHdmiOutExe = checkAutoRunFileExist(sFilename, "HdmiOut.exe");
            addAndSetHdmiData();

            // On load HdmiOut.exe takes precedence: rotation is checked only when the path does
            // not name HdmiOut.exe.
            if (bHdmiOutExe == false)
            {
                bRotateExe = checkAutoRunFileExist(sFilename, "ScreenRotate.exe");
                addAndSetRotateData();
            }
        }

        /// <summary>
        /// Case-insensitive substring search anywhere in the path. Example: "\Windows\hdmiout.EXE"
        /// contains "HdmiOut.exe" from offset 9. When the path is shorter than the name the loop
        /// never runs and the result is false.
        /// </summary>
        bool checkAutoRunFileExist(string path, string name)
        {
            if (path == null || path.Length <= 0 || name == null || name.Length <= 0)
                return false;

            int nNameLength = name.Length;
            for (int i = 0; i <= (path.Length - nNameLength); i++)
            {
                if (string.Compare(path, i, name, 0, nNameLength, true) == 0)
                    return true;
            }

            return false;
        }

        void addAndSetHdmiData()
        {
            if (bHdmiOutExe == false)
            {
                comboBox_HdmiMode.Enabled = false;
                checkBox_DviMode.Enabled = false;
                // Restores the caller's command text, which an earlier selection handler may have
                // overwritten.
                textBox_CommandLine.Text = sCmdStr;
            }
            else
            {
                comboBox_HdmiMode.Enabled = true;
                checkBox_DviMode.Enabled = true;
                comboBox_HdmiMode.Items.Clear();
                comboBox_HdmiMode.Items.Add("1024x768P  60Hz [ 4:3]");
                comboBox_HdmiMode.Items.Add("1280x1024P 60Hz [ 4:3]");
                comboBox_HdmiMode.Items.Add("1600x1200p 60Hz [ 4:3]");
                comboBox_HdmiMode.Items.Add("1920x1080P 60Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1920x1080P 50Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1920x1080I 60Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1920x1080I 50Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1280x720P  60Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1280x720P  50Hz [16:9]");
                comboBox_HdmiMode.Items.Add("720x480P   60Hz [16:9]");
                comboBox_HdmiMode.Items.Add("720x480P   60Hz [ 4:3]");
                comboBox_HdmiMode.Items.Add("720x480I   60Hz [16:9]");
                comboBox_HdmiMode.Items.Add("720x480I   60Hz [4:3]");
                comboBox_HdmiMode.Items.Add("720x576P   50Hz [16:9]");
                comboBox_HdmiMode.Items.Add("720x576P   50Hz [ 4:3]");
                comboBox_HdmiMode.Items.Add("720x576I   50Hz [16:9]");
                comboBox_HdmiMode.Items.Add("720x576I   50Hz [ 4:3]");
                comboBox_HdmiMode.Items.Add("640x480P   60Hz [ 4:3]");
                comboBox_HdmiMode.Items.Add("1920x1080P 30Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1920x1080P 24Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1440x480P  60Hz [16:9]");
                comboBox_HdmiMode.Items.Add("1440x576P  50Hz [16:9]");

                // Defaults are set before parsing, so a missing or bad command shows index 0 with
                // DVI checked. Setting SelectedIndex can raise the selection handler, which writes
                // "Mode=0 Dvi=1" into the text box; sCmdStr itself is untouched, so parsing still
                // reads the caller's string.
                nHdmiPos = (int)0;
                nDviMode = (int)1;

                comboBox_HdmiMode.SelectedIndex = nHdmiPos;
                checkBox_DviMode.Checked = (nDviMode == 0) ? false : true;

                if (string.Compare(sCmdStr, 0, "Mode=", 0, 5, true) == 0)
                {
                    CommaBlockString _cCBS = new CommaBlockString();
                    string _lsStr = "";

                    _cCBS.Set(sCmdStr);
                    // Reads the command string token by token, with a space as the block code.
                    _cCBS.SetBlockCode((char)' ');

                    if (_cCBS.IsEOS())
                        return; 
                    
                    _cCBS.GetString(ref _lsStr);
                    try
                    {
                        // Example: "Mode=3 Dvi=0" yields the token "Mode=3", and Substring(5)
                        // gives index 3. Indexes past the 22 items reset to 0, and a parse error
                        // keeps the earlier 0.
                        nHdmiPos = (int)Convert.ToInt32(_lsStr.Substring(5));
                        if (nHdmiPos < 0 || nHdmiPos > 21)
                            nHdmiPos = 0;
                    }
                    catch { }
                    comboBox_HdmiMode.SelectedIndex = nHdmiPos;

                    if (_cCBS.IsEOS())
                        return;

                    _cCBS.GetString(ref _lsStr);
                    // The second token counts only if it starts with "Dvi="; otherwise nDviMode
                    // stays 1.
                    if (string.Compare(_lsStr, 0, "Dvi=", 0, 4, true) == 0)
                    {
                        try
                        {
                            nDviMode = (int)Convert.ToInt32(_lsStr.Substring(4));
                            if (nDviMode < 0 || nDviMode > 1)
                                nDviMode = 1;
                        }
                        catch { }
                    }
                    // Changing the check state raises the DVI handler, which rewrites the text box
                    // with the parsed mode and DVI values.
                    checkBox_DviMode.Checked = (nDviMode == 0) ? false : true;
                }
            }
        }

        void addAndSetRotateData()
        {
            if (bRotateExe == false)
            {
                comboBox_HdmiMode.Enabled = false;
            }
            else
            {
                comboBox_HdmiMode.Enabled = true;
                comboBox_HdmiMode.Items.Clear();
                comboBox_HdmiMode.Items.Add("0 degree");
                comboBox_HdmiMode.Items.Add("90 degree");
                comboBox_HdmiMode.Items.Add("180 degree");
                comboBox_HdmiMode.Items.Add("270 degree");

                nHdmiPos = (int)0;
                comboBox_HdmiMode.SelectedIndex = nHdmiPos;

                // Unlike the HdmiOut case, the whole remainder after "Mode=" is parsed, so
                // "Mode=90" maps to index 1. Trailing text makes the conversion throw, which
                // leaves index 0.
                if (string.Compare(sCmdStr, 0, "Mode=", 0, 5, true) == 0)
                {
                    CommaBlockString _cCBS = new CommaBlockString();

                    try
                    {
                        nHdmiPos = (int)Convert.ToInt32(sCmdStr.Substring(5));

                        switch (nHdmiPos)
                        {
                            case 90:
                                nHdmiPos = 1;
                                break;
                            case 180:
                                nHdmiPos = 2;
                                break;
                            case 270:
                                nHdmiPos = 3;
                                break;
                            default:
                                nHdmiPos = 0;
                                break;
                        }
                    }
                    catch { }
                    comboBox_HdmiMode.SelectedIndex = nHdmiPos;
                }
            }
        }

        private void button_AutoRun_OpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog cDialog = new OpenFileDialog();

            cDialog.FileName = sFilename;
            try
            {
                // Path errors from an unusual filename are ignored, and the dialog then opens
                // without an initial directory.
                cDialog.InitialDirectory = Path.GetDirectoryName(sFilename);
            }
            catch { }
            cDialog.Filter = "Exe files(.exe)|*.exe";

            DialogResult _eRetVal = cDialog.ShowDialog();

            if (_eRetVal == DialogResult.OK)
            {
                // Setting the text raises TextChanged, which re-detects the executable and
                // rebuilds the combo box before the sleep check below.
                textBox_AutorunFilename.Text = cDialog.FileName;
                if (textBox_AutorunFilename.Text.Length >= 15)
                {
                    // Only the first 15 characters of the file name are compared, so any name
                    // beginning with CeVncServer.exe gets a 20000 ms sleep.
                    if (string.Compare(Path.GetFileName(textBox_AutorunFilename.Text), 0, "CeVncServer.exe", 0, 15, true) == 0)
                    {
                        numericUpDown1.Value = (decimal)20000;
                    }
                }
            }

            cDialog.Dispose();
            cDialog = null;
        }

        /// <summary>
        /// The button's DialogResult closes the form; this copies the control values into the
        /// public fields the caller reads afterwards.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            sFilename = textBox_AutorunFilename.Text;
            sCmdStr = textBox_CommandLine.Text;
            nSleepTime = Convert.ToInt32(numericUpDown1.Value);
        }

        private void comboBox_HdmiMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            nHdmiPos = comboBox_HdmiMode.SelectedIndex;

            // HdmiOut example: index 3 with DVI off gives "Mode=3 Dvi=0". Rotation example: index
            // 2 gives "Mode=180".
            if (bHdmiOutExe)
                textBox_CommandLine.Text = string.Format("Mode={0} Dvi={1}", nHdmiPos, nDviMode);
            else
                textBox_CommandLine.Text = string.Format("Mode={0}", nHdmiPos * 90);
        }

        private void checkBox_DviMode_CheckStateChanged(object sender, EventArgs e)
        {
            // The DVI flag is part of the command only for HdmiOut.exe.
            if (bHdmiOutExe == false)
                return;

            if (checkBox_DviMode.Checked)
                nDviMode = (int)1;
            else
                nDviMode = (int)0;

            textBox_CommandLine.Text = string.Format("Mode={0} Dvi={1}", nHdmiPos, nDviMode);
        }

        /// <summary>
        /// Runs on every edit of the path. If the path names both executables, the rotation list
        /// replaces the resolution list here, unlike on load.
        /// </summary>
        private void textBox_AutorunFilename_TextChanged(object sender, EventArgs e)
        {
            sFilename = textBox_AutorunFilename.Text;
            comboBox_HdmiMode.Items.Clear();
            bHdmiOutExe = checkAutoRunFileExist(sFilename, "HdmiOut.exe");
            addAndSetHdmiData();

            bRotateExe = checkAutoRunFileExist(sFilename, "ScreenRotate.exe");
            if (bRotateExe == true)
                addAndSetRotateData();
        }
    }
}
