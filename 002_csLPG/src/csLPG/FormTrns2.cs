/*
 * Builds the account transfer request file for one bank chosen from ConfOpt.banks, then records
 * the transfer date in the database. Choosing a bank sets bankid, puts that bank's last transfer
 * date into the picker and lists the customers that sqlCstm selects. The make button runs the same
 * query again, so the file holds the customers present at that moment. fix, num and koza shape the
 * fixed-width fields, so each record comes to 120 bytes before the optional line break. After
 * writing, the date is stored in Mginko, in the matching data rows and in the cached bank entry.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 振替データの作成
    // 金融機関ごとの口座振替依頼ファイル (全銀協規定 120 バイト固定長、シフトJIS)。
    // ヘッダ(1)・データ(2)・トレーラ(8)・エンド(9)。kaigyo=1 で各レコードの後に改行、endoffile=1 で最後に EOF(1A)
    // 顧客の口座は cstminfo.k_num ("支店番号-預金種目-口座番号")、預金者名は k_name (半角カナ)
    public class FormTrns2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblMsg;
        private ComboBox comboBox1;
        private DateTimePicker dateTimePicker1;
        private TextBox tBxFolder;
        private Button btnMake;
        private Button btnClose;
        private DataGridView dataGridView1;
        /// <summary>
        /// Index into ConfOpt.banks, set only when the combo selection changes, and 0 until then.
        /// </summary>
        private int bankid;

        public FormTrns2()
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

        private void FormTrns2_Load(object sender, EventArgs e)
        {
            // Starts at 1, so entry 0 of ConfOpt.banks is never offered.
            for (int j = 1; j < ConfOpt.banks.Length; j++)
            {
                comboBox1.Items.Add(string.Format("{0,2}:", j) + ConfOpt.banks[j].bank_name);
            }
            // DropDownList blocks typed text, so the combo text always carries the
            // number-and-colon prefix that comboBox1_SelectedIndexChanged parses.
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            tBxFolder.Text = ConfOpt.workdir;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The {0,2} padding can leave a leading space, as in " 3", which int.Parse accepts.
            bankid = int.Parse(comboBox1.Text.Split(':')[0]);
            DateTime dt;
            // A stored date that does not parse leaves the picker unchanged.
            if (DateTime.TryParse(ConfOpt.banks[bankid].trnsDate, out dt))
            {
                dateTimePicker1.Value = dt;
            }
            display();
        }

        // 振替する顧客 (口座の金融機関がこの銀行、最新の行の入金予定額が 0 より大きい)
        private string sqlCstm()
        {
            // Shared by display and makeFile so the grid and the file pick the same rows, with
            // lastflag=1 selecting each customer's latest data row.
            return "select c.cstmid ,c.name ,c.k_name ,c.k_num ,d.nyukin_plan from cstminfo as c , data as d where c.cstmid>0 and c.cstmid=d.cstmid and d.lastflag=1 and d.nyukin_plan>0 and c.koza=" + bankid.ToString() + " order by c.cstmid";
        }

        private void display()
        {
            dataGridView1.Rows.Clear();
            DbFunc.cmd.CommandText = sqlCstm();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                dataGridView1.Rows.Add(new object[] { DbFunc.reader[0].ToString(), DbFunc.reader[1].ToString(), DbFunc.reader[2].ToString(), DbFunc.reader[3].ToString(), DbFunc.reader[4].ToString() });
            }
            DbFunc.reader.Close();
            // AllowUserToAddRows is false, so Rows.Count equals the number of customers read.
            lblMsg.Text = string.Format("振替件数 {0} 件", dataGridView1.Rows.Count);
        }

        private void btnMake_Click(object sender, EventArgs e)
        {
            // Empty text means no bank has been picked yet.
            if (comboBox1.Text.Trim() == "")
            {
                MessageBox.Show("金融機関を指定してください");
                return;
            }
            if (!Directory.Exists(tBxFolder.Text))
            {
                MessageBox.Show("出力先のフォルダがありません");
                return;
            }
            int n = makeFile();
            lblMsg.Text = string.Format("{0} に {1} 件の振替データを作成しました", fileName(), n);
        }

        private string fileName()
        {
            return tBxFolder.Text + "\\" + ConfOpt.banks[bankid].fd_file;
        }

        // 文字項目: シフトJIS のバイト数で切り詰め、空白で埋める
        public static string fix(string s, int len)
        {
            Encoding sjis = Encoding.GetEncoding("shift_jis");
            // Drops characters from the end until the Shift JIS byte count fits, a double-byte
            // character counting 2. Example: fix("あい", 3) drops "い" (4 bytes to 2) and pads one
            // space, giving 3 bytes.
            while (sjis.GetByteCount(s) > len)
            {
                s = s.Substring(0, s.Length - 1);
            }
            return s + new string(' ', len - sjis.GetByteCount(s));
        }

        // 数字項目: 右詰め、前を 0 で埋める
        public static string num(string s, int len)
        {
            s = s.Trim();
            if (s.Length > len)
            {
                // Keeps the rightmost len characters: num("12345", 3) gives "345", num("7", 4)
                // gives "0007", and blank input gives all zeros.
                s = s.Substring(s.Length - len);
            }
            return s.PadLeft(len, '0');
        }

        // "支店番号-預金種目-口座番号" を分ける
        public static string[] koza(string s)
        {
            string[] k = s.Split('-');
            // With fewer than three parts, the branch is empty, the type becomes "1" and all
            // digits form the account. For example, "001-1234567" gives "", "1", "0011234567",
            // which num(..., 7) later cuts to "1234567".
            if (k.Length < 3)
            {
                return new string[] { "", "1", s.Replace("-", "") };
            }
            return k;
        }

        private int makeFile()
        {
            ConfOpt.ginko g = ConfOpt.banks[bankid];
            DateTime tdate = dateTimePicker1.Value;
            // With kaigyo "1", CR LF follows every record, including the end record; otherwise the
            // records run together.
            string nl = (g.kaigyo == "1") ? "\r\n" : "";
            StringBuilder sb = new StringBuilder();
            // The bank's own account is split like customer accounts. The header widths
            // 1+2+1+10+40+4+4+15+3+15+1+7+17 total 120 bytes, and the date is the picker's month
            // and day.
            string[] k = koza(g.koza_num);
            // ヘッダ・レコード
            sb.Append("1" + "91" + "0" + num(g.jigyo_nusi_num, 10) + fix(g.koza_kana, 40) + tdate.ToString("MMdd")
                + num(g.bank_num, 4) + fix(g.bank_kana, 15) + num(k[0], 3) + fix("", 15) + num(k[1], 1) + num(k[2], 7) + fix("", 17) + nl);
            // cnt and sum feed the trailer record, and sum is long so totals larger than int still
            // add up.
            int cnt = 0;
            long sum = 0;
            DbFunc.cmd.CommandText = sqlCstm();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                string[] ck = koza(DbFunc.reader["k_num"].ToString());
                // Each data record is 1+4+15+3+15+4+1+7+30+10+1+20+1+8 = 120 bytes, with the
                // amount in 10 digits and the customer ID zero-padded to 20.
                int gaku = int.Parse(DbFunc.reader["nyukin_plan"].ToString());
                // データ・レコード
                sb.Append("2" + num(g.bank_num, 4) + fix(g.bank_kana, 15) + num(ck[0], 3) + fix("", 15) + fix("", 4)
                    + num(ck[1], 1) + num(ck[2], 7) + fix(DbFunc.reader["k_name"].ToString(), 30) + num(gaku.ToString(), 10)
                    + "0" + num(DbFunc.reader["cstmid"].ToString(), 20) + "0" + fix("", 8) + nl);
                cnt++;
                sum += gaku;
            }
            // The trailer widths 1+6+12+6+12+6+12+65 also total 120 bytes. Its first count and
            // amount come from cnt and sum, and the rest are zeros.
            DbFunc.reader.Close();
            // トレーラ・レコード
            sb.Append("8" + num(cnt.ToString(), 6) + num(sum.ToString(), 12) + num("0", 6) + num("0", 12) + num("0", 6) + num("0", 12) + fix("", 65) + nl);
            // エンド・レコード
            sb.Append("9" + fix("", 119) + nl);
            // The end record is "9" followed by 119 spaces, and the 0x1A byte comes after
            // everything, including the last line break.
            if (g.endoffile == "1")
            {
                sb.Append("\x1a");
            }
            // Overwrites any existing file; the database is updated only after this write returns.
            File.WriteAllText(fileName(), sb.ToString(), Encoding.GetEncoding("shift_jis"));

            // 振替日を銀行と振替する行に記録
            DbFunc.cmd.CommandText = "update Mginko set 振替日=" + DbFunc.dbdate(tdate.ToShortDateString()) + " where id=" + bankid.ToString();
            DbFunc.cmd.ExecuteNonQuery();
            // Uses the same conditions as sqlCstm, so it marks the customers that the query
            // selected.
            DbFunc.cmd.CommandText = "update data set 振替日=" + DbFunc.dbdate(tdate.ToShortDateString()) + " where lastflag=1 and nyukin_plan>0 and cstmid in (select cstmid from cstminfo where cstmid>0 and koza=" + bankid.ToString() + ")";
            DbFunc.cmd.ExecuteNonQuery();
            // Keeps the cached bank entry in step, so selecting the bank again shows the new date.
            ConfOpt.banks[bankid].trnsDate = tdate.ToShortDateString();
            return cnt;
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
            this.lblMsg = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.tBxFolder = new System.Windows.Forms.TextBox();
            this.btnMake = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "金融機関";
            // comboBox1
            this.comboBox1.Location = new System.Drawing.Point(110, 12);
            this.comboBox1.Size = new System.Drawing.Size(220, 24);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Text = "振替日";
            // dateTimePicker1
            this.dateTimePicker1.Location = new System.Drawing.Point(110, 46);
            this.dateTimePicker1.Size = new System.Drawing.Size(220, 23);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 84);
            this.label3.Text = "出力先";
            // tBxFolder
            this.tBxFolder.Location = new System.Drawing.Point(110, 80);
            this.tBxFolder.Size = new System.Drawing.Size(220, 23);
            // btnMake
            this.btnMake.Location = new System.Drawing.Point(360, 12);
            this.btnMake.Size = new System.Drawing.Size(160, 30);
            this.btnMake.Text = "振替データ作成";
            this.btnMake.Click += new System.EventHandler(this.btnMake_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(540, 12);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(360, 84);
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.Location = new System.Drawing.Point(12, 116);
            this.dataGridView1.Size = new System.Drawing.Size(760, 430);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.Add("cid", "顧客番号");
            this.dataGridView1.Columns.Add("name", "氏名");
            this.dataGridView1.Columns.Add("k_name", "預金者名");
            this.dataGridView1.Columns.Add("k_num", "口座番号");
            this.dataGridView1.Columns.Add("gaku", "振替額");
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // FormTrns2
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBxFolder);
            this.Controls.Add(this.btnMake);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FormTrns2";
            this.Text = "振替データの作成";
            this.Load += new System.EventHandler(this.FormTrns2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
