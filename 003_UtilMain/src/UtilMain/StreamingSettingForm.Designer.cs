namespace UtilMain
{
    partial class StreamingSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_ServicePort = new System.Windows.Forms.Label();
            this.numericUpDown_ServicePort = new System.Windows.Forms.NumericUpDown();
            this.label_StreamingWaitTime = new System.Windows.Forms.Label();
            this.numericUpDown_StreamingWaitTime = new System.Windows.Forms.NumericUpDown();
            this.label_StreamingWaitTimeUnit = new System.Windows.Forms.Label();
            this.label_CaptureType = new System.Windows.Forms.Label();
            this.comboBox_CaptureType = new System.Windows.Forms.ComboBox();
            this.label_CompressRate = new System.Windows.Forms.Label();
            this.numericUpDown_CompressRate = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(179, 156);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(72, 20);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(335, 156);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(72, 20);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Cancel";
            // 
            // label_ServicePort
            // 
            this.label_ServicePort.Location = new System.Drawing.Point(24, 14);
            this.label_ServicePort.Name = "label_ServicePort";
            this.label_ServicePort.Size = new System.Drawing.Size(160, 20);
            this.label_ServicePort.Text = "Service Port :";
            this.label_ServicePort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDown_ServicePort
            // 
            this.numericUpDown_ServicePort.Location = new System.Drawing.Point(190, 11);
            this.numericUpDown_ServicePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_ServicePort.Name = "numericUpDown_ServicePort";
            this.numericUpDown_ServicePort.Size = new System.Drawing.Size(99, 24);
            this.numericUpDown_ServicePort.TabIndex = 2;
            // 
            // label_StreamingWaitTime
            // 
            this.label_StreamingWaitTime.Location = new System.Drawing.Point(24, 44);
            this.label_StreamingWaitTime.Name = "label_StreamingWaitTime";
            this.label_StreamingWaitTime.Size = new System.Drawing.Size(160, 20);
            this.label_StreamingWaitTime.Text = "Wait Time :";
            this.label_StreamingWaitTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDown_StreamingWaitTime
            // 
            this.numericUpDown_StreamingWaitTime.Location = new System.Drawing.Point(190, 41);
            this.numericUpDown_StreamingWaitTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_StreamingWaitTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_StreamingWaitTime.Name = "numericUpDown_StreamingWaitTime";
            this.numericUpDown_StreamingWaitTime.Size = new System.Drawing.Size(99, 24);
            this.numericUpDown_StreamingWaitTime.TabIndex = 3;
            this.numericUpDown_StreamingWaitTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label_StreamingWaitTimeUnit
            // 
            this.label_StreamingWaitTimeUnit.Location = new System.Drawing.Point(295, 44);
            this.label_StreamingWaitTimeUnit.Name = "label_StreamingWaitTimeUnit";
            this.label_StreamingWaitTimeUnit.Size = new System.Drawing.Size(60, 20);
            this.label_StreamingWaitTimeUnit.Text = "ms";
            // 
            // label_CaptureType
            // 
            this.label_CaptureType.Location = new System.Drawing.Point(24, 74);
            this.label_CaptureType.Name = "label_CaptureType";
            this.label_CaptureType.Size = new System.Drawing.Size(160, 20);
            this.label_CaptureType.Text = "Capture Type :";
            this.label_CaptureType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBox_CaptureType
            // 
            this.comboBox_CaptureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CaptureType.Items.Add("Optimized compressed image");
            this.comboBox_CaptureType.Items.Add("Compressed image");
            this.comboBox_CaptureType.Location = new System.Drawing.Point(190, 71);
            this.comboBox_CaptureType.Name = "comboBox_CaptureType";
            this.comboBox_CaptureType.Size = new System.Drawing.Size(230, 23);
            this.comboBox_CaptureType.TabIndex = 4;
            // 
            // label_CompressRate
            // 
            this.label_CompressRate.Location = new System.Drawing.Point(24, 104);
            this.label_CompressRate.Name = "label_CompressRate";
            this.label_CompressRate.Size = new System.Drawing.Size(160, 20);
            this.label_CompressRate.Text = "Compress Rate :";
            this.label_CompressRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDown_CompressRate
            // 
            this.numericUpDown_CompressRate.Location = new System.Drawing.Point(190, 101);
            this.numericUpDown_CompressRate.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_CompressRate.Name = "numericUpDown_CompressRate";
            this.numericUpDown_CompressRate.Size = new System.Drawing.Size(99, 24);
            this.numericUpDown_CompressRate.TabIndex = 5;
            this.numericUpDown_CompressRate.Value = new decimal(new int[] {
            85,
            0,
            0,
            0});
            // 
            // StreamingSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(580, 188);
            this.Controls.Add(this.numericUpDown_CompressRate);
            this.Controls.Add(this.label_CompressRate);
            this.Controls.Add(this.comboBox_CaptureType);
            this.Controls.Add(this.label_CaptureType);
            this.Controls.Add(this.label_StreamingWaitTimeUnit);
            this.Controls.Add(this.numericUpDown_StreamingWaitTime);
            this.Controls.Add(this.label_StreamingWaitTime);
            this.Controls.Add(this.numericUpDown_ServicePort);
            this.Controls.Add(this.label_ServicePort);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Location = new System.Drawing.Point(50, 70);
            this.MinimizeBox = false;
            this.Name = "StreamingSettingForm";
            this.Text = "Streaming Setting";
            this.Load += new System.EventHandler(this.StreamingSettingForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_ServicePort;
        private System.Windows.Forms.NumericUpDown numericUpDown_ServicePort;
        private System.Windows.Forms.Label label_StreamingWaitTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_StreamingWaitTime;
        private System.Windows.Forms.Label label_StreamingWaitTimeUnit;
        private System.Windows.Forms.Label label_CaptureType;
        private System.Windows.Forms.ComboBox comboBox_CaptureType;
        private System.Windows.Forms.Label label_CompressRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompressRate;
    }
}
