/*
 * Imports regulator rows from a Shift-JIS CSV in the work folder into the reg table, and lists
 * maker codes to use when building that CSV. The Load handler must run first: it caches existing
 * customer ids in cstmList and fills the maker grid. The import click then checks each line's
 * customer and validity date, and writes it with an update that falls back to an insert followed
 * by the same update. All queries share DbFunc.cmd and DbFunc.reader, and results are reported in
 * listBox1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csRalrotro
{
    public class FormCsvReg : Form
    {
        /// <summary>
        /// Customer ids from kihon, filled by Load and checked by the import; it is null before
        /// Load has run.
        /// </summary>
        private List<int> cstmList;
        private IContainer components;
        private Button buttonImport;
        private Button buttonClose;
        private Label labelTry;
        private Label label2;
        private ListBox listBox1;
        private Panel panel1;
        private Label label3;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private Label label4;
        private Label label1;
        /// <summary>
        /// Fixed CSV path, shown in the title label and opened by the import.
        /// </summary>
        private string filename = CnStr.workdir + "\\csv\\reg.csv";

        public FormCsvReg()
        {
            this.InitializeComponent();
        }

        // click
        private void buttonImport_Click(object sender, EventArgs e)
        {
            this.listBox1.Items.Clear();

            if (!File.Exists(this.filename))
            {
                this.listBox1.Items.Add(this.filename + " がありません");
                return;
            }

            StreamReader streamReader = new StreamReader(filename, Encoding.GetEncoding("shift_jis"));
            int num = 0;
            DbFunc.cmd.CommandText = "select  count(*)  from  reg where cstmid > 0";
            // The counter starts at the number of stored reg rows with a customer, and each
            // imported line adds one, so the trial limit of 50 counts existing and new rows
            // together.
            num = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

            while (!streamReader.EndOfStream)
            {
                if (LicenseCheck.ok == false && num >= 50)
                    break;

                // Fields are split on commas and not trimmed. A line whose first field is not an
                // integer, such as a header, is skipped silently.
                string[] strArray = streamReader.ReadLine().Split(',');

                int result;
                if (int.TryParse(strArray[0], out result))
                {
                    // 存在チェック
                    if (!this.cstmList.Contains(result))
                    {
                        this.listBox1.Items.Add(result.ToString() + " という顧客番号は存在しませんでした");
                        continue;
                    }

                    DateTime dateTime;
                    // Seven fields are required, which also guarantees that indexes 1 to 5, read
                    // below, exist.
                    if (strArray.Length < 7 || !DateTime.TryParse(strArray[6], out dateTime))
                    {
                        this.listBox1.Items.Add(result.ToString() + " の有効年月のミス");
                        continue;
                    }

                    // 読込
                    int id = 0;
                    int type = 0;
                    int maker = 0;
                    string model = "";
                    double flow = 0;

                    // Numbers that fail to parse stay 0, so the line is still imported. Type
                    // values are not checked against 41 to 43.
                    int.TryParse(strArray[1], out id);
                    int.TryParse(strArray[2], out type);
                    int.TryParse(strArray[3], out maker);
                    model = strArray[4];
                    double.TryParse(strArray[5], out flow);

                    // Flow is written with its default ToString form, so 5 becomes 5. Only the
                    // model is passed through the ? marker.
                    string sql = "update reg" +
                                    "  set " +
                                    "   id=" + id.ToString() +
                                    " ,種別=" + type.ToString() +
                                    " ,メーカー=" + maker.ToString() +
                                    " ,型式=?" +
                                    " ,流量=" + flow.ToString() +
                                    " ,有効年月=" + DbFunc.dbdate(dateTime.ToShortDateString()) +
                                    " where cstmid=" + result.ToString() +
                                    " and id=" + id.ToString();
                    DbFunc.cmd.CommandText = sql;
                    DbFunc.cmd.Parameters.Clear();
                    DbFunc.cmd.Parameters.AddWithValue("?", model);
                    // With no matching customer and id, a bare row is inserted and the same update
                    // runs again to fill its columns.
                    if (DbFunc.cmd.ExecuteNonQuery() == 0)
                    {
                        DbFunc.cmd.CommandText = string.Format("insert into reg (cstmid,id) values({0},{1})", result, id);
                        DbFunc.cmd.ExecuteNonQuery();
                        DbFunc.cmd.CommandText = sql;
                        DbFunc.cmd.ExecuteNonQuery();
                    }
                    this.listBox1.Items.Add("取込成功　" + strArray[0]);
                    num++;
                }
            }

            // Cleared so the shared command carries no leftover parameter into later queries.
            DbFunc.cmd.Parameters.Clear();
            // Shown only when the table held no customer regulators and no line was imported,
            // because the counter began at the stored count.
            if (num == 0)
                this.listBox1.Items.Add("取り込むデータがありませんでした");

            streamReader.Close();

            if (LicenseCheck.ok == false)
                this.listBox1.Items.Add("体験版は、扱える顧客数は50人までです。");

            this.listBox1.Items.Add("取込終了");
        }

        // click
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormCsvReg_Load(object sender, EventArgs e)
        {
            this.label1.Text = this.filename + " ファイルから調整器のデータを取り込みます";

            if (LicenseCheck.ok == false)
                this.labelTry.Visible = true;

            // 顧客
            this.cstmList = new List<int>();
            // Read once each time the form opens; customers added later are not recognised until
            // it is reopened.
            DbFunc.cmd.CommandText = "select cstmid from kihon where cstmid>0 ";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
                this.cstmList.Add(int.Parse(DbFunc.reader[0].ToString()));
            DbFunc.reader.Close();

            // メーカ
            DbFunc.cmd.CommandText = "select code,name from Mmaker" +
                                        " where code>99 and code<200" +
                                        " order by code";
            // Only maker codes 100 to 199 are listed for regulators. The reader is closed
            // afterwards because the command is shared.
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
                this.dataGridView2.Rows.Add(new object[]
                {
                            DbFunc.reader[0].ToString(),
                            DbFunc.reader[1].ToString()
                });
            DbFunc.reader.Close();

            // Applied after filling. Adding rows is disabled because the grid is only a code
            // reference.
            this.dataGridView2.RowHeadersWidth = 5;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// listBox1 is added to the form before panel1, so panel1 docks to the top and the list
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonImport = new Button();
            this.buttonClose = new Button();
            this.labelTry = new Label();
            this.label2 = new Label();
            this.listBox1 = new ListBox();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label4 = new Label();
            this.dataGridView2 = new DataGridView();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            this.SuspendLayout();
            this.buttonImport.AutoSize = true;
            this.buttonImport.Location = new Point(776, 54);
            this.buttonImport.Margin = new Padding(4);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new Size(82, 26);
            this.buttonImport.TabIndex = 0;
            this.buttonImport.TabStop = false;
            this.buttonImport.Text = "取り込み";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new EventHandler(this.buttonImport_Click);
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point(776, 11);
            this.buttonClose.Margin = new Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(81, 26);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.labelTry.AutoSize = true;
            this.labelTry.BackColor = Color.Yellow;
            this.labelTry.Location = new Point(498, 59);
            this.labelTry.Margin = new Padding(4, 0, 4, 0);
            this.labelTry.Name = "labelTry";
            this.labelTry.Padding = new Padding(3);
            this.labelTry.Size = new Size(270, 22);
            this.labelTry.TabIndex = 9;
            this.labelTry.Text = "体験版では顧客数の合計が50人まで";
            this.labelTry.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 34);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            label2.Size = new Size(392, 16);
            label2.TabIndex = 10;
            label2.Text = "顧客番号, id, 種別, メーカ, 型式, 流量, 有効年月";
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new Point(0, 309);
            this.listBox1.Margin = new Padding(2);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(874, 269);
            this.listBox1.TabIndex = 11;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dataGridView2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.buttonImport);
            this.panel1.Controls.Add(this.labelTry);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(874, 309);
            this.panel1.TabIndex = 12;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(128, 255, 255);
            this.label1.Location = new Point(25, 9);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(3);
            this.label1.Size = new Size(54, 22);
            this.label1.TabIndex = 17;
            this.label1.Text = "Title";
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Yellow;
            this.label4.Location = new Point(60, 96);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(3);
            this.label4.Size = new Size(238, 150);
            this.label4.TabIndex = 15;
            this.label4.Text = "2つあるときは、\r\n　1つ目のid を 1\r\n　2つ目のid を 2\r\nとします。\r\n種別は　\r\n　単体 41\r\n　手動 42\r\n　自動 43\r\nメーカは右の番号に合わせます";
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[]
            {
            this.Column5,
            this.Column6
            });
            this.dataGridView2.Location = new Point(437, 92);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 21;
            this.dataGridView2.Size = new Size(403, 201);
            this.dataGridView2.TabIndex = 13;
            this.Column5.HeaderText = "コード";
            this.Column5.Name = "Column5";
            this.Column6.HeaderText = "メーカ名";
            this.Column6.Name = "Column6";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(13, 59);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            label3.Size = new Size(400, 16);
            label3.TabIndex = 11;
            label3.Text = "例：75620, 1,    41,   101,  R-5,    5,   2027/10";
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(874, 578);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("ＭＳ ゴシック", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            this.Margin = new Padding(5);
            this.Name = "FormCsvReg";
            this.Text = "FormCsvReg";
            this.Load += new EventHandler(this.FormCsvReg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.dataGridView2).EndInit();
            this.ResumeLayout(false);
        }
    }
}
