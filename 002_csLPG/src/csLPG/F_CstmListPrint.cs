/*
 * Loads a range of customers from the database into a grid, then prints them in one of two table
 * layouts or writes them to a Shift_JIS CSV file. buttonDisp_Click builds the SQL, fills dtbl and
 * binds it to the grid, and only then enables the three output buttons, which the Load handler
 * disables. The two print buttons share the fields pos, endPos and line4page with the PrintPage
 * handlers: a click sets the row window from the chosen pages, and each PrintPage call draws rows
 * from pos onward and advances it, so pos carries progress from one page to the next. Both print
 * documents share one BeginPrint/EndPrint pair that shifts the margins only while previewing. The
 * sort-order choice is read from ConfOpt on Load and written back when the form is closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Text;
using System.Data;

namespace csLPG
{
	/// <summary>
	/// 顧客リストの表示・印刷・CSV作成
	/// </summary>
	public class FormCstmListPrint : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonPrintAddr;
		private System.Windows.Forms.Button buttonCSV;
		private System.Windows.Forms.Button buttonDisp;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.DataGridView dataGridView1;
		/// <summary>
		/// Result of the last display query. It is null until buttonDisp_Click runs, which is why
		/// the CSV and print buttons start disabled.
		/// </summary>
		private DataTable dtbl;
		private String sqlStr;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Drawing.Printing.PrintDocument printDocument2;
		/// <summary>
		/// A new dialog is created for each print click and disposed at the end of that click.
		/// </summary>
		private SelectPrintPreviewDialog prtDlg;
		private int fromPage;
		private int toPage;
		/// <summary>
		/// Zero-based index of the next row to print or write. It is shared by both PrintPage
		/// handlers across pages and is also used as the CSV loop counter.
		/// </summary>
		private int pos;
		/// <summary>
		/// Exclusive row index where printing stops: line4page × ToPage, or 10000 when no end page
		/// is chosen.
		/// </summary>
		private int endPos;
		/// <summary>
		/// Rows per page: 25 for the address layout and 35 for the layout without addresses. It is
		/// set by the click before any page is drawn.
		/// </summary>
		private int line4page;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		//
		public FormCstmListPrint()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// The standard designer pattern: managed components are released only on an explicit
			// Dispose, not from the finalizer path.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Stores 0 for customer-number order and 1 for POS-code order, the same values
			// FormCstmListPrint_Load reads back.
			if( radioButton1.Checked )
				ConfOpt.saveOrderByPos( 0 );
			else
				ConfOpt.saveOrderByPos( 1 );

			Close();	// フォーム終了
		}

		/// <summary>
		/// enterを常に移動に使用できるようにする
		/// </summary>
		private void FormCstmListPrint_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so the form sees Enter before the focused
			// control. Ctrl+Enter is left alone, Enter moves focus forward and Shift+Enter moves
			// it backward.
			if(e.KeyCode == Keys.Return)
				if (e.Control)
					return;
				else
				{
					this.SelectNextControl(this.ActiveControl,!e.Shift, true, true, true);
					return;
				}

		}

		private void FormCstmListPrint_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallows the carriage-return character that follows the Enter handled in KeyDown, so
			// it does not reach the newly focused control.
			if (e.KeyChar == '\r')
				e.Handled = true;
		}
		private void buttonPrintAddr_Click(object sender, EventArgs e)
		{
			// Resets the row window before the preview, which draws pages by calling
			// printDocument1_PrintPage and so advances pos.
			pos = 0;
			endPos = 10000;
			line4page = 25;

			// This layout adds postal code and address columns out to x = 1080, so it is printed
			// in landscape.
			printDocument1.DefaultPageSettings.Landscape = true;

			prtDlg = new SelectPrintPreviewDialog();
			prtDlg.Document = printDocument1;
			prtDlg.Width = 1000;
			prtDlg.Height = 700;
			prtDlg.PrintPreviewControl.Zoom = 1;		// プレビューのページサイズを 100%に設定
			prtDlg.AutoClose = true;
			prtDlg.ShowDialog();

			// Printing happens only when the dialog reports OK through mOK; cancelling just
			// disposes the dialog.
			bool fg = prtDlg.mOK;
			if ( fg )
			{
				fromPage = prtDlg.FromPage;
				toPage = prtDlg.ToPage;
				// pos and endPos are recomputed because the preview has moved pos. Example:
				// FromPage 3 and ToPage 4 give pos = 25 × 2 = 50 and endPos = 100, so rows 51 to
				// 100 (1-based) are printed.
				if( fromPage > 0 )
					pos = line4page * (fromPage - 1);
				else
					pos = 0;
				if( toPage > 0 )
					endPos = line4page * toPage;
				else
					endPos = 10000;
				printDocument1.Print();
			}
			prtDlg.Dispose();
		}
		private void buttonPrint_Click(object sender, EventArgs e)
		{
			pos = 0;
			endPos = 10000;
			// 35 rows fit per page in this narrower layout without addresses.
			line4page = 35;

			prtDlg = new SelectPrintPreviewDialog();
			prtDlg.Document = printDocument2;
			prtDlg.Width = 1000;
			prtDlg.Height = 700;
			prtDlg.PrintPreviewControl.Zoom = 1;		// プレビューのページサイズを 100%に設定
			prtDlg.AutoClose = true;
			prtDlg.ShowDialog();

			bool fg = prtDlg.mOK;
			if ( fg )
			{
				fromPage = prtDlg.FromPage;
				toPage = prtDlg.ToPage;
				// Same page-to-row mapping as the address print, using 35 rows per page. FromPage
				// 2 and ToPage 2 give rows 36 to 70.
				if( fromPage > 0 )
					pos = line4page * (fromPage - 1);
				else
					pos = 0;
				if( toPage > 0 )
					endPos = line4page * toPage;
				else
					endPos = 10000;
				printDocument2.Print();
			}
			prtDlg.Dispose();
		}
		private void buttonCSV_Click(object sender, EventArgs e)
		{
			// The csv folder under ConfOpt.workdir is created when it is missing.
			String dirStr = ConfOpt.workdir + "\\csv";
			if( !Directory.Exists(dirStr) )
				Directory.CreateDirectory( dirStr );

			String fnameStr = dirStr + "\\顧客リスト.csv";
			//ファイルが既に存在している場合は、上書きする。
			StreamWriter sw = new StreamWriter(
				fnameStr, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
			// The header has eight named fields and a trailing comma. Each data row adds a ninth
			// field that holds 閉栓 for closed customers.
			sw.WriteLine("No.,備考,氏名,電話番号,本数,振替,郵便番号,住所,");
			// Uses the shared pos field as the counter and leaves it at Rows.Count. The print
			// clicks reset pos before they use it.
			for( pos = 0; pos < dtbl.Rows.Count; pos++ )
			{
				String addr = "";
				String kyu = "";
				if( dtbl.Rows[pos]["閉"].ToString() == "1" )
					kyu = "閉栓";
				// With ConfOpt.jzip the query returns only 住所１ and 住所２, so reading 住所３ in that
				// case would throw. The branch follows the shape of the query that was run.
				if( ConfOpt.jzip == true )
					addr = dtbl.Rows[pos]["住所１"].ToString() + dtbl.Rows[pos]["住所２"].ToString();
				else
					addr = dtbl.Rows[pos]["住所１"].ToString() + dtbl.Rows[pos]["住所２"].ToString() + dtbl.Rows[pos]["住所３"].ToString(); 
				// Only the name is wrapped in double quotes. The other values are written as their
				// ToString text.
				sw.WriteLine( 
					String.Format("{0},{1},\"{2}\",{3},{4},{5},{6},{7},{8}",
					dtbl.Rows[pos]["cid"], dtbl.Rows[pos]["備考"], dtbl.Rows[pos]["氏名"], dtbl.Rows[pos]["TEL"],
					dtbl.Rows[pos]["本数"], dtbl.Rows[pos]["振替"], dtbl.Rows[pos]["郵便番号"], addr, kyu ) );


			}
			sw.Close();
			MessageBox.Show(fnameStr + " を作成しました ");
		}

		private void buttonDisp_Click(object sender, EventArgs e)
		{
			// Both bounds of the customer range are required. If the lower bound exceeds the
			// upper, BETWEEN matches nothing and the grid is simply empty.
			if( textBox1.Text == "" || textBox2.Text == "" )
			{
				MessageBox.Show("顧客の範囲を指定してください");
				return;
			}
			Int32 num1, num2;
			if(  !Int32.TryParse( textBox1.Text, out num1 ) ||
				!Int32.TryParse( textBox2.Text, out num2 ) )
			{
				MessageBox.Show("顧客の範囲の入力ミスです");
				return;
			}
			// Only customers with syugoflag 0 are listed.
			string strWhere = " and c.syugoflag=0 ";
			string strOrderBy = " order by c.cstmid;";
			// POS-code order uses cstmid as a tiebreak, so customers with the same POS code keep a
			// stable order.
			if( radioButton2.Checked == true )  // POSコード順
				strOrderBy = " order by c.posCode, c.cstmid ";
			// The ConfOpt.cstmIdSql fragment becomes the second select item. Later code reads a
			// column named cid and retitles grid column 1, so the fragment must produce one column
			// called cid. The bounds are inserted as parsed Int32 values.
			sqlStr = 
				String.Format(
					@"select 
						c.heisen as 閉
					    ,{0} 
					    ,c.name as 氏名
					    ,c.tel as TEL
					    ,c.bomb as 本数
					    ,g.銀行名 as 振替
					    ,c.jzip as 郵便番号
					    ,a1.jusyo as 住所１ 
					    ,a2.jusyo as 住所２
					    ,c.addr3 as 住所３
						,c.posCode as 備考
					    from cstminfo c, pre_jusyo1 a1 , pre_jusyo2 a2, Mginko g
					    where c.cstmid>0 and ( c.cstmid between {1} and {2} ) {3}
					    and a1.code=c.addr1 
						and g.id=c.koza
					    and ( a2.city=c.addr1 and a2.code=c.addr2 )
					    {4}",
					ConfOpt.cstmIdSql, num1, num2, strWhere, strOrderBy );


			// The jzip form replaces the whole query. It reads addr12 and addr3 from cstminfo
			// directly and drops the joins to the two address tables, leaving 10 columns instead
			// of 11.
			if( ConfOpt.jzip == true )
			{
				sqlStr =
					String.Format(
						@"select 
							c.heisen as 閉
							,{0} 
							,c.name as 氏名
							,c.tel as TEL
							,c.bomb as 本数
							,g.銀行名 as 振替
							,c.jzip as 郵便番号
							,c.addr12 as 住所１
							,c.addr3 as 住所２
							,c.posCode as 備考
							from cstminfo c, Mginko g
							where c.cstmid>0 and ( c.cstmid between {1} and {2} ) {3}
							and g.id=c.koza
							{4}",
						ConfOpt.cstmIdSql, num1, num2, strWhere, strOrderBy );
			}


			DbFunc.createAdapter( sqlStr );
			
			// A fresh table per display discards the previous result instead of appending to it.
			this.dtbl = new DataTable();	// 新規
			DbFunc.adpt.Fill( this.dtbl );		// DataTableをアダプターの先頭から最後まで埋める


			dataGridView1.DataSource = this.dtbl;
			dataGridView1.Columns[1].HeaderText = "No";
			// Column counts match the select lists: 11 normally (閉 through 備考) and 10 under jzip,
			// assuming cstmIdSql yields a single column.
			int SuuColumn = 11;
			if( ConfOpt.jzip == true )
				SuuColumn = 10;
			for( int i = 0; i < SuuColumn; i++)
			{
				dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;	// 改行しない
				dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;    // ソートを不可能にする
				dataGridView1.Columns[i].ReadOnly = true;				// 読み込み専用
			}

			// Centres the 閉, No, 本数, 振替 and 郵便番号 columns, indices 0, 1, 4, 5 and 6 in both query
			// shapes.
			int[] retu_tbl = { 0, 1, 4, 5, 6 };
			for( int ii = 0; ii < 5; ii++ )
				dataGridView1.Columns[retu_tbl[ii]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			dataGridView1.RowHeadersWidth = 5; //　初期値45

			dataGridView1.AllowUserToAddRows = false;		// 新しい行追加禁止

			dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;


			// Output is enabled only now that dtbl holds a result.
			buttonCSV.Enabled = true;
			buttonPrint.Enabled = true;
			buttonPrintAddr.Enabled = true;
		}

		private void FormCstmListPrint_Load(object sender, EventArgs e)
		{
			// 0 selects customer-number order. Any other stored value selects POS-code order.
			int i = ConfOpt.getOrderByPos();
			if( i == 0 )    // 顧客番号順
				radioButton1.Checked = true;
			else    // POSコード順
				radioButton2.Checked = true;

			// These stay disabled until a display has filled dtbl.
			buttonCSV.Enabled = false;
			buttonPrint.Enabled = false;
			buttonPrintAddr.Enabled = false;

		}

		/// <summary>
		/// Draws one page per call: a title and header row, then up to line4page rows from pos.
		/// Drawing stops at endPos or at the last row. HasMorePages is set only when the page fills
		/// and rows remain before endPos.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			DateTime now = DateTime.Now;
			Graphics g = e.Graphics;
			Font txtFont2 = new System.Drawing.Font( "ＭＳ ゴシック",8);
			Font txtFont = new Font("ＭＳ ゴシック",10);

			float hg = 28f;
			float hchg = 12f;

			// 左端基準、		上端基準
			float item_x1, item_x2, item_x3, item_x4, item_x5, item_x6, item_x7, item_x8, item_x9;

			float item_y1 = 10f;
			float item_y2 = 0f;
			float item_y3 = 0f;
			float item_y4 = 0f;

			item_x1 = 20;
			// The No column width scales with ConfOpt.cstm_keta at 7.8 units per digit. For
			// example, 6 digits gives 46.8, so the name column starts at x = 66.8.
			float cstm_name_ken = 7.8f*ConfOpt.cstm_keta;
			item_x2 = item_x1 + cstm_name_ken;
			// Each column edge comes from measuring a sample string in the 10-point font, so
			// column widths follow the font rather than fixed numbers.
			item_x3 = item_x2 + g.MeasureString("氏名のサンプル８９０１２３４", txtFont).Width;
			item_x4 = item_x3 + g.MeasureString("090-0000-0000", txtFont).Width;
			item_x5 = item_x4 + g.MeasureString("本数", txtFont).Width;
			item_x6 = item_x5 + g.MeasureString("振替振替振替", txtFont).Width;
			item_x7 = item_x6 + g.MeasureString("000-0000", txtFont).Width;
			item_x8 = item_x7 + g.MeasureString("〇〇県〇〇市〇〇町大字〇〇〇〇〇大字〇〇", txtFont).Width;
			item_x9 = 1080;

			int	line_cnt = 0;		// 印刷した行数

			while( pos < dtbl.Rows.Count )
			{
				if( pos >= endPos )
					break;

				// line_cnt restarts at 0 on every call and the loop breaks once it reaches
				// line4page, so the header is drawn only once, at the top of each page.
				if( line_cnt % line4page == 0 )
				{
					// The title sits at y = 10 − 12 = −2, just above the table.
					g.DrawString( now.ToShortDateString() + " 作成 顧客リスト　", txtFont, Brushes.Black, item_x1, item_y1 - 1 * hchg );
					// The header text lands at y = 10 + 5 + 12 = 27, and its box runs from y = 15
					// to 43.
					item_y2 = item_y1 + 5f + 1 * hchg;

					// ヘッダー
					item_y3 = item_y2 - hchg;
					item_y4 = item_y3 + hg;

					g.DrawString(" No."
						,txtFont, Brushes.Black, item_x1, item_y2);
					g.DrawString("　　　　氏　　　　名　　　　"
						,txtFont, Brushes.Black, item_x2, item_y2);
					g.DrawString("　 電話番号"
						,txtFont, Brushes.Black, item_x3, item_y2);
					g.DrawString("本数"
						,txtFont, Brushes.Black, item_x4, item_y2);
					g.DrawString("   振替"
						,txtFont, Brushes.Black, item_x5, item_y2);
					g.DrawString("郵便番号"
						,txtFont, Brushes.Black, item_x6, item_y2);
					g.DrawString("　　　　　　　住　　所"
						,txtFont, Brushes.Black, item_x7, item_y2);

					g.DrawLine(new Pen(Color.Black), item_x1, item_y3, item_x1, item_y4);
					g.DrawLine(new Pen(Color.Black), item_x2, item_y3, item_x2, item_y4);	// 氏名
					g.DrawLine(new Pen(Color.Black), item_x3, item_y3, item_x3, item_y4);	// 電話
					g.DrawLine(new Pen(Color.Black), item_x4, item_y3, item_x4, item_y4);	// 本数
					g.DrawLine(new Pen(Color.Black), item_x5, item_y3, item_x5, item_y4);	// 振替
					g.DrawLine(new Pen(Color.Black), item_x6, item_y3, item_x6, item_y4);	// 郵便番号
					g.DrawLine(new Pen(Color.Black), item_x7, item_y3, item_x7, item_y4);	// 住所
					g.DrawLine(new Pen(Color.Black), item_x8, item_y3, item_x8, item_y4);	// 閉栓
					g.DrawLine(new Pen(Color.Black), item_x9, item_y3, item_x9, item_y4);	// 縦罫線余り

					g.DrawLine(new Pen(Color.Black), item_x1, item_y3, item_x9, item_y3);
					g.DrawLine(new Pen(Color.Black), item_x1, item_y4, item_x9, item_y4);
				}
				string cid;
				string cus_name;
				string kyu = "";
				if( dtbl.Rows[pos]["閉"].ToString() == "1" )
				{
					kyu = "閉栓";
				}

				// Each row moves down 28. The first row's text is at y = 55 and its box spans 43
				// to 71, starting exactly at the previous box's bottom.
				item_y2 += hg;
				item_y3 = item_y2 - hchg;
				item_y4 = item_y3 + hg;
				// The 1-based running number is drawn at x = item_x1 − 30, outside the table's
				// left edge, in the 8-point font.
				g.DrawString((pos + 1).ToString().PadLeft(4), txtFont2, Brushes.Black, item_x1 - 30, item_y2);

				cid = dtbl.Rows[pos]["cid"].ToString();
				cus_name = dtbl.Rows[pos]["氏名"].ToString();
				// Names are cut to 14 characters to fit the width measured from the 14-character
				// sample.
				if( cus_name.Length > 14 )
					cus_name = cus_name.Substring( 0, 14 );
				string addr;

				if( ConfOpt.jzip == true )
					addr = dtbl.Rows[pos]["住所１"].ToString() + dtbl.Rows[pos]["住所２"].ToString();
				else
					addr = dtbl.Rows[pos]["住所１"].ToString() + dtbl.Rows[pos]["住所２"].ToString() + dtbl.Rows[pos]["住所３"].ToString(); 

				g.DrawString(cid, txtFont, Brushes.Black, item_x1, item_y2 + 1f);
				// 備考 (the POS code) is drawn 10 units above the name in the small font, inside the
				// name cell.
				g.DrawString(dtbl.Rows[pos]["備考"].ToString(), txtFont2, Brushes.Black, item_x2, item_y2 - 10);
				g.DrawString(cus_name, txtFont, Brushes.Black, item_x2, item_y2 + 1f);
				g.DrawString(dtbl.Rows[pos]["TEL"].ToString(), txtFont, Brushes.Black, item_x3, item_y2);
				g.DrawString(dtbl.Rows[pos]["本数"].ToString().PadLeft(3), txtFont, Brushes.Black, item_x4, item_y2);
				g.DrawString(dtbl.Rows[pos]["振替"].ToString().PadLeft(3), txtFont, Brushes.Black, item_x5, item_y2);
				// Fills white over the area starting at item_x6 with width item_x9 − item_x6 and
				// height hg, before the postal code, address and 閉栓 text are drawn there.
				e.Graphics.FillRectangle(Brushes.White, MySub.rct(item_x6, item_y2, item_x9 - item_x6, hg));
				g.DrawString(dtbl.Rows[pos]["郵便番号"].ToString(), txtFont, Brushes.Black, item_x6, item_y2);
				g.DrawString(addr, txtFont, Brushes.Black, item_x7, item_y2);
				g.DrawString(kyu, txtFont, Brushes.Black, item_x8, item_y2);

				g.DrawLine(new Pen(Color.Black), item_x1, item_y3, item_x1, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x2, item_y3, item_x2, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x3, item_y3, item_x3, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x4, item_y3, item_x4, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x5, item_y3, item_x5, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x6, item_y3, item_x6, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x7, item_y3, item_x7, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x8, item_y3, item_x8, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x9, item_y3, item_x9, item_y4);
				// 下端横罫
				g.DrawLine(new Pen(Color.Black), item_x1, item_y4, item_x9, item_y4);
				pos = pos + 1;
				line_cnt++;
				// After the last row the method returns with HasMorePages left false, which ends
				// the job.
				if( pos == dtbl.Rows.Count )
				{
					break;
				}
				else if(line_cnt >= line4page)
				{
					// 下端横罫
					g.DrawLine(new Pen(Color.Black), item_x1, item_y4, item_x9, item_y4);

					item_y2 = item_y1;
					// Another page is requested only if rows remain before endPos. With 25 rows
					// per page and endPos 50, pos is 50 after page two, so printing stops there.
					e.HasMorePages = pos < endPos;
					break;
				}
			}
			// g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			txtFont.Dispose();
			// Fonts are created per page and released here. e.Graphics belongs to the printing
			// system and is not disposed.
			txtFont2.Dispose();
		}

		/// <summary>
		/// Same paging scheme as printDocument1_PrintPage for the narrower layout without
		/// addresses: rows are 29 high, the right edge is at 740, and the 閉栓 text goes in the
		/// column starting at item_x6.
		/// </summary>
		private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			DateTime now = DateTime.Now;
			Graphics g = e.Graphics;
			Font txtFont2 = new System.Drawing.Font( "ＭＳ ゴシック",8);
			Font txtFont = new Font("ＭＳ ゴシック",10);
			float hg = 29f;
			float hchg = 12f;

			// 左端基準、		上端基準
			float item_x1, item_x2, item_x3, item_x4, item_x5, item_x6, item_x7;

			float item_y1 = 0f;
			float item_y2 = 0f;
			float item_y3 = 0f;
			float item_y4 = 0f;

			item_x1 = 20;
			// The widths repeat the address layout's measurements so the shared columns line up
			// between the two printouts.
			float cstm_name_ken = 7.8f*ConfOpt.cstm_keta;
			item_x2 = item_x1 + cstm_name_ken;
			item_x3 = item_x2 + g.MeasureString("氏名のサンプル８９０１２３４", txtFont).Width;
			item_x4 = item_x3 + g.MeasureString("090-0000-0000", txtFont).Width;
			item_x5 = item_x4 + g.MeasureString("本数", txtFont).Width;
			item_x6 = item_x5 + g.MeasureString("振替振替振替", txtFont).Width;
			item_x7 = 740;

			int	line_cnt = 0;		// 印刷した行数

			while( pos < dtbl.Rows.Count )
			{
				if( pos >= endPos )
					break;

				if( line_cnt % line4page == 0 )
				{
					g.DrawString( now.ToShortDateString() + " 作成 顧客リスト　", txtFont, Brushes.Black, item_x1, item_y1 + 1 * hchg );
					// The title is at y = 12 and the header text at y = 0 + 5 + 36 = 41, lower
					// than in the landscape layout.
					item_y2 = item_y1 + 5f + 3 * hchg;

					// ヘッダー
					item_y3 = item_y2 - hchg;
					item_y4 = item_y3 + hg;

					g.DrawString(" No."
						,txtFont, Brushes.Black, item_x1, item_y2);
					g.DrawString("　　　　氏　　　　名　　　　"
						,txtFont, Brushes.Black, item_x2, item_y2);
					g.DrawString("　 電話番号"
						,txtFont, Brushes.Black, item_x3, item_y2);
					g.DrawString("本数"
						,txtFont, Brushes.Black, item_x4, item_y2);
					g.DrawString("   振替"
						,txtFont, Brushes.Black, item_x5, item_y2);


					g.DrawLine(new Pen(Color.Black), item_x1, item_y3, item_x1, item_y4);
					g.DrawLine(new Pen(Color.Black), item_x2, item_y3, item_x2, item_y4);	// 氏名
					g.DrawLine(new Pen(Color.Black), item_x3, item_y3, item_x3, item_y4);	// 電話
					g.DrawLine(new Pen(Color.Black), item_x4, item_y3, item_x4, item_y4);	// 本数
					g.DrawLine(new Pen(Color.Black), item_x5, item_y3, item_x5, item_y4);	// 振替
					g.DrawLine(new Pen(Color.Black), item_x6, item_y3, item_x6, item_y4);	// 閉栓
					g.DrawLine(new Pen(Color.Black), item_x7, item_y3, item_x7, item_y4);	// 縦罫線余り

					g.DrawLine(new Pen(Color.Black), item_x1, item_y3, item_x7, item_y3);
					g.DrawLine(new Pen(Color.Black), item_x1, item_y4, item_x7, item_y4);
				}
				string cid;
				string cus_name;
				string kyu = "";
				if( dtbl.Rows[pos]["閉"].ToString() == "1" )
				{
					kyu = "閉栓";
				}

				item_y2 += hg;
				item_y3 = item_y2 - hchg;
				item_y4 = item_y3 + hg;
				g.DrawString((pos + 1).ToString().PadLeft(4), txtFont2, Brushes.Black, item_x1 - 30, item_y2);

				cid = dtbl.Rows[pos]["cid"].ToString();
				cus_name = dtbl.Rows[pos]["氏名"].ToString();
				if( cus_name.Length > 14 )
					cus_name = cus_name.Substring( 0, 14 );

				g.DrawString(cid, txtFont, Brushes.Black, item_x1, item_y2 + 1f);
				g.DrawString(dtbl.Rows[pos]["備考"].ToString(), txtFont2, Brushes.Black, item_x2, item_y2 - 10);
				g.DrawString(cus_name, txtFont, Brushes.Black, item_x2, item_y2 + 1);
				g.DrawString(dtbl.Rows[pos]["TEL"].ToString(), txtFont, Brushes.Black, item_x3, item_y2);
				g.DrawString(dtbl.Rows[pos]["本数"].ToString().PadLeft(3), txtFont, Brushes.Black, item_x4, item_y2);
				g.DrawString(dtbl.Rows[pos]["振替"].ToString().PadLeft(3), txtFont, Brushes.Black, item_x5, item_y2);
				// Blanks the area from item_x6 to the right edge at 740 before the 閉栓 text is
				// drawn.
				e.Graphics.FillRectangle(Brushes.White, MySub.rct(item_x6, item_y2, item_x7 - item_x6, hg));
				g.DrawString(kyu, txtFont, Brushes.Black, item_x6, item_y2);

				g.DrawLine(new Pen(Color.Black), item_x1, item_y3, item_x1, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x2, item_y3, item_x2, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x3, item_y3, item_x3, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x4, item_y3, item_x4, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x5, item_y3, item_x5, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x6, item_y3, item_x6, item_y4);
				g.DrawLine(new Pen(Color.Black), item_x7, item_y3, item_x7, item_y4);
				// 下端横罫
				g.DrawLine(new Pen(Color.Black), item_x1, item_y4, item_x7, item_y4);
				pos = pos + 1;
				line_cnt++;
				if( pos == dtbl.Rows.Count )
				{
					break;
				}
				else if(line_cnt >= line4page)
				{
					// 下端横罫
					g.DrawLine(new Pen(Color.Black), item_x1, item_y4, item_x7, item_y4);

					item_y2 = item_y1;
					// With 35 rows per page, the same endPos check decides whether another page
					// follows.
					e.HasMorePages = pos < endPos;
					break;
				}
			}
			// g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			txtFont.Dispose();
			txtFont2.Dispose();
		}

		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
			// Margins are changed only for the preview. An actual Print() keeps whatever margins
			// EndPrint left.
			if (e.PrintAction ==
			    System.Drawing.Printing.PrintAction.PrintToPreview) {
            	PrintDocument p = sender as PrintDocument;

		        // With OriginAtMargins, drawing coordinates start at the margin corner rather than
		        // the page corner.
		        p.OriginAtMargins = true;
		        // プリンタのハードウェアによっては、mrgns.Left,Top だけでは不足するため、
		        // 赤色の本印刷から 緑色のハードウェアのマージンを差し引くことで、左端、上端から配置する
		        p.DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
		        p.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
		        p.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
			}

		}

		private void printDocument1_EndPrint(object sender, PrintEventArgs e)
		{
			if (e.PrintAction ==
			    System.Drawing.Printing.PrintAction.PrintToPreview) {

            	PrintDocument p = sender as PrintDocument;
		        // 大きく書くのに使ったマージンを戻す
		        p.DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
			}

		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Besides laying out controls, this wires both print documents to printDocument1's
		/// BeginPrint and EndPrint handlers, and sets KeyPreview so the form-level Enter handling
		/// runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonPrint = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonPrintAddr = new System.Windows.Forms.Button();
			this.buttonCSV = new System.Windows.Forms.Button();
			this.buttonDisp = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDocument2 = new System.Drawing.Printing.PrintDocument();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(636, 16);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(137, 29);
			this.buttonPrint.TabIndex = 20;
			this.buttonPrint.TabStop = false;
			this.buttonPrint.Text = "印刷（住所無）";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(3, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 29);
			this.btnClose.TabIndex = 19;
			this.btnClose.TabStop = false;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(330, 55);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(115, 23);
			this.textBox2.TabIndex = 18;
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(174, 55);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(115, 23);
			this.textBox1.TabIndex = 17;
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(300, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 16);
			this.label3.TabIndex = 16;
			this.label3.Text = "―";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(66, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 16);
			this.label2.TabIndex = 15;
			this.label2.Text = "顧客の範囲";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(240, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.TabIndex = 14;
			this.label1.Text = "顧客リストの印刷";
			// 
			// buttonPrintAddr
			// 
			this.buttonPrintAddr.Location = new System.Drawing.Point(636, 52);
			this.buttonPrintAddr.Name = "buttonPrintAddr";
			this.buttonPrintAddr.Size = new System.Drawing.Size(137, 29);
			this.buttonPrintAddr.TabIndex = 21;
			this.buttonPrintAddr.TabStop = false;
			this.buttonPrintAddr.Text = "印刷（住所有）";
			this.buttonPrintAddr.UseVisualStyleBackColor = true;
			this.buttonPrintAddr.Click += new System.EventHandler(this.buttonPrintAddr_Click);
			// 
			// buttonCSV
			// 
			this.buttonCSV.Location = new System.Drawing.Point(474, 52);
			this.buttonCSV.Name = "buttonCSV";
			this.buttonCSV.Size = new System.Drawing.Size(137, 29);
			this.buttonCSV.TabIndex = 22;
			this.buttonCSV.TabStop = false;
			this.buttonCSV.Text = "CSV作成";
			this.buttonCSV.UseVisualStyleBackColor = true;
			this.buttonCSV.Click += new System.EventHandler(this.buttonCSV_Click);
			// 
			// buttonDisp
			// 
			this.buttonDisp.Location = new System.Drawing.Point(474, 16);
			this.buttonDisp.Name = "buttonDisp";
			this.buttonDisp.Size = new System.Drawing.Size(137, 29);
			this.buttonDisp.TabIndex = 23;
			this.buttonDisp.TabStop = false;
			this.buttonDisp.Text = "表　示";
			this.buttonDisp.UseVisualStyleBackColor = true;
			this.buttonDisp.Click += new System.EventHandler(this.buttonDisp_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.buttonDisp);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.buttonCSV);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.buttonPrintAddr);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.buttonPrint);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.textBox2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1111, 96);
			this.panel1.TabIndex = 24;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 96);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(10, 586);
			this.panel2.TabIndex = 25;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(10, 669);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1101, 13);
			this.panel3.TabIndex = 26;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(1101, 96);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(10, 573);
			this.panel4.TabIndex = 0;
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(10, 96);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.Size = new System.Drawing.Size(1091, 573);
			this.dataGridView1.TabIndex = 27;
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			// 
			// printDocument2
			// 
			this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
			this.printDocument2.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument2.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(819, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(179, 78);
			this.groupBox1.TabIndex = 24;
			this.groupBox1.TabStop = false;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(30, 49);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(121, 20);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "POSコード順";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(30, 18);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(111, 20);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "顧客番号順";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// FormCstmListPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1111, 682);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "FormCstmListPrint";
			this.Text = "FormCstmListPrint";
			this.Load += new System.EventHandler(this.FormCstmListPrint_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormCstmListPrint_KeyPress);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCstmListPrint_KeyDown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
