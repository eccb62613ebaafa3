/*
 * Keeps a device's registry hives and a chosen set of files on an SD card, and restores them to
 * the device later. Store writes each selected hive (LocalMachine, CurrentUser, ClassesRoot) to a
 * comma-separated text file with a SHA-1 check file beside it. It then copies the listed files and
 * folders into _CopyingFilesFolder on the card and hashes the files in the Nand checking list.
 * Recovery reads those files back, checking each SHA-1 first, then writes the registry values and
 * copies the files back onto the device. The two path lists and the checkbox settings are kept in
 * .ini files on the card, and the dirty flags decide when Store, Close or Power Reset rewrite
 * them. A timer runs recovery or store on its own in run modes 1 and 2, and bStoreButtonClicked
 * changes how copying treats SHA-1 files while Store is running.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using Microsoft.Win32;
using NandCheck;

namespace RecoverySetting
{
    /// <summary>
    /// All work runs on the UI thread inside event handlers, so long operations block the form and
    /// progress is shown by repainting label_ProcessStatus directly.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
	{
		// Variables
		//
		private bool bMessage = true;
		/// <summary>
		/// Set by every checkbox CheckStateChanged handler, including changes made while loading;
		/// cleared at the end of Form1_Load and after saveToFileDefaultSettings writes the file.
		/// </summary>
		private bool bDefaultSettingChanged = false;
		/// <summary>
		/// Set by add, edit and delete on the copying list; saveCopyingFilesDataToIni writes only
		/// while this is true and then clears it.
		/// </summary>
		private bool bCopyingFilesDataChanged = false;
		/// <summary>
		/// Same role as bCopyingFilesDataChanged, but for the Nand checking list and
		/// saveNandFilesDataToIni.
		/// </summary>
		private bool bNandFilesDataChanged = false;
		/// <summary>
		/// Makes sure the timer's automatic action runs at most once per form instance.
		/// </summary>
		private bool bAutoRecoveryOk = false;
		/// <summary>
		/// True only while button_Store_Click runs: checkSha1CrcDataIsEqual then passes every file,
		/// and checkCrcAndCopyingFile writes a SHA-1 file for each copy.
		/// </summary>
		private bool bStoreButtonClicked = false;
		/// <summary>
		/// Last path chosen in either add/edit dialog; both lists use it as the dialog's starting
		/// file when nothing is selected.
		/// </summary>
		private string sFilename = "";
		/// <summary>
		/// Counts timer ticks so the automatic action starts only on the tenth tick.
		/// </summary>
		private int nTimerLoopCount = 0;
		// 
		// Windows 설계기 변수
		//
        private System.Windows.Forms.Button button_Store;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_RestoreRegistry;
        private System.Windows.Forms.CheckBox checkBox_CurrentUser;
        private System.Windows.Forms.CheckBox checkBox_LocalMachine;
        private System.Windows.Forms.CheckBox checkBox_ClassesRoot;
        private System.Windows.Forms.ListView listView_CopyingFiles;
        private System.Windows.Forms.Button button_FileFolderAdd;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button button_FileFolderEdit;
        private System.Windows.Forms.Button button_FileFolderDelete;
        private System.Windows.Forms.CheckBox checkBox_SelectFolder;
        private System.Windows.Forms.CheckBox checkBox_AutoRecovery;
        private System.Windows.Forms.Label label_ProcessStatus;
        /// <summary>
        /// Enabled only in run modes 1 and 2, set in the constructor; its Interval is not set here.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_ReloadSettings;
        private Galvefen.Control.GroupBox groupBox1;
        private Galvefen.Control.GroupBox groupBox2;
        private System.Windows.Forms.Button button_PowerReset;

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose checks for null
		/// before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_RecoveryMain;
        private System.Windows.Forms.TabPage tabPage_RegNandCheck;
        private System.Windows.Forms.TabPage tabPage_History;
        private System.Windows.Forms.ListView listView_NandCheckingFiles;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button button_NandCheckingDelete;
        private System.Windows.Forms.Button button_NandCheckingAdd;
        private System.Windows.Forms.CheckBox checkBox_NandSelectFolder;
        private System.Windows.Forms.Button button_NandCheckingEdit;
        private Galvefen.Control.GroupBox groupBox_NandCheckFiles;
        private System.Windows.Forms.ListView listView_RecoveryHistory;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private Galvefen.Control.GroupBox groupBox_RecoveryHistory;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button button_DeleteHistoryFile;
        private System.Windows.Forms.CheckBox checkBox_dontCheckCrcWhenRecovery;
        private System.Windows.Forms.TabPage tabPage_ForcedRecovery;
        private System.Windows.Forms.Button button_ForeceRecovery;

		// ETC...
		//
		[DllImport("coredll.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong  lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

		/// <summary>
		/// Called by checkAndSetFtpSetting with the FTP user name and password read from the
		/// registry.
		/// </summary>
		[DllImport("ntlmssp.dll")]
		private static extern bool NTLMSetUserInfo(string user, string password);
		// 
		// Form 변수
		//
        public Form1()
        {
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Mode 1 restores automatically and mode 2 stores automatically (see timer1_Tick); in
			// any other mode the form is operated by hand.
			if(Program.nRunMode == 1 || Program.nRunMode == 2)
				timer1.Enabled = true;
			else
				timer1.Enabled = false;
        }
		//
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		//
		private void InitializeComponent()
		{
			this.button_Store = new System.Windows.Forms.Button();
			this.button_Close = new System.Windows.Forms.Button();
			this.button_RestoreRegistry = new System.Windows.Forms.Button();
			this.checkBox_ClassesRoot = new System.Windows.Forms.CheckBox();
			this.checkBox_CurrentUser = new System.Windows.Forms.CheckBox();
			this.checkBox_LocalMachine = new System.Windows.Forms.CheckBox();
			this.checkBox_SelectFolder = new System.Windows.Forms.CheckBox();
			this.button_FileFolderDelete = new System.Windows.Forms.Button();
			this.button_FileFolderEdit = new System.Windows.Forms.Button();
			this.button_FileFolderAdd = new System.Windows.Forms.Button();
			this.listView_CopyingFiles = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.checkBox_AutoRecovery = new System.Windows.Forms.CheckBox();
			this.label_ProcessStatus = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer();
			this.button_ReloadSettings = new System.Windows.Forms.Button();
			this.button_PowerReset = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_RecoveryMain = new System.Windows.Forms.TabPage();
			this.checkBox_dontCheckCrcWhenRecovery = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new Galvefen.Control.GroupBox();
			this.tabPage_RegNandCheck = new System.Windows.Forms.TabPage();
			this.listView_NandCheckingFiles = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.button_NandCheckingDelete = new System.Windows.Forms.Button();
			this.button_NandCheckingAdd = new System.Windows.Forms.Button();
			this.checkBox_NandSelectFolder = new System.Windows.Forms.CheckBox();
			this.button_NandCheckingEdit = new System.Windows.Forms.Button();
			this.groupBox_NandCheckFiles = new Galvefen.Control.GroupBox();
			this.groupBox1 = new Galvefen.Control.GroupBox();
			this.tabPage_History = new System.Windows.Forms.TabPage();
			this.button_DeleteHistoryFile = new System.Windows.Forms.Button();
			this.listView_RecoveryHistory = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.groupBox_RecoveryHistory = new Galvefen.Control.GroupBox();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.tabPage_ForcedRecovery = new System.Windows.Forms.TabPage();
			this.button_ForeceRecovery = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage_RecoveryMain.SuspendLayout();
			this.tabPage_RegNandCheck.SuspendLayout();
			this.tabPage_History.SuspendLayout();
			this.tabPage_ForcedRecovery.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Store
			// 
			this.button_Store.Location = new System.Drawing.Point(507, 39);
			this.button_Store.Name = "button_Store";
			this.button_Store.Size = new System.Drawing.Size(116, 38);
			this.button_Store.TabIndex = 8;
			this.button_Store.Text = "Store";
			this.button_Store.Click += new System.EventHandler(this.button_Store_Click);
			// 
			// button_Close
			// 
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Close.Location = new System.Drawing.Point(507, 312);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(116, 38);
			this.button_Close.TabIndex = 9;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// button_RestoreRegistry
			// 
			this.button_RestoreRegistry.Location = new System.Drawing.Point(507, 102);
			this.button_RestoreRegistry.Name = "button_RestoreRegistry";
			this.button_RestoreRegistry.Size = new System.Drawing.Size(116, 38);
			this.button_RestoreRegistry.TabIndex = 10;
			this.button_RestoreRegistry.Text = "Recovery";
			this.button_RestoreRegistry.Click += new System.EventHandler(this.button_RestoreRegistry_Click);
			// 
			// checkBox_ClassesRoot
			// 
			this.checkBox_ClassesRoot.Location = new System.Drawing.Point(25, 77);
			this.checkBox_ClassesRoot.Name = "checkBox_ClassesRoot";
			this.checkBox_ClassesRoot.Size = new System.Drawing.Size(225, 20);
			this.checkBox_ClassesRoot.TabIndex = 15;
			this.checkBox_ClassesRoot.Text = "Store/Restore Classes Root Data";
			this.checkBox_ClassesRoot.CheckStateChanged += new System.EventHandler(this.checkBox_ClassesRoot_CheckStateChanged);
			// 
			// checkBox_CurrentUser
			// 
			this.checkBox_CurrentUser.Location = new System.Drawing.Point(25, 50);
			this.checkBox_CurrentUser.Name = "checkBox_CurrentUser";
			this.checkBox_CurrentUser.Size = new System.Drawing.Size(225, 20);
			this.checkBox_CurrentUser.TabIndex = 14;
			this.checkBox_CurrentUser.Text = "Store/Restore Current User Data";
			this.checkBox_CurrentUser.CheckStateChanged += new System.EventHandler(this.checkBox_CurrentUser_CheckStateChanged);
			// 
			// checkBox_LocalMachine
			// 
			this.checkBox_LocalMachine.Location = new System.Drawing.Point(25, 25);
			this.checkBox_LocalMachine.Name = "checkBox_LocalMachine";
			this.checkBox_LocalMachine.Size = new System.Drawing.Size(234, 20);
			this.checkBox_LocalMachine.TabIndex = 13;
			this.checkBox_LocalMachine.Text = "Store/Restore Local Machine Data";
			this.checkBox_LocalMachine.CheckStateChanged += new System.EventHandler(this.checkBox_LocalMachine_CheckStateChanged);
			// 
			// checkBox_SelectFolder
			// 
			this.checkBox_SelectFolder.Location = new System.Drawing.Point(372, 61);
			this.checkBox_SelectFolder.Name = "checkBox_SelectFolder";
			this.checkBox_SelectFolder.Size = new System.Drawing.Size(98, 20);
			this.checkBox_SelectFolder.TabIndex = 14;
			this.checkBox_SelectFolder.Text = "Folder(*.*)";
			// 
			// button_FileFolderDelete
			// 
			this.button_FileFolderDelete.Location = new System.Drawing.Point(376, 236);
			this.button_FileFolderDelete.Name = "button_FileFolderDelete";
			this.button_FileFolderDelete.Size = new System.Drawing.Size(94, 38);
			this.button_FileFolderDelete.TabIndex = 16;
			this.button_FileFolderDelete.Text = "Delete";
			this.button_FileFolderDelete.Click += new System.EventHandler(this.button_FileFolderDelete_Click);
			// 
			// button_FileFolderEdit
			// 
			this.button_FileFolderEdit.Location = new System.Drawing.Point(376, 175);
			this.button_FileFolderEdit.Name = "button_FileFolderEdit";
			this.button_FileFolderEdit.Size = new System.Drawing.Size(94, 38);
			this.button_FileFolderEdit.TabIndex = 15;
			this.button_FileFolderEdit.Text = "Edit";
			this.button_FileFolderEdit.Click += new System.EventHandler(this.button_FileFolderEdit_Click);
			// 
			// button_FileFolderAdd
			// 
			this.button_FileFolderAdd.Location = new System.Drawing.Point(376, 110);
			this.button_FileFolderAdd.Name = "button_FileFolderAdd";
			this.button_FileFolderAdd.Size = new System.Drawing.Size(94, 38);
			this.button_FileFolderAdd.TabIndex = 14;
			this.button_FileFolderAdd.Text = "Add";
			this.button_FileFolderAdd.Click += new System.EventHandler(this.button_FileFolderAdd_Click);
			// 
			// listView_CopyingFiles
			// 
			this.listView_CopyingFiles.Columns.Add(this.columnHeader1);
			this.listView_CopyingFiles.FullRowSelect = true;
			this.listView_CopyingFiles.Location = new System.Drawing.Point(6, 61);
			this.listView_CopyingFiles.Name = "listView_CopyingFiles";
			this.listView_CopyingFiles.Size = new System.Drawing.Size(360, 240);
			this.listView_CopyingFiles.TabIndex = 0;
			this.listView_CopyingFiles.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "File/Folder name";
			this.columnHeader1.Width = 340;
			// 
			// checkBox_AutoRecovery
			// 
			this.checkBox_AutoRecovery.Location = new System.Drawing.Point(16, 10);
			this.checkBox_AutoRecovery.Name = "checkBox_AutoRecovery";
			this.checkBox_AutoRecovery.Size = new System.Drawing.Size(155, 20);
			this.checkBox_AutoRecovery.TabIndex = 12;
			this.checkBox_AutoRecovery.Text = "Use Auto recovery";
			this.checkBox_AutoRecovery.CheckStateChanged += new System.EventHandler(this.checkBox_AutoRecovery_CheckStateChanged);
			// 
			// label_ProcessStatus
			// 
			this.label_ProcessStatus.Location = new System.Drawing.Point(23, 15);
			this.label_ProcessStatus.Name = "label_ProcessStatus";
			this.label_ProcessStatus.Size = new System.Drawing.Size(600, 20);
			this.label_ProcessStatus.Text = "Status :";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// button_ReloadSettings
			// 
			this.button_ReloadSettings.Location = new System.Drawing.Point(507, 174);
			this.button_ReloadSettings.Name = "button_ReloadSettings";
			this.button_ReloadSettings.Size = new System.Drawing.Size(116, 38);
			this.button_ReloadSettings.TabIndex = 15;
			this.button_ReloadSettings.Text = "Reload setting";
			this.button_ReloadSettings.Click += new System.EventHandler(this.button_ReloadSettings_Click);
			// 
			// button_PowerReset
			// 
			this.button_PowerReset.Location = new System.Drawing.Point(507, 220);
			this.button_PowerReset.Name = "button_PowerReset";
			this.button_PowerReset.Size = new System.Drawing.Size(116, 38);
			this.button_PowerReset.TabIndex = 102;
			this.button_PowerReset.Text = "Power Reset";
			this.button_PowerReset.Click += new System.EventHandler(this.button_PowerReset_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_RecoveryMain);
			this.tabControl1.Controls.Add(this.tabPage_RegNandCheck);
			this.tabControl1.Controls.Add(this.tabPage_History);
			this.tabControl1.Controls.Add(this.tabPage_ForcedRecovery);
			this.tabControl1.Location = new System.Drawing.Point(3, 39);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(498, 333);
			this.tabControl1.TabIndex = 106;
			// 
			// tabPage_RecoveryMain
			// 
			this.tabPage_RecoveryMain.Controls.Add(this.checkBox_dontCheckCrcWhenRecovery);
			this.tabPage_RecoveryMain.Controls.Add(this.checkBox_AutoRecovery);
			this.tabPage_RecoveryMain.Controls.Add(this.listView_CopyingFiles);
			this.tabPage_RecoveryMain.Controls.Add(this.button_FileFolderDelete);
			this.tabPage_RecoveryMain.Controls.Add(this.button_FileFolderAdd);
			this.tabPage_RecoveryMain.Controls.Add(this.checkBox_SelectFolder);
			this.tabPage_RecoveryMain.Controls.Add(this.button_FileFolderEdit);
			this.tabPage_RecoveryMain.Controls.Add(this.groupBox2);
			this.tabPage_RecoveryMain.Location = new System.Drawing.Point(4, 25);
			this.tabPage_RecoveryMain.Name = "tabPage_RecoveryMain";
			this.tabPage_RecoveryMain.Size = new System.Drawing.Size(490, 304);
			this.tabPage_RecoveryMain.Text = "Recover Setting";
			// 
			// checkBox_dontCheckCrcWhenRecovery
			// 
			this.checkBox_dontCheckCrcWhenRecovery.Location = new System.Drawing.Point(229, 10);
			this.checkBox_dontCheckCrcWhenRecovery.Name = "checkBox_dontCheckCrcWhenRecovery";
			this.checkBox_dontCheckCrcWhenRecovery.Size = new System.Drawing.Size(241, 20);
			this.checkBox_dontCheckCrcWhenRecovery.TabIndex = 102;
			this.checkBox_dontCheckCrcWhenRecovery.Text = "don't check CRC when recovering";
			this.checkBox_dontCheckCrcWhenRecovery.CheckStateChanged += new System.EventHandler(this.checkBox_dontCheckCrcWhenRecovery_CheckStateChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(6, 36);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(477, 265);
			this.groupBox2.TabIndex = 101;
			this.groupBox2.Text = "Copying file/folder when recovering";
			// 
			// tabPage_RegNandCheck
			// 
			this.tabPage_RegNandCheck.Controls.Add(this.listView_NandCheckingFiles);
			this.tabPage_RegNandCheck.Controls.Add(this.button_NandCheckingDelete);
			this.tabPage_RegNandCheck.Controls.Add(this.button_NandCheckingAdd);
			this.tabPage_RegNandCheck.Controls.Add(this.checkBox_NandSelectFolder);
			this.tabPage_RegNandCheck.Controls.Add(this.button_NandCheckingEdit);
			this.tabPage_RegNandCheck.Controls.Add(this.checkBox_LocalMachine);
			this.tabPage_RegNandCheck.Controls.Add(this.checkBox_CurrentUser);
			this.tabPage_RegNandCheck.Controls.Add(this.checkBox_ClassesRoot);
			this.tabPage_RegNandCheck.Controls.Add(this.groupBox_NandCheckFiles);
			this.tabPage_RegNandCheck.Controls.Add(this.groupBox1);
			this.tabPage_RegNandCheck.Location = new System.Drawing.Point(4, 25);
			this.tabPage_RegNandCheck.Name = "tabPage_RegNandCheck";
			this.tabPage_RegNandCheck.Size = new System.Drawing.Size(490, 304);
			this.tabPage_RegNandCheck.Text = "Reg/Nand Check";
			// 
			// listView_NandCheckingFiles
			// 
			this.listView_NandCheckingFiles.Columns.Add(this.columnHeader2);
			this.listView_NandCheckingFiles.FullRowSelect = true;
			this.listView_NandCheckingFiles.Location = new System.Drawing.Point(7, 142);
			this.listView_NandCheckingFiles.Name = "listView_NandCheckingFiles";
			this.listView_NandCheckingFiles.Size = new System.Drawing.Size(360, 159);
			this.listView_NandCheckingFiles.TabIndex = 102;
			this.listView_NandCheckingFiles.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "File/Folder name";
			this.columnHeader2.Width = 340;
			// 
			// button_NandCheckingDelete
			// 
			this.button_NandCheckingDelete.Location = new System.Drawing.Point(377, 255);
			this.button_NandCheckingDelete.Name = "button_NandCheckingDelete";
			this.button_NandCheckingDelete.Size = new System.Drawing.Size(94, 38);
			this.button_NandCheckingDelete.TabIndex = 106;
			this.button_NandCheckingDelete.Text = "Delete";
			this.button_NandCheckingDelete.Click += new System.EventHandler(this.button_NandCheckingDelete_Click);
			// 
			// button_NandCheckingAdd
			// 
			this.button_NandCheckingAdd.Location = new System.Drawing.Point(377, 156);
			this.button_NandCheckingAdd.Name = "button_NandCheckingAdd";
			this.button_NandCheckingAdd.Size = new System.Drawing.Size(94, 38);
			this.button_NandCheckingAdd.TabIndex = 104;
			this.button_NandCheckingAdd.Text = "Add";
			this.button_NandCheckingAdd.Click += new System.EventHandler(this.button_NandCheckingAdd_Click);
			// 
			// checkBox_NandSelectFolder
			// 
			this.checkBox_NandSelectFolder.Location = new System.Drawing.Point(373, 128);
			this.checkBox_NandSelectFolder.Name = "checkBox_NandSelectFolder";
			this.checkBox_NandSelectFolder.Size = new System.Drawing.Size(98, 20);
			this.checkBox_NandSelectFolder.TabIndex = 103;
			this.checkBox_NandSelectFolder.Text = "Folder(*.*)";
			// 
			// button_NandCheckingEdit
			// 
			this.button_NandCheckingEdit.Location = new System.Drawing.Point(377, 207);
			this.button_NandCheckingEdit.Name = "button_NandCheckingEdit";
			this.button_NandCheckingEdit.Size = new System.Drawing.Size(94, 38);
			this.button_NandCheckingEdit.TabIndex = 105;
			this.button_NandCheckingEdit.Text = "Edit";
			this.button_NandCheckingEdit.Click += new System.EventHandler(this.button_NandCheckingEdit_Click);
			// 
			// groupBox_NandCheckFiles
			// 
			this.groupBox_NandCheckFiles.Location = new System.Drawing.Point(7, 110);
			this.groupBox_NandCheckFiles.Name = "groupBox_NandCheckFiles";
			this.groupBox_NandCheckFiles.Size = new System.Drawing.Size(477, 191);
			this.groupBox_NandCheckFiles.TabIndex = 107;
			this.groupBox_NandCheckFiles.Text = "Checking file/folder when recovering";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(16, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 93);
			this.groupBox1.TabIndex = 100;
			this.groupBox1.Text = "Registry Data Settings";
			// 
			// tabPage_History
			// 
			this.tabPage_History.Controls.Add(this.button_DeleteHistoryFile);
			this.tabPage_History.Controls.Add(this.listView_RecoveryHistory);
			this.tabPage_History.Controls.Add(this.groupBox_RecoveryHistory);
			this.tabPage_History.Location = new System.Drawing.Point(4, 25);
			this.tabPage_History.Name = "tabPage_History";
			this.tabPage_History.Size = new System.Drawing.Size(490, 304);
			this.tabPage_History.Text = "History View";
			// 
			// button_DeleteHistoryFile
			// 
			this.button_DeleteHistoryFile.Location = new System.Drawing.Point(343, 127);
			this.button_DeleteHistoryFile.Name = "button_DeleteHistoryFile";
			this.button_DeleteHistoryFile.Size = new System.Drawing.Size(128, 38);
			this.button_DeleteHistoryFile.TabIndex = 110;
			this.button_DeleteHistoryFile.Text = "Delete History";
			this.button_DeleteHistoryFile.Click += new System.EventHandler(this.button_DeleteHistoryFile_Click);
			// 
			// listView_RecoveryHistory
			// 
			this.listView_RecoveryHistory.Columns.Add(this.columnHeader4);
			this.listView_RecoveryHistory.Columns.Add(this.columnHeader5);
			this.listView_RecoveryHistory.FullRowSelect = true;
			this.listView_RecoveryHistory.Location = new System.Drawing.Point(7, 29);
			this.listView_RecoveryHistory.Name = "listView_RecoveryHistory";
			this.listView_RecoveryHistory.Size = new System.Drawing.Size(330, 233);
			this.listView_RecoveryHistory.TabIndex = 108;
			this.listView_RecoveryHistory.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Recovery Time";
			this.columnHeader4.Width = 180;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Auto/User";
			this.columnHeader5.Width = 100;
			// 
			// groupBox_RecoveryHistory
			// 
			this.groupBox_RecoveryHistory.Location = new System.Drawing.Point(7, 3);
			this.groupBox_RecoveryHistory.Name = "groupBox_RecoveryHistory";
			this.groupBox_RecoveryHistory.Size = new System.Drawing.Size(477, 259);
			this.groupBox_RecoveryHistory.TabIndex = 109;
			this.groupBox_RecoveryHistory.Text = "View Recovery History";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "File/Folder name";
			this.columnHeader3.Width = 340;
			// 
			// tabPage_ForcedRecovery
			// 
			this.tabPage_ForcedRecovery.Controls.Add(this.button_ForeceRecovery);
			this.tabPage_ForcedRecovery.Location = new System.Drawing.Point(4, 25);
			this.tabPage_ForcedRecovery.Name = "tabPage_ForcedRecovery";
			this.tabPage_ForcedRecovery.Size = new System.Drawing.Size(490, 304);
			this.tabPage_ForcedRecovery.Text = "Forced Recovery";
			// 
			// button_ForeceRecovery
			// 
			this.button_ForeceRecovery.Location = new System.Drawing.Point(130, 89);
			this.button_ForeceRecovery.Name = "button_ForeceRecovery";
			this.button_ForeceRecovery.Size = new System.Drawing.Size(184, 59);
			this.button_ForeceRecovery.TabIndex = 0;
			this.button_ForeceRecovery.Text = "Forced Recovery";
			this.button_ForeceRecovery.Click += new System.EventHandler(this.button_ForeceRecovery_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 375);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_PowerReset);
			this.Controls.Add(this.button_ReloadSettings);
			this.Controls.Add(this.label_ProcessStatus);
			this.Controls.Add(this.button_RestoreRegistry);
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.button_Store);
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Recovery Setting";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_RecoveryMain.ResumeLayout(false);
			this.tabPage_RegNandCheck.ResumeLayout(false);
			this.tabPage_History.ResumeLayout(false);
			this.tabPage_ForcedRecovery.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		//
		// Class 변수 및 함수
		//
		private void formSettingToCenter()
		{
			// Centers the form on any axis where the working area is larger than the form and puts
			// it at 0 on an axis that does not fit. Example: working area 800x480 and form 640x600
			// give x = 400-320 = 80, y = 0. If neither axis fits, the location is left as it is.
			if(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width > this.Width ||
				System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height > this.Height)
			{
				if(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= this.Width)
				{
					if(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height <= this.Height)
						this.Location = new Point( 0, 0 );
				else
						this.Location = new Point( 
							0, 
							(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height/2) - (this.Height/2));
				}
				else
				{
					if(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height <= this.Height)
						this.Location = new Point( 
							(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width/2) - (this.Width/2), 
							0);
					else
						this.Location = new Point( 
							(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width/2) - (this.Width/2), 
							(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height/2) - (this.Height/2));
				}
			}

			// The clamp comes after positioning, so an oversized form ends up no larger than the
			// working area on either axis.
			if(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height < this.Height)
				this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			if(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width < this.Width)
				this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
		}
		//
		private void getDefaultValData(string retnStr)
		{
			// Parses the single line written by saveToFileDefaultSettings, in its fixed order:
			// auto recovery, LocalMachine, CurrentUser, ClassesRoot, skip-CRC. Only the exact text
			// "True" checks a box; anything else unchecks it.
			Galvefen.CommaBlockString block = new Galvefen.CommaBlockString();
			block.Set(retnStr);
			string str = "";

			block.GetString(ref str);
			if(str == "True")
				checkBox_AutoRecovery.Checked = true;
			else
				checkBox_AutoRecovery.Checked = false;

			// A short line stops early and leaves the later boxes at the defaults
			// loadDefaultSettings set. For example, "True,False" leaves CurrentUser checked and
			// ClassesRoot and skip-CRC unchecked.
			if(block.IsEOS())
				return;
			block.GetString(ref str);
			if(str == "True")
				checkBox_LocalMachine.Checked = true;
			else
				checkBox_LocalMachine.Checked = false;

			if(block.IsEOS())
				return;
			block.GetString(ref str);
			if(str == "True")
				checkBox_CurrentUser.Checked = true;
			else
				checkBox_CurrentUser.Checked = false;


			if(block.IsEOS())
				return;
			block.GetString(ref str);
			if(str == "True")
				checkBox_ClassesRoot.Checked = true;
			else
				checkBox_ClassesRoot.Checked = false;

			if(block.IsEOS())
				return;
			block.GetString(ref str);
			if(str == "True")
				checkBox_dontCheckCrcWhenRecovery.Checked = true;
			else
				checkBox_dontCheckCrcWhenRecovery.Checked = false;
		}
		//
		private void loadDefaultSettings(string path)
		{
			// These defaults stay in force when the card has no _DefaultSetting.ini or its first
			// line is empty.
			checkBox_AutoRecovery.Checked = true;
			checkBox_LocalMachine.Checked = true;
			checkBox_CurrentUser.Checked = true;
			checkBox_ClassesRoot.Checked = false;
			checkBox_dontCheckCrcWhenRecovery.Checked = false;

			string lpFilename = "";

			lpFilename = path + "\\_DefaultSetting.ini";

			if( !File.Exists(lpFilename) )
				return;

			StreamReader readFile = new StreamReader(lpFilename);
			if(readFile == null)
				return;

			string str;
			str = "";
			// Only the first line of the file is used.
			str = readFile.ReadLine();
			if(str != null && str != "")
				getDefaultValData(str);

			readFile.Close();
		}
		//
		private void getAndAddCopyingFiles(string path)
		{
			// Reads one path per line into the copying list and skips blank lines. The count check
			// runs after each add, so at most 1001 entries are loaded (the 1001st is added, then
			// the loop breaks).
			if(listView_CopyingFiles != null)
				listView_CopyingFiles.Items.Clear();

			string lpFilename = "";

			lpFilename = path + "\\_CopyingFiles.ini";

			if( !File.Exists(lpFilename) )
				return;

			StreamReader readFile = new StreamReader(lpFilename);
			if(readFile == null)
				return;

			int readCnt = 0;
			string str = "";
			while(true)
			{
				str = readFile.ReadLine();
				if(str == null)
					break;
				if(str == "")
					continue;
				readCnt++;

				ListViewItem item1 = new ListViewItem(str);
				listView_CopyingFiles.Items.Add(item1);

				if(readCnt > 1000)
					break;
			}

			readFile.Close();
		}
		//
		private void getAndAddNandFiles(string path)
		{
			// Same reading rules as getAndAddCopyingFiles, applied to _NandCheckingFiles.ini and
			// the Nand checking list.
			if(listView_NandCheckingFiles != null)
				listView_NandCheckingFiles.Items.Clear();

			string lpFilename = "";

			lpFilename = path + "\\_NandCheckingFiles.ini";

			if( !File.Exists(lpFilename) )
				return;

			StreamReader readFile = new StreamReader(lpFilename);
			if(readFile == null)
				return;

			int readCnt = 0;
			string str = "";
			while(true)
			{
				str = readFile.ReadLine();
				if(str == null)
					break;
				if(str == "")
					continue;
				readCnt++;

				ListViewItem item1 = new ListViewItem(str);
				listView_NandCheckingFiles.Items.Add(item1);

				if(readCnt > 1000)
					break;
			}

			readFile.Close();
		}
		//
		private void getHistoryItem(ref ListViewItem item1, string str)
		{
			// A history line looks like "date time,who". The first field becomes the item text. A
			// second subitem is always added, left empty when the line has only one field, so
			// every row fills both columns.
			string str1, str2;
			str1 = str2 = "";

			Galvefen.CommaBlockString block = new Galvefen.CommaBlockString();
			block.Set(str);

			block.GetString(ref str1);
			item1.Text = str1;

			if( !block.IsEOS() )
				block.GetString(ref str2);
			item1.SubItems.Add(str2);
		}
		//
		private void loadRecoveryHistoryData(string path)
		{
			// Rebuilds the history view from _RecoveryHistory.ini, with the same blank-line
			// skipping and 1001-entry limit as the path lists.
			if(listView_RecoveryHistory != null)
				listView_RecoveryHistory.Items.Clear();

			string lpFilename = "";

			lpFilename = path + "\\_RecoveryHistory.ini";

			if( !File.Exists(lpFilename) )
				return;

			StreamReader readFile = new StreamReader(lpFilename);
			if(readFile == null)
				return;

			int readCnt = 0;
			string str = "";
			while(true)
			{
				str = readFile.ReadLine();
				if(str == null)
					break;
				if(str == "")
					continue;
				readCnt++;

				ListViewItem item1 = new ListViewItem();
				getHistoryItem(ref item1, str);
				listView_RecoveryHistory.Items.Add(item1);

				if(readCnt > 1000)
					break;
			}

			readFile.Close();
		}
		//
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// If no card is found, the checkboxes keep their designer state (unchecked) and all
			// lists stay empty.
			formSettingToCenter();
			// Power Reset stays usable only when Program.nAutoRun is 1.
			if(Program.nAutoRun != 1)
				button_PowerReset.Enabled = false;

			string path = "";
			if( !getNeededSaveDataDriver(ref path) )
				return;
			loadDefaultSettings(path);
			getAndAddCopyingFiles(path);
			getAndAddNandFiles(path);
			loadRecoveryHistoryData(path);
			// Loading the checkboxes above raised CheckStateChanged, so the flag is cleared here
			// to avoid treating loaded values as user edits.
			bDefaultSettingChanged = false;
		}
		//
		private void saveRegisteryDataToFile(NetTools.CommaTextWriter writer, string name)
		{
			// A line holding only a subkey path marks the key for the value lines after it;
			// loadRegistryData treats any one-field line this way.
			if(name.Length > 0)
				writer.WriteLine("{0}", name);
		}
		//
		private void RegisteryDataSaveToFile(NetTools.CommaTextWriter writer, string name, object val)
		{			
			// Line formats: int "name,0,value", string "name,1,text,length", byte[]
			// "name,2,count,b0,b1,...", string[] "name,3,count,s0,...". For example, byte[]{10,20}
			// named X becomes "X,2,2,10,20". The type numbers must match the switches in
			// loadRegistryData and saveReadedRegisteryData.
			System.Type t = val.GetType();

			int type = 1;
			if( t.Equals(typeof(int)) )
				type = 0;
			if( t.Equals(typeof(string)) )
				type = 1;
			if( t.Equals(typeof(byte[])) )
				type = 2;
			if( t.Equals(typeof(string[])) )
				type = 3;
			if( t.Equals(typeof(byte[])) )
			{
				byte[] byteVal = (byte[])val;
				if( byteVal.Length == 0 )
					writer.WriteLine("{0},{1},{2}", name, type, byteVal.Length);
				else
					writer.Write("{0},{1},{2}", name, type, byteVal.Length);

				for(int i = 0; i < byteVal.Length; i++)
				{
					if( i < byteVal.Length-1)
						writer.Write(",{0}", byteVal[i]);
					else
						writer.WriteLine(",{0}", byteVal[i]);
				}
			}
			else if( t.Equals(typeof(string[])) )
			{
				string[] sVal = (string[])val;
				if(sVal.Length <= 0)
					writer.WriteLine("{0},{1},{2}", name, type, sVal.Length);
				else
					writer.Write("{0},{1},{2}", name, type, sVal.Length);

				for(int i = 0; i < sVal.Length; i++)
				{
					if( i < sVal.Length-1)
						writer.Write(",{0}", sVal[i]);
					else
						writer.WriteLine(",{0}", sVal[i]);
				}
			}
			else
			{
				if( t.Equals(typeof(string)) )
				{
					string sVal = (string)val;
					if( sVal.Length <= 0 )
						sVal = "";
					// The trailing length field is written, but loadRegistryData reads only the
					// text field after the type.
					writer.WriteLine("{0},{1},{2},{3}", name, type, sVal, sVal.Length);
				}
				else
					writer.WriteLine("{0},{1},{2}", name, type, val);
			}
		}
		//
		private void registerySubKeyDataSave(RegistryKey rk, string regSubkey, NetTools.CommaTextWriter writer)
		{
			// When called for the hive root, regSubkey is empty, so no header line is written.
			// Those root values come first in the file and are restored to the root, because the
			// loader's current subkey starts empty.
			if(rk == null)
				return;
			string[] keyNames = rk.GetValueNames();

			if(regSubkey.Length > 0)
				saveRegisteryDataToFile(writer, regSubkey);

			for(int i = 0; i < keyNames.Length; i++)
			{
				object vo = rk.GetValue(keyNames[i]);
				RegisteryDataSaveToFile(writer, keyNames[i], vo);
			}
		}
		//
		private void registerySubKeySave(int regType, RegistryKey rk, string regSubkey, NetTools.CommaTextWriter writer)
		{
			// Walks the key tree depth-first: each key's values are written before its children,
			// so the loader meets a parent's header, and creates the parent, before any child.
			// Each child is reopened by its full path from the hive root. For example, child
			// "Comm" of the root, then its child "FTPD", give "Comm" and "Comm\FTPD".
			if(rk == null)
				return;
			string[] subkeyNames;
			string regName = "";
			int subkeyCount;
			RegistryKey[] subkeyRk;

			registerySubKeyDataSave(rk, regSubkey, writer);

			subkeyCount = rk.SubKeyCount;
			if(subkeyCount <= 0)
				return;

			subkeyNames = rk.GetSubKeyNames();
			subkeyRk = new RegistryKey[subkeyCount];

			for(int i = 0; i < subkeyCount; i++)
			{
				if(regSubkey == "")
					regName = subkeyNames[i];
				else
					regName = regSubkey + "\\" + subkeyNames[i];
				// Each child key is closed as soon as its whole subtree has been written.
				subkeyRk[i] = getNeededRegistryKeyVal(regType, regName, false);
				registerySubKeySave(regType, subkeyRk[i], regName, writer);
				if(subkeyRk[i] != null)
					subkeyRk[i].Close();
			}
		}
		//
		private RegistryKey getNeededRegistryKeyVal(int regType, string regSubkey, bool bWrite)
		{
			// regType 1 selects CurrentUser, 2 ClassesRoot, and any other value LocalMachine. The
			// result is null when the subkey does not exist; bWrite requests a writable key.
			RegistryKey baseRk;
			switch(regType)
			{
				case 1:
					baseRk = Registry.CurrentUser.OpenSubKey(regSubkey, bWrite);
					break;
				case 2:
					baseRk = Registry.ClassesRoot.OpenSubKey(regSubkey, bWrite);
					break;
				default:
					baseRk = Registry.LocalMachine.OpenSubKey(regSubkey, bWrite);
					break;
			}
			return baseRk;
		}
		//
		private ulong GetTotalDiskSpace(string path)
		{
			// Returns the total byte size of the volume that holds path; callers only compare two
			// results for equality.
			ulong free, total, totalFree;
			Form1.GetDiskFreeSpaceEx(
				path,
				out free,
				out total,
				out totalFree);
			return total;
		}
		//
		private bool getNeededSaveDataDriver(ref string path)
		{
			// Requires the board to report an inserted SD card. It then looks for the first
			// existing card folder whose total size differs from the root volume's, so a folder
			// that sits on the root file system is not taken as the card.
			path = @"\Storage Card 0";

			if( !Galvefen.MainBoard.GetSdInsertionStatus() )
				return false;

			ulong totalCheckSize = GetTotalDiskSpace(@"\");
			path = @"\Storage Card 0";
			for(int cardCnt = 0; cardCnt < 9; cardCnt++)
			{
				// Candidate names in order: "\Storage Card 0", then for cardCnt 1..8 the {0:00}
				// format of cardCnt+1 gives "\Storage Card 02" through "\Storage Card 09".
				if(cardCnt == 0)
					path = @"\Storage Card 0";
				else
					path = String.Format(@"\Storage Card {0:00}", cardCnt+1);
				if( !Directory.Exists(path) )
					continue;
				else
				{
					if(totalCheckSize == GetTotalDiskSpace(path))
						continue;
					else
						return true;
				}
			}
			return false;
		}
		//
		private void getNeededSaveDataPath(string path, int regType, ref string filename)
		{
			// Uses the same regType mapping as getNeededRegistryKeyVal, so a hive's store and
			// restore use the same file.
			switch(regType)
			{
				case 1:
					filename = String.Format("{0}\\CurrentUserReg.ini", path);
					break;
				case 2:
					filename = String.Format("{0}\\ClassesRootReg.ini", path);
					break;
				default:
					filename = String.Format("{0}\\LocalMachineReg.ini", path);
					break;
			}
		}
		//
		private string getRegistryStringName(int regType)
		{
			switch(regType)
			{
				case 1:
					return "Current User ";
				case 2:
					return "Classes Root ";
				default:
					return "Local Machine ";
			}
		}
		//
		private void showLabelProcessData(string str)
		{
			// Status text is cut to 90 characters. Update repaints the label at once, because the
			// work holds the UI thread and no paint message would be handled until it ends.
			if(str.Length > 90)
				str = str.Substring(0, 90);

			label_ProcessStatus.Text = str;
			label_ProcessStatus.Update();
		}
		//
		private void showLabelProgessCopyingData(string src, string dest)
		{
			string str = "Status : File Copying= " + src + " -> " + dest;
			showLabelProcessData(str);
		}
		//
		private void getRegistryDataAndSave(string mainPath, int regType)
		{
			string regSubkey = "";
			string filename = "";

			// Opens the hive root read-only; if it cannot be opened, nothing is written and no
			// message is shown.
			RegistryKey rk = getNeededRegistryKeyVal(regType, regSubkey, false);
			if(rk == null)
				return;

			showLabelProcessData("Status : " + getRegistryStringName(regType) + "Registry data saving...");

			getNeededSaveDataPath(mainPath, regType, ref filename);
			NetTools.CommaTextWriter writer = new NetTools.CommaTextWriter(filename);
			bool bSaved = false;
			// Any exception while walking the tree leaves bSaved false, so the error is reported
			// and no SHA-1 file is written for the partial file.
			try
			{
				registerySubKeySave(regType, rk, regSubkey, writer);
				bSaved = true;
			}
			catch
			{
			}
			// The writer is closed before hashing, so the SHA-1 is computed over the finished
			// file.
			writer.Close();
			rk.Close();
			if(bSaved == false)
			{
				showErrorMessage("Registry data save error.", filename);
				return;
			}
			// Writes the check file that checkSha1CrcDataIsEqual reads back before a restore.
			Sha1ToolsClass.getRegFileSha1AndSaveToFile(filename);
			showLabelProcessData("Status : " + getRegistryStringName(regType) + "Registry data saved...");
		}
		//
		private RegistryKey getNeededCreateRegistryKeyVal(int regType, string regSubkey)
		{
			// Used only when the key is missing; CreateSubKey creates it, along with any missing
			// parents in the path.
			RegistryKey baseRk;
			switch(regType)
			{
				case 1:
					baseRk = Registry.CurrentUser.CreateSubKey(regSubkey);
					break;
				case 2:
					baseRk =  Registry.ClassesRoot.CreateSubKey(regSubkey);
					break;
				default:
					baseRk =  Registry.LocalMachine.CreateSubKey(regSubkey);
					break;
			}
			return baseRk;
		}
		//
		private void makeRegistryName(int regType, string regSubkey)
		{
			RegistryKey rk;
			// The hive root (empty name) always exists and is skipped. Otherwise the key is opened
			// to test whether it exists, created if it does not, and closed either way; the only
			// aim is that saveReadedRegisteryData can open it.
			if(regSubkey.Length <= 0)
				return;

			rk = getNeededRegistryKeyVal(regType, regSubkey, false);
			if(rk == null)
			{
				rk = getNeededCreateRegistryKeyVal(regType, regSubkey);
				if(rk == null)
					return;
				rk.Close();
			}
			else
				rk.Close();
		}
		//
		private bool isEqualData(byte[] rVal, byte[] bByte)
		{
			// Returns true only for arrays of equal length with equal elements. Any exception,
			// such as a null argument, counts as not equal, which makes the caller write the
			// value.
			try
			{
				if(rVal.Length != bByte.Length)
					return false;
				for(int i = 0; i < bByte.Length; i++)
					if(rVal[i] != bByte[i])
						return false;
			}
			catch
			{
				return false;
			}

			return true;
		}
		//
		private bool isEqualData(string[] rVal, string[] sString)
		{
			try
			{
				if(rVal.Length != sString.Length)
					return false;
				for(int i = 0; i < sString.Length; i++)
					if(	rVal[i] != sString[i] )
						return false;
			}
			catch
			{
				return false;
			}

			return true;
		}
		//
		private bool checkNotWriteData(string regSubkey, string name)
		{
			// Returns true when regSubkey starts with either prefix, using a case-sensitive
			// compare of at most the prefix length. For example, "Drivers\BuiltIn\Serial" gives
			// true and "Driver" gives false.
			string temp = "Driver\\Active";
			if( String.Compare(
								regSubkey, 
								0, 
								temp, 
								0, 
								temp.Length) == 0)
			{
					return true;
			}

			temp = "Drivers\\BuiltIn";
			if( String.Compare(
								regSubkey, 
								0, 
								temp, 
								0, 
								temp.Length) == 0)
			{
					return true;
			}

			return false;
		}
		//
		private void saveReadedRegisteryData(	int regType,
												string regSubkey,
												string name,
												int typeNum,
												string sData,
												byte[] bByte,
												string[] sString)
		{
			// Opens the key writable and returns quietly if it is missing. Each case writes only
			// when the stored value's type or content differs from the file, so unchanged values
			// are left alone.
			RegistryKey rk = getNeededRegistryKeyVal(regType, regSubkey, true);
			if(rk == null)
				return;
			object vo = rk.GetValue(name);
			
			int nVal;

			try
			{
				switch(typeNum)
				{
					case 0: // int
						if(sData == null)
							break;
						// A non-numeric value throws here; the key is still closed by the finally
						// block, and the exception reaches loadRegistryData, which ignores it and
						// goes on to the next line.
						nVal = Convert.ToInt32(sData);
						if(vo != null)
							if(vo.GetType() == typeof(System.Int32))
								if((int)vo == nVal)
									break;
						rk.SetValue(name, nVal);
						break;
					case 1:	// string
						if(sData == null)
							break;
						if(vo != null)
							if(vo.GetType() == typeof(System.String))
								if((string)vo == sData)
									break;
						rk.SetValue(name, sData);
						break;
					case 2:	// byte[]
						if(bByte == null )
							break;
						if(vo != null)
							if(vo.GetType() == typeof(System.Byte[]))
								if(isEqualData((byte[])vo, bByte) == true)
									break;
						rk.SetValue(name, bByte);
						break;
					case 3:	// string[]
						if(sString == null)
							break;
						if(vo != null)
							if(vo.GetType() == typeof(System.String[]))
								if(isEqualData((string[])vo, sString) == true)
									break;
						rk.SetValue(name, sString);
						break;
				}
				// Flush is reached on every completed case, including those that wrote nothing.
				rk.Flush();
			}
			finally
			{
				rk.Close();
			}
		}
		//
		private void showErrorMessage(string text, string filename)
		{
			// A non-empty filename is appended to the text. The caption is "Open Error" for every
			// message.
			string str;
			if(bMessage == false)
				return;
			str = "";
			if(filename.Length > 0)
				str = text + String.Format(" filename = {0}", filename);
			else
				str = text;
			System.Windows.Forms.MessageBox.Show( str, "Open Error" );	
		}
		//
		private void showCrcErrorMessage(string filename)
		{
			// CRC failures appear only in the status label; the half-second pause keeps the
			// message visible before the next status replaces it.
			showLabelProcessData("Status : " + filename + " CRC error.");
			Thread.Sleep(500);
		}
		//
		private bool checkSha1CrcDataIsEqual(string path)
		{
			// Returns true at once while Store runs or when the user turned CRC checking off.
			if(bStoreButtonClicked == true || checkBox_dontCheckCrcWhenRecovery.Checked ==  true)
				return true;
			
			byte[] readed = new byte[20];
			// readSha1CRC_fromFile's result: 1 means a stored hash was read and is compared with
			// the file's current hash; 0 is treated as an error; -1 (no check file) lets recovery
			// proceed. Any other value gives false.
			switch(Sha1ToolsClass.readSha1CRC_fromFile(path, ref readed))
			{
				case 1:
					if(Sha1ToolsClass.compareSha1Data(readed, Sha1ToolsClass.getFileSha1Data(path)))
						return true;
					showCrcErrorMessage(path);
					return false;
				case 0:
					showCrcErrorMessage(path);
					return false;
				case -1:	// if the CRC file don't exist, then do recover data
					return true;
			}
			return false;
		}
		//
		private void loadRegistryData(string mainPath, int regType)
		{
            string regSubkey = "";
			string name = "";
			string filename = "";

			getNeededSaveDataPath(mainPath, regType, ref filename);
			if( !File.Exists(filename) )
			{
				showErrorMessage("Saved Registry data file don't exist.", filename);
				return;
			}

			// A failed check returns before the file is opened, so the registry is not touched for
			// that hive.
			if(checkSha1CrcDataIsEqual(filename) == false)
				return;

			FileStream fs = File.OpenRead(filename);
			if(fs == null)
			{
				showErrorMessage("Filestream open error.", filename);
				return;
			}

			StreamReader readFile = new StreamReader(fs);
			NetTools.CommaTextReader block = new NetTools.CommaTextReader();
			string temp;
			string sTypeNum;
			string sData;
			int length;
			byte[] byteBuf = null;
			string[] strBuf = null;
			int typeNum;

			temp = "";
			sTypeNum = "";
			sData = "";

			// Each line is either a subkey header (one field) or a value line
			// "name,type,data[,elements...]" in the format RegisteryDataSaveToFile writes.
			showLabelProcessData("Status : " + getRegistryStringName(regType) + "restore processing...");
			while(true)
			{
				temp = readFile.ReadLine();
				if(temp == null)
					break;
				if(temp.Length == 0)
					continue;
				
				block.Set(temp);
				block.GetString(ref name);
				// A one-field line makes sure the key exists and becomes the target of the value
				// lines after it.
				if( block.IsEOS() )	// End of String
				{
					makeRegistryName(regType, name);
					regSubkey = name;
					continue;
				}
				
				block.GetString(ref sTypeNum);
				// A line with a name but an empty type field is skipped.
				if(sTypeNum.Length <= 0)
					continue;
				// For example, "Flag,0" gives empty data, which Convert.ToInt32 rejects, so the
				// line is skipped by the catch below.
				if( block.IsEOS() )
					sData = "";
				else
					block.GetString(ref sData);

				// A malformed line is skipped, as an empty one is.
				try
				{
					typeNum = Convert.ToInt32(sTypeNum);
					switch(typeNum)
					{
						case 2:	// byteData
							// For array types the data field holds the element count. Missing
							// elements are padded, so "Val,2,3,10,20" yields {10,20,0}. A negative
							// count gives a null buffer, which saveReadedRegisteryData skips.
							length = Convert.ToInt32(sData);
							if( length >= 0)
							{
								byteBuf = new byte[length];
								for(int i = 0; i < length; i++)
								{
									if( block.IsEOS() )		// End of String
										byteBuf[i] = 0;
									else
										block.GetBYTE(ref byteBuf[i]);
								}
							}
							else
								byteBuf = null;
							break;
						case 3: // stringData
							length = Convert.ToInt32(sData);
							if( length >= 0)
							{
								strBuf = new string[length];
								for(int i = 0; i < length; i++)
								{
									if( block.IsEOS() )		// End of String
										strBuf[i] = "";
									else
										block.GetString(ref strBuf[i]);
								}
							}
							else
								strBuf = null;
							break;
					}
				}
				catch
				{
					// A line whose type or count is not a number is skipped.
					continue;
				}

				try
				{
					// A failure while writing one value is ignored, so the remaining lines are
					// still restored.
					saveReadedRegisteryData(
											regType,
											regSubkey,
											name,
											typeNum,
											sData,
											byteBuf,
											strBuf);
				}
				catch
				{
				}

			}

			readFile.Close();
			fs.Close();
			showLabelProcessData("Status : " + getRegistryStringName(regType) + "restored...");
			label_ProcessStatus.Update();
		}
		//
		private void checkCrcAndCopyingFile(string source, string target)
		{
			// Outside Store, a source that fails its SHA-1 check is not copied. An existing target
			// is overwritten. During Store, a SHA-1 file is made for the copy on the card so later
			// recovery can check it.
			if(checkSha1CrcDataIsEqual(source) == false)
				return;
			File.Copy(source, target, true);
			if(bStoreButtonClicked == true)
				Sha1ToolsClass.getRegFileSha1AndSaveToFile(target);
		}
		//
		private void copyingFilesToDestFolder(string path, string folder)
		{
			// Copies only the files directly inside path into folder; subfolders are handled by
			// the callers. Each file has its own try, so one failure does not stop the others.
			if( !Directory.Exists(path) )
				return;
			string[] files;
			try
			{
				files = Directory.GetFiles(path);
			}
			catch
			{
				return;
			}
			string name = "";
			string folderName = "";
			for(int i = 0; i < files.Length; i++)
			{
				try
				{
					name = folder + "\\" + System.IO.Path.GetFileName(files[i]);
					folderName = System.IO.Path.GetDirectoryName(name);
					// Files whose destination folder is named _CRC_ are not copied.
					if(checkFolderNameIsCrcFolder(folderName) == true)
						continue;
					if( !Directory.Exists(folderName) )
						Directory.CreateDirectory(folderName);
					showLabelProgessCopyingData(files[i], name);
					checkCrcAndCopyingFile(files[i], name);
				}
				catch
				{
				}
			}
		}
		//
		private void copyingAllFolderDataToDestFolder(string path, string folder)
		{
            int i;
			string folderName = "";
			copyingFilesToDestFolder(path, folder);

			// GetDirectories is not guarded here, so an exception ends this walk and is caught by
			// storeCopyingFilesToSavingFolder for that list entry.
			string[] folders = Directory.GetDirectories(path);
			for(i = 0; i < folders.Length; i++)
			{
				folderName = folder + "\\" + System.IO.Path.GetFileName(folders[i]);
				copyingAllFolderDataToDestFolder(folders[i],  folderName);
			}
		}
		//
		private void recoveryCopyingFilesToNandFlash(string path, string folder)
		{
			// Mirrors the card folder tree onto the device. Each destination is folder plus the
			// source path after path. With folder "" and path "<card>\_CopyingFilesFolder",
			// top-level files go to "\name" and subfolder "...\Windows" goes to "\Windows".
			if( !Directory.Exists(path) )
				return;

			copyingFilesToDestFolder(path, folder);

			string[] folders;
			try
			{
				folders = Directory.GetDirectories(path);
			}
			catch
			{
				return;
			}
			
			if(folders == null || folders.Length <= 0)
				return;

			// temp keeps this level's destination, because folder is reassigned for each child.
			string temp = folder;
			for(int i = 0; i < folders.Length; i++)
			{
				folder = temp + folders[i].Substring(path.Length);
				recoveryCopyingFilesToNandFlash(folders[i], folder);
			}
		}
		//
		private void addRecoveryHistoryToFile(string mainPath, bool bAuto)
		{
			string str = "";
			string filename = "";
            DateTime dt = System.DateTime.Now;

			filename = mainPath + "\\_RecoveryHistory.ini";
			// Builds "short date  HH:mm:ss"; for example 14:05:09 becomes "  14:05:09" after the
			// date, which is formatted by the current culture.
			str = dt.ToShortDateString() 
					+ String.Format( "  {0:00}:{1:00}:{2:00}", 
									dt.Hour, 
									dt.Minute, 
									dt.Second );
			// The second field is "Auto System" for an automatic run when nAutoRun is 1, "Auto
			// Program" for other automatic runs, and "User" for the Recovery button.
			if(bAuto == true)
			{
				if(Program.nAutoRun == 1)
					str += ",Auto System";
				else
					str += ",Auto Program";
			}
			else
				str += ",User";
			// Both branches end with the new line at the end of the file; the first one also
			// creates it.
			if( !File.Exists(filename) )
			{
				StreamWriter textMode = File.CreateText(filename);
				try
				{
					textMode.WriteLine(str);
				}
				finally
				{
					if (textMode != null) ((IDisposable)textMode).Dispose();
				}
			}
			else
			{
				StreamWriter textMode = File.AppendText(filename);
				try
				{
					textMode.WriteLine(str);
				}
				finally
				{
					if (textMode != null) ((IDisposable)textMode).Dispose();
				}
			}

			// Rereads the file so the History tab shows the new entry at once.
			loadRecoveryHistoryData(mainPath);
		}
		//
		private void deleteArsNandFileFromSd(string mainPath)
		{
			// Deletes _ARSNAND.ARS from the card if it is there; any failure is ignored.
			string filename = "";

			filename = mainPath + "\\_ARSNAND.ARS";
			try
			{
				if( File.Exists(filename) )
				{
					File.Delete(filename);
				}
			}
			catch
			{
			}
		}
		//
		private void checkAndSetFtpSetting()
		{
			string userName = "";
			int isSetPassword = 0;

			// The procedure goes on only if IsEnabled parses to 1; an empty or non-numeric value
			// leaves isSetPassword at 0 and returns.
			userName = Galvefen.RegistryTool.LoadConfig(Registry.LocalMachine, "Comm", "FTPD", "IsEnabled", "");
			if(userName != "")
			{
				try
				{
					isSetPassword = Convert.ToInt32(userName);
				}
				catch
				{
				}
			}
			if(isSetPassword != 1)
				return;

			// Both UserList and UserPass must be non-empty before they are passed on.
			userName = Galvefen.RegistryTool.LoadConfig(Registry.LocalMachine, "Comm", "FTPD", "UserList", "");
			if(userName == "")
				return;
			string userPassword = Galvefen.RegistryTool.LoadConfig(Registry.LocalMachine, "Comm", "FTPD", "UserPass", "");
			if(userPassword == "")
				return;

			try
			{
				// If the native call throws, IsSetPassword is not recorded.
				NTLMSetUserInfo(userName, userPassword);
			}
			catch
			{
				return;
			}

			isSetPassword = 1;
			Galvefen.RegistryTool.SaveConfig(Registry.LocalMachine, "Comm", "FTPD", "IsSetPassword", isSetPassword);
		}
		//
		private void RestoreRegistryProc(bool bAuto)
		{
			string path = "";
			string checkCrcPath = "";

			// Without a card nothing is restored; in an automatic run bMessage is false, so no
			// message is shown either.
			if( !getNeededSaveDataDriver(ref path) )
			{
				showErrorMessage("Please Insert SD Memory to SD slot.", "");
				return;
			}

			// Hives are restored in the order LocalMachine, CurrentUser, ClassesRoot, each only
			// when its box is checked.
			if(checkBox_LocalMachine.Checked == true)
				loadRegistryData(path, 0);
			if(checkBox_CurrentUser.Checked == true)
				loadRegistryData(path, 1);
			if(checkBox_ClassesRoot.Checked == true)
				loadRegistryData(path, 2);

			checkCrcPath = path + "\\_CopyingFilesFolder";
			// An empty destination prefix makes the files copy back to the same absolute paths on
			// the device.
			recoveryCopyingFilesToNandFlash(checkCrcPath, "");
			// When nAutoRun is 1, the SHA-1 files for the Nand checking list are remade after the
			// copy.
			if(Program.nAutoRun == 1)
				makeNandCheckFilesCrc(checkCrcPath);

			addRecoveryHistoryToFile(path, bAuto);
			deleteArsNandFileFromSd(path);
			checkAndSetFtpSetting();
			// Writes RecoverySetting = 1 through SaveConfig under CurrentUser once recovery
			// finishes.
			Galvefen.RegistryTool.SaveConfig(Registry.CurrentUser,"GALVEFEN","Start","RecoverySetting",1);
			showLabelProcessData("Status : Recovery process OK!!!");
		}
		//
		private void button_RestoreRegistry_Click(object sender, System.EventArgs e)
		{
			RestoreRegistryProc(false);
		}
		//
		private void button_ReloadSettings_Click(object sender, System.EventArgs e)
		{
			string path = "";
			if( !getNeededSaveDataDriver(ref path) )
				return;
			loadDefaultSettings(path);
			getAndAddCopyingFiles(path);
			getAndAddNandFiles(path);
			loadRecoveryHistoryData(path);
		}
		//
		private void saveCopyingFilesDataToIni(string mainPath)
		{
			// Rewrites the file only when the list changed. Opening with append false truncates
			// it, so an empty list leaves an empty file.
			if(bCopyingFilesDataChanged == false)
				return;

			string lpFilename = "";
			lpFilename = mainPath + "\\_CopyingFiles.ini";

			StreamWriter writeFile = new StreamWriter(lpFilename, false);
			if(writeFile == null)
			{
				showErrorMessage("Filestream open error.", lpFilename);
				return;
			}
			
			int count = listView_CopyingFiles.Items.Count;
			string str = "";
			if(count <= 0 )
				writeFile.Write("");

			for(int i = 0; i < count; i++)
			{
				str = listView_CopyingFiles.Items[i].SubItems[0].Text;
				writeFile.WriteLine(str);
			}

			writeFile.Close();
			bCopyingFilesDataChanged = false;
		}
		//
		private void saveNandFilesDataToIni(string mainPath)
		{
			if(bNandFilesDataChanged == false)
				return;

			string lpFilename = "";
			lpFilename = mainPath + "\\_NandCheckingFiles.ini";

			StreamWriter writeFile = new StreamWriter(lpFilename, false);
			if(writeFile == null)
			{
				showErrorMessage("Filestream open error.", lpFilename);
				return;
			}
			
			int count = listView_NandCheckingFiles.Items.Count;
			string str = "";
			if(count <= 0 )
				writeFile.Write("");

			for(int i = 0; i < count; i++)
			{
				str = listView_NandCheckingFiles.Items[i].SubItems[0].Text;
				writeFile.WriteLine(str);
			}

			writeFile.Close();
			bNandFilesDataChanged = false;
		}
		//
		private bool checkFolderNameIsCrcFolder(string path)
		{
			// Compares the last path component with "_CRC_" exactly, including case.
			if(System.IO.Path.GetFileName(path) == "_CRC_")
				return true;
			return false;
		}
		//
		private void storeCopyingFilesToSavingFolder(string mainPath)
		{
			// The card's _CopyingFilesFolder is deleted and recreated, so entries removed from the
			// list do not remain there; a failed delete is ignored.
			string lpFilename = "";
			lpFilename = mainPath + "\\_CopyingFilesFolder";

			if( Directory.Exists(lpFilename) )
			{
				try
				{
					Directory.Delete(lpFilename, true);
				}
				catch
				{
				}
			}
			if( !Directory.Exists(lpFilename) )
			{
				Directory.CreateDirectory(lpFilename);
			}
			string sName = "";
			string fullName = "";
			string folderName = "";
			for(int i = 0; i < listView_CopyingFiles.Items.Count; i++)
			{
				sName = listView_CopyingFiles.Items[i].SubItems[0].Text;
				if(sName.Length <= 0)
					continue;
				// Entries whose directory does not exist on the device are skipped.
				if( !Directory.Exists(System.IO.Path.GetDirectoryName(sName)) )
					continue;

				// A path starting with a backslash is appended to the storage folder as it is; a
				// relative one gets a backslash first. For example, "\Windows\a.dll" becomes
				// "<card>\_CopyingFilesFolder\Windows\a.dll".
				if(sName[0] == '\\')	// got full path
				{
					if(sName.Length <= 1)
						continue;
					fullName = lpFilename + sName;
				}
				else
					fullName = lpFilename + "\\" + sName;

				try
				{
					folderName = System.IO.Path.GetDirectoryName(fullName);
					if(checkFolderNameIsCrcFolder(folderName) == true)
						continue;
					if( !Directory.Exists(folderName) )
						Directory.CreateDirectory(folderName);

					// "\Windows\*.*" copies the whole "\Windows" tree into
					// "<card>\_CopyingFilesFolder\Windows"; any other entry copies one file.
					if( System.IO.Path.GetFileName(sName) == "*.*" )
						copyingAllFolderDataToDestFolder(System.IO.Path.GetDirectoryName(sName), folderName);
					else
					{
						showLabelProgessCopyingData(sName, fullName);

						checkCrcAndCopyingFile(sName, fullName);
					}

				}
				catch
				{
				}
			}
		}
		//
		private void makeNandCheckFolder(string strDir)
		{
			// Hashes only the files directly in strDir; subfolders are not visited.
			if( !Directory.Exists(strDir) )
				return;
			string[] files = Directory.GetFiles(strDir);
			for(int i = 0; i < files.Length; i++)
				Sha1ToolsClass.getRegFileSha1AndSaveToFile(files[i]);
		}
		//
		private void makeNandCheckFilesCrc(string path)
		{
			string str	= "";
			showLabelProcessData("Status : Nand checking CRC file making...");
			// "*.*" entries hash their folder's files; other entries are hashed only when the file
			// exists on the device.
			for(int i = 0; i < listView_NandCheckingFiles.Items.Count; i++)
			{
				str = listView_NandCheckingFiles.Items[i].SubItems[0].Text;
				if(str.Length <= 0)
					continue;
				if( System.IO.Path.GetFileName(str) == "*.*" )
				{
					makeNandCheckFolder(System.IO.Path.GetDirectoryName(str));
					continue;
				}
				if( !File.Exists(str) )
					continue;
				Sha1ToolsClass.getRegFileSha1AndSaveToFile(str);
			}
			showLabelProcessData("Status : Nand checking CRC making OK!!!");
		}
		//
		private void button_Store_Click(object sender, System.EventArgs e)
		{
			string path = "";

			if( !getNeededSaveDataDriver(ref path) )
			{
				showErrorMessage("Please Insert SD Memory to SD slot.", "");
				return;
			}

			// Must be set before the copying below, so source files are copied without CRC checks
			// and each copy gets its own SHA-1 file.
			bStoreButtonClicked = true;
			// Lists and settings are written only if changed, because each save checks its own
			// dirty flag.
			saveCopyingFilesDataToIni(path);
			saveNandFilesDataToIni(path);
			saveToFileDefaultSettings(path);

			if(checkBox_LocalMachine.Checked == true)
				getRegistryDataAndSave(path, 0);
			if(checkBox_CurrentUser.Checked == true)
				getRegistryDataAndSave(path, 1);
			if(checkBox_ClassesRoot.Checked == true)
				getRegistryDataAndSave(path, 2);

			storeCopyingFilesToSavingFolder(path);
			makeNandCheckFilesCrc(path);
			showLabelProcessData("Status : Registry and files/folder data saving OK!!!");
			// Cleared so that later recoveries check CRCs again.
			bStoreButtonClicked = false;
		}
		//
		private void button_Close_Click(object sender, System.EventArgs e)
		{
			string path;
			
			// With unsaved changes and no card, an error is shown and the form stays open, so the
			// edits are not lost.
			if(bDefaultSettingChanged == false 
				&& bCopyingFilesDataChanged == false
				&& bNandFilesDataChanged == false)
			{
				this.Close();
			}
			else
			{
				path = "";
				if( !getNeededSaveDataDriver(ref path) )
				{
					showErrorMessage("Please Insert SD Memory to SD slot.", "");
					return;
				}

				saveCopyingFilesDataToIni(path);
				saveNandFilesDataToIni(path);
				saveToFileDefaultSettings(path);

				this.Close();
			}
		}
		//
		private void button_PowerReset_Click(object sender, System.EventArgs e)
		{
			string path;
			string exeName;

			// Pending changes are saved only if a card is present; otherwise they are dropped
			// without a message. Afterwards the reset tool runs if it exists, and the form closes
			// in both cases.
			if(bDefaultSettingChanged == true || bCopyingFilesDataChanged == true || bNandFilesDataChanged == true)
			{
				path = "";
				if( getNeededSaveDataDriver(ref path) )
				{
					if(bCopyingFilesDataChanged == true)
						saveCopyingFilesDataToIni(path);
					if(bNandFilesDataChanged == true)
						saveNandFilesDataToIni(path);
					if(bDefaultSettingChanged == true)
						saveToFileDefaultSettings(path);
				}
			}

				exeName = String.Format("\\Tools\\PowerReset.exe");
				if( File.Exists(exeName) )
				{
					Process.Start(exeName, "/D");
				}
			this.Close();
		}
		//
		private void saveToFileDefaultSettings(string mainPath)
		{
			if(bDefaultSettingChanged == false)
				return;

			string lpFilename = "";
			lpFilename = mainPath + "\\_DefaultSetting.ini";

			StreamWriter writeFile = new StreamWriter(lpFilename, false);
			if(writeFile == null)
				return;
			
			string str = "";
			// Produces a line such as "True,True,False,False,False," with a trailing comma, in the
			// order getDefaultValData reads.
			str = String.Format(	"{0},{1},{2},{3},{4},",
									checkBox_AutoRecovery.Checked,
									checkBox_LocalMachine.Checked,
									checkBox_CurrentUser.Checked,
									checkBox_ClassesRoot.Checked,
									checkBox_dontCheckCrcWhenRecovery.Checked
									);

			writeFile.WriteLine(str);

			writeFile.Close();
			bDefaultSettingChanged = false;
		}
		//
		private void FileFolderAddEditLoop(bool bEdit)
		{
			// Add uses the next index and Edit uses the first selected index; index 1000 or above
			// is refused, so the dialog can grow the list to at most 1000 entries.
			int index = listView_CopyingFiles.Items.Count;
			if(bEdit == true)
				index = listView_CopyingFiles.SelectedIndices[0];
			if(index >= 1000 || index < 0)
				return;

			OpenFileDialog fd1 = new OpenFileDialog();
			// The dialog starts at the selected entry or, with no selection, at the last chosen
			// path. If the directory cannot be derived from it, InitialDirectory is left unset.
			if(listView_CopyingFiles.SelectedIndices.Count > 0)
			{
				ListViewItem lvw = listView_CopyingFiles.Items[listView_CopyingFiles.SelectedIndices[0]];
				fd1.FileName = lvw.SubItems[0].Text;
			}
			else
				fd1.FileName = sFilename;

			try
			{
				fd1.InitialDirectory = System.IO.Path.GetDirectoryName(fd1.FileName);
			}
			catch{}
			fd1.Filter = "All files(*.*)|*.*";

			DialogResult dlgResult = fd1.ShowDialog();
			if( dlgResult == DialogResult.OK )
			{
				// With Folder checked, the choice is stored as "dir\*.*"; for example,
				// "\Windows\a.dll" becomes "\Windows\*.*". A file at the root "\" is stored as the
				// file itself.
				if(checkBox_SelectFolder.Checked == true
					&& System.IO.Path.GetDirectoryName(fd1.FileName) != @"\")
					sFilename = System.IO.Path.GetDirectoryName(fd1.FileName) + @"\*.*";
				else
					sFilename = fd1.FileName;
				if(bEdit == true)
				{
					ListViewItem lvw = listView_CopyingFiles.Items[index];
					lvw.SubItems[0].Text = sFilename;
				}
				else
				{
					ListViewItem lvw = new ListViewItem(sFilename);
					listView_CopyingFiles.Items.Add(lvw);
				}
				bCopyingFilesDataChanged = true;
			}
			fd1.Dispose();
			fd1 = null;
		}
		//
		private void button_FileFolderAdd_Click(object sender, System.EventArgs e)
		{
			FileFolderAddEditLoop(false);
		}
		//
		private void button_FileFolderEdit_Click(object sender, System.EventArgs e)
		{
			// Edit needs a selection, because FileFolderAddEditLoop reads SelectedIndices[0].
			if(listView_CopyingFiles.Items.Count <= 0)
				return;
			if(listView_CopyingFiles.SelectedIndices.Count <= 0)
				return;
			FileFolderAddEditLoop(true);
		}
		//
		private void button_FileFolderDelete_Click(object sender, System.EventArgs e)
		{
			int index;

			if(listView_CopyingFiles.Items.Count <= 0)
				return;
			if(listView_CopyingFiles.SelectedIndices.Count <= 0)
				return;
			// Only the first selected item is removed.
			index = listView_CopyingFiles.SelectedIndices[0];

			listView_CopyingFiles.Items.RemoveAt(index);
			bCopyingFilesDataChanged = true;
		}
		//
		private void checkBox_AutoRecovery_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Each checkbox handler below only marks the settings as changed; the file is written
			// later by Store, Close or Power Reset.
			bDefaultSettingChanged = true;
		}
		//
		private void checkBox_TestReadWrite_CheckStateChanged(object sender, System.EventArgs e)
		{
			bDefaultSettingChanged = true;
		}
		//
		private void checkBox_LocalMachine_CheckStateChanged(object sender, System.EventArgs e)
		{
			bDefaultSettingChanged = true;
		}
		//
		private void checkBox_CurrentUser_CheckStateChanged(object sender, System.EventArgs e)
		{
			bDefaultSettingChanged = true;
		}
		//
		private void checkBox_ClassesRoot_CheckStateChanged(object sender, System.EventArgs e)
		{
			bDefaultSettingChanged = true;
		}
		//
		private void checkBox_dontCheckCrcWhenRecovery_CheckStateChanged(object sender, System.EventArgs e)
		{
			bDefaultSettingChanged = true;
		}
		//
		private void showResetWaitMessage(string msg, string title)
		{
			// Shown modally; the code after it waits until the dialog is closed.
			MessageShowForm showForm1 = new MessageShowForm();
			showForm1.sTitle = title;
			showForm1.sMessage = msg;
			showForm1.ShowDialog();
			showForm1.Dispose();
			showForm1 = null;
		}
		//
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Unchecking auto recovery stops the timer for good.
			if(checkBox_AutoRecovery.Checked == false)
			{
				timer1.Enabled = false;
				return;
			}
			nTimerLoopCount++;
			// The first nine ticks do nothing, which gives the form time to load its settings
			// before acting.
			if(nTimerLoopCount < 10)
				return;
			if(bAutoRecoveryOk == true)
				return;
			// The flag is set and the timer stopped before the work, so later ticks or messages
			// handled during modal dialogs cannot start it again.
			bAutoRecoveryOk = true;
			timer1.Enabled = false;

			if(checkBox_AutoRecovery.Checked == true)
			{
				// Mode 1 restores silently, then shows a modal notice and runs the reset tool with
				// "/D" if the tool exists; otherwise the form stays open.
				if(Program.nRunMode == 1)
				{
					bMessage = false;
					RestoreRegistryProc(true);
					string lpFilename = String.Format("\\Tools\\PowerReset.exe");
					if( File.Exists(lpFilename) )
					{
						this.showResetWaitMessage("Recovery completed!!!  After a while, the system will be reset.", "Reset confirm message");
						Process.Start(lpFilename, "/D");
					}
				}
				// Mode 2 stores silently and closes the form.
				if(Program.nRunMode == 2)
				{
					bMessage = false;
					button_Store_Click(sender, e);
					this.Close();
				}
			}
		}
		//
		private void NandFileFolderAddEditLoop(bool bEdit)
		{
			// Same add/edit flow as FileFolderAddEditLoop, applied to the Nand checking list and
			// its Folder checkbox; sFilename is shared by both lists.
			int index = listView_NandCheckingFiles.Items.Count;
			if(bEdit == true)
				index = listView_NandCheckingFiles.SelectedIndices[0];
			if(index >= 1000 || index < 0)
				return;

			OpenFileDialog fd1 = new OpenFileDialog();
			if(listView_NandCheckingFiles.SelectedIndices.Count > 0)
			{
				ListViewItem lvw = listView_NandCheckingFiles.Items[listView_NandCheckingFiles.SelectedIndices[0]];
				fd1.FileName = lvw.SubItems[0].Text;
			}
			else
				fd1.FileName = sFilename;

			try
			{
				fd1.InitialDirectory = System.IO.Path.GetDirectoryName(fd1.FileName);
			}
			catch{}
			fd1.Filter = "All files(*.*)|*.*";

			DialogResult dlgResult = fd1.ShowDialog();
			if( dlgResult == DialogResult.OK )
			{
				if(checkBox_NandSelectFolder.Checked == true
					&& System.IO.Path.GetDirectoryName(fd1.FileName) != @"\")
					sFilename = System.IO.Path.GetDirectoryName(fd1.FileName) + @"\*.*";
				else
					sFilename = fd1.FileName;
				if(bEdit == true)
				{
					ListViewItem lvw = listView_NandCheckingFiles.Items[index];
					lvw.SubItems[0].Text = sFilename;
				}
				else
				{
					ListViewItem lvw = new ListViewItem(sFilename);
					listView_NandCheckingFiles.Items.Add(lvw);
				}
				bNandFilesDataChanged = true;
			}
			fd1.Dispose();
			fd1 = null;
		}
		//
		private void button_NandCheckingAdd_Click(object sender, System.EventArgs e)
		{
			NandFileFolderAddEditLoop(false);
		}
		//
		private void button_NandCheckingEdit_Click(object sender, System.EventArgs e)
		{
			// Edit needs a selection, because NandFileFolderAddEditLoop reads SelectedIndices[0].
			if(listView_NandCheckingFiles.Items.Count <= 0)
				return;
			if(listView_NandCheckingFiles.SelectedIndices.Count <= 0)
				return;
			NandFileFolderAddEditLoop(true);
		}
		//
		private void button_NandCheckingDelete_Click(object sender, System.EventArgs e)
		{
			int index;

			if(listView_NandCheckingFiles.Items.Count <= 0)
				return;
			if(listView_NandCheckingFiles.SelectedIndices.Count <= 0)
				return;
			index = listView_NandCheckingFiles.SelectedIndices[0];

			listView_NandCheckingFiles.Items.RemoveAt(index);
			bNandFilesDataChanged = true;
		}
		//
		private void button_DeleteHistoryFile_Click(object sender, System.EventArgs e)
		{
			string path = "";
			string lpFilename = "";

			if( !getNeededSaveDataDriver(ref path) )
			{
				showErrorMessage("Please Insert SD Memory to SD slot.", "");
				return;
			}

			lpFilename = path + "\\_RecoveryHistory.ini";

			// File.Delete does not throw when the file is missing, so the reload below simply
			// shows an empty history.
			File.Delete(lpFilename);
			loadRecoveryHistoryData(path);
		}
		//
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When nAutoRun is 1, explorer.exe is started as the form closes.
			if(Program.nAutoRun == 1)
			{
				string lpFilename = String.Format("explorer.exe");
				Process.Start(lpFilename, "");
			}
		}
		//
		private bool isFileExistCheck(string path, string name)
		{
			string lpFilename = "";

			lpFilename = path + String.Format("\\{0}", name);
			if( File.Exists(lpFilename) )
				return true;
			return false;
		}
		//
		private bool isNandCheckMode(string path)
		{
			// Forced recovery is offered only when all three named files exist in the card folder.
			if(isFileExistCheck(path, "_ARSUSE_.ARS") == false)
				return false;
			if(isFileExistCheck(path, "_ArsnChk.ars") == false)
				return false;
			if(isFileExistCheck(path, "Data.fai") == false)
				return false;
			return true;
		}
		//
		private bool makeArsChkFileToSd(string mainPath)
		{
			string lpFilename = "";

			lpFilename = mainPath + "\\_ARSCHK_.ARS";

			// Overwrites _ARSCHK_.ARS with the single line "1" and reports success only if the
			// file exists afterwards.
			StreamWriter writeFile = new StreamWriter(lpFilename, false);
			if(writeFile == null)
				return false;
			
			writeFile.WriteLine("1");
			writeFile.Close();

			if( File.Exists(lpFilename) )
				return true;
			return false;
		}
		//
		private void button_ForeceRecovery_Click(object sender, System.EventArgs e)
		{
			string path = "";
			string lpFilename = "";

			// Checks run in order: card present, the required files on the card, then the user's
			// confirmation.
			if( !getNeededSaveDataDriver(ref path) )
			{
				showErrorMessage("Please Insert SD Memory to SD slot for forced recovery.", "");
				return;
			}

			if(isNandCheckMode(path) == false)
			{
				showErrorMessage("This system has not set up recovery.", "");
				return;
			}

			// Only an explicit No aborts; Yes is the default button.
			if(MessageBox.Show( "Are you sure recovery?  The system will be reset!!!", 
				"Recovery confirm", 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button1) == DialogResult.No)
				return;

			lpFilename = String.Format("\\Tools\\PowerReset.exe");
			// Without the reset tool nothing is written and the form stays open; with it, the file
			// is written first, then the tool runs with "/D" and the form closes.
			if( File.Exists(lpFilename) )
			{
				if(makeArsChkFileToSd(path) == false)
					return;
				Process.Start(lpFilename, "/D");
				this.Close();
			}
		}
	}
}
