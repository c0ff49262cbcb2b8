using System;
using System.Drawing;
using System.Windows.Forms;

namespace csRalrotro
{
    //----------------------------------------------------------
    // 画面の英数字キー。押したキーの文字を Mdata に入れて返す
    //----------------------------------------------------------
    public class FormTenKeyAlp : Form
    {
        private string orgData = "";

        private TextBox textBox1;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonClear;
        private Button buttonBS;

        public FormTenKeyAlp()
        {
            InitializeComponent();
        }

        // 入出力のデータ
        public string Mdata
        {
            set { orgData = value ?? ""; textBox1.Text = orgData; }
            get { return textBox1.Text; }
        }

        // 英数字のキー
        private void buttonKey_Click(object sender, EventArgs e)
        {
            textBox1.Text += ((Button)sender).Text;
        }

        private void buttonBS_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Length > 0)
            {
                textBox1.Text = textBox1.Text.Substring(0, textBox1.Text.Length - 1);
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBox1.Text = "";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 取消は元のデータに戻す
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            textBox1.Text = orgData;
            Close();
        }

        private Button newKey(string text, int x, int y, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(x, y);
            b.Size = new Size(54, 50);
            b.TabStop = false;
            b.Click += click;
            this.Controls.Add(b);
            return b;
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
                newKey(keys.Substring(i, 1), 10 + (i % 10) * 56, 55 + (i / 10) * 55, new EventHandler(this.buttonKey_Click));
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
