/*
 * Imports customers from a Shift_JIS CSV file whose first line is a heading. Each data row needs
 * at least eight comma-separated fields and a positive customer number that is not yet in
 * cstminfo; any other row is listed with its line number and skipped. A valid row is first created
 * through FormCstmReg.insertCstm, and an update then fills the remaining columns, with the
 * transfer column looked up as a bank id by name. After the loop the customer count is refreshed
 * and the number of imported rows is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace csLPG
{
    // CSV ファイルより顧客の取込
    // 顧客リストの CSV (No.,備考,氏名,電話番号,本数,振替,郵便番号,住所,閉栓) を 顧客の新規登録 と同じ行 (cstminfo, otheritem, yobi, data) に登録する
    public class FormImport : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnFile;
        private Button btnImport;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private ListBox listBox1;

        public FormImport()
        {
            InitializeComponent();
            // The default path is under the work directory; btnFile_Click can replace it.
            textBox1.Text = ConfOpt.workdir + "\\csv\\顧客リスト.csv";
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CSV ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            if (!File.Exists(textBox1.Text))
            {
                label2.Text = "ファイルがありません";
                return;
            }
            string[] lines = File.ReadAllLines(textBox1.Text, System.Text.Encoding.GetEncoding("Shift_JIS"));
            int cnt = 0;
            // 1 行目は見出し
            for (int i = 1; i < lines.Length; i++)
            {
                // Fields are split on every comma; only the name field has surrounding double
                // quotes trimmed, at the insertCstm call.
                string[] s = lines[i].Split(',');
                int cstmid;
                if (s.Length < 8 || !int.TryParse(s[0], out cstmid) || cstmid <= 0)
                {
                    listBox1.Items.Add(String.Format("{0}行目 : 顧客番号がありません", i + 1));
                    continue;
                }
                DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid=" + cstmid;
                if (int.Parse(DbFunc.cmd.ExecuteScalar().ToString()) > 0)
                {
                    listBox1.Items.Add(String.Format("{0}行目 : 顧客番号 {1} は登録済みです", i + 1, cstmid));
                    continue;
                }
                // On the trial license this stops the whole loop once more than 50 customers
                // exist; rows already imported stay imported.
                if (!LicenseCheck.ok && LicenseCheck.getCstms() > 50)
                {
                    MessageBox.Show("体験版では、50人以上の登録はできません。");
                    break;
                }
                int bomb;
                // A count that does not parse leaves bomb at 0, because TryParse sets its out
                // value to 0 on failure.
                int.TryParse(s[4], out bomb);
                int koza = 0;
                // koza stays 0 when no bank has this exact name.
                DbFunc.cmd.CommandText = "select id from Mginko where 銀行名='" + s[5].Replace("'", "''") + "'";
                object o = DbFunc.cmd.ExecuteScalar();
                if (o != null && o != DBNull.Value) { koza = int.Parse(o.ToString()); }
                // The ninth field is optional; heisen is 1 only when it reads 閉栓.
                int heisen = (s.Length > 8 && s[8].Trim() == "閉栓") ? 1 : 0;
                // The address field goes to addr12 or addr3 depending on ConfOpt.jzip.
                string addrCol = ConfOpt.jzip ? "addr12" : "addr3";

                // The row must exist before the update below, which matches on cstmid.
                FormCstmReg.insertCstm(cstmid.ToString(), s[2].Trim('"'), "0");
                DbFunc.cmd.CommandText = String.Format(
                    "update cstminfo set posCode='{2}',tel='{3}',bomb={4},koza={5},jzip='{6}',{0}='{7}',heisen={8} where cstmid={1}",
                    addrCol, cstmid, s[1].Replace("'", "''"),
                    s[3].Replace("'", "''"), bomb, koza, s[6].Replace("'", "''"), s[7].Replace("'", "''"), heisen);
                DbFunc.cmd.ExecuteNonQuery();
                cnt++;
            }
            // Runs once after all rows, so the count includes every new customer.
            ConfOpt.confNumCstm();
            label2.Text = String.Format("{0} 件の顧客を取り込みました", cnt);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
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
            this.btnClose = new Button();
            this.btnFile = new Button();
            this.btnImport = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.listBox1 = new ListBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 33);
            this.btnClose.TabIndex = 70;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 65);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "CSV ファイル";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(140, 62);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(400, 23);
            this.textBox1.TabIndex = 2;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(550, 58);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(80, 30);
            this.btnFile.TabIndex = 3;
            this.btnFile.Text = "参照";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new EventHandler(this.btnFile_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(530, 100);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 33);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "取込";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 108);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(20, 145);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(610, 200);
            this.listBox1.TabIndex = 6;
            // 
            // FormImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 370);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormImport";
            this.Text = "CSV ファイルより取込";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
