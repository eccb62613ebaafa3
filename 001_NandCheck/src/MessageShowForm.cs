/*
 * A small dialog whose caption and label come from sTitle and sMessage, copied in on Load, so
 * callers must set them before showing it.
 */
using System;
using System.Windows.Forms;

namespace NandCheck
{
    public partial class MessageShowForm : Form
    {
        public string sTitle = "";
        public string sMessage = "";

        public MessageShowForm()
        {
            InitializeComponent();
        }

        private void MessageShowForm_Load(object sender, EventArgs e)
        {
            this.Text = sTitle;
            label_Message.Text = sMessage;
        }
    }
}
