/*
 * Serves as a menu window whose buttons each open a modal RegCode dialog for one code category.
 * Each handler passes a fixed category string to the RegCode constructor and copies this form's
 * font, so the dialog opens at the same size. On load the form maximizes in tablet mode and
 * rebuilds the first button's caption from ConfOpt.mLabel[5]. Each click handler blocks on
 * ShowDialog until the dialog closes, then control returns to this menu.
 */
using System;
using System.Windows.Forms;

namespace csRalrotro
{
    public partial class FormReg : Form
    {
        public FormReg()
        {
            this.InitializeComponent();
        }

        private void FormReg_Load(object sender, EventArgs e)
        {
            // ConfOpt.tablet is checked only at load, so changing it later does not resize an
            // already open menu.
            if (ConfOpt.tablet)
            {
                WindowState = FormWindowState.Maximized;
            }

            // The caption comes from ConfOpt.mLabel[5], which must exist and be non-null or Length
            // throws. Labels longer than seven characters are cut, so a ten-character label keeps
            // its first seven and then gets (コード1) appended, while a label of seven or fewer is
            // used whole.
            if (ConfOpt.mLabel[5].Length>7)
            {
                this.button供給用途.Text = ConfOpt.mLabel[5].Substring(0,7) + "(コード1)";
            }
            else
            {
                this.button供給用途.Text = ConfOpt.mLabel[5] + "(コード1)";
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer wires this handler to button供給用途 despite its name. The string passed to
        /// RegCode is the category key, and every handler below follows the same three steps with
        /// only that key changing.
        /// </summary>
        private void button供給方法1_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("供給用途");
            // Font is set before ShowDialog so the dialog is shown with this form's font.
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button調整器種別_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("調整器種別");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button接続管種別_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("接続管種別");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button安全機器の種類_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("安全機器の種類");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void buttonガスメータ種別_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("ガスメータ種別");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button警報器の種類_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("警報器の種類");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button警報器の形態_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("警報器の形態");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button設置場所_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("設置場所");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void buttonガス栓の種類_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("ガス栓の種類");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button燃焼器具の接続管_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("燃焼器具の接続管");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button燃焼器具の安全装置_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("燃焼器具の安全装置");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button管材料_Click(object sender, EventArgs e)
        {
            // The key omits the slash that the button caption shows, so it is not the caption
            // text.
            RegCode frm = new RegCode("配管供給管の材料");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button試験器具_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("試験器具");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button建造物構造_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("建造物構造");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button埋設管の安全器具_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("埋設管の安全器具");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void button試験内容_Click(object sender, EventArgs e)
        {
            RegCode frm = new RegCode("試験内容");
            frm.Font = this.Font;
            frm.ShowDialog();
        }

        private void buttonコード10_Click(object sender, EventArgs e)
        {
            // This key is 燃焼区分, not the コード10 that appears in the button's name.
            RegCode frm = new RegCode("燃焼区分");
            frm.Font = this.Font;
            frm.ShowDialog();
        }


        private void buttonYoki_Click(object sender, EventArgs e)
        {
            // Only 容器 is passed, although the button caption lists three words.
            RegCode frm = new RegCode("容器");
            frm.Font = this.Font;
            frm.ShowDialog();
        }
    }
}
