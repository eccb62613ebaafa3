/*
 * Main window whose constructor only builds the designer-defined layout.
 */
using System.Windows.Forms;

namespace NandCheck
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

    }
}
