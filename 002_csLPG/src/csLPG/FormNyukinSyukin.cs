/*
 * Lists collection customers within a cstmid range in a grid, then posts the listed 予定額 of
 * qualifying rows in one MySubNyukin batch with the typed date, and redisplays. The grid is the
 * only link between the two steps, so the rows posted come from the last 表示, not from a fresh
 * query. The user edits the 除外 column to skip a row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 一括入金（集金）: 集金の顧客 (koza=0) の入金予定額を集金日・集金額として一括で入金する (MySubNyukin の "syukin")
    public class FormNyukinSyukin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lblMsg;
        private TextBox tBxCstm1;
        private TextBox tBxCstm2;
        private TextBox tBxDate;
        private Button btnDisp;
        private Button btnIkkatu;
        private Button btnClose;
        private DataGridView dataGridView1;

        public FormNyukinSyukin()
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

        private void btnDisp_Click(object sender, EventArgs e)
        {
            display();
        }

        private void display()
        {
            int cstm1, cstm2;
            // Bounds that fail to parse become 0; the cstmid>0 condition keeps customer 0 out in
            // any case.
            int.TryParse(tBxCstm1.Text, out cstm1);
            int.TryParse(tBxCstm2.Text, out cstm2);
            dataGridView1.Rows.Clear();
            DbFunc.cmd.CommandText = "select c.cstmid ,c.name ,d.検針日 ,d.集金額 ,d.差引残 ,d.nyukin_plan from cstminfo as c , data as d where c.cstmid=d.cstmid and d.lastflag=1 and c.koza=0 and c.cstmid between " + cstm1.ToString() + " and " + cstm2.ToString() + " and c.cstmid>0 order by c.cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // Column 6 (除外) starts at "0", meaning the row is included.
                dataGridView1.Rows.Add(new object[] { DbFunc.reader[0].ToString(), DbFunc.reader[1].ToString(), ((DateTime)DbFunc.reader[2]).ToShortDateString(), DbFunc.reader[3].ToString(), DbFunc.reader[4].ToString(), DbFunc.reader[5].ToString(), "0" });
            }
            DbFunc.reader.Close();
            lblMsg.Text = string.Format("{0} 件", dataGridView1.Rows.Count);
        }

        // 集金額が 0、入金予定額が 0 でなく、除外が 0 の顧客を入金する
        private void btnIkkatu_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(tBxDate.Text, out dt))
            {
                lblMsg.Text = "集金日を入力してください";
                return;
            }
            MySubNyukin sNyukin = new MySubNyukin();
            sNyukin.InitializeList4exe();
            int cnt = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                // Cells are compared as text: 集金額 and 除外 must both be exactly "0", and 予定額 must be
                // neither "0" nor empty.
                if (row.Cells[3].Value.ToString() == "0" && row.Cells[5].Value.ToString() != "0" && row.Cells[5].Value.ToString() != "" && row.Cells[6].Value.ToString() == "0")
                {
                    // The row index, not cnt, is the entry number, so numbers can have gaps; the
                    // amount and 差引残 come from the grid cells.
                    sNyukin.MkList4exeAccess(i, row.Cells[0].Value.ToString(), int.Parse(row.Cells[5].Value.ToString()), int.Parse(row.Cells[4].Value.ToString()), dt.ToShortDateString(), "syukin");
                    cnt++;
                }
            }
            sNyukin.ExeSqls();
            // Redisplay reads the rows again from the database and resets every 除外 cell to "0".
            display();
            // Replaces the row count that display just wrote.
            lblMsg.Text = cnt.ToString() + " 件一括入金しました。";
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
            this.tBxCstm1 = new System.Windows.Forms.TextBox();
            this.tBxCstm2 = new System.Windows.Forms.TextBox();
            this.tBxDate = new System.Windows.Forms.TextBox();
            this.btnDisp = new System.Windows.Forms.Button();
            this.btnIkkatu = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "顧客の範囲";
            // tBxCstm1
            this.tBxCstm1.Location = new System.Drawing.Point(110, 12);
            this.tBxCstm1.Size = new System.Drawing.Size(80, 23);
            this.tBxCstm1.Text = "1";
            // tBxCstm2
            this.tBxCstm2.Location = new System.Drawing.Point(200, 12);
            this.tBxCstm2.Size = new System.Drawing.Size(80, 23);
            this.tBxCstm2.Text = "99999";
            // btnDisp
            this.btnDisp.Location = new System.Drawing.Point(300, 8);
            this.btnDisp.Size = new System.Drawing.Size(90, 30);
            this.btnDisp.Text = "表示";
            this.btnDisp.Click += new System.EventHandler(this.btnDisp_Click);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Text = "集金日";
            // tBxDate
            this.tBxDate.Location = new System.Drawing.Point(110, 46);
            this.tBxDate.Size = new System.Drawing.Size(120, 23);
            this.tBxDate.Text = DateTime.Today.ToShortDateString();
            // btnIkkatu
            this.btnIkkatu.Location = new System.Drawing.Point(300, 42);
            this.btnIkkatu.Size = new System.Drawing.Size(90, 30);
            this.btnIkkatu.Text = "一括入金";
            this.btnIkkatu.Click += new System.EventHandler(this.btnIkkatu_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(410, 42);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 82);
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.Location = new System.Drawing.Point(12, 106);
            this.dataGridView1.Size = new System.Drawing.Size(760, 440);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.Add("cid", "顧客番号");
            this.dataGridView1.Columns.Add("name", "氏名");
            this.dataGridView1.Columns.Add("kdate", "検針日");
            this.dataGridView1.Columns.Add("gaku", "集金額");
            this.dataGridView1.Columns.Add("zan", "差引残");
            this.dataGridView1.Columns.Add("plan", "予定額");
            this.dataGridView1.Columns.Add("jogai", "除外");
            for (int i = 0; i < 6; i++)
            {
                this.dataGridView1.Columns[i].ReadOnly = true;
            }
            this.dataGridView1.Columns[6].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // FormNyukinSyukin
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBxCstm1);
            this.Controls.Add(this.tBxCstm2);
            this.Controls.Add(this.btnDisp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBxDate);
            this.Controls.Add(this.btnIkkatu);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FormNyukinSyukin";
            this.Text = "一括入金（集金）";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
