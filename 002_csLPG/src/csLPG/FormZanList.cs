/*
 * Lists every customer whose latest data row (lastflag=1) has a nonzero 差引残, together with a count
 * and a total, and prints the same list. Load fills the grid directly from a joined query and
 * looks up each bank name in ConfOpt.banks. Printing reads only from the grid. PrintPage advances
 * the shared index pos, at most 50 rows per page, so pos must be back at 0 at the start of each
 * print job. It is reset in both the print button and BeginPrint.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csLPG
{
    // 残高リスト一覧: 最新の行 (lastflag=1) の差引残が 0 でない顧客を一覧にして印刷する
    public class FormZanList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMsg;
        private Button btnPrnt;
        private Button btnClose;
        private DataGridView dataGridView1;
        private PrintDocument printDocument1;
        /// <summary>
        /// Index of the next grid row to print; it carries over from one PrintPage call to the
        /// next.
        /// </summary>
        private int pos;
        /// <summary>
        /// Sum of 差引残 over the listed rows, shown in lblMsg and in the printed heading.
        /// </summary>
        private int total;

        public FormZanList()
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

        private void FormZanList_Load(object sender, EventArgs e)
        {
            total = 0;
            dataGridView1.Rows.Clear();
            // cstmid>0 leaves out customer 0. The rows are ordered by customer number, which is
            // the order they print in.
            DbFunc.cmd.CommandText = "select c.cstmid ,c.name ,c.koza ,d.検針日 ,d.差引残 from cstminfo as c , data as d where c.cstmid=d.cstmid and c.cstmid>0 and d.lastflag=1 and d.差引残<>0 order by c.cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // The koza value is used directly as an index into ConfOpt.banks to get the bank
                // name.
                int koza = int.Parse(DbFunc.reader[2].ToString());
                dataGridView1.Rows.Add(new object[] { DbFunc.reader[0].ToString(), DbFunc.reader[1].ToString(), ConfOpt.banks[koza].bank_name, ((DateTime)DbFunc.reader[3]).ToShortDateString(), DbFunc.reader[4].ToString() });
                // Balances are summed as int. For example, 1200 and -300 give a total of 900.
                total += int.Parse(DbFunc.reader[4].ToString());
            }
            DbFunc.reader.Close();
            lblMsg.Text = string.Format("残高のある顧客 {0} 件　残高合計 {1} 円", dataGridView1.Rows.Count, total);
        }

        private void btnPrnt_Click(object sender, EventArgs e)
        {
            // pos is reset here and again before the real print, because a preview run leaves it
            // at the end of the rows.
            pos = 0;
            if (SelectPrintPreviewDialog.preview(printDocument1, 900, 0, false))
            {
                pos = 0;
                printDocument1.Print();
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Runs at the start of every print job, whether preview or printer, so each job starts
            // from row 0.
            pos = 0;
        }

        // 1 ページ 50 行
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("ＭＳ ゴシック", 9f);
            float y = 40f;
            e.Graphics.DrawString("残高リスト一覧　　" + lblMsg.Text, font, Brushes.Black, 20f, y);
            y += 25f;
            string[] head = { "顧客番号", "氏名", "振替", "検針日", "   差引残" };
            float[] hx = { 20f, 90f, 300f, 420f, 540f };
            for (int i = 0; i < head.Length; i++) e.Graphics.DrawString(head[i], font, Brushes.Black, hx[i], y);
            int line = 0;
            // Stops at 50 rows or at the end of the grid. For example, 120 rows print as 50, 50
            // and 20 rows over three pages.
            while (pos < dataGridView1.Rows.Count && line < 50)
            {
                y += 18f;
                DataGridViewRow r = dataGridView1.Rows[pos];
                // The customer number is right-aligned in 6 characters and the balance in 9, so
                // the columns line up in the fixed-width font.
                e.Graphics.DrawString(r.Cells[0].Value.ToString().PadLeft(6), font, Brushes.Black, 20f, y);
                e.Graphics.DrawString(r.Cells[1].Value.ToString(), font, Brushes.Black, 90f, y);
                e.Graphics.DrawString(r.Cells[2].Value.ToString(), font, Brushes.Black, 300f, y);
                e.Graphics.DrawString(r.Cells[3].Value.ToString(), font, Brushes.Black, 420f, y);
                e.Graphics.DrawString(r.Cells[4].Value.ToString().PadLeft(9), font, Brushes.Black, 540f, y);
                pos++;
                line++;
            }
            // Asks for another page while rows remain; the next call continues from pos.
            e.HasMorePages = (pos < dataGridView1.Rows.Count);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnPrnt = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 15);
            // btnPrnt
            this.btnPrnt.Location = new System.Drawing.Point(500, 8);
            this.btnPrnt.Size = new System.Drawing.Size(90, 30);
            this.btnPrnt.Text = "印刷";
            this.btnPrnt.Click += new System.EventHandler(this.btnPrnt_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(600, 8);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.Location = new System.Drawing.Point(12, 46);
            this.dataGridView1.Size = new System.Drawing.Size(760, 500);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.Add("cid", "顧客番号");
            this.dataGridView1.Columns.Add("name", "氏名");
            this.dataGridView1.Columns.Add("bank", "振替");
            this.dataGridView1.Columns.Add("kdate", "検針日");
            this.dataGridView1.Columns.Add("zan", "差引残");
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // printDocument1
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // FormZanList
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnPrnt);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FormZanList";
            this.Text = "残高リスト一覧";
            this.Load += new System.EventHandler(this.FormZanList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
