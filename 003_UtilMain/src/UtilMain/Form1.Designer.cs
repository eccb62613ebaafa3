namespace UtilMain
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemFileClose = new System.Windows.Forms.MenuItem();
            this.timer1 = new System.Windows.Forms.Timer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAutoRun = new System.Windows.Forms.TabPage();
            this.listView_AutoRun = new System.Windows.Forms.ListView();
            this.AutoRun = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.button_AutoRun_Add = new System.Windows.Forms.Button();
            this.button_AutoRun_Edit = new System.Windows.Forms.Button();
            this.button_AutoRun_Delete = new System.Windows.Forms.Button();
            this.button_SaveToInfFile = new System.Windows.Forms.Button();
            this.tabMovie = new System.Windows.Forms.TabPage();
            this.listView_MovieFile = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.button_MovieAdd = new System.Windows.Forms.Button();
            this.button_MovieEdit = new System.Windows.Forms.Button();
            this.button_MovieDelete = new System.Windows.Forms.Button();
            this.button_PlaySelectedMovie = new System.Windows.Forms.Button();
            this.button_SaveAndPlay = new System.Windows.Forms.Button();
            this.tabMovieOption = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_Volume = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Repeat = new System.Windows.Forms.CheckBox();
            this.checkBox_MovieTopMost = new System.Windows.Forms.CheckBox();
            this.checkBox_UseFullWindowMode = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_StartMovieX = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartMovieY = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_MovieWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_MovieHeight = new System.Windows.Forms.NumericUpDown();
            this.button_SaveMovieOption = new System.Windows.Forms.Button();
            this.groupBox1 = new Galvefen.Control.GroupBox();
            this.tabMusic = new System.Windows.Forms.TabPage();
            this.listView_MusicFile = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.button_MusicAdd = new System.Windows.Forms.Button();
            this.button_MusicEdit = new System.Windows.Forms.Button();
            this.button_MusicDelete = new System.Windows.Forms.Button();
            this.button_MusicPlay = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown_VolumeMusic = new System.Windows.Forms.NumericUpDown();
            this.checkBox_AutoPlaying = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_RepeatMode = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_EqualizerMode = new System.Windows.Forms.ComboBox();
            this.button_SaveMusicOption = new System.Windows.Forms.Button();
            this.button_RunRecordProgram = new System.Windows.Forms.Button();
            this.tabSoftKey = new System.Windows.Forms.TabPage();
            this.checkBox_TurnOff_AutoDeploy_SoftKey = new System.Windows.Forms.CheckBox();
            this.checkBox_UseFtpEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_AllowAnonymousUser = new System.Windows.Forms.CheckBox();
            this.checkBox_UploadAnonymousUser = new System.Windows.Forms.CheckBox();
            this.checkBox_AllowAnonymousVroots = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_DefaultFtpFolder = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox_DefaultFtpUser = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_DefaultFtpPassword = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDown_FtpIdleTimeOut = new System.Windows.Forms.NumericUpDown();
            this.checkBox_UseNetworkTimeSync = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDown_TimeSyncPeriod = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.button_ChangeKeySize = new System.Windows.Forms.Button();
            this.button_UI_LANGUAGE_POWER_RESET = new System.Windows.Forms.Button();
            this.button_FontSetting = new System.Windows.Forms.Button();
            this.groupBox2 = new Galvefen.Control.GroupBox();
            this.TabEtc = new System.Windows.Forms.TabPage();
            this.button_TouchCalibration = new System.Windows.Forms.Button();
            this.button_SaveCalData = new System.Windows.Forms.Button();
            this.button_DisplayReset = new System.Windows.Forms.Button();
            this.button_LCD_BackLight_OnOffTest = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDown_BackLightLevel = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBox_UseScreenSaver = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDown_ScreenSaveWaitTime = new System.Windows.Forms.NumericUpDown();
            this.button_PowerReset = new System.Windows.Forms.Button();
            this.groupBox3 = new Galvefen.Control.GroupBox();
            this.groupBox4 = new Galvefen.Control.GroupBox();
            this.tabVncCapture = new System.Windows.Forms.TabPage();
            this.button_RunVncServer = new System.Windows.Forms.Button();
            this.button_VncServerConfig = new System.Windows.Forms.Button();
            this.label_OpenFileName = new System.Windows.Forms.Label();
            this.textBox_SavingFolder = new System.Windows.Forms.TextBox();
            this.checkBox_SavingFormat = new System.Windows.Forms.CheckBox();
            this.button_RunScreenCaptureExe = new System.Windows.Forms.Button();
            this.button_RunRotator = new System.Windows.Forms.Button();
            this.groupBox_VncServer = new Galvefen.Control.GroupBox();
            this.groupBox_ScreenCapture = new Galvefen.Control.GroupBox();
            this.groupBox5 = new Galvefen.Control.GroupBox();
            this.tabCammanager = new System.Windows.Forms.TabPage();
            this.checkBox_CamButtonShow = new System.Windows.Forms.CheckBox();
            this.checkBox_CamTopMost = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_CamStartX = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown_CamStartY = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown_CamWidth = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDown_CamHeight = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_SavingDrive = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox_StartCH = new System.Windows.Forms.ComboBox();
            this.checkBox_AutoChannelChange = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDown_ChChangeInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CaptureCameraData = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.numericUpDown_MaxCameraSavingTime = new System.Windows.Forms.NumericUpDown();
            this.checkBox_UsePalCamera = new System.Windows.Forms.CheckBox();
            this.checkBox_ImageSavingTest = new System.Windows.Forms.CheckBox();
            this.checkBox_ValidCH1 = new System.Windows.Forms.CheckBox();
            this.checkBox_ValidCH2 = new System.Windows.Forms.CheckBox();
            this.checkBox_ValidCH3 = new System.Windows.Forms.CheckBox();
            this.checkBox_ValidCH4 = new System.Windows.Forms.CheckBox();
            this.checkBox_UseStreaming = new System.Windows.Forms.CheckBox();
            this.button_StreamingSetting = new System.Windows.Forms.Button();
            this.button_CamManager = new System.Windows.Forms.Button();
            this.groupBox_ValidCH = new Galvefen.Control.GroupBox();
            this.groupBox_Streaming = new Galvefen.Control.GroupBox();
            this.tabPageEthernet = new System.Windows.Forms.TabPage();
            this.radioButton_1GAdvertiseMode = new System.Windows.Forms.RadioButton();
            this.radioButton_100mAdvertiseMode = new System.Windows.Forms.RadioButton();
            this.checkBox_UseFTDI_USBConverter = new System.Windows.Forms.CheckBox();
            this.checkBox_UseAx88772B_C = new System.Windows.Forms.CheckBox();
            this.checkBox_UseCP210x_ZigBeeModule = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown_DefaultZigBeeComPort = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Ethernet = new Galvefen.Control.GroupBox();
            this.groupBox6 = new Galvefen.Control.GroupBox();
            this.groupBox7 = new Galvefen.Control.GroupBox();
            this.groupBox8 = new Galvefen.Control.GroupBox();
            this.tabPageRecovery = new System.Windows.Forms.TabPage();
            this.checkBox_UseAutoRecoverySDImage = new System.Windows.Forms.CheckBox();
            this.checkBox_CheckNandFlash = new System.Windows.Forms.CheckBox();
            this.checkBox_RetryPowerDownDuringRecovery = new System.Windows.Forms.CheckBox();
            this.button_RunReverySetting = new System.Windows.Forms.Button();
            this.label_RecoveryExplain1 = new System.Windows.Forms.Label();
            this.label_RecoveryExplain2 = new System.Windows.Forms.Label();
            this.label_RecoveryExplain3 = new System.Windows.Forms.Label();
            this.label_RecoveryExplain4 = new System.Windows.Forms.Label();
            this.groupBox9 = new Galvefen.Control.GroupBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabAutoRun.SuspendLayout();
            this.tabMovie.SuspendLayout();
            this.tabMovieOption.SuspendLayout();
            this.tabMusic.SuspendLayout();
            this.tabSoftKey.SuspendLayout();
            this.TabEtc.SuspendLayout();
            this.tabVncCapture.SuspendLayout();
            this.tabCammanager.SuspendLayout();
            this.tabPageEthernet.SuspendLayout();
            this.tabPageRecovery.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemFile);
            // 
            // menuItemFile
            // 
            this.menuItemFile.MenuItems.Add(this.menuItemFileClose);
            this.menuItemFile.Text = "File";
            // 
            // menuItemFileClose
            // 
            this.menuItemFileClose.Text = "Close";
            this.menuItemFileClose.Click += new System.EventHandler(this.menuItemFileClose_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAutoRun);
            this.tabControl1.Controls.Add(this.tabMovie);
            this.tabControl1.Controls.Add(this.tabMovieOption);
            this.tabControl1.Controls.Add(this.tabMusic);
            this.tabControl1.Controls.Add(this.tabSoftKey);
            this.tabControl1.Controls.Add(this.TabEtc);
            this.tabControl1.Controls.Add(this.tabVncCapture);
            this.tabControl1.Controls.Add(this.tabCammanager);
            this.tabControl1.Controls.Add(this.tabPageEthernet);
            this.tabControl1.Controls.Add(this.tabPageRecovery);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 449);
            this.tabControl1.TabIndex = 0;
            // 
            // tabAutoRun
            // 
            this.tabAutoRun.Controls.Add(this.listView_AutoRun);
            this.tabAutoRun.Controls.Add(this.button_AutoRun_Add);
            this.tabAutoRun.Controls.Add(this.button_AutoRun_Edit);
            this.tabAutoRun.Controls.Add(this.button_AutoRun_Delete);
            this.tabAutoRun.Controls.Add(this.button_SaveToInfFile);
            this.tabAutoRun.Location = new System.Drawing.Point(4, 25);
            this.tabAutoRun.Name = "tabAutoRun";
            this.tabAutoRun.Size = new System.Drawing.Size(520, 420);
            this.tabAutoRun.Text = "AutoRun";
            // 
            // listView_AutoRun
            // 
            this.listView_AutoRun.Columns.Add(this.AutoRun);
            this.listView_AutoRun.Columns.Add(this.columnHeader1);
            this.listView_AutoRun.Columns.Add(this.columnHeader2);
            this.listView_AutoRun.Columns.Add(this.columnHeader3);
            this.listView_AutoRun.FullRowSelect = true;
            this.listView_AutoRun.Location = new System.Drawing.Point(6, 6);
            this.listView_AutoRun.Name = "listView_AutoRun";
            this.listView_AutoRun.Size = new System.Drawing.Size(400, 408);
            this.listView_AutoRun.TabIndex = 0;
            this.listView_AutoRun.View = System.Windows.Forms.View.Details;
            // 
            // AutoRun
            // 
            this.AutoRun.Text = "Section";
            this.AutoRun.Width = 90;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Open";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "CmdLine";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Sleep";
            this.columnHeader3.Width = 56;
            // 
            // button_AutoRun_Add
            // 
            this.button_AutoRun_Add.Location = new System.Drawing.Point(414, 6);
            this.button_AutoRun_Add.Name = "button_AutoRun_Add";
            this.button_AutoRun_Add.Size = new System.Drawing.Size(100, 38);
            this.button_AutoRun_Add.TabIndex = 1;
            this.button_AutoRun_Add.Text = "Add";
            this.button_AutoRun_Add.Click += new System.EventHandler(this.button_AutoRun_Add_Click);
            // 
            // button_AutoRun_Edit
            // 
            this.button_AutoRun_Edit.Location = new System.Drawing.Point(414, 52);
            this.button_AutoRun_Edit.Name = "button_AutoRun_Edit";
            this.button_AutoRun_Edit.Size = new System.Drawing.Size(100, 38);
            this.button_AutoRun_Edit.TabIndex = 2;
            this.button_AutoRun_Edit.Text = "Edit";
            this.button_AutoRun_Edit.Click += new System.EventHandler(this.button_AutoRun_Edit_Click);
            // 
            // button_AutoRun_Delete
            // 
            this.button_AutoRun_Delete.Location = new System.Drawing.Point(414, 98);
            this.button_AutoRun_Delete.Name = "button_AutoRun_Delete";
            this.button_AutoRun_Delete.Size = new System.Drawing.Size(100, 38);
            this.button_AutoRun_Delete.TabIndex = 3;
            this.button_AutoRun_Delete.Text = "Delete";
            this.button_AutoRun_Delete.Click += new System.EventHandler(this.button_AutoRun_Delete_Click);
            // 
            // button_SaveToInfFile
            // 
            this.button_SaveToInfFile.Location = new System.Drawing.Point(414, 376);
            this.button_SaveToInfFile.Name = "button_SaveToInfFile";
            this.button_SaveToInfFile.Size = new System.Drawing.Size(100, 38);
            this.button_SaveToInfFile.TabIndex = 4;
            this.button_SaveToInfFile.Text = "Save to Inf File";
            this.button_SaveToInfFile.Click += new System.EventHandler(this.button_SaveToInfFile_Click);
            // 
            // tabMovie
            // 
            this.tabMovie.Controls.Add(this.listView_MovieFile);
            this.tabMovie.Controls.Add(this.button_MovieAdd);
            this.tabMovie.Controls.Add(this.button_MovieEdit);
            this.tabMovie.Controls.Add(this.button_MovieDelete);
            this.tabMovie.Controls.Add(this.button_PlaySelectedMovie);
            this.tabMovie.Controls.Add(this.button_SaveAndPlay);
            this.tabMovie.Location = new System.Drawing.Point(4, 25);
            this.tabMovie.Name = "tabMovie";
            this.tabMovie.Size = new System.Drawing.Size(520, 420);
            this.tabMovie.Text = "Movie";
            // 
            // listView_MovieFile
            // 
            this.listView_MovieFile.Columns.Add(this.columnHeader4);
            this.listView_MovieFile.Columns.Add(this.columnHeader6);
            this.listView_MovieFile.FullRowSelect = true;
            this.listView_MovieFile.Location = new System.Drawing.Point(6, 6);
            this.listView_MovieFile.Name = "listView_MovieFile";
            this.listView_MovieFile.Size = new System.Drawing.Size(400, 408);
            this.listView_MovieFile.TabIndex = 0;
            this.listView_MovieFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "No";
            this.columnHeader4.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Filename";
            this.columnHeader6.Width = 350;
            // 
            // button_MovieAdd
            // 
            this.button_MovieAdd.Location = new System.Drawing.Point(414, 6);
            this.button_MovieAdd.Name = "button_MovieAdd";
            this.button_MovieAdd.Size = new System.Drawing.Size(100, 38);
            this.button_MovieAdd.TabIndex = 1;
            this.button_MovieAdd.Text = "Add";
            this.button_MovieAdd.Click += new System.EventHandler(this.button_MovieAdd_Click);
            // 
            // button_MovieEdit
            // 
            this.button_MovieEdit.Location = new System.Drawing.Point(414, 52);
            this.button_MovieEdit.Name = "button_MovieEdit";
            this.button_MovieEdit.Size = new System.Drawing.Size(100, 38);
            this.button_MovieEdit.TabIndex = 2;
            this.button_MovieEdit.Text = "Edit";
            this.button_MovieEdit.Click += new System.EventHandler(this.button_MovieEdit_Click);
            // 
            // button_MovieDelete
            // 
            this.button_MovieDelete.Location = new System.Drawing.Point(414, 98);
            this.button_MovieDelete.Name = "button_MovieDelete";
            this.button_MovieDelete.Size = new System.Drawing.Size(100, 38);
            this.button_MovieDelete.TabIndex = 3;
            this.button_MovieDelete.Text = "Delete";
            this.button_MovieDelete.Click += new System.EventHandler(this.button_MovieDelete_Click);
            // 
            // button_PlaySelectedMovie
            // 
            this.button_PlaySelectedMovie.Location = new System.Drawing.Point(414, 330);
            this.button_PlaySelectedMovie.Name = "button_PlaySelectedMovie";
            this.button_PlaySelectedMovie.Size = new System.Drawing.Size(100, 38);
            this.button_PlaySelectedMovie.TabIndex = 4;
            this.button_PlaySelectedMovie.Text = "Play Selected";
            this.button_PlaySelectedMovie.Click += new System.EventHandler(this.button_PlaySelectedMovie_Click);
            // 
            // button_SaveAndPlay
            // 
            this.button_SaveAndPlay.Location = new System.Drawing.Point(414, 376);
            this.button_SaveAndPlay.Name = "button_SaveAndPlay";
            this.button_SaveAndPlay.Size = new System.Drawing.Size(100, 38);
            this.button_SaveAndPlay.TabIndex = 5;
            this.button_SaveAndPlay.Text = "Save and Play";
            this.button_SaveAndPlay.Click += new System.EventHandler(this.button_SaveAndPlay_Click);
            // 
            // tabMovieOption
            // 
            this.tabMovieOption.Controls.Add(this.label5);
            this.tabMovieOption.Controls.Add(this.numericUpDown_Volume);
            this.tabMovieOption.Controls.Add(this.checkBox_Repeat);
            this.tabMovieOption.Controls.Add(this.checkBox_MovieTopMost);
            this.tabMovieOption.Controls.Add(this.checkBox_UseFullWindowMode);
            this.tabMovieOption.Controls.Add(this.label1);
            this.tabMovieOption.Controls.Add(this.numericUpDown_StartMovieX);
            this.tabMovieOption.Controls.Add(this.label2);
            this.tabMovieOption.Controls.Add(this.numericUpDown_StartMovieY);
            this.tabMovieOption.Controls.Add(this.label4);
            this.tabMovieOption.Controls.Add(this.numericUpDown_MovieWidth);
            this.tabMovieOption.Controls.Add(this.label3);
            this.tabMovieOption.Controls.Add(this.numericUpDown_MovieHeight);
            this.tabMovieOption.Controls.Add(this.button_SaveMovieOption);
            this.tabMovieOption.Controls.Add(this.groupBox1);
            this.tabMovieOption.Location = new System.Drawing.Point(4, 25);
            this.tabMovieOption.Name = "tabMovieOption";
            this.tabMovieOption.Size = new System.Drawing.Size(520, 420);
            this.tabMovieOption.Text = "Movie Option";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "Volume :";
            // 
            // numericUpDown_Volume
            // 
            this.numericUpDown_Volume.Location = new System.Drawing.Point(126, 30);
            this.numericUpDown_Volume.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Volume.Name = "numericUpDown_Volume";
            this.numericUpDown_Volume.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_Volume.TabIndex = 0;
            this.numericUpDown_Volume.ValueChanged += new System.EventHandler(this.numericUpDown_Volume_ValueChanged);
            // 
            // checkBox_Repeat
            // 
            this.checkBox_Repeat.Location = new System.Drawing.Point(20, 66);
            this.checkBox_Repeat.Name = "checkBox_Repeat";
            this.checkBox_Repeat.Size = new System.Drawing.Size(250, 20);
            this.checkBox_Repeat.TabIndex = 1;
            this.checkBox_Repeat.Text = "Repeat";
            this.checkBox_Repeat.CheckStateChanged += new System.EventHandler(this.checkBox_Repeat_CheckStateChanged);
            // 
            // checkBox_MovieTopMost
            // 
            this.checkBox_MovieTopMost.Location = new System.Drawing.Point(20, 92);
            this.checkBox_MovieTopMost.Name = "checkBox_MovieTopMost";
            this.checkBox_MovieTopMost.Size = new System.Drawing.Size(250, 20);
            this.checkBox_MovieTopMost.TabIndex = 2;
            this.checkBox_MovieTopMost.Text = "Top Most";
            this.checkBox_MovieTopMost.CheckStateChanged += new System.EventHandler(this.checkBox_MovieTopMost_CheckStateChanged);
            // 
            // checkBox_UseFullWindowMode
            // 
            this.checkBox_UseFullWindowMode.Location = new System.Drawing.Point(20, 118);
            this.checkBox_UseFullWindowMode.Name = "checkBox_UseFullWindowMode";
            this.checkBox_UseFullWindowMode.Size = new System.Drawing.Size(250, 20);
            this.checkBox_UseFullWindowMode.TabIndex = 3;
            this.checkBox_UseFullWindowMode.Text = "Use Full Window Mode";
            this.checkBox_UseFullWindowMode.CheckStateChanged += new System.EventHandler(this.checkBox_UseFullWindowMode_CheckStateChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Start X :";
            // 
            // numericUpDown_StartMovieX
            // 
            this.numericUpDown_StartMovieX.Location = new System.Drawing.Point(126, 152);
            this.numericUpDown_StartMovieX.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_StartMovieX.Name = "numericUpDown_StartMovieX";
            this.numericUpDown_StartMovieX.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_StartMovieX.TabIndex = 4;
            this.numericUpDown_StartMovieX.ValueChanged += new System.EventHandler(this.numericUpDown_StartMovieX_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(230, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Start Y :";
            // 
            // numericUpDown_StartMovieY
            // 
            this.numericUpDown_StartMovieY.Location = new System.Drawing.Point(336, 152);
            this.numericUpDown_StartMovieY.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_StartMovieY.Name = "numericUpDown_StartMovieY";
            this.numericUpDown_StartMovieY.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_StartMovieY.TabIndex = 5;
            this.numericUpDown_StartMovieY.ValueChanged += new System.EventHandler(this.numericUpDown_StartMovieY_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "Width :";
            // 
            // numericUpDown_MovieWidth
            // 
            this.numericUpDown_MovieWidth.Location = new System.Drawing.Point(126, 186);
            this.numericUpDown_MovieWidth.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_MovieWidth.Name = "numericUpDown_MovieWidth";
            this.numericUpDown_MovieWidth.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_MovieWidth.TabIndex = 6;
            this.numericUpDown_MovieWidth.ValueChanged += new System.EventHandler(this.numericUpDown_MovieWidth_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(230, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "Height :";
            // 
            // numericUpDown_MovieHeight
            // 
            this.numericUpDown_MovieHeight.Location = new System.Drawing.Point(336, 186);
            this.numericUpDown_MovieHeight.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_MovieHeight.Name = "numericUpDown_MovieHeight";
            this.numericUpDown_MovieHeight.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_MovieHeight.TabIndex = 7;
            this.numericUpDown_MovieHeight.ValueChanged += new System.EventHandler(this.numericUpDown_MovieHeight_ValueChanged);
            // 
            // button_SaveMovieOption
            // 
            this.button_SaveMovieOption.Location = new System.Drawing.Point(394, 240);
            this.button_SaveMovieOption.Name = "button_SaveMovieOption";
            this.button_SaveMovieOption.Size = new System.Drawing.Size(120, 38);
            this.button_SaveMovieOption.TabIndex = 8;
            this.button_SaveMovieOption.Text = "Save";
            this.button_SaveMovieOption.Click += new System.EventHandler(this.button_SaveMovieOption_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(508, 222);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.Text = "Movie Option";
            // 
            // tabMusic
            // 
            this.tabMusic.Controls.Add(this.listView_MusicFile);
            this.tabMusic.Controls.Add(this.button_MusicAdd);
            this.tabMusic.Controls.Add(this.button_MusicEdit);
            this.tabMusic.Controls.Add(this.button_MusicDelete);
            this.tabMusic.Controls.Add(this.button_MusicPlay);
            this.tabMusic.Controls.Add(this.label6);
            this.tabMusic.Controls.Add(this.numericUpDown_VolumeMusic);
            this.tabMusic.Controls.Add(this.checkBox_AutoPlaying);
            this.tabMusic.Controls.Add(this.label7);
            this.tabMusic.Controls.Add(this.comboBox_RepeatMode);
            this.tabMusic.Controls.Add(this.label8);
            this.tabMusic.Controls.Add(this.comboBox_EqualizerMode);
            this.tabMusic.Controls.Add(this.button_SaveMusicOption);
            this.tabMusic.Controls.Add(this.button_RunRecordProgram);
            this.tabMusic.Location = new System.Drawing.Point(4, 25);
            this.tabMusic.Name = "tabMusic";
            this.tabMusic.Size = new System.Drawing.Size(520, 420);
            this.tabMusic.Text = "Music";
            // 
            // listView_MusicFile
            // 
            this.listView_MusicFile.Columns.Add(this.columnHeader8);
            this.listView_MusicFile.Columns.Add(this.columnHeader9);
            this.listView_MusicFile.FullRowSelect = true;
            this.listView_MusicFile.Location = new System.Drawing.Point(6, 6);
            this.listView_MusicFile.Name = "listView_MusicFile";
            this.listView_MusicFile.Size = new System.Drawing.Size(400, 200);
            this.listView_MusicFile.TabIndex = 0;
            this.listView_MusicFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "No";
            this.columnHeader8.Width = 40;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Filename";
            this.columnHeader9.Width = 350;
            // 
            // button_MusicAdd
            // 
            this.button_MusicAdd.Location = new System.Drawing.Point(414, 6);
            this.button_MusicAdd.Name = "button_MusicAdd";
            this.button_MusicAdd.Size = new System.Drawing.Size(100, 38);
            this.button_MusicAdd.TabIndex = 1;
            this.button_MusicAdd.Text = "Add";
            this.button_MusicAdd.Click += new System.EventHandler(this.button_MusicAdd_Click);
            // 
            // button_MusicEdit
            // 
            this.button_MusicEdit.Location = new System.Drawing.Point(414, 52);
            this.button_MusicEdit.Name = "button_MusicEdit";
            this.button_MusicEdit.Size = new System.Drawing.Size(100, 38);
            this.button_MusicEdit.TabIndex = 2;
            this.button_MusicEdit.Text = "Edit";
            this.button_MusicEdit.Click += new System.EventHandler(this.button_MusicEdit_Click);
            // 
            // button_MusicDelete
            // 
            this.button_MusicDelete.Location = new System.Drawing.Point(414, 98);
            this.button_MusicDelete.Name = "button_MusicDelete";
            this.button_MusicDelete.Size = new System.Drawing.Size(100, 38);
            this.button_MusicDelete.TabIndex = 3;
            this.button_MusicDelete.Text = "Delete";
            this.button_MusicDelete.Click += new System.EventHandler(this.button_MusicDelete_Click);
            // 
            // button_MusicPlay
            // 
            this.button_MusicPlay.Location = new System.Drawing.Point(414, 168);
            this.button_MusicPlay.Name = "button_MusicPlay";
            this.button_MusicPlay.Size = new System.Drawing.Size(100, 38);
            this.button_MusicPlay.TabIndex = 4;
            this.button_MusicPlay.Text = "Play";
            this.button_MusicPlay.Click += new System.EventHandler(this.button_MusicPlay_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 224);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "Volume :";
            // 
            // numericUpDown_VolumeMusic
            // 
            this.numericUpDown_VolumeMusic.Location = new System.Drawing.Point(120, 222);
            this.numericUpDown_VolumeMusic.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_VolumeMusic.Name = "numericUpDown_VolumeMusic";
            this.numericUpDown_VolumeMusic.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_VolumeMusic.TabIndex = 5;
            this.numericUpDown_VolumeMusic.ValueChanged += new System.EventHandler(this.numericUpDown_VolumeMusic_ValueChanged);
            // 
            // checkBox_AutoPlaying
            // 
            this.checkBox_AutoPlaying.Location = new System.Drawing.Point(230, 224);
            this.checkBox_AutoPlaying.Name = "checkBox_AutoPlaying";
            this.checkBox_AutoPlaying.Size = new System.Drawing.Size(170, 20);
            this.checkBox_AutoPlaying.TabIndex = 6;
            this.checkBox_AutoPlaying.Text = "Auto Playing";
            this.checkBox_AutoPlaying.CheckStateChanged += new System.EventHandler(this.checkBox_RepeatMusic_CheckStateChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 258);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "Repeat Mode :";
            // 
            // comboBox_RepeatMode
            // 
            this.comboBox_RepeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RepeatMode.Items.Add("No repeat");
            this.comboBox_RepeatMode.Items.Add("Repeat one");
            this.comboBox_RepeatMode.Items.Add("Repeat all");
            this.comboBox_RepeatMode.Location = new System.Drawing.Point(120, 256);
            this.comboBox_RepeatMode.Name = "comboBox_RepeatMode";
            this.comboBox_RepeatMode.Size = new System.Drawing.Size(160, 24);
            this.comboBox_RepeatMode.TabIndex = 7;
            this.comboBox_RepeatMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_RepeatMode_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 292);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "Equalizer Mode :";
            // 
            // comboBox_EqualizerMode
            // 
            this.comboBox_EqualizerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EqualizerMode.Items.Add("Normal");
            this.comboBox_EqualizerMode.Items.Add("Classic");
            this.comboBox_EqualizerMode.Items.Add("Rock");
            this.comboBox_EqualizerMode.Items.Add("Pop");
            this.comboBox_EqualizerMode.Items.Add("Jazz");
            this.comboBox_EqualizerMode.Items.Add("Live");
            this.comboBox_EqualizerMode.Location = new System.Drawing.Point(120, 290);
            this.comboBox_EqualizerMode.Name = "comboBox_EqualizerMode";
            this.comboBox_EqualizerMode.Size = new System.Drawing.Size(160, 24);
            this.comboBox_EqualizerMode.TabIndex = 8;
            this.comboBox_EqualizerMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EqualizerMode_SelectedIndexChanged);
            // 
            // button_SaveMusicOption
            // 
            this.button_SaveMusicOption.Location = new System.Drawing.Point(414, 330);
            this.button_SaveMusicOption.Name = "button_SaveMusicOption";
            this.button_SaveMusicOption.Size = new System.Drawing.Size(100, 38);
            this.button_SaveMusicOption.TabIndex = 9;
            this.button_SaveMusicOption.Text = "Save";
            this.button_SaveMusicOption.Click += new System.EventHandler(this.button_SaveMusicOption_Click);
            // 
            // button_RunRecordProgram
            // 
            this.button_RunRecordProgram.Location = new System.Drawing.Point(414, 376);
            this.button_RunRecordProgram.Name = "button_RunRecordProgram";
            this.button_RunRecordProgram.Size = new System.Drawing.Size(100, 38);
            this.button_RunRecordProgram.TabIndex = 10;
            this.button_RunRecordProgram.Text = "Record Program";
            this.button_RunRecordProgram.Click += new System.EventHandler(this.button_RunRecordProgram_Click);
            // 
            // tabSoftKey
            // 
            this.tabSoftKey.Controls.Add(this.checkBox_TurnOff_AutoDeploy_SoftKey);
            this.tabSoftKey.Controls.Add(this.checkBox_UseFtpEnabled);
            this.tabSoftKey.Controls.Add(this.checkBox_AllowAnonymousUser);
            this.tabSoftKey.Controls.Add(this.checkBox_UploadAnonymousUser);
            this.tabSoftKey.Controls.Add(this.checkBox_AllowAnonymousVroots);
            this.tabSoftKey.Controls.Add(this.label25);
            this.tabSoftKey.Controls.Add(this.textBox_DefaultFtpFolder);
            this.tabSoftKey.Controls.Add(this.label26);
            this.tabSoftKey.Controls.Add(this.textBox_DefaultFtpUser);
            this.tabSoftKey.Controls.Add(this.label27);
            this.tabSoftKey.Controls.Add(this.textBox_DefaultFtpPassword);
            this.tabSoftKey.Controls.Add(this.label24);
            this.tabSoftKey.Controls.Add(this.numericUpDown_FtpIdleTimeOut);
            this.tabSoftKey.Controls.Add(this.checkBox_UseNetworkTimeSync);
            this.tabSoftKey.Controls.Add(this.label28);
            this.tabSoftKey.Controls.Add(this.numericUpDown_TimeSyncPeriod);
            this.tabSoftKey.Controls.Add(this.label29);
            this.tabSoftKey.Controls.Add(this.button_ChangeKeySize);
            this.tabSoftKey.Controls.Add(this.button_UI_LANGUAGE_POWER_RESET);
            this.tabSoftKey.Controls.Add(this.button_FontSetting);
            this.tabSoftKey.Controls.Add(this.groupBox2);
            this.tabSoftKey.Location = new System.Drawing.Point(4, 25);
            this.tabSoftKey.Name = "tabSoftKey";
            this.tabSoftKey.Size = new System.Drawing.Size(520, 420);
            this.tabSoftKey.Text = "SoftKey/FTP";
            // 
            // checkBox_TurnOff_AutoDeploy_SoftKey
            // 
            this.checkBox_TurnOff_AutoDeploy_SoftKey.Location = new System.Drawing.Point(6, 8);
            this.checkBox_TurnOff_AutoDeploy_SoftKey.Name = "checkBox_TurnOff_AutoDeploy_SoftKey";
            this.checkBox_TurnOff_AutoDeploy_SoftKey.Size = new System.Drawing.Size(300, 20);
            this.checkBox_TurnOff_AutoDeploy_SoftKey.TabIndex = 0;
            this.checkBox_TurnOff_AutoDeploy_SoftKey.Text = "Turn Off Auto Deploy SoftKey";
            this.checkBox_TurnOff_AutoDeploy_SoftKey.CheckStateChanged += new System.EventHandler(this.checkBox_TurnOff_AutoDeploy_SoftKey_CheckStateChanged);
            // 
            // checkBox_UseFtpEnabled
            // 
            this.checkBox_UseFtpEnabled.Location = new System.Drawing.Point(16, 60);
            this.checkBox_UseFtpEnabled.Name = "checkBox_UseFtpEnabled";
            this.checkBox_UseFtpEnabled.Size = new System.Drawing.Size(300, 20);
            this.checkBox_UseFtpEnabled.TabIndex = 1;
            this.checkBox_UseFtpEnabled.Text = "Use FTP Server";
            this.checkBox_UseFtpEnabled.CheckStateChanged += new System.EventHandler(this.checkBox_UseFtpEnabled_CheckStateChanged);
            // 
            // checkBox_AllowAnonymousUser
            // 
            this.checkBox_AllowAnonymousUser.Location = new System.Drawing.Point(16, 86);
            this.checkBox_AllowAnonymousUser.Name = "checkBox_AllowAnonymousUser";
            this.checkBox_AllowAnonymousUser.Size = new System.Drawing.Size(300, 20);
            this.checkBox_AllowAnonymousUser.TabIndex = 2;
            this.checkBox_AllowAnonymousUser.Text = "Allow Anonymous User";
            this.checkBox_AllowAnonymousUser.CheckStateChanged += new System.EventHandler(this.checkBox_AllowAnonymousUser_CheckStateChanged);
            // 
            // checkBox_UploadAnonymousUser
            // 
            this.checkBox_UploadAnonymousUser.Location = new System.Drawing.Point(16, 112);
            this.checkBox_UploadAnonymousUser.Name = "checkBox_UploadAnonymousUser";
            this.checkBox_UploadAnonymousUser.Size = new System.Drawing.Size(300, 20);
            this.checkBox_UploadAnonymousUser.TabIndex = 3;
            this.checkBox_UploadAnonymousUser.Text = "Upload Anonymous User";
            this.checkBox_UploadAnonymousUser.CheckStateChanged += new System.EventHandler(this.checkBox_UploadAnonymousUser_CheckStateChanged);
            // 
            // checkBox_AllowAnonymousVroots
            // 
            this.checkBox_AllowAnonymousVroots.Location = new System.Drawing.Point(16, 138);
            this.checkBox_AllowAnonymousVroots.Name = "checkBox_AllowAnonymousVroots";
            this.checkBox_AllowAnonymousVroots.Size = new System.Drawing.Size(300, 20);
            this.checkBox_AllowAnonymousVroots.TabIndex = 4;
            this.checkBox_AllowAnonymousVroots.Text = "Allow Anonymous Vroots";
            this.checkBox_AllowAnonymousVroots.CheckStateChanged += new System.EventHandler(this.checkBox_AllowAnonymousVroots_CheckStateChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(16, 168);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 20);
            this.label25.Text = "Default Folder :";
            // 
            // textBox_DefaultFtpFolder
            // 
            this.textBox_DefaultFtpFolder.Location = new System.Drawing.Point(130, 166);
            this.textBox_DefaultFtpFolder.Name = "textBox_DefaultFtpFolder";
            this.textBox_DefaultFtpFolder.Size = new System.Drawing.Size(240, 23);
            this.textBox_DefaultFtpFolder.TabIndex = 5;
            this.textBox_DefaultFtpFolder.TextChanged += new System.EventHandler(this.textBox_DefaultFtpFolder_TextChanged);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(16, 198);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 20);
            this.label26.Text = "User :";
            // 
            // textBox_DefaultFtpUser
            // 
            this.textBox_DefaultFtpUser.Location = new System.Drawing.Point(130, 196);
            this.textBox_DefaultFtpUser.Name = "textBox_DefaultFtpUser";
            this.textBox_DefaultFtpUser.Size = new System.Drawing.Size(240, 23);
            this.textBox_DefaultFtpUser.TabIndex = 6;
            this.textBox_DefaultFtpUser.TextChanged += new System.EventHandler(this.textBox_DefaultFtpUser_TextChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(16, 228);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 20);
            this.label27.Text = "Password :";
            // 
            // textBox_DefaultFtpPassword
            // 
            this.textBox_DefaultFtpPassword.Location = new System.Drawing.Point(130, 226);
            this.textBox_DefaultFtpPassword.Name = "textBox_DefaultFtpPassword";
            this.textBox_DefaultFtpPassword.Size = new System.Drawing.Size(240, 23);
            this.textBox_DefaultFtpPassword.TabIndex = 7;
            this.textBox_DefaultFtpPassword.TextChanged += new System.EventHandler(this.textBox_DefaultFtpPassword_TextChanged);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(16, 258);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 20);
            this.label24.Text = "Idle Time Out :";
            // 
            // numericUpDown_FtpIdleTimeOut
            // 
            this.numericUpDown_FtpIdleTimeOut.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_FtpIdleTimeOut.Location = new System.Drawing.Point(130, 256);
            this.numericUpDown_FtpIdleTimeOut.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDown_FtpIdleTimeOut.Name = "numericUpDown_FtpIdleTimeOut";
            this.numericUpDown_FtpIdleTimeOut.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_FtpIdleTimeOut.TabIndex = 8;
            this.numericUpDown_FtpIdleTimeOut.ValueChanged += new System.EventHandler(this.numericUpDown_FtpIdleTimeOut_ValueChanged);
            // 
            // checkBox_UseNetworkTimeSync
            // 
            this.checkBox_UseNetworkTimeSync.Location = new System.Drawing.Point(6, 310);
            this.checkBox_UseNetworkTimeSync.Name = "checkBox_UseNetworkTimeSync";
            this.checkBox_UseNetworkTimeSync.Size = new System.Drawing.Size(300, 20);
            this.checkBox_UseNetworkTimeSync.TabIndex = 9;
            this.checkBox_UseNetworkTimeSync.Text = "Use Network Time Sync";
            this.checkBox_UseNetworkTimeSync.CheckStateChanged += new System.EventHandler(this.checkBox_UseNetworkTimeSync_CheckStateChanged);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 340);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(110, 20);
            this.label28.Text = "Sync Period :";
            // 
            // numericUpDown_TimeSyncPeriod
            // 
            this.numericUpDown_TimeSyncPeriod.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_TimeSyncPeriod.Location = new System.Drawing.Point(120, 338);
            this.numericUpDown_TimeSyncPeriod.Maximum = new decimal(new int[] {
            43200,
            0,
            0,
            0});
            this.numericUpDown_TimeSyncPeriod.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_TimeSyncPeriod.Name = "numericUpDown_TimeSyncPeriod";
            this.numericUpDown_TimeSyncPeriod.Size = new System.Drawing.Size(90, 24);
            this.numericUpDown_TimeSyncPeriod.TabIndex = 10;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(216, 340);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 20);
            this.label29.Text = "minutes";
            // 
            // button_ChangeKeySize
            // 
            this.button_ChangeKeySize.Location = new System.Drawing.Point(394, 6);
            this.button_ChangeKeySize.Name = "button_ChangeKeySize";
            this.button_ChangeKeySize.Size = new System.Drawing.Size(120, 38);
            this.button_ChangeKeySize.TabIndex = 11;
            this.button_ChangeKeySize.Text = "Change Key Size";
            this.button_ChangeKeySize.Click += new System.EventHandler(this.button_ChangeKeySize_Click);
            // 
            // button_UI_LANGUAGE_POWER_RESET
            // 
            this.button_UI_LANGUAGE_POWER_RESET.Location = new System.Drawing.Point(394, 52);
            this.button_UI_LANGUAGE_POWER_RESET.Name = "button_UI_LANGUAGE_POWER_RESET";
            this.button_UI_LANGUAGE_POWER_RESET.Size = new System.Drawing.Size(120, 38);
            this.button_UI_LANGUAGE_POWER_RESET.TabIndex = 12;
            this.button_UI_LANGUAGE_POWER_RESET.Text = "UI Language / Power Reset";
            this.button_UI_LANGUAGE_POWER_RESET.Click += new System.EventHandler(this.button_UI_LANGUAGE_POWER_RESET_Click);
            // 
            // button_FontSetting
            // 
            this.button_FontSetting.Location = new System.Drawing.Point(394, 98);
            this.button_FontSetting.Name = "button_FontSetting";
            this.button_FontSetting.Size = new System.Drawing.Size(120, 38);
            this.button_FontSetting.TabIndex = 13;
            this.button_FontSetting.Text = "Font Setting";
            this.button_FontSetting.Click += new System.EventHandler(this.button_FontSetting_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(6, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 256);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.Text = "FTP Server";
            // 
            // TabEtc
            // 
            this.TabEtc.Controls.Add(this.button_TouchCalibration);
            this.TabEtc.Controls.Add(this.button_SaveCalData);
            this.TabEtc.Controls.Add(this.button_DisplayReset);
            this.TabEtc.Controls.Add(this.button_LCD_BackLight_OnOffTest);
            this.TabEtc.Controls.Add(this.label18);
            this.TabEtc.Controls.Add(this.numericUpDown_BackLightLevel);
            this.TabEtc.Controls.Add(this.label19);
            this.TabEtc.Controls.Add(this.checkBox_UseScreenSaver);
            this.TabEtc.Controls.Add(this.label22);
            this.TabEtc.Controls.Add(this.numericUpDown_ScreenSaveWaitTime);
            this.TabEtc.Controls.Add(this.button_PowerReset);
            this.TabEtc.Controls.Add(this.groupBox3);
            this.TabEtc.Controls.Add(this.groupBox4);
            this.TabEtc.Location = new System.Drawing.Point(4, 25);
            this.TabEtc.Name = "TabEtc";
            this.TabEtc.Size = new System.Drawing.Size(520, 420);
            this.TabEtc.Text = "Etc";
            // 
            // button_TouchCalibration
            // 
            this.button_TouchCalibration.Location = new System.Drawing.Point(20, 28);
            this.button_TouchCalibration.Name = "button_TouchCalibration";
            this.button_TouchCalibration.Size = new System.Drawing.Size(150, 38);
            this.button_TouchCalibration.TabIndex = 0;
            this.button_TouchCalibration.Text = "Touch Calibration";
            this.button_TouchCalibration.Click += new System.EventHandler(this.button_TouchCalibration_Click);
            // 
            // button_SaveCalData
            // 
            this.button_SaveCalData.Location = new System.Drawing.Point(180, 28);
            this.button_SaveCalData.Name = "button_SaveCalData";
            this.button_SaveCalData.Size = new System.Drawing.Size(150, 38);
            this.button_SaveCalData.TabIndex = 1;
            this.button_SaveCalData.Text = "Save Cal Data";
            this.button_SaveCalData.Click += new System.EventHandler(this.button_SaveCalData_Click);
            // 
            // button_DisplayReset
            // 
            this.button_DisplayReset.Location = new System.Drawing.Point(20, 110);
            this.button_DisplayReset.Name = "button_DisplayReset";
            this.button_DisplayReset.Size = new System.Drawing.Size(150, 38);
            this.button_DisplayReset.TabIndex = 2;
            this.button_DisplayReset.Text = "Display Reset";
            this.button_DisplayReset.Click += new System.EventHandler(this.button_DisplayReset_Click);
            // 
            // button_LCD_BackLight_OnOffTest
            // 
            this.button_LCD_BackLight_OnOffTest.Location = new System.Drawing.Point(180, 110);
            this.button_LCD_BackLight_OnOffTest.Name = "button_LCD_BackLight_OnOffTest";
            this.button_LCD_BackLight_OnOffTest.Size = new System.Drawing.Size(200, 38);
            this.button_LCD_BackLight_OnOffTest.TabIndex = 3;
            this.button_LCD_BackLight_OnOffTest.Text = "LCD BackLight On/Off Test";
            this.button_LCD_BackLight_OnOffTest.Click += new System.EventHandler(this.button_LCD_BackLight_OnOffTest_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(20, 164);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(130, 20);
            this.label18.Text = "BackLight Level :";
            // 
            // numericUpDown_BackLightLevel
            // 
            this.numericUpDown_BackLightLevel.Location = new System.Drawing.Point(156, 162);
            this.numericUpDown_BackLightLevel.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_BackLightLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BackLightLevel.Name = "numericUpDown_BackLightLevel";
            this.numericUpDown_BackLightLevel.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_BackLightLevel.TabIndex = 4;
            this.numericUpDown_BackLightLevel.ValueChanged += new System.EventHandler(this.numericUpDown_BackLightLevel_ValueChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(242, 164);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 20);
            this.label19.Text = "(1 ~ 100)";
            // 
            // checkBox_UseScreenSaver
            // 
            this.checkBox_UseScreenSaver.Location = new System.Drawing.Point(20, 196);
            this.checkBox_UseScreenSaver.Name = "checkBox_UseScreenSaver";
            this.checkBox_UseScreenSaver.Size = new System.Drawing.Size(200, 20);
            this.checkBox_UseScreenSaver.TabIndex = 5;
            this.checkBox_UseScreenSaver.Text = "Use Screen Saver";
            this.checkBox_UseScreenSaver.CheckStateChanged += new System.EventHandler(this.checkBox_UseScreenSaver_CheckStateChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(20, 226);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(130, 20);
            this.label22.Text = "Wait Time :";
            // 
            // numericUpDown_ScreenSaveWaitTime
            // 
            this.numericUpDown_ScreenSaveWaitTime.Location = new System.Drawing.Point(156, 224);
            this.numericUpDown_ScreenSaveWaitTime.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_ScreenSaveWaitTime.Name = "numericUpDown_ScreenSaveWaitTime";
            this.numericUpDown_ScreenSaveWaitTime.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_ScreenSaveWaitTime.TabIndex = 6;
            this.numericUpDown_ScreenSaveWaitTime.ValueChanged += new System.EventHandler(this.numericUpDown_ScreenSaveWaitTime_ValueChanged);
            // 
            // button_PowerReset
            // 
            this.button_PowerReset.Location = new System.Drawing.Point(6, 276);
            this.button_PowerReset.Name = "button_PowerReset";
            this.button_PowerReset.Size = new System.Drawing.Size(150, 38);
            this.button_PowerReset.TabIndex = 7;
            this.button_PowerReset.Text = "Power Reset";
            this.button_PowerReset.Click += new System.EventHandler(this.button_PowerReset_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(508, 70);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.Text = "Touch";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(6, 86);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(508, 176);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.Text = "Display";
            // 
            // tabVncCapture
            // 
            this.tabVncCapture.Controls.Add(this.button_RunVncServer);
            this.tabVncCapture.Controls.Add(this.button_VncServerConfig);
            this.tabVncCapture.Controls.Add(this.label_OpenFileName);
            this.tabVncCapture.Controls.Add(this.textBox_SavingFolder);
            this.tabVncCapture.Controls.Add(this.checkBox_SavingFormat);
            this.tabVncCapture.Controls.Add(this.button_RunScreenCaptureExe);
            this.tabVncCapture.Controls.Add(this.button_RunRotator);
            this.tabVncCapture.Controls.Add(this.groupBox_VncServer);
            this.tabVncCapture.Controls.Add(this.groupBox_ScreenCapture);
            this.tabVncCapture.Controls.Add(this.groupBox5);
            this.tabVncCapture.Location = new System.Drawing.Point(4, 25);
            this.tabVncCapture.Name = "tabVncCapture";
            this.tabVncCapture.Size = new System.Drawing.Size(520, 420);
            this.tabVncCapture.Text = "VNC/Capture";
            // 
            // button_RunVncServer
            // 
            this.button_RunVncServer.Location = new System.Drawing.Point(20, 28);
            this.button_RunVncServer.Name = "button_RunVncServer";
            this.button_RunVncServer.Size = new System.Drawing.Size(150, 38);
            this.button_RunVncServer.TabIndex = 0;
            this.button_RunVncServer.Text = "Run VNC Server";
            this.button_RunVncServer.Click += new System.EventHandler(this.button_RunVncServer_Click);
            // 
            // button_VncServerConfig
            // 
            this.button_VncServerConfig.Location = new System.Drawing.Point(180, 28);
            this.button_VncServerConfig.Name = "button_VncServerConfig";
            this.button_VncServerConfig.Size = new System.Drawing.Size(150, 38);
            this.button_VncServerConfig.TabIndex = 1;
            this.button_VncServerConfig.Text = "VNC Server Config";
            this.button_VncServerConfig.Click += new System.EventHandler(this.button_VncServerConfig_Click);
            // 
            // label_OpenFileName
            // 
            this.label_OpenFileName.Location = new System.Drawing.Point(20, 110);
            this.label_OpenFileName.Name = "label_OpenFileName";
            this.label_OpenFileName.Size = new System.Drawing.Size(110, 20);
            this.label_OpenFileName.Text = "Saving Folder :";
            // 
            // textBox_SavingFolder
            // 
            this.textBox_SavingFolder.Location = new System.Drawing.Point(136, 108);
            this.textBox_SavingFolder.Name = "textBox_SavingFolder";
            this.textBox_SavingFolder.Size = new System.Drawing.Size(250, 23);
            this.textBox_SavingFolder.TabIndex = 2;
            // 
            // checkBox_SavingFormat
            // 
            this.checkBox_SavingFormat.Location = new System.Drawing.Point(20, 140);
            this.checkBox_SavingFormat.Name = "checkBox_SavingFormat";
            this.checkBox_SavingFormat.Size = new System.Drawing.Size(250, 20);
            this.checkBox_SavingFormat.TabIndex = 3;
            this.checkBox_SavingFormat.Text = "Saving Format";
            this.checkBox_SavingFormat.CheckStateChanged += new System.EventHandler(this.checkBox_SavingFormat_CheckStateChanged);
            // 
            // button_RunScreenCaptureExe
            // 
            this.button_RunScreenCaptureExe.Location = new System.Drawing.Point(20, 168);
            this.button_RunScreenCaptureExe.Name = "button_RunScreenCaptureExe";
            this.button_RunScreenCaptureExe.Size = new System.Drawing.Size(150, 38);
            this.button_RunScreenCaptureExe.TabIndex = 4;
            this.button_RunScreenCaptureExe.Text = "Run Screen Capture";
            this.button_RunScreenCaptureExe.Click += new System.EventHandler(this.button_RunScreenCaptureExe_Click);
            // 
            // button_RunRotator
            // 
            this.button_RunRotator.Location = new System.Drawing.Point(20, 250);
            this.button_RunRotator.Name = "button_RunRotator";
            this.button_RunRotator.Size = new System.Drawing.Size(150, 38);
            this.button_RunRotator.TabIndex = 5;
            this.button_RunRotator.Text = "Run Rotator";
            this.button_RunRotator.Click += new System.EventHandler(this.button_RunRotator_Click);
            // 
            // groupBox_VncServer
            // 
            this.groupBox_VncServer.Location = new System.Drawing.Point(6, 6);
            this.groupBox_VncServer.Name = "groupBox_VncServer";
            this.groupBox_VncServer.Size = new System.Drawing.Size(508, 70);
            this.groupBox_VncServer.TabIndex = 6;
            this.groupBox_VncServer.Text = "VNC Server";
            // 
            // groupBox_ScreenCapture
            // 
            this.groupBox_ScreenCapture.Location = new System.Drawing.Point(6, 86);
            this.groupBox_ScreenCapture.Name = "groupBox_ScreenCapture";
            this.groupBox_ScreenCapture.Size = new System.Drawing.Size(508, 130);
            this.groupBox_ScreenCapture.TabIndex = 7;
            this.groupBox_ScreenCapture.Text = "Screen Capture";
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(6, 226);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(508, 72);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.Text = "Screen Rotate";
            // 
            // tabCammanager
            // 
            this.tabCammanager.Controls.Add(this.checkBox_CamButtonShow);
            this.tabCammanager.Controls.Add(this.checkBox_CamTopMost);
            this.tabCammanager.Controls.Add(this.label9);
            this.tabCammanager.Controls.Add(this.numericUpDown_CamStartX);
            this.tabCammanager.Controls.Add(this.label10);
            this.tabCammanager.Controls.Add(this.numericUpDown_CamStartY);
            this.tabCammanager.Controls.Add(this.label11);
            this.tabCammanager.Controls.Add(this.numericUpDown_CamWidth);
            this.tabCammanager.Controls.Add(this.label12);
            this.tabCammanager.Controls.Add(this.numericUpDown_CamHeight);
            this.tabCammanager.Controls.Add(this.label17);
            this.tabCammanager.Controls.Add(this.comboBox_SavingDrive);
            this.tabCammanager.Controls.Add(this.label20);
            this.tabCammanager.Controls.Add(this.comboBox_StartCH);
            this.tabCammanager.Controls.Add(this.checkBox_AutoChannelChange);
            this.tabCammanager.Controls.Add(this.label21);
            this.tabCammanager.Controls.Add(this.numericUpDown_ChChangeInterval);
            this.tabCammanager.Controls.Add(this.checkBox_CaptureCameraData);
            this.tabCammanager.Controls.Add(this.label23);
            this.tabCammanager.Controls.Add(this.numericUpDown_MaxCameraSavingTime);
            this.tabCammanager.Controls.Add(this.checkBox_UsePalCamera);
            this.tabCammanager.Controls.Add(this.checkBox_ImageSavingTest);
            this.tabCammanager.Controls.Add(this.checkBox_ValidCH1);
            this.tabCammanager.Controls.Add(this.checkBox_ValidCH2);
            this.tabCammanager.Controls.Add(this.checkBox_ValidCH3);
            this.tabCammanager.Controls.Add(this.checkBox_ValidCH4);
            this.tabCammanager.Controls.Add(this.checkBox_UseStreaming);
            this.tabCammanager.Controls.Add(this.button_StreamingSetting);
            this.tabCammanager.Controls.Add(this.button_CamManager);
            this.tabCammanager.Controls.Add(this.groupBox_ValidCH);
            this.tabCammanager.Controls.Add(this.groupBox_Streaming);
            this.tabCammanager.Location = new System.Drawing.Point(4, 25);
            this.tabCammanager.Name = "tabCammanager";
            this.tabCammanager.Size = new System.Drawing.Size(520, 420);
            this.tabCammanager.Text = "Camera";
            // 
            // checkBox_CamButtonShow
            // 
            this.checkBox_CamButtonShow.Location = new System.Drawing.Point(6, 8);
            this.checkBox_CamButtonShow.Name = "checkBox_CamButtonShow";
            this.checkBox_CamButtonShow.Size = new System.Drawing.Size(200, 20);
            this.checkBox_CamButtonShow.TabIndex = 0;
            this.checkBox_CamButtonShow.Text = "Cam Button Show";
            this.checkBox_CamButtonShow.CheckStateChanged += new System.EventHandler(this.checkBox_CamButtonShow_CheckStateChanged);
            // 
            // checkBox_CamTopMost
            // 
            this.checkBox_CamTopMost.Location = new System.Drawing.Point(220, 8);
            this.checkBox_CamTopMost.Name = "checkBox_CamTopMost";
            this.checkBox_CamTopMost.Size = new System.Drawing.Size(150, 20);
            this.checkBox_CamTopMost.TabIndex = 1;
            this.checkBox_CamTopMost.Text = "Cam Top Most";
            this.checkBox_CamTopMost.CheckStateChanged += new System.EventHandler(this.checkBox_CamTopMost_CheckStateChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 20);
            this.label9.Text = "Start X :";
            // 
            // numericUpDown_CamStartX
            // 
            this.numericUpDown_CamStartX.Location = new System.Drawing.Point(90, 36);
            this.numericUpDown_CamStartX.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_CamStartX.Name = "numericUpDown_CamStartX";
            this.numericUpDown_CamStartX.Size = new System.Drawing.Size(70, 24);
            this.numericUpDown_CamStartX.TabIndex = 2;
            this.numericUpDown_CamStartX.ValueChanged += new System.EventHandler(this.numericUpDown_CamStartX_ValueChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(170, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 20);
            this.label10.Text = "Start Y :";
            // 
            // numericUpDown_CamStartY
            // 
            this.numericUpDown_CamStartY.Location = new System.Drawing.Point(254, 36);
            this.numericUpDown_CamStartY.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_CamStartY.Name = "numericUpDown_CamStartY";
            this.numericUpDown_CamStartY.Size = new System.Drawing.Size(70, 24);
            this.numericUpDown_CamStartY.TabIndex = 3;
            this.numericUpDown_CamStartY.ValueChanged += new System.EventHandler(this.numericUpDown_CamStartY_ValueChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.Text = "Width :";
            // 
            // numericUpDown_CamWidth
            // 
            this.numericUpDown_CamWidth.Location = new System.Drawing.Point(90, 66);
            this.numericUpDown_CamWidth.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_CamWidth.Name = "numericUpDown_CamWidth";
            this.numericUpDown_CamWidth.Size = new System.Drawing.Size(70, 24);
            this.numericUpDown_CamWidth.TabIndex = 4;
            this.numericUpDown_CamWidth.ValueChanged += new System.EventHandler(this.numericUpDown_CamWidth_ValueChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(170, 68);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 20);
            this.label12.Text = "Height :";
            // 
            // numericUpDown_CamHeight
            // 
            this.numericUpDown_CamHeight.Location = new System.Drawing.Point(254, 66);
            this.numericUpDown_CamHeight.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_CamHeight.Name = "numericUpDown_CamHeight";
            this.numericUpDown_CamHeight.Size = new System.Drawing.Size(70, 24);
            this.numericUpDown_CamHeight.TabIndex = 5;
            this.numericUpDown_CamHeight.ValueChanged += new System.EventHandler(this.numericUpDown_CamHeight_ValueChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 102);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 20);
            this.label17.Text = "Saving Drive :";
            // 
            // comboBox_SavingDrive
            // 
            this.comboBox_SavingDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SavingDrive.Items.Add("SD Card");
            this.comboBox_SavingDrive.Items.Add("USB Disk");
            this.comboBox_SavingDrive.Items.Add("Hard Disk");
            this.comboBox_SavingDrive.Location = new System.Drawing.Point(120, 100);
            this.comboBox_SavingDrive.Name = "comboBox_SavingDrive";
            this.comboBox_SavingDrive.Size = new System.Drawing.Size(150, 24);
            this.comboBox_SavingDrive.TabIndex = 6;
            this.comboBox_SavingDrive.SelectedIndexChanged += new System.EventHandler(this.comboBox_SavingDrive_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 132);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 20);
            this.label20.Text = "Start CH :";
            // 
            // comboBox_StartCH
            // 
            this.comboBox_StartCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartCH.Items.Add("CH1");
            this.comboBox_StartCH.Items.Add("CH2");
            this.comboBox_StartCH.Items.Add("CH3");
            this.comboBox_StartCH.Items.Add("CH4");
            this.comboBox_StartCH.Location = new System.Drawing.Point(120, 130);
            this.comboBox_StartCH.Name = "comboBox_StartCH";
            this.comboBox_StartCH.Size = new System.Drawing.Size(80, 24);
            this.comboBox_StartCH.TabIndex = 7;
            this.comboBox_StartCH.SelectedIndexChanged += new System.EventHandler(this.comboBox_StartCH_SelectedIndexChanged);
            // 
            // checkBox_AutoChannelChange
            // 
            this.checkBox_AutoChannelChange.Location = new System.Drawing.Point(6, 162);
            this.checkBox_AutoChannelChange.Name = "checkBox_AutoChannelChange";
            this.checkBox_AutoChannelChange.Size = new System.Drawing.Size(200, 20);
            this.checkBox_AutoChannelChange.TabIndex = 8;
            this.checkBox_AutoChannelChange.Text = "Auto Channel Change";
            this.checkBox_AutoChannelChange.CheckStateChanged += new System.EventHandler(this.checkBox_AutoChannelChange_CheckStateChanged);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 192);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(140, 20);
            this.label21.Text = "CH Change Interval :";
            // 
            // numericUpDown_ChChangeInterval
            // 
            this.numericUpDown_ChChangeInterval.Location = new System.Drawing.Point(150, 190);
            this.numericUpDown_ChChangeInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDown_ChChangeInterval.Name = "numericUpDown_ChChangeInterval";
            this.numericUpDown_ChChangeInterval.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_ChChangeInterval.TabIndex = 9;
            this.numericUpDown_ChChangeInterval.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_ChChangeInterval.ValueChanged += new System.EventHandler(this.numericUpDown_ChChangeInterval_ValueChanged);
            // 
            // checkBox_CaptureCameraData
            // 
            this.checkBox_CaptureCameraData.Location = new System.Drawing.Point(6, 222);
            this.checkBox_CaptureCameraData.Name = "checkBox_CaptureCameraData";
            this.checkBox_CaptureCameraData.Size = new System.Drawing.Size(200, 20);
            this.checkBox_CaptureCameraData.TabIndex = 10;
            this.checkBox_CaptureCameraData.Text = "Capture Camera Data";
            this.checkBox_CaptureCameraData.CheckStateChanged += new System.EventHandler(this.checkBox_CaptureCameraData_CheckStateChanged);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 252);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(140, 20);
            this.label23.Text = "Max Saving Time :";
            // 
            // numericUpDown_MaxCameraSavingTime
            // 
            this.numericUpDown_MaxCameraSavingTime.Location = new System.Drawing.Point(150, 250);
            this.numericUpDown_MaxCameraSavingTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDown_MaxCameraSavingTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_MaxCameraSavingTime.Name = "numericUpDown_MaxCameraSavingTime";
            this.numericUpDown_MaxCameraSavingTime.Size = new System.Drawing.Size(80, 24);
            this.numericUpDown_MaxCameraSavingTime.TabIndex = 11;
            this.numericUpDown_MaxCameraSavingTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_MaxCameraSavingTime.ValueChanged += new System.EventHandler(this.numericUpDown_MaxCameraSavingTime_ValueChanged);
            // 
            // checkBox_UsePalCamera
            // 
            this.checkBox_UsePalCamera.Location = new System.Drawing.Point(6, 282);
            this.checkBox_UsePalCamera.Name = "checkBox_UsePalCamera";
            this.checkBox_UsePalCamera.Size = new System.Drawing.Size(200, 20);
            this.checkBox_UsePalCamera.TabIndex = 12;
            this.checkBox_UsePalCamera.Text = "Use PAL Camera";
            this.checkBox_UsePalCamera.CheckStateChanged += new System.EventHandler(this.checkBox_UsePalCamera_CheckStateChanged);
            // 
            // checkBox_ImageSavingTest
            // 
            this.checkBox_ImageSavingTest.Location = new System.Drawing.Point(220, 282);
            this.checkBox_ImageSavingTest.Name = "checkBox_ImageSavingTest";
            this.checkBox_ImageSavingTest.Size = new System.Drawing.Size(200, 20);
            this.checkBox_ImageSavingTest.TabIndex = 13;
            this.checkBox_ImageSavingTest.Text = "Image Saving Test";
            this.checkBox_ImageSavingTest.CheckStateChanged += new System.EventHandler(this.checkBox_ImageSavingTest_CheckStateChanged);
            // 
            // checkBox_ValidCH1
            // 
            this.checkBox_ValidCH1.Location = new System.Drawing.Point(312, 124);
            this.checkBox_ValidCH1.Name = "checkBox_ValidCH1";
            this.checkBox_ValidCH1.Size = new System.Drawing.Size(90, 20);
            this.checkBox_ValidCH1.TabIndex = 14;
            this.checkBox_ValidCH1.Text = "CH1";
            this.checkBox_ValidCH1.CheckStateChanged += new System.EventHandler(this.checkBox_ValidCH1_CheckStateChanged);
            // 
            // checkBox_ValidCH2
            // 
            this.checkBox_ValidCH2.Location = new System.Drawing.Point(410, 124);
            this.checkBox_ValidCH2.Name = "checkBox_ValidCH2";
            this.checkBox_ValidCH2.Size = new System.Drawing.Size(90, 20);
            this.checkBox_ValidCH2.TabIndex = 15;
            this.checkBox_ValidCH2.Text = "CH2";
            this.checkBox_ValidCH2.CheckStateChanged += new System.EventHandler(this.checkBox_ValidCH2_CheckStateChanged);
            // 
            // checkBox_ValidCH3
            // 
            this.checkBox_ValidCH3.Location = new System.Drawing.Point(312, 150);
            this.checkBox_ValidCH3.Name = "checkBox_ValidCH3";
            this.checkBox_ValidCH3.Size = new System.Drawing.Size(90, 20);
            this.checkBox_ValidCH3.TabIndex = 16;
            this.checkBox_ValidCH3.Text = "CH3";
            this.checkBox_ValidCH3.CheckStateChanged += new System.EventHandler(this.checkBox_ValidCH3_CheckStateChanged);
            // 
            // checkBox_ValidCH4
            // 
            this.checkBox_ValidCH4.Location = new System.Drawing.Point(410, 150);
            this.checkBox_ValidCH4.Name = "checkBox_ValidCH4";
            this.checkBox_ValidCH4.Size = new System.Drawing.Size(90, 20);
            this.checkBox_ValidCH4.TabIndex = 17;
            this.checkBox_ValidCH4.Text = "CH4";
            this.checkBox_ValidCH4.CheckStateChanged += new System.EventHandler(this.checkBox_ValidCH4_CheckStateChanged);
            // 
            // checkBox_UseStreaming
            // 
            this.checkBox_UseStreaming.Location = new System.Drawing.Point(20, 340);
            this.checkBox_UseStreaming.Name = "checkBox_UseStreaming";
            this.checkBox_UseStreaming.Size = new System.Drawing.Size(150, 20);
            this.checkBox_UseStreaming.TabIndex = 18;
            this.checkBox_UseStreaming.Text = "Use Streaming";
            this.checkBox_UseStreaming.CheckStateChanged += new System.EventHandler(this.checkBox_UseStreaming_CheckStateChanged);
            // 
            // button_StreamingSetting
            // 
            this.button_StreamingSetting.Enabled = false;
            this.button_StreamingSetting.Location = new System.Drawing.Point(180, 332);
            this.button_StreamingSetting.Name = "button_StreamingSetting";
            this.button_StreamingSetting.Size = new System.Drawing.Size(150, 38);
            this.button_StreamingSetting.TabIndex = 19;
            this.button_StreamingSetting.Text = "Streaming Setting";
            this.button_StreamingSetting.Click += new System.EventHandler(this.button_StreamingSetting_Click);
            // 
            // button_CamManager
            // 
            this.button_CamManager.Location = new System.Drawing.Point(394, 6);
            this.button_CamManager.Name = "button_CamManager";
            this.button_CamManager.Size = new System.Drawing.Size(120, 38);
            this.button_CamManager.TabIndex = 20;
            this.button_CamManager.Text = "Cam Manager";
            this.button_CamManager.Click += new System.EventHandler(this.button_CamManager_Click);
            // 
            // groupBox_ValidCH
            // 
            this.groupBox_ValidCH.Location = new System.Drawing.Point(300, 100);
            this.groupBox_ValidCH.Name = "groupBox_ValidCH";
            this.groupBox_ValidCH.Size = new System.Drawing.Size(214, 80);
            this.groupBox_ValidCH.TabIndex = 21;
            this.groupBox_ValidCH.Text = "Valid CH";
            // 
            // groupBox_Streaming
            // 
            this.groupBox_Streaming.Location = new System.Drawing.Point(6, 312);
            this.groupBox_Streaming.Name = "groupBox_Streaming";
            this.groupBox_Streaming.Size = new System.Drawing.Size(508, 70);
            this.groupBox_Streaming.TabIndex = 22;
            this.groupBox_Streaming.Text = "Streaming";
            // 
            // tabPageEthernet
            // 
            this.tabPageEthernet.Controls.Add(this.radioButton_1GAdvertiseMode);
            this.tabPageEthernet.Controls.Add(this.radioButton_100mAdvertiseMode);
            this.tabPageEthernet.Controls.Add(this.checkBox_UseFTDI_USBConverter);
            this.tabPageEthernet.Controls.Add(this.checkBox_UseAx88772B_C);
            this.tabPageEthernet.Controls.Add(this.checkBox_UseCP210x_ZigBeeModule);
            this.tabPageEthernet.Controls.Add(this.label30);
            this.tabPageEthernet.Controls.Add(this.numericUpDown_DefaultZigBeeComPort);
            this.tabPageEthernet.Controls.Add(this.groupBox_Ethernet);
            this.tabPageEthernet.Controls.Add(this.groupBox6);
            this.tabPageEthernet.Controls.Add(this.groupBox7);
            this.tabPageEthernet.Controls.Add(this.groupBox8);
            this.tabPageEthernet.Location = new System.Drawing.Point(4, 25);
            this.tabPageEthernet.Name = "tabPageEthernet";
            this.tabPageEthernet.Size = new System.Drawing.Size(520, 420);
            this.tabPageEthernet.Text = "Ethernet";
            // 
            // radioButton_1GAdvertiseMode
            // 
            this.radioButton_1GAdvertiseMode.Checked = true;
            this.radioButton_1GAdvertiseMode.Location = new System.Drawing.Point(20, 30);
            this.radioButton_1GAdvertiseMode.Name = "radioButton_1GAdvertiseMode";
            this.radioButton_1GAdvertiseMode.Size = new System.Drawing.Size(170, 20);
            this.radioButton_1GAdvertiseMode.TabIndex = 0;
            this.radioButton_1GAdvertiseMode.Text = "1G Advertise Mode";
            // 
            // radioButton_100mAdvertiseMode
            // 
            this.radioButton_100mAdvertiseMode.Location = new System.Drawing.Point(200, 30);
            this.radioButton_100mAdvertiseMode.Name = "radioButton_100mAdvertiseMode";
            this.radioButton_100mAdvertiseMode.Size = new System.Drawing.Size(190, 20);
            this.radioButton_100mAdvertiseMode.TabIndex = 1;
            this.radioButton_100mAdvertiseMode.Text = "100M Advertise Mode";
            // 
            // checkBox_UseFTDI_USBConverter
            // 
            this.checkBox_UseFTDI_USBConverter.Location = new System.Drawing.Point(20, 100);
            this.checkBox_UseFTDI_USBConverter.Name = "checkBox_UseFTDI_USBConverter";
            this.checkBox_UseFTDI_USBConverter.Size = new System.Drawing.Size(300, 20);
            this.checkBox_UseFTDI_USBConverter.TabIndex = 2;
            this.checkBox_UseFTDI_USBConverter.Text = "Use FTDI USB Converter";
            // 
            // checkBox_UseAx88772B_C
            // 
            this.checkBox_UseAx88772B_C.Location = new System.Drawing.Point(20, 170);
            this.checkBox_UseAx88772B_C.Name = "checkBox_UseAx88772B_C";
            this.checkBox_UseAx88772B_C.Size = new System.Drawing.Size(300, 20);
            this.checkBox_UseAx88772B_C.TabIndex = 3;
            this.checkBox_UseAx88772B_C.Text = "Use AX88772B/C USB Ethernet";
            // 
            // checkBox_UseCP210x_ZigBeeModule
            // 
            this.checkBox_UseCP210x_ZigBeeModule.Location = new System.Drawing.Point(20, 240);
            this.checkBox_UseCP210x_ZigBeeModule.Name = "checkBox_UseCP210x_ZigBeeModule";
            this.checkBox_UseCP210x_ZigBeeModule.Size = new System.Drawing.Size(300, 20);
            this.checkBox_UseCP210x_ZigBeeModule.TabIndex = 4;
            this.checkBox_UseCP210x_ZigBeeModule.Text = "Use CP210x ZigBee Module";
            this.checkBox_UseCP210x_ZigBeeModule.CheckStateChanged += new System.EventHandler(this.checkBox_UseCP210x_ZigBeeModule_CheckStateChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(20, 270);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 20);
            this.label30.Text = "COM Port :";
            // 
            // numericUpDown_DefaultZigBeeComPort
            // 
            this.numericUpDown_DefaultZigBeeComPort.Location = new System.Drawing.Point(124, 268);
            this.numericUpDown_DefaultZigBeeComPort.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_DefaultZigBeeComPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DefaultZigBeeComPort.Name = "numericUpDown_DefaultZigBeeComPort";
            this.numericUpDown_DefaultZigBeeComPort.Size = new System.Drawing.Size(70, 24);
            this.numericUpDown_DefaultZigBeeComPort.TabIndex = 5;
            // 
            // groupBox_Ethernet
            // 
            this.groupBox_Ethernet.Location = new System.Drawing.Point(6, 6);
            this.groupBox_Ethernet.Name = "groupBox_Ethernet";
            this.groupBox_Ethernet.Size = new System.Drawing.Size(508, 60);
            this.groupBox_Ethernet.TabIndex = 6;
            this.groupBox_Ethernet.Text = "Ethernet";
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(6, 76);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(508, 60);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.Text = "FTDI USB Converter";
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(6, 146);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(508, 60);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.Text = "ASIX USB Ethernet";
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(6, 216);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(508, 90);
            this.groupBox8.TabIndex = 9;
            this.groupBox8.Text = "ZigBee Module";
            // 
            // tabPageRecovery
            // 
            this.tabPageRecovery.Controls.Add(this.checkBox_UseAutoRecoverySDImage);
            this.tabPageRecovery.Controls.Add(this.checkBox_CheckNandFlash);
            this.tabPageRecovery.Controls.Add(this.checkBox_RetryPowerDownDuringRecovery);
            this.tabPageRecovery.Controls.Add(this.button_RunReverySetting);
            this.tabPageRecovery.Controls.Add(this.label_RecoveryExplain1);
            this.tabPageRecovery.Controls.Add(this.label_RecoveryExplain2);
            this.tabPageRecovery.Controls.Add(this.label_RecoveryExplain3);
            this.tabPageRecovery.Controls.Add(this.label_RecoveryExplain4);
            this.tabPageRecovery.Controls.Add(this.groupBox9);
            this.tabPageRecovery.Location = new System.Drawing.Point(4, 25);
            this.tabPageRecovery.Name = "tabPageRecovery";
            this.tabPageRecovery.Size = new System.Drawing.Size(520, 420);
            this.tabPageRecovery.Text = "Recovery";
            // 
            // checkBox_UseAutoRecoverySDImage
            // 
            this.checkBox_UseAutoRecoverySDImage.Location = new System.Drawing.Point(20, 30);
            this.checkBox_UseAutoRecoverySDImage.Name = "checkBox_UseAutoRecoverySDImage";
            this.checkBox_UseAutoRecoverySDImage.Size = new System.Drawing.Size(400, 20);
            this.checkBox_UseAutoRecoverySDImage.TabIndex = 0;
            this.checkBox_UseAutoRecoverySDImage.Text = "Use Auto Recovery SD Image";
            this.checkBox_UseAutoRecoverySDImage.CheckStateChanged += new System.EventHandler(this.checkBox_UseAutoRecoverySDImage_CheckStateChanged);
            // 
            // checkBox_CheckNandFlash
            // 
            this.checkBox_CheckNandFlash.Location = new System.Drawing.Point(20, 56);
            this.checkBox_CheckNandFlash.Name = "checkBox_CheckNandFlash";
            this.checkBox_CheckNandFlash.Size = new System.Drawing.Size(400, 20);
            this.checkBox_CheckNandFlash.TabIndex = 1;
            this.checkBox_CheckNandFlash.Text = "Check Nand Flash";
            this.checkBox_CheckNandFlash.CheckStateChanged += new System.EventHandler(this.checkBox_CheckNandFlash_CheckStateChanged);
            // 
            // checkBox_RetryPowerDownDuringRecovery
            // 
            this.checkBox_RetryPowerDownDuringRecovery.Location = new System.Drawing.Point(20, 82);
            this.checkBox_RetryPowerDownDuringRecovery.Name = "checkBox_RetryPowerDownDuringRecovery";
            this.checkBox_RetryPowerDownDuringRecovery.Size = new System.Drawing.Size(400, 20);
            this.checkBox_RetryPowerDownDuringRecovery.TabIndex = 2;
            this.checkBox_RetryPowerDownDuringRecovery.Text = "Retry Power Down During Recovery";
            this.checkBox_RetryPowerDownDuringRecovery.CheckStateChanged += new System.EventHandler(this.checkBox_RetryPowerDownDuringRecovery_CheckStateChanged);
            // 
            // button_RunReverySetting
            // 
            this.button_RunReverySetting.Location = new System.Drawing.Point(6, 126);
            this.button_RunReverySetting.Name = "button_RunReverySetting";
            this.button_RunReverySetting.Size = new System.Drawing.Size(150, 38);
            this.button_RunReverySetting.TabIndex = 3;
            this.button_RunReverySetting.Text = "Recovery Setting";
            this.button_RunReverySetting.Click += new System.EventHandler(this.button_RunReverySettings_Click);
            // 
            // label_RecoveryExplain1
            // 
            this.label_RecoveryExplain1.Location = new System.Drawing.Point(6, 176);
            this.label_RecoveryExplain1.Name = "label_RecoveryExplain1";
            this.label_RecoveryExplain1.Size = new System.Drawing.Size(508, 20);
            this.label_RecoveryExplain1.Text = "Use Auto Recovery SD Image: recover the system from the SD card image.";
            // 
            // label_RecoveryExplain2
            // 
            this.label_RecoveryExplain2.Location = new System.Drawing.Point(6, 200);
            this.label_RecoveryExplain2.Name = "label_RecoveryExplain2";
            this.label_RecoveryExplain2.Size = new System.Drawing.Size(508, 20);
            this.label_RecoveryExplain2.Text = "Check Nand Flash: check the NAND flash files when recovering.";
            // 
            // label_RecoveryExplain3
            // 
            this.label_RecoveryExplain3.Location = new System.Drawing.Point(6, 224);
            this.label_RecoveryExplain3.Name = "label_RecoveryExplain3";
            this.label_RecoveryExplain3.Size = new System.Drawing.Size(508, 20);
            this.label_RecoveryExplain3.Text = "The options are kept as flag files on the SD memory card.";
            // 
            // label_RecoveryExplain4
            // 
            this.label_RecoveryExplain4.Location = new System.Drawing.Point(6, 248);
            this.label_RecoveryExplain4.Name = "label_RecoveryExplain4";
            this.label_RecoveryExplain4.Size = new System.Drawing.Size(508, 20);
            this.label_RecoveryExplain4.Text = "Recovery Setting: choose the files and registry data to recover.";
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(508, 110);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.Text = "Auto Recovery";
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(537, 28);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(96, 38);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_Close);
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "UtilMain";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabAutoRun.ResumeLayout(false);
            this.tabMovie.ResumeLayout(false);
            this.tabMovieOption.ResumeLayout(false);
            this.tabMusic.ResumeLayout(false);
            this.tabSoftKey.ResumeLayout(false);
            this.TabEtc.ResumeLayout(false);
            this.tabVncCapture.ResumeLayout(false);
            this.tabCammanager.ResumeLayout(false);
            this.tabPageEthernet.ResumeLayout(false);
            this.tabPageRecovery.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemFileClose;
    }
}
