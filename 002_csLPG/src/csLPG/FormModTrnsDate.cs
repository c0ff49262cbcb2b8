/*
 * Replaces one 振替日 with another in both the data and Mginko tables, using two updates keyed only
 * on the old date, then calls ConfOpt.confBanks. The count in the message comes from the data
 * update alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 振替日訂正: 間違えた振替日を、その振替日を持つ行 (data.振替日、Mginko.振替日) で正しい日に直す
    public class FormModTrnsDate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lblMsg;
        private TextBox tBxOld;
        private TextBox tBxNew;
        private Button btnExe;
        private Button btnClose;

        public FormModTrnsDate()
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
            DateTime dOld, dNew;
            // Both dates must parse, or nothing is updated.
            if (!DateTime.TryParse(tBxOld.Text, out dOld) || !DateTime.TryParse(tBxNew.Text, out dNew))
            {
                lblMsg.Text = "日付を 2024/06/27 の形で入力してください";
                return;
            }
            // Dates are converted with ToShortDateString before DbFunc.dbdate, so any time part
            // typed by the user is dropped.
            DbFunc.cmd.CommandText = "update data set 振替日=" + DbFunc.dbdate(dNew.ToShortDateString()) + " where 振替日=" + DbFunc.dbdate(dOld.ToShortDateString());
            int n = DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = "update Mginko set 振替日=" + DbFunc.dbdate(dNew.ToShortDateString()) + " where 振替日=" + DbFunc.dbdate(dOld.ToShortDateString());
            DbFunc.cmd.ExecuteNonQuery();
            // Called only after both tables have been updated.
            ConfOpt.confBanks();
            lblMsg.Text = n.ToString() + " 件訂正しました。";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tBxOld = new System.Windows.Forms.TextBox();
            this.tBxNew = new System.Windows.Forms.TextBox();
            this.btnExe = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "誤った振替日";
            // tBxOld
            this.tBxOld.Location = new System.Drawing.Point(140, 12);
            this.tBxOld.Size = new System.Drawing.Size(120, 23);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "正しい振替日";
            // tBxNew
            this.tBxNew.Location = new System.Drawing.Point(140, 42);
            this.tBxNew.Size = new System.Drawing.Size(120, 23);
            // btnExe
            this.btnExe.Location = new System.Drawing.Point(140, 76);
            this.btnExe.Size = new System.Drawing.Size(90, 30);
            this.btnExe.Text = "訂正";
            this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(240, 76);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 118);
            // FormModTrnsDate
            this.ClientSize = new System.Drawing.Size(440, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBxOld);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBxNew);
            this.Controls.Add(this.btnExe);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Name = "FormModTrnsDate";
            this.Text = "振替日訂正";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
