/*
 * Shows msg with Yes and No buttons. Load assigns their DialogResult values, so when the dialog is
 * shown with ShowDialog, clicking either button closes it and returns that result.
 */
using System;
using System.Windows.Forms;


namespace csLPG
{
    public partial class DialogYesNo : Form
    {
        public DialogYesNo(string msg)
        {
            InitializeComponent();
            this.label1.Text = msg;
        }

        private void DialogYesNo_Load(object sender, EventArgs e)
        {
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.No;
        }
    }
}
