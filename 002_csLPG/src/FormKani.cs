/*
 * A settings form for one rate table. On Load it copies base charges, unit prices, two threshold
 * values, an adjustment and a revision date from CalcRate statics into text boxes. Save validates
 * every box, writes the values to row id=1 of MkaniGas through DbFunc.cmd, then calls
 * CalcRate.confKani. Two print buttons set by10 and then print a quick-reference table through
 * printDocument1, whose BeginPrint and EndPrint handlers adjust margins only around a preview. The
 * CSV button hands file creation to FormRateMenu.mkCSV.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csLPG
{
    public class FormKani : Form
    {
        /// <summary>
        /// Step multiplier for the printed table, set to 1 or 10 by the two print buttons just
        /// before prncommon; PrintPage reads it, so it must be set before any printing starts.
        /// </summary>
        int by10;
        /// <summary>
        /// Values parsed from the boxes on Save; they are used only to reformat the boxes and to
        /// build the update statement.
        /// </summary>
        double kihon1;
        double kihon2;
        double kihon3;
        double tanka1;
        double tanka2;
        double tanka3;
        double tyosei;
        double fromto1;
        double fromto2;

        private IContainer components = null;
        private Button bntClose;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Button buttonPrint;
        private Button buttonCSV;
        private TextBox textBoxKihon1;
        private TextBox textBoxKihon2;
        private TextBox textBoxKihon3;
        private TextBox textBoxTyosei;
        private TextBox textBoxTanka3;
        private TextBox textBoxTanka2;
        private TextBox textBoxTanka1;
        private Label labelFromTo1;
        private Label labelFromTo2;
        private Button buttonSave;
        private Button buttonPrint2;
        private PrintDocument printDocument1;
        private TextBox textBoxYMD;
        private Label label8;
        private PrintPreviewDialog printPreviewDialog1;
        private Label label10;
        private Label label11;
        private TextBox textBoxFromTo1;
        private TextBox textBoxFromTo2;
        private Label label6;
        private Label label7;
        private Label label9;

        Margins marginsHard = new Margins();
        Margins marginsPrintDocument = new Margins();

        public FormKani()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because printDocument1 is created there.
            InitializeMarginsHard();
        }

        void InitializeMarginsHard()
        {
            int paperWidth = printDocument1.DefaultPageSettings.PaperSize.Width;
            int paperHeight = printDocument1.DefaultPageSettings.PaperSize.Height;
            int printableWidth = (int)printDocument1.DefaultPageSettings.PrintableArea.Width;
            int printableHeight = (int)printDocument1.DefaultPageSettings.PrintableArea.Height;

            marginsHard.Left = (int)printDocument1.DefaultPageSettings.HardMarginX;
            marginsHard.Top = (int)printDocument1.DefaultPageSettings.HardMarginY;
            // The right and bottom hard margins are whatever the paper leaves beyond the left or
            // top margin plus the printable area; e.g. width 827, HardMarginX 17 and printable
            // width 793 give Right = 827 - 17 - 793 = 17.
            marginsHard.Right = paperWidth - marginsHard.Left - printableWidth;
            marginsHard.Bottom = paperHeight - marginsHard.Top - printableHeight;
        }

        private void FormKani_Load(object sender, EventArgs e)
        {
            // The threshold values are shown with one decimal and all other values with two.
            // Setting the FromTo boxes also raises their TextChanged handlers, which copy the same
            // text into the labels again.
            labelFromTo1.Text = CalcRate.fromto1.ToString("0.0");
            labelFromTo2.Text = CalcRate.fromto2.ToString("0.0");
            textBoxFromTo1.Text = CalcRate.fromto1.ToString("0.0");
            textBoxFromTo2.Text = CalcRate.fromto2.ToString("0.0");
            textBoxKihon1.Text = CalcRate.kihon1kani.ToString("0.00");
            textBoxKihon2.Text = CalcRate.kihon2kani.ToString("0.00");
            textBoxKihon3.Text = CalcRate.kihon3kani.ToString("0.00");
            textBoxTanka1.Text = CalcRate.tanka1kani.ToString("0.00");
            textBoxTanka2.Text = CalcRate.tanka2kani.ToString("0.00");
            textBoxTanka3.Text = CalcRate.tanka3kani.ToString("0.00");
            textBoxTyosei.Text = CalcRate.tyosei4kani.ToString("0.00");
            textBoxYMD.Text = CalcRate.ymd4kani;
        }

        private void bntClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            bool ok = true;

            double tempDbl = 0;
            // Checks every TextBox placed directly on the form except textBoxYMD, stopping at the
            // first one that is empty or not a double. Trimming writes the trimmed text back into
            // the box even when validation fails later. The date box is checked separately below.
            foreach (Control ctrl in this.Controls)
            {

                if (ctrl is TextBox && ctrl.Name != "textBoxYMD" )
                {
                    ctrl.Text = ctrl.Text.Trim();
                    if (ctrl.Text == "")
                    {
                        ok = false;
                        break;
                    }
                    if (!double.TryParse(ctrl.Text, out tempDbl))
                    {
                        ok = false;
                        break;
                    }
                }
            }

            DateTime ymd;
            if (!DateTime.TryParse(textBoxYMD.Text, out ymd))
            {
                ok = false;
            }

            if(!ok)
            {
                MessageBox.Show("\n未入力または、数値の入力ミスがあります。" + "\n\n" + "保存できません。" + "\n\n");
                return;
            }

            // These Parse calls can't fail, because each box passed TryParse with the same culture
            // in the loop above.
            kihon1 = double.Parse(textBoxKihon1.Text);
            kihon2 = double.Parse(textBoxKihon2.Text);
            kihon3 = double.Parse(textBoxKihon3.Text);
            tanka1 = double.Parse(textBoxTanka1.Text);
            tanka2 = double.Parse(textBoxTanka2.Text);
            tanka3 = double.Parse(textBoxTanka3.Text);
            fromto1 = double.Parse(textBoxFromTo1.Text);
            fromto2 = double.Parse(textBoxFromTo2.Text);
            tyosei = double.Parse(textBoxTyosei.Text);


            // Normalizes the boxes to two decimals, e.g. "1500" becomes "1500.00". This runs
            // before the license check, so the boxes are reformatted even when the save is
            // refused. The FromTo boxes are not reformatted here.
            textBoxKihon1.Text = kihon1.ToString("0.00");
            textBoxKihon2.Text = kihon2.ToString("0.00");
            textBoxKihon3.Text = kihon3.ToString("0.00");
            textBoxTanka1.Text = tanka1.ToString("0.00");
            textBoxTanka2.Text = tanka2.ToString("0.00");
            textBoxTanka3.Text = tanka3.ToString("0.00");
            textBoxTyosei.Text = tyosei.ToString("0.00");

            // Without a valid license the method stops here, and nothing is written to the
            // database.
            if (LicenseCheck.ok == false)
            {
                MessageBox.Show("体験版では、保存できません");
                return;
            }
            // The numbers go into the statement through plain double.ToString() with the current
            // culture, and the date goes through DbFunc.dbdate. Only the row with id=1 is updated.
            DbFunc.cmd.CommandText = "update MkaniGas set "
                + "kihon1="+ kihon1.ToString() 
                + " ,kihon2="+ kihon2.ToString() 
                + " ,kihon3="+ kihon3.ToString() 
                + " ,tanka1="+ tanka1.ToString() 
                + " ,tanka2="+ tanka2.ToString() 
                + " ,tanka3="+ tanka3.ToString() 
                + " ,fromto1="+ fromto1.ToString() 
                + " ,fromto2="+ fromto2.ToString() 
                + " ,tyosei="+ tyosei.ToString() 
                + " ,改定年月日=" + DbFunc.dbdate(ymd.ToShortDateString()) 
                + " where id=1";
            DbFunc.cmd.ExecuteNonQuery();
            MessageBox.Show("保存しました");
            // This is reached only when ExecuteNonQuery returns without throwing, so
            // CalcRate.confKani never runs after a failed write.
            CalcRate.confKani();

        }


        /// <summary>
        /// Shared KeyDown handler for the Kihon, Tanka and Tyosei boxes. On Enter, text that can't
        /// be parsed becomes 0, so "abc" turns into "0.00". Focus then moves to the next control in
        /// tab order.
        /// </summary>
        private void textBoxKihon1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return){
                TextBox tb;
                double dbl = 0;
                tb = (TextBox)sender;

                if (!double.TryParse(tb.Text, out dbl))
                {
                    dbl = 0;
                }
                tb.Text = dbl.ToString("0.00");

                SelectNextControl(this.ActiveControl, true, true, true, true);
            }

        }

        /// <summary>
        /// Attached to every TextBox, including the date and FromTo boxes. The KeyDown handlers
        /// deal with Enter, and this stops the Enter character from reaching the box itself.
        /// </summary>
        private void textBoxKihon1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //エンターキーの抑制
            if (e.KeyChar == 13)//'\r'
            {
                e.Handled = true;
            }
        }

        private void buttonCSV_Click(object sender, EventArgs e)
        {
            // The path is built here only for the messages; it is not passed to mkCSV.
            string fn = ConfOpt.workdir + @"\csv\料金100.csv";
            if (FormRateMenu.mkCSV(100, 0) == false)
            {
                MessageBox.Show(fn + " ファイル作成に失敗しました");
            }
            else
            {
                MessageBox.Show(fn + " ファイルを作成しました");
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // With by10 = 1, the columns run 0.0 to 0.9 and the rows run 0 to 50.
            by10 = 1;
            prncommon();
        }

        private void buttonPrint2_Click(object sender, EventArgs e)
        {
            // With by10 = 10, the columns run 0 to 9 and the rows run 0, 10 and so on up to 500.
            by10 = 10;
            prncommon();
        }

        private void prncommon()
        {
            // Printing to the printer happens only when preview returns true.
            if (SelectPrintPreviewDialog.preview(printDocument1, 1000, 1.0, true))
            {
                printDocument1.Print();
            }

        }


        /// <summary>
        /// Draws the whole table on one page and never sets HasMorePages. It has a header row, v =
        /// 51 data rows, a narrow label column of width hx = 33 and ten value columns of width hw =
        /// 63. Together these span 33 + 630 = 663, which matches the table width tblw of 662 almost
        /// exactly. The format string pads each field to a fixed width, and the fixed-pitch font
        /// lines the text up with the grid lines.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics gr = e.Graphics;
            string ty = "簡易ガス";
            string ymd = CalcRate.ymd4kani;

            Font goshikku13 = new Font("ＭＳ ゴシック", 13);
            Font goshikku11 = new Font("ＭＳ ゴシック", 11);

            int x = 50;
            int y = 18;
            int xl = x - 3;
            int yl = y - 3;
            int yinc = 20;
            string sttr = "100";

            gr.DrawString(ty, goshikku13, Brushes.Black, x, y - 3);
            int v = 51;

            int tblw = 662;
            int hx = 33;
            int hw = 63;
            gr.DrawString(ymd + " 改定", goshikku11, Brushes.Black, x + tblw - 125, y);
            string lmvStr = "{0,3}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}{10,8}";

            string hdrstr = string.Format(
                lmvStr,
                "",
                0.0 * by10,
                0.1 * by10,
                0.2 * by10,
                0.3 * by10,
                0.4 * by10,
                0.5 * by10,
                0.6 * by10,
                0.7 * by10,
                0.8 * by10,
                0.9 * by10);
            gr.DrawString(hdrstr, goshikku11, Brushes.Black, x, y + yinc * 1);
            // This line sits just above the header text. Every row in the loop draws the line
            // above itself, and the line after the loop closes the bottom.
            gr.DrawLine(new Pen(Color.Black), xl, yl + yinc, xl + tblw, yl + yinc);
            int gyo = 2;
            // Row i holds the amounts for i*by10 plus each tenth of by10. For example, with by10 =
            // 1 and i = 3 the cells are calcRate("100", 3.0) through calcRate("100", 3.9).
            for (double i = 0; i < v; i++)
            {

                string str2 = string.Format(
                    lmvStr,
                    i * by10,
                    CalcRate.calcRate(sttr, i * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.1 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.2 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.3 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.4 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.5 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.6 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.7 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.8 * by10),
                    CalcRate.calcRate(sttr, i * by10 + 0.9 * by10)
                 );
                gr.DrawString(str2, goshikku11, Brushes.Black, x, y + yinc * gyo);
                gr.DrawLine(new Pen(Color.Black), xl, yl + yinc * gyo, xl + tblw, yl + yinc * gyo);
                gyo++;

            }


            // The last row is drawn at gyo = v + 1 = 52, so its bottom edge falls at yinc * (v +
            // 2).
            gr.DrawLine(new Pen(Color.Black), xl, yl + yinc * (v + 2), xl + tblw, yl + yinc * (v + 2));
            gr.DrawLine(new Pen(Color.Black), xl, yl + yinc, xl, yl + yinc * (v + 2));
            gr.DrawLine(new Pen(Color.Black), xl + hx, yl + yinc, xl + hx, yl + yinc * (v + 2));
            // Draws the nine inner column dividers. The left border, the label-column edge and the
            // right border are drawn separately.
            for (int i = 1; i < 10; i++)
            {
                gr.DrawLine(new Pen(Color.Black), xl + hx + hw * i, yl + yinc, xl + hx + hw * i, yl + yinc * (v + 2));
            }

            gr.DrawLine(new Pen(Color.Black), xl + tblw, yl + yinc, xl + tblw, yl + yinc * (v + 2));

            // gr.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            goshikku13.Dispose();
            goshikku11.Dispose();

        }

        /// <summary>
        /// Only a preview moves the origin to the margins and shifts those margins by MainForm's
        /// hard margins. A fresh clone is taken each time, so the offset does not build up.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument pd = (PrintDocument)sender;
                pd.OriginAtMargins = true; //余白原点が設定できるようになる
                pd.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
                pd.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                pd.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }

        /// <summary>
        /// Puts back the margins without the hard-margin offset, so a later real Print, which skips
        /// the preview branch above, uses the plain margins.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument pd = (PrintDocument)sender;
                pd.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            }
        }

        private void textBoxYMD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // If the text still doesn't parse as a date after MySub.dateAddSlash2, focus stays
                // in this box. Otherwise the date is shown in short-date form and focus jumps to
                // textBoxKihon1.
                textBoxYMD.Text = MySub.dateAddSlash2(textBoxYMD.Text.Trim());
                DateTime ymd;
                if (!DateTime.TryParse(textBoxYMD.Text, out ymd))
                {
                    return;
                }
                textBoxYMD.Text = ymd.ToShortDateString();
                textBoxKihon1.Focus();
            }
        }

        /// <summary>
        /// The label mirrors the box on every keystroke, even while the text is not a valid number.
        /// </summary>
        private void textBoxFromTo1_TextChanged(object sender, EventArgs e)
        {
            labelFromTo1.Text = textBoxFromTo1.Text;

        }

        private void textBoxFromTo2_TextChanged(object sender, EventArgs e)
        {
            labelFromTo2.Text = textBoxFromTo2.Text;
        }

        /// <summary>
        /// Unlike the Kihon handler, text that can't be parsed is left as typed, and focus does not
        /// move. Valid text is shown with one decimal.
        /// </summary>
        private void textBoxFromTo1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextBox tb;
                double dbl = 0;
                tb = (TextBox)sender;

                if (!double.TryParse(tb.Text, out dbl))
                {
                    return;
                }
                tb.Text = dbl.ToString("0.0");

                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the tab order to the date first (0), then the FromTo boxes (1–2), Kihon (3–5),
        /// Tanka (6–8) and Tyosei (9). All buttons have TabStop turned off, so Enter-driven focus
        /// moves go only between the text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormKani));
            this.bntClose = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.buttonPrint = new Button();
            this.buttonCSV = new Button();
            this.textBoxKihon1 = new TextBox();
            this.textBoxKihon2 = new TextBox();
            this.textBoxKihon3 = new TextBox();
            this.textBoxTyosei = new TextBox();
            this.textBoxTanka3 = new TextBox();
            this.textBoxTanka2 = new TextBox();
            this.textBoxTanka1 = new TextBox();
            this.labelFromTo1 = new Label();
            this.labelFromTo2 = new Label();
            this.buttonSave = new Button();
            this.buttonPrint2 = new Button();
            this.printDocument1 = new PrintDocument();
            this.textBoxYMD = new TextBox();
            this.label8 = new Label();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.label10 = new Label();
            this.label11 = new Label();
            this.textBoxFromTo1 = new TextBox();
            this.textBoxFromTo2 = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new Point(7, 6);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new Size(79, 34);
            this.bntClose.TabIndex = 1;
            this.bntClose.TabStop = false;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new EventHandler(this.bntClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(257, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(144, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "簡易ガス料金設定";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(297, 112);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "基本料金";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(393, 112);
            this.label3.Name = "label3";
            this.label3.Size = new Size(128, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "単価（円/ｍ3）";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new Point(19, 136);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "0.0";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Location = new Point(106, 249);
            this.label5.Name = "label5";
            this.label5.Size = new Size(169, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "簡易ガス調整額";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new Point(545, 95);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new Size(122, 34);
            this.buttonPrint.TabIndex = 7;
            this.buttonPrint.TabStop = false;
            this.buttonPrint.Text = "早見表(0.1)";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            // 
            // buttonCSV
            // 
            this.buttonCSV.Location = new Point(545, 237);
            this.buttonCSV.Name = "buttonCSV";
            this.buttonCSV.Size = new Size(122, 34);
            this.buttonCSV.TabIndex = 9;
            this.buttonCSV.TabStop = false;
            this.buttonCSV.Text = "CSV作成";
            this.buttonCSV.UseVisualStyleBackColor = true;
            this.buttonCSV.Click += new EventHandler(this.buttonCSV_Click);
            // 
            // textBoxKihon1
            // 
            this.textBoxKihon1.ImeMode = ImeMode.Disable;
            this.textBoxKihon1.Location = new Point(282, 136);
            this.textBoxKihon1.Name = "textBoxKihon1";
            this.textBoxKihon1.Size = new Size(106, 23);
            this.textBoxKihon1.TabIndex = 3;
            this.textBoxKihon1.TextAlign = HorizontalAlignment.Right;
            this.textBoxKihon1.KeyDown += new KeyEventHandler(this.textBoxKihon1_KeyDown);
            this.textBoxKihon1.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // textBoxKihon2
            // 
            this.textBoxKihon2.ImeMode = ImeMode.Disable;
            this.textBoxKihon2.Location = new Point(282, 164);
            this.textBoxKihon2.Name = "textBoxKihon2";
            this.textBoxKihon2.Size = new Size(106, 23);
            this.textBoxKihon2.TabIndex = 4;
            this.textBoxKihon2.TextAlign = HorizontalAlignment.Right;
            this.textBoxKihon2.KeyDown += new KeyEventHandler(this.textBoxKihon1_KeyDown);
            this.textBoxKihon2.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // textBoxKihon3
            // 
            this.textBoxKihon3.ImeMode = ImeMode.Disable;
            this.textBoxKihon3.Location = new Point(282, 192);
            this.textBoxKihon3.Name = "textBoxKihon3";
            this.textBoxKihon3.Size = new Size(106, 23);
            this.textBoxKihon3.TabIndex = 5;
            this.textBoxKihon3.TextAlign = HorizontalAlignment.Right;
            this.textBoxKihon3.KeyDown += new KeyEventHandler(this.textBoxKihon1_KeyDown);
            this.textBoxKihon3.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // textBoxTyosei
            // 
            this.textBoxTyosei.ImeMode = ImeMode.Disable;
            this.textBoxTyosei.Location = new Point(282, 249);
            this.textBoxTyosei.Name = "textBoxTyosei";
            this.textBoxTyosei.Size = new Size(106, 23);
            this.textBoxTyosei.TabIndex = 9;
            this.textBoxTyosei.TextAlign = HorizontalAlignment.Right;
            this.textBoxTyosei.KeyDown += new KeyEventHandler(this.textBoxKihon1_KeyDown);
            this.textBoxTyosei.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // textBoxTanka3
            // 
            this.textBoxTanka3.ImeMode = ImeMode.Disable;
            this.textBoxTanka3.Location = new Point(393, 192);
            this.textBoxTanka3.Name = "textBoxTanka3";
            this.textBoxTanka3.Size = new Size(106, 23);
            this.textBoxTanka3.TabIndex = 8;
            this.textBoxTanka3.TextAlign = HorizontalAlignment.Right;
            this.textBoxTanka3.KeyDown += new KeyEventHandler(this.textBoxKihon1_KeyDown);
            this.textBoxTanka3.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // textBoxTanka2
            // 
            this.textBoxTanka2.ImeMode = ImeMode.Disable;
            this.textBoxTanka2.Location = new Point(393, 164);
            this.textBoxTanka2.Name = "textBoxTanka2";
            this.textBoxTanka2.Size = new Size(106, 23);
            this.textBoxTanka2.TabIndex = 7;
            this.textBoxTanka2.TextAlign = HorizontalAlignment.Right;
            this.textBoxTanka2.KeyDown += new KeyEventHandler(this.textBoxKihon1_KeyDown);
            this.textBoxTanka2.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // textBoxTanka1
            // 
            this.textBoxTanka1.ImeMode = ImeMode.Disable;
            this.textBoxTanka1.Location = new Point(393, 136);
            this.textBoxTanka1.Name = "textBoxTanka1";
            this.textBoxTanka1.Size = new Size(106, 23);
            this.textBoxTanka1.TabIndex = 6;
            this.textBoxTanka1.TextAlign = HorizontalAlignment.Right;
            this.textBoxTanka1.KeyDown += new KeyEventHandler(this.textBoxKihon1_KeyDown);
            this.textBoxTanka1.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // labelFromTo1
            // 
            this.labelFromTo1.Location = new Point(19, 164);
            this.labelFromTo1.Name = "labelFromTo1";
            this.labelFromTo1.Size = new Size(67, 23);
            this.labelFromTo1.TabIndex = 17;
            this.labelFromTo1.Text = "8.0";
            this.labelFromTo1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelFromTo2
            // 
            this.labelFromTo2.Location = new Point(19, 192);
            this.labelFromTo2.Name = "labelFromTo2";
            this.labelFromTo2.Size = new Size(67, 23);
            this.labelFromTo2.TabIndex = 18;
            this.labelFromTo2.Text = "30.0";
            this.labelFromTo2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(545, 24);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(122, 34);
            this.buttonSave.TabIndex = 19;
            this.buttonSave.TabStop = false;
            this.buttonSave.Text = "保\u3000存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonPrint2
            // 
            this.buttonPrint2.Location = new Point(545, 166);
            this.buttonPrint2.Name = "buttonPrint2";
            this.buttonPrint2.Size = new Size(122, 34);
            this.buttonPrint2.TabIndex = 20;
            this.buttonPrint2.TabStop = false;
            this.buttonPrint2.Text = "早見表(1.0)";
            this.buttonPrint2.UseVisualStyleBackColor = true;
            this.buttonPrint2.Click += new EventHandler(this.buttonPrint2_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // textBoxYMD
            // 
            this.textBoxYMD.ImeMode = ImeMode.Disable;
            this.textBoxYMD.Location = new Point(280, 66);
            this.textBoxYMD.Name = "textBoxYMD";
            this.textBoxYMD.Size = new Size(106, 23);
            this.textBoxYMD.TabIndex = 0;
            this.textBoxYMD.TextAlign = HorizontalAlignment.Right;
            this.textBoxYMD.KeyDown += new KeyEventHandler(this.textBoxYMD_KeyDown);
            this.textBoxYMD.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // label8
            // 
            this.label8.BorderStyle = BorderStyle.FixedSingle;
            this.label8.Location = new Point(106, 66);
            this.label8.Name = "label8";
            this.label8.Size = new Size(169, 23);
            this.label8.TabIndex = 21;
            this.label8.Text = "改定年月日";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog1.ClientSize = new Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = (Icon)resources.GetObject("printPreviewDialog1.Icon");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new Point(222, 164);
            this.label10.Name = "label10";
            this.label10.Size = new Size(55, 23);
            this.label10.TabIndex = 23;
            this.label10.Text = " まで";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Location = new Point(222, 136);
            this.label11.Name = "label11";
            this.label11.Size = new Size(55, 23);
            this.label11.TabIndex = 22;
            this.label11.Text = " まで";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxFromTo1
            // 
            this.textBoxFromTo1.ImeMode = ImeMode.Disable;
            this.textBoxFromTo1.Location = new Point(146, 136);
            this.textBoxFromTo1.Name = "textBoxFromTo1";
            this.textBoxFromTo1.Size = new Size(71, 23);
            this.textBoxFromTo1.TabIndex = 1;
            this.textBoxFromTo1.TextAlign = HorizontalAlignment.Right;
            this.textBoxFromTo1.TextChanged += new EventHandler(this.textBoxFromTo1_TextChanged);
            this.textBoxFromTo1.KeyDown += new KeyEventHandler(this.textBoxFromTo1_KeyDown);
            this.textBoxFromTo1.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // textBoxFromTo2
            // 
            this.textBoxFromTo2.ImeMode = ImeMode.Disable;
            this.textBoxFromTo2.Location = new Point(146, 165);
            this.textBoxFromTo2.Name = "textBoxFromTo2";
            this.textBoxFromTo2.Size = new Size(71, 23);
            this.textBoxFromTo2.TabIndex = 2;
            this.textBoxFromTo2.TextAlign = HorizontalAlignment.Right;
            this.textBoxFromTo2.TextChanged += new EventHandler(this.textBoxFromTo2_TextChanged);
            this.textBoxFromTo2.KeyDown += new KeyEventHandler(this.textBoxFromTo1_KeyDown);
            this.textBoxFromTo2.KeyPress += new KeyPressEventHandler(this.textBoxKihon1_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new Point(91, 166);
            this.label6.Name = "label6";
            this.label6.Size = new Size(50, 23);
            this.label6.TabIndex = 24;
            this.label6.Text = "以上";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new Point(91, 192);
            this.label7.Name = "label7";
            this.label7.Size = new Size(50, 23);
            this.label7.TabIndex = 25;
            this.label7.Text = "以上";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Location = new Point(91, 136);
            this.label9.Name = "label9";
            this.label9.Size = new Size(50, 23);
            this.label9.TabIndex = 26;
            this.label9.Text = "以上";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormKani
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(712, 480);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxFromTo2);
            this.Controls.Add(this.textBoxFromTo1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxYMD);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonPrint2);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelFromTo2);
            this.Controls.Add(this.labelFromTo1);
            this.Controls.Add(this.textBoxTanka3);
            this.Controls.Add(this.textBoxTanka2);
            this.Controls.Add(this.textBoxTanka1);
            this.Controls.Add(this.textBoxTyosei);
            this.Controls.Add(this.textBoxKihon3);
            this.Controls.Add(this.textBoxKihon2);
            this.Controls.Add(this.textBoxKihon1);
            this.Controls.Add(this.buttonCSV);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bntClose);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(4);
            this.Name = "FormKani";
            this.Text = "FormKani";
            this.Load += new EventHandler(this.FormKani_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
