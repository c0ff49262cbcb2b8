/*
 * Lists the customers whose predicted run-out date falls within ConfOpt.plan_days of the picked
 * date, and prints that list. btnDisp_Click gets its SQL from the virtual planSql, fills dtbl, and
 * copies each row into the grid with the id formatted and the dates cut to ten characters.
 * FormOilPlan changes only planSql and title. Printing reads the grid cells but uses the row count
 * of dtbl as its end, so the two must hold the same rows; pos is the cursor shared between
 * PrintPage calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csLPG
{
    // 配送予測の作成: 基準日から設定の日数 (plan_days) の間にガス切れ予想日が来る顧客を一覧にして印刷する
    public class FormPlan : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnDisp;
        private Button btnPrint;
        private Label label1;
        private Label label2;
        protected DateTimePicker dateTimePicker1;
        protected DataGridView dataGridView1;
        private PrintDocument printDocument1;
        private DataTable dtbl;
        private int pos;
        protected string title = "配送予測";   // 印刷の表題 (灯油は FormOilPlan)

        public FormPlan()
        {
            InitializeComponent();
            label1.Text = string.Format("基準日から {0} 日以内に切れる顧客", ConfOpt.plan_days);
        }

        // d1 から d2 までに切れる顧客を読む SQL (列は 顧客番号, 氏名, 電話, 前回配送日, 切れ予想日 の順)
        protected virtual string planSql(string d1, string d2)
        {
            // Only each customer's record with lastflag=1 is used, and customers whose heisen is
            // not 0 are left out.
            return "select c.cstmid, c.name, c.tel, d.配送日, d.予想日 from cstminfo c, data d " +
                "where c.cstmid=d.cstmid and d.lastflag=1 and c.cstmid>0 and c.heisen=0 " +
                "and d.予想日 between " + DbFunc.dbdate(d1) + " and " + DbFunc.dbdate(d2) + " " + ConfOpt.orderByPlanFmt;
        }

        //表示ボタン
        protected void btnDisp_Click(object sender, EventArgs e)
        {
            string d1 = dateTimePicker1.Value.ToShortDateString();
            // The end date is d1 moved by plan_days through MySub.date_calc; both ends are
            // inclusive in the between.
            string d2 = MySub.date_calc(d1, ConfOpt.plan_days);
            string sql = planSql(d1, d2);
            dtbl = new DataTable();
            DbFunc.createAdapter(sql);
            DbFunc.adpt.Fill(dtbl);

            dataGridView1.Rows.Clear();
            foreach (DataRow r in dtbl.Rows)
            {
                // The previous delivery date may be blank, so it is cut to 10 characters only when
                // it is longer and is shown empty otherwise. The predicted date is always cut, so
                // its text needs at least 10 characters.
                dataGridView1.Rows.Add(string.Format(ConfOpt.cstmidFmt, r["cstmid"]), r["name"], r["tel"],
                    r[3].ToString().Length > 10 ? r[3].ToString().Substring(0, 10) : "",
                    r[4].ToString().Substring(0, 10));
            }
            label2.Text = dtbl.Rows.Count == 0 ? "該当する顧客はありません" : dtbl.Rows.Count + " 件";
            // Print can be pressed only after a display that returned at least one row, so dtbl is
            // set whenever the print handler runs.
            btnPrint.Enabled = dtbl.Rows.Count > 0;
        }

        //印刷ボタン
        private void btnPrint_Click(object sender, EventArgs e)
        {
            pos = 0;
            // The preview consumes the pages and moves pos, so pos is set to 0 again before the
            // real print.
            if (SelectPrintPreviewDialog.preview(printDocument1, 1000, 1.0, true))
            {
                pos = 0;
                printDocument1.Print();   // プリント実行
            }
        }

        //プリント実行部 1ページ50行
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fnt = new Font("ＭＳ ゴシック", 10);
            float y = 40;
            g.DrawString(title + " " + dateTimePicker1.Value.ToShortDateString() + " から " + ConfOpt.plan_days + " 日", fnt, Brushes.Black, 40, y);
            y += 30;
            float[] x = { 40, 120, 360, 480, 580 };
            for (int i = 0; i < 5; i++)
            {
                g.DrawString(dataGridView1.Columns[i].HeaderText, fnt, Brushes.Black, x[i], y);
            }
            y += 20;
            int n = 0;
            // Fifty rows per page, 18 units apart; for example, 120 rows print as pages of 50, 50
            // and 20.
            while (pos < dtbl.Rows.Count && n < 50)
            {
                DataGridViewRow r = dataGridView1.Rows[pos];
                g.DrawString(r.Cells[0].Value.ToString(), fnt, Brushes.Black, 40, y);
                g.DrawString(r.Cells[1].Value.ToString(), fnt, Brushes.Black, 120, y);
                g.DrawString(r.Cells[2].Value.ToString(), fnt, Brushes.Black, 360, y);
                g.DrawString(r.Cells[3].Value.ToString(), fnt, Brushes.Black, 480, y);
                g.DrawString(r.Cells[4].Value.ToString(), fnt, Brushes.Black, 580, y);
                y += 18;
                pos++;
                n++;
            }
            e.HasMorePages = pos < dtbl.Rows.Count;
            // Setting pos back to 0 after the last page makes the next preview or print start
            // again at the first row.
            if (!e.HasMorePages) pos = 0;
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
            this.btnDisp = new Button();
            this.btnPrint = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dataGridView1 = new DataGridView();
            this.printDocument1 = new PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(20, 62);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(180, 23);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(210, 66);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            // 
            // btnDisp
            // 
            this.btnDisp.Location = new System.Drawing.Point(560, 58);
            this.btnDisp.Name = "btnDisp";
            this.btnDisp.Size = new System.Drawing.Size(87, 33);
            this.btnDisp.TabIndex = 3;
            this.btnDisp.Text = "表示";
            this.btnDisp.UseVisualStyleBackColor = true;
            this.btnDisp.Click += new EventHandler(this.btnDisp_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(660, 58);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 33);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 100);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ColumnCount = 5;
            this.dataGridView1.Columns[0].HeaderText = "顧客番号";
            this.dataGridView1.Columns[1].HeaderText = "氏名";
            this.dataGridView1.Columns[1].Width = 170;
            this.dataGridView1.Columns[2].HeaderText = "電話番号";
            this.dataGridView1.Columns[2].Width = 110;
            this.dataGridView1.Columns[3].HeaderText = "前回配送日";
            this.dataGridView1.Columns[3].Width = 120;
            this.dataGridView1.Columns[4].HeaderText = "切れ予想日";
            this.dataGridView1.Columns[4].Width = 120;
            this.dataGridView1.Location = new System.Drawing.Point(20, 130);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(740, 420);
            this.dataGridView1.TabIndex = 6;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // FormPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 570);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnDisp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormPlan";
            this.Text = "配送予測の作成";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
