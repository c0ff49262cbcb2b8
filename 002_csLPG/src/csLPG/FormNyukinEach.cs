/*
 * Records one customer's payment in two steps. Return in the customer box loads the latest row and
 * stores cstm, koza, zan and paid. The save button then hands these, with the typed date and
 * amount, to MySubNyukin as one statement list. A successful save clears cstm, so the same lookup
 * cannot be saved twice without pressing Return again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 入金処理（顧客別）: 一人の顧客の入金を最新の行 (lastflag=1) に記録する (同じ期の入金済の額に足す)。差引残・入金予定額は入金額だけ減る
    // 口座振替の顧客 (koza>0) は振替日・振替額、集金の顧客は集金日・集金額 (MySubNyukin)
    public class FormNyukinEach : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblCstm;
        private Label lblMsg;
        private TextBox tBxCstm;
        private TextBox tBxDate;
        private TextBox tBxGaku;
        private Button btnSave;
        private Button btnClose;
        private string cstm = "";
        /// <summary>
        /// 差引残 of the loaded row.
        /// </summary>
        private int zan;
        /// <summary>
        /// Bank index, 0 for collection customers; it also indexes ConfOpt.banks for the display.
        /// </summary>
        private int koza;
        /// <summary>
        /// Amount already recorded this period, taken from 振替額 or 集金額 depending on koza.
        /// </summary>
        private int paid;

        public FormNyukinEach()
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

        private void tBxCstm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            cstm = "";
            lblCstm.Text = "";
            lblMsg.Text = "";
            int id;
            int.TryParse(tBxCstm.Text, out id);
            DbFunc.cmd.CommandText = "select c.name ,c.koza ,d.検針日 ,d.差引残 ,d.nyukin_plan ,d.集金額 ,d.振替額 from cstminfo as c , data as d where c.cstmid=d.cstmid and d.lastflag=1 and c.cstmid=" + id.ToString();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            if (id > 0 && DbFunc.reader.Read())
            {
                cstm = id.ToString();
                // Unlike the other fields, this uses int.Parse, which throws if koza is empty or
                // non-numeric.
                koza = int.Parse(DbFunc.reader[1].ToString());
                int.TryParse(DbFunc.reader[3].ToString(), out zan);
                // Column 6 (振替額) for bank customers, column 5 (集金額) otherwise.
                int.TryParse(DbFunc.reader[(koza > 0) ? 6 : 5].ToString(), out paid);
                lblCstm.Text = DbFunc.reader[0].ToString() + "  (" + ConfOpt.banks[koza].bank_name + ")  今期の入金済 " + paid.ToString() + "円\r\n検針日 " + ((DateTime)DbFunc.reader[2]).ToShortDateString()
                    + "  差引残 " + zan.ToString() + "円  入金予定額 " + DbFunc.reader[4].ToString() + "円";
                // The amount defaults to nyukin_plan.
                tBxGaku.Text = DbFunc.reader[4].ToString();
                tBxDate.Focus();
            }
            else
            {
                lblMsg.Text = "顧客番号 " + tBxCstm.Text + " の検針データがありません";
            }
            DbFunc.reader.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int gaku;
            DateTime dt;
            if (cstm == "" || !int.TryParse(tBxGaku.Text, out gaku) || !DateTime.TryParse(tBxDate.Text, out dt))
            {
                lblMsg.Text = "顧客番号・入金日・入金額を入力してください";
                return;
            }
            MySubNyukin sNyukin = new MySubNyukin();
            sNyukin.InitializeList4exe();
            // Example: paid 3000, zan 5000 and gaku 2000 pass 5000 as the new total and 8000 as
            // the second amount.
            sNyukin.MkList4exeAccess(0, cstm, paid + gaku, zan + paid, dt.ToShortDateString(), (koza > 0) ? "koza" : "syukin");
            // On false, cstm and the inputs are kept so the user can retry.
            if (sNyukin.ExeSqls())
            {
                // Computed locally as zan - gaku (for example 5000 - 2000 = 3000), not read back
                // from the database.
                lblMsg.Text = "入金しました。差引残 " + (zan - gaku).ToString() + "円";
                cstm = "";
                tBxCstm.Focus();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCstm = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tBxCstm = new System.Windows.Forms.TextBox();
            this.tBxDate = new System.Windows.Forms.TextBox();
            this.tBxGaku = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "顧客番号";
            // tBxCstm
            this.tBxCstm.Location = new System.Drawing.Point(110, 12);
            this.tBxCstm.Size = new System.Drawing.Size(100, 23);
            this.tBxCstm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm_KeyDown);
            // lblCstm
            this.lblCstm.AutoSize = true;
            this.lblCstm.Location = new System.Drawing.Point(12, 45);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Text = "入金日";
            // tBxDate
            this.tBxDate.Location = new System.Drawing.Point(110, 92);
            this.tBxDate.Size = new System.Drawing.Size(120, 23);
            this.tBxDate.Text = DateTime.Today.ToShortDateString();
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 125);
            this.label3.Text = "入金額";
            // tBxGaku
            this.tBxGaku.Location = new System.Drawing.Point(110, 122);
            this.tBxGaku.Size = new System.Drawing.Size(120, 23);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(110, 160);
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.Text = "入金";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(220, 160);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 205);
            // FormNyukinEach
            this.ClientSize = new System.Drawing.Size(560, 240);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBxCstm);
            this.Controls.Add(this.lblCstm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBxDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBxGaku);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Name = "FormNyukinEach";
            this.Text = "入金処理（顧客別）";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
