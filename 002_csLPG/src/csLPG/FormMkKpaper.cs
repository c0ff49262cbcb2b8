/*
 * Prints blank meter-reading sheets for filling in by hand, covering a range of customer numbers
 * typed into two text boxes. A button picks portrait (25 rows per page) or landscape (15 rows per
 * page, longer names). It sets the layout fields, then calls prncommon to run the query into dtbl.
 * It shows the preview dialog, then prints the chosen page range. The PrintDocument events set
 * margins for preview only, and printDocument1_PrintPage draws one page per call. The row cursor
 * pos and the stop index endPos are fields, so each PrintPage call continues where the previous
 * one stopped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csLPG
{
    public partial class FormMkKpaper : Form
    {
        /// <summary>
        /// Query result filled by prncommon; PrintPage reads columns by index in the SELECT order:
        /// 0 customer id, 1 name, 2 reading date, 3 reading, 4 cut-off reading, 5 flag.
        /// </summary>
        public static DataTable dtbl;
        private SelectPrintPreviewDialog prtDlg;
        /// <summary>
        /// Set by the button handlers before printing and read by PrintPage to choose offsets, name
        /// width and whether the mid-page gap is added.
        /// </summary>
        private static Boolean landscape;
        private int fromPage;
        private int toPage;
        /// <summary>
        /// Index into dtbl.Rows of the next row to print; PrintPage advances it and leaves it at
        /// the first unprinted row when a page ends.
        /// </summary>
        private int pos;
        /// <summary>
        /// Row index at which printing stops; 10000 is the default used when no end page is given.
        /// </summary>
        private int endPos;
        /// <summary>
        /// Rows per page before PrintPage breaks: 25 portrait, 15 landscape.
        /// </summary>
        private int line4page;
        /// <summary>
        /// Composite format string applied to the customer id column when drawing each row.
        /// </summary>
        private string cstmidFmt;
        /// <summary>
        /// Item labels for the header; PrintPage draws indices 1 to 10, so the array needs at least
        /// 11 entries.
        /// </summary>
        private string[] tnknItem = ConfOpt.tnknItem;

        public FormMkKpaper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by both range text boxes: Enter moves focus to the next control in tab order,
        /// wrapping around.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Marks the carriage return as handled so the text box does no further processing of the
        /// Enter key that KeyDown already used.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') e.Handled = true;
        }

        /// <summary>
        /// Runs only for preview: drawing origin moves to the margins, and the hardware margins are
        /// added so the preview matches the printed page.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction != PrintAction.PrintToPreview) return;
            PrintDocument doc = (PrintDocument)sender;
            doc.OriginAtMargins = true;
            // Cloned so adding the hardware margins below does not change the shared
            // MainForm.mrgns object.
            doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            doc.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
            doc.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
        }

        /// <summary>
        /// Restores plain configured margins after a preview so the later real print does not keep
        /// the preview-only additions.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction != PrintAction.PrintToPreview) return;
            PrintDocument doc = (PrintDocument)sender;
            doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
        }

        /// <summary>
        /// Draws one page: a header block and then up to line4page customer rows starting at pos;
        /// columns are placed by measuring sample strings.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            DateTime now = DateTime.Now;
            Graphics hdc = e.Graphics;

            Font font = new Font("ＭＳ ゴシック", 8);
            Font font2 = new Font("ＭＳ ゴシック", 10);
            int lineH = 37;							// 更新日から指針部分の下端までの高さ
            int lineHm = 12;						// 上のを半分にしたもの
            int lineV = 5;							// 区切り線の微調整用定数
            int top = 0;							// 縦方向の基準位置
            int hoseiTop = 0;
            int hoseiBottom = 0;
            int toukaiTop = 0;
            float left;
            if (landscape)
            {
                left = 110;						// 横方向の基準位置
                top = 40;
            }
            else
            {
                left = 35;						// 横方向の基準位置
                top = 0;
            }

            /*********** 項目名描画位置の計算 ***********/
            float hsLft = left + 7.7f * ConfOpt.cstm_keta;

            // The name column starts 7.7 units per customer-id digit past left, e.g. 6 digits in
            // portrait gives 35 + 46.2 = 81.2; the date column starts one measured sample name
            // later, 19 full-width characters wide in landscape and 9 in portrait, matching the
            // truncation lengths below.
            float syLft;
            if (landscape)
            {
                syLft = hsLft + hdc.MeasureString("氏名のサンプル８９０１２３４５６７８９", font2).Width;
            }
            else {
                syLft = hsLft + hdc.MeasureString("氏名のサンプル８９", font2).Width;
            }
            // Each column's left edge is the previous edge plus the width of a sample value in the
            // 10-point font, so the layout scales with the font metrics.
            float maeLft = syLft + hdc.MeasureString("12/12", font2).Width;
            float sasiLft = maeLft + hdc.MeasureString("1234567", font2).Width;
            float kirLft = sasiLft + hdc.MeasureString("1234567890", font2).Width;
            float k1Lft = kirLft + hdc.MeasureString("1234567", font2).Width;

            // Ten check cells of equal width follow; k1Lft through k11Lft are their 11 edges.
            float kwidth = hdc.MeasureString("　良", font).Width;
            float k2Lft = k1Lft + kwidth - 0;
            float k3Lft = k2Lft + kwidth - 0;
            float k4Lft = k3Lft + kwidth - 0;
            float k5Lft = k4Lft + kwidth - 0;
            float k6Lft = k5Lft + kwidth - 0;
            float k7Lft = k6Lft + kwidth - 0;
            float k8Lft = k7Lft + kwidth - 0;
            float k9Lft = k8Lft + kwidth - 0;
            float k10Lft = k9Lft + kwidth - 0;
            float k11Lft = k10Lft + kwidth - 0;

            // Header lines are spaced 12 apart, so with top 0 the table top is 0 + 8 + 72 = 80,
            // toukaiTop is 100, and the adjustment leaves hoseiTop at 75.
            int lineOther = 12;
            int i;
            int gomiNo = 0;
            hoseiTop = top + 8 + lineOther * 6;		// 補正表の上端位置
            toukaiTop = hoseiTop + 20;				// 透過表(未使用)の上端位置
            hoseiTop -= 5;							// 調整済

            var bStr = "";
            // Vertical offset of the column captions below the table's top line.
            var bStart = 8;
            // Rows are visited from pos; the loop ends at the table end, at endPos, or at a page
            // break.
            while (pos < dtbl.Rows.Count) {
                // Rows whose flag column reads "1" are skipped without drawing and without taking
                // a line on the page.
                if (dtbl.Rows[pos][5].ToString() == "1") {
                    pos++;
                    continue;
                }
                // Checked after skipping flagged rows, so a page range ends at the first unflagged
                // row at or past endPos.
                if (pos >= endPos) break;
                // gomiNo counts rows drawn on this page, so the header is drawn once per page,
                // before its first row.
                if (gomiNo == 0) {
                    // Two header columns: items 1 to 5 at left and items 6 to 10 at the
                    // previous-reading column, each numbered and 12 units apart.
                    for (i = 1; i < 6; i++) {
                        hdc.DrawString(i.ToString().PadLeft(2), font,
                                       Brushes.Black, left,
                                       top + (i * lineOther));
                        hdc.DrawString(tnknItem[i], font, Brushes.Black,
                                       left + 20,
                                       top + (i * lineOther));

                        hdc.DrawString((i + 5).ToString().PadLeft(2), font,
                                       Brushes.Black, maeLft,
                                       top + (i * lineOther));
                        hdc.DrawString(tnknItem[i + 5], font, Brushes.Black,
                                       maeLft + 20,
                                       top + (i * lineOther));
                    }
                    // The creation date sits on the fourth header line, starting at the sixth
                    // check column.
                    hdc.DrawString(now.ToShortDateString() + " 作成",
                                   font2, Brushes.Black,
                                   k6Lft,
                                   top + 4 * lineOther);

                    hdc.DrawString("", font2, Brushes.Black, syLft, hoseiTop + bStart);
                    hdc.DrawString("　前指針", font, Brushes.Black, maeLft, hoseiTop + bStart);
                    hdc.DrawString("　　指　針", font, Brushes.Black, sasiLft, hoseiTop + bStart);
                    hdc.DrawString("　切指針", font, Brushes.Black, kirLft, hoseiTop + bStart);
                    hdc.DrawString("　１", font, Brushes.Black, k1Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　２", font, Brushes.Black, k2Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　３", font, Brushes.Black, k3Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　４", font, Brushes.Black, k4Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　５", font, Brushes.Black, k5Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　６", font, Brushes.Black, k6Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　７", font, Brushes.Black, k7Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　８", font, Brushes.Black, k8Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　９", font, Brushes.Black, k9Lft - lineV, hoseiTop + bStart);
                    hdc.DrawString("　10", font, Brushes.Black, k10Lft - lineV, hoseiTop + bStart);

                    // With ruled lines selected, the caption band is boxed from left to k11Lft,
                    // with a vertical line at each column edge.
                    if (radioButton3.Checked) { // 2018-08-14
                        // 罫線あり
                        hdc.DrawLine(new Pen(Color.Black),
                                      left, hoseiTop,
                                      k11Lft, hoseiTop);

                        hdc.DrawLine(new Pen(Color.Black),
                                      left, hoseiTop, left, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      syLft, hoseiTop, syLft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      maeLft, hoseiTop, maeLft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      sasiLft, hoseiTop, sasiLft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      kirLft, hoseiTop, kirLft, toukaiTop);

                        hdc.DrawLine(new Pen(Color.Black),
                                      k1Lft, hoseiTop, k1Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k2Lft, hoseiTop, k2Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                       k3Lft, hoseiTop, k3Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k4Lft, hoseiTop, k4Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k5Lft, hoseiTop, k5Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k6Lft, hoseiTop, k6Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k7Lft, hoseiTop, k7Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k8Lft, hoseiTop, k8Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k9Lft, hoseiTop, k9Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k10Lft, hoseiTop, k10Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      k11Lft, hoseiTop, k11Lft, toukaiTop);
                        hdc.DrawLine(new Pen(Color.Black),
                                      left, toukaiTop, k11Lft, toukaiTop);
                    }
                }

                // In portrait, the 13th row gets an extra row height of space with a horizontal
                // line inside it, splitting the 25 rows into groups of 12 and 13.
                if (landscape == false && gomiNo == 12) {
                    hoseiTop += lineH * 2;
                    if (radioButton3.Checked) { // 2018-08-14
                        // 罫線あり
                        hdc.DrawLine(new Pen(Color.Black),
                                      left, hoseiTop - lineHm, k11Lft, hoseiTop - lineHm);
                    }
                } else {
                    hoseiTop += lineH;
                }
                // Each row box spans from the previous row's bottom to 37 below it; for the first
                // portrait row hoseiTop becomes 75 + 37 = 112, toukaiTop 100 and hoseiBottom 137,
                // and the next row starts at 137.
                toukaiTop = hoseiTop - lineHm;
                hoseiBottom = toukaiTop + lineH;

                // Sequence number on this page, right-aligned in 4 characters, drawn 30 units left
                // of the table.
                hdc.DrawString((gomiNo + 1).ToString().PadLeft(4), font,
                               Brushes.Black, left - 30, hoseiTop);
                bStr = String.Format(cstmidFmt, dtbl.Rows[pos][0]);
                hdc.DrawString(bStr, font2, Brushes.Black, left, hoseiTop);
                // Names are cut to 19 characters in landscape and 9 in portrait so they fit the
                // measured name column.
                var strLength = dtbl.Rows[pos][1].ToString().Length;
                if (landscape) {
                    if (strLength > 19)
                    {
                        hdc.DrawString(dtbl.Rows[pos][1].ToString().Substring(0, 19),
                                       font2, Brushes.Black, hsLft, hoseiTop);
                    } else {
                        hdc.DrawString(dtbl.Rows[pos][1].ToString(),
                                       font2, Brushes.Black, hsLft, hoseiTop);
                    }
                } else {
                    if (strLength > 9)
                    {
                        hdc.DrawString(dtbl.Rows[pos][1].ToString().Substring(0, 9),
                                       font2, Brushes.Black, hsLft, hoseiTop);
                    } else {
                        hdc.DrawString(dtbl.Rows[pos][1].ToString(),
                                       font2, Brushes.Black, hsLft, hoseiTop);
                    }
                }
                // Takes 5 characters from index 5, so a value formatted as yyyy/MM/dd prints as
                // MM/dd; the text needs at least 10 characters.
                hdc.DrawString(dtbl.Rows[pos][2].ToString().Substring(5, 5),
                               font2, Brushes.Black, syLft, hoseiTop);
                // Readings are right-aligned in 7 characters; the middle reading column stays
                // empty for handwriting.
                hdc.DrawString(dtbl.Rows[pos][3].ToString().PadLeft(7),
                               font2, Brushes.Black, maeLft, hoseiTop);
                hdc.DrawString(dtbl.Rows[pos][4].ToString().PadLeft(7),
                               font2, Brushes.Black, kirLft, hoseiTop);

                // Each check cell shows two choices stacked, drawn 6 above and 9 below the row
                // baseline, with a different pair in the tenth cell.
                hdc.DrawString("　良", font, Brushes.Black, k1Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k2Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k3Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k4Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k5Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k6Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k7Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k8Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　良", font, Brushes.Black, k9Lft - lineV,
                                hoseiTop - 6);
                hdc.DrawString("　無", font, Brushes.Black, k10Lft - lineV,
                                hoseiTop - 6);

                hdc.DrawString("　否", font, Brushes.Black, k1Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k2Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k3Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k4Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k5Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k6Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k7Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k8Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　否", font, Brushes.Black, k9Lft - lineV,
                                hoseiTop + 9);
                hdc.DrawString("　有", font, Brushes.Black, k10Lft - lineV,
                                hoseiTop + 9);

                // Draws the vertical edges of this row and its bottom line; the top line comes
                // from the row above or from the caption band.
                if (radioButton3.Checked) { // 2018-08-14
                    // 罫線あり
                    hdc.DrawLine(new Pen(Color.Black), left, toukaiTop,
                                  left, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), hsLft, toukaiTop,
                                  hsLft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), syLft, toukaiTop,
                                  syLft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), maeLft, toukaiTop,
                                  maeLft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), sasiLft, toukaiTop,
                                  sasiLft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), kirLft, toukaiTop,
                                  kirLft, hoseiBottom);

                    hdc.DrawLine(new Pen(Color.Black), k1Lft, toukaiTop,
                                  k1Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k2Lft, toukaiTop,
                                  k2Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k3Lft, toukaiTop,
                                  k3Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k4Lft, toukaiTop,
                                  k4Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k5Lft, toukaiTop,
                                  k5Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k6Lft, toukaiTop,
                                  k6Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k7Lft, toukaiTop,
                                  k7Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k8Lft, toukaiTop,
                                  k8Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k9Lft, toukaiTop,
                                  k9Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k10Lft, toukaiTop,
                                  k10Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), k11Lft, toukaiTop,
                                  k11Lft, hoseiBottom);
                    hdc.DrawLine(new Pen(Color.Black), left, hoseiBottom,
                                  k11Lft, hoseiBottom);
                }
                // pos moves past the drawn row; gomiNo counts it toward the page.
                pos++;
                gomiNo++;
                // Leaving here keeps HasMorePages at its false default, so the job ends after the
                // last row.
                if (pos == dtbl.Rows.Count) break;
                // At a full page the bottom line is drawn again and another page is requested only
                // while pos is below endPos.
                if (gomiNo >= line4page) {
                    if (radioButton3.Checked) { // 2018-08-14
                        // 罫線あり
                        hdc.DrawLine(new Pen(Color.Black),
                                      left, hoseiBottom,
                                      k11Lft, hoseiBottom);
                    }
                    hoseiTop = top;
                    e.HasMorePages = pos < endPos;
                    break;
                }
            }
            // hdc は印刷側の e.Graphics: Mono は次のページと印刷の終わりにも使うので Dispose しない
            font2.Dispose();
            font.Dispose();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks the range input, runs the query into dtbl and resets pos; returns false after
        /// showing a message when input is not numeric or nothing matches.
        /// </summary>
        private Boolean prncommon()
        {
            string sttid = textBox1.Text;
            string endid = textBox2.Text;
            sttid = sttid.Trim();
            endid = endid.Trim();
            long sttNo, endNo;
            // Both boxes must hold text that parses as long; the SQL below uses only the parsed
            // numbers.
            if (sttid == "" || endid == "" ||
                !long.TryParse(sttid, out sttNo) || !long.TryParse(endid, out endNo)) {
                MessageBox.Show("顧客範囲を指定してください");
                return false;
            }
            string sql;
            // Takes the row flagged lastflag=1 for each customer in range, joined to customer info
            // for name, route order and the flag that PrintPage skips on.
            sql = "select c.cstmid,c.name,d.検針日,d.指針,d.切指針, c.syugoflag ";
            sql += " from data d ";
            sql += " left join cstminfo c on ( c.cstmid=d.cstmid) ";
            sql += " where d.lastflag=1 ";
            // BETWEEN includes both ends; a start above the end matches nothing and ends at the
            // no-data message.
            sql += " and ( d.cstmid between " + sttNo.ToString() + " and " + endNo.ToString() + ")";
            // The first radio button orders by customer number; otherwise by route order, then
            // customer number to break ties.
            if (radioButton1.Checked)
            {
                sql += " order by d.cstmid;";
            } else {
                sql += " order by c.kensinjun,d.cstmid;";
            }
            DbFunc.createAdapter(sql);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);

            if (dtbl.Rows.Count == 0) {
                MessageBox.Show("\n\n該当するデータがありませんでした\n\n");
                return false;
            }

            // Printing always begins from the first row of the new result.
            pos = 0;
            return true;
        }

        /// <summary>
        /// Portrait sheet: sets the layout fields first, because the preview opened below calls
        /// PrintPage with them.
        /// </summary>
        private void buttonTate_Click(object sender, EventArgs e)
        {
            pos = 0;
            endPos = 10000;
            landscape = false;
            line4page = 25;

            // Stops here on bad input or an empty result, before any dialog is shown.
            if (prncommon() == false) return;

            textBox1.Focus();
            // Preview window size in pixels and a zoom of 1.0.
            int w1 = 1000, w2 = 700;
            double per = 1.0;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = w1;
            prtDlg.Height = w2;
            prtDlg.PrintPreviewControl.Zoom = per;
            prtDlg.AutoClose = true;

            printDocument1.DefaultPageSettings.Landscape = false;

            // Showing the preview runs PrintPage, which moves pos to the end, so pos and endPos
            // are set again below before printing.
            prtDlg.ShowDialog();
            Boolean pOK = prtDlg.mOK;
            if (pOK) {
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                // Pages map to raw row indices, e.g. page 3 with 25 rows per page starts at pos
                // 50, and toPage 4 stops at endPos 100; zero or less means from the start or to
                // the end.
                if (fromPage > 0)
                {
                    pos = line4page * (fromPage - 1);
                } else {
                    pos = 0;
                }

                if (toPage > 0)
                {
                    endPos = line4page * (toPage);
                } else {
                    endPos = 10000;
                }

                // Sends the job to the printer, starting PrintPage from the pos just set.
                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        /// <summary>
        /// Landscape sheet: same flow as the portrait handler, with 15 rows per page, zoom 0.75 and
        /// the longer name column.
        /// </summary>
        private void buttonYoko_Click(object sender, EventArgs e)
        {
            pos = 0;
            endPos = 10000;
            landscape = true;
            line4page = 15;

            if (prncommon() == false) return;

            textBox1.Focus();
            int w1 = 1000, w2 = 700;
            double per = 0.75;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = w1;
            prtDlg.Height = w2;
            prtDlg.PrintPreviewControl.Zoom = per;
            prtDlg.AutoClose = true;

            printDocument1.DefaultPageSettings.Landscape = true;

            prtDlg.ShowDialog();
            Boolean pOK = prtDlg.mOK;
            if (pOK) {
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0)
                {
                    pos = line4page * (fromPage - 1);
                } else {
                    pos = 0;
                }

                if (toPage > 0)
                {
                    endPos = line4page * (toPage);
                } else {
                    endPos = 10000;
                }

                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        /// <summary>
        /// Loads the customer id format and selects the default choices: customer-number order and
        /// ruled lines.
        /// </summary>
        private void FormMkKpaper_Load(object sender, EventArgs e)
        {
            cstmidFmt = ConfOpt.cstmidFmt;
            radioButton1.Checked = true;
            radioButton3.Checked = true;    // 2018-08-14
        }
    }
}
