/*
 * Shows every customer of the bank chosen in the combo box whose latest data row has a transfer
 * date, with an editable result column where 0 means transferred. Saving writes the transfer
 * date's month and day and the amount into the done columns for rows with result 0, clears them
 * for all other rows, then reloads the grid. In import mode a file of 120-byte records is read
 * first. Each record's result code is copied into the matching grid rows, the grid is saved, and
 * customer numbers with no row are reported.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 振替結果: 振替した顧客ごとに結果 (0=振替済、それ以外=振替不能) を表示・入力し、振替済日・振替済額に記録する
    // "import" のときは金融機関の結果ファイル (全銀協規定 120 バイト、FormTrns2 と同じ形式) を読んで記録する
    public class FormKekka : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lblMsg;
        private ComboBox comboBox1;
        private TextBox tBxFile;
        private Button btnImport;
        private Button btnSave;
        private Button btnClose;
        private DataGridView dataGridView1;
        /// <summary>
        /// "import" keeps the file controls visible; any other value hides them in FormKekka_Load.
        /// </summary>
        private string mode = "";
        /// <summary>
        /// Index into ConfOpt.banks taken from the combo text; display filters cstminfo.koza by it.
        /// </summary>
        private int bankid;

        public FormKekka()
        {
            InitializeComponent();
        }

        public FormKekka(string mode) : this()
        {
            this.mode = mode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormKekka_Load(object sender, EventArgs e)
        {
            // Starts at 1, so banks[0] is never listed. Each item starts with its index padded to
            // two characters, such as " 3:", which comboBox1_SelectedIndexChanged parses back.
            for (int j = 1; j < ConfOpt.banks.Length; j++)
            {
                comboBox1.Items.Add(string.Format("{0,2}:", j) + ConfOpt.banks[j].bank_name);
            }
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            if (mode == "import")
            {
                Text = "FDファイルより取込";
            }
            else
            {
                label2.Visible = false;
                tBxFile.Visible = false;
                btnImport.Visible = false;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For " 3:name" the split gives " 3", and int.Parse accepts the leading space.
            bankid = int.Parse(comboBox1.Text.Split(':')[0]);
            tBxFile.Text = ConfOpt.workdir + "\\" + ConfOpt.banks[bankid].fd_file;
            display();
        }

        private void display()
        {
            dataGridView1.Rows.Clear();
            DbFunc.cmd.CommandText = "select c.cstmid ,c.name ,d.振替日 ,d.nyukin_plan ,d.振替済日 ,d.振替済額 from cstminfo as c , data as d where c.cstmid>0 and c.cstmid=d.cstmid and d.lastflag=1 and d.振替日 is not null and c.koza=" + bankid.ToString() + " order by c.cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // The result starts as "0" when a done date is already stored, otherwise blank, so
                // a reload shows the saved state.
                string kekka = (DbFunc.reader[4].ToString() == "") ? "" : "0";
                // The DateTime cast relies on the query's 振替日 is not null filter.
                dataGridView1.Rows.Add(new object[] { DbFunc.reader[0].ToString(), DbFunc.reader[1].ToString(), ((DateTime)DbFunc.reader[2]).ToShortDateString(), DbFunc.reader[3].ToString(), kekka, DbFunc.reader[4].ToString(), DbFunc.reader[5].ToString() });
            }
            DbFunc.reader.Close();
            lblMsg.Text = string.Format("{0} 件", dataGridView1.Rows.Count);
        }

        // 結果ファイルのデータ・レコード: { 顧客番号, 引落金額, 振替結果コード }
        public static List<string[]> readFile(string file)
        {
            List<byte> b = new List<byte>();
            foreach (byte c in File.ReadAllBytes(file))
            {
                // Dropping CR, LF and 0x1A makes records contiguous, so each one starts at a
                // multiple of 120; a trailing partial block is skipped by the loop condition.
                if (c != 0x0d && c != 0x0a && c != 0x1a) b.Add(c);
            }
            byte[] bs = b.ToArray();
            List<string[]> list = new List<string[]>();
            for (int i = 0; i + 120 <= bs.Length; i += 120)
            {
                // Only records whose first byte is '2' are read as data records.
                if (bs[i] != (byte)'2') continue;
                // int.Parse removes leading zeros, so a 20-digit field such as
                // 00000000000000000123 becomes "123" and matches the grid's customer number text.
                list.Add(new string[] {
                    int.Parse(Encoding.ASCII.GetString(bs, i + 91, 20)).ToString(),
                    int.Parse(Encoding.ASCII.GetString(bs, i + 80, 10)).ToString(),
                    Encoding.ASCII.GetString(bs, i + 111, 1) });
            }
            return list;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text.Trim() == "" || !File.Exists(tBxFile.Text))
            {
                MessageBox.Show("金融機関と結果ファイルを指定してください");
                return;
            }
            string ng = "";
            foreach (string[] r in readFile(tBxFile.Text))
            {
                bool found = false;
                // Every row with this number gets the code; the search does not stop at the first
                // match.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Cells[0].Value.ToString() == r[0])
                    {
                        row.Cells[4].Value = r[2];
                        found = true;
                    }
                }
                // Unmatched numbers build up space-separated for the message after saving.
                if (!found) ng += " " + r[0];
            }
            // Saves even when some records matched no row, so every matched result is stored.
            save();
            lblMsg.Text = "取込みました。";
            if (ng != "") lblMsg.Text += " 該当しない顧客番号:" + ng;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
            lblMsg.Text = "保存しました。";
        }

        // 結果 0 の顧客は振替済日 (MM/dd)・振替済額を記録、それ以外は消す
        private void save()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string cstm = row.Cells[0].Value.ToString();
                // A null or blank result is treated like a failure, and the done columns are
                // cleared.
                if (row.Cells[4].Value != null && row.Cells[4].Value.ToString() == "0")
                {
                    // Substring(5, 5) takes the MM/dd part of a yyyy/MM/dd short date, so this
                    // needs that date format.
                    DbFunc.cmd.CommandText = "update data set 振替済日='" + row.Cells[2].Value.ToString().Substring(5, 5) + "',振替済額=" + row.Cells[3].Value.ToString() + " where lastflag=1 and cstmid=" + cstm;
                }
                else
                {
                    DbFunc.cmd.CommandText = "update data set 振替済日='',振替済額=0 where lastflag=1 and cstmid=" + cstm;
                }
                DbFunc.cmd.ExecuteNonQuery();
            }
            // Reloading resets the result column from the stored done dates, so any non-zero code
            // shows as blank afterwards.
            display();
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tBxFile = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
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
            this.label2.Text = "結果ファイル";
            // tBxFile
            this.tBxFile.Location = new System.Drawing.Point(110, 46);
            this.tBxFile.Size = new System.Drawing.Size(320, 23);
            // btnImport
            this.btnImport.Location = new System.Drawing.Point(440, 44);
            this.btnImport.Size = new System.Drawing.Size(90, 30);
            this.btnImport.Text = "取込";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(360, 8);
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(460, 8);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 84);
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.Location = new System.Drawing.Point(12, 110);
            this.dataGridView1.Size = new System.Drawing.Size(760, 436);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.Add("cid", "顧客番号");
            this.dataGridView1.Columns.Add("name", "氏名");
            this.dataGridView1.Columns.Add("tdate", "振替日");
            this.dataGridView1.Columns.Add("gaku", "振替額");
            this.dataGridView1.Columns.Add("kekka", "結果(0=済)");
            this.dataGridView1.Columns.Add("sumidate", "振替済日");
            this.dataGridView1.Columns.Add("sumigaku", "振替済額");
            for (int i = 0; i < 7; i++)
            {
                this.dataGridView1.Columns[i].ReadOnly = (i != 4);
            }
            this.dataGridView1.Columns[4].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // FormKekka
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBxFile);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FormKekka";
            this.Text = "振替結果";
            this.Load += new System.EventHandler(this.FormKekka_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
