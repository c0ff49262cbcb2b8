/*
 * Lets the user pick a range of hdate values, loads matching haiso rows joined with tenken and
 * cstminfo into dtbl, and then shows, exports or prints that one table. btnDisp_Click checks the
 * range, mkDataSet runs the query and fills dtbl, and dispHaisoList copies the rows into the grid.
 * The CSV and print buttons stay disabled until a search returns at least one row, so those
 * handlers only run after dtbl has been filled. The two print buttons set the fields tenken,
 * line4page, pos and endPos, and printDocument1_PrintPage reads and advances them. pos carries the
 * next row across PrintPage calls, so each printed page picks up where the last one stopped.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

//*-------------------*//
//配送履歴
//*--------------------*//

namespace csLPG
{
    public partial class FormHaisoList : Form
    {
        /// <summary>
        /// Chooses the layout in printDocument1_PrintPage: true gives the wider landscape form with
        /// ten check columns, false gives the plain list.
        /// </summary>
        bool tenken; //点検票印刷化判別
        //
        private DataTable dtbl;         //配送
        /// <summary>
        /// Holds the last query built by mkDataSet, which is then handed to DbFunc.createAdapter.
        /// </summary>
        private string sqlStr;

        //プリント
        private SelectPrintPreviewDialog prtDlg;
        /// <summary>
        /// First page the user picked in the print dialog; zero or less means start at page one.
        /// </summary>
        int fromPage;
        /// <summary>
        /// Last page the user picked; zero or less means no limit on the end page.
        /// </summary>
        int toPage;
        /// <summary>
        /// Index of the next dtbl row to print. PrintPage advances it, so later pages continue from
        /// it. btnCSV_Click also uses it as its loop index.
        /// </summary>
        int pos;
        /// <summary>
        /// Row index at which printing stops. The value 10000 is used as a cap when no end page is
        /// chosen.
        /// </summary>
        int endPos;
        /// <summary>
        /// Rows per printed page: 30 for the tenken layout, 50 for the plain one. It turns page
        /// numbers into row indexes.
        /// </summary>
        int line4page;
        /// <summary>
        /// Format string applied to customer IDs in the grid and on paper, copied from
        /// ConfOpt.cstmidFmt when the form loads.
        /// </summary>
        private string cstmidFmt;  //顧客ID　へっだ出力フォーマット

        public FormHaisoList()
        {
            InitializeComponent();
        }

        //*------------------*/
        //表示ボタン
        //*------------------*/
        private void btnDisp_Click(object sender, EventArgs e)
        {

            //チェック
            if (tBxHdate1.Text.Trim() == "" || tBxHdate2.Text.Trim() == "")
            {
                // Both ends of the range are required here, even though mkDataSet would fall back
                // to the current date for an empty box.
                MessageBox.Show("配送日の範囲を指定してください");
                return;
            }

            //検索実行
            if (mkDataSet())
            {
                // The grid is filled before the row count is checked. With zero rows the grid
                // simply stays empty, because mkDataSet already cleared it.
                dispHaisoList();
                //検出なし
                if (dtbl.Rows.Count == 0)
                {
                    MessageBox.Show("該当するデータはありませんでした");
                    return;
                }
                else
                {
                    // These are enabled only on a non-empty result, since dgvReset disabled them
                    // and the CSV and print code index into dtbl.
                    btnCSV.Enabled = true;
                    btnPrint.Enabled = true;
                    btnPrint2.Enabled = true;
                }
            }
        }


