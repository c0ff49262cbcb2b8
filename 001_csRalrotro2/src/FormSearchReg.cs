/*
 * Runs a condition search over customers and their regulators, shows the result in a grid, and
 * prints or exports it. The condition tab feeds mkDataTbl, which builds one SQL query, fills dtbl
 * and converts each row into an 11-string row of data; disp then copies data into dataGridView1.
 * Printing reads the same data array through printDocument1, and the paging fields pos, endPos and
 * line4page carry state from buttonPrint_Click into each PrintPage call. A search has to run
 * first: the print button is enabled only after a non-empty result, and the CSV export checks dtbl
 * and reads the grid.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csRalrotro
{
	/// <summary>
	/// 調整器の検索
	/// </summary>
	public partial class FormSearchReg : Form
	{
		/// <summary>
		/// Preview dialog created for each print click and disposed at the end of that click.
		/// </summary>
		SelectPrintPreviewDialog prtDlg;
		/// <summary>
		/// Raw result of the last query; PrintPage uses its row count as the end of the data, and
		/// buttonCsv_Click treats null or zero rows as nothing to export.
		/// </summary>
		System.Data.DataTable dtbl;

		/// <summary>
		/// One 11-element row per dtbl row: 0 closed mark, 1 formatted customer number, 2 name, 3
		/// kind, 4 maker, 5 model, 6 flow, 7 always empty, 8 valid year-month, 9 connector name, 10
		/// connector year-month. An empty result is stored as the single row {"-1"}, which disp and
		/// buttonPrint_Click test through data[0][0].
		/// </summary>
		string[][] data;
		int line4page;
		/// <summary>
		/// pos is the next index of data to print and advances across PrintPage calls; endPos is an
		/// exclusive upper bound on that index.
		/// </summary>
		int pos, endPos;
		int fromPage, toPage;

		public FormSearchReg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds the query from the condition tab and fills dtbl and data. opt 0 reads regulators
		/// only; opt 1 also joins stzk for the connector columns. Returns false only after a
		/// message for invalid input; an empty result still returns true with the sentinel row.
		/// </summary>
		private bool mkDataTbl(int opt)
		{
			int i;
			DateTime d;
			string wk_yu = "";
			string wk_kgn = "";
			string order_by = " order by k.cstmid";

			// Both bounds must parse as int, otherwise the search stops before any query runs.
			if (radioButtonCstm2.Checked) {
				if( ((int.TryParse(textBoxCstm1.Text, out i))==false) ||
				    ((int.TryParse(textBoxCstm2.Text, out i))==false) ) {
					MessageBox.Show("顧客の範囲を指定してください");
					return false;
				}
                // between is inclusive, so 100 and 200 keep customers 100 through 200.
                wk_kgn = string.Format(" and ( k.cstmid between {0} and {1} )", textBoxCstm1.Text, textBoxCstm2.Text);
            }
			if (radioButtonKigen2.Checked) {
				// Year and month are parsed as the first day of that month, e.g. 2025 and 3 give
				// 2025-03-01.
				if(DateTime.TryParse(comboBoxYear1.Text + "/" + comboBoxMon1.Text, out d)==false) {
					MessageBox.Show("有効年月の範囲を指定してください");
					return false;
				}
				string fday = d.ToShortDateString();
				if( ((DateTime.TryParse(comboBoxYear2.Text + "/" + comboBoxMon2.Text, out d))==false) ) {
					MessageBox.Show("有効年月の範囲を指定してください");
					return false;
				}
				// Moves the upper bound to the last day of the chosen month so the whole month is
				// inside the range, e.g. 2024 and 2 give 2024-03-01, then 2024-02-29.
				d = d.AddMonths(1);
				d = d.AddDays(-1);
				string tday = d.ToShortDateString();
                wk_yu = string.Format(" and (m.有効年月 between {0} and {1} )",
                        DbFunc.dbdate(fday), DbFunc.dbdate(tday));
			}

			// The default order is by customer number; this option sorts by valid year-month first
			// and breaks ties by customer.
			if (radioButtonSort2.Checked) {
				order_by = " order by m.有効年月, k.cstmid";
			}

			string sql;
			// {0} is the date condition, {1} the customer condition, {2} the order clause and {3}
			// a customer id left out of every search. The LEFT JOIN keeps customers with no reg
			// row, whose m columns come back null and turn into empty cells below.
			sql = string.Format(@"
SELECT k.閉栓
, k.cstmid as 顧客番号
, k.氏名
, m.*
FROM 
kihon AS k LEFT JOIN reg AS m ON (k.cstmid = m.cstmid) 
WHERE
k.cstmid >0 
and k.cstmid <> {3}
{1}
{0}
{2};",
			                wk_yu, wk_kgn, order_by, ConfOpt.whitePaper);
			if (opt == 1) {
                // The extra LEFT JOIN on stzk can return one regulator several times, once per
                // matching stzk row; the duplicate check in the loop blanks those repeats.
                sql = string.Format(@"
SELECT k.閉栓
, k.cstmid as 顧客番号
, k.氏名
, m.*
, s.コード2 
,s.有効年月 as yukoYm
FROM 
( kihon AS k LEFT JOIN reg AS m ON (k.cstmid = m.cstmid) )
LEFT JOIN stzk AS s ON (k.cstmid = s.cstmid)
WHERE
k.cstmid >0 
and k.cstmid <> {3}
{1}
{0}
{2};", wk_yu, wk_kgn, order_by, ConfOpt.whitePaper);
			}

			DbFunc.createAdapter(sql);
			dtbl = new System.Data.DataTable();
			DbFunc.adpt.Fill(dtbl);
			int n = dtbl.Rows.Count;
			// No rows: store the sentinel and leave the print button in its current state.
			if (n == 0) {
				data = new string[1][];
				string[] wkstr = new string[1] {"-1"};
				data[0] = wkstr;
				return true;
			}

			data = new string[n][];
			string prev_cstmid="";
			string wk_cstmid="";
			string wk_id="";
			string prev_id="";

			for (int r=0; r<n; r++) {
				string wk;
				string[] wkstr = new string[11] {"", "", "", "", "", "", "", "", "", "", ""};
				// Only a 閉栓 value of "1" is shown as 閉.
				wkstr[0] = (dtbl.Rows[r]["閉栓"].ToString() == "1") ? "閉" : "";
				wkstr[1] = string.Format(ConfOpt.cstmidFmt, dtbl.Rows[r]["顧客番号"]);
				wkstr[2] = dtbl.Rows[r]["氏名"].ToString();
				wk_cstmid = dtbl.Rows[r]["顧客番号"].ToString();
				wk_id = dtbl.Rows[r]["id"].ToString();

				wkstr[7] = "";
				if (opt == 1) {
					// Keeps the first seven characters of the date text, the year and month when
					// it prints as 2026/04/01 ...; values of seven characters or fewer, including
					// null, become empty.
					wkstr[8] = (dtbl.Rows[r]["有効年月"].ToString().Length > 7) ? dtbl.Rows[r]["有効年月"].ToString().Substring(0,7) : "";
					// A code missing from the lookup leaves the connector cell empty instead of
					// showing the raw code.
					if (MyHash.myCode.TryGetValue(dtbl.Rows[r]["コード2"].ToString(), out wk)) {
						wkstr[9] = wk;
					}
					wkstr[10] = (dtbl.Rows[r]["yukoYm"].ToString().Length > 7) ? dtbl.Rows[r]["yukoYm"].ToString().Substring(0, 7) : "";
				} else {
					wkstr[8] = (dtbl.Rows[r]["有効年月"].ToString().Length > 7) ? dtbl.Rows[r]["有効年月"].ToString().Substring(0, 7) : "";
					wkstr[9] = "";
					wkstr[10] = "";
				}

				// A row with the same customer and regulator id as the row just before it is a
				// repeat caused by the stzk join, so the regulator columns are blanked and only
				// the connector columns remain. This relies on both sort orders keeping such rows
				// next to each other.
				if ((r > 0) && (wk_cstmid == prev_cstmid) && (wk_id == prev_id)) {
					wkstr[2] = "";
					wkstr[3] = "";
					wkstr[4] = "";
					wkstr[5] = "";
					wkstr[6] = "";
					wkstr[8] = "";
				} else {
					if (MyHash.myCode.TryGetValue(dtbl.Rows[r]["種別"].ToString(), out wk)) {
						wkstr[3] = wk;
					}
					if (MyHash.myMaker.TryGetValue(dtbl.Rows[r]["メーカー"].ToString(), out wk)) {
						wkstr[4] = wk;
					}
					wkstr[5] = dtbl.Rows[r]["型式"].ToString();
					double d2 = 0;
					// Flow is printed with one decimal, e.g. 2 becomes "2.0"; a null or
					// non-numeric value leaves the cell empty.
					if(double.TryParse(dtbl.Rows[r]["流量"].ToString(), out d2)) {
						wkstr[6] = d2.ToString("0.0");
					}
				}
				data[r] = wkstr;

				prev_cstmid = wk_cstmid;
				prev_id = wk_id;
			}

			// Printing becomes possible only after a search that returned rows.
			buttonPrint.Enabled = true;
			return true;
		}

		void buttonPrint_Click(object sender, EventArgs e)
		{
			// The sentinel row means the last search found nothing.
			if (data[0][0] == "-1") {
				MessageBox.Show("印刷するデータがありません");
				return;
			}
			int width = 1000;
			double zm = 1.0;
			// 35 data rows per page; endPos 10000 caps printing when no page range is given.
			line4page   = 35;
			pos    = 0;
			endPos = 10000;
			//--------------------------
			//印刷プレビューダイアログ
			//--------------------------
			prtDlg = new SelectPrintPreviewDialog();
			prtDlg.Document = printDocument1;
			prtDlg.Width = width;
			prtDlg.Height = 700;
			prtDlg.PrintPreviewControl.Zoom = zm;
			prtDlg.AutoClose = true;
			//--------------------------
			//印刷プレビュー画面表示
			//--------------------------
			prtDlg.ShowDialog();
			if (prtDlg.mOK) {
				fromPage = prtDlg.FromPage;
				toPage = prtDlg.ToPage;
				// The preview itself runs PrintPage and advances pos, so the range is worked out
				// again before the real print. Pages are 1-based, e.g. pages 2 to 3 give pos 35
				// and endPos 105; a page value of zero or less falls back to the whole list.
				if (fromPage > 0) {
					pos = line4page * (fromPage - 1);
				} else {
					pos = 0;
				}
				if (toPage > 0) {
					endPos = line4page * toPage;
				} else {
					endPos = 10000;
				}
				printDocument1.Print();
			}
			prtDlg.Dispose();
		}

		void buttonSearch_Click(object sender, EventArgs e)
		{
			disp(0);
		}

		void buttonSearch2_Click(object sender, EventArgs e)
		{
		    disp(1);
		}

		/// <summary>
		/// Shared by both search buttons. Both are disabled and relabelled 検索中 while the query
		/// runs, and their original text is restored on each of the three exit paths.
		/// </summary>
		private void disp(int opt)
		{
		    var s1 = buttonSearch1.Text;
		    var s2 = buttonSearch2.Text;
		    buttonSearch1.Text = "検索中";
		    buttonSearch1.Enabled = false;
		    buttonSearch2.Text = "検索中";
		    buttonSearch2.Enabled = false;
		    if (!mkDataTbl(opt)) {
		        buttonSearch1.Enabled = true;
		        buttonSearch1.Text = s1;
		        buttonSearch2.Enabled = true;
		        buttonSearch2.Text = s2;
		        return;
		    }

		    // The old result is cleared only after mkDataTbl succeeded, so a rejected input keeps
		    // the previous grid.
		    dataGridView1.Rows.Clear();

		    if (data[0][0] == "-1") {
		        buttonSearch1.Enabled = true;
		        buttonSearch1.Text = s1;
		        buttonSearch2.Enabled = true;
		        buttonSearch2.Text = s2;
		        MessageBox.Show("データがありません");
		        return;
		    }

		    for (int i = 0; i < data.Length; i++) {
		        string s;
		        string m;
		        s = data[i][2];
		        m = data[i][4];

		        // The grid cuts the name to 12 characters and the maker to 6; the printout allows
		        // 14 characters for the name.
		        if (s.Length > 12) {
		            s = s.Substring(0, 12);
		        }
		        if (m.Length > 6) {
		            m = m.Substring(0, 6);
		        }
		        dataGridView1.Rows.Add(new object[] { data[i][0], data[i][1], s, data[i][3], m, data[i][5], data[i][6], data[i][7], data[i][8], data[i][9], data[i][10]});
		    }
		    // Clears the selection and switches to the result tab.
		    dataGridView1.CurrentCell = null;
		    tabControl1.SelectedTab = tabPage2;
		    buttonSearch1.Enabled = true;
		    buttonSearch1.Text = s1;
		    buttonSearch2.Enabled = true;
		    buttonSearch2.Text = s2;
        }

		void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Only for preview: copies the shared margins from FormCstmPrint and adds the hard
			// margins on the left and top. Cloning keeps the shared Margins object unchanged.
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview) {
				PrintDocument pd = (PrintDocument)sender;
				pd.OriginAtMargins = true;
				pd.DefaultPageSettings.Margins = (Margins)FormCstmPrint.mrgns.Clone();
				pd.DefaultPageSettings.Margins.Left += FormCstmPrint.hardMrgns.Left;
				pd.DefaultPageSettings.Margins.Top  += FormCstmPrint.hardMrgns.Top;
	        }
	    }
	       
	    void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Restores the plain shared margins after the preview so the offset is not applied to
			// the real print.
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview) {
	            ((PrintDocument)sender).DefaultPageSettings.Margins = (Margins)FormCstmPrint.mrgns.Clone();
	        }
	    }

		/// <summary>
		/// Draws one page of up to line4page rows starting at pos, with a header and ruled columns.
		/// Column x positions come from ConfOpt.cstm_keta: for 6 digits, lpos is 25, spos 43, spos1
		/// 85, spos2 275, and so on up to spos8 675, while the right edge t10 stays at 740.
		/// </summary>
		void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			DateTime now = System.DateTime.Now;
			Font fnt = new Font("ＭＳ ゴシック", 8);
			Font fnt9 = new Font("ＭＳ ゴシック", 9);
			Font fnt12 = new Font("ＭＳ ゴシック", 12);
			Font fnt48 = new Font("ＭＳ ゴシック", 48, FontStyle.Bold);
			float lpos2 = 28; //2行目の縦位置
			float lpos3 = lpos2 - 16; //罫線縦位置
			float lpos;
			float spos, kpos, spos1, spos2;
			float spos3, spos4, spos5, spos6, spos7, spos8;
			float ypos = 0;
			float cypos = 0;
			float bypos = 0;
			float t1, t2, t3, t4, t5, t6, t7, t8, t9, t10; //縦線位置
			float kihon_width = 7 * ConfOpt.cstm_keta;
			lpos = 55 - 5 * ConfOpt.cstm_keta;
			spos  = lpos + 18;
			spos1 = spos + kihon_width;
			spos2 = spos1 + 190;
			spos3 = spos2 + 30;
			spos4 = spos3 + 90;
			spos5 = spos4 + 70;
			spos6 = spos5 + 40;
			spos7 = spos6 + 60;
			spos8 = spos7 + 110;
			t1 = spos;
			t2 = spos1;
			t3 = spos2;
			t4 = spos3;
			t5 = spos4;
			t6 = spos5;
			t7 = spos6;
			t8 = spos7;
			t9 = spos8;
			t10 = 740;

			float hp = 12;
			int i = 0;
			// i counts the rows on this page, so the header block runs at i 0 only, because the
			// loop breaks once i reaches line4page.
			while (pos < data.Length) {
				if (pos >= endPos) {
					break;
				}
				if ((i % line4page) == 0) {
					if (!LicenseCheck.ok) {
						g.DrawString("体", fnt48, System.Drawing.Brushes.LightGray, 520, 200);
						g.DrawString("験", fnt48, System.Drawing.Brushes.LightGray, 320, 500);
						g.DrawString("版", fnt48, System.Drawing.Brushes.LightGray, 120, 800);
					}
					g.DrawString(now.ToShortDateString() + " 作成", fnt9, System.Drawing.Brushes.Black, lpos, ypos + 2 * hp);
					g.DrawString("調整器一覧表", fnt12, System.Drawing.Brushes.Black, spos2, ypos + 2 * hp);
					// Header text sits at y 65 with its cell running from 53 to 81; each data row
					// then moves down 28 points.
					bypos = ypos + 5 + hp * 5;
					cypos = bypos - lpos3;
					kpos = cypos + lpos2;

					g.DrawString(" No.", fnt9, System.Drawing.Brushes.Black, spos , bypos );
					g.DrawString("　　　　　氏　　　名", fnt9, System.Drawing.Brushes.Black, spos1, bypos );
					g.DrawString("種別", fnt9, System.Drawing.Brushes.Black, spos2, bypos );
					g.DrawString("　 メーカ", fnt9, System.Drawing.Brushes.Black, spos3, bypos );
					g.DrawString(" 型 式 "  , fnt9, System.Drawing.Brushes.Black, spos4 , bypos );
                    g.DrawString(" 流量"      , fnt9, System.Drawing.Brushes.Black, spos5 , bypos );
                    g.DrawString("有効年月"       , fnt9, System.Drawing.Brushes.Black, spos6 , bypos );
                    g.DrawString("　接続管", fnt9, System.Drawing.Brushes.Black, spos7 , bypos );
                    g.DrawString("有効年月"      , fnt9, System.Drawing.Brushes.Black, spos8 , bypos );
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, cypos, lpos, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t1, cypos, t1, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t2, cypos, t2, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t3, cypos, t3, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t4, cypos, t4, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t5, cypos, t5, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t6, cypos, t6, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t7, cypos, t7, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t8, cypos, t8, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t9, cypos, t9, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t10, cypos, t10, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, cypos, t10, cypos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, kpos, t10, kpos);
				}

				bypos = bypos + lpos2;
				cypos = bypos - lpos3;
				kpos = cypos + lpos2;

				// The running row number is drawn 30 points left of the table in the smaller font.
				g.DrawString((pos+1).ToString().PadLeft(4), fnt, System.Drawing.Brushes.Black, lpos-30, bypos );
				string ss = data[pos][2];
				if (ss.Length > 14) {
					ss = ss.Substring(0, 14);
				}	
				string sm = data[pos][4];
				if (sm.Length > 6) {
					sm = sm.Substring(0, 6);
				}
				g.DrawString(data[pos][0], fnt9, System.Drawing.Brushes.Black, lpos, bypos );
				g.DrawString(data[pos][1], fnt9, System.Drawing.Brushes.Black, spos, bypos );
				g.DrawString(ss, fnt9, System.Drawing.Brushes.Black, spos1, bypos );
				g.DrawString(data[pos][3], fnt9, System.Drawing.Brushes.Black, spos2, bypos );
				g.DrawString(sm, fnt9, System.Drawing.Brushes.Black, spos3+3, bypos );
				g.DrawString(data[pos][5], fnt9, System.Drawing.Brushes.Black, spos4+3, bypos );
				g.DrawString(data[pos][6].PadLeft(5), fnt9, System.Drawing.Brushes.Black, spos5, bypos );
				g.DrawString(data[pos][8].PadLeft(8), fnt9, System.Drawing.Brushes.Black, spos6, bypos );
				g.DrawString(data[pos][9], fnt9, System.Drawing.Brushes.Black, spos7, bypos );
				g.DrawString(data[pos][10].PadLeft(8), fnt9, System.Drawing.Brushes.Black, spos8, bypos );

				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, cypos, lpos, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t1, cypos, t1, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t2, cypos, t2, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t3, cypos, t3, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t4, cypos, t4, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t5, cypos, t5, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t6, cypos, t6, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t7, cypos, t7, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t8, cypos, t8, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t9, cypos, t9, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t10, cypos, t10, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, cypos, t10, cypos);

				pos++;
				i++;
				// The last row of the data closes the table with a bottom line; HasMorePages stays
				// false, so printing ends.
				if (pos == dtbl.Rows.Count) {
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, kpos, t10, kpos);
					break;
				}
				// A full page closes with a bottom line and asks for another page only while pos
				// is below endPos, e.g. with endPos 105 the third page is the last.
				if (i >= line4page) {
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, kpos, t10, kpos);
					bypos = ypos;
					e.HasMorePages = pos < endPos;
					break;
				}
			}
			// g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			fnt12.Dispose();
			fnt9.Dispose();
			fnt.Dispose();
		}

		void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			DateTime now = System.DateTime.Now;
			Font fnt = new Font("ＭＳ ゴシック", 8);
			Font fnt9 = new Font("ＭＳ ゴシック", 9);
			Font fnt12 = new Font("ＭＳ ゴシック", 12);
			Font fnt48 = new Font("ＭＳ ゴシック", 48, FontStyle.Bold);
			float lpos2 = 28; //2行目の縦位置
			float lpos3 = lpos2 - 16; //罫線縦位置
			float lpos;
			float spos, kpos, spos1, spos2;
			float spos3, spos4, spos5, spos6, spos7;
			float ypos = 0;
			float cypos = 0;
			float bypos = 0;
			float t1, t2, t3, t4, t5, t6, t7, t8, t9, t10; //縦線位置
			float kihon_width = 7 * ConfOpt.cstm_keta;
			lpos = 85 - 5 * ConfOpt.cstm_keta;
			spos  = lpos + 30;
			spos1 = spos + kihon_width;
			spos2 = spos1 + 190;
			spos3 = spos2 + 50;
			spos4 = spos3 + 100;
			spos5 = spos4 + 60;
			spos6 = spos5 + 55;
			spos7 = spos6 + 60+ 0;
			t1 = lpos;
			t2 = spos;
			t3 = spos1;
			t4 = spos2;
			t5 = spos3;
			t6 = spos4;
			t7 = spos5;
			t8 = spos6;
			t9 = spos7;
			t10 = spos7 + 60;

			float hp = 12;
			int i = 0;
			while (pos < data.Length) {
				if (pos >= endPos) {
					break;
				}
				if ((i % line4page) == 0) {
					if (!LicenseCheck.ok) {
						g.DrawString("体", fnt48, System.Drawing.Brushes.LightGray, 520, 200);
						g.DrawString("験", fnt48, System.Drawing.Brushes.LightGray, 320, 500);
						g.DrawString("版", fnt48, System.Drawing.Brushes.LightGray, 120, 800);
					}
					g.DrawString(now.ToShortDateString() + " 作成", fnt9, System.Drawing.Brushes.Black, lpos, ypos + 2 * hp);
					g.DrawString("調整器一覧表", fnt12, System.Drawing.Brushes.Black, spos2, ypos + 2 * hp);
					bypos = ypos + 5 + hp * 5;
					cypos = bypos - lpos3;
					kpos = cypos + lpos2;

					g.DrawString(" No."       , fnt9, System.Drawing.Brushes.Black, spos , bypos );
					g.DrawString("　　　　　氏　　　名", fnt9, System.Drawing.Brushes.Black, spos1, bypos );
					g.DrawString(" 種別", fnt9, System.Drawing.Brushes.Black, spos2, bypos );
					g.DrawString("　 メーカ", fnt9, System.Drawing.Brushes.Black, spos3, bypos );
					g.DrawString("　 型 式 "  , fnt9, System.Drawing.Brushes.Black, spos4, bypos );
					g.DrawString("  流 量"      , fnt9, System.Drawing.Brushes.Black, spos5, bypos );
					g.DrawString("製造年月"       , fnt9, System.Drawing.Brushes.Black, spos6, bypos );
					g.DrawString("有効年月"       , fnt9, System.Drawing.Brushes.Black, spos7, bypos );
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t1, cypos, t1, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t2, cypos, t2, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t3, cypos, t3, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t4, cypos, t4, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t5, cypos, t5, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t6, cypos, t6, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t7, cypos, t7, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t8, cypos, t8, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t9, cypos, t9, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t10, cypos, t10, kpos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, cypos, t10, cypos);
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, kpos, t10, kpos);
				}

				bypos = bypos + lpos2;
				cypos = bypos - lpos3;
				kpos = cypos + lpos2;

				g.DrawString((pos+1).ToString().PadLeft(4), fnt, System.Drawing.Brushes.Black, lpos-30, bypos );
				string ss = data[pos][2];
				if (ss.Length > 14) {
					ss = ss.Substring(0, 14);
				}	
				string sm = data[pos][3];
				if (sm.Length > 6) {
					sm = sm.Substring(0, 6);
				}
				g.DrawString(data[pos][0], fnt9, System.Drawing.Brushes.Black, lpos, bypos );
				g.DrawString(data[pos][1], fnt9, System.Drawing.Brushes.Black, spos, bypos );
				g.DrawString(ss, fnt9, System.Drawing.Brushes.Black, spos1, bypos );
				g.DrawString(sm, fnt9, System.Drawing.Brushes.Black, spos2, bypos );
				g.DrawString(data[pos][4], fnt9, System.Drawing.Brushes.Black, spos3+3, bypos );
				g.DrawString(data[pos][5], fnt9, System.Drawing.Brushes.Black, spos4+3, bypos );
				g.DrawString(data[pos][6].PadLeft(7), fnt9, System.Drawing.Brushes.Black, spos5, bypos );
				g.DrawString(data[pos][7].PadLeft(8), fnt9, System.Drawing.Brushes.Black, spos6, bypos );
				g.DrawString(data[pos][8].PadLeft(8), fnt9, System.Drawing.Brushes.Black, spos7, bypos );

				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t1, cypos, t1, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t2, cypos, t2, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t3, cypos, t3, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t4, cypos, t4, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t5, cypos, t5, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t6, cypos, t6, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t7, cypos, t7, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t8, cypos, t8, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t9, cypos, t9, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), t10, cypos, t10, kpos);
				g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, cypos, t10, cypos);
				
				pos++;
				i++;
				if (pos == dtbl.Rows.Count) {
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, kpos, t10, kpos);
					break;
				}
				if (i >= line4page) {
					g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), lpos, kpos, t10, kpos);
					bypos = ypos;
					e.HasMorePages = pos < endPos;
					break;
				}
			}
			// g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			fnt12.Dispose();
			fnt9.Dispose();
			fnt.Dispose();
		}

		void FormSearchReg_Load(object sender, EventArgs e)
		{
			// The tablet setting opens the form maximized.
			if (ConfOpt.tablet) {
				this.WindowState = FormWindowState.Maximized;
            }

			buttonPrint.Enabled = false;

			// Checks the first option of each group so that the range inputs start disabled, in
			// step with their toggle handlers.
			radioButtonCstm1.Checked = true;
			radioButtonKigen1.Checked = true;
			radioButtonSort1.Checked = true;

			// Both year lists hold the current year and the ten years after it.
			for (int i = 0; i < 11; i++) {
				comboBoxYear1.Items.Add(DateTime.Today.Year + i);
				comboBoxYear2.Items.Add(DateTime.Today.Year + i);
			}

			// Grid column indexes follow the AddRange order, so 6 is 流量, aligned right, and 7 is
			// the hidden 製造年月 column.
			for (int i = 0; i < 11; i++) {
				dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
				if (i == 6) {
					dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
				if (i == 0 || i == 1 || i == 7 || i == 8) {
					dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
				dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				dataGridView1.Columns[i].ReadOnly = true;
			}
			dataGridView1.RowHeadersVisible = false;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridView1.CurrentCell = null;
		}

		void buttonClose2_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		void radioButtonCstm2_CheckedChanged(object sender, EventArgs e)
		{
			// Fires on both checking and unchecking, so flipping Enabled keeps the text boxes in
			// step with radioButtonCstm2 as long as both start unchecked and disabled.
			textBoxCstm1.Enabled = !textBoxCstm1.Enabled;
			textBoxCstm2.Enabled = !textBoxCstm2.Enabled;
		}

		void radioButtonKigen2_CheckedChanged(object sender, EventArgs e)
		{
			// Same toggle pattern for the four year and month lists of the date range.
			comboBoxYear1.Enabled = !comboBoxYear1.Enabled;
			comboBoxYear2.Enabled = !comboBoxYear2.Enabled;
			comboBoxMon1.Enabled = !comboBoxMon1.Enabled;
			comboBoxMon2.Enabled = !comboBoxMon2.Enabled;
		}

		void textBoxCstm1_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return) {
				// Enter moves focus to the next control in tab order.
				this.SelectNextControl(this.ActiveControl, true, true, true, true );
			}
		}

		void textBoxCstm1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Marks the carriage-return character as handled so it is not processed further as
			// input in the text box.
			if (e.KeyChar == '\r') {
				e.Handled = true;
	        }
	    }

		void buttonCsv_Click(object sender, EventArgs e)
		{
			// Export needs a search with rows; the file is written from the grid, not from dtbl.
			if (dtbl == null || dtbl.Rows.Count == 0) {
				MessageBox.Show("該当するデータがありません");
				return;
			}
			mkcsvfile();
		}


        //---------------------------------------
        //CSVファイルの作成
        //---------------------------------------
        private void mkcsvfile()
		{
			// Overwrites the file under the work directory's csv folder using the system default
			// encoding.
			StreamWriter sw = new StreamWriter(CnStr.workdir + @"\csv\調整器検索結果.csv", false, System.Text.Encoding.Default);
			sw.Write(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
				"閉栓", "顧客番号", "氏　　名", "種別", "メーカ", "型式", "流量", "有効年月", "接続管", "有効年月"));
			// Ten fields per row: grid cells 0 to 10, skipping index 7, the hidden 製造年月 column,
			// matching the header above.
			for (int i = 0; i < dataGridView1.Rows.Count; i++) {
				sw.Write(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
					dataGridView1.Rows[i].Cells[0].Value.ToString(),
					dataGridView1.Rows[i].Cells[1].Value.ToString(),
					dataGridView1.Rows[i].Cells[2].Value.ToString(),
					dataGridView1.Rows[i].Cells[3].Value.ToString(),
					dataGridView1.Rows[i].Cells[4].Value.ToString(),
					dataGridView1.Rows[i].Cells[5].Value.ToString(),
					dataGridView1.Rows[i].Cells[6].Value.ToString(),
					dataGridView1.Rows[i].Cells[8].Value.ToString(),
					dataGridView1.Rows[i].Cells[9].Value.ToString(),
					dataGridView1.Rows[i].Cells[10].Value.ToString()
					));
			}
			// Closing flushes the written rows before the confirmation message appears.
			sw.Close();
			MessageBox.Show(CnStr.workdir + @"\csv フォルダに作成しました");
		}

	}
}
