/*
 * Shows every rate type (料金種別) from Mryokinsyubetu in a read-only grid and lets the user add, edit
 * or delete types, export a fare quick-reference table to CSV, or print that table. updateRankList
 * reloads the grid on load and after each edit dialog or delete. The edit, CSV and print paths use
 * the selected grid row index directly as the rank number. Deletion is limited to the last rank
 * and is refused while any customer in cstminfo still uses it. Printing takes two steps: a button
 * stores by10 and rnknum in fields, then the PrintPage handler reads them to draw the table.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;


namespace csLPG
{
    public class FormRateMenu : Form
    {
        /// <summary>
        /// Rows from the last grid load, in rank order; its row count is treated as the number of
        /// ranks, so the last rank is Rows.Count - 1.
        /// </summary>
        DataTable dtbl;
        string    sqlStr;

        /// <summary>
        /// Step multiplier for printing: 1 gives 0.1 per column and 10 gives 1.0; the print buttons
        /// set it before PrintPage runs.
        /// </summary>
        int by10;
        int rnknum;//指定料金種別
        /// <summary>
        /// Path of the last file written by mkCSV; it is static because mkCSV is static, and the
        /// click handlers read it for their messages.
        /// </summary>
        static string csvFile;


        private System.ComponentModel.IContainer components;
        private Button bntClose;
        private Button btnNew; 
        private Button btnMod;
        private Button btnRm;
        private Button btnCSV1;
        private Button btnCSV2;
        private Button btnPrint1;
        private Button btnPrint2;
        private DataGridView dataGridView1;
        private Label label2;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private PrintPreviewDialog printPreviewDialog1;

        public FormRateMenu()
        {
            InitializeComponent();
        }

        // 「閉じる」ボタンクリック
        private void bntClose_Click(object sender, EventArgs e)
        {
            Close();    // このウインドウを閉じる
        }

        private void FormRateMenu_Load(object sender, EventArgs e)
        {
            updateRankList();
        }

        /// <summary>
        /// Reloads dtbl and reapplies the grid styling. Column indices 0 to 6 follow the SELECT
        /// order No, 料金種別, 十円単位, 四捨五入, 基本料金, 改定年月日, 原料調整除外, so changing the query changes what each
        /// index styles.
        /// </summary>
        private void updateRankList()
        {
            sqlStr = "SELECT r.rank AS [No], r.料金種別 ,t.round10 AS 十円単位, s.round2 AS 四捨五入, r.基本料金 , r.改定年月日,r.tyosei_each AS 原料調整除外 FROM Mryokinsyubetu AS r, Munit AS t, Mround AS s  WHERE r.十円単位=t.id and r.四捨五入=s.id ORDER BY rank ";
            // The MySQL text differs only in the No alias, which is written without square
            // brackets.
            if (ConfOpt.mysqlmode)
            {
                sqlStr = "SELECT r.rank AS No, r.料金種別 ,t.round10 AS 十円単位, s.round2 AS 四捨五入, r.基本料金 , r.改定年月日,r.tyosei_each AS 原料調整除外 FROM Mryokinsyubetu AS r, Munit AS t, Mround AS s  WHERE r.十円単位=t.id and r.四捨五入=s.id ORDER BY rank ";
            }
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;

            // The base charge is shown with two decimals, e.g. 1500 as 1500.00.
            dataGridView1.Columns[4].DefaultCellStyle.Format = "F2";

            for (int i=0;i<7;i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False; // 折返し不可
                dataGridView1.Columns[i].ReadOnly = true;
                // Sorting is turned off so the displayed row order stays the rank order that the
                // row-index-as-rank use depends on.
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView1.MultiSelect = false;                // 複数行選択不可
            dataGridView1.AllowUserToAddRows = false;         // 新規レコード追加不可
            dataGridView1.RowHeadersWidth = 15;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // The 原料調整除外 column is hidden when this option is 0.
            if(ConfOpt.genryo_tyosei == 0)
            {
                dataGridView1.Columns[6].Visible =false;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // With 100 rows (ranks 0 to 99) already present, nothing more can be added.
            if(dtbl.Rows.Count >= 100)
            {
                MessageBox.Show("料金種別は、99までしか作成できません");
                return;
            }
            // Passes the current row count with the "sinki" mode; when ranks run 0..n-1 this is
            // the next free rank, e.g. 3 rows (ranks 0 to 2) gives 3. The grid is reloaded after
            // the modal dialog closes.
            FormRate f = new FormRate("sinki", dtbl.Rows.Count);
            f.Font = this.Font;
            f.ShowDialog();
            updateRankList();
        }

        /// <summary>
        /// Returns the current cell's row index as the rank number; this equals the rank when ranks
        /// run from 0 without gaps, because rows load ORDER BY rank and sorting is disabled.
        /// </summary>
        private int decideRankNum()
        {
            return dataGridView1.CurrentCell.RowIndex;
        }

        private void btnMod_Click(object sender, EventArgs e)
        {
            rnknum = decideRankNum();
            FormRate f = new FormRate("henko",rnknum);
            f.Font = this.Font;
            f.ShowDialog();
            updateRankList();
        }

        private void btnCSV1_Click(object sender, EventArgs e)
        {
            rnknum = decideRankNum();
            // Mode 0 writes steps of 0.1; btnCSV2 passes 1 for steps of 1.0.
            bool ret = mkCSV(rnknum,0);
            if(!ret)
            {
                MessageBox.Show(csvFile+ " ファイル作成に失敗しました");
                return;
            }
            MessageBox.Show(csvFile + " ファイルを作成しました");
        }

        private void btnCSV2_Click(object sender, EventArgs e)
        {
            rnknum = decideRankNum();
            bool ret = mkCSV(rnknum, 1);
            if(!ret)
            {
                MessageBox.Show(csvFile + " ファイル作成に失敗しました");
                return;
            }
            MessageBox.Show(csvFile + " ファイルを作成しました");
        }

        /// <summary>
        /// Writes a Shift_JIS CSV to workdir\csv\料金NNN.csv, with the rank name on the first line
        /// followed by 200 rows; each row holds its starting amount and ten rates from
        /// CalcRate.calcRate. kizami 1 multiplies every amount by 10. Returns false if writing
        /// throws; the directory creation sits outside the try, so an error there reaches the
        /// caller.
        /// </summary>
        public static bool mkCSV(int rnknum ,int kizami)
        {
            bool ret = true;

            string dir = ConfOpt.workdir + "\\csv";
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            System.IO.StreamWriter sr = null;
            // The rank is padded to three digits, e.g. rank 5 gives 料金005.csv.
            csvFile = dir + "\\料金" + string.Format("{0:D3}", rnknum) + ".csv";
            string rankName = "簡易ガス";
            // Rank 100 gets the fixed name 簡易ガス instead of a lookup in CalcRate.rankname.
            if (rnknum != 100)
            {
                rankName = CalcRate.rankname[rnknum];
            }
            int rateCalcMax = 19; // 19 立米まで

            try
            {
                sr = new System.IO.StreamWriter(csvFile, false, Encoding.GetEncoding("Shift_JIS"));
                int byr = 1;
                if(kizami == 1)
                {
                    byr = 10;
                }
                string rnkstr = rnknum.ToString();

                sr.WriteLine(rankName);

                // The row count is (19 + 1) * 10 = 200, so i runs from 0 to 199; with byr 1 the
                // last row starts at 199, and with byr 10 at 1990.
                for (int i = 0; i < (rateCalcMax+1) * 10; i++)
                {
                    sr.Write((i * byr).ToString() + ",");
                    // j accumulates in binary doubles, so after nine additions it is
                    // 0.8999999999999999, still below 0.9. That gives ten cells per row, for j =
                    // 0.0 to about 0.9; e.g. i = 3 with byr = 10 requests about 30, 31, ... 39.
                    for (double j = 0; j < 0.9; j += 0.1)
                    {
                        // Each rate is right-aligned in seven characters and followed by a comma.
                        sr.Write(String.Format("{0,7},", CalcRate.calcRate(rnkstr, (i + j) * byr)));
                    }
                    sr.WriteLine();
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            finally
            {
                // The writer is closed even when writing threw, so a partial file can remain.
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// Only the last rank can be removed, matching the label under the grid, and the single
        /// remaining rank is always kept.
        /// </summary>
        private void btnRm_Click(object sender, EventArgs e)
        {
            if(dtbl.Rows.Count == 1)
            {
                MessageBox.Show("料金種別が一つしかないので削除できません");
                return;
            }

            DialogYesNo df = new DialogYesNo("末尾の項目を削除しますか");
            df.ShowDialog();
            if(df.DialogResult != DialogResult.Yes)
            {
                return;
            }

            // The rank row and its Tryokin rows are deleted only when the check finds no customer
            // on this rank; the grid is then reloaded.
            if(cstmRateExistCheck())
            {
                DbFunc.cmd.CommandText = "delete from Mryokinsyubetu where rank=" + (dtbl.Rows.Count - 1).ToString();
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = "delete from Tryokin where rank=" + (dtbl.Rows.Count - 1).ToString();
                DbFunc.cmd.ExecuteNonQuery();
                updateRankList();
            }
        }

        /// <summary>
        /// 料金種別が削除可能なら真
        /// </summary>
        /// <returns>true</returns>
        private bool cstmRateExistCheck()
        {
            string useRateCstmIDs="";
            // Looks up customers whose rank is the last rank, the only one btnRm can delete.
            DbFunc.cmd.CommandText = "select cstmid,name,rank from cstminfo where rank="+ (dtbl.Rows.Count - 1).ToString();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // Each match appends a line of the form "\ncstmid:name" to the message.
                useRateCstmIDs += String.Format("\n{0}:{1}",DbFunc.reader["cstmid"],DbFunc.reader["name"]);
            }
            // The shared reader is closed here because btnRm reuses DbFunc.cmd for the deletes
            // right after this returns.
            DbFunc.reader.Close();
            if(useRateCstmIDs != "")
            {
                MessageBox.Show(useRateCstmIDs+"\n  がこの料金種別に設定されているため削除できません");
                return false;
            }

            return true;
        }

        private void btnPrint1_Click(object sender, EventArgs e)
        {
            // A value of 1 prints steps of 0.1 per column; btnPrint2 sets 10 for steps of 1.0.
            by10 = 1;
            rnknum = decideRankNum();
            prncommon();
        }

        private void btnPrint2_Click(object sender, EventArgs e)
        {
            by10 = 10;
            rnknum = decideRankNum();
            prncommon();
        }

        /// <summary>
        /// Prints the document only when SelectPrintPreviewDialog.preview returns true; PrintPage
        /// reads the by10 and rnknum values set just before this call.
        /// </summary>
        private void prncommon()
        {
            if (SelectPrintPreviewDialog.preview(printDocument1, 1000, 1.0, true))
            {
                printDocument1.Print();
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // The margin adjustment applies only to preview rendering.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc = (PrintDocument)sender;

                // Drawing is offset from the margins, which are cloned from MainForm.mrgns and
                // then widened by MainForm.hardMrgns Left and Top; cloning leaves the shared
                // MainForm.mrgns unchanged.
                doc.OriginAtMargins = true;
                // プリンタに対して行うべき設定をプリンタオブジェクトに設定する
                doc.DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
                doc.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                doc.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }


        /// <summary>
        /// After a preview, resets the margins to a fresh clone of MainForm.mrgns, dropping the
        /// hardMrgns offsets added in BeginPrint.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc = (PrintDocument)sender;
                // プリンタに対して行うべき後始末をプリンタオブジェクトに設定する
                doc.DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
            }
        }


        //設定　→　プリントを呼び出す

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the whole table on a single page, since HasMorePages is left false.
            Graphics g = e.Graphics;
            // rnknum is a grid row index, used both to read dtbl and, as rankstr, to ask CalcRate
            // for rates.
            string tbetu = dtbl.Rows[rnknum]["料金種別"].ToString();
            if (ConfOpt.sotoZei == 1)
            {
                tbetu += "（税抜）";
            }
            // Only the first ten characters of the revision date text are printed.
            string kakushu = dtbl.Rows[rnknum]["改定年月日"].ToString().Substring(0, 10);


            Font fn = new Font("ＭＳ ゴシック", 13);
            Font fn2 = new Font("ＭＳ ゴシック", 11);

            // The text origin is (50, 18); rule lines start 3 units up and to the left, at (47,
            // 15), and each row is 20 units high.
            int lfx = 50;
            int lfy = 18;
            int left = lfx - 3;
            int top = lfy - 3;
            int hsp = 20;
            string rankstr = rnknum.ToString();


            string tmp="";

            int k = 0;
            int maxk = 51;

            // The table is 662 wide, from x 47 to 709, with a 33-wide first column followed by
            // value columns 63 apart.
            int vledw = 330 * 2 + 2;
            int lefw = 13 + 20;

            int wlineh = 63;

            // ガス料金表（基本）
            g.DrawString(tbetu, fn, Brushes.Black, lfx, lfy -3);
            g.DrawString(kakushu + " 改定", fn2, Brushes.Black, lfx + vledw - 125, lfy);
            // The header labels the ten columns as 0.0 to 0.9 times by10, e.g. 0, 1, ... 9 when
            // by10 is 10.
            tmp = String.Format("{0,3}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}{10,8}", "", 0.0 * by10, 0.1 * by10, 0.2 * by10, 0.3 * by10, 0.4 * by10, 0.5 * by10, 0.6 * by10, 0.7 * by10, 0.8 * by10, 0.9 * by10);
            g.DrawString(tmp, fn2, Brushes.Black, lfx ,lfy + hsp);
            g.DrawLine(new Pen(System.Drawing.Color.Black), left, top + hsp, left + vledw, top + hsp); // sen.3
            // Rows begin two row heights down, below the title line and the header.
            k = 2;
            // There are 51 rows, i = 0 to 50. Row i is drawn at y = 18 + (i + 2) * 20 with a rule
            // above it, and its first column is i * by10; e.g. row 5 with by10 = 10 shows 50, then
            // the rates for 50 to 59.
            for (double i = 0; i < maxk; i++)
            {
                tmp = String.Format("{0,3}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}{10,8}",
                    i * by10,
                    CalcRate.calcRate(rankstr, ((i + 0.0) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.1) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.2) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.3) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.4) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.5) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.6) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.7) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.8) * by10)),
                    CalcRate.calcRate(rankstr, ((i + 0.9) * by10)));
                g.DrawString(tmp, fn2, Brushes.Black, lfx, lfy + k * hsp);
                g.DrawLine(new Pen(System.Drawing.Color.Black), left, top + k * hsp, left + vledw, top + k * hsp); // sen.3
                k++;
            }
            // After the loop k is 53 = maxk + 2, so the bottom border closes below the last row at
            // y = 15 + 53 * 20 = 1075.
            g.DrawLine(new Pen(System.Drawing.Color.Black), left, top + (maxk + 2) * hsp, left + vledw, top + (maxk + 2) * hsp); // 外枠4

            g.DrawLine(new Pen(System.Drawing.Color.Black), left, top + (1 * hsp), left, top + (maxk + 2) *hsp); // 外枠1
            g.DrawLine(new Pen(System.Drawing.Color.Black), left + lefw, top + (1 * hsp), left + lefw, top + (maxk + 2) * hsp); // sen.1

            // Nine dividers at x = 80 + 63 * i, from 143 to 647, separate the ten value columns.
            for (int i =1 ; i < 10; i++) // sen.2
            {
                g.DrawLine(new Pen(System.Drawing.Color.Black), left + wlineh*i + lefw, top + (1 * hsp), left + wlineh *i + lefw, top + (maxk + 2) * hsp);
            }
            g.DrawLine(new Pen(System.Drawing.Color.Black), left + vledw, top + (1 * hsp), left + vledw, top + (maxk + 2) * hsp); // 外枠2

            // リソースを解放する
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            fn.Dispose();
            fn2.Dispose();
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRateMenu));
            this.bntClose = new Button();
            this.btnNew = new Button();
            this.btnMod = new Button();
            this.btnRm = new Button();
            this.btnCSV1 = new Button();
            this.btnCSV2 = new Button();
            this.btnPrint1 = new Button();
            this.btnPrint2 = new Button();
            this.dataGridView1 = new DataGridView();
            this.label2 = new Label();
            this.printDocument1 = new PrintDocument();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new System.Drawing.Point(19, 19);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(150, 34);
            this.bntClose.TabIndex = 0;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new EventHandler(this.bntClose_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(19, 133);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(150, 34);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "新規登録";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnMod
            // 
            this.btnMod.Location = new System.Drawing.Point(19, 75);
            this.btnMod.Name = "btnMod";
            this.btnMod.Size = new System.Drawing.Size(150, 34);
            this.btnMod.TabIndex = 2;
            this.btnMod.Text = "変　　更";
            this.btnMod.UseVisualStyleBackColor = true;
            this.btnMod.Click += new EventHandler(this.btnMod_Click);
            // 
            // btnRm
            // 
            this.btnRm.Location = new System.Drawing.Point(19, 618);
            this.btnRm.Name = "btnRm";
            this.btnRm.Size = new System.Drawing.Size(150, 34);
            this.btnRm.TabIndex = 3;
            this.btnRm.Text = "削　　除";
            this.btnRm.UseVisualStyleBackColor = true;
            this.btnRm.Click += new EventHandler(this.btnRm_Click);
            // 
            // btnCSV1
            // 
            this.btnCSV1.Location = new System.Drawing.Point(19, 274);
            this.btnCSV1.Name = "btnCSV1";
            this.btnCSV1.Size = new System.Drawing.Size(150, 34);
            this.btnCSV1.TabIndex = 4;
            this.btnCSV1.Text = "早見表CSV(0.1)";
            this.btnCSV1.UseVisualStyleBackColor = true;
            this.btnCSV1.Click += new EventHandler(this.btnCSV1_Click);
            // 
            // btnCSV2
            // 
            this.btnCSV2.Location = new System.Drawing.Point(19, 326);
            this.btnCSV2.Name = "btnCSV2";
            this.btnCSV2.Size = new System.Drawing.Size(150, 34);
            this.btnCSV2.TabIndex = 5;
            this.btnCSV2.Text = "早見表CSV(1.0)";
            this.btnCSV2.UseVisualStyleBackColor = true;
            this.btnCSV2.Click += new EventHandler(this.btnCSV2_Click);
            // 
            // btnPrint1
            // 
            this.btnPrint1.Location = new System.Drawing.Point(19, 379);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(150, 34);
            this.btnPrint1.TabIndex = 6;
            this.btnPrint1.Text = "早見表印刷(0.1)";
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.Click += new EventHandler(this.btnPrint1_Click);
            // 
            // btnPrint2
            // 
            this.btnPrint2.Location = new System.Drawing.Point(19, 431);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(150, 34);
            this.btnPrint2.TabIndex = 7;
            this.btnPrint2.Text = "早見表印刷(1.0)";
            this.btnPrint2.UseVisualStyleBackColor = true;
            this.btnPrint2.Click += new EventHandler(this.btnPrint2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(27, 13);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(601, 615);
            this.dataGridView1.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(55, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(382, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "中途の削除はできません。末尾から削除します。";
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bntClose);
            this.panel1.Controls.Add(this.btnRm);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnMod);
            this.panel1.Controls.Add(this.btnPrint2);
            this.panel1.Controls.Add(this.btnCSV1);
            this.panel1.Controls.Add(this.btnPrint1);
            this.panel1.Controls.Add(this.btnCSV2);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(628, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(179, 664);
            this.panel1.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 628);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(628, 36);
            this.panel2.TabIndex = 34;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(27, 628);
            this.panel3.TabIndex = 35;
            // 
            // panel4
            // 
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(27, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(601, 13);
            this.panel4.TabIndex = 36;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // FormRateMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 664);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormRateMenu";
            this.Text = "FormRateMenu";
            this.Load += new EventHandler(this.FormRateMenu_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
