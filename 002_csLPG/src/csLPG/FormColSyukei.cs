/*
 * Totals collections per day between two dates and prints the result. 集計 reads data rows with
 * cstmid above 0 and a nonzero 集金額 within the range, grouped by 集金日. It fills an unbound grid with
 * one row per day and puts the overall count and sum into lblMsg. Printing walks the grid 50 rows
 * per page, using the shared cursor pos, which is reset before preview, before printing and at
 * BeginPrint.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csLPG
{
    // 集金の集計: 期間内の集金 (data の 集金日/集金額) を集金日ごとに合計して印刷する
    // (集金した担当者を記録する列はどこにもないので、日別の集計だけ)
    public class FormColSyukei : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lblMsg;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button btnDisp;
        private Button btnPrnt;
        private Button btnClose;
        private DataGridView dataGridView1;
        private PrintDocument printDocument1;
        /// <summary>
        /// Index of the next grid row to print. It carries across PrintPage calls so each page
        /// resumes where the last one stopped.
        /// </summary>
        private int pos;

        public FormColSyukei()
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

        private void FormColSyukei_Load(object sender, EventArgs e)
        {
            // The range defaults to the first day of the current month up to today.
            dateTimePicker1.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dateTimePicker2.Value = DateTime.Today;
        }

        private void btnDisp_Click(object sender, EventArgs e)
        {
            int cnt = 0;
            int total = 0;
            dataGridView1.Rows.Clear();
            // between includes both end days, and negative amounts count because only 0 is
            // excluded. Each result row is a day, its row count and its summed amount.
            DbFunc.cmd.CommandText = "select 集金日 ,count(*) ,sum(集金額) from data where cstmid>0 and 集金額<>0 and 集金日 between " + DbFunc.dbdate(dateTimePicker1.Value.ToShortDateString()) + " and " + DbFunc.dbdate(dateTimePicker2.Value.ToShortDateString()) + " group by 集金日 order by 集金日";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                dataGridView1.Rows.Add(new object[] { ((DateTime)DbFunc.reader[0]).ToShortDateString(), DbFunc.reader[1].ToString(), DbFunc.reader[2].ToString() });
                // Running totals across the days. For example, one day with 3 rows summing 12000
                // and another with 2 rows summing 8000 give 5 件 and 20000 円.
                cnt += int.Parse(DbFunc.reader[1].ToString());
                total += int.Parse(DbFunc.reader[2].ToString());
            }
            // The reader is closed so the shared DbFunc command and connection can run the next
            // query.
            DbFunc.reader.Close();
            // This text is also the header on every printed page. A printout therefore reflects
            // the last 集計 click, even if the pickers have changed since.
            lblMsg.Text = string.Format("{0} ～ {1}　集金 {2} 件　合計 {3} 円", dateTimePicker1.Value.ToShortDateString(), dateTimePicker2.Value.ToShortDateString(), cnt, total);
        }

        private void btnPrnt_Click(object sender, EventArgs e)
        {
            // Previewing runs PrintPage and advances pos. It is reset again before the real Print
            // so printing starts from the first row.
            pos = 0;
            if (SelectPrintPreviewDialog.preview(printDocument1, 900, 0, false))
            {
                pos = 0;
                printDocument1.Print();
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            pos = 0;
        }

        // 1 ページ 50 行
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The title is drawn at y 40 and the column header at 65. Rows then go 18 apart
            // starting at 83, so the 50th row lands at 83 + 49 × 18 = 965.
            Font font = new Font("ＭＳ ゴシック", 9f);
            float y = 40f;
            e.Graphics.DrawString("集金の集計　　" + lblMsg.Text, font, Brushes.Black, 20f, y);
            y += 25f;
            e.Graphics.DrawString("集金日　　　　　件数　　　　集金額", font, Brushes.Black, 20f, y);
            int line = 0;
            while (pos < dataGridView1.Rows.Count && line < 50)
            {
                y += 18f;
                DataGridViewRow r = dataGridView1.Rows[pos];
                e.Graphics.DrawString(r.Cells[0].Value.ToString(), font, Brushes.Black, 20f, y);
                // The counts are left-padded to 5 characters and the amounts to 9, so the numbers
                // line up right-aligned in the fixed-width font.
                e.Graphics.DrawString(r.Cells[1].Value.ToString().PadLeft(5), font, Brushes.Black, 120f, y);
                e.Graphics.DrawString(r.Cells[2].Value.ToString().PadLeft(9), font, Brushes.Black, 180f, y);
                pos++;
                line++;
            }
            // Another page is requested while rows remain. For example, 120 rows print as pages of
            // 50, 50 and 20.
            e.HasMorePages = (pos < dataGridView1.Rows.Count);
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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btnDisp = new System.Windows.Forms.Button();
            this.btnPrnt = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "集金日";
            // dateTimePicker1
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(70, 11);
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 23);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 15);
            this.label2.Text = "～";
            // dateTimePicker2
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(222, 11);
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 23);
            // btnDisp
            this.btnDisp.Location = new System.Drawing.Point(360, 8);
            this.btnDisp.Size = new System.Drawing.Size(90, 30);
            this.btnDisp.Text = "集計";
            this.btnDisp.Click += new System.EventHandler(this.btnDisp_Click);
            // btnPrnt
            this.btnPrnt.Location = new System.Drawing.Point(460, 8);
            this.btnPrnt.Size = new System.Drawing.Size(90, 30);
            this.btnPrnt.Text = "印刷";
            this.btnPrnt.Click += new System.EventHandler(this.btnPrnt_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(560, 8);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 46);
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.Location = new System.Drawing.Point(12, 70);
            this.dataGridView1.Size = new System.Drawing.Size(660, 480);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.Add("sdate", "集金日");
            this.dataGridView1.Columns.Add("cnt", "件数");
            this.dataGridView1.Columns.Add("gaku", "集金額");
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // printDocument1
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // FormColSyukei
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.btnDisp);
            this.Controls.Add(this.btnPrnt);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FormColSyukei";
            this.Text = "集金の集計";
            this.Load += new System.EventHandler(this.FormColSyukei_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
