/*
 * On-screen number pad: the key buttons append their captions to a read-only text box. Mdata loads
 * the starting value and returns the final text, and Cancel puts the starting value back before
 * closing. The decimal-point key starts disabled and is enabled only by the mode constructor with
 * "float"; in the shown code, other modes behave alike.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csRalrotro
{
    //----------------------------------------------------------
    // 画面のテンキー。押したキーの数字を Mdata に入れて返す
    // "int" は整数、"float" は小数点も使える、指定なしは数字だけ
    //----------------------------------------------------------
    public class FormTenKey : Form
    {
        private string mode = "";
        protected string orgData = "";
        protected Size keySize = new Size(70, 60);

        protected TextBox textBox1;
        protected Button buttonOK;
        protected Button buttonCancel;
        protected Button buttonClear;
        protected Button buttonBS;
        private Button buttonDot;

        public FormTenKey()
        {
            InitializeComponent();
        }
        // 英数字キー (FormTenKeyAlp) は自分でキーを並べる
        protected FormTenKey(bool ownKeys)
        {
        }
        public FormTenKey(string mode) : this()
        {
            this.mode = mode;
            buttonDot.Enabled = (mode == "float");
        }

        // 入出力のデータ
        public string Mdata
        {
            // A null value is stored as "", which is also what Cancel later restores.
            set { orgData = value ?? ""; textBox1.Text = orgData; }
            get { return textBox1.Text; }
        }

        // 数字 (英数字) のキー
        protected void buttonNum_Click(object sender, EventArgs e)
        {
            textBox1.Text += ((Button)sender).Text;
        }

        // 小数点は一つだけ
        private void buttonDot_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.IndexOf('.') < 0)
            {
                textBox1.Text += ".";
            }
        }

        protected void buttonBS_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Length > 0)
            {
                textBox1.Text = textBox1.Text.Substring(0, textBox1.Text.Length - 1);
            }
        }

        protected void buttonClear_Click(object sender, EventArgs e)
        {
            textBox1.Text = "";
        }

        protected void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 取消は元のデータに戻す
        protected void buttonCancel_Click(object sender, EventArgs e)
        {
            textBox1.Text = orgData;
            Close();
        }

        protected Button newKey(string text, int x, int y, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(x, y);
            b.Size = keySize;
            // Keys are skipped by the Tab key.
            b.TabStop = false;
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// The nine digit keys sit on a grid set by their index: column i % 3 steps 80 across and
        /// row i / 3 steps 70 down, so "5" (i = 4) lands at (90, 130).
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            //
            // textBox1
            //
            this.textBox1.Location = new Point(10, 10);
            this.textBox1.Size = new Size(300, 31);
            this.textBox1.ReadOnly = true;
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            this.Controls.Add(this.textBox1);
            //
            // 数字のキー (7 8 9 / 4 5 6 / 1 2 3 / 0 .)
            //
            string[] nums = { "7", "8", "9", "4", "5", "6", "1", "2", "3" };
            for (int i = 0; i < nums.Length; i++)
            {
                newKey(nums[i], 10 + (i % 3) * 80, 60 + (i / 3) * 70, new EventHandler(this.buttonNum_Click));
            }
            newKey("0", 10, 270, new EventHandler(this.buttonNum_Click));
            this.buttonDot = newKey(".", 90, 270, new EventHandler(this.buttonDot_Click));
            this.buttonBS = newKey("←", 250, 60, new EventHandler(this.buttonBS_Click));
            this.buttonClear = newKey("C", 250, 130, new EventHandler(this.buttonClear_Click));
            this.buttonOK = newKey("決定", 170, 270, new EventHandler(this.buttonOK_Click));
            this.buttonCancel = newKey("取消", 250, 270, new EventHandler(this.buttonCancel_Click));
            this.buttonDot.Enabled = false;
            //
            // FormTenKey
            //
            this.ClientSize = new Size(330, 340);
            this.Font = new Font("ＭＳ ゴシック", 14F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormTenKey";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "テンキー";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
