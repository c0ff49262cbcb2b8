/*
 * Loads a customer's latest data row by number, lets the user edit five amounts in text boxes, and
 * writes them back. Pressing Return in the customer box fills tBxs and sets cstm and othSum. The
 * save button needs both, so it does nothing until a lookup has succeeded. It then moves 差引残 by
 * the change in the sum of the four その他 fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 入金予定額、その他の変更: 顧客の最新の行 (lastflag=1) の入金予定額 (nyukin_plan) とその他 1-4 (oth1-4) を直す
    // その他を変えたときは差引残 (前月残+料金+その他-集金額-振替額) もその差だけ変える
    public class FormModRyokin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label lblCstm;
        private Label lblMsg;
        /// <summary>
        /// Index 0 is 入金予定額 and indexes 1-4 are その他1-4, matching columns 1-5 of the lookup query.
        /// </summary>
        private Label[] lbls = new Label[5];
        private TextBox[] tBxs = new TextBox[5];
        private TextBox tBxCstm;
        private Button btnSave;
        private Button btnClose;
        /// <summary>
        /// Customer number of the loaded row; empty means no lookup has succeeded, and save then
        /// returns without writing.
        /// </summary>
        private string cstm = "";
        /// <summary>
        /// Sum of oth1-4 as last loaded or saved, used to work out how far 差引残 must move.
        /// </summary>
        private int othSum;

        public FormModRyokin()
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
            // Cleared first so that a failed lookup leaves nothing that save could write to the
            // previous customer.
            cstm = "";
            lblCstm.Text = "";
            lblMsg.Text = "";
            int id;
            // Non-numeric input leaves id at 0, which the id > 0 check below rejects even if a row
            // matches.
            int.TryParse(tBxCstm.Text, out id);
            DbFunc.cmd.CommandText = "select c.name ,d.nyukin_plan ,d.oth1 ,d.oth2 ,d.oth3 ,d.oth4 ,d.差引残 from cstminfo as c , data as d where c.cstmid=d.cstmid and d.lastflag=1 and c.cstmid=" + id.ToString();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            if (id > 0 && DbFunc.reader.Read())
            {
                cstm = id.ToString();
                lblCstm.Text = DbFunc.reader[0].ToString() + "  差引残 " + DbFunc.reader[6].ToString() + "円";
                othSum = 0;
                // Reader columns 1-5 go to tBxs 0-4; only columns 2-5 (oth1-4) count toward
                // othSum, and a value that fails to parse adds 0.
                for (int i = 0; i < 5; i++)
                {
                    tBxs[i].Text = DbFunc.reader[i + 1].ToString();
                    int o;
                    int.TryParse(DbFunc.reader[i + 1].ToString(), out o);
                    if (i > 0) othSum += o;
                }
            }
            else
            {
                lblMsg.Text = "顧客番号 " + tBxCstm.Text + " の検針データがありません";
            }
            DbFunc.reader.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int[] v = new int[5];
            for (int i = 0; i < 5; i++)
            {
                // All five boxes must parse before anything is written.
                if (!int.TryParse(tBxs[i].Text, out v[i]))
                {
                    lblMsg.Text = "金額は数字で入力してください";
                    return;
                }
            }
            if (cstm == "") return;
            // Example: oth1-4 loaded as 100,0,0,0 gives othSum 100; entering 100,50,0,0 gives diff
            // 50, so 差引残 rises by 50.
            int diff = v[1] + v[2] + v[3] + v[4] - othSum;
            DbFunc.cmd.CommandText = "update data set nyukin_plan=" + v[0] + ",oth1=" + v[1] + ",oth2=" + v[2] + ",oth3=" + v[3] + ",oth4=" + v[4]
                + ",差引残=差引残+" + diff + " where lastflag=1 and cstmid=" + cstm;
            DbFunc.cmd.ExecuteNonQuery();
            // Keeps othSum equal to the saved sum, so a second save without reloading adds only
            // the new change.
            othSum += diff;
            lblMsg.Text = "変更しました。";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblCstm = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tBxCstm = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "顧客番号";
            // tBxCstm
            this.tBxCstm.Location = new System.Drawing.Point(140, 12);
            this.tBxCstm.Size = new System.Drawing.Size(100, 23);
            this.tBxCstm.TabIndex = 0;
            this.tBxCstm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm_KeyDown);
            // lblCstm
            this.lblCstm.AutoSize = true;
            this.lblCstm.Location = new System.Drawing.Point(12, 45);
            // 入金予定額、その他1-4
            for (int i = 0; i < 5; i++)
            {
                this.lbls[i] = new System.Windows.Forms.Label();
                this.lbls[i].AutoSize = true;
                this.lbls[i].Location = new System.Drawing.Point(12, 78 + 30 * i);
                this.lbls[i].Text = (i == 0) ? "入金予定額" : "その他" + i.ToString() + " " + ConfOpt.oth4item[i];
                this.tBxs[i] = new System.Windows.Forms.TextBox();
                this.tBxs[i].Location = new System.Drawing.Point(140, 75 + 30 * i);
                this.tBxs[i].Size = new System.Drawing.Size(100, 23);
                this.Controls.Add(this.lbls[i]);
                this.Controls.Add(this.tBxs[i]);
            }
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(140, 230);
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.Text = "変更";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(240, 230);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 272);
            // FormModRyokin
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBxCstm);
            this.Controls.Add(this.lblCstm);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Name = "FormModRyokin";
            this.Text = "入金予定額、その他の変更";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
