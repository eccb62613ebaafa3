namespace UtilMain
{
    partial class AddEditMovieFileForm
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
            this.label_MovieNo = new System.Windows.Forms.Label();
            this.label_OpenFileName = new System.Windows.Forms.Label();
            this.button_MovieOpenFile = new System.Windows.Forms.Button();
            this.textBox_MovieNo = new System.Windows.Forms.TextBox();
            this.textBox_MovieFilename = new System.Windows.Forms.TextBox();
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
            // label_MovieNo
            // 
            this.label_MovieNo.Location = new System.Drawing.Point(24, 14);
            this.label_MovieNo.Name = "label_MovieNo";
            this.label_MovieNo.Size = new System.Drawing.Size(106, 20);
            this.label_MovieNo.Text = "No :";
            this.label_MovieNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_OpenFileName
            // 
            this.label_OpenFileName.Location = new System.Drawing.Point(24, 44);
            this.label_OpenFileName.Name = "label_OpenFileName";
            this.label_OpenFileName.Size = new System.Drawing.Size(106, 20);
            this.label_OpenFileName.Text = "Open Filename :";
            this.label_OpenFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button_MovieOpenFile
            // 
            this.button_MovieOpenFile.Location = new System.Drawing.Point(487, 44);
            this.button_MovieOpenFile.Name = "button_MovieOpenFile";
            this.button_MovieOpenFile.Size = new System.Drawing.Size(68, 20);
            this.button_MovieOpenFile.TabIndex = 4;
            this.button_MovieOpenFile.Text = "...";
            this.button_MovieOpenFile.Click += new System.EventHandler(this.button_MovieOpenFile_Click);
            // 
            // textBox_MovieNo
            // 
            this.textBox_MovieNo.Enabled = false;
            this.textBox_MovieNo.Location = new System.Drawing.Point(136, 11);
            this.textBox_MovieNo.Name = "textBox_MovieNo";
            this.textBox_MovieNo.Size = new System.Drawing.Size(150, 23);
            this.textBox_MovieNo.TabIndex = 2;
            this.textBox_MovieNo.TabStop = false;
            // 
            // textBox_MovieFilename
            // 
            this.textBox_MovieFilename.Location = new System.Drawing.Point(136, 41);
            this.textBox_MovieFilename.Name = "textBox_MovieFilename";
            this.textBox_MovieFilename.Size = new System.Drawing.Size(335, 23);
            this.textBox_MovieFilename.TabIndex = 3;
            // 
            // AddEditMovieFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(580, 188);
            this.Controls.Add(this.textBox_MovieFilename);
            this.Controls.Add(this.textBox_MovieNo);
            this.Controls.Add(this.button_MovieOpenFile);
            this.Controls.Add(this.label_OpenFileName);
            this.Controls.Add(this.label_MovieNo);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Location = new System.Drawing.Point(50, 70);
            this.MinimizeBox = false;
            this.Name = "AddEditMovieFileForm";
            this.Text = "Add/Edit Movie File";
            this.Load += new System.EventHandler(this.AddEditMovieFileForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_MovieNo;
        private System.Windows.Forms.Label label_OpenFileName;
        private System.Windows.Forms.Button button_MovieOpenFile;
        private System.Windows.Forms.TextBox textBox_MovieNo;
        private System.Windows.Forms.TextBox textBox_MovieFilename;
    }
}