        //*-------------------*/
        //配送データ
        //*-------------------*/
        private bool mkDataSet()
        {
            // Defaults used only when a box is empty; TryParse overwrites them with the parsed
            // date.
            DateTime d1 = DateTime.Now;
            DateTime d2 = DateTime.Now;

            //配送日チェック
            if (tBxHdate1.Text.Trim() != "" && !DateTime.TryParse(tBxHdate1.Text, out d1))
            {
                // A text that does not parse stops the search before the grid is cleared, so the
                // previous result stays on screen.
                MessageBox.Show("配送日が正しくありません");
                return false;
            }
            if (tBxHdate2.Text.Trim() != "" && !DateTime.TryParse(tBxHdate2.Text, out d2))
            {
                MessageBox.Show("配送日が正しくありません");
                return false;
            }
            // Both dates go through ToShortDateString and DbFunc.dbdate before being spliced into
            // the SQL text as the BETWEEN bounds.
            string hd1 = DbFunc.dbdate(d1.ToShortDateString());
            string hd2 = DbFunc.dbdate(d2.ToShortDateString());

            //配送情報　配送日の範囲で抽出
            if (ConfOpt.mysqlmode)
            {
                // The join on both cstmid and hdate = tdate attaches a tenken row only when it has
                // the same customer and the same date. IFNULL turns a missing tenken row into
                // zeros for t0 to t9. Rows with cstmid of zero or below are skipped, and the ORDER
                // BY sets the order used by the grid, the CSV and the printout.
                sqlStr = @"
SELECT c.name ,c.name2 , h.cstmid as cid, h.*
,t.tdate,IFNULL(t0,0) AS t0, IFNULL(t1,0) AS t1, IFNULL(t2,0) AS t2, IFNULL(t3,0) AS t3, IFNULL(t4,0) AS t4
, IFNULL(t5,0) AS t5, IFNULL(t6,0) AS t6, IFNULL(t7,0) AS t7, IFNULL(t8,0) AS t8, IFNULL(t9,0) AS t9
FROM haiso as h
LEFT JOIN tenken AS t ON (h.cstmid=t.cstmid AND h.hdate=t.tdate)
LEFT JOIN cstminfo AS c ON(h.cstmid=c.cstmid)
where h.cstmid>0
and h.hdate between " + hd1 + " and " + hd2 + @" 
order by h.hdate,h.cstmid ;";
            }
            else
            {
                //点検票があるか無いかで場合分け  t.tdateがnullの時はすべて0にする
                sqlStr = @"
SELECT c.name ,c.name2 , h.cstmid as cid, h.*,
IIF(t.t0 IS NULL,0,t.t0) as t0, 
IIF(t.t1 IS NULL,0,t.t1) as t1, 
IIF(t.t2 IS NULL,0,t.t2) as t2, 
IIF(t.t3 IS NULL,0,t.t3) as t3, 
IIF(t.t4 IS NULL,0,t.t4) as t4, 
IIF(t.t5 IS NULL,0,t.t5) as t5, 
IIF(t.t6 IS NULL,0,t.t6) as t6, 
IIF(t.t7 IS NULL,0,t.t7) as t7, 
IIF(t.t8 IS NULL,0,t.t8) as t8, 
IIF(t.t9 IS NULL,0,t.t9) as t9 
FROM ( haiso as h
LEFT JOIN tenken AS t ON (h.cstmid=t.cstmid AND h.hdate=t.tdate) )
LEFT JOIN cstminfo AS c ON(h.cstmid=c.cstmid)
where h.cstmid>0
and h.hdate between " + hd1 + " and " + hd2 + @" 
order by h.hdate,h.cstmid ;";
            }


            // Clears the grid and disables the output buttons before reloading. Otherwise
            // dispHaisoList would append to the old rows and its row index i would not match dtbl.
            dgvReset();

            //CSV作成のため dataTableを使う
            dtbl = new DataTable();
            // createAdapter is given the query first, and then DbFunc.adpt fills dtbl. A new
            // DataTable is built each time, so no rows from an earlier search remain.
            DbFunc.createAdapter(sqlStr);
            DbFunc.adpt.Fill(dtbl);

            // Returns true whenever both dates parse; an empty result still counts as success
            // here.
            return true;
        }


        //*----------------*/
        //ロード
        //*----------------*/
        private void FormHaisoList_Load(object sender, EventArgs e)
        {
            // Both ends default to today, so pressing the display button right away lists today's
            // rows.
            tBxHdate1.Text = DateTime.Now.ToShortDateString();
            tBxHdate2.Text = DateTime.Now.ToShortDateString();
            //Iniファイルから読み込んだ表示フォーマットをコピー
            cstmidFmt = ConfOpt.cstmidFmt; 
            

            // Disabled until a search returns rows, because dtbl is still null at this point.
            btnCSV.Enabled = false;
            btnPrint.Enabled = false;
            btnPrint2.Enabled = false;

            // Covers all eight columns: centered headers that do not wrap, read-only cells and
            // right-aligned values by default. The next lines override columns 1 to 4.
            for (int i = 0; i < 8; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode =
                   DataGridViewTriState.False;

                dataGridView1.Columns[i].DefaultCellStyle.Alignment =
                         DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].ReadOnly = true;
            }
            // Column 1 (customer ID) is centered, and columns 2 to 4 (name and the two bomb
            // fields) are left-aligned, since they hold text rather than numbers.
            dataGridView1.Columns[1].DefaultCellStyle.Alignment =
                     DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment =
                     DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment =
                     DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment =
                     DataGridViewContentAlignment.MiddleLeft;

