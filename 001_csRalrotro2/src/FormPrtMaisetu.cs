/*
 * Prints a landscape ledger of buried gas pipes for one category and a range of customer ids. The
 * print button checks the inputs, mkdata fills the parallel lists with one entry per row, and a
 * preview dialog shows the pages. When the dialog reports mOK, the chosen page range is turned
 * into the row limits pos and endPos and the document is printed. PrintPage draws up to line4page
 * rows per call, carrying pos across calls so each page continues where the last stopped. It
 * queries the leaktest table for rows whose prt flag is not 0.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csRalrotro
{
    public partial class FormPrtMaisetu : Form
    {
        /// <summary>
        /// Width of the heavy rules drawn at the top of each page's header and under its last row.
        /// </summary>
        float bline = 2f;
        private SelectPrintPreviewDialog prtDlg;
        /// <summary>
        /// pos is the list index of the next row to draw and persists between PrintPage calls.
        /// endPos is the exclusive row limit. kubunI is the chosen category index, printed in the
        /// header.
        /// </summary>
        private int cstm1, cstm2, pos, line4page, endPos, fromPage, toPage, kubunI;
        /// <summary>
        /// Names for the bits of the 状態 column, lowest bit first: bit i set adds mstb[i].
        /// </summary>
        string[] mstb = new string[] { "土中", "基礎", "床下", "隠ぺい", "犬走り", "その他" };

        /// <summary>
        /// Parallel lists filled by mkdata; the same index in each list describes the same customer
        /// row.
        /// </summary>
        private List<string> cstms, name, addr1, addr2, addr3, addr12, kojiymd, zumen, zairyo, kozo, jotai, settiymd, safe, prt;

        public FormPrtMaisetu()
        {
            InitializeComponent();
        }

        //		印刷登録時
        private void printDocumentList_BeginPrint(object sender, PrintEventArgs e)
        {
            // Only for preview, drawing starts at the margins and the left and top margins grow by
            // the printer's unprintable widths. A clone is set first so the change does not alter
            // the shared FormCstmPrint.mrgns.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc = (PrintDocument)sender;
                doc.OriginAtMargins = true;

                doc.DefaultPageSettings.Margins = (Margins)FormCstmPrint.mrgns.Clone();
                doc.DefaultPageSettings.Margins.Left = doc.DefaultPageSettings.Margins.Left + FormCstmPrint.hardMrgns.Left;
                doc.DefaultPageSettings.Margins.Top = doc.DefaultPageSettings.Margins.Top + FormCstmPrint.hardMrgns.Top;
            }

        }
        //印刷終了時
        private void printDocumentList_EndPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc = (PrintDocument)sender;
                // Puts back a fresh copy of the base margins. The real print's BeginPrint changes
                // nothing, so without this it would use the preview's enlarged margins.
                doc.DefaultPageSettings.Margins = (Margins)FormCstmPrint.mrgns.Clone();
            }
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control, like Tab.
            if (e.KeyCode == Keys.Return)
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')	// Enterキーを押しても'\n'は変換しない。
                e.Handled = true;
        }
        /// <summary>
        /// Reloads all lists from scratch for customers cstm1 through cstm2 whose maisetu 区分 is psi
        /// + 5000, so combo index 2 selects 5002. The WHERE clause joins kihon and both address
        /// tables, so a customer without matching address codes is left out. Rows come in cstmid
        /// order.
        /// </summary>
        private void mkdata(int psi)
        {
            cstms = new List<string>();
            name = new List<string>();
            addr1 = new List<string>();
            addr2 = new List<string>();
            addr3 = new List<string>();
            addr12 = new List<string>();
            kojiymd = new List<string>();
            zumen = new List<string>();
            zairyo = new List<string>();
            kozo = new List<string>();
            jotai = new List<string>();
            settiymd = new List<string>();
            safe = new List<string>();
            prt = new List<string>();
            DbFunc.cmd.CommandText = String.Format(@"
				SELECT m.cstmid as cid,氏名, ad1.jusyo AS addr1, ad2.jusyo AS addr2, 住所3 AS addr3, addr12, m.*
				FROM kihon AS k, pre_jusyo1 AS ad1, pre_jusyo2 AS ad2, maisetu AS m
				WHERE m.cstmid>0 and (m.cstmid between {0} and {1})
				and m.区分={2} 
				and k.cstmid=m.cstmid
				and k.住所1=ad1.code
				and k.住所2=ad2.code and ad2.city=ad1.code
				ORDER BY m.cstmid;", cstm1, cstm2, psi + 5000);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // cstmid is padded by ConfOpt.cstmidFmt, e.g. 42 becomes "00042" with 5 digits.
                // This text is later put into the leaktest query.
                cstms.Add(String.Format(ConfOpt.cstmidFmt, DbFunc.reader["cid"]));
                name.Add(DbFunc.reader["氏名"].ToString());
                addr1.Add(DbFunc.reader["addr1"].ToString());
                addr2.Add(DbFunc.reader["addr2"].ToString());
                addr3.Add(DbFunc.reader["addr3"].ToString());
                addr12.Add(DbFunc.reader["addr12"].ToString());
                zumen.Add(DbFunc.reader["図面番号"].ToString());


                int itm = 0;
                string jotaitm = "";
                int.TryParse(DbFunc.reader["状態"].ToString(), out itm);
                // 状態 is a bit set: the binary text is read from its last character, the lowest
                // bit, upward. For 5 ("101"), bits 0 and 2 give "土中 床下", which becomes "土中/床下"
                // below. A non-number parses to 0 and gives an empty string.
                string s = Convert.ToString(itm, 2);
                int i = 0;
                for (int j = s.Length - 1; j >= 0; j--)
                {
                    var k = s.Substring(j, 1);
                    if (k == "1")
                    {
                        jotaitm = jotaitm + " " + mstb[i];
                    }
                    i++;
                }
                jotaitm = jotaitm.Trim().Replace(" ", "/");

                string zairyotm = "", kozotm = "", safetm = "";
                // Each code is looked up in MyHash.myCode by its number's text. When the column
                // does not parse, the lookup is skipped and the field stays "".
                if (int.TryParse(DbFunc.reader["材料"].ToString(), out itm))
                    MyHash.myCode.TryGetValue(itm.ToString(), out zairyotm);
                if (int.TryParse(DbFunc.reader["建築物構造"].ToString(), out itm))
                    MyHash.myCode.TryGetValue(itm.ToString(), out kozotm);
                if (int.TryParse(DbFunc.reader["安全器具"].ToString(), out itm))
                    MyHash.myCode.TryGetValue(itm.ToString(), out safetm);

                zairyo.Add(zairyotm);
                kozo.Add(kozotm);
                jotai.Add(jotaitm);
                safe.Add(safetm);

                // Only the first 10 characters of the date's text are kept; shorter text,
                // including an empty column, stores "".
                if (DbFunc.reader["工事年月日"].ToString().Length >= 10)
                    kojiymd.Add(DbFunc.reader["工事年月日"].ToString().Substring(0, 10));
                else
                    kojiymd.Add("");

                if (DbFunc.reader["設置日"].ToString().Length >= 10)
                    settiymd.Add(DbFunc.reader["設置日"].ToString().Substring(0, 10));
                else
                    settiymd.Add("");

                itm = 0;
                // A prt that does not parse becomes "0", which PrintPage treats as having no
                // leak-test history and prints the installation sentence instead.
                int.TryParse(DbFunc.reader["prt"].ToString(), out itm);
                prt.Add(itm.ToString());
            }
            DbFunc.reader.Close();
        }

        private void FormPrtMaisetu_Load(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 0;
        }

        private void buttonPrtMaisetu_Click(object sender, EventArgs e)
        {
            // Index 0 is rejected, so the psi passed to mkdata is at least 1.
            kubunI = comboBox1.SelectedIndex;
            if (kubunI == 0)
            {
                MessageBox.Show("埋設の区分を指定してください");
                return;
            }

            int tmpI = 0;
            // Both boxes must hold whole numbers. The TryParse values are thrown away and the
            // texts are parsed again below.
            if (!int.TryParse(textBox1.Text, out tmpI) || !int.TryParse(textBox2.Text, out tmpI))
            {
                MessageBox.Show("顧客の範囲を指定してください");
                return;
            }
            cstm1 = int.Parse(textBox1.Text);
            cstm2 = int.Parse(textBox2.Text);

            buttonPrtMaisetu.Enabled = false;
            mkdata(kubunI);
            buttonPrtMaisetu.Enabled = true;
            if (cstms.Count == 0)
            {
                MessageBox.Show("該当するデータはありませんでした");
                return;
            }

            // Before the preview, pos starts at 0 and endPos at 10000, so the preview renders
            // every row up to 10000.
            int prvWidth = 1250;
            double prvZoom = 100f / 100;
            line4page = 20;
            pos = 0;
            endPos = 10000;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocumentList;
            prtDlg.Width = prvWidth;
            prtDlg.Height = 900;
            prtDlg.PrintPreviewControl.Zoom = prvZoom;
            prtDlg.AutoClose = true;
            printDocumentList.DefaultPageSettings.Landscape = true;
            //プリントプレビュー表示
            prtDlg.ShowDialog();
            // mOK comes from SelectPrintPreviewDialog; only then is the document printed. The
            // preview has moved pos to the end, so it is set again from the page range. With 20
            // rows a page, pages 2 to 3 give pos 20 and endPos 60, rows 21 to 60; a page of 0 or
            // less means from the start or to the end.
            if (prtDlg.mOK)
            {
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0)
                    pos = line4page * (fromPage - 1);
                else
                    pos = 0;
                if (toPage > 0)
                    endPos = line4page * toPage;
                else
                    endPos = 10000;
                //印刷
                printDocumentList.Print();
            }
            prtDlg.Dispose();
        }

        //		印刷時
        private void printDocumentList_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws one page starting at row pos: a header block, then up to line4page rows, each
            // 32 units below the last. It stops at the end of the data, at endPos, or after a full
            // page. After a full page, HasMorePages asks for another call while pos is below
            // endPos.
            Graphics g = e.Graphics;

            Font myFont = new Font("ＭＳ ゴシック", 8);
            Font myFontH = new Font("ＭＳ ゴシック", 12);

            float chrHi = 32;
            float chrupy = 3;
            float chrspc = 16;
            float csty1 = 3;
            // The customer-number column widens 6.5 units per digit of ConfOpt.cstm_keta.
            float cstlen = 6.5f * ConfOpt.cstm_keta;

            float a1, a2, a3, a4, a5, b1, b2, b3, b4, c1, c2, d1, d2, d3, e1, e2, r;
            float x1 = 0;
            float x2 = 0;
            float y = 0;
            // Column edges are cumulative: with 5 digits, a2 = 37.5, a3 = 212.5, b4 = 702.5 and
            // the right edge r = 1062.5.
            a1 = 5f;
            a2 = a1 + cstlen;
            a3 = a2 + 85f + 90f;
            a4 = a3 + 60f;
            a5 = a4 + 50f;

            b1 = a5 + 123f;
            b2 = b1 + 102;
            b3 = b2 + 60F;
            b4 = b3 + 95f;


            c1 = b4 + 60F;
            c2 = c1 + 30f;

            d1 = c2 + 60F;
            d2 = d1 + 30f;
            d3 = d2 + 60F;

            e1 = d3 + 30f;
            e2 = e1 + 60F;
            r = e2 + 30f;

            // j counts rows drawn by this call. It is 0 only at the start, because a full page
            // breaks out first, so the header is drawn once per page.
            int j = 0;
            while (pos < cstms.Count)
            {
                // A page range that ends here stops the page without the legend and without asking
                // for more pages.
                if (pos >= endPos)
                    break;

                if (j % line4page == 0)
                {
                    // The header takes the first 32-unit slot. On a new page y becomes 32, so the
                    // header spans 29 to 61 and the first data row starts at 61.
                    y = y + chrHi;
                    x1 = y - chrupy;
                    x2 = x1 + chrHi;

                    g.DrawLine(new Pen(Color.Black, bline), a1, x1, r, x1);  //横線
                    g.DrawLine(new Pen(Color.Black), a1, x1, a1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), a2, x1, a2, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), a3, x1, a3, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), a4, x1, a4, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), a5, x1, a5, x2);  //縦線

                    g.DrawLine(new Pen(Color.Black), b1, x1, b1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), b2, x1, b2, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), b4, x1, b4, x2);  //縦線

                    g.DrawLine(new Pen(Color.Black), e1, x1, e1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), r, x1, r, x2);  //縦線

                    // The right-hand columns are split into a second heading row chrspc below the
                    // top, so the leak-test and improvement headings span the sub-columns under
                    // them.
                    g.DrawLine(new Pen(Color.Black), b2, x1 + chrspc, r, x1 + chrspc);  //横線
                    g.DrawLine(new Pen(Color.Black), b3, x1 + chrspc, b3, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), c1, x1 + chrspc, c1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), c2, x1 + chrspc, c2, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), d1, x1 + chrspc, d1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), d2, x1 + chrspc, d2, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), d3, x1 + chrspc, d3, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), e2, x1 + chrspc, e2, x2);  //縦線

                    g.DrawString("液化石油ガス埋設管 管理台帳", myFontH, Brushes.Black, a5 + 70f, x1 - csty1 * 8);
                    g.DrawString("施設区分 " + kubunI.ToString(), myFont, Brushes.Black, e1 + 8, x1 - csty1 * 5);
                    g.DrawString("No.", myFont, Brushes.Black, a1 + 5, x1 + chrspc - csty1);
                    g.DrawString("住　所", myFont, Brushes.Black, a2 + 60, x1 + csty1);
                    g.DrawString("氏　名", myFont, Brushes.Black, a2 + 60, x1 + chrspc + csty1);
                    g.DrawString("工事年月日", myFont, Brushes.Black, a3, x1 + chrspc - csty1);
                    g.DrawString("図面番号", myFont, Brushes.Black, a4, x1 + chrspc - csty1);
                    g.DrawString("配管材料", myFont, Brushes.Black, a5 + 33, x1 + chrspc - csty1);
                    g.DrawString("建築物構造", myFont, Brushes.Black, b1 + 20, x1 + chrspc - csty1);
                    g.DrawString("安全器具", myFont, Brushes.Black, b2 + 50, x1 + csty1);
                    g.DrawString("設置日", myFont, Brushes.Black, b2 + 12, x1 + chrspc + csty1);
                    g.DrawString("品 名", myFont, Brushes.Black, b3 + 30, x1 + chrspc + csty1);
                    g.DrawString("ガス漏えい試験等（目視点検を含む）", myFont, Brushes.Black, b4 + 38, x1 + csty1);
                    g.DrawString("実施日", myFont, Brushes.Black, b4 + 10, x1 + chrspc + csty1);
                    g.DrawString("結果", myFont, Brushes.Black, c1 + 2, x1 + chrspc + csty1);
                    g.DrawString("実施日", myFont, Brushes.Black, c2 + 12, x1 + chrspc + csty1);
                    g.DrawString("結果", myFont, Brushes.Black, d1 + 2, x1 + chrspc + csty1);
                    g.DrawString("実施日", myFont, Brushes.Black, d2 + 12, x1 + chrspc + csty1);
                    g.DrawString("結果", myFont, Brushes.Black, d3 + 2, x1 + chrspc + csty1);
                    g.DrawString("改善結果", myFont, Brushes.Black, e1 + 18, x1 + csty1);
                    g.DrawString("実施日", myFont, Brushes.Black, e1 + 12, x1 + chrspc + csty1);
                    g.DrawString("結果", myFont, Brushes.Black, e2 + 2, x1 + chrspc + csty1);
                }
                y = y + chrHi;
                x1 = y - chrupy;
                x2 = x1 + chrHi;

                g.DrawString(cstms[pos], myFont, Brushes.Black, a1, x1 + chrspc - csty1);
                string cADD = "";
                if (ConfOpt.jzip)
                    cADD = addr12[pos] + addr3[pos];
                else
                    cADD = addr1[pos] + addr2[pos] + addr3[pos];
                g.DrawString(cADD, myFont, Brushes.Black, a2, x1 + csty1);
                g.DrawString(name[pos], myFont, Brushes.Black, a2, x1 + chrspc + csty1);
                // Each white fill covers from a column's left edge to r before that column's text
                // is drawn. This hides any earlier text that ran past the edge, so long addresses,
                // names and values are cut at the next column.
                g.FillRectangle(Brushes.White, rct(a3, x1, r - a3, chrHi));
                g.DrawString(kojiymd[pos], myFont, Brushes.Black, a3, x1 + chrspc - csty1);
                g.DrawString(zumen[pos], myFont, Brushes.Black, a4, x1 + chrspc - csty1);
                g.FillRectangle(Brushes.White, rct(a5, x1, r - a5, chrHi));
                g.DrawString(zairyo[pos], myFont, Brushes.Black, a5, x1 + chrspc - csty1);
                g.FillRectangle(Brushes.White, rct(b1, x1, r - b1, chrHi));
                g.DrawString(kozo[pos], myFont, Brushes.Black, b1, x1 + csty1);
                g.DrawString(jotai[pos], myFont, Brushes.Black, b1, x1 + chrspc + csty1);
                g.FillRectangle(Brushes.White, rct(b2, x1, r - b2, chrHi));
                g.DrawString(settiymd[pos], myFont, Brushes.Black, b2, x1 + chrspc - csty1);
                g.FillRectangle(Brushes.White, rct(b3, x1, r - b3, chrHi));
                g.DrawString(safe[pos], myFont, Brushes.Black, b3, x1 + chrspc - csty1);
                g.FillRectangle(Brushes.White, rct(b4, x1, r - b4, chrHi));

                // Row lines are drawn after the fills so the white rectangles do not erase them.
                g.DrawLine(new Pen(Color.Black), a1, x1, r, x1);  //横線
                g.DrawLine(new Pen(Color.Black), a1, x1, a1, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), a2, x1, a2, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), a3, x1, a3, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), a4, x1, a4, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), a5, x1, a5, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), b1, x1, b1, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), b2, x1, b2, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), b3, x1, b3, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), b4, x1, b4, x2);  //縦線
                g.DrawLine(new Pen(Color.Black), r, x1, r, x2);  //縦線

                // With prt "0", one sentence built from the install date and safety device fills
                // the test columns. That is why no sub-column lines are drawn in this case.
                if (prt[pos] == "0")
                {
                    g.DrawString(settiymd[pos] + " より " + safe[pos] + " を設置して確認している", myFont, Brushes.Black, b4, x1 + chrspc - csty1);
                }
                else
                {
                    List<string> kensabi = new List<string>();
                    List<string> kekka = new List<string>();
                    string itm = "";
                    int ritm = 0;
                    // Reuses DbFunc.cmd and DbFunc.reader for each printed row; the reader from
                    // mkdata is already closed. Tests are read oldest first by 検査日, and only those
                    // whose date text is at least 10 characters long are kept.
                    DbFunc.cmd.CommandText = "select * from leaktest where cstmid=" + cstms[pos] + " order by 検査日";
                    DbFunc.reader = DbFunc.cmd.ExecuteReader();
                    while (DbFunc.reader.Read())
                    {
                        if (DbFunc.reader["検査日"].ToString().Length >= 10)
                        {
                            kensabi.Add(DbFunc.reader["検査日"].ToString().Substring(0, 10));
                            kekka.Add(DbFunc.reader["結果"].ToString());
                        }
                    }
                    DbFunc.reader.Close();
                    // At most three tests fit. One or two fill the first slots; three or more show
                    // the latest three, e.g. with 5 tests, indexes 2, 3 and 4.
                    if (kensabi.Count == 1)
                    {
                        g.DrawString(kensabi[0], myFont, Brushes.Black, b4, x1 + chrspc - csty1);
                        // The result code is shown through MyHash.myCode when it parses as a
                        // number.
                        if (int.TryParse(kekka[0], out ritm))
                            MyHash.myCode.TryGetValue(ritm.ToString(), out itm);
                        g.DrawString(itm, myFont, Brushes.Black, c1 + 7, x1 + chrspc - csty1);
                    }
                    if (kensabi.Count == 2)
                    {
                        g.DrawString(kensabi[0], myFont, Brushes.Black, b4, x1 + chrspc - csty1);
                        if (int.TryParse(kekka[0], out ritm))
                            MyHash.myCode.TryGetValue(ritm.ToString(), out itm);
                        g.DrawString(itm, myFont, Brushes.Black, c1 + 7, x1 + chrspc - csty1);

                        g.DrawString(kensabi[1], myFont, Brushes.Black, c2, x1 + chrspc - csty1);
                        if (int.TryParse(kekka[1], out ritm))
                            MyHash.myCode.TryGetValue(ritm.ToString(), out itm);
                        g.DrawString(itm, myFont, Brushes.Black, d1 + 7, x1 + chrspc - csty1);
                    }
                    if (kensabi.Count >= 3)
                    {
                        g.DrawString(kensabi[kensabi.Count - 3], myFont, Brushes.Black, b4, x1 + chrspc - csty1);
                        if (int.TryParse(kekka[kensabi.Count - 3], out ritm))
                            MyHash.myCode.TryGetValue(ritm.ToString(), out itm);
                        g.DrawString(itm, myFont, Brushes.Black, c1 + 7, x1 + chrspc - csty1);

                        g.DrawString(kensabi[kensabi.Count - 2], myFont, Brushes.Black, c2, x1 + chrspc - csty1);
                        if (int.TryParse(kekka[kensabi.Count - 2], out ritm))
                            MyHash.myCode.TryGetValue(ritm.ToString(), out itm);
                        g.DrawString(itm, myFont, Brushes.Black, d1 + 7, x1 + chrspc - csty1);

                        g.DrawString(kensabi[kensabi.Count - 1], myFont, Brushes.Black, d2, x1 + chrspc - csty1);
                        if (int.TryParse(kekka[kensabi.Count - 1], out ritm))
                            MyHash.myCode.TryGetValue(ritm.ToString(), out itm);
                        g.DrawString(itm, myFont, Brushes.Black, d3 + 7, x1 + chrspc - csty1);
                    }

                    g.DrawLine(new Pen(Color.Black), c1, x1, c1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), c2, x1, c2, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), d1, x1, d1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), d2, x1, d2, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), d3, x1, d3, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), e1, x1, e1, x2);  //縦線
                    g.DrawLine(new Pen(Color.Black), e2, x1, e2, x2);  //縦線
                }

                pos = pos + 1;
                j = j + 1;
                // After the last row, the page gets the bottom rule and the legend for category
                // numbers 1 to 6. HasMorePages stays false, which ends the job.
                if (pos == cstms.Count)
                {
                    g.DrawLine(new Pen(Color.Black, bline), a1, x2, r, x2);  //横線
                    g.DrawString("1：幼稚園、保育所、小･中･高等学校　　　2：病院、診療所　　　3：公会堂、図書館、博物館、美術館　　　4：旅館、飲食店　　　5：共同住宅　　　6：一般住宅", myFont, Brushes.Black, a1 + 100, x2 + csty1 * 2);
                    break;
                }
                // A full page gets the same footer. Another page is requested only while pos is
                // below endPos, so with endPos 60 the page ending at row 60 is the last.
                if (j >= line4page)
                {
                    g.DrawLine(new Pen(Color.Black, bline), a1, x2, r, x2);  //横線
                    g.DrawString("1：幼稚園、保育所、小･中･高等学校　　　2：病院、診療所　　　3：公会堂、図書館、博物館、美術館　　　4：旅館、飲食店　　　5：共同住宅　　　6：一般住宅", myFont, Brushes.Black, a1 + 100, x2 + csty1 * 2);
                    e.HasMorePages = pos < endPos;
                    break;
                }
            }
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            myFontH.Dispose();
            myFont.Dispose();
        }

        /// <summary>
        /// Converts float coordinates to a Rectangle for FillRectangle; each value is truncated
        /// toward zero, so 212.5 becomes 212.
        /// </summary>
        Rectangle rct(float x1, float y1, float len, float hgh)
        {
            Rectangle rtn = new Rectangle()
            {
                X = (int)x1,
                Y = (int)y1,
                Width = (int)len,
                Height = (int)hgh,
            };
            return rtn;
        }
    }
}
