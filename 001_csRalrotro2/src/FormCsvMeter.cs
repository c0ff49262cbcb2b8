/*
 * Imports gas meter rows from a Shift-JIS CSV in the work folder into the meter table, and shows
 * code lists to use when building that CSV. The Load handler must run first: it caches existing
 * customer ids in cstmList and fills three code grids from Mcodetbl and Mmaker. The import click
 * then reads each line, rejects unknown customers or bad expiry dates, and writes the row with an
 * update that falls back to an insert followed by the same update. Every query goes through the
 * shared DbFunc.cmd and DbFunc.reader, and progress messages are appended to listBox1.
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
    public class FormCsvMeter : Form
    {
        /// <summary>
        /// Customer ids from kihon with cstmid above zero, filled by the Load handler; the import
        /// click reads it, so it stays null until Load has run.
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
        private DataGridView dataGridView1;
        private DataGridView dataGridView3;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Label label4;
        private Label label1;
        /// <summary>
        /// Fixed CSV path under the work folder; it is shown in the title label and opened by the
        /// import.
        /// </summary>
        private string filename = CnStr.workdir + "\\csv\\gasMeter.csv";

        public FormCsvMeter()
        {
            this.InitializeComponent();
        }

        // click
        private void buttonImport_Click(object sender, EventArgs e)
        {
            // Messages from an earlier run are cleared, so the list shows only this import.
            this.listBox1.Items.Clear();

            if (!File.Exists(this.filename))
            {
                this.listBox1.Items.Add(this.filename + " がありません");
                return;
            }

            StreamReader streamReader = new StreamReader(filename, Encoding.GetEncoding("shift_jis"));
            int num = 0;
            DbFunc.cmd.CommandText = "select  count(*)  from  meter where cstmid > 0";
            // The counter starts at the number of meter rows already stored with a customer, not
            // at zero, and each imported line adds one. The trial limit of 50 therefore covers
            // stored and new rows together: with 48 stored rows, two lines get through before the
            // loop stops.
            num = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

            while (!streamReader.EndOfStream)
            {
                // Checked before each line is read, so once the limit is reached the rest of the
                // file is left unread.
                if (LicenseCheck.ok == false && num >= 50)
                    break;

                // Fields are split on commas only and not trimmed, so the text fields keep any
                // spaces typed after commas, while int.TryParse still accepts them. A line whose
                // first field is not an integer, such as a header, is skipped with no message.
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
                    // Requiring at least nine fields also guarantees that indexes 1 to 7, read
                    // below, exist.
                    if (strArray.Length < 9 || !DateTime.TryParse(strArray[8], out dateTime))
                    {
                        this.listBox1.Items.Add(result.ToString() + " の交換期限のミス");
                        continue;
                    }

                    // 読込
                    int id = 0;
                    int type = 0;
                    int maker = 0;
                    int inlet = 0;
                    double flow = 0;

                    // A field that fails to parse stays 0 instead of rejecting the line.
                    int.TryParse(strArray[1], out id);
                    int.TryParse(strArray[2], out type);
                    int.TryParse(strArray[3], out maker);
                    string number = strArray[4];
                    string model = strArray[5];
                    int.TryParse(strArray[6], out inlet);
                    double.TryParse(strArray[7], out flow);

                    // Numeric values are written into the SQL text, while the serial number and
                    // model go through the two ? markers. Flow is formatted with one decimal, so 2
                    // becomes 2.0.
                    string sql = "update meter" +
                                    "  set " +
                                    "   id=" + id.ToString() +
                                    " ,種別=" + type.ToString() +
                                    " ,メーカー=" + maker.ToString() +
                                    " ,製造番号=?" +
                                    " ,型式=?" +
                                    " ,入口=" + inlet.ToString() +
                                    " ,最大流量=" + string.Format("{0:F1}", flow) +
                                    " ,交換期限=" + DbFunc.dbdate(dateTime.ToShortDateString()) +
                                    " where cstmid=" + result.ToString() +
                                    " and id=" + id.ToString();
                    DbFunc.cmd.CommandText = sql;
                    // Parameters are cleared, then added in the same order as the ? markers
                    // appear: serial number first, model second.
                    DbFunc.cmd.Parameters.Clear();
                    DbFunc.cmd.Parameters.AddWithValue("?", number);
                    DbFunc.cmd.Parameters.AddWithValue("?", model);
                    // When no row matches this customer and id, a bare row holding only cstmid and
                    // id is inserted, and the same update runs again to fill it, so every column
                    // is set by one statement.
                    if (DbFunc.cmd.ExecuteNonQuery() == 0)
                    {
                        DbFunc.cmd.CommandText = string.Format("insert into meter (cstmid,id) values({0},{1})", result, id);
                        DbFunc.cmd.ExecuteNonQuery();
                        DbFunc.cmd.CommandText = sql;
                        DbFunc.cmd.ExecuteNonQuery();
                    }
                    this.listBox1.Items.Add("取込成功　" + result.ToString());
                    num++;
                }
            }

            // Cleared so that later users of the shared command do not inherit this import's
            // parameters.
            DbFunc.cmd.Parameters.Clear();
            // Because the counter began at the stored row count, this message appears only when
            // the table held no customer meters and no line was imported.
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

        private void FormCsvMeter_Load(object sender, EventArgs e)
        {
            this.label1.Text = this.filename + " ファイルからガスメータのデータを取り込みます";

            if (LicenseCheck.ok == false)
                this.labelTry.Visible = true;

            // 顧客
            this.cstmList = new List<int>();
            // Loaded once each time the form opens, so customers added later are unknown to the
            // import until the form is reopened.
            DbFunc.cmd.CommandText = "select cstmid from kihon where cstmid>0 ";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // Each reader is closed before the next query, because all of them run on the same
            // shared command.
            while (DbFunc.reader.Read())
                this.cstmList.Add(int.Parse(DbFunc.reader[0].ToString()));
            DbFunc.reader.Close();

            // 種別
            int result = 0;
            // Codes 50 to 62 are read in one query and split below. 50 to 59 go to the type grid
            // and 61 or 62 to the inlet grid. 60, and any code that does not parse as an integer,
            // appears in neither grid.
            DbFunc.cmd.CommandText = "select code,name from Mcodetbl" +
                                        " where code>49 and code<63" +
                                        " order by code";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                result = 0;
                int.TryParse(DbFunc.reader[0].ToString(), out result);
                if (result >= 50 && result < 60)
                    this.dataGridView1.Rows.Add(new object[]
                    {
                                DbFunc.reader[0].ToString(),
                                DbFunc.reader[1].ToString()
                    });
                // 入口
                if (result > 60 && result < 63)
                    this.dataGridView3.Rows.Add(new object[]
                    {
                                DbFunc.reader[0].ToString(),
                                DbFunc.reader[1].ToString()
                    });
            }
            DbFunc.reader.Close();

            // メーカ
            DbFunc.cmd.CommandText = "select code,name from Mmaker" +
                                        " where code>299 and code<400" +
                                        " order by code";
            // Only maker codes 300 to 399 are listed on this form.
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
                this.dataGridView2.Rows.Add(new object[]
                {
                            DbFunc.reader[0].ToString(),
                            DbFunc.reader[1].ToString()
                });
            DbFunc.reader.Close();

            // Sizing is applied after the grids are filled, and adding rows is turned off, since
            // the grids serve only as code references.
            this.dataGridView1.RowHeadersWidth = 5;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            this.dataGridView2.RowHeadersWidth = 5;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            this.dataGridView3.RowHeadersWidth = 5;
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView3.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// listBox1 is added to the form before panel1, so panel1 docks to the top first and the
        /// list fills the space left below it.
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
            this.dataGridView3 = new DataGridView();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new DataGridView();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView3).BeginInit();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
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
            this.labelTry.Location = new Point(579, 106);
            this.labelTry.Margin = new Padding(4, 0, 4, 0);
            this.labelTry.Name = "labelTry";
            this.labelTry.Padding = new Padding(3);
            this.labelTry.Size = new Size(270, 22);
            this.labelTry.TabIndex = 9;
            this.labelTry.Text = "体験版では顧客数の合計が50人まで";
            this.labelTry.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(31, 42);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            label2.Size = new Size(464, 16);
            label2.TabIndex = 10;
            label2.Text = "（顧客番号, id, 種別,メーカ,製造番号,型式,入口,流量,期限)";
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new Point(0, 361);
            this.listBox1.Margin = new Padding(2);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(874, 217);
            this.listBox1.TabIndex = 11;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dataGridView3);
            this.panel1.Controls.Add(this.dataGridView2);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.buttonImport);
            this.panel1.Controls.Add(this.labelTry);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(874, 361);
            this.panel1.TabIndex = 12;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(128, 255, 255);
            this.label1.Location = new Point(39, 16);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(3);
            this.label1.Size = new Size(54, 22);
            this.label1.TabIndex = 16;
            this.label1.Text = "Title";
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Yellow;
            this.label4.Location = new Point(31, 94);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(3);
            this.label4.Size = new Size(526, 38);
            this.label4.TabIndex = 15;
            this.label4.Text = "メータが2つあるときは、1つ目の id を1、2つ目の id を 2とします。\r\n種別、メーカ、入口は下の番号に合わせて CSV を作成してください。";
            this.dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new DataGridViewColumn[]
            {
            this.Column3,
            this.Column4
            });
            this.dataGridView3.Location = new Point(638, 145);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowTemplate.Height = 21;
            this.dataGridView3.Size = new Size(224, 201);
            this.dataGridView3.TabIndex = 14;
            this.Column3.HeaderText = "コード";
            this.Column3.Name = "Column3";
            this.Column4.HeaderText = "入口";
            this.Column4.Name = "Column4";
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[]
            {
            this.Column5,
            this.Column6
            });
            this.dataGridView2.Location = new Point(265, 145);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 21;
            this.dataGridView2.Size = new Size(350, 201);
            this.dataGridView2.TabIndex = 13;
            this.Column5.HeaderText = "コード";
            this.Column5.Name = "Column5";
            this.Column6.HeaderText = "メーカ名";
            this.Column6.Name = "Column6";
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
            this.Column1,
            this.Column2
            });
            this.dataGridView1.Location = new Point(12, 145);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new Size(230, 201);
            this.dataGridView1.TabIndex = 12;
            this.Column1.HeaderText = "コード";
            this.Column1.Name = "Column1";
            this.Column2.HeaderText = "種別";
            this.Column2.Name = "Column2";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(31, 69);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            label3.Size = new Size(456, 16);
            label3.TabIndex = 11;
            label3.Text = "例：75620, 1, 55, 301, 5324165, EY25MT, 62, 2.5, 2027/10";
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(874, 578);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("ＭＳ ゴシック", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            this.Margin = new Padding(5);
            this.Name = "FormCsvMeter";
            this.Text = "FormCsvMeter";
            this.Load += new EventHandler(this.FormCsvMeter_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.dataGridView3).EndInit();
            ((ISupportInitialize)this.dataGridView2).EndInit();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