            // A 5-pixel row header leaves little more than a margin at the left. Users cannot add
            // rows, and rows and columns size to their contents.
            dataGridView1.RowHeadersWidth = 5;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeRowsMode =
DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        //----------------------------
        //閉じるボタン
        //----------------------------
        private void btnCls_Click(object sender, EventArgs e)
        {
            // Closing the form drops dtbl and any printed state with it.
            Close();
        }

        //配送日入力中
        private void tBxHdate_KeyDown(
            object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //キーが押されたときにEnterキーだったら
            if (e.KeyCode == Keys.Return)
            {
                //次のコントロールにフォーカスを移動する
                this.SelectNextControl(this.ActiveControl, true,
                                       true, true, true);
            }
        }

        //ピッと鳴るのを防ぐ
        private void tBxHdate_KeyPress(
            object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //改行文字のとき
            if (e.KeyChar == '\r')
            {
                //イベント引数のHandledをTrueにして、
                //Windowsにキーを処理したことを知らせる
                e.Handled = true;
            }
        }

        //-------------------
        //DGVクリア
        //-------------------
        private void dgvReset()
        {
            // Empties only the grid; dtbl is kept until the next search replaces it.
            dataGridView1.Rows.Clear();
            btnPrint.Enabled = false;
            btnPrint2.Enabled = false;
            btnCSV.Enabled = false;
        }


        /// <summary>
        /// Copies each dtbl row into the grid. This relies on dgvReset having emptied the grid, so
        /// grid row i matches dtbl row i.
        /// </summary>
        private void dispHaisoList()
        {

            //Dataset から　DataGridViewへ
            string col1, col3, col12;
            // This and col12 keep only the first ten characters of the date text. A value of ten
            // characters or fewer becomes an empty cell, and a date followed by a time keeps just
            // its date part.
            string col13 = "";
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Uses cstmid from h.*. The print code reads the cid alias, which holds the same
                // value.
                col1 = string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]); //顧客IDフォーマット
                if (dtbl.Rows[i]["hdate"].ToString().Length > 10)
                {
                    col12 = dtbl.Rows[i]["hdate"].ToString().Substring(0, 10);
                }
                else
                {
                    col12 = "";
                }
                if (dtbl.Rows[i]["rodate"].ToString().Length > 10)
                {
                    col13 = dtbl.Rows[i]["rodate"].ToString().Substring(0, 10);
                }
                else
                {
                    col13 = "";
                }
                

                // name2 があればそちらを氏名とする
                if (dtbl.Rows[i]["name2"].ToString().Length > 0)
                {
                    // name2 takes priority over name whenever it is non-empty. If neither cstminfo
                    // column matched, both are empty and so is the cell.
                    col3 = dtbl.Rows[i]["name2"].ToString();
                }
                else
                {
                    col3 = dtbl.Rows[i]["name"].ToString();
                }
                
