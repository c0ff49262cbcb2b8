/*
 * Reads the whole CSV up front and handles each line on its own: parse it, look up koza and
 * amounts, queue one MySubNyukin entry, and execute it before the next line. Lines that fail to
 * parse or have no matching row are reported by their first field in ng. Blank lines are skipped
 * silently.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // CSVファイルから一括入金処理: 1 行に「顧客番号,入金日,入金額」の CSV (シフトJIS) を読み、最新の行 (lastflag=1) に入金する
    // 口座振替の顧客 (koza>0) は振替日・振替額、集金の顧客は集金日・集金額 (MySubNyukin)
    public class FormNyukinFromFileCsv : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label lblMsg;
        private TextBox tBxFile;
        private Button btnExe;
        private Button btnClose;

        public FormNyukinFromFileCsv()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnExe_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tBxFile.Text))
            {
                MessageBox.Show("CSVファイルを指定してください");
                return;
            }
            MySubNyukin sNyukin = new MySubNyukin();
            string ng = "";
            int cnt = 0;
            foreach (string line in File.ReadAllLines(tBxFile.Text, Encoding.GetEncoding("shift_jis")))
            {
                string[] r = line.Split(',');
                int id, gaku;
                DateTime dt;
                // A line needs at least three fields; extra fields are ignored, and each field is
                // trimmed before parsing.
                if (r.Length < 3 || !int.TryParse(r[0].Trim(), out id) || !DateTime.TryParse(r[1].Trim(), out dt) || !int.TryParse(r[2].Trim(), out gaku))
                {
                    // Only non-blank bad lines are reported.
                    if (line.Trim() != "") ng += " " + r[0];
                    continue;
                }
                // Reset for each line so that each ExeSqls call runs only this line's statements.
                sNyukin.InitializeList4exe();
                DbFunc.cmd.CommandText = "select c.koza ,d.差引残 ,d.集金額 ,d.振替額 from cstminfo as c , data as d where c.cstmid=d.cstmid and d.lastflag=1 and c.cstmid>0 and c.cstmid=" + id.ToString();
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                if (DbFunc.reader.Read())
                {
                    // koza "0" means collection; any other text means transfer.
                    string kind = (DbFunc.reader[0].ToString() == "0") ? "syukin" : "koza";
                    int paid = int.Parse(DbFunc.reader[(kind == "koza") ? 3 : 2].ToString());   // 同じ期の入金済の額に足す
                    // Example: 集金額 1000, 差引残 4000 and a CSV amount of 2000 pass 3000 and 5000.
                    sNyukin.MkList4exeAccess(cnt, id.ToString(), paid + gaku, int.Parse(DbFunc.reader[1].ToString()) + paid, dt.ToShortDateString(), kind);
                    cnt++;
                }
                else
                {
                    ng += " " + r[0];
                }
                // Closed on both branches before the next line reuses DbFunc.reader.
                DbFunc.reader.Close();
                sNyukin.ExeSqls();   // 同じ顧客の次の行がこの入金に足せるよう 1 行ずつ保存する
            }
            lblMsg.Text = cnt.ToString() + " 件入金しました。";
            if (ng != "") lblMsg.Text += " 入金できない顧客番号:" + ng;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tBxFile = new System.Windows.Forms.TextBox();
            this.btnExe = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "CSVファイル (顧客番号,入金日,入金額)";
            // tBxFile
            this.tBxFile.Location = new System.Drawing.Point(12, 40);
            this.tBxFile.Size = new System.Drawing.Size(420, 23);
            this.tBxFile.Text = ConfOpt.workdir + "\\nyukin.csv";
            // btnExe
            this.btnExe.Location = new System.Drawing.Point(12, 76);
            this.btnExe.Size = new System.Drawing.Size(120, 30);
            this.btnExe.Text = "一括入金";
            this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(150, 76);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 120);
            // FormNyukinFromFileCsv
            this.ClientSize = new System.Drawing.Size(560, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBxFile);
            this.Controls.Add(this.btnExe);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Name = "FormNyukinFromFileCsv";
            this.Text = "CSVファイルから一括入金処理";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
