/*
 * Replaces the print button of the standard preview dialog with one that opens a printer dialog
 * with a page-range choice, and stores the result in mOK, FromPage and ToPage instead of printing.
 * The static preview method shows the dialog modally. If printing was chosen, it puts a
 * BitmapPrintController on the document, which skips pages outside the range and sends each page
 * to the printer through an off-screen bitmap. Closing the form resets the document's controller,
 * and on Mono a LandscapePreviewController is put in by reflection so landscape pages preview at
 * full width.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace csLPG
{
    //----------------------------------------------------------
    // 印刷プレビュー。印刷ボタンでプリンタと印刷範囲を選んで閉じる。
    // 印刷は呼び出し側が mOK を見て行う。FromPage=0 は全ページ。
    //----------------------------------------------------------
    public class SelectPrintPreviewDialog : PrintPreviewDialog
    {
        /// <summary>
        /// Set only in selectPrint after the printer dialog returns OK; it stays false if the form
        /// is closed any other way.
        /// </summary>
        bool ok = false;

        public bool mOK { get { return ok; } }

        /// <summary>
        /// Copied into BitmapPrintController.from by preview; a printer-dialog choice other than
        /// SomePages sets both bounds back to 0.
        /// </summary>
        public int FromPage { get; set; }

        public int ToPage { get; set; }

        // 印刷範囲を選んだら閉じる
        public bool AutoClose { get; set; }

        /// <summary>
        /// The loop patches only the first toolbar it finds and then returns: a ToolStrip in the
        /// .NET dialog, or a ToolBar in Mono's.
        /// </summary>
        public SelectPrintPreviewDialog()
        {
            // Mono のプレビューは横置きのページも縦の用紙の大きさで描いて右を切るので、横長に描くものに替える
            FieldInfo controller = typeof(PrintPreviewControl).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance);
            // GetField returns null where the preview control has no private controller field, and
            // the default preview stays.
            if (controller != null) { controller.SetValue(PrintPreviewControl, new LandscapePreviewController()); }
            // 元の印刷ボタンを隠して、範囲選択付きの印刷ボタンに置き換える
            foreach (Control c in Controls)
            {
                ToolStrip ts = c as ToolStrip;
                // Items[0] is taken as the stock print button. It is hidden, not removed, so the
                // other items keep their order after the new button goes in at index 0.
                if (ts != null && ts.Items.Count > 0)
                {
                    ts.Items[0].Visible = false;
                    ToolStripButton b = new ToolStripButton("印刷");
                    b.Click += (s, e) => selectPrint();
                    ts.Items.Insert(0, b);
                    return;
                }
                ToolBar tb = c as ToolBar;
                if (tb != null && tb.Buttons.Count > 0)
                {
                    // Mono: 印刷ボタンの Tag を変えて元の処理から外し、こちらで受ける
                    ToolBarButton b = tb.Buttons[0];
                    b.Tag = -1;
                    // The comparison is by reference, so only the former print button opens the
                    // range dialog and the other buttons keep their stock handling.
                    tb.ButtonClick += (s, e) => { if (e.Button == b) selectPrint(); };
                    return;
                }
            }
        }

        // プレビューを出して閉じたら、印刷が選ばれたかを返す (zoom 0 はプレビューの自動倍率)
        public static bool preview(PrintDocument doc, int width, double zoom, bool autoClose)
        {
            // The height is fixed at 700 while the width comes from the caller; a negative zoom is
            // treated like 0.
            SelectPrintPreviewDialog prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = doc;
            prtDlg.Width = width;
            prtDlg.Height = 700;
            if (zoom > 0) { prtDlg.PrintPreviewControl.Zoom = zoom; }
            prtDlg.AutoClose = autoClose;
            prtDlg.ShowDialog();
            // OnFormClosed has already left a controller with from 0 that prints every page, so it
            // is replaced only when printing was chosen.
            bool ok = prtDlg.mOK;
            // 呼び出し側は印刷範囲を見ないので、範囲外のページはプリンタへ出さない
            if (ok) { doc.PrintController = new BitmapPrintController { from = prtDlg.FromPage, to = prtDlg.ToPage }; }
            prtDlg.Dispose();
            return ok;
        }

        void selectPrint()
        {
            // The dialog starts on pages 1 to 1 so the SomePages fields have a valid default;
            // UseEXDialog gives the Windows dialog style that shows the page fields.
            PrintDialog pd = new PrintDialog();
            pd.Document = Document;
            pd.AllowSomePages = true;
            pd.UseEXDialog = true;
            pd.PrinterSettings.FromPage = 1;
            pd.PrinterSettings.ToPage = 1;
            if (pd.ShowDialog() != DialogResult.OK) { return; }
            ok = true;
            if (pd.PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                FromPage = pd.PrinterSettings.FromPage;
                ToPage = pd.PrinterSettings.ToPage;
            }
            else
            {
                FromPage = 0;
                ToPage = 0;
            }
            // Without AutoClose the preview stays open. mOK is already true, so the caller still
            // prints after a later close, with the range from the most recent choice.
            if (AutoClose) { Close(); }
        }

        // Mono のプレビューは文書にプレビュー用の PrintController を残すので、閉じたらプリンタへ出すものに戻す
        // (印刷せずに閉じたときも: 残ると同じ文書の次のプレビューにページが出ない)
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (Document != null) { Document.PrintController = new BitmapPrintController(); }
            base.OnFormClosed(e);
        }

        // Mono のプリンタの Graphics は DrawString の位置だけを 1/100 インチでなくポイントで置く (線や枠は正しい)。
        // ページを 1/100 インチ = 3 ピクセルのビットマップに描いて、それを用紙の大きさでプリンタへ出す
        class BitmapPrintController : StandardPrintController
        {
            /// <summary>
            /// prn is the printer Graphics for the current page, or null when the page is skipped;
            /// bmp and page are that page's off-screen image and its size in 1/100 inch.
            /// </summary>
            Graphics prn;
            Bitmap bmp;
            Rectangle page;
            /// <summary>
            /// Incremented at each OnStartPage, so the first page of a job is 1.
            /// </summary>
            int pageNo;
            /// <summary>
            /// Inclusive 1-based range; when from is 0 every page prints and to is ignored.
            /// </summary>
            public int from, to;

            // Mono は横置きの文書を CUPS に landscape を付けて渡し、2 ページ目からが回って縮む。横長の用紙の縦置きとして渡す
            public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
            {
                // The changed settings are in place only for the base call and are restored after
                // it, so the document keeps its landscape settings. Example: an A4 paper of 827 by
                // 1169 is handed over as a portrait page of 1169 by 827.
                PageSettings keep = document.DefaultPageSettings;
                if (keep.Landscape)
                {
                    // Cloning leaves the caller's PageSettings object unchanged while Landscape
                    // and PaperSize are altered.
                    document.DefaultPageSettings = (PageSettings)keep.Clone();
                    document.DefaultPageSettings.Landscape = false;
                    document.DefaultPageSettings.PaperSize = turned(keep.PaperSize);
                }
                base.OnStartPrint(document, e);
                document.DefaultPageSettings = keep;
            }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                pageNo++;
                // A skipped page still gets a bitmap Graphics, so the document's PrintPage handler
                // draws and counts pages as usual; only the printer is left out. Example: from 2,
                // to 3 gives prn null for page 1 and for pages 4 onward.
                prn = (from > 0 && (pageNo < from || pageNo > to)) ? null : base.OnStartPage(document, e);
                // Mono の PageBounds は横置き (Landscape) でも縦の大きさのまま
                page = e.PageBounds;
                if (e.PageSettings.Landscape && page.Width < page.Height) { page = new Rectangle(page.X, page.Y, page.Height, page.Width); }
                // With ScaleTransform(3, 3) the page code draws in 1/100 inch while each unit
                // covers 3 pixels; a 1169 by 827 page gives a 3507 by 2481 bitmap.
                bmp = new Bitmap(page.Width * 3, page.Height * 3);
                bmp.SetResolution(100, 100);
                Graphics g = Graphics.FromImage(bmp);
                g.ScaleTransform(3, 3);
                return g;
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                // e.Graphics here is the bitmap Graphics returned by OnStartPage. base.OnEndPage
                // runs only for pages whose base.OnStartPage ran, so printer page starts and ends
                // stay paired, and DrawImage stretches the bitmap to the page rectangle.
                e.Graphics.Dispose();
                if (prn != null) { prn.DrawImage(bmp, page); base.OnEndPage(document, e); }
                bmp.Dispose();
            }
        }

        /// <summary>
        /// Swaps width and height and keeps the name; this constructor makes a custom paper kind.
        /// </summary>
        static PaperSize turned(PaperSize p)
        {
            return new PaperSize(p.PaperName, p.Height, p.Width);
        }

        // 横置きのページは、用紙を横にした大きさの画像に描く
        class LandscapePreviewController : PreviewPrintController
        {
            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                PaperSize p = e.PageSettings.PaperSize;
                // The turned size is in place only for the base call and is put back right after,
                // so the PageSettings object keeps its own paper size.
                if (e.PageSettings.Landscape) { e.PageSettings.PaperSize = turned(p); }
                Graphics g = base.OnStartPage(document, e);
                e.PageSettings.PaperSize = p;
                return g;
            }
        }
    }
}