                // The order here must match Column1 to Column8: date, ID, name, pbomb, rbomb,
                // hmeter and rometer with one decimal, then rodate.
                dataGridView1.Rows.Add(new object[]{
                col12,
                col1,
                col3,
                dtbl.Rows[i]["pbomb"].ToString(),
                dtbl.Rows[i]["rbomb"].ToString(),
                string.Format("{0:F1}",dtbl.Rows[i]["hmeter"]),  //数値は桁の右側を合わせる
                string.Format("{0:F1}",dtbl.Rows[i]["rometer"]),
                col13
                });
                // Locks the row just added at index i. The columns are already read-only from the
                // Load handler.
                dataGridView1.Rows[i].ReadOnly = true;
            }
        }


        /// <summary>
        /// Only the grid and buttons are reset; the date range is left as typed.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvReset();
        }

        //*---------------------*/
        //点検票付きの印刷
        //*---------------------*/
        private void btnPrint2_Click(object sender, EventArgs e)
        {
            // The tenken layout prints 30 rows per page in landscape; the plain layout prints 50
            // in portrait.
            tenken = true;
            pos = 0;
            endPos = 10000;
            line4page = 30;
            // A new dialog is made on each click and disposed at the end, so no page range from an
            // earlier run carries over.
            prtDlg = new SelectPrintPreviewDialog();

            prtDlg.Document = printDocument1;
            prtDlg.Width = 1200;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1.0;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = true;

            prtDlg.ShowDialog();
            // mOK is read after ShowDialog returns. If it is false nothing is printed, though the
            // preview may still have run PrintPage.
            bool OK = prtDlg.mOK;
            if (OK)
            {
                // Page numbers become row indexes. With line4page 30, pages 2 to 3 give pos 30 and
                // endPos 90, so rows 31 to 90 are printed.
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0)
                {
                    pos = line4page * (fromPage - 1);
                }
                else
                {
                    pos = 0;
                }
                if (toPage > 0)
                {
                    endPos = line4page * toPage;
                }
                else { endPos = 10000; }
                // Print raises BeginPrint, PrintPage once per page and EndPrint, all of which read
                // the fields set above.
                printDocument1.Print();   // プリント実行
            }
            prtDlg.Dispose(); // リソースの開放
        }

        //*---------------------*/
        //通常の印刷
        //*---------------------*/
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Same flow as btnPrint2_Click, but with the plain layout, 50 rows per page and
            // portrait paper.
            tenken = false;   //通常と点検票を区別する
            pos = 0;
            endPos = 10000;
            line4page = 50;
            prtDlg = new SelectPrintPreviewDialog();

            prtDlg.Document = printDocument1;
            prtDlg.Width = 1000;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1.0;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = false;

            prtDlg.ShowDialog();
            bool OK = prtDlg.mOK;
            if (OK)
            {
                // With line4page 50, pages 2 to 3 give pos 50 and endPos 150. A page value of zero
                // falls back to the first row or to the 10000 cap.
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0)
                {
                    pos = line4page * (fromPage - 1);
                }
                else
                {
                    pos = 0;
                }
                if (toPage > 0)
                {
                    endPos = line4page * toPage;
                }
                else { endPos = 10000; }
                printDocument1.Print();   // プリント実行
            }
            prtDlg.Dispose(); // リソースの開放

        }
        //
        //*------------------------*
        //CSV作成ボタン
        //*-------------------------*
        private void btnCSV_Click(object sender, EventArgs e)
        {
            //CSVフォルダのチェック

            string csvDir = ConfOpt.workdir + @"\csv";
            // Creates the csv subfolder under ConfOpt.workdir on first use, so the StreamWriter
            // can open a file there.
            if (!System.IO.Directory.Exists(csvDir))
            {
                System.IO.Directory.CreateDirectory(csvDir);
            }

            //ファイル名を配送履歴 固定とする
            string fName = csvDir + @"\配送履歴.csv";

            //新規にcreateする
            StreamWriter sw = new StreamWriter(fName, false, Encoding.GetEncoding("Shift_JIS"));
            // Writes five legend lines, each pairing item i with item i+5 (1 with 6 up to 5 with
            // 10) from ConfOpt.tnknItem. The legend numbers match the 1 to 10 header columns.
            for (int i = 1; i < 6; i++)
            {
                sw.WriteLine(string.Format("{0},\"{1}\",,,{2},\"{3}\""
                    , i, ConfOpt.tnknItem[i],i + 5, ConfOpt.tnknItem[i + 5]));

            }
            //ヘッダー
            sw.Write("配送日,No.,氏\u3000\u3000名,引渡容器, 受取容器, 配送時指針, 切指針, 切予想日");
            // Completes the header with the ten check columns, giving 18 fields in total, the same
            // count as each data line.
            sw.WriteLine(",1,2,3,4,5,6,7,8,9,10");


            //ｄtable から　CSVへ
            string col3, col12,col13;
            // Resets the shared pos field and uses it as the loop index; each print button sets
            // pos again before it prints.
            pos = 0;
            while (pos < dtbl.Rows.Count)
            {
                // Applies the same ten-character date rule as dispHaisoList to both date fields.
                if (dtbl.Rows[pos]["hdate"].ToString().Length > 10)
                {
                    col12 = dtbl.Rows[pos]["hdate"].ToString().Substring(0, 10); //配送日
                }
                else
                {
                    col12 = "";
                }
                if (dtbl.Rows[pos]["rodate"].ToString().Length > 10)
                {
                    col13 = dtbl.Rows[pos]["rodate"].ToString().Substring(0, 10);
                }
                else
                {
                    col13 = "";
                }
                // Applies the same name2-over-name rule as the grid.
                if (dtbl.Rows[pos]["name2"].ToString().Length > 0)
                {
                    col3 = dtbl.Rows[pos]["name2"].ToString();
                }
                else
                {
                    col3 = dtbl.Rows[pos]["name"].ToString();
                }

                //data from DATASET
                sw.WriteLine(string.Format("{0},{1},\"{2}\",{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17}",
                col12,  //配送日
                dtbl.Rows[pos]["cid"],    //顧客ID
                col3,   //氏名
                dtbl.Rows[pos]["pbomb"],
                dtbl.Rows[pos]["rbomb"],
                dtbl.Rows[pos]["hmeter"],
                dtbl.Rows[pos]["rometer"],
                col13,
                (dtbl.Rows[pos]["t0"].ToString() == "0") ? "良" : "否",
                (dtbl.Rows[pos]["t1"].ToString() == "0") ? "良" : "否",
                (dtbl.Rows[pos]["t2"].ToString() == "0") ? "良" : "否",
                (dtbl.Rows[pos]["t3"].ToString() == "0") ? "良" : "否",
                (dtbl.Rows[pos]["t4"].ToString() == "0") ? "良" : "否",
                (dtbl.Rows[pos]["t5"].ToString() == "0") ? "良" : "否",
                (dtbl.Rows[pos]["t6"].ToString() == "0") ? "良" : "否",
                (dtbl.Rows[pos]["t7"].ToString() == "0") ? "良" : "否",
                "",
                (dtbl.Rows[pos]["t9"].ToString() == "0") ? "無" : "有"));
                // A tenken value of "0" is written as 良 for t0 to t7 and as 無 for t9. Because of
                // the zero defaults in the SQL, a row with no tenken record reads as all 良 and 無.
                // The ninth slot is left empty.
                pos += 1; //次のデータへ
            }

            // Closing the writer flushes the Shift_JIS text to disk before the message names the
            // file.
            sw.Close();

            // The name is fixed, so each export overwrites the previous file.
            MessageBox.Show(fName + " を作成しました ");
        }
     
        //プリント開始
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Margins are changed only while previewing. The document draws from the margin
            // origin, using a clone of MainForm.mrgns plus the left and top of MainForm.hardMrgns.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc;
                doc = (PrintDocument)sender;
                doc.OriginAtMargins = true;
                // Clone gives the document its own Margins object, so the additions on the next
                // two lines do not change MainForm.mrgns.
                doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
                doc.DefaultPageSettings.Margins.Left = doc.DefaultPageSettings.Margins.Left + MainForm.hardMrgns.Left;
                doc.DefaultPageSettings.Margins.Top = doc.DefaultPageSettings.Margins.Top + MainForm.hardMrgns.Top;
            }
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            // Puts back an unadjusted clone of MainForm.mrgns after a preview, so the hardMrgns
            // offsets are not added again on the next BeginPrint.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc;
                doc = (PrintDocument)sender;
                doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            }
        }


        //プリント実行部
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws one page, starting at row pos. The loop stops at endPos, at the last row, or
            // after line4page rows, and only the last case can request another page.
            System.Drawing.Graphics g = e.Graphics;
            DateTime dDate = DateTime.Now;
            System.Drawing.Font fnt09 = new Font("ＭＳ ゴシック", 8);
            System.Drawing.Font fnt10 = new Font("ＭＳ ゴシック", 9);
            Pen pen10 = new Pen(Color.Black);
            // Each data row moves down by fontHeight (21). Frame lines start yPixMergn (8) above
            // the text and end 21 below that.
            float fontHeight = 21;
            float yPixMergn = 8;

            // yTop stays 0, so every page lays out from the top of the printable area.
            float yTop = 0;  //ページ上端
            float yPos = 0;  //行pixel
            float strLineDrawHight = 0;  //枠線の上端
            float strLineEndHight = 0;   //枠線の下端
            float xPos1;  
            float xPos2;  //No.
            float xPos3;  //名前
            float xPos4;  //引渡
            float xPos5;  
            float xPos6;  
            float xPos7;  //切指針

            // Customer-ID width scales with ConfOpt.cstm_keta. With cstm_keta 5, hujun is 40,
            // giving xPos1 to xPos7 of 35, 105, 145, 295, 485, 675 and 740.
            xPos1 = 35;
            float hujun = 8 * ConfOpt.cstm_keta;
            xPos2 = xPos1 + 70;
            xPos3 = xPos2 + hujun; //顧客IDの桁数による調整
            xPos4 = xPos3 + 150;
            xPos5 = xPos4 + 190;
            xPos6 = xPos5 + 190;
            xPos7 = xPos6 + 65;
            // Limits how many characters of pbomb and rbomb are drawn; the wider layout allows 40.
            int moji_keta=30;

            //点検票の場合は列幅を広げる
            if (tenken)
            {
                // With cstm_keta 5, the wider layout gives xPos4 345, xPos5 585, xPos6 825 and
                // xPos7 890.
                xPos2 = xPos1 + 70;
                xPos3 = xPos2 + hujun; //顧客IDの桁数による調整
                xPos4 = xPos3 + 200;
                xPos5 = xPos4 + 240;
                xPos6 = xPos5 + 240;
                xPos7 = xPos6 + 65;
                moji_keta = 40;
            }

            // Ten 20-unit check columns start at xPos7. In the wider layout t0col is 890 and
            // t10col is 1090; t10col is only the right edge of the last box.
            float t0col = xPos7;
            float t1col = t0col + 20;
            float t2col = t1col + 20;
            float t3col = t2col + 20;
            float t4col = t3col + 20;
            float t5col = t4col + 20;
            float t6col = t5col + 20;
            float t7col = t6col + 20;
            float t8col = t7col + 20;
            float t9col = t8col + 20;
            float t10col = t9col + 20;

            // Spacing used for the legend lines and the date line at the top of a page; data rows
            // use fontHeight instead.
            float rowHeight = 12;  //ヘッダー以外の行は 12dot高さ

            // Counts rows on this page only. It starts at 0 on every call, so the header condition
            // below holds just for the first row of each page.
            int rowCount = 0 ;
           while (pos < dtbl.Rows.Count)
            {
                //終了位置を超えていたら終了
                if (pos >= endPos)
                {
                    break;
                }
                string col1;
                string str3, str12, str13;

                //ページ先頭でヘッダーを描く
                if (rowCount % line4page == 0)
                {
                    if (tenken)
                    {
                        // Prints the legend for items 1 to 10 in two columns, at xPos5 and xPos6,
                        // with the date line at the fourth legend row on the left.
                        for (int i = 1; i < 6; i++)
                        {
                            g.DrawString(i.ToString().PadLeft(2), fnt09, Brushes.Black, xPos5, yTop + i * rowHeight);
                            g.DrawString(ConfOpt.tnknItem[i], fnt09, Brushes.Black, xPos5 + 20, yTop + i * rowHeight);
                            g.DrawString((i + 5).ToString().PadLeft(2), fnt09, Brushes.Black, xPos6, yTop + i * rowHeight);
                            g.DrawString(ConfOpt.tnknItem[i + 5], fnt09, Brushes.Black, xPos6 + 20, yTop + i * rowHeight);
                        }
                        g.DrawString(dDate.ToShortDateString() + " 作成", fnt10, Brushes.Black, xPos1, yTop + 4 * rowHeight);
                        // Pushes the header below the legend. With yTop 0, yPos is 89 and the
                        // header box runs from 81 to 102.
                        yPos = yTop + 5 + 7 * rowHeight;
                        strLineDrawHight = yPos - yPixMergn;
                        strLineEndHight = strLineDrawHight + fontHeight;
                    }
                    else
                    {
                        g.DrawString(dDate.ToShortDateString() + " 作成", fnt10, Brushes.Black, xPos1, yTop + 0 * rowHeight);
                        // In the plain layout the header sits under the date line: yPos 22, with
                        // the box from 14 to 35.
                        yPos = yTop + 10 + 1 * rowHeight;
                        strLineDrawHight = yPos - yPixMergn;
                        strLineEndHight = strLineDrawHight + fontHeight;
                    }

                    // ヘッダー部
                    g.DrawString("\u3000配送日", fnt10, Brushes.Black, xPos1, yPos);
                    g.DrawString("No.", fnt10, Brushes.Black, xPos2, yPos);
                    g.DrawString("\u3000\u3000氏\u3000\u3000\u3000\u3000名", fnt10, Brushes.Black, xPos3, yPos);
                    g.DrawString("\u3000\u3000\u3000\u3000引渡容器", fnt10, Brushes.Black, xPos4, yPos);
                    g.DrawString("\u3000\u3000\u3000\u3000受取容器", fnt10, Brushes.Black, xPos5, yPos);
                    g.DrawString(" " + "配送指針", fnt10, Brushes.Black, xPos6, yPos);

                    // 枠線
                    g.DrawLine(pen10, xPos1, strLineDrawHight, xPos1, strLineEndHight);
                    g.DrawLine(pen10, xPos2, strLineDrawHight, xPos2, strLineEndHight);
                    g.DrawLine(pen10, xPos3, strLineDrawHight, xPos3, strLineEndHight);
                    g.DrawLine(pen10, xPos4, strLineDrawHight, xPos4, strLineEndHight);
                    g.DrawLine(pen10, xPos5, strLineDrawHight, xPos5, strLineEndHight);
                    g.DrawLine(pen10, xPos6, strLineDrawHight, xPos6, strLineEndHight);
                    g.DrawLine(pen10, xPos7, strLineDrawHight, xPos7, strLineEndHight); 
                    g.DrawLine(pen10, xPos1, strLineDrawHight, xPos7, strLineDrawHight);
                    g.DrawLine(pen10, xPos1, strLineEndHight, xPos7, strLineEndHight);
                    if (tenken)
                    {
                        g.DrawString("１", fnt10, Brushes.Black, t0col, yPos);
                        g.DrawString("２", fnt10, Brushes.Black, t1col, yPos);
                        g.DrawString("３", fnt10, Brushes.Black, t2col, yPos);
                        g.DrawString("４", fnt10, Brushes.Black, t3col, yPos);
                        g.DrawString("５", fnt10, Brushes.Black, t4col, yPos);
                        g.DrawString("６", fnt10, Brushes.Black, t5col, yPos);
                        g.DrawString("７", fnt10, Brushes.Black, t6col, yPos);
                        g.DrawString("８", fnt10, Brushes.Black, t7col, yPos);
                        g.DrawString("９", fnt10, Brushes.Black, t8col, yPos);
                        g.DrawString("10", fnt10, Brushes.Black, t9col, yPos);
                        g.DrawLine(pen10, t1col, strLineDrawHight, t1col, strLineEndHight);
                        g.DrawLine(pen10, t2col, strLineDrawHight, t2col, strLineEndHight);
                        g.DrawLine(pen10, t3col, strLineDrawHight, t3col, strLineEndHight);
                        g.DrawLine(pen10, t4col, strLineDrawHight, t4col, strLineEndHight);
                        g.DrawLine(pen10, t5col, strLineDrawHight, t5col, strLineEndHight);
                        g.DrawLine(pen10, t6col, strLineDrawHight, t6col, strLineEndHight);
                        g.DrawLine(pen10, t7col, strLineDrawHight, t7col, strLineEndHight);
                        g.DrawLine(pen10, t8col, strLineDrawHight, t8col, strLineEndHight);
                        g.DrawLine(pen10, t9col, strLineDrawHight, t9col, strLineEndHight);
                        g.DrawLine(pen10, t10col, strLineDrawHight, t10col, strLineEndHight);
                        g.DrawLine(pen10, t0col, strLineDrawHight, t10col, strLineDrawHight);
                        g.DrawLine(pen10, t0col, strLineEndHight, t10col, strLineEndHight);
                    }

                }

                // Moves from the previous line to this row. In the plain layout the first data row
                // lands at 43 with its frame from 35 to 56.
                yPos += fontHeight;
                strLineDrawHight = yPos - yPixMergn;
                strLineEndHight = strLineDrawHight + fontHeight;
                // 詳細部
                g.DrawString((pos + 1).ToString().PadLeft(4), fnt09, Brushes.Black, xPos1 - 30, yPos);

                // Uses the cid alias from the query, which holds the same value as h.cstmid.
                col1 = string.Format(cstmidFmt, dtbl.Rows[pos]["cid"]);    //顧客ID　フォーマット化
                if (dtbl.Rows[pos]["name2"].ToString().Length > 0)
                {
                    str3 = dtbl.Rows[pos]["name2"].ToString();
                }
                else
                {
                    str3 = dtbl.Rows[pos]["name"].ToString();
                }
                // Takes the first ten characters of hdate, the same date part the grid and CSV
                // keep.
                g.DrawString(dtbl.Rows[pos]["hdate"].ToString().Substring(0, 10),
                    fnt10, Brushes.Black, xPos1, yPos);  //配送日
                g.DrawString(col1, fnt10, Brushes.Black, xPos2, yPos);

                g.DrawString(str3, fnt10, Brushes.Black, xPos3, yPos);
                // This white fill is drawn after the name, from xPos4 with width xPos7 - xPos4 -
                // 5, so name text running past xPos4 is painted over. The next two fills do the
                // same for pbomb past xPos5 and rbomb past xPos6.
                g.FillRectangle(Brushes.White, MySub.rct(xPos4, yPos, xPos7 - xPos4 - 5, fontHeight - 5));

                str12 = dtbl.Rows[pos]["pbomb"].ToString();
                str13 = dtbl.Rows[pos]["rbomb"].ToString();
                // Cuts pbomb and rbomb to moji_keta characters (30, or 40 in the wider layout).
                if (str12.Length > moji_keta) { str12 = str12.Substring(0, moji_keta); }
                if (str13.Length > moji_keta) { str13 = str13.Substring(0, moji_keta); }

                g.DrawString(str12, fnt10, Brushes.Black, xPos4, yPos);
                g.FillRectangle(Brushes.White, MySub.rct(xPos5, yPos - 6, xPos7 - xPos5, fontHeight));
                g.DrawString(str13, fnt10, Brushes.Black, xPos5, yPos);

                g.FillRectangle(Brushes.White, MySub.rct(xPos6, yPos - 6, xPos7 - xPos6, fontHeight));
                // hmeter is shown with one decimal and left-padded to 8 characters. The
                // fixed-width font then lines the values up at the right.
                g.DrawString(string.Format("{0:F1}", dtbl.Rows[pos]["hmeter"]).PadLeft(8), fnt10, Brushes.Black, xPos6, yPos);

                // 枠線
                g.DrawLine(pen10, xPos1, strLineDrawHight, xPos1, strLineEndHight);
                g.DrawLine(pen10, xPos2, strLineDrawHight, xPos2, strLineEndHight);
                g.DrawLine(pen10, xPos3, strLineDrawHight, xPos3, strLineEndHight);
                g.DrawLine(pen10, xPos4, strLineDrawHight, xPos4, strLineEndHight);
                g.DrawLine(pen10, xPos5, strLineDrawHight, xPos5, strLineEndHight);
                g.DrawLine(pen10, xPos6, strLineDrawHight, xPos6, strLineEndHight);
                g.DrawLine(pen10, xPos7, strLineDrawHight, xPos7, strLineEndHight);
                // Only the bottom line is drawn for each row; the top edge is the previous row's
                // bottom or the header's bottom line.
                g.DrawLine(pen10, xPos1, strLineEndHight, xPos7, strLineEndHight);

                if (tenken)
                {
                    // Same mapping as the CSV: t0 to t7 print 良 for "0" and 否 otherwise, t8's box
                    // stays empty, and t9 prints 無 or 有.
                    g.DrawString((dtbl.Rows[pos]["t0"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t0col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t1"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t1col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t2"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t2col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t3"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t3col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t4"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t4col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t5"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t5col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t6"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t6col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t7"].ToString() == "0") ? "良" : "否",
                        fnt09, Brushes.Black, t7col, yPos);
                    g.DrawString((dtbl.Rows[pos]["t9"].ToString() == "0") ? "無" : "有",
                        fnt09, Brushes.Black, t9col, yPos);
                    g.DrawLine(pen10, t1col, strLineDrawHight, t1col, strLineEndHight);
                    g.DrawLine(pen10, t2col, strLineDrawHight, t2col, strLineEndHight);
                    g.DrawLine(pen10, t3col, strLineDrawHight, t3col, strLineEndHight);
                    g.DrawLine(pen10, t4col, strLineDrawHight, t4col, strLineEndHight);
                    g.DrawLine(pen10, t5col, strLineDrawHight, t5col, strLineEndHight);
                    g.DrawLine(pen10, t6col, strLineDrawHight, t6col, strLineEndHight);
                    g.DrawLine(pen10, t7col, strLineDrawHight, t7col, strLineEndHight);
                    g.DrawLine(pen10, t8col, strLineDrawHight, t8col, strLineEndHight);
                    g.DrawLine(pen10, t9col, strLineDrawHight, t9col, strLineEndHight);
                    g.DrawLine(pen10, t10col, strLineDrawHight, t10col, strLineEndHight);
                    g.DrawLine(pen10, t0col, strLineEndHight, t10col, strLineEndHight);
                }

                // Advances the shared row index. The next PrintPage call, or a preview followed by
                // Print, continues from here, which is why the buttons set pos before printing.
                ++pos;
                ++rowCount;
                /// 終わり最終行を書いた
                if (pos == dtbl.Rows.Count)
                {
                    // The last row is done, so HasMorePages keeps its false default and the job
                    // ends.
                    break;
                }
                else if (rowCount >= line4page)
                {
                    //枠線をひく後に空行をひく
                    g.DrawLine(pen10, xPos1, strLineEndHight, xPos7, strLineEndHight);
                    // Another page is requested only while pos is below endPos. With endPos 100
                    // and line4page 50, the page ending at pos 100 is the last one.
                    yPos = yTop; //Y軸ｵﾌｾｯﾄ初期化
                    e.HasMorePages = pos < endPos;
                    break;
                }
            }
            ////片付け
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            fnt10.Dispose();
            // Only the fonts and pen created in this call are disposed here.
            fnt09.Dispose();
            pen10.Dispose();
        }
    }
}
