using System;
using System.IO;
using System.Windows.Forms;

namespace UtilMain
{
    public partial class AddEditMovieFileForm : Form
    {
        // bMoive (sic) is the name the callers use; false means the dialog edits a music file.
        public bool bMoive = true;
        public int nMovieNo = 0;
        public string sFilename = "";

        public AddEditMovieFileForm()
        {
            InitializeComponent();
        }

        private void AddEditMovieFileForm_Load(object sender, EventArgs e)
        {
            // nMovieNo is a 0-based row index; the list shows rows 1-based.
            textBox_MovieNo.Text = (nMovieNo + 1).ToString();
            textBox_MovieFilename.Text = sFilename;
        }

        private void button_MovieOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog cDialog = new OpenFileDialog();

            cDialog.FileName = sFilename;
            try
            {
                // GetDirectoryName can throw on invalid path text; the dialog then keeps its
                // default folder.
                cDialog.InitialDirectory = Path.GetDirectoryName(sFilename);
            }
            catch { }
            if (bMoive)
                cDialog.Filter = "Movie files(*.wmv;*.avi;*.mp4;*.asf;*.mpg)|*.wmv;*.avi;*.mp4;*.asf;*.mpg";
            else
                cDialog.Filter = "Music files(*.mp3;*.wma;*.wav)|*.mp3;*.wma;*.wav";

            DialogResult _eRetVal = cDialog.ShowDialog();

            if (_eRetVal == DialogResult.OK)
                textBox_MovieFilename.Text = cDialog.FileName;

            cDialog.Dispose();
            cDialog = null;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The form closes through the button's DialogResult; callers read sFilename
            // afterwards.
            sFilename = textBox_MovieFilename.Text;
        }
    }
}
