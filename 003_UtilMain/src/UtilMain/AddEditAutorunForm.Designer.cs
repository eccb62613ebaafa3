namespace UtilMain
{
    partial class AddEditAutoRunForm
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
            this.label_AutoRunNo = new System.Windows.Forms.Label();
            this.label_OpenFileName = new System.Windows.Forms.Label();
            this.labelSleep = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.button_AutoRun_OpenFile = new System.Windows.Forms.Button();
            this.textBox_AutorunNo = new System.Windows.Forms.TextBox();
            this.textBox_AutorunFilename = new System.Windows.Forms.TextBox();
            this.textBox_CommandLine = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_HdmiMode = new System.Windows.Forms.ComboBox();
            this.checkBox_DviMode = new System.Windows.Forms.CheckBox();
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
            // label_AutoRunNo
            // 
            this.label_AutoRunNo.Location = new System.Drawing.Point(24, 14);
            this.label_AutoRunNo.Name = "label_AutoRunNo";
            this.label_AutoRunNo.Size = new System.Drawing.Size(106, 20);
            this.label_AutoRunNo.Text = "Auto run No :";
            this.label_AutoRunNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_OpenFileName
            // 
            this.label_OpenFileName.Location = new System.Drawing.Point(24, 44);
            this.label_OpenFileName.Name = "label_OpenFileName";
            this.label_OpenFileName.Size = new System.Drawing.Size(106, 20);
            this.label_OpenFileName.Text = "Open Filename :";
            this.label_OpenFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSleep
            // 
            this.labelSleep.Location = new System.Drawing.Point(77, 104);
            this.labelSleep.Name = "labelSleep";
            this.labelSleep.Size = new System.Drawing.Size(53, 20);
            this.labelSleep.Text = "Sleep :";
            this.labelSleep.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(136, 104);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(99, 24);
            this.numericUpDown1.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(241, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 20);
            this.label1.Text = "mSec(1000 = 1sec)";
            // 
            // button_AutoRun_OpenFile
            // 
            this.button_AutoRun_OpenFile.Location = new System.Drawing.Point(487, 44);
            this.button_AutoRun_OpenFile.Name = "button_AutoRun_OpenFile";
            this.button_AutoRun_OpenFile.Size = new System.Drawing.Size(68, 20);
            this.button_AutoRun_OpenFile.TabIndex = 15;
            this.button_AutoRun_OpenFile.Text = "...";
            this.button_AutoRun_OpenFile.Click += new System.EventHandler(this.button_AutoRun_OpenFile_Click);
            // 
            // textBox_AutorunNo
            // 
            this.textBox_AutorunNo.Enabled = false;
            this.textBox_AutorunNo.Location = new System.Drawing.Point(136, 11);
            this.textBox_AutorunNo.Name = "textBox_AutorunNo";
            this.textBox_AutorunNo.Size = new System.Drawing.Size(150, 23);
            this.textBox_AutorunNo.TabIndex = 16;
            this.textBox_AutorunNo.TabStop = false;
            // 
            // textBox_AutorunFilename
            // 
            this.textBox_AutorunFilename.Location = new System.Drawing.Point(136, 41);
            this.textBox_AutorunFilename.Name = "textBox_AutorunFilename";
            this.textBox_AutorunFilename.Size = new System.Drawing.Size(335, 23);
            this.textBox_AutorunFilename.TabIndex = 17;
            this.textBox_AutorunFilename.TextChanged += new System.EventHandler(this.textBox_AutorunFilename_TextChanged);
            // 
            // textBox_CommandLine
            // 
            this.textBox_CommandLine.Location = new System.Drawing.Point(136, 72);
            this.textBox_CommandLine.Name = "textBox_CommandLine";
            this.textBox_CommandLine.Size = new System.Drawing.Size(157, 23);
            this.textBox_CommandLine.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 20);
            this.label2.Text = "Command Line :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBox_HdmiMode
            // 
            this.comboBox_HdmiMode.Location = new System.Drawing.Point(299, 73);
            this.comboBox_HdmiMode.Name = "comboBox_HdmiMode";
            this.comboBox_HdmiMode.Size = new System.Drawing.Size(172, 23);
            this.comboBox_HdmiMode.TabIndex = 25;
            this.comboBox_HdmiMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_HdmiMode_SelectedIndexChanged);
            // 
            // checkBox_DviMode
            // 
            this.checkBox_DviMode.Location = new System.Drawing.Point(477, 76);
            this.checkBox_DviMode.Name = "checkBox_DviMode";
            this.checkBox_DviMode.Size = new System.Drawing.Size(93, 20);
            this.checkBox_DviMode.TabIndex = 26;
            this.checkBox_DviMode.Text = "DVI Mode";
            this.checkBox_DviMode.CheckStateChanged += new System.EventHandler(this.checkBox_DviMode_CheckStateChanged);
            // 
            // AddEditAutoRunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(580, 188);
            this.Controls.Add(this.checkBox_DviMode);
            this.Controls.Add(this.comboBox_HdmiMode);
            this.Controls.Add(this.textBox_CommandLine);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_AutorunFilename);
            this.Controls.Add(this.textBox_AutorunNo);
            this.Controls.Add(this.button_AutoRun_OpenFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.labelSleep);
            this.Controls.Add(this.label_OpenFileName);
            this.Controls.Add(this.label_AutoRunNo);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Location = new System.Drawing.Point(50, 70);
            this.MinimizeBox = false;
            this.Name = "AddEditAutoRunForm";
            this.Text = "Add/Edit AutoRun File";
            this.Load += new System.EventHandler(this.AddEditAutoRunForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_AutoRunNo;
        private System.Windows.Forms.Label label_OpenFileName;
        private System.Windows.Forms.Label labelSleep;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_AutoRun_OpenFile;
        private System.Windows.Forms.TextBox textBox_AutorunNo;
        private System.Windows.Forms.TextBox textBox_AutorunFilename;
        private System.Windows.Forms.TextBox textBox_CommandLine;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_HdmiMode;
        private System.Windows.Forms.CheckBox checkBox_DviMode;
    }
}
