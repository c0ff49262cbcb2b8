/*
 * Lays out 38 character keys ten per row, with backspace and clear filling the last two slots of
 * row four, and wider OK and cancel keys below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csRalrotro
{
    //----------------------------------------------------------
    // 画面の英数字キー。押したキーの文字を Mdata に入れて返す
    //----------------------------------------------------------
    public class FormTenKeyAlp : FormTenKey
    {
        public FormTenKeyAlp() : base(true)
        {
            keySize = new Size(54, 50);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            //
            // textBox1
            //
            this.textBox1.Location = new Point(10, 10);
            this.textBox1.Size = new Size(540, 31);
            this.textBox1.ReadOnly = true;
            this.Controls.Add(this.textBox1);
            //
            // 英数字のキー (1 行 10 個)
            //
            string keys = "1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ-.";
            for (int i = 0; i < keys.Length; i++)
            {
                newKey(keys.Substring(i, 1), 10 + (i % 10) * 56, 55 + (i / 10) * 55, new EventHandler(this.buttonNum_Click));
            }
            this.buttonBS = newKey("←", 10 + 8 * 56, 55 + 3 * 55, new EventHandler(this.buttonBS_Click));
            this.buttonClear = newKey("C", 10 + 9 * 56, 55 + 3 * 55, new EventHandler(this.buttonClear_Click));
            this.buttonOK = newKey("決定", 10 + 6 * 56, 55 + 4 * 55, new EventHandler(this.buttonOK_Click));
            this.buttonCancel = newKey("取消", 10 + 8 * 56, 55 + 4 * 55, new EventHandler(this.buttonCancel_Click));
            this.buttonOK.Size = new Size(110, 50);
            this.buttonCancel.Size = new Size(110, 50);
            //
            // FormTenKeyAlp
            //
            this.ClientSize = new Size(570, 340);
            this.Font = new Font("ＭＳ ゴシック", 14F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormTenKeyAlp";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "英数字キー";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
