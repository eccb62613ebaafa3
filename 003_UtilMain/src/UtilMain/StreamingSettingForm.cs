/*
 * Edits four streaming settings through public fields: the caller sets the fields before showing
 * the form, Load copies them into the controls, and only the OK click writes the edited values
 * back, so after Cancel the fields keep what the caller set.
 */
using System;
using System.Windows.Forms;

namespace UtilMain
{
    public partial class StreamingSettingForm : Form
    {
        public int nStreamingServicePort = 7700;
        public int nStreamingWaitTime = 20;
        public int nStreamingCaptureType = 0;      // 0:optimized compressed image 1:compressed image
        public int nStreamingCompressRate = 85;

        public StreamingSettingForm()
        {
            InitializeComponent();
        }

        private void StreamingSettingForm_Load(object sender, EventArgs e)
        {
            // The caller passes values already inside the control ranges (Form1 clamps them when
            // loading from the registry).
            numericUpDown_ServicePort.Value = nStreamingServicePort;
            numericUpDown_StreamingWaitTime.Value = nStreamingWaitTime;
            // Only indices 0 and 1 exist, since the combo box holds two items.
            comboBox_CaptureType.SelectedIndex = nStreamingCaptureType;
            numericUpDown_CompressRate.Value = nStreamingCompressRate;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The up-downs show whole numbers, so converting their decimal values loses nothing.
            nStreamingServicePort = Convert.ToInt32(numericUpDown_ServicePort.Value);
            nStreamingWaitTime = Convert.ToInt32(numericUpDown_StreamingWaitTime.Value);
            nStreamingCaptureType = comboBox_CaptureType.SelectedIndex;
            nStreamingCompressRate = Convert.ToInt32(numericUpDown_CompressRate.Value);
        }
    }
}
