/*
 * Windows Forms screen that lists, for one financial institution and a customer-number range, each
 * customer's data row flagged lastflag=1, and then books a bulk deposit for the listed
 * account-transfer customers. Choosing an entry in comboBox1 sets bankid and the date picker.
 * display builds the query through confSql or confSql4kouiki, fills dataGridView1 and totals the
 * non-zero transfer amounts in the status bar. ikkatuNyukin4Koza walks the grid, hands qualifying
 * rows to MySubNyukin and runs the collected statements, after which display(1) reloads the grid.
 * Printing pages the grid at 50 rows a page, with btnPrnt_Click and printDocument1_PrintPage
 * sharing pos and endPos as a cursor.
 */
namespace csLPG
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class FormNyukinKoza : Form
    {
        /// <summary>
        /// Index of the chosen entry in ConfOpt.banks and trnsDate, parsed from the combo text
        /// before the colon; it is also the c.koza value the single-bank query filters on.
        /// </summary>
        private int bankid;
        private Button btnCls;
        private Button btnDisp;
        private Button btnDisp2;
        private Button btnIkkatuKoza;
        private Button btnPrnt;
        /// <summary>
        /// SQL fragment limiting d.cstmid to the typed range; rebuilt on every display call and
        /// spliced into sqlStr.
        /// </summary>
        private string cstmRange;
        private int cstm1;
        private int cstm2;
        /// <summary>
        /// Rows per printed page; set to 50 in btnPrnt_Click and used both to end a page and to
        /// turn the dialog's page numbers into row positions.
        /// </summary>
        private int line4page;
        private System.ComponentModel.IContainer components;
        private ComboBox comboBox1;
        /// <summary>
        /// First ten characters of the picker value's string form, passed as the date to every
        /// queued deposit.
        /// </summary>
        private string trnsDateTmp;
        /// <summary>
        /// When true for a bank whose kouiki is "1", display queries that bank alone instead of
        /// every bank sharing its nokouiki.
        /// </summary>
        private bool tandoku;
        /// <summary>
        /// Set by display when any listed row has a non-zero transfer amount; only a bank change
        /// clears it, so later display(0) calls keep warning until then.
        /// </summary>
        private bool trnsGakuDone;
        private Panel panel1;
        private ProgressBar progressBar1;
        private DateTimePicker dateTimePicker1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label9;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Per-bank date strings copied from ConfOpt.banks at load; index 0 is never filled because
        /// the combo starts at bank 1.
        /// </summary>
        private string[] trnsDate = new string[ConfOpt.banks.Length];
        /// <summary>
        /// Row index at which printing stops (exclusive); 10000 unless the dialog gives a last
        /// page.
        /// </summary>
        private int endPos;
        private int fromPage;
        private int toPage;
        private PrintDocument printDocument1;
        private TextBox tBxCstm2;
        private TextBox tBxCstm1;
        /// <summary>
        /// Index of the next grid row to print; it persists between PrintPage calls, which is how
        /// each page continues where the last one ended.
        /// </summary>
        private int pos;
        private SelectPrintPreviewDialog prtDlg;
        /// <summary>
        /// Query text built by confSql or confSql4kouiki and executed by display.
        /// </summary>
        private string sqlStr;

        public FormNyukinKoza()
        {
            this.InitializeComponent();
        }

        private void btnCls_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnDisp_Click(object sender, EventArgs e)
        {
            // A bank and both range boxes are required before listing.
            if (comboBox1.Text.Trim() == "")
            {
                MessageBox.Show("金融機関を指定してください");
            }
            else if ((tBxCstm1.Text.Trim() == "") || (tBxCstm2.Text.Trim() == ""))
            {
                MessageBox.Show("顧客の範囲を指定してください");
            }
            else
            {
                // Clearing tandoku makes a kouiki bank list its whole group rather than itself
                // alone.
                this.tandoku = false;
                this.display(0);
                this.progressBar1.Value = 0;
            }
        }

        /// <summary>
        /// Lists the selected bank alone; the button is only visible for banks whose kouiki is "1".
        /// It checks no input, so empty range boxes parse to 0 and give a 0-to-0 range.
        /// </summary>
        private void btnDisp2_Click(object sender, EventArgs e)
        {
            this.tandoku = true;
            this.display(0);
        }

        private void btnIkkatuKoza_Click(object sender, EventArgs e)
        {
            int max;
            // Maximum leaves headroom past one step per row: with 40 rows it is 50 when
            // ConfOpt.vpsmode is set and 90 otherwise; ikkatuNyukin4Koza sets the value row by row
            // and then jumps to Maximum.
            if (ConfOpt.vpsmode)
                max = this.dataGridView1.Rows.Count + 10;
            else
                max = (this.dataGridView1.Rows.Count * 2) + 10;
            this.progressBar1.Maximum = max;
            this.progressBar1.Value = 0;
            if (this.comboBox1.Text.Trim() == "")
            {
                MessageBox.Show("金融機関を指定してください");
            }
            else if ((this.tBxCstm1.Text.Trim() == "") || (this.tBxCstm2.Text.Trim() == ""))
            {
                MessageBox.Show("顧客の範囲を指定してください");
            }
            else
            {
                // The button stays disabled from before the deposits run until after the
                // confirmation message is closed.
                btnIkkatuKoza.Enabled = false;

                this.ikkatuNyukin4Koza();
                // Reloads the grid from the database, which also puts every 除外 cell back to "0";
                // opt 1 suppresses the already-paid warning.
                this.display(1);
                MessageBox.Show("一括入金しました。");

                btnIkkatuKoza.Enabled = true;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox1.Text.Trim() == "")
            {
                this.dateTimePicker1.Enabled = false;
            }
            else
            {
                // Changing bank discards the previous listing and its state, so the bulk button
                // stays off until display runs again.
                this.progressBar1.Value = 0;
                this.trnsGakuDone = false;
                this.dataGridView1.Rows.Clear();
                this.tandoku = false;
                btnIkkatuKoza.Enabled = false;
                this.dateTimePicker1.Enabled = true;
                // Combo text has the form "{index,2}:name", so the part before the colon, such as
                // " 3", parses to bank index 3; int.Parse accepts the leading space.
                string[] strArray = this.comboBox1.Text.Split(new char[] { ':' });
                this.bankid = int.Parse(strArray[0]);
                // Only the part of the stored date string before the first space goes into the
                // picker.
                this.dateTimePicker1.Text = this.trnsDate[this.bankid].Split(' ')[0];
                this.toolStripStatusLabel1.Text = "注意！顧客登録して一度も検針をしていない場合は正常に機能しません。";
                // The single-bank button only makes sense for banks that belong to a group.
                if (ConfOpt.banks[this.bankid].kouiki == "1")
                    btnDisp2.Visible = true;
                else
                    btnDisp2.Visible = false;


                tBxCstm1.Focus();

            } 
        }

        /// <summary>
        /// Single-bank query: joins cstminfo and data on cstmid and keeps rows with cstmid above 0,
        /// inside cstmRange, lastflag=1 and c.koza equal to bankid, ordered by customer. display
        /// and the grid depend on this select-list order for columns 0 to 8.
        /// </summary>
        private void confSql()
        {
            this.sqlStr = "select " + ConfOpt.cstmIdSql + " ,c.name ,d.検針日 ,d.集金日 ,d.集金額 ,d.振替日 ,d.振替額 ,d.差引残 ,d.nyukin_plan from cstminfo as c , data as d  where  " +
                "d.cstmid>0" + this.cstmRange + " and c.cstmid=d.cstmid  and c.koza=" + this.bankid.ToString() + " and d.lastflag=1  order by c.cstmid";
        }

        /// <summary>
        /// Group query: reads every Mginko id whose nokouiki equals the selected bank's and ORs
        /// them into the koza filter, e.g. ids 3 and 5 give " AND (  c.koza=3 or   c.koza=5 ) ".
        /// </summary>
        private void confSql4kouiki()
        {
            string strSql = " AND (";
            DbFunc.cmd.CommandText = "select id  from Mginko where nokouiki=" + ConfOpt.banks[this.bankid].nokouiki;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int cnt = 0;
            while (DbFunc.reader.Read())
            {
                if (cnt > 0)
                {
                    strSql = strSql + " or ";
                }
                strSql = strSql + "  c.koza=" + DbFunc.reader[0].ToString();
                cnt++;
            }
            // The shared reader is closed here because display reuses DbFunc.cmd and DbFunc.reader
            // for the main query right after.
            DbFunc.reader.Close();
            strSql = strSql + " ) ";

            this.sqlStr = "select " + ConfOpt.cstmIdSql + " ,c.name ,d.検針日 ,d.集金日 ,d.集金額 ,d.振替日 ,d.振替額 ,d.差引残 ,d.nyukin_plan from cstminfo as c , data as d  where  " +
                " d.cstmid>0 " + this.cstmRange + " and c.cstmid=d.cstmid " + strSql + " and d.lastflag=1  order by c.cstmid";
        }

        /// <summary>
        /// opt 0 is an interactive listing that may warn about already-paid rows; opt 1 is the
        /// reload after a bulk deposit.
        /// </summary>
        private void display(int opt)
        {
            this.dataGridView1.Rows.Clear();
            // Range text that is not a number parses to 0; "100" and "250" give " AND ( d.cstmid
            // between 100 and 250 ) ".
            int.TryParse(this.tBxCstm1.Text, out this.cstm1);
            int.TryParse(this.tBxCstm2.Text, out this.cstm2);
            this.cstmRange = " AND ( d.cstmid between " + this.cstm1.ToString() + " and " + this.cstm2.ToString() + " ) ";
            // For kouiki banks tandoku chooses between the bank alone and its whole group; other
            // banks always use the single-bank query.
            if (ConfOpt.banks[this.bankid].kouiki == "1")
            {
                if (this.tandoku)
                {
                    this.confSql();
                }
                else
                {
                    this.confSql4kouiki();
                }
            }
            else
            {
                this.confSql();
            }
            int trnsSum = 0;
            int trnsCnt = 0;
            int trnsGaku = 0;
            DbFunc.cmd.CommandText = this.sqlStr;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                string kdate = "";
                string sdate = "";
                string tdate = "";
                // A date keeps its first ten characters only when its text is longer than ten;
                // text of ten characters or fewer, including a null value's empty text, shows
                // blank.
                if (DbFunc.reader[2].ToString().Length > 10)
                {
                    kdate = DbFunc.reader[2].ToString().Substring(0, 10);
                }
                if (DbFunc.reader[3].ToString().Length > 10)
                {
                    sdate = DbFunc.reader[3].ToString().Substring(0, 10);
                }
                if (DbFunc.reader[5].ToString().Length > 10)
                {
                    tdate = DbFunc.reader[5].ToString().Substring(0, 10);
                }
                // Cells follow the select list, plus a tenth 除外 cell starting at "0";
                // ikkatuNyukin4Koza and PrintPage read these cells by index.
                this.dataGridView1.Rows.Add(new object[] { DbFunc.reader[0].ToString(), DbFunc.reader[1].ToString(), kdate, sdate, DbFunc.reader[4].ToString(), tdate, DbFunc.reader[6].ToString(), DbFunc.reader[7].ToString(), DbFunc.reader[8].ToString(), "0" });
                // Non-numeric transfer amounts parse to 0, so they add nothing and are not
                // counted.
                int.TryParse(DbFunc.reader[6].ToString(), out trnsGaku);
                trnsSum += trnsGaku;
                if (trnsGaku != 0)
                {
                    trnsCnt++;
                    this.trnsGakuDone = true;
                }
            }
            DbFunc.reader.Close();
            // Shows how many rows have a non-zero 振替額 and their total: amounts 0, 3000 and 2500
            // give 2 rows and 5500.
            this.toolStripStatusLabel1.Text = string.Format("振替入金件数{0,4}件　　振替入金額合計{1,8}円", trnsCnt, trnsSum);
            btnIkkatuKoza.Enabled = true;
            // Only interactive listings warn; rows with a non-zero transfer amount are skipped by
            // ikkatuNyukin4Koza.
            if (this.trnsGakuDone && (opt == 0))
            {
                MessageBox.Show("\r\n　　振替額に入金済の顧客が存在します。\r\n\r\n　　その顧客は一括入金されません。\r\n\r\n　　その顧客番号をメモしておいて\r\n\r\n　　手入力で入金処理を行ってください");
            }
        }

        private void FormNyukinKoza_Load(object sender, EventArgs e)
        {
            // Columns 0 to 8 become read-only; only column 9, 除外, stays editable and is
            // highlighted yellow.
            for (int i = 0; i <= 9; i++)
            {
                this.dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                if (i == 9)
                {
                    this.dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Yellow;
                }
                else
                {
                    this.dataGridView1.Columns[i].ReadOnly = true;
                }
            }
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // Lists bank indices from 1 upward; the padded "{0,2}:" prefix is what
            // comboBox1_SelectedIndexChanged parses back into bankid.
            for (int j = 1; j < ConfOpt.banks.Length; j++)
            {
                this.comboBox1.Items.Add(string.Format("{0,2}:" , j) + ConfOpt.banks[j].bank_name);
                this.trnsDate[j] = ConfOpt.banks[j].trnsDate;
            }
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            // The picker and bulk button stay disabled until a bank is chosen and a listing is
            // shown.
            this.dateTimePicker1.Enabled = false;
            btnIkkatuKoza.Enabled = false;
        }

        /// <summary>
        /// Queues one deposit per qualifying grid row, adds a closing entry, then runs everything
        /// through ExeSqls.
        /// </summary>
        private void ikkatuNyukin4Koza()
        {
            MySubNyukin sNyukin = new MySubNyukin();
            this.trnsDateTmp = this.dateTimePicker1.Value.ToString().Substring(0, 10);
            // Both lists are initialised before any row is queued.
            sNyukin.InitializeList4exe();
            sNyukin.InitializeList();
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                this.progressBar1.Value = i;
                // A row is queued only when 振替額 is exactly "0", 予定額 is neither "0" nor empty, and
                // 除外 is exactly "0"; any other 除外 entry, such as "1", leaves the row out.
                if (((this.dataGridView1.Rows[i].Cells[6].Value.ToString() == "0") && (this.dataGridView1.Rows[i].Cells[8].Value.ToString() != "0")) && ((this.dataGridView1.Rows[i].Cells[8].Value.ToString() != "") && (this.dataGridView1.Rows[i].Cells[9].Value.ToString() == "0")))
                {
                    string strCstmId = this.dataGridView1.Rows[i].Cells[0].Value.ToString();
                    int plan = 0;
                    int zan = 0;
					// Non-numeric planned amount or balance text parses to 0.
					int.TryParse(this.dataGridView1.Rows[i].Cells[8].Value.ToString(), out plan);
					int.TryParse(this.dataGridView1.Rows[i].Cells[7].Value.ToString(), out zan);
                    // ConfOpt.vpsmode picks the list builder; the grid row index i is passed along
                    // with the customer, amounts and date.
                    if (ConfOpt.vpsmode)
                    {
                        sNyukin.MkList4exeVps(i, strCstmId, plan, zan, this.trnsDateTmp, "koza");
                    }
                    else
                    {
                        sNyukin.MkList4exeAccess(i, strCstmId, plan, zan, this.trnsDateTmp, "koza");
                    }
                }
            }
            // The closing entry with CnStr.loopend and "end" goes through MkList4exeVps in both
            // modes, and ExeSqls then runs the collected list.
            sNyukin.MkList4exeVps(CnStr.loopend, "end", 0, 0, this.trnsDateTmp, "koza");
            sNyukin.ExeSqls();
            this.progressBar1.Value = this.progressBar1.Maximum;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events; Column1 to Column10 are added in the order
        /// display fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnCls = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tBxCstm2 = new System.Windows.Forms.TextBox();
            this.tBxCstm1 = new System.Windows.Forms.TextBox();
            this.btnIkkatuKoza = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDisp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrnt = new System.Windows.Forms.Button();
            this.btnDisp2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(307, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "振替客の一括入金処理";
            // comboBox1
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(295, 34);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(204, 24);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // btnCls
            this.btnCls.Location = new System.Drawing.Point(9, 5);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(75, 29);
            this.btnCls.TabIndex = 8;
            this.btnCls.TabStop = false;
            this.btnCls.Text = "閉じる";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "金融機関";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(192, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "顧客の範囲";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(192, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 16);
            this.label4.TabIndex = 12;
            this.label4.Text = "振　替　日";
            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(389, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 15);
            this.label9.TabIndex = 24;
            this.label9.Text = "-";
            // tBxCstm2
            this.tBxCstm2.Location = new System.Drawing.Point(410, 62);
            this.tBxCstm2.Name = "tBxCstm2";
            this.tBxCstm2.Size = new System.Drawing.Size(89, 23);
            this.tBxCstm2.TabIndex = 1;
            this.tBxCstm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm2_KeyDown);
            this.tBxCstm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxCstm2_KeyPress);
            // tBxCstm1
            this.tBxCstm1.Location = new System.Drawing.Point(295, 62);
            this.tBxCstm1.Name = "tBxCstm1";
            this.tBxCstm1.Size = new System.Drawing.Size(89, 23);
            this.tBxCstm1.TabIndex = 0;
            this.tBxCstm1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxCstm1_KeyPress);
            // btnIkkatuKoza
            this.btnIkkatuKoza.Location = new System.Drawing.Point(536, 86);
            this.btnIkkatuKoza.Name = "btnIkkatuKoza";
            this.btnIkkatuKoza.Size = new System.Drawing.Size(119, 29);
            this.btnIkkatuKoza.TabIndex = 26;
            this.btnIkkatuKoza.TabStop = false;
            this.btnIkkatuKoza.Text = "一括入金";
            this.btnIkkatuKoza.UseVisualStyleBackColor = true;
            this.btnIkkatuKoza.Click += new System.EventHandler(this.btnIkkatuKoza_Click);
            // dateTimePicker1
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(295, 89);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(204, 23);
            this.dateTimePicker1.TabIndex = 27;
            this.dateTimePicker1.TabStop = false;
            // dataGridView1
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 144);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1070, 542);
            this.dataGridView1.TabIndex = 28;
            // Column1
            this.Column1.HeaderText = "No.";
            this.Column1.Name = "Column1";
            // Column2
            this.Column2.HeaderText = "氏　名";
            this.Column2.Name = "Column2";
            // Column3
            this.Column3.HeaderText = "検針日";
            this.Column3.Name = "Column3";
            // Column4
            this.Column4.HeaderText = "集金日";
            this.Column4.Name = "Column4";
            // Column5
            this.Column5.HeaderText = "集金額";
            this.Column5.Name = "Column5";
            // Column6
            this.Column6.HeaderText = "振替日";
            this.Column6.Name = "Column6";
            // Column7
            this.Column7.HeaderText = "振替額";
            this.Column7.Name = "Column7";
            // Column8
            this.Column8.HeaderText = "差引残";
            this.Column8.Name = "Column8";
            // Column9
            this.Column9.HeaderText = "予定額";
            this.Column9.Name = "Column9";
            // Column10
            this.Column10.HeaderText = "除外";
            this.Column10.Name = "Column10";
            // btnDisp
            this.btnDisp.Location = new System.Drawing.Point(536, 32);
            this.btnDisp.Name = "btnDisp";
            this.btnDisp.Size = new System.Drawing.Size(119, 29);
            this.btnDisp.TabIndex = 2;
            this.btnDisp.Text = "現状の表示";
            this.btnDisp.UseVisualStyleBackColor = true;
            this.btnDisp.Click += new System.EventHandler(this.btnDisp_Click);
            // panel1
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.btnPrnt);
            this.panel1.Controls.Add(this.btnDisp2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnCls);
            this.panel1.Controls.Add(this.btnDisp);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnIkkatuKoza);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tBxCstm2);
            this.panel1.Controls.Add(this.tBxCstm1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1070, 144);
            this.panel1.TabIndex = 0;
            // btnPrnt
            this.btnPrnt.Location = new System.Drawing.Point(897, 32);
            this.btnPrnt.Name = "btnPrnt";
            this.btnPrnt.Size = new System.Drawing.Size(75, 29);
            this.btnPrnt.TabIndex = 31;
            this.btnPrnt.TabStop = false;
            this.btnPrnt.Text = "印刷";
            this.btnPrnt.UseVisualStyleBackColor = true;
            this.btnPrnt.Click += new System.EventHandler(this.btnPrnt_Click);
            // btnDisp2
            this.btnDisp2.AutoSize = true;
            this.btnDisp2.Location = new System.Drawing.Point(699, 32);
            this.btnDisp2.Name = "btnDisp2";
            this.btnDisp2.Size = new System.Drawing.Size(154, 29);
            this.btnDisp2.TabIndex = 30;
            this.btnDisp2.Text = "単独の銀行で表示";
            this.btnDisp2.UseVisualStyleBackColor = true;
            this.btnDisp2.Visible = false;
            this.btnDisp2.Click += new System.EventHandler(this.btnDisp2_Click);
            // label5
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.label5.Location = new System.Drawing.Point(699, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(314, 48);
            this.label5.TabIndex = 29;
            this.label5.Text = "入金処理を除外したい顧客は\r\n除外の欄を 1 に変更します。\r\n一括入金後、除外がリセットされます。";
            // statusStrip1
            this.statusStrip1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 664);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1070, 22);
            this.statusStrip1.TabIndex = 29;
            this.statusStrip1.Text = "statusStrip1";
            // toolStripStatusLabel1
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(569, 17);
            this.toolStripStatusLabel1.Text = "注意！顧客登録して一度も検針をしていない場合は正常に機能しません。";
            // printDocument1
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // progressBar1
            this.progressBar1.Location = new System.Drawing.Point(65, 122);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(948, 15);
            this.progressBar1.TabIndex = 32;
            // FormNyukinKoza
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 686);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormNyukinKoza";
            this.Text = "FormNyukinKoza";
            this.Load += new System.EventHandler(this.FormNyukinKoza_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Preview only: margins become a copy of MainForm.mrgns with MainForm.hardMrgns Left and
        /// Top added, and OriginAtMargins is turned on.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument document1 = (PrintDocument)sender;
                document1.OriginAtMargins = true;
                // Cloning keeps the additions below from changing the shared MainForm.mrgns.
                document1.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
                document1.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                document1.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }

        /// <summary>
        /// After a preview a fresh copy of MainForm.mrgns replaces the offset margins, so the later
        /// Print call starts without the added hard margins.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                ((PrintDocument)sender).DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            }
        }

        /// <summary>
        /// Draws up to line4page grid rows starting at pos, with a ruled header row at the top of
        /// each page, and reports through HasMorePages whether another page follows.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("ＭＳ ゴシック", 7f);
            Font font2 = new Font("ＭＳ ゴシック", 9f);
            float lineH = 20f;
            float lineOfs = 6f;
            float dateW = 70f;
            float gakuW = 60f;


            float x, kara, pos1, pos2, pos3, pos4, pos5, pos6, pos7, pos8, pos9;
            float aftery = 40f;
            float y2 = 0;
            float y3 = 0;
            float y4 = 0;


            // Column edges with cstm_keta 6: kara 64, pos1 224, pos2 294, pos3 364, pos4 424, pos5
            // 494, pos6 554, pos7 614, pos8 674, pos9 704; dates take dateW 70, amounts gakuW 60
            // and 除外 30.
            x = 16f;
            kara = x + 8 * ConfOpt.cstm_keta;
            pos1 = gakuW * 2 + 40 + kara;
            pos2 = dateW + pos1;
            pos3 = dateW + pos2;
            pos4 = gakuW + pos3;
            pos5 = dateW + pos4;
            pos6 = gakuW + pos5;
            pos7 = gakuW + pos6;
            pos8 = gakuW + pos7;
            pos9 = 30 + pos8;

            // Bank name and status line with the count and total appear above the table only on
            // the page that starts at row 0.
            if (this.pos == 0)
            {
                e.Graphics.DrawString(this.comboBox1.Text, font2, Brushes.Black, x, (aftery - 25));
                e.Graphics.DrawString(this.toolStripStatusLabel1.Text, font2, Brushes.Black, pos4, (aftery - 25));
            }
            int lineCount = 0;

            while (this.pos < this.dataGridView1.Rows.Count)
            {

                if (this.pos >= this.endPos)
                {
                    break;
                }

                // Because the method returns once lineCount reaches line4page, this holds only for
                // the first row of each page, which gets the bank name and header grid.
                if ((lineCount % this.line4page) == 0)
                {
                    e.Graphics.DrawString(this.comboBox1.Text, font2, Brushes.Black, x, (aftery - 25));
                    y2 = aftery;

                    y3 = y2 - lineOfs;
                    y4 = y3 + lineH;

                    e.Graphics.DrawLine(new Pen(Color.Black), x, y3, x, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), kara, y3, kara, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos1, y3, pos1, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos2, y3, pos2, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos3, y3, pos3, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos4, y3, pos4, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos5, y3, pos5, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos6, y3, pos6, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos7, y3, pos7, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos8, y3, pos8, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), pos9, y3, pos9, y4);
                    e.Graphics.DrawLine(new Pen(Color.Black), x, y3, pos9, y3);
                    e.Graphics.DrawLine(new Pen(Color.Black), x, y4, pos9, y4);

                    e.Graphics.DrawString("No.", font2, Brushes.Black, x, y2);
                    e.Graphics.DrawString("　　　　　氏　名", font2, Brushes.Black, kara, y2);
                    e.Graphics.DrawString("　検針日", font2, Brushes.Black, pos1 + 0f, y2);
                    e.Graphics.DrawString("　集金日", font2, Brushes.Black, pos2 + 0f, y2);
                    e.Graphics.DrawString("　集金額", font2, Brushes.Black, pos3 + 0f, y2);
                    e.Graphics.DrawString("　振替日", font2, Brushes.Black, pos4 + 0f, y2);
                    e.Graphics.DrawString("　振替額", font2, Brushes.Black, pos5 + 0f, y2);
                    e.Graphics.DrawString("　差引残", font2, Brushes.Black, pos6 + 0f, y2);
                    e.Graphics.DrawString("　予定額", font2, Brushes.Black, pos7 + 0f, y2);
                    e.Graphics.DrawString("除外", font2, Brushes.Black, pos8 + 0f, y2);
                }
                // Each row sits 20 below the previous one, so the first data row lands at 60 under
                // the header at 40, ruled from y2-6 to y2+14.
                y2 += lineH;

                y3 = y2 - lineOfs;
                y4 = y3 + lineH;
                string cid = this.dataGridView1.Rows[this.pos].Cells[0].Value.ToString();
                string name = this.dataGridView1.Rows[this.pos].Cells[1].Value.ToString();
                string kdate = this.dataGridView1.Rows[this.pos].Cells[2].Value.ToString();
                string sdate = this.dataGridView1.Rows[this.pos].Cells[3].Value.ToString();
                string sgaku = this.dataGridView1.Rows[this.pos].Cells[4].Value.ToString();
                string tdate = this.dataGridView1.Rows[this.pos].Cells[5].Value.ToString();
                string tgaku = this.dataGridView1.Rows[this.pos].Cells[6].Value.ToString();
                string zan = this.dataGridView1.Rows[this.pos].Cells[7].Value.ToString();
                string plan = this.dataGridView1.Rows[this.pos].Cells[8].Value.ToString();
                string jogai = this.dataGridView1.Rows[this.pos].Cells[9].Value.ToString();
                // Names longer than 15 characters are cut to fit between kara and pos1.
                if (name.Length > 15)
                {
                    name = name.Substring(0, 15);
                }
                // 1-based row number, padded to three places, in the smaller font at x-20, left of
                // the table.
                e.Graphics.DrawString((this.pos + 1).ToString().PadLeft(3), font, Brushes.Black, x - 20f, y2);
                e.Graphics.DrawString(cid, font2, Brushes.Black, x + 0f, y2);

                e.Graphics.DrawString(name, font2, Brushes.Black, kara + 0f, y2);
                // A white band from pos1 to 5 short of pos7, 15 high, is painted under the date
                // and amount columns before their text.
                e.Graphics.FillRectangle(Brushes.White, new Rectangle((int)pos1, (int)y3 + 3, ((int)(pos7 - pos1)) - 5, 15));
                e.Graphics.DrawString(kdate, font2, Brushes.Black, pos1 + 0f, y2);
                e.Graphics.DrawString(sdate, font2, Brushes.Black, pos2 + 0f, y2);
                e.Graphics.DrawString(sgaku.PadLeft(8), font2, Brushes.Black, pos3 + 0f, y2);
                e.Graphics.DrawString(tdate, font2, Brushes.Black, pos4 + 0f, y2);
                e.Graphics.DrawString(tgaku.PadLeft(8), font2, Brushes.Black, pos5 + 0f, y2);
                e.Graphics.DrawString(zan.PadLeft(8), font2, Brushes.Black, pos6 + 0f, y2);
                e.Graphics.DrawString(plan.PadLeft(8), font2, Brushes.Black, pos7 + 0f, y2);
                e.Graphics.DrawString(jogai, font2, Brushes.Black, pos8 + 10f, y2);
                e.Graphics.DrawLine(new Pen(Color.Black), x, y3, x, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), kara, y3, kara, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos1, y3, pos1, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos2, y3, pos2, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos3, y3, pos3, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos4, y3, pos4, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos5, y3, pos5, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos6, y3, pos6, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos7, y3, pos7, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos8, y3, pos8, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), pos9, y3, pos9, y4);
                e.Graphics.DrawLine(new Pen(Color.Black), x, y4, pos9, y4);

                this.pos++;
                lineCount++;
                // After the last grid row the loop ends, and HasMorePages keeps its default false.
                if (this.pos == this.dataGridView1.Rows.Count)
                {
                    break;
                }
                // A full page ends here; another follows only while pos is below endPos, so 120
                // rows print as 0-49, 50-99 and 100-119.
                if (lineCount >= this.line4page)
                {
                    y2 = aftery;
                    e.HasMorePages = this.pos < this.endPos;
                    return;
                }

            }

        }

        private void tBxCstm1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking Enter handled stops it reaching the box as a character; the KeyDown handler
            // acts on it.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void tBxCstm1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the first range box moves to the second.
                tBxCstm2.Focus();
            }
        }

        private void tBxCstm2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the second box lists at once through display(0), without
                // btnDisp_Click's input checks and keeping the current tandoku value.
                this.display(0);
            }
        }


        private void tBxCstm2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void btnPrnt_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("データが表示されていません");
            }
            else
            {
                // The preview runs over every row, from pos 0 with endPos 10000, before a page
                // range is known.
                this.line4page = 50;
                this.pos = 0;
                this.endPos = 10000;
                this.prtDlg = new SelectPrintPreviewDialog();
                this.prtDlg.Document = this.printDocument1;
                this.prtDlg.Width = 1000;
                this.prtDlg.Height = 700;
                this.prtDlg.PrintPreviewControl.Zoom = 1.0;
                this.prtDlg.AutoClose = true;
                this.printDocument1.DefaultPageSettings.Landscape = false;
                this.prtDlg.ShowDialog();
                // When prtDlg.mOK is set, pages become row positions: FromPage 3 and ToPage 4 give
                // pos 100 and endPos 200, and 0 leaves that end unbounded.
                if (this.prtDlg.mOK)
                {
                    this.fromPage = this.prtDlg.FromPage;
                    this.toPage = this.prtDlg.ToPage;
                    if (this.fromPage > 0 )
                    {
                        // pos has to be set again because the preview left it at the end of the
                        // rows.
                        this.pos = this.line4page * (this.fromPage - 1);
                    }
                    else
                    {
                        this.pos = 0;
                    }
                    if (this.toPage > 0)
                    {
                        this.endPos = this.line4page * this.toPage;
                    }
                    else
                    {
                        this.endPos = 10000;
                    }
                    this.printDocument1.Print();
                }
                // The dialog is disposed whether or not printing went ahead.
                this.prtDlg.Dispose();
            }
        }
    }
}
