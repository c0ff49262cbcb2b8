/*
 * Provides shared print margins: a fixed 40 on each side, plus the default printer's unprintable
 * left and top widths, read once when the class is first used.
 */
using System.Drawing.Printing;

namespace csRalrotro
{
    //----------------------------------------------------------
    // 印刷の余白。csLPG の MainForm.mrgns / hardMrgns と同じ値
    //----------------------------------------------------------
    static class FormCstmPrint
    {
        public static Margins mrgns = new Margins(40, 40, 40, 40);

        public static Margins hardMrgns = hard();

        // プリンタの印刷できない幅 (左と上)
        static Margins hard()
        {
            PageSettings ps = new PrintDocument().DefaultPageSettings;
            Margins m = new Margins();
            // Truncated to whole units; Right and Bottom stay 0.
            m.Left = (int)ps.HardMarginX;
            m.Top = (int)ps.HardMarginY;
            return m;
        }
    }
}
