/*
 * Shows a menu of four buttons, each of which builds a modal RegSogoHantei dialog with its own
 * number and hands it this form's font and font size as text. The dialog is disposed once closed.
 * On load the window maximizes in tablet mode.
 */
using System;
using System.Windows.Forms;

namespace csRalrotro
{
    public partial class FormRegSogo : Form
    {
        public FormRegSogo()
        {
            this.InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button0_Click(object sender, EventArgs e)
        {
            // The four handlers differ only in this number: 9000, 9020, 9040 and 9060, stepping by
            // 20.
            RegSogoHantei frm = new RegSogoHantei(9000);
            // Size is formatted with the current culture, so the designer's 20.25 may appear as
            // 20,25.
            frm.MyFontSize = this.Font.Size.ToString();
            frm.Font = this.Font;
            frm.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when closed, so it is disposed
            // here.
            frm.Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            RegSogoHantei frm = new RegSogoHantei(9020);
            frm.MyFontSize = this.Font.Size.ToString();
            frm.Font = this.Font;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            RegSogoHantei frm = new RegSogoHantei(9040);
            frm.MyFontSize = this.Font.Size.ToString();
            frm.Font = this.Font;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            RegSogoHantei frm = new RegSogoHantei(9060);
            frm.MyFontSize = this.Font.Size.ToString();
            frm.Font = this.Font;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void FormRegSogo_Load(object sender, EventArgs e)
        {
            if (ConfOpt.tablet)
            {
                WindowState = FormWindowState.Maximized;
            }
        }
    }
}
