/*
 * Loads the option row with id=0 into two checkboxes and two price boxes when the form opens. On
 * save, checkInput must accept both prices before all four values are written back to the same
 * row. Checkbox states are stored as 1 or 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace csLPG
{
    // 原料調整費の設定（Moptions id=0 の genryo_tyosei, tyosei_prn, tyosei_gaku, tyosei_yokoku）
    public class FormGenryoTyosei : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button bntClose;
        private Button buttonSave;
        private CheckBox checkBoxGenryo;
        private CheckBox checkBoxPrn;
        private Label label1;
        private Label label2;
        private TextBox textBoxGaku;
        private TextBox textBoxYokoku;

        public FormGenryoTyosei()
        {
            InitializeComponent();
        }

        private void FormGenryoTyosei_Load(object sender, EventArgs e)
        {
            DbFunc.cmd.CommandText = "select genryo_tyosei,tyosei_prn,tyosei_gaku,tyosei_yokoku from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // If there is no row, the controls keep their defaults; if there are several, the last
            // one read wins.
            while (DbFunc.reader.Read())
            {
                // Any stored value other than 1, including null, leaves the box unchecked.
                checkBoxGenryo.Checked = DbFunc.reader["genryo_tyosei"].ToString() == "1";
                checkBoxPrn.Checked = DbFunc.reader["tyosei_prn"].ToString() == "1";
                // Prices are shown with two decimals, so a stored 1.5 appears as 1.50.
                textBoxGaku.Text = string.Format("{0:F2}", DbFunc.reader["tyosei_gaku"]);
                textBoxYokoku.Text = string.Format("{0:F2}", DbFunc.reader["tyosei_yokoku"]);
            }
            DbFunc.reader.Close();
        }

        // 「閉じる」ボタンクリック
        private void bntClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 入力の確認　問題なければ空文字を返す
        private string checkInput()
        {
            // Both boxes go through double.TryParse under the current culture, and only the first
            // bad box is reported.
            double d;
            if (!double.TryParse(textBoxGaku.Text, out d))
            {
                return "原料調整単価の入力ミスがあります";
            }
            if (!double.TryParse(textBoxYokoku.Text, out d))
            {
                return "来月の原料調整単価の入力ミスがあります";
            }
            return "";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string msg = checkInput();
            // Nothing is written unless both prices parse.
            if (msg != "")
            {
                MessageBox.Show(msg + "\n\n保存できません。");
                return;
            }
            // The prices are parsed again and written out with ToString, so an entry of 1.50 is
            // stored as 1.5.
            DbFunc.cmd.CommandText = "update Moptions set genryo_tyosei=" + (checkBoxGenryo.Checked ? "1" : "0")
                + ",tyosei_prn=" + (checkBoxPrn.Checked ? "1" : "0")
                + ",tyosei_gaku=" + double.Parse(textBoxGaku.Text).ToString()
                + ",tyosei_yokoku=" + double.Parse(textBoxYokoku.Text).ToString() + " where id=0";
            DbFunc.cmd.ExecuteNonQuery();
            // The form closes only after the update has run.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.bntClose = new Button();
            this.buttonSave = new Button();
            this.checkBoxGenryo = new CheckBox();
            this.checkBoxPrn = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBoxGaku = new TextBox();
            this.textBoxYokoku = new TextBox();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new System.Drawing.Point(19, 12);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(120, 34);
            this.bntClose.TabIndex = 10;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new EventHandler(this.bntClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(380, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 34);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // checkBoxGenryo
            // 
            this.checkBoxGenryo.Location = new System.Drawing.Point(19, 65);
            this.checkBoxGenryo.Name = "checkBoxGenryo";
            this.checkBoxGenryo.Size = new System.Drawing.Size(480, 24);
            this.checkBoxGenryo.TabIndex = 0;
            this.checkBoxGenryo.Text = "原料調整費を料金に加算する";
            // 
            // checkBoxPrn
            // 
            this.checkBoxPrn.Location = new System.Drawing.Point(19, 97);
            this.checkBoxPrn.Name = "checkBoxPrn";
            this.checkBoxPrn.Size = new System.Drawing.Size(480, 24);
            this.checkBoxPrn.TabIndex = 1;
            this.checkBoxPrn.Text = "原料調整費を請求書に印字する";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 23);
            this.label1.Text = "原料調整単価（円/m3）";
            // 
            // textBoxGaku
            // 
            this.textBoxGaku.ImeMode = ImeMode.Disable;
            this.textBoxGaku.Location = new System.Drawing.Point(330, 133);
            this.textBoxGaku.Name = "textBoxGaku";
            this.textBoxGaku.Size = new System.Drawing.Size(120, 23);
            this.textBoxGaku.TabIndex = 2;
            this.textBoxGaku.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 23);
            this.label2.Text = "来月の原料調整単価（予告）";
            // 
            // textBoxYokoku
            // 
            this.textBoxYokoku.ImeMode = ImeMode.Disable;
            this.textBoxYokoku.Location = new System.Drawing.Point(330, 165);
            this.textBoxYokoku.Name = "textBoxYokoku";
            this.textBoxYokoku.Size = new System.Drawing.Size(120, 23);
            this.textBoxYokoku.TabIndex = 3;
            this.textBoxYokoku.TextAlign = HorizontalAlignment.Right;
            // 
            // FormGenryoTyosei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 210);
            this.Controls.Add(this.textBoxYokoku);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxGaku);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxPrn);
            this.Controls.Add(this.checkBoxGenryo);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.bntClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormGenryoTyosei";
            this.Text = "原料調整費";
            this.Load += new EventHandler(this.FormGenryoTyosei_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
