/*
 * Records a delivery to an apartment building, or overrides its run-out date, writing to both the
 * syugo row and the latest data row whose cstmid equals the building ID. A building must first be
 * loaded with the read button, which stores its info in si and its ID in syugoID, and save refuses
 * to run while syugoID is empty. In delivery mode, save takes the consumption since the previous
 * delivery, works out a daily average and projects the next run-out date from the remaining
 * consumer-side volume. In "henko" mode it only writes the date the user typed.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // 集合住宅の配送後の整理 ("haiso") / 集合住宅の切れ予想日の修正 ("henko")
    // 配送後: 前回配送日からの日数と消費量で日平均を出し、消費側残量から次の切れ予想日を求める (FormHaiso と同じ計算)
    public class FormSyugoHaiso : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnRead;
        private Button btnSave;
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lInfo;
        private Label lMsg;
        private TextBox tBxHdate;
        private TextBox tBxSyohi;
        private TextBox tBxRoDate;
        /// <summary>
        /// Any value other than "henko" selects the delivery behaviour, both in the constructor and
        /// in btnSave_Click.
        /// </summary>
        private string mode;
        /// <summary>
        /// Empty means nothing is loaded; it is set only after a successful read and cleared after
        /// a delivery save.
        /// </summary>
        private string syugoID = "";
        private MySub.syugoinfo si;

        public FormSyugoHaiso(string mode)
        {
            InitializeComponent();
            this.mode = mode;
            // In henko mode only the run-out date can be edited; in delivery mode that date is
            // computed, so its box is read-only.
            if (mode == "henko")
            {
                this.Text = "集合住宅の切れ予想日の修正";
                tBxHdate.Enabled = false;
                tBxSyohi.Enabled = false;
            }
            else
            {
                tBxRoDate.ReadOnly = true;
            }
        }

        private void FormSyugoHaiso_Load(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            DbFunc.cmd.CommandText = "select syugoID,name from syugo where syugoID > 0 order by syugoID";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // btnRead_Click takes the text before the first ':' as the building ID, so each
                // entry has to begin with the number.
                comboBox1.Items.Add(string.Format(ConfOpt.numNameFmt, DbFunc.reader[0], DbFunc.reader[1]));
            }
            DbFunc.reader.Close();
        }

        //読込ボタン
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Cleared first so that a failed read blocks save instead of leaving it pointed at the
            // previously loaded building.
            syugoID = "";
            int id;
            if (!int.TryParse(comboBox1.Text.Split(':')[0], out id))
            {
                lMsg.Text = "集合住宅を選んでください";
                return;
            }
            si = MySub.get_syugo_info(id.ToString());
            // A syugoID of 0 in the returned info is treated as not found.
            if (si.syugoID == 0)
            {
                lMsg.Text = id + " は存在しません";
                return;
            }
            syugoID = id.ToString();
            lInfo.Text = string.Format("前回配送日 {0}　切れ予想日 {1}　消費側残量 {2:F1}", si.hdate, si.rodate, si.syohiVol);
            // The delivery date defaults to today and the consumption to blank, while the run-out
            // box shows the stored date.
            tBxHdate.Text = DateTime.Today.ToShortDateString();
            tBxSyohi.Text = "";
            tBxRoDate.Text = si.rodate;
            lMsg.Text = "";
        }

        //保存ボタン
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (syugoID == "")
            {
                lMsg.Text = "集合住宅を読み込んでください";
                return;
            }
            DateTime hdate, rodate;
            if (mode == "henko")
            {
                if (!DateTime.TryParse(tBxRoDate.Text, out rodate))
                {
                    lMsg.Text = "切れ予想日が正しくありません";
                    return;
                }
                // Both tables get the same date, and syugoID is kept, so the date can be changed
                // again without reading again.
                string ro = DbFunc.dbdate(rodate.ToShortDateString());
                DbFunc.cmd.CommandText = "update syugo set rodate=" + ro + " where syugoID=" + syugoID;
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = "update data set 予想日=" + ro + " where lastflag=1 and cstmid=" + syugoID;
                DbFunc.cmd.ExecuteNonQuery();
                lMsg.Text = "切れ予想日を " + rodate.ToShortDateString() + " に変更しました";
                return;
            }

            double syohi;
            if (!DateTime.TryParse(tBxHdate.Text, out hdate))
            {
                lMsg.Text = "配送日が正しくありません";
                return;
            }
            if (!double.TryParse(tBxSyohi.Text, out syohi) || syohi < 0)
            {
                lMsg.Text = "消費量が正しくありません";
                return;
            }
            // Days since the previous delivery held in si. Zero or negative is rejected, which
            // also keeps the division below from dividing by zero.
            int days = MySub.date_diff(hdate.ToShortDateString(), si.hdate);
            if (days <= 0)
            {
                lMsg.Text = "配送日が前回配送日 " + si.hdate + " より後ではありません";
                return;
            }
            // Example: 30 used over 10 days gives avg 3.000, and with syohiVol 45 the next date is
            // 45 / 3 = 15 days after the delivery date. The (int) cast drops fractions, so 45 /
            // 3.5 gives 12 days.
            double avg = MySub.ToHalfAdjust(syohi / days, 3);
            // A result of exactly 0, for example with consumption 0, becomes 0.01 so that syohiVol
            // / avg stays finite.
            if (avg == 0.0) avg = 0.01;
            string plandate = MySub.date_calc(hdate.ToShortDateString(), (int)(si.syohiVol / avg));
            tBxRoDate.Text = plandate;

            string hd = DbFunc.dbdate(hdate.ToShortDateString());
            // guess holds the 30-day figure, e.g. avg 3.0 is saved as 90.0.
            DbFunc.cmd.CommandText = string.Format("update syugo set hdate={0}, rodate={1}, guess={2:F1} where syugoID={3}",
                hd, DbFunc.dbdate(plandate), avg * 30, syugoID);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = string.Format("update data set 配送日={0}, 消費量={1:F1}, 予想日={2}, 平均={3:F3} where lastflag=1 and cstmid={4}",
                hd, syohi, DbFunc.dbdate(plandate), avg, syugoID);
            DbFunc.cmd.ExecuteNonQuery();
            lMsg.Text = string.Format("{0}日間 日平均 {1:F3}　次の切れ予想日 {2} を保存しました", days, avg, plandate);
            // Cleared because si.hdate is now stale, and a second save without reading again would
            // measure from the old delivery date.
            syugoID = "";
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
            this.btnRead = new Button();
            this.btnSave = new Button();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lInfo = new Label();
            this.lMsg = new Label();
            this.tBxHdate = new TextBox();
            this.tBxSyohi = new TextBox();
            this.tBxRoDate = new TextBox();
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
            this.label1.Location = new System.Drawing.Point(20, 70);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "集合住宅";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(140, 66);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(300, 24);
            this.comboBox1.TabIndex = 1;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(460, 62);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(87, 33);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // lInfo
            // 
            this.lInfo.AutoSize = true;
            this.lInfo.Location = new System.Drawing.Point(20, 110);
            this.lInfo.Name = "lInfo";
            this.lInfo.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 150);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "配送日";
            // 
            // tBxHdate
            // 
            this.tBxHdate.ImeMode = ImeMode.Disable;
            this.tBxHdate.Location = new System.Drawing.Point(140, 146);
            this.tBxHdate.Name = "tBxHdate";
            this.tBxHdate.Size = new System.Drawing.Size(120, 23);
            this.tBxHdate.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 185);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "消費量";
            // 
            // tBxSyohi
            // 
            this.tBxSyohi.ImeMode = ImeMode.Disable;
            this.tBxSyohi.Location = new System.Drawing.Point(140, 181);
            this.tBxSyohi.Name = "tBxSyohi";
            this.tBxSyohi.Size = new System.Drawing.Size(120, 23);
            this.tBxSyohi.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 220);
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            this.label4.Text = "切れ予想日";
            // 
            // tBxRoDate
            // 
            this.tBxRoDate.ImeMode = ImeMode.Disable;
            this.tBxRoDate.Location = new System.Drawing.Point(140, 216);
            this.tBxRoDate.Name = "tBxRoDate";
            this.tBxRoDate.Size = new System.Drawing.Size(120, 23);
            this.tBxRoDate.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(300, 212);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 33);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lMsg
            // 
            this.lMsg.AutoSize = true;
            this.lMsg.Location = new System.Drawing.Point(20, 260);
            this.lMsg.Name = "lMsg";
            this.lMsg.TabIndex = 11;
            // 
            // FormSyugoHaiso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.lMsg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tBxRoDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tBxSyohi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBxHdate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lInfo);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormSyugoHaiso";
            this.Text = "集合住宅の配送後の整理";
            this.Load += new EventHandler(this.FormSyugoHaiso_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
