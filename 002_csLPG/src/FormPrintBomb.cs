/*
 * Shows one of two database lists in a grid, then writes that list to a Shift_JIS CSV file or
 * prints it 35 rows per page. buttonDisp1 loads containers with their current location, and
 * buttonDisp2 loads per-customer values. Each load replaces the shared dtbl and enables only the
 * CSV and print buttons that read its column names. The print buttons open a page-range dialog,
 * turn the chosen pages into row indexes in pos and endPos, and call Print on one of two
 * PrintDocuments. Their PrintPage handlers draw rows from dtbl and advance pos across page events,
 * which is why pos, endPos, line4page and withCstm are fields and not locals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace csLPG
{
    public class FormPrintBomb : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by each display button; the CSV and print handlers read its columns by name, so it
        /// must come from the matching query.
        /// </summary>
        private DataTable dtbl;                 // 元データのテーブル
        /// <summary>
        /// Last query text handed to DbFunc.createAdapter.
        /// </summary>
        private string sqlStr;                  // sql文
        /// <summary>
        /// Created new on each print click and disposed at the end of that click.
        /// </summary>
        private SelectPrintPreviewDialog prtDlg;    // 印刷選択ダイアログ
        /// <summary>
        /// 1-based pages from the dialog; a value of zero or less leaves that side of the range
        /// open.
        /// </summary>
        private int fromPage;                   // 印刷範囲
        private int toPage;
        /// <summary>
        /// Index of the next dtbl row to print. It survives between PrintPage calls so each page
        /// resumes where the previous one stopped. The CSV handlers also reuse it as their loop
        /// index.
        /// </summary>
        private int pos;                        // 印刷中の場所
        /// <summary>
        /// Row index at which printing stops; the row at this index itself is not printed.
        /// </summary>
        private int endPos;                     // 印刷終了場所
        /// <summary>
        /// Rows per page; every print click sets it to 35, and the page-to-row conversion and page
        /// break both use it.
        /// </summary>
        private int line4page;
        /// <summary>
        /// buttonPrint1 clears it and buttonPrintWithCstm sets it; only printDocument1_PrintPage
        /// reads it, to add the 現在地 header and column.
        /// </summary>
        private bool withCstm; // 現在地を印刷する

        private System.ComponentModel.IContainer components = null;

        // デザイナー で追加したコントロール定義

        private Label label1;
        private Label label2;
        private Button buttonClose;
        private Button buttonPrint1;
        private Button buttonPrint2;
        private Button buttonCsv2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBox1;
        private DataGridView dataGridView1;
        private Button buttonDisp1;
        private Button buttonDisp2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Button buttonCsv1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Drawing.Printing.PrintDocument printDocument2;
        private Button buttonPrintWithCstm;


        public FormPrintBomb ()
        {
            this.InitializeComponent ();
        }

        private void buttonClose_Click (object sender , EventArgs e)
        {
            this.Close ();
        }

        /// <summary>
        /// Every export button starts disabled because dtbl is still null until a display button
        /// fills it, and the CSV and print handlers read dtbl.Rows directly.
        /// </summary>
        private void FormPrintBomb_Load (object sender , EventArgs e)
        {
            this.buttonCsv1.Enabled = false;
            this.buttonCsv2.Enabled = false;
            this.buttonPrint1.Enabled = false;
            this.buttonPrint2.Enabled = false;
            this.buttonPrintWithCstm.Enabled = false;
        }

        /// <summary>
        /// Loads every container with its location name. The left join keeps containers whose
        /// location matches no cstminfo row, and their 現在地 is then null. Rows are ordered by
        /// capacity, then by 整理番号.
        /// </summary>
        private void  buttonDisp1_Click (object sender , EventArgs e)
        {
            sqlStr = "select b.整理番号" +
            
                "\r\n\t\t    , b.容量 as Kg" +
                "\r\n\t\t    , b.記号" +
                "\r\n\t\t    , b.番号" +
                "\r\n\t\t    , b.製造 as 製造年月" +
                "\r\n\t\t    , b.検査 as 最終検査" +
                "\r\n\t\t    , b.期限 " +
                "\r\n\t\t    , b.期限s as （西暦）" +
                "\r\n\t\t    , c.name  as 現在地" +
                "\r\n\t\t    from bomb as b" +
                "\r\n\t\t    left join cstminfo as c" +
                "\r\n\t\t    on c.cstmid=b.location" +
                "\r\n\t\t    order by b.容量, b.整理番号";

            // DbFunc.createAdapter prepares DbFunc.adpt for sqlStr. A fresh DataTable each time
            // means no rows or columns from the other list remain.
            DbFunc.createAdapter (sqlStr);
            dtbl = new DataTable ();
            DbFunc.adpt.Fill (dtbl);
            dataGridView1.DataSource = dtbl;

            // Grid column widths, each a fixed factor of MainForm.fwd; with fwd at 20 the first
            // column is (int)(3.96 × 20) = 79.
            int[] w = { (int)( 3.96 * MainForm.fwd )
                    , (int)( 1.76 * MainForm.fwd )
                    , (int)( 2.64 * MainForm.fwd )
                    , (int)( 3.08 * MainForm.fwd )
                    , (int)( 4.83 * MainForm.fwd )
                    , (int)( 4.83 * MainForm.fwd )
                    , (int)( 2.64 * MainForm.fwd )
                    , (int)( 4.83 * MainForm.fwd )
                    , (int)( 11.87 * MainForm.fwd )
            };
            // Expects exactly the nine columns of the query above, in that order, since both
            // Columns[i] and w[i] are indexed up to 8.
            for ( int i = 0 ; i < 9 ; i++ )
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment 
                    = DataGridViewContentAlignment.MiddleCenter;
                // 列ヘッダーの折り返しを禁止
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode 
                    =  DataGridViewTriState.False;
                // データ部分は右寄せ
                dataGridView1.Columns[i].DefaultCellStyle.Alignment 
                    = DataGridViewContentAlignment.MiddleRight;
                // 列の幅、ソートはナシ．編集もナシ
                dataGridView1.Columns[i].Width = w[i];
                dataGridView1.Columns[i].SortMode 
                    = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].ReadOnly = true;
            }
            // Only 現在地, the name column, is left-aligned; the loop set every other column right.
            dataGridView1.Columns[8].DefaultCellStyle.Alignment 
            = DataGridViewContentAlignment.MiddleLeft ;

            dataGridView1.RowHeadersVisible = false; // 行ヘッダ消す
            dataGridView1.AllowUserToAddRows = false; // 空の行を消す

            // Enables only the exports that read this column set, so buttonCsv2 and buttonPrint2
            // cannot run against container rows.
            this.buttonCsv2.Enabled = false;
            this.buttonPrint2.Enabled = false;
            this.buttonCsv1.Enabled = true;
            this.buttonPrint1.Enabled = true;
            this.buttonPrintWithCstm.Enabled = true;
            
        }

        /// <summary>
        /// Lists customers with their 消費側 and 予備側 values. The comma join keeps only customers that
        /// have a yobi row, and cstmid &gt;= 0 drops negative ids.
        /// </summary>
        private void buttonDisp2_Click (object sender , EventArgs e)
        {
            // The first column comes from ConfOpt.cstmIdSql. buttonCsv2_Click and
            // printDocument2_PrintPage read it as "cid", so that fragment must yield a column of
            // that name.
            sqlStr = "select " + ConfOpt.cstmIdSql + " , c.name as 氏名, y.siyo as 消費側, y.yobi as 予備側" +
                " from cstminfo as c , yobi as y " +
                " where c.cstmid=y.cstmid and c.cstmid >= 0" +
                " order by c.cstmid";

            DbFunc.createAdapter (sqlStr);
            dtbl = new DataTable ();
            DbFunc.adpt.Fill (dtbl);
            dataGridView1.DataSource = dtbl;

            int[] w = { (int)( 4.39 * MainForm.fwd )
                , (int)( 7.91 * MainForm.fwd )
                , (int)( 10.00 * MainForm.fwd )
                , (int)( 10.00 * MainForm.fwd )
            };
            // Changes only the grid header text; the DataTable column keeps its own name, which
            // the export code uses.
            dataGridView1.Columns[0].HeaderText = "No.";
            for ( int i = 0 ; i < 4 ; i++ )
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment 
                    = DataGridViewContentAlignment.MiddleCenter;
                // 列ヘッダーの折り返しを禁止
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode 
                    =  DataGridViewTriState.False;
                    dataGridView1.Columns[i].Width = w[i];
                dataGridView1.Columns[i].SortMode 
                    = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].ReadOnly = true;
            }
            // The No. column is centered; the other three keep the grid's default alignment.
            dataGridView1.Columns[0].DefaultCellStyle.Alignment 
                = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.RowHeadersVisible = false; // 行ヘッダ消す
            dataGridView1.AllowUserToAddRows = false; // 空の行を消す

            // Mirror of buttonDisp1_Click: only this list's CSV and print buttons stay enabled.
            this.buttonCsv1.Enabled = false;
            this.buttonPrint1.Enabled = false;
            this.buttonPrintWithCstm.Enabled = false;
            this.buttonCsv2.Enabled = true;
            this.buttonPrint2.Enabled = true;
            
        }

        /// <summary>
        /// Writes dtbl as 容器リスト.csv under ConfOpt.workdir\csv, creating the folder first. The file
        /// is overwritten, not appended, and encoded as Shift_JIS.
        /// </summary>
        private void buttonCsv1_Click (object sender , EventArgs e)
        {
            string dir = ConfOpt.workdir + "\\csv";
            if ( ! Directory.Exists ( dir ) )
            {
                Directory.CreateDirectory ( dir );
            }

            string path = dir + "\\容器リスト.csv";
            
            var csv = new StreamWriter ( path , false , Encoding.GetEncoding ( "Shift_JIS" ));
            csv.WriteLine ( "整理番号,容量,記号,番号,製造年月,最終検査,期限,（西暦）,現在地");
            
            // pos is shared with printing; each print click sets it again before use, so using it
            // here leaves no effect on a later print.
            pos = 0;
            while ( pos < dtbl.Rows.Count )
            {
                string s1 = dtbl.Rows[pos]["製造年月"].ToString();
                string s2 =  dtbl.Rows[pos]["最終検査"].ToString();
                string s3 =  dtbl.Rows[pos]["（西暦）"].ToString();

                // Values longer than 7 characters keep their first 7 and are padded to 8 on the
                // left, e.g. "2012/04/01" becomes " 2012/04". s2 and s3 are cut the same way but
                // only when longer than 10, so a 10-character value stays whole.
                if ( s1.Length > 7 ) s1 = s1.Substring(0,7).PadLeft (8);
                if ( s2.Length > 10 ) s2 = s2.Substring(0,7).PadLeft (8);
                if ( s3.Length > 10 ) s3 = s3.Substring(0,7).PadLeft (8);

                // Only the 期限 value is wrapped in double quotes; the others are written as they
                // are.
                csv.WriteLine (
                "{0},{1},{2},{3},{4},{5},\"{6}\",{7},{8}"
                    , dtbl.Rows[pos]["整理番号"]
                    , dtbl.Rows[pos]["Kg"]
                    , dtbl.Rows[pos]["記号"]
                    , dtbl.Rows[pos]["番号"]
                     , s1
                     , s2
                   , dtbl.Rows[pos]["期限"]
                     , s3
                   , dtbl.Rows[pos]["現在地"]
                    );
                pos++;
            }

            // Closing flushes the buffered text to the file before the message shows the path.
            csv.Close();
            MessageBox.Show (path + " を作成しました " );

        }

        /// <summary>
        /// Same folder handling as buttonCsv1_Click, writing 顧客別容器リスト.csv with each name in double
        /// quotes.
        /// </summary>
        private void buttonCsv2_Click (object sender , EventArgs e)
        {
            string dir = ConfOpt.workdir + "\\csv";
            if ( ! Directory.Exists ( dir ) )
            {
                Directory.CreateDirectory ( dir );
            }

            string path = dir +"\\顧客別容器リスト.csv";
            
            var csv = new StreamWriter ( path , false , Encoding.GetEncoding ( "Shift_JIS" ));
            csv.WriteLine ( "No.,氏名,消費側,予備側");
            
            pos = 0;
            while ( pos < dtbl.Rows.Count )
            {
                csv.WriteLine (
                "{0},\"{1}\",{2},{3}"
                    , dtbl.Rows[pos]["cid"]
                    , dtbl.Rows[pos]["氏名"]
                    , dtbl.Rows[pos]["消費側"]
                    , dtbl.Rows[pos]["予備側"]
                    );
                pos++;
            }

            csv.Close(); 
            MessageBox.Show (path + " を作成しました " );
            
        }

        /// <summary>
        /// Prints the container list without 現在地. pos and endPos are set before ShowDialog because
        /// any pages the dialog renders from its Document run printDocument1_PrintPage, which reads
        /// and advances them.
        /// </summary>
        private void buttonPrint1_Click (object sender , EventArgs e)
        {
            withCstm = false;
            pos = 0;
            endPos = 10000;
            line4page = 35;

            prtDlg = new SelectPrintPreviewDialog();
            //SelectPrintPreviewDialog処理用設定
            prtDlg.Document = printDocument1;
            //プリントデータの初期設定
            prtDlg.Width = 1000;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1.0;
            prtDlg.AutoClose = true ;
            //選択ダイアログ表示
            prtDlg.ShowDialog();
            // mOK is true only when the user chose to print; otherwise nothing is sent and the
            // dialog is just disposed.
            bool prt = prtDlg.mOK;
            if( prt == true )
            {
                //印刷範囲（開始ページと終了ページ）を取得
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                // 印刷位置の調整
                if ( fromPage > 0 )
                {
                    // First row of the chosen first page; from page 3 gives 35 × 2 = 70.
                    this.pos = this.line4page * (fromPage - 1) ;
                } else
                {
                    // No start page chosen: printing starts at the first row.
                    this.pos = 0 ;
                }
                if ( toPage > 0 )
                {
                    // End row of the chosen last page; to page 3 gives 105, so pages 3 to 3 print
                    // rows 70 to 104.
                    this.endPos = this.line4page * toPage ;
                } else
                {
                    // No end page chosen: 10000 is the row limit.
                    this.endPos = 10000 ;
                }
                //印刷
                printDocument1.Print();
            }

            // The dialog is built again on the next click.
            prtDlg.Dispose();
        }

        /// <summary>
        /// Same flow as buttonPrint1_Click, except withCstm is true, so the page handler adds the
        /// 現在地 header and column.
        /// </summary>
        private void buttonPrintWithCstm_Click (object sender , EventArgs e)
        {
            withCstm = true;
            pos = 0;
            endPos = 10000;
            line4page = 35 ;

            prtDlg = new SelectPrintPreviewDialog();
            //SelectPrintPreviewDialog処理用設定
            prtDlg.Document = printDocument1;
            //プリントデータの初期設定
            prtDlg.Width = 1000;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1.0;
            prtDlg.AutoClose = true ;
            //選択ダイアログ表示
            prtDlg.ShowDialog();
            bool prt = prtDlg.mOK;
            if( prt == true )
            {
                //印刷範囲（開始ページと終了ページ）を取得
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                // 印刷位置の調整
                if ( fromPage > 0 )
                {
                    pos = line4page * (fromPage - 1) ;
                } else
                {
                    pos = 0 ;
                }
                if ( toPage > 0 )
                {
                    endPos = line4page * toPage ;
                } else
                {
                    endPos = 10000 ;
                }
                //印刷
                printDocument1.Print();
            }

            prtDlg.Dispose();
        }
        /// <summary>
        /// Same flow for the customer list on printDocument2. withCstm is left as it is, since
        /// printDocument2_PrintPage never reads it.
        /// </summary>
        private void buttonPrint2_Click ( object sender, EventArgs e )
        {
            this.pos = 0;
            this.endPos = 10000;
            this.line4page = 35;

            prtDlg = new SelectPrintPreviewDialog();
            //SelectPrintPreviewDialog処理用設定
            prtDlg.Document = printDocument2;
            //プリントデータの初期設定
            prtDlg.Width = 1000;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1.0;
            prtDlg.AutoClose = true;
            //選択ダイアログ表示
            prtDlg.ShowDialog();
            bool prt = prtDlg.mOK;
            if ( prt == true )
            {
                //印刷範囲（開始ページと終了ページ）を取得
                this.fromPage = prtDlg.FromPage;
                this.toPage = prtDlg.ToPage;
                // 印刷位置の調整
                if ( this.fromPage > 0 )
                {
                    // Same page-to-row conversion as the other print buttons: from page 2 gives
                    // row 35.
                    this.pos = this.line4page * ( this.fromPage - 1 );
                } else
                {
                    this.pos = 0;
                }
                if ( this.toPage > 0 )
                {
                    this.endPos = this.line4page * ( this.toPage );
                } else
                {
                    this.endPos = 10000;
                }
                //印刷
                printDocument2.Print();
            }
            prtDlg.Dispose();
        }
        /// <summary>
        /// Shared by both PrintDocuments. For a preview only, drawing starts at the margins, and
        /// the margins become a copy of MainForm.mrgns moved right and down by MainForm.hardMrgns
        /// Left and Top. For any other print action nothing is changed here.
        /// </summary>
        private void printDocument1_BeginPrint ( object sender, PrintEventArgs e )
        {
            if ( e.PrintAction == PrintAction.PrintToPreview )
            {
                PrintDocument doc = (PrintDocument)sender;
                doc.OriginAtMargins = true;
                // Clone gives the document its own Margins object, so the += below leaves
                // MainForm.mrgns unchanged.
                doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
                doc.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                doc.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }

        /// <summary>
        /// After a preview, puts back a fresh copy of MainForm.mrgns so the hardMrgns offset added
        /// in BeginPrint does not carry into the next print; OriginAtMargins stays true.
        /// </summary>
        private void printDocument1_EndPrint ( object sender, PrintEventArgs e )
        {
            if ( e.PrintAction == PrintAction.PrintToPreview )
            {
                PrintDocument doc = (PrintDocument)sender;
                doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            }
        }

        
        /// <summary>
        /// Runs once per page. It draws from row pos until the table ends, endPos is reached, or 35
        /// rows fill the page. Only a full page sets HasMorePages, so the next call resumes at pos.
        /// The local line counter restarts at 0 on every call.
        /// </summary>
        private void printDocument1_PrintPage ( object sender, PrintPageEventArgs e )
        {
            DateTime now = System.DateTime.Now;
            // 印刷ドキュメントの印刷ページからGraphicsオブジェクトを取得
            Graphics g = e.Graphics;
            // フォントの作成
            System.Drawing.Font fnt8 = new Font ( "ＭＳ ゴシック" , 8);
            System.Drawing.Font fnt = new Font ( "ＭＳ ゴシック" , 10);

        
            // hg is the height of each row, and top1 is how far a row's top rule sits above its
            // text position yy.
            float hg = 28f;
            float top1 = 12f;
            // 現在行の 上部 と 下部
            float y1 = 0f;
            float y2 = 0f;
            // TOP からの 現在行
            float yy = 0f;
            // 表の左端 と 項目名の縦罫線，右端
            float[] x = new float[12];
            // 文書左端
            float x1 = 50f;
            float top0 = 10f;

            // x[0] and x[1] are both the table's left edge. Each further edge adds the measured
            // width of a sample string in the 10-point font, so each column fits its sample. x[10]
            // and x[11] are fixed positions.
            x[0] = x1;
            x[1] = x[0];
            x[2] = g.MeasureString ("ABCD123456" , fnt ).Width + x[1];
            x[3] = g.MeasureString ("0050" , fnt ).Width + x[2];
            x[4] = g.MeasureString ("ABCD" , fnt ).Width + x[3];
            x[5] = g.MeasureString ("123456" , fnt ).Width + x[4];
            x[6] = g.MeasureString ("2012/04/" , fnt ).Width + x[5];
            x[7] = g.MeasureString ("2012/04/" , fnt ).Width + x[6];
            x[8] = g.MeasureString ("28-02-" , fnt ).Width + x[7];
            x[9] = g.MeasureString ("2012/04/" , fnt ).Width + x[8];
            x[10] = 590f;
            x[11] = 720f; 

            // Line step for the title: it sits one step below top0, at y = 22.
            float hchg = 12f;

            // 1 頁に 35 行
            int line = 0;

            // Both loop exits below leave HasMorePages false, which ends the print job.
            while ( pos < dtbl.Rows.Count )
            {
                // Stops at the end of the chosen page range even in the middle of a page.
                if ( pos >= endPos ) break;
                // 頁替え
                if ( line % line4page == 0 )
                {
                    // Reached only while line is 0, because the loop leaves once line reaches
                    // line4page, so the title and header are drawn once at the top of each page.
                    g.DrawString ( now.ToShortDateString() + " 作成 容器一覧"  + '\u3000' ,
                        fnt , Brushes.Black, x1, top0 + 1 * hchg );
                    // Header text at y = 10 + 5 + 3 × 12 = 51, its cell running from y1 = 39 down
                    // to y2 = 67.
                    yy = top0 + 5 + 3 * hchg;
                    y1 = yy - top1;
                    y2 = y1 + hg;
                    // 縦書き改行にしたら プレビュー ダメ
                    g.DrawString (" 整理番号 " , fnt , Brushes.Black, x[1], yy );
                    g.DrawString ( "容量" , fnt , Brushes.Black, x[2], yy );
                    g.DrawString ( "記号" , fnt , Brushes.Black, x[3], yy );
                    g.DrawString ( " 番号 " , fnt , Brushes.Black, x[4], yy );
                    g.DrawString ( "製造年月" , fnt , Brushes.Black, x[5], yy );
                    g.DrawString ( "最終検査" , fnt , Brushes.Black, x[6], yy );
                    g.DrawString ( '\u3000' + "期限" , fnt , Brushes.Black, x[7], yy );
                    g.DrawString ( "（西暦）" , fnt , Brushes.Black, x[8], yy );
                    // The 現在地 header goes at x[10], the same edge where the row text is drawn
                    // below.
                    if ( withCstm )
                    {
                        g.DrawString ( "\u3000\u3000\u3000現在地" , fnt , Brushes.Black, x[10], yy );

                    }

                    // タテ罫線
                    var p1 = new Pen ( Color.Black );
                    // The header has no rule at x[8], so 期限 and （西暦） share one header cell.
                    g.DrawLine ( p1, x[1], y1, x[1], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[2], y1, x[2], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[3], y1, x[3], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[4], y1, x[4], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[5], y1, x[5], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[6], y1, x[6], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[7], y1, x[7], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[9], y1, x[9], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[10], y1, x[10], y2 );      // 文字列の左
                    g.DrawLine ( p1, x[11], y1, x[11], y2 );      // 文字列の左
                    // ヨコ罫線
                    g.DrawLine ( p1, x[1], y1, x[11], y1 );
                    g.DrawLine ( p1, x[1], y2, x[11], y2 );
                }

                // 罫線の左一番上の場所など
                yy += hg;
                // Each row moves down 28. The first row's text is at 79 with rules at 67 and 95,
                // so it starts on the header's bottom rule; the 35th has text at 1031 and its
                // bottom rule at 1047.
                y1 = yy - top1;
                y2 = y1 + hg;

                // 製造，最終，期限s は X桁になってしまう場合有り
                string s1 = dtbl.Rows[pos]["製造年月"].ToString();
                // DBNull values come out of ToString as empty strings, so null dates print as
                // blank cells.
                string s2 =  dtbl.Rows[pos]["最終検査"].ToString();
                string s3 =  dtbl.Rows[pos]["（西暦）"].ToString();

                // Same cuts as in buttonCsv1_Click.
                if ( s1.Length > 7 ) s1 = s1.Substring(0,7).PadLeft (8);
                if ( s2.Length > 10 ) s2 = s2.Substring(0,7).PadLeft (8);
                if ( s3.Length > 10 ) s3 = s3.Substring(0,7).PadLeft (8);

                // Row number is pos + 1, counted across the whole list and not per page, drawn in
                // 8 point, 30 units left of the table's left rule.
                g.DrawString ( ( pos + 1 ).ToString().PadLeft (4) , fnt8 , Brushes.Black, x[0] - 30 , yy );
                g.DrawString ( dtbl.Rows[pos]["整理番号"].ToString() , fnt, Brushes.Black, x[1], yy );
                // PadLeft adds spaces to a fixed count, so in this fixed-pitch font short values
                // sit further right within the cell.
                g.DrawString ( dtbl.Rows[pos]["Kg"].ToString().PadLeft (3) , fnt, Brushes.Black, x[2], yy );
                g.DrawString ( dtbl.Rows[pos]["記号"].ToString().PadLeft (4), fnt , Brushes.Black, x[3], yy );
                g.DrawString ( dtbl.Rows[pos]["番号"].ToString().PadLeft (6) , fnt, Brushes.Black, x[4], yy );
                g.DrawString ( s1 , fnt, Brushes.Black, x[5], yy );   
                g.DrawString ( s2 , fnt , Brushes.Black, x[6], yy );        // 文字列の左
                g.DrawString ( dtbl.Rows[pos]["期限"].ToString().PadLeft (6) , fnt, Brushes.Black, x[7], yy );
                g.DrawString ( s3 , fnt , Brushes.Black, x[8], yy );        // 文字列の左
                if ( withCstm )
                {
                    // Location names are drawn from x[10] at full length.
                    g.DrawString ( dtbl.Rows[pos]["現在地"].ToString() , fnt, Brushes.Black, x[10] , yy );
                    // Painted after the 現在地 text, so any of that text lying inside this rectangle
                    // at x[11] is covered; the rule at x[11] is drawn afterwards on top.
                    g.FillRectangle ( Brushes.White, MySub.rct ( x[11], y1, 80, y2 ) );
                }

                // タテ罫線
                var p = new Pen (Color.Black);
                // Full rules for every edge, including x[8] which the header skipped.
                g.DrawLine ( p, x[0], y1, x[0], y2 );       // フィールド名の部分の左端
                g.DrawLine ( p, x[1], y1, x[1], y2 );
                g.DrawLine ( p, x[2], y1, x[2], y2 ); 
                g.DrawLine ( p, x[3], y1, x[3], y2 ); 
                g.DrawLine ( p, x[4], y1, x[4], y2 ); 
                g.DrawLine ( p, x[5], y1, x[5], y2 ); 
                g.DrawLine ( p, x[6], y1, x[6], y2 ); 
                g.DrawLine ( p, x[7], y1, x[7], y2 ); 
                g.DrawLine ( p, x[8], y1, x[8], y2 ); 
                g.DrawLine ( p, x[9], y1, x[9], y2 ); 
                g.DrawLine ( p, x[10], y1, x[10], y2 ); 
                g.DrawLine ( p, x[11], y1, x[11], y2 ); 

                // ヨコ罫線
                g.DrawLine ( p, x[1], y2, x[11], y2 );

                // 次行へ
                pos++ ;
                // pos advances before the checks below, so the next call starts at the row after
                // the last one drawn.
                line++ ;
                // End of table: HasMorePages is left false and printing ends.
                if ( pos == dtbl.Rows.Count ) break ;

                // Page full: a further page is requested only if the range's end row has not been
                // reached. With endPos 105 and a start of 70, pos is 105 after this page and
                // printing stops.
                if ( line >= line4page )
                {
                    var p3 = new Pen ( Color.Black );
                    g.DrawLine ( p3, x[1], y2, x[11], y2 );

                    yy = top0;
                    e.HasMorePages = pos < endPos;
                    break;
                }
            }
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            fnt.Dispose();
            fnt8.Dispose();
        }

        /// <summary>
        /// Same paging as printDocument1_PrintPage, for the customer list, with five column edges
        /// and no 現在地 option.
        /// </summary>
        private void printDocument2_PrintPage ( object sender, PrintPageEventArgs e )
        {
            DateTime now = System.DateTime.Now ;
            // 印刷ドキュメントの印刷ページからGraphicsオブジェクトを取得
            Graphics g = e.Graphics;
            // フォントの作成
            System.Drawing.Font fnt8 = new Font ( "ＭＳ ゴシック" , 8);
            System.Drawing.Font fnt = new Font ( "ＭＳ ゴシック" , 10);

        
            float hg = 28f;
            float top1 = 12f;
            // 現在行の 上部 と 下部
            float y1 = 0f;float y2 = 0f;
            // TOP からの 現在行
            float yy = 0f;
            // 表の左端 と 項目名の縦罫線，右端
            float[] x = new float[7];
            // 文書左端
            float x1 = 50f;
            float top0 = 10f;

            x[0] = x1;
            x[1] = x[0];
            // The No. column is 7.7 units per digit of ConfOpt.cstm_keta; with 4 digits it is 30.8
            // wide.
            x[2] = 7.7f * ConfOpt.cstm_keta + x[1];
            // Width of 14 full-width characters, matching the 14-character cut applied to 氏名
            // below.
            x[3] = g.MeasureString ("１２３４５６７８９０１２３４" , fnt ).Width + x[2];
            // The 消費側 and 予備側 columns are sized from slash-separated sample strings of nearly
            // equal length.
            x[4] = g.MeasureString ("C1234/C1234/C1234/c1234/124" , fnt ).Width + x[3];
            x[5] = g.MeasureString ("C1234/C1234/C1234/c1234/123" , fnt ).Width + x[4];

            float hchg = 12f;

            // 1 頁に 35 行
            int line = 0;

            while ( pos < dtbl.Rows.Count )
            {
                if ( pos >= endPos ) break;
                // 頁替え
                if ( line % line4page == 0 )
                {
                    g.DrawString ( now.ToShortDateString() + " 作成 顧客別 容器一覧"  + '\u3000' ,
                        fnt , Brushes.Black, x1, top0 + 1 * hchg );
                    // Same header geometry as the container list: text at 51, cell from 39 to 67.
                    yy = top0 + 5 + 3 * hchg;
                    y1 = yy - top1;
                    y2 = y1 + hg;
                    // 縦書き改行にしたら プレビュー ダメ
                    g.DrawString ("  No   " , fnt , Brushes.Black, x[1], yy );
                    // Full-width spaces center each header label within its measured column.
                    g.DrawString ( "\u3000\u3000\u3000\u3000\u3000氏\u3000\u3000名\u3000\u3000\u3000\u3000\u3000",
                        fnt , Brushes.Black, x[2], yy );
                    g.DrawString ( "\u3000\u3000消\u3000費\u3000側" , fnt , Brushes.Black, x[3], yy );
                    g.DrawString ( "\u3000\u3000予\u3000備\u3000側" , fnt , Brushes.Black, x[4], yy );
                    // タテ罫線
                    var p1 = new Pen ( Color.Black );
                    g.DrawLine ( p1, x[1], y1, x[1], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[2], y1, x[2], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[3], y1, x[3], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[4], y1, x[4], y2 );        // 文字列の左
                    g.DrawLine ( p1, x[5], y1, x[5], y2 );        // 文字列の左
                    // ヨコ罫線
                    g.DrawLine ( p1, x[1], y1, x[5], y1 );
                    g.DrawLine ( p1, x[1], y2, x[5], y2 );
                }

                // 罫線の左一番上の場所など
                yy += hg;
                // Same 28-unit row step as the container list.
                y1 = yy - top1;
                y2 = y1 + hg;

                // 氏名の字数制限と 消費側，予備側 の 0 は空欄
                string s1 = dtbl.Rows[pos]["氏名"].ToString();
                // Names longer than 14 characters keep only their first 14.
                if ( s1.Length > 14 ) s1 = s1.Substring(0,14);
                string s2 = dtbl.Rows[pos]["消費側"].ToString();
                string s3 = dtbl.Rows[pos]["予備側"].ToString();
                // A value whose text is exactly "0" prints as an empty cell.
                if ( s2 == "0" ) s2 = "";
                if ( s3 == "0" ) s3 = "";

                // The id column is read by the name "cid", not by the grid header "No.".
                g.DrawString ( dtbl.Rows[pos]["cid"].ToString() , fnt , Brushes.Black, x[1], yy );
                g.DrawString ( s1 , fnt, Brushes.Black, x[2], yy );        
                g.DrawString ( s2 , fnt , Brushes.Black, x[3], yy );        // 文字列の左
                g.DrawString ( s3 , fnt , Brushes.Black, x[4], yy );        // 文字列の左

                // タテ罫線
                var p = new Pen (Color.Black);
                g.DrawLine ( p, x[0], y1, x[0], y2 );       // フィールド名の部分の左端
                g.DrawLine ( p, x[1], y1, x[1], y2 );
                g.DrawLine ( p, x[2], y1, x[2], y2 ); 
                g.DrawLine ( p, x[3], y1, x[3], y2 ); 
                g.DrawLine ( p, x[4], y1, x[4], y2 ); 
                g.DrawLine ( p, x[5], y1, x[5], y2 ); 

                // ヨコ罫線
                g.DrawLine ( p, x[1], y2, x[5], y2 );

                // ネクスト
                pos ++ ;
                line ++ ;
                // As in printDocument1_PrintPage: end of table, or a full page with HasMorePages
                // set from endPos.
                if ( pos == dtbl.Rows.Count ) break ;

                if ( line >= line4page )
                {
                    var p3 = new Pen ( Color.Black );
                    g.DrawLine ( p3, x[1], y2, x[5], y2 );

                    yy = top0;
                    e.HasMorePages = pos < endPos;
                    break;
                }
            }
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            fnt.Dispose();
            fnt8.Dispose();
        }

        /// <summary>
        /// Standard form disposal: components only when called from Dispose(), then always the base
        /// form.
        /// </summary>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose ( disposing );
        }

        /// <summary>
        /// Creates the controls, places all buttons and labels in the top panel, wires each Click
        /// handler, and hooks both PrintDocuments to the shared BeginPrint and EndPrint handlers.
        /// </summary>
        private void InitializeComponent ()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonPrint1 = new System.Windows.Forms.Button();
            this.buttonPrint2 = new System.Windows.Forms.Button();
            this.buttonCsv2 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonDisp1 = new System.Windows.Forms.Button();
            this.buttonDisp2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonCsv1 = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.buttonPrintWithCstm = new System.Windows.Forms.Button();
            // Layout is suspended while properties are set and resumed at the end, so the form
            // lays out once.
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(137, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "容\u3000器\u3000一\u3000覧";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(137, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "顧客別容器一覧";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(5, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 29);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonPrint1
            // 
            this.buttonPrint1.Location = new System.Drawing.Point(363, 12);
            this.buttonPrint1.Name = "buttonPrint1";
            this.buttonPrint1.Size = new System.Drawing.Size(75, 29);
            this.buttonPrint1.TabIndex = 4;
            this.buttonPrint1.Text = "印刷";
            this.buttonPrint1.UseVisualStyleBackColor = true;
            this.buttonPrint1.Click += new System.EventHandler(this.buttonPrint1_Click);
            // 
            // buttonPrint2
            // 
            this.buttonPrint2.Location = new System.Drawing.Point(363, 45);
            this.buttonPrint2.Name = "buttonPrint2";
            this.buttonPrint2.Size = new System.Drawing.Size(75, 29);
            this.buttonPrint2.TabIndex = 5;
            this.buttonPrint2.Text = "印刷";
            this.buttonPrint2.UseVisualStyleBackColor = true;
            this.buttonPrint2.Click += new System.EventHandler(this.buttonPrint2_Click);
            // 
            // buttonCsv2
            // 
            this.buttonCsv2.Location = new System.Drawing.Point(450, 45);
            this.buttonCsv2.Name = "buttonCsv2";
            this.buttonCsv2.Size = new System.Drawing.Size(75, 29);
            this.buttonCsv2.TabIndex = 7;
            this.buttonCsv2.Text = "CSV";
            this.buttonCsv2.UseVisualStyleBackColor = true;
            this.buttonCsv2.Click += new System.EventHandler(this.buttonCsv2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(16, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(94, 20);
            this.radioButton1.TabIndex = 8;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "まとめる";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(162, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(111, 20);
            this.radioButton2.TabIndex = 9;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "まとめない";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(679, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 49);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "10,20,50 Kg以外を";
            this.groupBox1.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Fill takes whatever space the four docked panels leave, so Location and Size here
            // are overridden by docking.
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(22, 87);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(961, 577);
            this.dataGridView1.TabIndex = 11;
            // 
            // buttonDisp1
            // 
            this.buttonDisp1.Location = new System.Drawing.Point(276, 12);
            this.buttonDisp1.Name = "buttonDisp1";
            this.buttonDisp1.Size = new System.Drawing.Size(75, 29);
            this.buttonDisp1.TabIndex = 12;
            this.buttonDisp1.Text = "表示";
            this.buttonDisp1.UseVisualStyleBackColor = true;
            this.buttonDisp1.Click += new System.EventHandler(this.buttonDisp1_Click);
            // 
            // buttonDisp2
            // 
            this.buttonDisp2.Location = new System.Drawing.Point(276, 45);
            this.buttonDisp2.Name = "buttonDisp2";
            this.buttonDisp2.Size = new System.Drawing.Size(75, 29);
            this.buttonDisp2.TabIndex = 13;
            this.buttonDisp2.Text = "表示";
            this.buttonDisp2.UseVisualStyleBackColor = true;
            this.buttonDisp2.Click += new System.EventHandler(this.buttonDisp2_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(22, 595);
            this.panel1.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(983, 87);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(21, 595);
            this.panel2.TabIndex = 16;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(22, 664);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(961, 18);
            this.panel3.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonPrintWithCstm);
            this.panel4.Controls.Add(this.buttonCsv1);
            this.panel4.Controls.Add(this.buttonClose);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.buttonPrint1);
            this.panel4.Controls.Add(this.buttonPrint2);
            this.panel4.Controls.Add(this.buttonDisp2);
            this.panel4.Controls.Add(this.buttonDisp1);
            this.panel4.Controls.Add(this.buttonCsv2);
            this.panel4.Controls.Add(this.groupBox1);
            // Docked to the top, it holds every button, so the 87-unit strip stays above the grid.
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1004, 87);
            this.panel4.TabIndex = 18;
            // 
            // buttonCsv1
            // 
            this.buttonCsv1.Location = new System.Drawing.Point(450, 12);
            this.buttonCsv1.Name = "buttonCsv1";
            this.buttonCsv1.Size = new System.Drawing.Size(75, 29);
            this.buttonCsv1.TabIndex = 14;
            this.buttonCsv1.Text = "CSV";
            this.buttonCsv1.UseVisualStyleBackColor = true;
            this.buttonCsv1.Click += new System.EventHandler(this.buttonCsv1_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDocument2
            // 
            this.printDocument2.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument2.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // buttonPrintWithCstm
            // 
            this.buttonPrintWithCstm.AutoSize = true;
            this.buttonPrintWithCstm.Location = new System.Drawing.Point(537, 12);
            this.buttonPrintWithCstm.Name = "buttonPrintWithCstm";
            this.buttonPrintWithCstm.Size = new System.Drawing.Size(137, 29);
            this.buttonPrintWithCstm.TabIndex = 15;
            this.buttonPrintWithCstm.Text = "印刷（現在地）";
            this.buttonPrintWithCstm.UseVisualStyleBackColor = true;
            this.buttonPrintWithCstm.Click += new System.EventHandler(this.buttonPrintWithCstm_Click);
            // 
            // FormPrintBomb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 682);
            // The grid is added first and panel4 last. WinForms lays out docking from the
            // last-added control back to the first, so the panels claim the top, bottom, right and
            // left edges before the grid fills the rest.
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormPrintBomb";
            this.Text = "FormPrintBomb";
            // FormPrintBomb_Load runs before the form is first shown, disabling the export
            // buttons.
            this.Load += new System.EventHandler(this.FormPrintBomb_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
