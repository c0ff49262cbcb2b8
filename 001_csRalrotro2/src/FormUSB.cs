/*
 * Builds SQL script files that copy chosen customers' records and whole master tables from the
 * local database to a tablet app. The load handler fills the two table-name lists and restores the
 * saved target drive. The display button lists customers as checkable items. The transfer button
 * resolves output paths, either under the work directory for "LAN" or on a drive through
 * driveCheck, and then writes three files in turn: tabletData.sql, tabletCode.sql and option.txt.
 * The path fields and table lists are shared state that must be set before the writing starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;   // Derectory.Exist()
using System.Drawing;

namespace csRalrotro
{
    public class FormUSB : Form
    {
        /// <summary>
        /// Output paths for the three generated files, assigned by the transfer handler for LAN or
        /// by driveCheck for a drive, just before writing.
        /// </summary>
        private string wfile;
        private string wfile4code;
        private string wfile4option;
        /// <summary>
        /// Per-customer tables, each exported only for rows whose cstmid matches a checked
        /// customer.
        /// </summary>
        private List<string> tbls4cstm;
        /// <summary>
        /// Tables copied in full, with no customer filter.
        /// </summary>
        private List<string> tbls;
        /// <summary>
        /// Single drive letter, the first character of the combo box text.
        /// </summary>
        private string tgtdrv;

        private System.ComponentModel.IContainer components = null;
        private Button buttonClose;
        private Label label1;
        private Button button転送;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private CheckedListBox checkedListBox1;
        private ComboBox comboBox1;
        private Label label4;
        private Button buttonDisp;
        private Label label3;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label5;
        private Button buttonChkALL;
        private Button buttonClrALL;
        private Button buttonCstm2;
        private Button buttonCstm1;
        private Label label6;
        private CheckBox checkBoxSort;

        public FormUSB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves the chosen target into ConfOpt and Moptions before closing; the update has no
        /// where clause, so it sets zdrive on every Moptions row. Parameters are cleared afterwards
        /// because DbFunc.cmd is a shared command object.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            ConfOpt.zdrive = comboBox1.Text;
            DbFunc.cmd.CommandText = "update Moptions set zdrive=? ";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", ConfOpt.zdrive ?? "");
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();

            this.Close();
        }
        /// <summary>
        /// For each file, writes all delete statements before the insert statements, so running the
        /// script replaces the tablet's rows for those customers or tables.
        /// </summary>
        private void button転送_Click(object sender, EventArgs e)
        {
            // "LAN" writes under the work directory's dataToHandy folder; any other choice goes
            // through driveCheck, which sets the paths or aborts the transfer.
            if( comboBox1.Text == "LAN" ) {
                wfile = CnStr.workdir + @"\dataToHandy" + Path.DirectorySeparatorChar + "tabletData.sql";
                wfile4code = CnStr.workdir + @"\dataToHandy" + Path.DirectorySeparatorChar + "tabletCode.sql";
                wfile4option = CnStr.workdir + @"\dataToHandy" + Path.DirectorySeparatorChar + "option.txt";
            } else if ( ! driveCheck() ) return;
            
            List<string> cstmlist = new List<string>();
            if (checkedListBox1.CheckedItems.Count>0 ) {
                foreach (object item in checkedListBox1.CheckedItems) {
                    // Items look like "date flag:" followed by ConfOpt.numNameFmt output, so
                    // wrk[1] is the text between the first and second colon. It is placed unquoted
                    // after cstmid=, so it must be the bare numeric id.
                    string[] wrk = item.ToString().Split(':');
                    cstmlist.Add( wrk[1]);
                }
            } else {
                MessageBox.Show("顧客が選択されていません");
                return;
            }

            // The button is disabled while the files are written and enabled again only at the end
            // of the method.
            button転送.Enabled = false;
            StreamWriter ws = new StreamWriter(wfile);
            ws.WriteLine();
            // The nesting is table outer, customer inner, so the statements for one table stay
            // together in list order.
            foreach (string tbl in tbls4cstm) { 
                for (int j=0; j < cstmlist.Count; j++ ) {
                    ws.WriteLine("delete from " + tbl + " where cstmid=" + cstmlist[j] + ";");
                }
            }

            ws.WriteLine();
            foreach ( string tbl in tbls4cstm ) { 
                for (int j=0; j < cstmlist.Count; j++ ) {
                    DbFunc.createAdapter("select * from " + tbl + " where cstmid=" + cstmlist[j]);
                    DataTable dt = new DataTable();
                    DbFunc.adpt.Fill(dt);
                    for ( int i=0; i < dt.Rows.Count; i++ ) {
                        string sql = "insert into " + tbl + " values(";
                        for ( int k=0; k < dt.Columns.Count; k++ ) {
                            // Text values get single quotes doubled and ASCII commas replaced by
                            // 、; for example, O'Neil,A becomes 'O''Neil、A'. The comma replacement
                            // happens only in this per-customer file.
                            if ( dt.Columns[k].DataType.ToString() == "System.String" ) {
                                sql += "'" + dt.Rows[i][k].ToString().Replace("'","''").Replace(",","、") + "',";
                            } else if (dt.Columns[k].DataType.ToString().EndsWith("DateTime")) {
                                if ( dt.Rows[i][k].ToString() == "" ) {
                                    sql += "NULL,";
                                } else {
                                    sql += DbFunc.dbdate4acc(dt.Rows[i][k].ToString().Replace(" 0:00:00","")) + ",";
                                }
                            } else {
                                // Any other type is written as its raw ToString text, with DBNull
                                // (empty text) becoming NULL.
                                if ( dt.Rows[i][k].ToString() == "" ) {
                                    sql += "NULL,";
                                } else{ 
                                    sql += dt.Rows[i][k].ToString() + ",";
                                }
                            }
                        }
                        // Every value appends a trailing comma, so the last one is trimmed before
                        // the statement is closed.
                        sql = sql.TrimEnd(',');
                        sql += ");";
                        ws.WriteLine(sql);
                    }
                }
            }
            ws.WriteLine();
            ws.Close();

            // The code file uses the same row-to-insert conversion without the date branch or the
            // comma replacement, so DateTime values are written as raw text.
            ws = new StreamWriter(wfile4code);
            ws.WriteLine();
            foreach ( string tbl in tbls ) { 
                ws.WriteLine("delete from " + tbl + ";");
            }

            ws.WriteLine();
            foreach ( string tbl in tbls ) { 
                DbFunc.createAdapter("select * from " + tbl + " ");
                DataTable dt = new DataTable();
                DbFunc.adpt.Fill(dt);
                for ( int i=0; i < dt.Rows.Count; i++ ) {
                    string sql = "insert into " + tbl + " values(";
                    for ( int k=0; k < dt.Columns.Count; k++ ) {
                        if ( dt.Columns[k].DataType.ToString() == "System.String" ) {
                            sql += "'" + dt.Rows[i][k].ToString().Replace("'","''") + "',";
                        } else {
                            if ( dt.Rows[i][k].ToString() == "" ) {
                                sql += "NULL,";
                            } else{ 
                                sql += dt.Rows[i][k].ToString() + ",";
                            }
                        }
                    }
                    sql = sql.TrimEnd(',');
                    sql += ");";
                    ws.WriteLine(sql);
                }
                // A blank line separates each table's inserts.
                ws.WriteLine();
            }
            ws.Close();

            // The option file holds one key,value line with the result of MyAddr.noPrefec().
            ws = new StreamWriter(wfile4option);
            ws.WriteLine();
            ws.WriteLine($"noPref,{MyAddr.noPrefec()}");
            ws.Close();

            // LAN mode hands the generated files off through a modal FormLAN opened with "tenso";
            // drive mode only reports the data file path.
            if ( comboBox1.Text == "LAN") {
                FormLAN f = new FormLAN("tenso");
                f.Font = this.Font;
                f.ShowDialog();
                f.Dispose();
            }
            else { 
                MessageBox.Show("Tablet Data ファイル\n" + wfile + "\nを作成しました。");
            }
            button転送.Enabled = true;

        }

        /// <summary>
        /// Sets the date-order checkbox on, restores the last target from ConfOpt.zdrive, and fills
        /// the table lists. The list order is the order of the statements in the generated files.
        /// </summary>
        private void FormTablet_Load(object sender, EventArgs e)
        {
            checkBoxSort.Checked = true;
            comboBox1.Text = ConfOpt.zdrive;

            tbls4cstm = new List<string>();
            tbls = new List<string>();
            tbls4cstm.Add( "kihon" );
            tbls4cstm.Add( "kihon3" );
            tbls4cstm.Add( "kihon4" );
            tbls4cstm.Add( "gaikan" );
            tbls4cstm.Add( "itaku_each" );
            tbls4cstm.Add( "leaktest" );
            tbls4cstm.Add( "maisetu" );
            tbls4cstm.Add( "maisetu2" );
            tbls4cstm.Add( "reg" );
            tbls4cstm.Add( "stzk" );
            tbls4cstm.Add( "safe" );
            tbls4cstm.Add( "meter" );
            tbls4cstm.Add( "alarm" );
            tbls4cstm.Add( "sen" );
            tbls4cstm.Add( "kigu" );
            tbls4cstm.Add( "kigu_seizoNo" );
            tbls4cstm.Add( "kigu2" );
            tbls4cstm.Add( "koji" );
            tbls4cstm.Add( "sogohantei" );
            tbls4cstm.Add( "syuti" );

            tbls.Add( "Moptions" );
            tbls.Add( "Mcodetbl" );
            tbls.Add( "Mkigusyubetu" );
            tbls.Add( "Mkigusyubetu2" );
            tbls.Add( "Mlabel" );
            tbls.Add( "Mmaker" );
            tbls.Add( "Msetubisi" );
            tbls.Add( "Myago" );
            tbls.Add( "Msyuti_bunsyo" );
            tbls.Add( "pre_jusyo1" );
            tbls.Add( "pre_jusyo2" );

            // In tablet mode the form is maximized.
            if (ConfOpt.tablet ) {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Validates the drive choice and sets the three output paths; returns false after a
        /// message if nothing is chosen or the drive is not ready. If the Android app's data folder
        /// exists on the drive, the files go into its 0FromTo subfolder; otherwise they go into
        /// 0FromTo at the drive root. Both folders are created when missing.
        /// </summary>
        bool driveCheck() {
            if ( comboBox1.Text == "" ) {
                MessageBox.Show("Tablet Data 作成先ドライブを指定してください");
                return false;
            }
            tgtdrv = comboBox1.Text.Substring(0,1);
            DriveInfo drive = new DriveInfo( tgtdrv );
            if ( ! drive.IsReady ) {
                MessageBox.Show("Tablet Data 作成先ドライブの準備ができていません");
                return false;
            }

            if (Directory.Exists( tgtdrv + ":/Android/data/com.example.ralrotro/") ){
                Directory.CreateDirectory( tgtdrv + ":/Android/data/com.example.ralrotro/0FromTo");
                wfile = tgtdrv + ":/Android/data/com.example.ralrotro/0FromTo/tabletData.sql";
                wfile4code = tgtdrv + ":/Android/data/com.example.ralrotro/0FromTo/tabletCode.sql";
                wfile4option = tgtdrv + ":/Android/data/com.example.ralrotro/0FromTo/option.txt";
            } else {
                if ( ! Directory.Exists( tgtdrv + ":/0FromTo" ) ){
                        Directory.CreateDirectory( tgtdrv + ":/0FromTo" );
                }
                wfile = tgtdrv + ":/0FromTo/tabletData.sql";
                wfile4code = tgtdrv + ":/0FromTo/tabletCode.sql";
                wfile4option = tgtdrv + ":/0FromTo/option.txt";
            }
            return true;
        }

        /// <summary>
        /// Shared by both range text boxes: Enter moves focus to the next control in tab order.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Return ) {
                SelectNextControl( ActiveControl, true, true, true, true );
            }
        }

        /// <summary>
        /// Marks the Enter character as handled so the text box does not process it.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the list with customers whose cstmid is above 0. The id range filter applies only
        /// when both boxes parse as integers, so 100 and 200 give "between 100 and 200", and a
        /// blank box drops the filter. Rows are ordered by inspection date and then id when the
        /// checkbox is set.
        /// </summary>
        private void buttonDisp_Click(object sender, EventArgs e)
        {
            checkedListBox1.Items.Clear();
            string where = "";
            string order = " k.cstmid";
            if ( checkBoxSort.Checked ) {
                order = " m.点検調査実施日,k.cstmid";
            }

            int num1=0;
            int num2=0;
            if (int.TryParse(textBox1.Text, out num1) && int.TryParse(textBox2.Text, out num2)) {
                where = string.Format(" and ( k.cstmid between {0} and {1} ) ",num1, num2 );
            }
            DbFunc.cmd.CommandText = string.Format(
                @"
SELECT k.閉栓, k.cstmid as 顧客番号, k.氏名, m.点検調査実施日
from kihon as k
LEFT JOIN sogohantei AS m 
on ( k.cstmid=m.cstmid)
where k.cstmid>0 {0} order by {1}", where, order);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();

            checkedListBox1.BeginUpdate();
            string pt="";
            string heisen = "";
            while (DbFunc.reader.Read()) {
                pt =""; 
                // The LEFT JOIN yields an empty date for customers with no sogohantei row; ten
                // spaces keep the columns aligned with a ten-character date.
                if ( DbFunc.reader[3].ToString() == "" ) {
                    pt ="          ";
                } else {
                    // Keeps the first ten characters of the date text, which requires that text to
                    // be at least ten characters long.
                    pt = DbFunc.reader[3].ToString().Substring(0,10);
                }
                // A 閉栓 value of "1" marks the customer as closed; otherwise four spaces keep the
                // width.
                if ( DbFunc.reader[0].ToString() == "1" ) {
                    heisen = "閉栓";
                } else {
                    heisen = "    ";
                }
                // The colon here is the separator the transfer handler splits on to recover the
                // customer id.
                checkedListBox1.Items.Add(
                        string.Format("{0} {1}:", pt,heisen) +
                        string.Format(ConfOpt.numNameFmt, DbFunc.reader[1], DbFunc.reader[2])
                        );
            }
            checkedListBox1.EndUpdate();

            DbFunc.reader.Close();
        }

        /// <summary>
        /// Checks every listed customer.
        /// </summary>
        private void buttonALL_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every listed customer.
        /// </summary>
        private void buttonClrALL_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the on-screen number pad for the range start box.
        /// </summary>
        private void buttonCstm1_Click(object sender, EventArgs e)
        {
            MySub.showTenkey(textBox1);
        }

        /// <summary>
        /// Opens the on-screen number pad for the range end box.
        /// </summary>
        private void buttonCstm2_Click(object sender, EventArgs e)
        {
            MySub.showTenkey(textBox2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The target combo box offers "LAN" and drive letters C to Z as a
        /// drop-down list, and both range boxes share the same key handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new Button();
            this.label1 = new Label();
            this.button転送 = new Button();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.label6 = new Label();
            this.buttonCstm2 = new Button();
            this.buttonCstm1 = new Button();
            this.buttonClrALL = new Button();
            this.buttonChkALL = new Button();
            this.label5 = new Label();
            this.label4 = new Label();
            this.buttonDisp = new Button();
            this.label3 = new Label();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.comboBox1 = new ComboBox();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.checkedListBox1 = new CheckedListBox();
            this.checkBoxSort = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point(627, 6);
            this.buttonClose.Margin = new Padding(2, 3, 2, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(98, 26);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(197, 16);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(328, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "転送する顧客を表示しチェックしてください";
            // 
            // button転送
            // 
            this.button転送.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button転送.AutoSize = true;
            this.button転送.Location = new Point(627, 116);
            this.button転送.Margin = new Padding(2, 3, 2, 3);
            this.button転送.Name = "button転送";
            this.button転送.Size = new Size(98, 26);
            this.button転送.TabIndex = 2;
            this.button転送.TabStop = false;
            this.button転送.Text = "Fileへ出力";
            this.button転送.UseVisualStyleBackColor = true;
            this.button転送.Click += new EventHandler(this.button転送_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(249, 76);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(136, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "転送先ドライブ名";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxSort);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.buttonCstm2);
            this.panel1.Controls.Add(this.buttonCstm1);
            this.panel1.Controls.Add(this.buttonClrALL);
            this.panel1.Controls.Add(this.buttonChkALL);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.buttonDisp);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.button転送);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(739, 163);
            this.panel1.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.FromArgb(255, 192, 255);
            this.label6.Location = new Point(178, 140);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(416, 16);
            this.label6.TabIndex = 111;
            this.label6.Text = "Android保安点検アプリのバージョンは 1.80 以降が必須";
            // 
            // buttonCstm2
            // 
            this.buttonCstm2.AutoSize = true;
            this.buttonCstm2.BackColor = Color.FromArgb(192, 255, 192);
            this.buttonCstm2.Location = new Point(547, 40);
            this.buttonCstm2.Margin = new Padding(2, 3, 2, 3);
            this.buttonCstm2.Name = "buttonCstm2";
            this.buttonCstm2.Size = new Size(35, 29);
            this.buttonCstm2.TabIndex = 110;
            this.buttonCstm2.TabStop = false;
            this.buttonCstm2.Text = "Ｔ";
            this.buttonCstm2.UseVisualStyleBackColor = false;
            this.buttonCstm2.Click += new EventHandler(this.buttonCstm2_Click);
            // 
            // buttonCstm1
            // 
            this.buttonCstm1.AutoSize = true;
            this.buttonCstm1.BackColor = Color.FromArgb(192, 255, 192);
            this.buttonCstm1.Location = new Point(373, 40);
            this.buttonCstm1.Margin = new Padding(2, 3, 2, 3);
            this.buttonCstm1.Name = "buttonCstm1";
            this.buttonCstm1.Size = new Size(35, 29);
            this.buttonCstm1.TabIndex = 109;
            this.buttonCstm1.TabStop = false;
            this.buttonCstm1.Text = "Ｔ";
            this.buttonCstm1.UseVisualStyleBackColor = false;
            this.buttonCstm1.Click += new EventHandler(this.buttonCstm1_Click);
            // 
            // buttonClrALL
            // 
            this.buttonClrALL.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClrALL.AutoSize = true;
            this.buttonClrALL.Location = new Point(627, 88);
            this.buttonClrALL.Margin = new Padding(2, 3, 2, 3);
            this.buttonClrALL.Name = "buttonClrALL";
            this.buttonClrALL.Size = new Size(98, 26);
            this.buttonClrALL.TabIndex = 14;
            this.buttonClrALL.TabStop = false;
            this.buttonClrALL.Text = "すべて解除";
            this.buttonClrALL.UseVisualStyleBackColor = true;
            this.buttonClrALL.Click += new EventHandler(this.buttonClrALL_Click);
            // 
            // buttonChkALL
            // 
            this.buttonChkALL.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonChkALL.AutoSize = true;
            this.buttonChkALL.Location = new Point(627, 61);
            this.buttonChkALL.Margin = new Padding(2, 3, 2, 3);
            this.buttonChkALL.Name = "buttonChkALL";
            this.buttonChkALL.Size = new Size(98, 26);
            this.buttonChkALL.TabIndex = 13;
            this.buttonChkALL.TabStop = false;
            this.buttonChkALL.Text = "すべて選択";
            this.buttonChkALL.UseVisualStyleBackColor = true;
            this.buttonChkALL.Click += new EventHandler(this.buttonALL_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(14, 140);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(120, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "定期点検調査日";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(418, 46);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(24, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "―";
            // 
            // buttonDisp
            // 
            this.buttonDisp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonDisp.AutoSize = true;
            this.buttonDisp.Location = new Point(627, 34);
            this.buttonDisp.Margin = new Padding(2, 3, 2, 3);
            this.buttonDisp.Name = "buttonDisp";
            this.buttonDisp.Size = new Size(98, 26);
            this.buttonDisp.TabIndex = 10;
            this.buttonDisp.TabStop = false;
            this.buttonDisp.Text = "顧客の表示";
            this.buttonDisp.UseVisualStyleBackColor = true;
            this.buttonDisp.Click += new EventHandler(this.buttonDisp_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(100, 46);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(168, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "顧客の範囲（省略可）";
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = ImeMode.Disable;
            this.textBox2.Location = new Point(452, 43);
            this.textBox2.Margin = new Padding(2, 3, 2, 3);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(85, 23);
            this.textBox2.TabIndex = 1;
            this.textBox2.TextAlign = HorizontalAlignment.Right;
            this.textBox2.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox2.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = ImeMode.Disable;
            this.textBox1.Location = new Point(278, 43);
            this.textBox1.Margin = new Padding(2, 3, 2, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(85, 23);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
                "LAN", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N",
                "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"});
            this.comboBox1.Location = new Point(395, 72);
            this.comboBox1.Margin = new Padding(2, 3, 2, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(82, 24);
            this.comboBox1.TabIndex = 6;
            this.comboBox1.TabStop = false;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(0, 163);
            this.panel2.Margin = new Padding(2, 3, 2, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(14, 363);
            this.panel2.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(725, 163);
            this.panel3.Margin = new Padding(2, 3, 2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(14, 363);
            this.panel3.TabIndex = 7;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Dock = DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new Point(14, 163);
            this.checkedListBox1.Margin = new Padding(2, 3, 2, 3);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new Size(711, 363);
            this.checkedListBox1.TabIndex = 9;
            // 
            // checkBoxSort
            // 
            this.checkBoxSort.AutoSize = true;
            this.checkBoxSort.Location = new Point(200, 106);
            this.checkBoxSort.Name = "checkBoxSort";
            this.checkBoxSort.Size = new Size(235, 20);
            this.checkBoxSort.TabIndex = 112;
            this.checkBoxSort.Text = "点検調査の日付順に表示する";
            this.checkBoxSort.UseVisualStyleBackColor = true;
            // 
            // FormUSB
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(739, 526);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "FormUSB";
            this.Text = "FormTablet";
            this.Load += new EventHandler(this.FormTablet_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
