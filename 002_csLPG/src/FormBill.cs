/*
 * Builds gas meter-reading bills, receipts, a customer list and CSV exports from one form. Each
 * output button first runs one of two loaders. The loaders check the customer ranges typed in,
 * build SQL from the ranges, group, sort order and data-source choice, and fill the static tables
 * dtbl and dtbl4tnkn. The CSV handler walks those tables directly. The print buttons open a
 * preview dialog, turn the chosen page range into the row bounds pos and endPos, and start a
 * PrintDocument whose PrintPage handler draws rows from pos onward, carrying pos across pages.
 * Totals, the current row and the per-row charge labels live in instance fields shared by these
 * handlers, so a loader must succeed, and pos and endPos must be set, before any PrintPage handler
 * runs.
 */
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;

namespace csLPG
{
    /// <summary>
    /// The form's controls are read when a query is built, and its fields are written by the
    /// loaders and read by the printers, so a change to one button's handler usually needs a
    /// matching change in its PrintPage handler.
    /// </summary>
    public class FormBill : Form
    {
        /// <summary>
        /// Each print button creates this preview dialog anew, shows it modally, then disposes it.
        /// After it closes, mOK says whether to print, and FromPage and ToPage values above zero
        /// select a page range; zero or less means from the first page or to the last.
        /// </summary>
        private SelectPrintPreviewDialog prtDlg;
        /// <summary>
        /// Rows of the most recent query, one per bill or list line. It is static, so every
        /// instance of the form shares it. The CSV and list handlers read it by row index, and the
        /// PrintPage handlers read it at the cursor pos.
        /// </summary>
        private static DataTable dtbl;
        /// <summary>
        /// Inspection columns fetched by a second query with the same filters and sort as dtbl. It
        /// is read with the same index as dtbl, so its row i must describe the same customer and
        /// reading as dtbl row i.
        /// </summary>
        private static DataTable dtbl4tnkn;
        /// <summary>
        /// True for the list and CSV, false for bills. billprncommon reads it: when true, the
        /// unpaid-balance condition is dropped, so every latest reading in range is listed, not
        /// only those still owing money.
        /// </summary>
        private bool hyo;
        /// <summary>
        /// Rows per printed page: 25 for the list, 2 for the four-part bills, 1 for the three-part
        /// bill. It only turns a page number into a row index; for example, list page 3 starts at
        /// row 25 × 2 = 50.
        /// </summary>
        private int line4page;
        /// <summary>
        /// Index of the next dtbl row to draw. The PrintPage handlers advance it and leave it where
        /// they stopped, so the next page call resumes there. The button handlers must reset it
        /// before each preview and each print.
        /// </summary>
        private int pos;
        /// <summary>
        /// Exclusive upper row bound. A PrintPage handler stops when pos reaches it and asks for
        /// another page only while pos is below it. The values 1000 and 10000 act as "no limit" for
        /// ordinary row counts.
        /// </summary>
        private int endPos;
        /// <summary>
        /// Consumption total, kept as a double because readings may carry decimals; the list prints
        /// it with one decimal place.
        /// </summary>
        private System.Double syohiSum = 0;
        /// <summary>
        /// Integer totals of the money columns. The list and CSV handlers reset and recompute them
        /// before output, and the list printer draws them only on the extra row after the last
        /// record.
        /// </summary>
        private int ryokinSum = 0;
        private int oth1Sum = 0;
        private int oth2Sum = 0;
        private int oth3Sum = 0;
        private int oth4Sum = 0;
        private int gokeiSum = 0;
        private int colSum = 0;
        private int trnsSum = 0;
        /// <summary>
        /// zan2Sum totals the 差引残 column and zanSum the 前月残 column. Both totals rows place zanSum
        /// before the payment totals and zan2Sum last.
        /// </summary>
        private int zan2Sum = 0;
        private int zanSum = 0;
        /// <summary>
        /// Staff names from configuration; the constructor lists them in comboBox1.
        /// </summary>
        private String[] tanto = ConfOpt.tanto;
        /// <summary>
        /// Set by billprncommon to "担当者:" plus the chosen staff name, and only when a name is
        /// selected. The portrait four-part printer prints it under the shop lines unless it equals
        /// the bare prefix.
        /// </summary>
        private String tantoLocal;
        /// <summary>
        /// Heading over the inspection results on the landscape four-part and three-part forms.
        /// billprncommon resets both to the bare 保安点検 text on every call and appends the staff name
        /// when one is chosen.
        /// </summary>
        private String tantoLocal2;
        private String tantoLocal3;
        /// <summary>
        /// Set when the form is created, and the CSV header uses it. Each PrintPage handler
        /// declares its own local date from DateTime.Now and so prints the time of printing.
        /// </summary>
        private DateTime date = System.DateTime.Now;
        private int fromPage;
        private int toPage;
        /// <summary>
        /// Labels for the four extra charge columns oth1 to oth4 of the current row. Each is the
        /// row's own oitem text, else the default from oth4item, and the fourth is forced to 消費税
        /// when sotoZei is 1. They are rewritten for every row before use.
        /// </summary>
        private String oitem1 = "";
        private String oitem2 = "";
        private String oitem3 = "";
        private String oitem4 = "";
        /// <summary>
        /// Inspection item names, read at indexes 1 to 10. Items 1 to 8 pair with columns t0 to t7,
        /// and item 10 pairs with t9.
        /// </summary>
        private string[] tnknItem = ConfOpt.tnknItem;
        /// <summary>
        /// Default charge labels at indexes 1 to 4. They serve as CSV headers and list headings,
        /// and as fallbacks whenever a row has no oitem text.
        /// </summary>
        private string[] oth4item = ConfOpt.oth4item;
        /// <summary>
        /// Format string for customer numbers, copied from configuration in FormBill_Load. It is
        /// used for display and to build the keys of ranks.
        /// </summary>
        private string cstmidFmt;
        /// <summary>
        /// Rank per formatted customer number, filled by confRanks only when checkBoxKihonJuryo is
        /// on. While that box is on, the bill printers index it with every printed customer, so
        /// each printed row needs an entry or Dictionary throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> ranks;
        /// <summary>
        /// Extra SQL text that both loaders append after their fixed conditions. It is empty here
        /// and protected, so a derived form can set it.
        /// </summary>
        protected string strAuto = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxOmitBill;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBill4;
        private System.Windows.Forms.Button btnBill3;
        private System.Windows.Forms.Button btnHyo;
        private System.Windows.Forms.Button btnClose;
        private System.Drawing.Printing.PrintDocument printDocument4;
        private System.Drawing.Printing.PrintDocument printDocument3;
        private System.Drawing.Printing.PrintDocument printDocumentHyo;
        private System.Windows.Forms.PrintDialog prtDlg1;
        private System.Windows.Forms.Button buttonCSV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBoxKihonJuryo;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtnKdate;
        private RadioButton rbtnLastData;
        private Label label6;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private TextBox textBox4;
        private TextBox textBox3;
        private Label label7;
        private Label label8;
        private TextBox textBox6;
        private TextBox textBox5;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label5;
        private Button btnBill4a;
        private System.Drawing.Printing.PrintDocument printDocument4a;
        private ComboBox comboBoxGrp;
        private Label label12;

        /// <summary>
        /// Loads the staff names into comboBox1 after the designer code has created the controls.
        /// </summary>
        public FormBill()
        {
            InitializeComponent();
            for (int i = 0; i < tanto.Length; i++)
            {
                // The first name is always listed, even when empty. Later empty names are skipped,
                // so once a gap occurs a combo index no longer equals the tanto index.
                if (i == 0)
                {
                    comboBox1.Items.Add(tanto[i]);
                }
                else
                {
                    if (tanto[i] != "")
                    {
                        comboBox1.Items.Add(tanto[i]);
                    }
                }
            }
            // DropDownList prevents free typing, so comboBox1.Text is always one of the listed
            // names.
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Shared by textBox1 to textBox5. Enter moves focus to the next control in tab order,
        /// wrapping round at the end, so ranges can be typed without the mouse.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// Marks the carriage return as handled after KeyDown has moved focus, so the text box does
        /// no further processing of the Enter key.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the list CSV for the loaded rows. When set\ebisu.txt exists in the work folder,
        /// it also writes a second, line-item CSV for import into a sales system. Both files use
        /// Encoding.Default, the system ANSI code page, and replace any earlier file of the same
        /// name.
        /// </summary>
        private void buttonCSV_Click(object sender, System.EventArgs e)
        {
            int i;
            // Must be set before loading, because billprncommon drops its unpaid-balance filter
            // when hyo is true; the CSV then lists every latest reading in range.
            hyo = true;

            // The date-range loader returns every reading between the two picker dates; the other
            // returns only each customer's latest reading. Either one shows its own message and
            // returns false when the input is invalid or nothing matches.
            if (rbtnKdate.Checked)
            {
                if (!this.billprncommon4kdate()) return;
            }
            else
            {
                if (!this.billprncommon()) return;
            }

            // The second argument, false, truncates an existing file instead of appending to it.
            StreamWriter stream = new StreamWriter(ConfOpt.workdir+"\\csv\\一覧表.csv", false, Encoding.Default);
            // The first line carries the date from the date field, which is when the form was
            // created, not when the CSV is written.
            stream.WriteLine(date.ToShortDateString() + " 作成");
            // Writes five legend lines to the right of the data. Each puts inspection item j and
            // item j+5 side by side, number first and then the quoted name, so the numbered check
            // columns 1 to 10 can be read.
            for (int j = 1; j < 6; j++)
            {
                stream.WriteLine(string.Format(",,,,,,,,,,,,,,,,,{0},\"{1}\",,,{2},\"{3}\"",j, tnknItem[j], j+5, tnknItem[j+5]));
            }

            // Header row of 30 columns. The four charge headers come from oth4item, and the final
            // columns 1 to 10 are the inspection checks.
            stream.Write("顧客番号,");
            stream.Write("POSコード,");
            stream.Write("氏　名,");
            stream.Write("本数,");
            stream.Write("検針日,");
            stream.Write("指　針,");
            stream.Write("消費量,");
            stream.Write("料　金,");
            stream.Write(string.Format("{0},{1},{2},{3},", oth4item[1], oth4item[2], oth4item[3], oth4item[4]));
            stream.Write("小　計,");
            stream.Write("前月残,");
            stream.Write("集金日,");
            stream.Write("集金額,");
            stream.Write("振替日,");
            stream.Write("振替額,");
            stream.Write("差引残,");
            stream.Write("切指針,");
            stream.Write("１,");
            stream.Write("２,");
            stream.Write("３,");
            stream.Write("４,");
            stream.Write("５,");
            stream.Write("６,");
            stream.Write("７,");
            stream.Write("８,");
            stream.Write("９,");
            stream.WriteLine("10,");
            // The totals are fields shared with the list printer, so they are cleared before
            // summing.
            syohiSum = 0;
            ryokinSum = 0;
            oth1Sum = 0;
            oth2Sum = 0;
            oth3Sum = 0;
            oth4Sum = 0;
            gokeiSum = 0;
            colSum = 0;
            trnsSum = 0;
            zan2Sum = 0;
            zanSum = 0;

            // One CSV line per dtbl row, in the column order of the header.
            for (i = 0; i < dtbl.Rows.Count; i++)
            {
                stream.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["posCode"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["name"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["bomb"]);
                stream.Write(",");
                // Keeps the first ten characters, the date part of the reading date's text form. A
                // value shorter than ten characters would make Substring throw.
                stream.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["指針"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["消費量"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["料金"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["oth1"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["oth2"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["oth3"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["oth4"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["gokei2"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["前月残"]);
                stream.Write(",");
                // Collection and transfer dates may be null, which ToString turns into an empty
                // string. The cell is then left empty instead of cutting a substring.
                if (dtbl.Rows[i]["集金日"].ToString() != "")
                {
                    stream.Write(dtbl.Rows[i]["集金日"].ToString().Substring(0,10));
                }
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["集金額"]);
                stream.Write(",");
                if (dtbl.Rows[i]["振替日"].ToString() != "")
                {
                    stream.Write(dtbl.Rows[i]["振替日"].ToString().Substring(0,10));
                }
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["振替額"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["差引残"]);
                stream.Write(",");
                stream.Write(dtbl.Rows[i]["切指針"]);
                stream.Write(",");
                // Inspection columns come from dtbl4tnkn at the same index i as dtbl. Each of t0
                // to t7 prints 良 for "0" and 否 for "1", and nothing for any other value, such as
                // an empty field from a missing inspection row.
                if (dtbl4tnkn != null)
                {
                    if (dtbl4tnkn.Rows[i]["t0"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t0"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t1"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t1"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t2"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t2"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t3"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t3"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t4"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t4"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t5"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t5"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t6"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t6"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t7"].ToString() == "0")
                    {
                        stream.Write("良");
                    }
                    else if (dtbl4tnkn.Rows[i]["t7"].ToString() == "1")
                    {
                        stream.Write("否");
                    }

                    // Two commas leave column 9 empty, so t8 is not exported. t9 goes into column
                    // 10 as 無 for "0" or 有 for "1".
                    stream.Write(",");
                    stream.Write(",");
                    if (dtbl4tnkn.Rows[i]["t9"].ToString() == "0")
                    {
                        stream.Write("無");
                    }
                    else if (dtbl4tnkn.Rows[i]["t9"].ToString() == "1")
                    {
                        stream.Write("有");
                    }
                    stream.WriteLine(",");

                }
                else
                {
                    // Without inspection data, the check columns are written as empty cells.
                    stream.WriteLine(",,,,,,,,,,,");
                }

                // Int32.TryParse and Double.TryParse set the out value to 0 when parsing fails, so
                // empty or non-numeric cells add nothing to the totals instead of throwing.
                int n = 0;
                double d = 0.0;
                Double.TryParse(dtbl.Rows[i]["消費量"].ToString(), out d);
                syohiSum += d;
                Int32.TryParse(dtbl.Rows[i]["料金"].ToString(), out n);
                ryokinSum += n;
                Int32.TryParse(dtbl.Rows[i]["oth1"].ToString(), out n);
                oth1Sum += n;
                Int32.TryParse(dtbl.Rows[i]["oth2"].ToString(), out n);
                oth2Sum += n;
                Int32.TryParse(dtbl.Rows[i]["oth3"].ToString(), out n);
                oth3Sum += n;
                Int32.TryParse(dtbl.Rows[i]["oth4"].ToString(), out n);
                oth4Sum += n;
                Int32.TryParse(dtbl.Rows[i]["gokei2"].ToString(), out n);
                gokeiSum += n;
                Int32.TryParse(dtbl.Rows[i]["集金額"].ToString(), out n);
                colSum += n;
                Int32.TryParse(dtbl.Rows[i]["振替額"].ToString(), out n);
                trnsSum += n;
                Int32.TryParse(dtbl.Rows[i]["前月残"].ToString(), out n);
                zanSum += n;
                Int32.TryParse(dtbl.Rows[i]["差引残"].ToString(), out n);
                zan2Sum += n;
            }

            // The totals row lines up with the header. Six leading commas put consumption in
            // column 7, then the charge, the four extra charges and the subtotal in columns 8 to
            // 13. Previous balance goes in 14, the collection total in 16, the transfer total in
            // 18 and the balance in 19, leaving the date columns 15 and 17 empty.
            stream.WriteLine(string.Format(",,,,,,{0},{1},{2},{3},{4},{5},{6},{7},,{8},,{9},{10},",
                                            syohiSum, ryokinSum, oth1Sum, oth2Sum, oth3Sum, oth4Sum, gokeiSum, zanSum, colSum, trnsSum, zan2Sum));

            // The list file is closed before the optional second export opens its own file.
            stream.Close();
            //販売管理エビス用の出力
            if (File.Exists(ConfOpt.workdir+"\\set\\ebisu.txt"))
            {
                // Only the presence of set\ebisu.txt is checked; its contents are not read. The
                // header names 13 columns: date, customer code, department, staff, credit or cash,
                // product code, item name, quantity, unit, unit price, amount, tax type and note.
                StreamWriter stream_ebisu = new StreamWriter(ConfOpt.workdir+"\\csv\\販売管理エビス取込用.csv", false, Encoding.Default);
                stream_ebisu.Write("日付,");
                stream_ebisu.Write("得意先コード,");
                stream_ebisu.Write("部門コード,");
                stream_ebisu.Write("担当者コード,");
                stream_ebisu.Write("1売掛/2現金,");
                stream_ebisu.Write("商品コード,");
                stream_ebisu.Write("品名,");
                stream_ebisu.Write("数量,");
                stream_ebisu.Write("単位,");
                stream_ebisu.Write("単価,");
                stream_ebisu.Write("金額,");
                stream_ebisu.Write("1外税/2内税/3非課税,");
                stream_ebisu.WriteLine("備考,");

                // Each dtbl row yields up to seven lines: gas charge, the four extra charges,
                // collection and transfer. Every line is a credit sale (1) with tax type 2, and
                // department, staff, product code, unit price and note are left empty.
                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Compares text, so only a charge that renders exactly as "0" is skipped; an
                    // empty (null) value still produces a line.
                    if (dtbl.Rows[i]["料金"].ToString()!="0")
                    {
                        stream_ebisu.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("1,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("ガス料金,");
                        // Only the gas line fills quantity and unit, with consumption in m3; the
                        // extra-charge lines leave both empty.
                        stream_ebisu.Write(dtbl.Rows[i]["消費量"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("m3,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(dtbl.Rows[i]["料金"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("2,");
                        stream_ebisu.WriteLine(",");
                    }


                    // Labels for the extra-charge lines: the customer's own oitem text, else the
                    // default from oth4item.
                    oitem1 = dtbl.Rows[i]["oitem1"].ToString();
                    if (oitem1=="")
                    {
                        oitem1 = oth4item[1];
                    }
                    oitem2 = dtbl.Rows[i]["oitem2"].ToString();
                    if (oitem2=="")
                    {
                        oitem2 = oth4item[2];
                    }
                    oitem3 = dtbl.Rows[i]["oitem3"].ToString();
                    if (oitem3=="")
                    {
                        oitem3 = oth4item[3];
                    }
                    oitem4 = dtbl.Rows[i]["oitem4"].ToString();
                    if (oitem4=="")
                    {
                        oitem4 = oth4item[4];
                    }
                    // When sotoZei is 1, the fourth extra charge is always exported under 消費税,
                    // whatever its stored label.
                    if (ConfOpt.sotoZei==1){
                        oitem4="消費税";
                    }
                    if (dtbl.Rows[i]["oth1"].ToString() != "0")
                    {
                        stream_ebisu.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("1,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(oitem1);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(dtbl.Rows[i]["oth1"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("2,");
                        stream_ebisu.WriteLine(",");
                    }

                    if (dtbl.Rows[i]["oth2"].ToString() != "0")
                    {
                        stream_ebisu.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("1,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(oitem2);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(dtbl.Rows[i]["oth2"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("2,");
                        stream_ebisu.WriteLine(",");
                    }

                    if (dtbl.Rows[i]["oth3"].ToString() != "0")
                    {
                        stream_ebisu.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("1,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(oitem3);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(dtbl.Rows[i]["oth3"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("2,");
                        stream_ebisu.WriteLine(",");
                    }

                    if (dtbl.Rows[i]["oth4"].ToString() != "0")
                    {
                        stream_ebisu.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("1,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(oitem4);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(dtbl.Rows[i]["oth4"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("2,");
                        stream_ebisu.WriteLine(",");
                    }

                    // Collections are written as negative amounts by prefixing "-" to the text.
                    // The line is dated by the collection date, or by the reading date when the
                    // collection date is empty. Example: 集金額 3000 on a row with no 集金日 gives a
                    // line on the reading date with amount -3000.
                    if (dtbl.Rows[i]["集金額"].ToString() != "0")
                    {
                        if (dtbl.Rows[i]["集金日"].ToString() != "")
                        {
                            stream_ebisu.Write(dtbl.Rows[i]["集金日"].ToString().Substring(0,10));
                        }
                        else
                        {
                            stream_ebisu.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                        }
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("1,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("集金,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("-" + dtbl.Rows[i]["集金額"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("2,");
                        stream_ebisu.WriteLine(",");
                    }

                    // Transfers follow the same pattern under item 振替入金, dated by the transfer
                    // date or else the reading date.
                    if (dtbl.Rows[i]["振替額"].ToString() != "0")
                    {
                        if (dtbl.Rows[i]["振替日"].ToString() != "")
                        {
                            stream_ebisu.Write(dtbl.Rows[i]["振替日"].ToString().Substring(0,10));
                        }
                        else
                        {
                            stream_ebisu.Write(dtbl.Rows[i]["検針日"].ToString().Substring(0,10));
                        }
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(string.Format(cstmidFmt, dtbl.Rows[i]["cstmid"]));
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("1,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("振替入金,");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("-" + dtbl.Rows[i]["振替額"]);
                        stream_ebisu.Write(",");
                        stream_ebisu.Write("2,");
                        stream_ebisu.WriteLine(",");
                    }

                }
                stream_ebisu.Close();
            }

            // The message names only the list file, even when the second CSV was also written.
            System.Windows.Forms.MessageBox.Show(ConfOpt.workdir+"\\csv\\一覧表.csv \nを作成しました");
        }

        /// <summary>
        /// Prints the customer list in landscape, 25 rows per page, with grand totals after the
        /// last row. It loads the rows, recomputes the totals, shows the preview, then prints the
        /// page range the user picked.
        /// </summary>
        private void btnHyo_Click(object sender, System.EventArgs e)
        {
            int i;
            int prtDlgWidth = 1250;
            double prtDlgZoom = 1.0;
            hyo = true;
            // Set before loading and previewing, so the preview starts at row 0 and runs to the
            // end of the data.
            line4page = 25;
            pos = 0;
            endPos = 10000;

            if (rbtnKdate.Checked)
            {
                if (!this.billprncommon4kdate()) return;
            }
            else
            {
                if (!this.billprncommon()) return;
            }

            // The totals must be ready before the preview, because the PrintPage handler draws
            // them when it reaches the last row.
            syohiSum = 0;
            ryokinSum = 0;
            oth1Sum = 0;
            oth2Sum = 0;
            oth3Sum = 0;
            oth4Sum = 0;
            gokeiSum = 0;
            colSum = 0;
            trnsSum = 0;
            zan2Sum = 0;
            zanSum = 0;

            for (i = 0; i < dtbl.Rows.Count; i++)
            {
                // Same summing as in the CSV handler: a failed parse leaves 0, so a bad cell adds
                // nothing.
                int n = 0;
                double d = 0.0;
                Double.TryParse(dtbl.Rows[i]["消費量"].ToString(), out d);
                syohiSum += d;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["料金"].ToString(), out n);
                ryokinSum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["oth1"].ToString(), out n);
                oth1Sum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["oth2"].ToString(), out n);
                oth2Sum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["oth3"].ToString(), out n);
                oth3Sum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["oth4"].ToString(), out n);
                oth4Sum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["gokei2"].ToString(), out n);
                gokeiSum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["集金額"].ToString(), out n);
                colSum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["振替額"].ToString(), out n);
                trnsSum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["前月残"].ToString(), out n);
                zanSum += n;
                n = 0;
                Int32.TryParse(dtbl.Rows[i]["差引残"].ToString(), out n);
                zan2Sum += n;
            }

            // The dialog is shown modally; its mOK reports whether printing was confirmed.
            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocumentHyo;
            prtDlg.Width = prtDlgWidth;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = prtDlgZoom;
            prtDlg.AutoClose = true;
            // Landscape is set on the document's default page settings before the preview, so the
            // preview and the print share the same wide page.
            printDocumentHyo.DefaultPageSettings.Landscape = true;
            // Page bounds start at zero. After the dialog closes, values above zero are read back
            // as the chosen range.
            prtDlg.FromPage = 0;
            prtDlg.ToPage = 0;
            prtDlg.ShowDialog();

            bool okpushed = prtDlg.mOK;
            if (okpushed)
            {
                // Converts pages to rows: pos = 25 × (from − 1) and endPos = 25 × to. Example:
                // pages 2 to 3 print 0-based rows 25 to 74. Both bounds are reassigned in every
                // branch because any preview rendering has already moved pos to the end.
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0)
                {
                    pos = line4page * (fromPage - 1 );
                }
                else
                {
                    pos = 0;
                }
                if (toPage > 0)
                {
                    endPos = line4page * toPage;
                }
                else
                {
                    endPos = 10000;
                }
                printDocumentHyo.Print();
            }
            // Disposed whether or not printing happened; a new dialog is made on every click.
            prtDlg.Dispose();
        }

        /// <summary>
        /// Draws one landscape list page. On the first row of each page it draws a legend of
        /// inspection items, the creation date and a ruled heading row. It then draws up to
        /// line4page rows from pos, each boxed by rules, and after the data's last row an extra
        /// ruled row of totals. HasMorePages is set only when a page fills up and pos is still
        /// below endPos.
        /// </summary>
        private void printDocumentHyo_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            DateTime date = DateTime.Now;
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black);
            Font fnt1 = new System.Drawing.Font("ＭＳ ゴシック", 8f);
            Font fnt2 = new System.Drawing.Font("ＭＳ ゴシック", 8f);
            Font fnt3 = new System.Drawing.Font("ＭＳ ゴシック", 9f);
            // DH is the row pitch. hline1 is the text baseline, and hline3 and hline4 are the top
            // and bottom rules of the current row (baseline − m, and that plus DH). Starting
            // hline1 at −10 puts the legend lines at 2 to 50 and the date at 38.
            float DH = 25;
            float m = 10;
            float hline1 = -10;
            float hline2 = hline1;
            float hline3 = 0;
            float hline4 = 0;
            float posTsary;
            float posKyakuban;
            float posName;
            float posShisin;
            float posKaisin;
            float posShouhi;
            float posRyokin;
            float posOth1;
            float posOth2;
            float posOth3;
            float posOth4;
            float posGokei;
            float posZan1;
            float posSyukin;
            float posSyuDt;
            float posTrnsDt;
            float posTrns;
            float posZan2;
            float posTnkn1;
            float posTnkn2;
            float posTnkn3;
            float posTnkn4;
            float posTnkn5;
            float posTnkn6;
            float posTnkn7;
            float posTnkn8;
            float posTnkn9;
            float posTnkn10;

            // Column boundaries chain from the left. posTsary shrinks as customer numbers get
            // longer, while posKyakuban leaves 7 units per digit. For example, cstm_keta 6 gives
            // posTsary 18, posKyakuban 60 and posName 230, then 43- or 49-wide columns up to
            // posZan2 at 947, and ten 15-wide check columns ending at posTnkn10, 1097.
            posTsary = 24 - ConfOpt.cstm_keta;
            int w4item = 49;
            int incWItem = 15;
            int w5item = 43;
            posKyakuban = posTsary + 7 * (ConfOpt.cstm_keta);
            posName = posKyakuban + 170;
            posShisin = posName + w5item;
            posKaisin = posShisin + w4item;
            posShouhi = posKaisin + w4item;
            posRyokin = posShouhi + w4item;
            posOth1 = posRyokin + w4item;
            posOth2 = posOth1 + w4item;
            posOth3 = posOth2 + w4item;
            posOth4 = posOth3 + w4item;
            posGokei = posOth4 + w4item;
            posZan1 = posGokei + w4item;
            posSyukin = posZan1 + w5item;
            posSyuDt = posSyukin + w4item;
            posTrnsDt = posSyuDt + w5item;
            posTrns = posTrnsDt + w4item;
            posZan2 = posTrns + w4item;
            posTnkn1 = posZan2 + incWItem;
            posTnkn2 = posTnkn1 + incWItem;
            posTnkn3 = posTnkn2 + incWItem;
            posTnkn4 = posTnkn3 + incWItem;
            posTnkn5 = posTnkn4 + incWItem;
            posTnkn6 = posTnkn5 + incWItem;
            posTnkn7 = posTnkn6 + incWItem;
            posTnkn8 = posTnkn7 + incWItem;
            posTnkn9 = posTnkn8 + incWItem;
            posTnkn10 = posTnkn9 + incWItem;
            float tmp = 12;
            int cnt = 0;

            // Draws rows until the data ends, endPos is reached or the page holds line4page rows.
            // cnt counts rows on this page only, since it is a local reset on every call.
            while (pos < dtbl.Rows.Count)
            {
                if (pos >= endPos) break;
                // True only for the first row drawn in each call, because the loop leaves once cnt
                // reaches line4page; the legend and heading therefore appear once per page.
                if (cnt % line4page == 0)
                {
                    //項目見出し
                    for (int i = 1; i < 6; i++)
                    {
                        // Legend rows 1 to 5: numbers and names of items 1 to 5 start at posZan1,
                        // and those of items 6 to 10 at posTrns, 12 units apart.
                        g.DrawString(i.ToString().PadLeft(2), fnt2, System.Drawing.Brushes.Black, (float)(posZan1), hline1 + i * tmp);
                        g.DrawString(tnknItem[i], fnt2, System.Drawing.Brushes.Black, (float)(posZan1 + 20), hline1 + i * tmp);
                        g.DrawString((i+5).ToString().PadLeft(2), fnt2, System.Drawing.Brushes.Black, (float)(posTrns), hline1 + i * tmp);
                        g.DrawString(tnknItem[i+5], fnt2, System.Drawing.Brushes.Black, (float)(posTrns + 20), hline1 + i * tmp);
                    }

                    g.DrawString(date.ToShortDateString() + " 作成", fnt3, System.Drawing.Brushes.Black, (float)(posTsary), (float)(hline1 + 4 * tmp));

                    // Moves the baseline below the legend, from −10 to 79 on every page, with the
                    // heading's rules at 69 and 94.
                    hline1 = hline1 + 5 + 7 * tmp;
                    hline3 = hline1 - m;
                    hline4 = hline3 + DH;

                    // Every label and value is drawn at the left boundary of its column, so each
                    // pos variable names a boundary, not its content: the reading date is drawn at
                    // posName and consumption at posKaisin.
                    g.DrawString(" No.", fnt3, System.Drawing.Brushes.Black, (float)(posTsary), (float)(hline1));
                    g.DrawString("　　　　氏　　　　名　　　　", fnt3, System.Drawing.Brushes.Black, (float)(posKyakuban), (float)(hline1));
                    g.DrawString("検針日", fnt3, System.Drawing.Brushes.Black, (float)(posName), (float)(hline1));
                    g.DrawString(" 指 針 ", fnt3, System.Drawing.Brushes.Black, (float)(posShisin), (float)(hline1));
                    g.DrawString("消費量", fnt3, System.Drawing.Brushes.Black, (float)(posKaisin), (float)(hline1));
                    g.DrawString(" 料金 ", fnt3, System.Drawing.Brushes.Black, (float)(posShouhi), (float)(hline1));
                    // Charge headings are the first three characters of each default label;
                    // Math.Min keeps Substring in range for shorter labels.
                    g.DrawString(oth4item[1].Substring(0, Math.Min(3, oth4item[1].Length)), fnt3, System.Drawing.Brushes.Black, (float)(posRyokin), (float)(hline1));
                    g.DrawString(oth4item[2].Substring(0, Math.Min(3, oth4item[2].Length)), fnt3, System.Drawing.Brushes.Black, (float)(posOth1), (float)(hline1));
                    g.DrawString(oth4item[3].Substring(0, Math.Min(3, oth4item[3].Length)), fnt3, System.Drawing.Brushes.Black, (float)(posOth2), (float)(hline1));
                    g.DrawString(oth4item[4].Substring(0, Math.Min(3, oth4item[4].Length)), fnt3, System.Drawing.Brushes.Black, (float)(posOth3), (float)(hline1));
                    g.DrawString(" 小 計 ", fnt3, System.Drawing.Brushes.Black, (float)(posOth4), (float)(hline1));
                    g.DrawString(" 前月残", fnt3, System.Drawing.Brushes.Black, (float)(posGokei), (float)(hline1));
                    g.DrawString("集金日", fnt3, System.Drawing.Brushes.Black, (float)(posZan1), (float)(hline1));
                    g.DrawString("集金額", fnt3, System.Drawing.Brushes.Black, (float)(posSyukin), (float)(hline1));
                    g.DrawString("振替日", fnt3, System.Drawing.Brushes.Black, (float)(posSyuDt), (float)(hline1));
                    g.DrawString("振替額", fnt3, System.Drawing.Brushes.Black, (float)(posTrnsDt), (float)(hline1));
                    g.DrawString("差引残", fnt3, System.Drawing.Brushes.Black, (float)(posTrns + 3), (float)(hline1));
                    g.DrawString("１", fnt2, System.Drawing.Brushes.Black, (float)(posZan2), (float)(hline1));
                    g.DrawString("２", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn1), (float)(hline1));
                    g.DrawString("３", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn2), (float)(hline1));
                    g.DrawString("４", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn3), (float)(hline1));
                    g.DrawString("５", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn4), (float)(hline1));
                    g.DrawString("６", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn5), (float)(hline1));
                    g.DrawString("７", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn6), (float)(hline1));
                    g.DrawString("８", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn7), (float)(hline1));
                    g.DrawString("９", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn8), (float)(hline1));
                    g.DrawString("10", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn9), (float)(hline1));

                    // Vertical rules at every boundary, plus top and bottom rules across the full
                    // width, box the heading row.
                    g.DrawLine(pen, posTsary, hline3, posTsary, hline4);
                    g.DrawLine(pen, posKyakuban, hline3, posKyakuban, hline4);
                    g.DrawLine(pen, posName, hline3, posName, hline4);
                    g.DrawLine(pen, posKaisin, hline3, posKaisin, hline4);
                    g.DrawLine(pen, posShisin, hline3, posShisin, hline4);
                    g.DrawLine(pen, posShouhi, hline3, posShouhi, hline4);
                    g.DrawLine(pen, posRyokin, hline3, posRyokin, hline4);
                    g.DrawLine(pen, posOth1, hline3, posOth1, hline4);
                    g.DrawLine(pen, posOth2, hline3, posOth2, hline4);
                    g.DrawLine(pen, posOth3, hline3, posOth3, hline4);
                    g.DrawLine(pen, posOth4, hline3, posOth4, hline4);
                    g.DrawLine(pen, posGokei, hline3, posGokei, hline4);
                    g.DrawLine(pen, posZan1, hline3, posZan1, hline4);
                    g.DrawLine(pen, posSyukin, hline3, posSyukin, hline4);
                    g.DrawLine(pen, posSyuDt, hline3, posSyuDt, hline4);
                    g.DrawLine(pen, posTrnsDt, hline3, posTrnsDt, hline4);
                    g.DrawLine(pen, posTrns, hline3, posTrns, hline4);
                    g.DrawLine(pen, posZan2, hline3, posZan2, hline4);
                    g.DrawLine(pen, posTnkn1, hline3, posTnkn1, hline4);
                    g.DrawLine(pen, posTnkn2, hline3, posTnkn2, hline4);
                    g.DrawLine(pen, posTnkn3, hline3, posTnkn3, hline4);
                    g.DrawLine(pen, posTnkn4, hline3, posTnkn4, hline4);
                    g.DrawLine(pen, posTnkn5, hline3, posTnkn5, hline4);
                    g.DrawLine(pen, posTnkn6, hline3, posTnkn6, hline4);
                    g.DrawLine(pen, posTnkn7, hline3, posTnkn7, hline4);
                    g.DrawLine(pen, posTnkn8, hline3, posTnkn8, hline4);
                    g.DrawLine(pen, posTnkn9, hline3, posTnkn9, hline4);
                    g.DrawLine(pen, posTnkn10, hline3, posTnkn10, hline4);
                    g.DrawLine(pen, posTsary, hline3, posTnkn10, hline3);
                    g.DrawLine(pen, posTsary, hline4, posTnkn10, hline4);
                }


                // Advances one row pitch, so the first record sits 25 below the heading.
                hline1 = hline1 + DH;
                hline3 = hline1 - m;
                hline4 = hline3 + DH;

                String cstmid;
                String wn;
                // 1-based row number counted over the whole list, drawn in the margin left of the
                // customer number.
                g.DrawString((pos + 1).ToString().PadLeft(4), fnt2, System.Drawing.Brushes.Black, (float)(posTsary - 26), (float)(hline1));
                cstmid = string.Format(cstmidFmt, dtbl.Rows[pos]["cstmid"]);
                g.DrawString(cstmid, fnt3, System.Drawing.Brushes.Black, (float)(posTsary), (float)(hline1));
                wn = dtbl.Rows[pos]["name"].ToString();

                // POS code in the small font 8 units above the baseline and the name 2 below it,
                // so both fit in one 25-high row.
                g.DrawString(dtbl.Rows[pos]["posCode"].ToString(), fnt1, System.Drawing.Brushes.Black, (float)(posKyakuban), (float)(hline1 - 8));
                g.DrawString(wn, fnt3, System.Drawing.Brushes.Black, (float)(posKyakuban), (float)(hline1 + 2));
                // Fills the row's cells from posName up to posOth3 with white before their values
                // are drawn.
                g.FillRectangle(System.Drawing.Brushes.White, MySub.rct((float)(posName), (float)(hline3 + 2), (float)(posOth3 - posName), (float)(DH - 2)));
                // Substring(5, 5) keeps the five characters after the first five, which is the
                // month and day when the text starts with a four-digit year and a separator.
                // PadLeft(6) right-aligns it. Text shorter than ten characters would throw.
                g.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring(5, 5).PadLeft(6), fnt3, System.Drawing.Brushes.Black, (float)(posName), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posShisin), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posKaisin), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posShouhi), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["oth1"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posRyokin), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["oth2"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth1), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["oth3"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth2), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["oth4"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth3), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["gokei2"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth4), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["前月残"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posGokei), (float)(hline1));
                // An empty collection or transfer date leaves the cell blank instead of cutting a
                // substring from an empty string.
                if (dtbl.Rows[pos]["集金日"].ToString() != "")
                {
                    g.DrawString(dtbl.Rows[pos]["集金日"].ToString().Substring(5, 5).PadLeft(6), fnt3, System.Drawing.Brushes.Black, (float)(posZan1), (float)(hline1));
                }

                g.DrawString(dtbl.Rows[pos]["集金額"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posSyukin), (float)(hline1));
                if (dtbl.Rows[pos]["振替日"].ToString() != "")
                {
                    g.DrawString(dtbl.Rows[pos]["振替日"].ToString().Substring(5, 5).PadLeft(6), fnt3, System.Drawing.Brushes.Black, (float)(posSyuDt), (float)(hline1));
                }

                g.DrawString(dtbl.Rows[pos]["振替額"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posTrnsDt), (float)(hline1));
                g.DrawString(dtbl.Rows[pos]["差引残"].ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posTrns), (float)(hline1));

                String tnkn;
                // The date-range loader does not select t0 to t9 into dtbl, so in that mode the
                // checks come from dtbl4tnkn at the same index. There, any value other than "1"
                // prints 良, and for t9 anything but "1" prints 無, so a reading with no inspection
                // row still shows 良. The latest-data branch prints only for "0" or "1".
                if (rbtnKdate.Checked)
                {
                    tnkn = dtbl4tnkn.Rows[pos]["t0"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posZan2), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posZan2), (float)(hline1));
                    }

                    tnkn = dtbl4tnkn.Rows[pos]["t1"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn1), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn1), (float)(hline1));
                    }

                    tnkn = dtbl4tnkn.Rows[pos]["t2"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn2), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn2), (float)(hline1));
                    }

                    tnkn = dtbl4tnkn.Rows[pos]["t3"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn3), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn3), (float)(hline1));
                    }

                    tnkn = dtbl4tnkn.Rows[pos]["t4"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn4), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn4), (float)(hline1));
                    }

                    tnkn = dtbl4tnkn.Rows[pos]["t5"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn5), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn5), (float)(hline1));
                    }

                    tnkn = dtbl4tnkn.Rows[pos]["t6"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn6), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn6), (float)(hline1));
                    }
                    tnkn = dtbl4tnkn.Rows[pos]["t7"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn7), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn7), (float)(hline1));
                    }
                    // t8 is never drawn, so column 9 (starting at posTnkn8) stays empty and t9
                    // fills column 10.
                    tnkn = dtbl4tnkn.Rows[pos]["t9"].ToString();
                    if (tnkn == "1")
                    {
                        g.DrawString("有", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn9), (float)(hline1));
                    }
                    else
                    {
                        g.DrawString("無", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn9), (float)(hline1));
                    }
                }
                else
                {
                    tnkn = dtbl.Rows[pos]["t0"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posZan2), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posZan2), (float)(hline1));
                    }

                    tnkn = dtbl.Rows[pos]["t1"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn1), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn1), (float)(hline1));
                    }

                    tnkn = dtbl.Rows[pos]["t2"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn2), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn2), (float)(hline1));
                    }

                    tnkn = dtbl.Rows[pos]["t3"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn3), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn3), (float)(hline1));
                    }

                    tnkn = dtbl.Rows[pos]["t4"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn4), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn4), (float)(hline1));
                    }

                    tnkn = dtbl.Rows[pos]["t5"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn5), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn5), (float)(hline1));
                    }

                    tnkn = dtbl.Rows[pos]["t6"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn6), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn6), (float)(hline1));
                    }
                    tnkn = dtbl.Rows[pos]["t7"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("良", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn7), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("否", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn7), (float)(hline1));
                    }
                    tnkn = dtbl.Rows[pos]["t9"].ToString();
                    if (tnkn == "0")
                    {
                        g.DrawString("無", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn9), (float)(hline1));
                    }
                    else if (tnkn == "1")
                    {
                        g.DrawString("有", fnt2, System.Drawing.Brushes.Black, (float)(posTnkn9), (float)(hline1));
                    }
                }

                // Row box: a vertical rule at every boundary and a bottom rule; the top is the
                // previous row's bottom rule or the heading's.
                g.DrawLine(pen, posTsary, hline3, posTsary, hline4);
                g.DrawLine(pen, posKyakuban, hline3, posKyakuban, hline4);
                g.DrawLine(pen, posName, hline3, posName, hline4);
                g.DrawLine(pen, posKaisin, hline3, posKaisin, hline4);
                g.DrawLine(pen, posShisin, hline3, posShisin, hline4);
                g.DrawLine(pen, posShouhi, hline3, posShouhi, hline4);
                g.DrawLine(pen, posRyokin, hline3, posRyokin, hline4);
                g.DrawLine(pen, posOth1, hline3, posOth1, hline4);
                g.DrawLine(pen, posOth2, hline3, posOth2, hline4);
                g.DrawLine(pen, posOth3, hline3, posOth3, hline4);
                g.DrawLine(pen, posOth4, hline3, posOth4, hline4);
                g.DrawLine(pen, posGokei, hline3, posGokei, hline4);
                g.DrawLine(pen, posZan1, hline3, posZan1, hline4);
                g.DrawLine(pen, posSyukin, hline3, posSyukin, hline4);
                g.DrawLine(pen, posSyuDt, hline3, posSyuDt, hline4);
                g.DrawLine(pen, posTrnsDt, hline3, posTrnsDt, hline4);
                g.DrawLine(pen, posTrns, hline3, posTrns, hline4);
                g.DrawLine(pen, posZan2, hline3, posZan2, hline4);
                g.DrawLine(pen, posTnkn1, hline3, posTnkn1, hline4);
                g.DrawLine(pen, posTnkn2, hline3, posTnkn2, hline4);
                g.DrawLine(pen, posTnkn3, hline3, posTnkn3, hline4);
                g.DrawLine(pen, posTnkn4, hline3, posTnkn4, hline4);
                g.DrawLine(pen, posTnkn5, hline3, posTnkn5, hline4);
                g.DrawLine(pen, posTnkn6, hline3, posTnkn6, hline4);
                g.DrawLine(pen, posTnkn7, hline3, posTnkn7, hline4);
                g.DrawLine(pen, posTnkn8, hline3, posTnkn8, hline4);
                g.DrawLine(pen, posTnkn9, hline3, posTnkn9, hline4);
                g.DrawLine(pen, posTnkn10, hline3, posTnkn10, hline4);
                g.DrawLine(pen, posTsary, hline4, posTnkn10, hline4);

                // pos persists across PrintPage calls, while cnt counts rows on this page only.
                pos = pos + 1;
                cnt = cnt + 1;
                // After the last record, an extra ruled row shows the totals computed by
                // btnHyo_Click under the matching columns. The loop then ends without setting
                // HasMorePages, so printing stops.
                if (pos == dtbl.Rows.Count)
                {

                    hline1 = hline1 + DH;
                    hline3 = hline1 - m;
                    hline4 = hline3 + DH;

                    g.DrawLine(pen, posTsary, hline3, posTsary, hline4);
                    g.DrawLine(pen, posKyakuban, hline3, posKyakuban, hline4);
                    g.DrawLine(pen, posName, hline3, posName, hline4);
                    g.DrawLine(pen, posKaisin, hline3, posKaisin, hline4);
                    g.DrawLine(pen, posShisin, hline3, posShisin, hline4);
                    g.DrawLine(pen, posShouhi, hline3, posShouhi, hline4);
                    g.DrawLine(pen, posRyokin, hline3, posRyokin, hline4);
                    g.DrawLine(pen, posOth1, hline3, posOth1, hline4);
                    g.DrawLine(pen, posOth2, hline3, posOth2, hline4);
                    g.DrawLine(pen, posOth3, hline3, posOth3, hline4);
                    g.DrawLine(pen, posOth4, hline3, posOth4, hline4);
                    g.DrawLine(pen, posGokei, hline3, posGokei, hline4);
                    g.DrawLine(pen, posZan1, hline3, posZan1, hline4);
                    g.DrawLine(pen, posSyukin, hline3, posSyukin, hline4);
                    g.DrawLine(pen, posSyuDt, hline3, posSyuDt, hline4);
                    g.DrawLine(pen, posTrnsDt, hline3, posTrnsDt, hline4);
                    g.DrawLine(pen, posTrns, hline3, posTrns, hline4);
                    g.DrawLine(pen, posZan2, hline3, posZan2, hline4);
                    g.DrawLine(pen, posTnkn1, hline3, posTnkn1, hline4);
                    g.DrawLine(pen, posTnkn2, hline3, posTnkn2, hline4);
                    g.DrawLine(pen, posTnkn3, hline3, posTnkn3, hline4);
                    g.DrawLine(pen, posTnkn4, hline3, posTnkn4, hline4);
                    g.DrawLine(pen, posTnkn5, hline3, posTnkn5, hline4);
                    g.DrawLine(pen, posTnkn6, hline3, posTnkn6, hline4);
                    g.DrawLine(pen, posTnkn7, hline3, posTnkn7, hline4);
                    g.DrawLine(pen, posTnkn8, hline3, posTnkn8, hline4);
                    g.DrawLine(pen, posTnkn9, hline3, posTnkn9, hline4);
                    g.DrawLine(pen, posTnkn10, hline3, posTnkn10, hline4);
                    g.DrawLine(pen, posTsary, hline4, posTnkn10, hline4);
                    g.DrawString(syohiSum.ToString("F1").PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posKaisin), (float)(hline1));
                    g.DrawString(ryokinSum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posShouhi), (float)(hline1));
                    g.DrawString(oth1Sum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posRyokin), (float)(hline1));
                    g.DrawString(oth2Sum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth1), (float)(hline1));
                    g.DrawString(oth3Sum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth2), (float)(hline1));
                    g.DrawString(oth4Sum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth3), (float)(hline1));
                    g.DrawString(gokeiSum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posOth4), (float)(hline1));
                    g.DrawString(zanSum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posGokei), (float)(hline1));
                    g.DrawString(colSum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posSyukin), (float)(hline1));
                    g.DrawString(trnsSum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posTrnsDt), (float)(hline1));
                    g.DrawString(zan2Sum.ToString().PadLeft(7), fnt3, System.Drawing.Brushes.Black, (float)(posTrns), (float)(hline1));
                    break;
                }

                // Page full: redraws the bottom rule and asks for another page only while rows
                // remain below endPos. Example: 60 rows and no range give pages of 25, 25, then 10
                // plus totals.
                if (cnt == line4page)
                {
                    g.DrawLine(pen, posTsary, hline4, posTnkn10, hline4);
                    hline1 = hline2;
                    e.HasMorePages = pos < endPos;
                    break;
                }
            }
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            pen.Dispose();
            // The fonts and pen are created on every page call, so they are released before
            // returning.
            fnt3.Dispose();
            fnt2.Dispose();
            fnt1.Dispose();
        }

        /// <summary>
        /// Returns true for an empty string or any text long.TryParse accepts, such as digits with
        /// an optional sign and surrounding white space. Empty passes so the optional range boxes
        /// may stay blank; the loaders check the required pair separately. The text is placed into
        /// SQL as typed, so this is the only check on what reaches the range clause.
        /// </summary>
        private static bool isNumber(string value)
        {
            long n;
            return value == "" || long.TryParse(value, out n);
        }

        /// <summary>
        /// Loader for date-range mode. It selects every reading whose date falls between the two
        /// pickers, for customers in the typed ranges and the chosen group whose syugoflag is 0. It
        /// fills dtbl with readings and charges and dtbl4tnkn with the matching inspection rows. It
        /// returns false after showing a message when the input is bad or nothing matches.
        /// </summary>
        private bool billprncommon4kdate()
        {
            string strwhereKyaku = "";
            String cstm1 = textBox1.Text.Trim();
            String cstm2 = textBox2.Text.Trim();
            String cstm3 = textBox3.Text.Trim();
            String cstm4 = textBox4.Text.Trim();
            String cstm5 = textBox5.Text.Trim();
            String cstm6 = textBox6.Text.Trim();

            // The first range is required. The second and third are used only when both of their
            // ends are filled, so a half-filled pair is ignored.
            if ((cstm1 == "") || (cstm2 == ""))
            {
                System.Windows.Forms.MessageBox.Show("顧客範囲を指定してください");
                return false;
            }
            if (!isNumber(cstm1) || !isNumber(cstm2) || !isNumber(cstm3) || !isNumber(cstm4) || !isNumber(cstm5) || !isNumber(cstm6))
            {
                System.Windows.Forms.MessageBox.Show("顧客範囲を指定してください");
                return false;
            }

            String strComboGrp = "";
            // Index 0 is "ALL", added in FormBill_Load, so only a specific group adds a condition;
            // the group text goes into the SQL unquoted.
            if (comboBoxGrp.SelectedIndex > 0)
            {
                strComboGrp = " and c.grp=" + comboBoxGrp.Text;
            }

            // The ranges are OR-ed inside one parenthesised AND term. Example: 1–100 and 500–600
            // give and ((d.cstmid between 1 and 100) or (d.cstmid between 500 and 600)).
            strwhereKyaku = string.Format(" and (( d.cstmid between {0} and {1}) ", cstm1,cstm2);
            if ((cstm3 != "") && (cstm4 != ""))
            {
                strwhereKyaku += string.Format(" or ( d.cstmid between  {0} and {1})", cstm3, cstm4);
            }
            if ((cstm5 != "") && (cstm6 != ""))
            {
                strwhereKyaku += string.Format(" or ( d.cstmid between  {0} and {1})", cstm5, cstm6);
            }
            strwhereKyaku += ") " + strAuto;

            // The reading date is the final sort key, so a customer's readings appear in date
            // order. The clause ends with a semicolon and is appended last in both queries.
            String strorderby = " order by d.cstmid ,d.検針日;";
            if (radioButton2.Checked)
            {
                strorderby = " order by c.posCode, d.cstmid, d.検針日;";
            }
            if (radioButton3.Checked)
            {
                strorderby = " order by c.kensinjun, d.検針日;";
            }

            // Both ends of the date condition come from the picker texts passed through
            // DbFunc.dbdate.
            string tmpTime = DbFunc.dbdate(dateTimePicker1.Text);
            string tmp2Time = DbFunc.dbdate(dateTimePicker2.Text);

            // Unlike billprncommon, gokei here is the charges plus the previous balance without
            // subtracting payments, and kurikosi and t0 to t9 are not selected. The bill buttons,
            // whose printers need those columns, are disabled in this mode by
            // rbtnKdate_CheckedChanged.
            string strSQL = string.Format("select " +
                                 "	    c.cstmid" +
                                 "	    ,c.name" +
                                 "      ,c.bomb" +
                                 "	    ,c.koza" +
                                 "     ,c.no_zan" +
                                 "     ,c.posCode\t\t\t" +
                                 "	    ,d.検針日" +
                                 "	    ,d.指針" +
                                 "	    ,d.消費量" +
                                 "	    ,d.料金" +
                                 "	    ,d.oth1" +
                                 "	    ,d.oth2" +
                                 "	    ,d.oth3" +
                                 "	    ,d.oth4" +
                                 "	    ,d.前月残" +
                                 "	    ,d.料金 + d.oth1 + d.oth2 + d.oth3 + d.oth4 + d.前月残 as gokei" +
                                 "	    ,d.料金 + d.oth1 + d.oth2 + d.oth3 + d.oth4 as gokei2" +
                                 "	    ,d.集金日" +
                                 "	    ,d.集金額" +
                                 "	    ,d.振替日" +
                                 "	    ,d.振替額" +
                                 "	    ,d.差引残 " +
                                 "      ,d.切指針" +
                                 "	    ,d.期間" +
                                 "	    ,d.前指針" +
                                 "	    ,d.前検針日" +
                                 "	    ,d.請求発行済" +
                                 "	    ,d.領収発行済" +
                                 "	    ,d.振替済日" +
                                 "	    ,d.振替済額" +
                                 "	    ,d.chng" +
                                 "	    ,d.交換日" +
                                 "	    ,d.前検針日4chng" +
                                 "	    ,d.旧前指針" +
                                 "	    ,d.旧指針" +
                                 "	    ,d.新指針" +
                                 "	    ,d.旧消費量		" +
                                 "	    ,o.oitem1,o.oitem2,o.oitem3,o.oitem4 " +
                                 "from data d , cstminfo c, otheritem o " +
                                 "where " +
                                 "c.syugoflag=0 and c.cstmid=d.cstmid and c.cstmid=o.cstmid " +
                                 "and  ( d.検針日 between {0} and {1}) " +
                                 "                   {2} {3}\n",tmpTime, tmp2Time, strwhereKyaku, strComboGrp);

            strSQL += strorderby;

            // DbFunc.createAdapter prepares DbFunc.adpt for the query, and Fill loads a new table,
            // so tables from an earlier run are replaced, not merged.
            DbFunc.createAdapter(strSQL);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            // With no rows, the method returns before the inspection query, leaving dtbl4tnkn as
            // the previous run left it; callers return at once on false.
            if ((dtbl.Rows.Count == 0))
            {
                System.Windows.Forms.MessageBox.Show("\n\n該当するデータがありませんでした\n\n");
                return false;
            }

            // Inspection query with the same joins, filters and sort. tenken is LEFT JOINed on
            // customer and reading date, so a reading without a matching inspection still yields a
            // row, with nulls in the t.* columns.
            string strSQL2 = string.Format(
            "select \r\n" +
            "d.cstmid , t.* from ((data as d inner join cstminfo as c on c.cstmid=d.cstmid) inner join otheritem as o on o.cstmid=c.cstmid) \r\n" +
            "left join tenken as t ON (\r\n" +
            "d.cstmid=t.cstmid\r\n" +
            "and d.検針日=t.tdate) where c.syugoflag=0\r\n" +
            "and d.検針日 between {0} and {1}\r\n {2} {3} {4}",tmpTime, tmp2Time, strwhereKyaku, strComboGrp, strorderby);

            DbFunc.createAdapter(strSQL2);
            dtbl4tnkn = new DataTable();
            DbFunc.adpt.Fill(dtbl4tnkn);
            return true;

        }


        /// <summary>
        /// Loader for latest-data mode, used by the list, the CSV and all bill printers. For each
        /// customer in range, it selects the data and tenken rows flagged lastflag=1. Bills are
        /// limited to rows still owing money, while the list and CSV (hyo true) take all. It also
        /// rebuilds ranks when the breakdown box is on and sets the staff texts.
        /// </summary>
        private bool billprncommon()
        {

            // A new dictionary on every call, so ranks from an earlier range do not remain.
            ranks = new Dictionary<string, string>();
            String strwhereKyaku = "";
            String cstm1 = textBox1.Text.Trim();
            String cstm2 = textBox2.Text.Trim();
            String cstm3 = textBox3.Text.Trim();
            String cstm4 = textBox4.Text.Trim();
            String cstm5 = textBox5.Text.Trim();
            String cstm6 = textBox6.Text.Trim();

            if ((cstm1 == "") || (cstm2 == ""))
            {
                System.Windows.Forms.MessageBox.Show("顧客範囲を指定してください");
                return false;
            }
            if (!isNumber(cstm1) || !isNumber(cstm2) || !isNumber(cstm3) || !isNumber(cstm4) || !isNumber(cstm5) || !isNumber(cstm6))
            {
                System.Windows.Forms.MessageBox.Show("顧客範囲を指定してください");
                return false;
            }
            String strComboGrp = "";
            if (comboBoxGrp.SelectedIndex > 0)
            {
                strComboGrp = " and c.grp=" + comboBoxGrp.Text;
            }
            // Ranks are loaded for each range that is actually used, and keyed like the printers'
            // lookups.
            if (checkBoxKihonJuryo.Checked)
            {
                confRanks(cstm1, cstm2);
            }
            // Same range clause as the date-range loader: the required first pair, then the
            // optional pairs OR-ed in only when both ends are filled.
            strwhereKyaku = string.Format(" and (( d.cstmid between {0} and {1}) ",cstm1, cstm2);
            if ((cstm3 != "") && (cstm4 != ""))
            {
                strwhereKyaku += string.Format(" or ( d.cstmid between  {0} and {1})", cstm3, cstm4);
                if (checkBoxKihonJuryo.Checked)
                {
                    confRanks(cstm3, cstm4);
                }
            }
            if ((cstm5 != "") && (cstm6 != ""))
            {
                strwhereKyaku += string.Format(" or ( d.cstmid between  {0} and {1})", cstm5, cstm6);
                if (checkBoxKihonJuryo.Checked)
                {
                    confRanks(cstm5, cstm6);
                }
            }
            strwhereKyaku += ") ";

            // Both headings start as the bare 保安点検 text and gain the staff name only when one is
            // picked. tantoLocal is left unchanged when none is picked.
            tantoLocal2 = "保安点検　";
            tantoLocal3 = "保安点検　";
            if (comboBox1.SelectedIndex != -1)
            {
                tantoLocal = "担当者:" + comboBox1.Text;
                tantoLocal2 = "保安点検　" + comboBox1.Text;
                tantoLocal3 = "保安点検　" + comboBox1.Text;
            }

            // Default bill filter: a positive balance with no collection and no transfer recorded.
            // If set\tkngs.txt exists, only the positive balance is required. Example: a row with
            // 差引残 5000 and 集金額 2000 is billed only when that file exists.
            string sSQL = "and d.差引残>0 and d.集金額=0 and d.振替額=0";
            if (File.Exists(ConfOpt.workdir+"\\set\\tkngs.txt"))
            {
                sSQL = "and d.差引残>0 ";
            }

            // The default sort ends with a semicolon and the others do not; either way it is the
            // last text of both queries.
            String strorderby = " order by d.cstmid;";
            if (radioButton2.Checked)
            {
                strorderby = " order by c.posCode, d.cstmid ";
            }
            if (radioButton3.Checked)
            {
                strorderby = " order by c.kensinjun ";
            }
            // Placed after the file check, so the list and CSV have no balance filter whatever the
            // setting.
            if (hyo) sSQL = "";
            string tSQL = strAuto;

            // Inner joins on all four tables leave out a customer who lacks a latest tenken row or
            // an otheritem row. kurikosi = 前月残 − 集金額 − 振替額, gokei = the five charges + kurikosi,
            // and gokei2 = the five charges alone. Example: 料金 3000, extras 0, 前月残 2000 and 集金額
            // 2000 give kurikosi 0, gokei 3000 and gokei2 3000.
            string strSQL = string.Format(
            "select " +
            "			c.cstmid" +
            "			,c.name" +
            "                        ,c.bomb" +
            "			,c.koza" +
            "			,c.no_zan" +
            "			,c.posCode" +
            "			,c.jzip" +
            "			,c.addr12" +
            "			,c.addr3" +
            "			,o.oitem1" +
            "			,o.oitem2" +
            "			,o.oitem3" +
            "			,o.oitem4" +
            "		    ,d.検針日" +
            "		    ,d.指針" +
            "		    ,d.消費量" +
            "		    ,d.料金" +
            "		    ,d.oth1" +
            "		    ,d.oth2" +
            "		    ,d.oth3" +
            "		    ,d.oth4" +
            "		    ,d.前月残" +
            "                    ,d.前月残 - d.集金額 - d.振替額 as kurikosi" +
            "                    ,d.料金 + d.oth1 + d.oth2 + d.oth3 + d.oth4 + d.前月残  - d.集金額 - d.振替額 as gokei" +
            "		    ,d.料金 + d.oth1 + d.oth2 + d.oth3 + d.oth4 as gokei2" +
            "		    ,d.集金日" +
            "		    ,d.集金額" +
            "		    ,d.振替日" +
            "		    ,d.振替額" +
            "		    ,d.差引残 " +
            "                    ,d.切指針" +
            "		    ,d.期間" +
            "		    ,d.前指針" +
            "		    ,d.前検針日" +
            "		    ,d.請求発行済" +
            "		    ,d.領収発行済" +
            "		    ,d.振替済日" +
            "		    ,d.振替済額" +
            "		    ,d.chng" +
            "		    ,d.交換日" +
            "		    ,d.前検針日4chng" +
            "		    ,d.旧前指針" +
            "		    ,d.旧指針" +
            "		    ,d.新指針" +
            "		    ,d.旧消費量" +
            "		    ,t.t0" +
            "		    ,t.t1" +
            "		    ,t.t2" +
            "		    ,t.t3" +
            "		    ,t.t4" +
            "		    ,t.t5" +
            "		    ,t.t6" +
            "		    ,t.t7" +
            "		    ,t.t8" +
            "		    ,t.t9" +
            "		    from data d, cstminfo c, tenken t,otheritem o" +
            "		    where d.lastflag=1 {0} " +
            "                   and c.syugoflag=0\r\n" +
            "                   and c.cstmid=d.cstmid\r\n" +
            "		    and t.cstmid=d.cstmid\r\n" +
            "                   and c.cstmid=o.cstmid\r\n" +
            "		    and t.lastflag=1 ", sSQL);

            // Assembles the query in order: fixed part, strAuto, customer ranges, group, then
            // sort.
            strSQL = strSQL + tSQL + strwhereKyaku + strComboGrp + strorderby;

            DbFunc.createAdapter(strSQL);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);


            // dtbl と同じ行を同じ順に (行番号で dtbl と組む)
            string strSQL2 = "select d.cstmid , t.* " + strSQL.Substring(strSQL.IndexOf("from data d"));

            // The inspection query reuses all text from the first "from data d" onward, so it has
            // exactly the joins, filters and sort that produced dtbl.
            DbFunc.createAdapter(strSQL2);
            dtbl4tnkn = new DataTable();
            DbFunc.adpt.Fill(dtbl4tnkn);

            // The row count is checked after both fills, so dtbl4tnkn is always refreshed, even
            // when nothing matched.
            if ((dtbl.Rows.Count == 0))
            {
                System.Windows.Forms.MessageBox.Show("\n\n該当するデータがありませんでした\n\n");
                return false;
            }
            return true;

        }

        /// <summary>
        /// Saves the breakdown box (1 or 0) and the sort choice (0 customer number, 1 POS code, 2
        /// route order) through ConfOpt, then closes; FormBill_Load restores them next time.
        /// Closing the form by other means skips the save.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            if (checkBoxKihonJuryo.Checked)
            {
                ConfOpt.saveKihonJuryo(0, 1);
            }
            else
            {
                ConfOpt.saveKihonJuryo(0, 0);
            }

            if (radioButton1.Checked)
            {
                ConfOpt.saveOrderByPos(0);
            }
            else if (radioButton2.Checked)
            {
                ConfOpt.saveOrderByPos(1);
            }
            else
            {
                ConfOpt.saveOrderByPos(2);
            }

            Close();
        }

        /// <summary>
        /// Reads the rank of each customer numbered from startstring to endstring, skipping numbers
        /// 0 and below, into ranks, using the shared DbFunc.cmd and DbFunc.reader. The key is the
        /// id parsed as int and formatted with cstmidFmt. It matches the printers'
        /// string.Format(cstmidFmt, row value) whenever both render the same text, and a repeated
        /// id overwrites the earlier entry.
        /// </summary>
        private void confRanks(string startstring, string endstring)
        {
            DbFunc.cmd.CommandText = string.Format("select cstmid,rank from cstminfo where cstmid>0 and cstmid between {0} and {1}",
                                                    startstring, endstring);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                ranks[string.Format(cstmidFmt,int.Parse(DbFunc.reader[0].ToString()))] = DbFunc.reader[1].ToString();
            }
            DbFunc.reader.Close();
        }

        /// <summary>
        /// Portrait four-part bill: two customers per page, each with a receipt on the left and a
        /// bill on the right.
        /// </summary>
        private void btnBill4_Click(object sender, System.EventArgs e)
        {
            int prtDlgWidth = 1000;
            double prtDlgZoom = 0.75;
            hyo = false;
            pos = 0;
            // Bounds for the preview, which starts at the first row and stops after 1000 rows.
            endPos = 1000;
            if (!this.billprncommon())
                return;
            // Set after loading. The PrintPage handler fills two slots per page regardless; this
            // value only maps page numbers to rows.
            line4page = 2;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument4;
            prtDlg.Width = prtDlgWidth;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = prtDlgZoom;
            prtDlg.AutoClose = true;
            printDocument4.DefaultPageSettings.Landscape = false;

            prtDlg.ShowDialog();
            bool okpushed = prtDlg.mOK;
            if (okpushed)
            {
                // With omission on, the page range is ignored and all rows print. Skipped transfer
                // customers take no slot, so a page no longer holds exactly two rows, and page n
                // would not start at row 2 × (n − 1).
                if (!checkBoxOmitBill.Checked)
                {
                    fromPage = prtDlg.FromPage;
                    toPage = prtDlg.ToPage;
                    // Example without omission: pages 3 to 5 give pos 4 and endPos 10, so rows 4
                    // to 9 print.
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
                    else
                    {
                        endPos = 10000;
                    }
                }
                else
                {
                    pos = 0;
                    endPos = 10000;
                }
                printDocument4.Print();
            }
            prtDlg.Dispose();
        }

        /// <summary>
        /// Same flow as btnBill4_Click, but landscape and drawn by printDocument4a_PrintPage.
        /// </summary>
        private void btnBill4a_Click(object sender, EventArgs e)
        {
            int prtDlgWidth = 1000;
            double prtDlgZoom = 0.75;
            hyo = false;
            pos = 0;
            endPos = 1000;

            if (!this.billprncommon()) return;

            line4page = 2;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument4a;
            prtDlg.Width = prtDlgWidth;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = prtDlgZoom;
            prtDlg.AutoClose = true;
            printDocument4a.DefaultPageSettings.Landscape = true;
            prtDlg.ShowDialog();

            bool okpushed = prtDlg.mOK;
            if (okpushed)
            {
                if (!checkBoxOmitBill.Checked)
                {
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
                    else
                    {
                        endPos = 10000;
                    }
                }
                else
                {
                    pos = 0;
                    endPos = 10000;
                }
                printDocument4a.Print();
            }
            prtDlg.Dispose();
        }

        /// <summary>
        /// Draws one landscape page with two customers, the second 400 units lower. On the left, a
        /// transfer customer gets a receipt for a completed transfer, when one is recorded; other
        /// customers get a receipt form with readings, charges, blank payment lines and an optional
        /// tariff breakdown. On the right, from x = partSep, comes the bill with readings, charges,
        /// the scheduled transfer date and inspection results. When omission is on and the bill was
        /// already issued, a payment slip replaces the bill.
        /// </summary>
        private void printDocument4a_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float w = 540;
            DateTime date = DateTime.Now;
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black);

            Font fnt1 = new System.Drawing.Font("ＭＳ ゴシック", 8f);
            Font fnt2 = new System.Drawing.Font("ＭＳ ゴシック", 9f);
            Font fnt3 = new System.Drawing.Font("ＭＳ ゴシック", 10f);
            Font fnt3_2 = new System.Drawing.Font("ＭＳ ゴシック", 10f);
            Font fnt4 = new System.Drawing.Font("ＭＳ ゴシック", 12f);
            Font fnt5 = new System.Drawing.Font("ＭＳ ゴシック", 13f);

            // DH is the bill's row pitch and dh the smaller step for heading lines; ddh and
            // underdh set where the grid rules start relative to the text.
            float DH = 22;
            float dh = 16;
            float ddh = 9;
            float underdh = 2;

            //単位幅計算
            int maxlen = 0;
            float wTnkn = 0;
            // Measures, in fnt2, the inspection item name with the most characters among items 1
            // to 10; that width places the result column. When lengths are equal, the first is
            // kept.
            for (int i = 1; i < 11; i++)
            {
                int len = tnknItem[i].Length;
                if (len > maxlen)
                {
                    maxlen = len;
                    wTnkn = g.MeasureString(tnknItem[i], fnt2).Width;
                }
            }

            float yTop = 0;
            float x1 = 20;
            float x2 = 20;
            float x3 = 94;
            float x4 = 94;
            float x5 = 180;
            float x6 = 280;
            float x7 = 500;

            // The receipt title is centred in the left part's width, w + 20. The bill title and
            // transfer notice are centred in the right part's w + 70, starting at w. All three are
            // then moved 40 left.
            float hTitle1 = (w + 20 - g.MeasureString("領　収　証", fnt5).Width) / 2;
            float hTitle2 = w + (w + 70 - g.MeasureString("ガス検針票・請求書", fnt5).Width) / 2;
            float hTitle3 = w + (w + 70 - g.MeasureString("(口座振替のお知らせ)", fnt2).Width) / 2;

            float maxhYago = 0;
            for (int j = 2; j <= 5; j++)
            {
                float len = g.MeasureString(ConfOpt.yago[j], fnt1).Width;
                if (len > maxhYago)
                {
                    maxhYago = len;
                }
            }
            float hYago = w - maxhYago - 15;
            float hYago2 = hYago + (maxhYago - g.MeasureString(ConfOpt.yago[2], fnt3).Width) / 2;
            float hYago3 = hYago + (maxhYago - g.MeasureString(ConfOpt.yago[3], fnt3).Width) / 2;
            float hYago4 = hYago + (maxhYago - g.MeasureString(ConfOpt.yago[4], fnt3).Width) / 2;
            float hYago5 = hYago + (maxhYago - g.MeasureString(ConfOpt.yago[5], fnt3).Width) / 2;

            hTitle1 = hTitle1 - 40;
            hTitle2 = hTitle2 - 40;
            hTitle3 = hTitle3 - 40;
            hYago2 = hYago2 - 40;
            hYago3 = hYago3 - 40;
            hYago4 = hYago4 - 40;
            hYago5 = hYago5 - 40;

            // The right part mirrors the left at an offset of partSep = 570; each x…r is its left
            // counterpart plus that offset.
            float partSep = w + 30;
            float x1r = x1 + partSep;
            float x2r = x2 + partSep;
            float x3r = x3 + partSep;
            float x4r = x4 + partSep;
            float x5r = x5 + partSep;
            float x6r = x6 + partSep;
            float x7r = x7 + partSep;
            float hYagor2 = hYago2 + partSep;
            float hYagor3 = hYago3 + partSep;
            float hYagor4 = hYago4 + partSep;
            float hYagor5 = hYago5 + partSep;
            // Inspection results sit 10 right of the bill's charge column, with values starting
            // one longest-name width further right.
            float xTnkn = x6r + 10;
            float xTnknVal = wTnkn + xTnkn;

            int cnt = 0;
            float y = yTop;
            float y1 = y - ddh;
            float y2 = y1 + DH;
            float y0 = y;
            float x0 = 0;
            float x0r = 0;
            int nw = 10;
            int hrmax = 0;

            String tmpstr;
            String tmpstrYago;
            String cstmid;
            String wstr;

            Boolean dcng;
            String tmpZ;
            String tmpChngDate;
            String tmpOldMeter;
            String tmpNewMeter;
            String tmpW4;

            // Loops over rows from pos; y0 is the top of the current slot and is set to 400 for
            // the page's second customer.
            while (pos < dtbl.Rows.Count)
            {
                // Reset every row because the tariff breakdown moves x2 to x6 − 20.
                x2 = 20;
                if (pos >= endPos) break;

                // Per-row labels for the four extra charges, falling back to the defaults; the
                // fourth becomes 消費税 when sotoZei is 1.
                oitem1 = dtbl.Rows[pos]["oitem1"].ToString();
                if (oitem1 == "") oitem1 = oth4item[1];
                oitem2 = dtbl.Rows[pos]["oitem2"].ToString();
                if (oitem2 == "") oitem2 = oth4item[2];
                oitem3 = dtbl.Rows[pos]["oitem3"].ToString();
                if (oitem3 == "") oitem3 = oth4item[3];
                oitem4 = dtbl.Rows[pos]["oitem4"].ToString();
                if (oitem4 == "") oitem4 = oth4item[4];
                if (ConfOpt.sotoZei == 1)
                {
                    oitem4 = "消費税";
                }

                cstmid = string.Format(cstmidFmt, dtbl.Rows[pos]["cstmid"]);
                ddh = 9;
                underdh = 2;
                bool shosai4ju = false;
                // The breakdown is printed for every rank except "100". ranks must hold this
                // customer, which confRanks ensured during the same click's load.
                if (checkBoxKihonJuryo.Checked && ranks[cstmid] != "100")
                {
                    shosai4ju = true;
                }

                // Names longer than 20 characters are cut to 20.
                wstr = dtbl.Rows[pos]["name"].ToString();
                int wlen1 = (wstr.Length);
                if (wlen1 > 20)
                {
                    wstr = wstr.Substring(0, 20);
                }
                dcng = false;
                tmpZ = dtbl.Rows[pos]["前検針日"].ToString();
                tmpChngDate = "";
                tmpOldMeter = "";
                tmpNewMeter = "";
                tmpW4 = "";
                // A meter change is shown when 交換日 is set and chng is empty. The previous reading
                // date and reading then come from the pre-change fields, and a note "date メータ交換.
                // 旧x m3 = 新y m3" is centred in a 340-wide band.
                if (dtbl.Rows[pos]["交換日"].ToString() != "" && dtbl.Rows[pos]["chng"].ToString() == "")
                {
                    dcng = true;
                    tmpZ = dtbl.Rows[pos]["前検針日4chng"].ToString().Substring(5, 5);
                    tmpChngDate = dtbl.Rows[pos]["交換日"].ToString().Substring(5, 5);
                    tmpOldMeter = dtbl.Rows[pos]["旧指針"].ToString();
                    tmpNewMeter = dtbl.Rows[pos]["新指針"].ToString();
                    tmpW4 = tmpChngDate + " メータ交換. 旧" + tmpOldMeter + " m3 = 新" + tmpNewMeter + " m3";
                    x0 = (340 - g.MeasureString(tmpW4, fnt2).Width) / 2;
                }

                // koza other than "0" marks an account-transfer customer. Such customers get no
                // receipt form: they get a transfer receipt only when 振替済額 parses to more than 0,
                // and nothing on the left when omission is on and the bill was already issued.
                if (dtbl.Rows[pos]["koza"].ToString() != "0")
                {
                    if (!checkBoxOmitBill.Checked || dtbl.Rows[pos]["請求発行済"].ToString() != "1")
                    {
                        int trnsGaku = 0;
                        Int32.TryParse(dtbl.Rows[pos]["振替済額"].ToString(), out trnsGaku);
                        if (trnsGaku > 0)
                        {
                            g.DrawString("領　収　証", fnt5, System.Drawing.Brushes.Black, (float)hTitle1, (float)y);
                            y += dh;
                            g.DrawString(date.ToLongDateString(), fnt3, System.Drawing.Brushes.Black, (float)400, (float)y);
                            y += dh;
                            g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                            y += dh;
                            g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                            y += dh;
                            g.DrawString(ConfOpt.yago[2], fnt3, System.Drawing.Brushes.Black, (float)hYago2, (float)y);
                            y += dh + 2;
                            g.DrawString(ConfOpt.yago[3], fnt3, System.Drawing.Brushes.Black, (float)hYago3, (float)y);
                            y += dh + 2;
                            g.DrawString(ConfOpt.yago[4], fnt3, System.Drawing.Brushes.Black, (float)hYago4, (float)y);
                            y += dh + 2;
                            g.DrawString(ConfOpt.yago[5], fnt3, System.Drawing.Brushes.Black, (float)hYago5, (float)y);

                            // Boxes the transfer date and amount in two 32-high cells, the label
                            // area ending at hTitle1 + 60.
                            y += (dh * 3);
                            g.DrawLine(pen, hTitle1 - 45, y - 10, hTitle1 - 45, y + 54);
                            g.DrawLine(pen, hTitle1 + 60, y - 10, hTitle1 + 60, y + 54);
                            g.DrawLine(pen, hTitle1 + 160, y - 10, hTitle1 + 160, y + 54);
                            g.DrawLine(pen, hTitle1 - 45, y - 10, hTitle1 + 160, y - 10);
                            g.DrawLine(pen, hTitle1 - 45, y + 22, hTitle1 + 160, y + 22);
                            g.DrawLine(pen, hTitle1 - 45, y + 54, hTitle1 + 160, y + 54);

                            // {0,9} right-aligns the transfer date text in nine characters.
                            tmpstr = string.Format("振 替 日{0,9}", dtbl.Rows[pos]["振替済日"].ToString());
                            g.DrawString(tmpstr, fnt5, System.Drawing.Brushes.Black, (float)(hTitle1 - 30), (float)y);
                            y += dh * 2;
                            tmpstr = string.Format("振 替 額{0,9}円", trnsGaku);
                            g.DrawString(tmpstr, fnt5, System.Drawing.Brushes.Black, (float)(hTitle1 - 30), (float)y);
                            y += (dh * 3);
                            g.DrawString("上記のとおりガス料金をご指定", fnt3, System.Drawing.Brushes.Black, (float)(hTitle1 - 50), (float)y);
                            y += dh;
                            g.DrawString("の口座から振替させていただき", fnt3, System.Drawing.Brushes.Black, (float)(hTitle1 - 50), (float)y);
                            y += dh;
                            g.DrawString("ました。", fnt3, System.Drawing.Brushes.Black, (float)(hTitle1 - 50), (float)y);
                        }
                    }
                }
                else
                {
                    // Cash customer: a receipt with readings and charges, with the payment and
                    // balance lines left blank for handwriting.
                    float wline3 = 20;
                    g.DrawString("領　収　証", fnt5, System.Drawing.Brushes.Black, (float)hTitle1, (float)y);
                    y += DH;
                    y1 += DH;
                    y2 += DH;
                    g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                    // Takes the first four characters of the short date, which is the year when
                    // the culture writes it first, and leaves month and day blank.
                    g.DrawString(date.ToShortDateString().Substring(0, 4) + "年　 月　 日", fnt3, System.Drawing.Brushes.Black, (float)400, (float)(y - 18));
                    y += dh;
                    y1 += dh;
                    y2 += dh;
                    g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                    y -= dh;
                    g.DrawString(ConfOpt.yago[2], fnt3, System.Drawing.Brushes.Black, (float)hYago2, (float)y);
                    y += dh;
                    g.DrawString(ConfOpt.yago[3], fnt3, System.Drawing.Brushes.Black, (float)hYago3, (float)y);
                    y += dh;
                    g.DrawString(ConfOpt.yago[4], fnt3, System.Drawing.Brushes.Black, (float)hYago4, (float)y);
                    y += dh;
                    g.DrawString(ConfOpt.yago[5], fnt3, System.Drawing.Brushes.Black, (float)hYago5, (float)y);
                    y += 40;
                    y1 += 40;
                    y2 += 40;
                    // Twelve-row grid, 20 units per row, with rules at x2 − 5, x5 − 5, x6 and x7 −
                    // 5. Only the first top rule and the last bottom rule run out to x7, so the
                    // area right of x6 is boxed at top and bottom alone.
                    for (int i = 0; i < 12; i++)
                    {
                        y1 += wline3;
                        y2 = y1 + wline3;
                        g.DrawLine(pen, x2 - 5, y1, x2 - 5, y2);
                        g.DrawLine(pen, x5 - 5, y1, x5 - 5, y2);
                        g.DrawLine(pen, x6, y1, x6, y2);
                        g.DrawLine(pen, x7 - 5, y1, x7 - 5, y2);
                        if (i == 0)
                        {
                            g.DrawLine(pen, x2 - 5, y1, x7 - 5, y1);
                        }
                        else
                        {
                            g.DrawLine(pen, x2 - 5, y1, x6, y1);
                        }
                        if (i == 12 - 1)
                        {
                            g.DrawLine(pen, x2 - 5, y2, x7 - 5, y2);
                        }
                    }
                    // ySave keeps the first text line, so the breakdown can start beside it.
                    y -= dh;
                    float ySave = y;
                    g.DrawString("今回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring( 5, 5) + ")", fnt3, System.Drawing.Brushes.Black, (float)x3, (float)y);
                    g.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    y += wline3;
                    g.DrawString("前回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(tmpZ + ")", fnt3, System.Drawing.Brushes.Black, (float)x3, (float)y);
                    // After a meter change, the previous reading shown is the old meter's 旧前指針,
                    // not 前指針.
                    if (dcng)
                    {
                        g.DrawString(dtbl.Rows[pos]["旧前指針"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["前指針"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    }
                    y += wline3;
                    g.DrawString("消 費 量(", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(" " + dtbl.Rows[pos]["期間"].ToString() + "日)", fnt3, System.Drawing.Brushes.Black, (float)x4, (float)y);
                    g.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    y += wline3;
                    g.DrawString("ガ ス 料 金", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    y += wline3;
                    g.DrawString(oitem1, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline3 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth1"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    y += wline3;
                    g.DrawString(oitem2, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline3 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth2"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    y += wline3;
                    g.DrawString(oitem3, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline3 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth3"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    y += wline3;
                    g.DrawString(oitem4, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline3 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth4"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    y += wline3;
                    g.DrawString("前 回 繰 越 金", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    // kurikosi is the previous balance less collection and transfer, computed by
                    // billprncommon.
                    g.DrawString(dtbl.Rows[pos]["kurikosi"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    y += wline3;
                    g.DrawString("請 求 額 合 計", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(dtbl.Rows[pos]["gokei"].ToString().PadLeft(nw), fnt4, System.Drawing.Brushes.Black, (float)x5 - 5, y - 2);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    y += wline3;
                    g.DrawString("今 回 ご 入 金", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);

                    y += wline3;
                    g.DrawString("差　引　残　高", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6 - 19, (float)y);
                    // yYokoku marks the line below the balance row, where next month's adjustment
                    // price is printed.
                    float yYokoku = y + DH;
                    if (dcng)
                    {
                        y += DH;
                        g.DrawString(tmpW4, fnt2, System.Drawing.Brushes.Black, (float)(x0 - 25), (float)y);
                    }
                    y += 5;
                    int nCnt = 0;

                    // Tariff breakdown for this customer's rank, computed from the CalcRate tables
                    // rather than read from the row.
                    if (shosai4ju)
                    {
                        // The rank is the row index into the CalcRate tables; int.Parse throws if
                        // the stored rank is not an integer.
                        int cstmidrate = int.Parse(ranks[cstmid]);
                        double good = 0;
                        double kihon = CalcRate.kihon[cstmidrate];
                        double juryo = 0;
                        double syohi = 0;
                        double tmpsyohi = 0;
                        double genryo = 0;
                        Double.TryParse(dtbl.Rows[pos]["消費量"].ToString(), out syohi);
                        // The raw-material adjustment applies only when it is enabled in
                        // configuration and the rank's tyosei_each is 0. Then genryo = consumption
                        // × tyosei_gaku; for example, 12 m3 × 10 = 120.
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            genryo = syohi * ConfOpt.tyosei_gaku;
                        }
                        tmpsyohi = syohi;
                        // Block tariff. rateAry[rank, c] is the cumulative upper bound of block c,
                        // index 0 is the starting bound, -1 marks the open last block, and
                        // tankaAry holds the price per m3; tmpsyohi is the volume not yet priced.
                        // Example with bounds 0, 5, 20, -1 and prices 500, 400, 300: 30 m3 gives 5
                        // × 500 + 15 × 400 + 10 × 300 = 11500, and 12 m3 gives 5 × 500 + 7 × 400 =
                        // 5300.
                        for (int c = 1; c < 20; c++)
                        {
                            if (CalcRate.rateAry[cstmidrate, c] == -1)
                            {
                                juryo += tmpsyohi * CalcRate.tankaAry[cstmidrate, c];
                                break;
                            }
                            else
                            {
                                good = tmpsyohi - (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]);
                                // good is the volume left after this block is filled. At zero or
                                // below, the whole remainder falls in this block and the loop
                                // ends, so volume exactly at a bound, such as 5 m3, is priced
                                // entirely in the lower block.
                                if (good > 0)
                                {
                                    juryo += (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]) * CalcRate.tankaAry[cstmidrate, c];
                                }
                                else
                                {
                                    juryo += tmpsyohi * CalcRate.tankaAry[cstmidrate, c];
                                    break;
                                }
                            }
                            tmpsyohi = good;
                        }
                        // Pre-tax gas charge: base charge plus volume charge plus adjustment.
                        double sum2 = kihon + juryo + genryo;
                        float w2 = 30;
                        float w3 = 50;
                        // With w2 = −50 and x2 moved to x6 − 20, the breakdown lines start at x2 −
                        // w2 = x6 + 30.
                        w2 = -50;
                        y = ySave - 10;
                        x2 = x6 - 20;
                        wline3 = 16;
                        y1 = y + wline3 - 2;
                        g.DrawString(string.Format("　　基本料金{0,12:F2}円", kihon), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                        nCnt += 1;
                        y1 += wline3;
                        g.DrawString(string.Format("　　従量料金{0,12:F2}円", juryo), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                        nCnt += 1;
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            y1 += wline3;
                            g.DrawString(string.Format("　原料調整費{0,12:F2}円", genryo), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                            g.DrawString(string.Format("来月の原料調整単価は{0,7:F2}円/m3 ", ConfOpt.tyosei_yokoku), fnt1, System.Drawing.Brushes.Black, (float)(x2 + 50), (float)(yYokoku));
                        }
                        // With sotoZei 0, tax acts as a multiplier: the tax line shows sum2 × (tax
                        // − 1) when tax exceeds 1, and the total is sum2 × tax. For example, sum2
                        // 2000 and tax 1.1 give 200.00 and 2200.00. With sotoZei 1, the total is
                        // sum2 untaxed.
                        if (ConfOpt.sotoZei == 0)
                        {
                            if (ConfOpt.tax > 1)
                            {
                                y1 += wline3;
                                g.DrawString(string.Format("　　　消費税{0,12:F2}円", (sum2 * (ConfOpt.tax - 1))), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                                nCnt += 1;
                            }
                            y1 += wline3;
                            g.DrawString(string.Format("　　ガス料金{0,12:F2}円", (sum2 * ConfOpt.tax)), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                        }
                        else
                        {
                            y1 += wline3;
                            g.DrawString(string.Format("　　ガス料金{0,12:F2}円", sum2), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                        }
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            y1 += (wline3 + 5);
                            g.DrawString(string.Format("原料調整単価{0,9:F2}円/m3", ConfOpt.tyosei_gaku), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                        }

                        w3 = x6 - x2 - 50;
                        y1 += wline3;
                        g.DrawString("従量料金単価", fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                        nCnt += 1;
                        tmpsyohi = syohi;
                        // Lists the price of each block up to the one holding the consumption,
                        // each as lower bound + 0.1 ～ upper bound with its price; the open last
                        // block shows no upper bound. With bounds 0, 5, 20, the first line reads
                        // 0.1～5.0.
                        for (int c = 1; c < 20; c++)
                        {
                            if (CalcRate.rateAry[cstmidrate, c] == -1)
                            {
                                y1 += wline3;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,5:F1}～     {1,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.tankaAry[cstmidrate, c])
                                        , fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                                break;
                            }
                            good = tmpsyohi - (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]);
                            if (good > 0)
                            {
                                y1 += wline3;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,5:F1}～{1,5:F1}{2,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.rateAry[cstmidrate, c]
                                        , CalcRate.tankaAry[cstmidrate, c]), fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                            }
                            else
                            {
                                y1 += wline3;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,5:F1}～{1,5:F1}{2,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.rateAry[cstmidrate, c]
                                        , CalcRate.tankaAry[cstmidrate, c]), fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                                break;
                            }
                            tmpsyohi = good;
                            // Stops once more than 13 breakdown lines have been counted.
                            if (nCnt > 13) break;
                        }
                    }
                }
                // The right part starts back at the slot's top, y0.
                x0r = x0 + partSep;
                y = y0;
                y1 = y - underdh;
                y2 = y1 + DH;
                tmpstr = "";
                tmpstrYago = "";
                // For transfer customers, the notice heading is added and the scheduled date is
                // taken from the first ten characters of trnsDate of the bank indexed by the koza
                // number.
                if (dtbl.Rows[pos]["koza"].ToString() != "0")
                {
                    tmpstr = "(口座振替のお知らせ)";
                    tmpstrYago = ConfOpt.banks[int.Parse(dtbl.Rows[pos]["koza"].ToString())].trnsDate.Substring(0, 10);
                }
                // With omission on and the bill already issued, transfer customers are skipped
                // entirely without using a slot (cnt is unchanged), and cash customers get a
                // payment slip beside their receipt instead of a bill.
                if (checkBoxOmitBill.Checked && dtbl.Rows[pos]["請求発行済"].ToString() == "1")
                {
                    if (dtbl.Rows[pos]["koza"].ToString() != "0")
                    {
                        // Skipping leaves y at the slot's top, so the next customer draws into the
                        // same slot.
                        pos++;
                        y1 = y - ddh;
                        y2 = y1 + DH;
                        y0 = y;
                        continue;
                    }
                    g.DrawString("入金伝票", fnt5, System.Drawing.Brushes.Black, (float)(hTitle2 + 50), (float)y);
                    y += DH * 2;
                    y1 += DH;
                    y2 += DH;
                    g.DrawString(date.ToShortDateString().Substring(0, 4) + "年　 月　 日", fnt3, System.Drawing.Brushes.Black, (float)620, (float)y);
                    y += DH * 2;
                    g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)(x1r), (float)y);
                    y += DH;
                    g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)(x1r), (float)y);
                    y += DH * 2;
                    g.DrawString("今 回 ご 入 金", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)(x7r - 23), (float)y);
                    g.DrawLine(pen, x2r, y + 20, x7r, y + 20);
                }
                else
                {
                    // Normal case: the bill, with the customer number, notice, printing date and
                    // name, then shop lines and a grid of readings and charges.
                    g.DrawString("ガス検針票・請求書", fnt5, System.Drawing.Brushes.Black, (float)hTitle2, (float)y);
                    y += DH;
                    y1 += DH;
                    y2 += DH;
                    g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1r, (float)y);
                    g.DrawString(tmpstr, fnt2, System.Drawing.Brushes.Black, (float)hTitle3, (float)y);
                    g.DrawString(date.ToLongDateString(), fnt3, System.Drawing.Brushes.Black, (float)(400 + partSep), (float)y - 18);
                    y += DH;
                    y1 += DH;
                    y2 += DH;
                    g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1r, (float)y);
                    // Transfer customers also get the scheduled transfer date under the name.
                    if (dtbl.Rows[pos]["koza"].ToString() != "0")
                    {
                        g.DrawString("振替予定日は " + tmpstrYago + " です。", fnt3, System.Drawing.Brushes.Black, (float)x2r + 30, (float)y + (DH) + 2.5F);
                    }
                    y -= dh;
                    g.DrawString(ConfOpt.yago[2], fnt3, System.Drawing.Brushes.Black, (float)hYagor2, (float)y);
                    y += dh;
                    g.DrawString(ConfOpt.yago[3], fnt3, System.Drawing.Brushes.Black, (float)hYagor3, (float)y);
                    y += dh;
                    g.DrawString(ConfOpt.yago[4], fnt3, System.Drawing.Brushes.Black, (float)hYagor4, (float)y);
                    y += dh;
                    g.DrawString(ConfOpt.yago[5], fnt3, System.Drawing.Brushes.Black, (float)hYagor5, (float)y);

                    // Grid rows: 10, or 9 when no_zan is "1", because the carried-over line is
                    // dropped.
                    hrmax = 10;
                    if (dtbl.Rows[pos]["no_zan"].ToString() == "1")
                    {
                        hrmax = 9;
                    }
                    y1 += 30;
                    y2 += 30;
                    for (int row = 0; row < hrmax; row++)
                    {
                        y1 += DH;
                        y2 += DH;
                        g.DrawLine(pen, x2r - 5, y1, x2r - 5, y2);
                        g.DrawLine(pen, x5r - 5, y1, x5r - 5, y2);
                        g.DrawLine(pen, x6r, y1, x6r, y2);
                        g.DrawLine(pen, x7r - 5, y1, x7r - 5, y2);
                        g.DrawLine(pen, x2r - 5, y1, x7r - 5, y1);
                    }

                    g.DrawLine(pen, x2r - 5, y2, x7r - 5, y2);
                    y += DH;
                    float ySave = y;
                    g.DrawString("今回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring(5, 5) + ")", fnt3, System.Drawing.Brushes.Black, (float)x3r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    y += DH;
                    g.DrawString("前回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["前検針日"].ToString() + ")", fnt3, System.Drawing.Brushes.Black, (float)x3r, (float)y);
                    if (dcng)
                    {
                        g.DrawString(dtbl.Rows[pos]["旧前指針"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["前指針"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    }
                    y += DH;
                    g.DrawString("消 費 量(", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString(" " + dtbl.Rows[pos]["期間"].ToString() + "日)", fnt3, System.Drawing.Brushes.Black, (float)x4r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(nw) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    y += DH;
                    g.DrawString("ガ ス 料 金", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    y += DH;
                    g.DrawString(oitem1, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH));
                    g.DrawString(dtbl.Rows[pos]["oth1"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    y += DH;
                    g.DrawString(oitem2, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH));
                    g.DrawString(dtbl.Rows[pos]["oth2"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    y += DH;
                    g.DrawString(oitem3, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH));
                    g.DrawString(dtbl.Rows[pos]["oth3"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    y += DH;
                    g.DrawString(oitem4, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH));
                    g.DrawString(dtbl.Rows[pos]["oth4"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    // no_zan "1" drops the carried-over line and totals with gokei2, the current
                    // charges only, instead of gokei.
                    if (dtbl.Rows[pos]["no_zan"].ToString() != "1")
                    {
                        y += DH;
                        g.DrawString("前 回 繰 越 金", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                        g.DrawString(dtbl.Rows[pos]["kurikosi"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                        g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    }
                    y += DH;
                    g.DrawString("請 求 額 合 計", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    if (dtbl.Rows[pos]["no_zan"].ToString() == "1")
                    {
                        g.DrawString(dtbl.Rows[pos]["gokei2"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                        g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["gokei"].ToString().PadLeft(nw), fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                        g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x6r - 19, (float)y);
                    }
                    // Inspection results start level with the first reading line, to the right of
                    // the charges.
                    y = ySave;
                    g.DrawString(tantoLocal2, fnt2, System.Drawing.Brushes.Black, (float)xTnkn, (float)y);
                    // Items 1 to 8 pair with t0 to t7: "0" prints 良, and any other value,
                    // including an empty one, prints 否.
                    for (int i = 0; i < 8; i++)
                    {
                        y += DH;
                        g.DrawString(tnknItem[i + 1], fnt1, System.Drawing.Brushes.Black, (float)xTnkn, (float)y);
                        if (dtbl.Rows[pos]["t" + i.ToString()].ToString() == "0")
                        {
                            g.DrawString("良", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                        }
                        else
                        {
                            g.DrawString("否", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                        }
                    }
                    // Item 10 pairs with t9: 無 for "0", 有 for "1", nothing otherwise; item 9 and
                    // t8 are not printed.
                    y += DH;
                    g.DrawString(tnknItem[10], fnt1, System.Drawing.Brushes.Black, (float)xTnkn, (float)y);
                    if (dtbl.Rows[pos]["t9"].ToString() == "0")
                    {
                        g.DrawString("無", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                    }
                    else if (dtbl.Rows[pos]["t9"].ToString() == "1")
                    {
                        g.DrawString("有", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                    }
                    if (dcng)
                    {
                        y += DH;
                        g.DrawString(tmpW4, fnt2, System.Drawing.Brushes.Black, (float)x0r, (float)y);
                    }
                }
                pos += 1;
                cnt += 1;
                // Last row: the loop ends with HasMorePages false, so printing stops.
                if (pos == dtbl.Rows.Count) break;
                // After two customers, another page is requested only while pos is below endPos;
                // otherwise drawing moves to the second slot 400 lower.
                if (cnt >= 2)
                {
                    y = yTop;
                    e.HasMorePages = pos < endPos;
                    break;
                }
                y = yTop + 400;
                y1 = y - ddh;
                y2 = y1 + DH;
                y0 = y;
            }
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            pen.Dispose();
            fnt5.Dispose();
            fnt2.Dispose();
            fnt3.Dispose();
            fnt3_2.Dispose();
            fnt4.Dispose();
            fnt1.Dispose();
        }

        /// <summary>
        /// Draws one portrait page with two customers, the second 584 units lower, in halves 413
        /// wide: a receipt on the left and a bill on the right. Row rules match
        /// printDocument4a_PrintPage, with different geometry. Shop lines are centred under each
        /// part, charge labels are cut to seven characters, the inspection results sit in their own
        /// ruled table, and the chosen staff name is printed under the bill.
        /// </summary>
        private void printDocument4_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            DateTime date = DateTime.Now;
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black);
            Font fnt1 = new System.Drawing.Font("ＭＳ ゴシック", 8f);
            Font fnt2 = new System.Drawing.Font("ＭＳ ゴシック", 9f);
            Font fnt3 = new System.Drawing.Font("ＭＳ ゴシック", 10f);
            Font fnt3_2 = new System.Drawing.Font("ＭＳ ゴシック", 10f);
            Font fnt4 = new System.Drawing.Font("ＭＳ ゴシック", 12f);
            Font fnt5 = new System.Drawing.Font("ＭＳ ゴシック", 13f);

            // DH is the receipt's row pitch, dh the bill's, ddh the shop-line step and underdh the
            // inspection table's row pitch; ddiff and uunderdh offset the first rules from the
            // text.
            float DH = 27;
            float dh = 18;
            float ddh = 16;
            float underdh = 15;
            float ddiff = 9;
            float uunderdh = 2;

            //単位幅計算
            int maxlen = 0;
            float wTnkn = 0;
            for (int i = 1; i < 11; i++)
            {
                int len = tnknItem[i].Length;
                if (len > maxlen)
                {
                    maxlen = len;
                    wTnkn = g.MeasureString(tnknItem[i], fnt2).Width;
                }
            }
            float yTop = 0;
            float x1 = 32;
            float x2 = 32;
            float x3 = 94;
            float x4 = 94;
            float x5 = 147;
            float x6 = 223;
            float x7 = 299;
            // Centres titles and shop lines within a 413-wide half: hTitle1 and the shop lines in
            // the left half, hTitle2 and hTitle3 in the right. All are then moved 40 left.
            float hTitle1 = (413 - g.MeasureString("領　収　証", fnt5).Width) / 2;
            float hTitle2 = 413 + (413 - g.MeasureString("ガス検針票・請求書", fnt5).Width) / 2;
            float hTitle3 = 413 + (413 - g.MeasureString("(口座振替のお知らせ)", fnt2).Width) / 2;
            float hYago1 = (413 - g.MeasureString(ConfOpt.yago[1], fnt1).Width) / 2;
            float hYago2 = (413 - g.MeasureString(ConfOpt.yago[2], fnt5).Width) / 2;
            float hYago3 = (413 - g.MeasureString(ConfOpt.yago[3], fnt3).Width) / 2;
            float hYago4 = (413 - g.MeasureString(ConfOpt.yago[4], fnt3).Width) / 2;
            float hYago5 = (413 - g.MeasureString(ConfOpt.yago[5], fnt3).Width) / 2;
            float hTorisaraiJiji;
            hTorisaraiJiji = 0;
            if (tantoLocal != "担当者:")
            {
                hTorisaraiJiji = (413 - g.MeasureString(tantoLocal, fnt2).Width) / 2;
            }

            hTitle1 = hTitle1 - 40;
            hTitle2 = hTitle2 - 40;
            hTitle3 = hTitle3 - 40;
            hYago1 = hYago1 - 40;
            hYago2 = hYago2 - 40;
            hYago3 = hYago3 - 40;
            hYago4 = hYago4 - 40;
            hYago5 = hYago5 - 40;
            hTorisaraiJiji = hTorisaraiJiji - 40;

            float w0 = 413;
            float x1r = x1 + w0;
            float x2r = x2 + w0;
            float x3r = x3 + w0;
            float x4r = x4 + w0;
            float x5r = x5 + w0;
            float x6r = x6 + w0;
            float x7r = x7 + w0;
            float hTorisaraiJijir = hTorisaraiJiji + w0;
            float hYago1r = hYago1 + w0;
            float hYago2r = hYago2 + w0;
            float hYago3r = hYago3 + w0;
            float hYago4r = hYago4 + w0;
            float hYago5r = hYago5 + w0;
            // The inspection table is centred in the right half by the longest item name, then
            // moved 45 left together with its right edge, which ends at 675.
            float xTnkn = (413 - wTnkn) / 2 + 413;
            float xTnknVal = wTnkn + xTnkn;
            float xTnknEnd = 720;
            xTnkn -= 45;
            xTnknVal -= 45;
            xTnknEnd -= 45;
            int cnt = 0;
            float y = yTop;
            float y1 = y - ddiff;
            float y2 = y1 + DH;
            float y0 = y;
            float x0 = 0;
            float x0r = 0;
            String tmpstr;
            String tmpstrYago;
            Boolean dcng;
            String tmpZ;
            String tmpChngDate;
            String tmpOldMeter;
            String tmpNewMeter;
            String tmpW4;
            String cstmid;
            int wlen1;
            String wstr;
            int hrmax;
            while (pos < dtbl.Rows.Count)
            {
                if (pos >= endPos) break;

                oitem1 = dtbl.Rows[pos]["oitem1"].ToString();
                if (oitem1 == "") oitem1 = oth4item[1];
                oitem2 = dtbl.Rows[pos]["oitem2"].ToString();
                if (oitem2 == "") oitem2 = oth4item[2];
                oitem3 = dtbl.Rows[pos]["oitem3"].ToString();
                if (oitem3 == "") oitem3 = oth4item[3];
                oitem4 = dtbl.Rows[pos]["oitem4"].ToString();
                if (oitem4 == "") oitem4 = oth4item[4];
                if (ConfOpt.sotoZei == 1)
                {
                    oitem4 = "消費税";
                }
                // Labels longer than seven characters are cut to seven to fit the narrow label
                // column.
                if (oitem1.Length > 7)
                    oitem1 = oitem1.Substring(0, 7);
                if (oitem2.Length > 7)
                    oitem2 = oitem2.Substring(0, 7);
                if (oitem3.Length > 7)
                    oitem3 = oitem3.Substring(0, 7);
                if (oitem4.Length > 7)
                    oitem4 = oitem4.Substring(0, 7);
                cstmid = string.Format(cstmidFmt, dtbl.Rows[pos]["cstmid"]);

                // Positions and steps are reassigned for every row, so nothing set while drawing
                // one customer carries into the next.
                x1 = 32;
                x2 = 32;
                x3 = 94;
                x4 = 94;
                x5 = 147;
                x6 = 223;
                x7 = 304;
                w0 = 413;
                x1r = x1 + w0;
                x2r = x2 + w0;
                x5r = x5 + w0;
                x6r = x6 + w0;
                x7r = x7 + w0;
                x3r = x3 + w0;
                x4r = x4 + w0;
                hTorisaraiJijir = hTorisaraiJiji + w0;
                DH = 27;
                dh = 18;
                ddh = 16;
                underdh = 15;
                ddiff = 9;
                uunderdh = 2;

                bool shosai4ju = false;
                if (checkBoxKihonJuryo.Checked && ranks[cstmid] != "100")
                {
                    shosai4ju = true;
                }

                wstr = dtbl.Rows[pos]["name"].ToString();
                wlen1 = wstr.Length;
                if (wlen1 > 20)
                {
                    wstr = wstr.Substring(0, 20);
                }
                dcng = false;
                tmpZ = dtbl.Rows[pos]["前検針日"].ToString();
                tmpChngDate = "";
                tmpOldMeter = "";
                tmpNewMeter = "";
                tmpW4 = "";
                if (dtbl.Rows[pos]["交換日"].ToString() != "" && dtbl.Rows[pos]["chng"].ToString() == "")
                {
                    dcng = true;
                    tmpZ = dtbl.Rows[pos]["前検針日4chng"].ToString().Substring(5, 5);
                    tmpChngDate = dtbl.Rows[pos]["交換日"].ToString().Substring(5, 5);
                    tmpOldMeter = dtbl.Rows[pos]["旧指針"].ToString();
                    tmpNewMeter = dtbl.Rows[pos]["新指針"].ToString();
                    tmpW4 = tmpChngDate + " メータ交換. 旧" + tmpOldMeter + " m3 = 新" + tmpNewMeter + " m3";
                    x0 = (340 - g.MeasureString(tmpW4, fnt2).Width) / 2;
                }

                // Transfer customer: only a completed-transfer receipt when 振替済額 exceeds 0,
                // followed by all five shop lines; otherwise the left part stays empty.
                if (dtbl.Rows[pos]["koza"].ToString() != "0")
                {
                    if (!checkBoxOmitBill.Checked || dtbl.Rows[pos]["請求発行済"].ToString() != "1")
                    {
                        int trnsGaku = 0;
                        Int32.TryParse(dtbl.Rows[pos]["振替済額"].ToString(), out trnsGaku);
                        if (trnsGaku > 0)
                        {
                            g.DrawString("領　収　証", fnt5, System.Drawing.Brushes.Black, (float)hTitle1, (float)y);
                            y += (ddh * 3);
                            g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                            g.DrawString(date.ToLongDateString(), fnt3, System.Drawing.Brushes.Black, 200, (float)y);
                            y += ddh;
                            g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                            y += (ddh * 5);
                            g.DrawLine(pen, hTitle1 - 45, y - 10, hTitle1 - 45, y + 54);
                            g.DrawLine(pen, hTitle1 + 60, y - 10, hTitle1 + 60, y + 54);
                            g.DrawLine(pen, hTitle1 + 160, y - 10, hTitle1 + 160, y + 54);
                            g.DrawLine(pen, hTitle1 - 45, y - 10, hTitle1 + 160, y - 10);
                            g.DrawLine(pen, hTitle1 - 45, y + 22, hTitle1 + 160, y + 22);
                            g.DrawLine(pen, hTitle1 - 45, y + 54, hTitle1 + 160, y + 54);

                            tmpstr = string.Format("振 替 日{0,9}", dtbl.Rows[pos]["振替済日"].ToString());
                            g.DrawString(tmpstr, fnt5, System.Drawing.Brushes.Black, hTitle1 - 30, y);
                            y += ddh * 2;
                            tmpstr = string.Format("振 替 額{0,9}円", trnsGaku);
                            g.DrawString(tmpstr, fnt5, System.Drawing.Brushes.Black, hTitle1 - 30, y);
                            y += (ddh * 5);
                            g.DrawString("上記のとおりガス料金をご指定", fnt3, System.Drawing.Brushes.Black, hTitle1 - 50, y);
                            y += ddh;
                            g.DrawString("の口座から振替させていただき", fnt3, System.Drawing.Brushes.Black, hTitle1 - 50, y);
                            y += ddh;
                            g.DrawString("ました。", fnt3, System.Drawing.Brushes.Black, hTitle1 - 50, y);

                            y += (DH * 3);
                            g.DrawString(ConfOpt.yago[1], fnt1, System.Drawing.Brushes.Black, (float)hYago1, (float)y);
                            y += ddh + 2;
                            g.DrawString(ConfOpt.yago[2], fnt5, System.Drawing.Brushes.Black, (float)hYago2, (float)y - 2);
                            y += ddh + 2;
                            g.DrawString(ConfOpt.yago[3], fnt3, System.Drawing.Brushes.Black, (float)hYago3, (float)y);
                            y += ddh + 2;
                            g.DrawString(ConfOpt.yago[4], fnt3, System.Drawing.Brushes.Black, (float)hYago4, (float)y);
                            y += ddh + 2;
                            g.DrawString(ConfOpt.yago[5], fnt3, System.Drawing.Brushes.Black, (float)hYago5, (float)y);
                        }
                    }
                }
                else
                {
                    // Receipt grid of 11 rows, 27 high, or 18 high when the breakdown must fit
                    // below the shop lines.
                    float wline2 = 27;
                    if (shosai4ju)
                    {
                        wline2 = 18;
                    }
                    g.DrawString("領　収　証", fnt5, System.Drawing.Brushes.Black, (float)hTitle1, (float)y);
                    y += DH;
                    y1 += DH;
                    y2 += DH;
                    g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                    g.DrawString(date.ToShortDateString().Substring(0, 4) + "年　 月　 日", fnt3, System.Drawing.Brushes.Black, 200, (float)y);
                    y += ddh;
                    y1 += ddh;
                    y2 += ddh;
                    g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1, (float)y);
                    y += 10;
                    y1 += 10;
                    y2 += 10;

                    int nw = 11;
                    for (int i = 0; i < nw; i++)
                    {
                        y1 += wline2;
                        y2 = y1 + wline2;
                        g.DrawLine(pen, x2 - 5, y1, x2 - 5, y2);
                        g.DrawLine(pen, x5 - 5, y1, x5 - 5, y2);
                        g.DrawLine(pen, x6, y1, x6, y2);
                        g.DrawLine(pen, x7 - 5, y1, x7 - 5, y2);
                        g.DrawLine(pen, x2 - 5, y1, x7 - 5, y1);
                        if (i == nw - 1) g.DrawLine(pen, x2 - 5, y2, x7 - 5, y2);

                    }
                    if (shosai4ju) y -= 6;
                    y += wline2;
                    g.DrawString("今回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring(5, 5) + ")", fnt3, System.Drawing.Brushes.Black, (float)x3, (float)y);
                    g.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    y += wline2;
                    g.DrawString("前回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(tmpZ + ")", fnt3, System.Drawing.Brushes.Black, (float)x3, (float)y);
                    if (dcng)
                    {
                        g.DrawString(dtbl.Rows[pos]["旧前指針"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["前指針"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    }
                    y += wline2;
                    g.DrawString("消 費 量(", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(" " + dtbl.Rows[pos]["期間"].ToString() + "日)", fnt3, System.Drawing.Brushes.Black, (float)x4, (float)y);
                    g.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5, (float)y);
                    // Here the gas charge shares the consumption line in the amount column instead
                    // of having its own row.
                    g.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    g.DrawString(oitem1, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline2 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth1"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    g.DrawString(oitem2, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline2 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth2"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    g.DrawString(oitem3, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline2 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth3"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    g.DrawString(oitem4, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2, y, x5 - x2 - 5, wline2 - 3));
                    g.DrawString(dtbl.Rows[pos]["oth4"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);

                    y += wline2;
                    g.DrawString("前 回 繰 越 金", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(dtbl.Rows[pos]["kurikosi"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6 + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    g.DrawString("請 求 額 合 計", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString(dtbl.Rows[pos]["gokei"].ToString().PadLeft(7), fnt4, System.Drawing.Brushes.Black, (float)x6 - 5, y - 2);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    g.DrawString("今 回 ご 入 金", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    g.DrawString("差　引　残　高", fnt3, System.Drawing.Brushes.Black, (float)x2, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7 - 23, (float)y);
                    y += wline2;
                    // Shop lines close the receipt; the meter-change note and the breakdown follow
                    // below them.
                    g.DrawString(ConfOpt.yago[1], fnt1, System.Drawing.Brushes.Black, (float)hYago1, (float)y);
                    y += ddh;
                    g.DrawString(ConfOpt.yago[2], fnt5, System.Drawing.Brushes.Black, (float)hYago2, (float)y - 2);
                    y += ddh;
                    g.DrawString(ConfOpt.yago[3], fnt3, System.Drawing.Brushes.Black, (float)hYago3, (float)y);
                    y += ddh;
                    g.DrawString(ConfOpt.yago[4], fnt3, System.Drawing.Brushes.Black, (float)hYago4, (float)y);
                    y += ddh;
                    g.DrawString(ConfOpt.yago[5], fnt3, System.Drawing.Brushes.Black, (float)hYago5, (float)y);

                    if (dcng)
                    {
                        y += ddh;
                        g.DrawString(tmpW4, fnt2, System.Drawing.Brushes.Black, x0, (float)y);
                    }
                    y += 5;
                    int nCnt = 0;

                    // Same block-tariff breakdown as in printDocument4a_PrintPage. It is drawn
                    // below the shop lines at x2 + 50 with 12-unit lines and stops once more than
                    // 12 lines are counted.
                    if (shosai4ju)
                    {
                        int cstmidrate = int.Parse(ranks[cstmid]);
                        double good = 0;
                        double kihon = CalcRate.kihon[cstmidrate];
                        double juryo = 0;
                        double syohi = 0;
                        double tmpsyohi = 0;
                        double genryo = 0;
                        Double.TryParse(dtbl.Rows[pos]["消費量"].ToString(), out syohi);
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            genryo = syohi * ConfOpt.tyosei_gaku;
                        }
                        tmpsyohi = syohi;
                        for (int c = 1; c < 20; c++)
                        {
                            if (CalcRate.rateAry[cstmidrate, c] == -1)
                            {
                                juryo += tmpsyohi * CalcRate.tankaAry[cstmidrate, c];
                                break;
                            }
                            else
                            {
                                good = tmpsyohi - (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]);
                                if (good > 0)
                                {
                                    juryo += (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]) * CalcRate.tankaAry[cstmidrate, c];
                                }
                                else
                                {
                                    juryo += tmpsyohi * CalcRate.tankaAry[cstmidrate, c];
                                    break;
                                }
                            }
                            tmpsyohi = good;
                        }
                        double sum2 = kihon + juryo + genryo;
                        float w2 = 30;
                        float w3 = 50;
                        w2 = -50;
                        wline2 = 12;
                        y1 = y + wline2 + 5;
                        g.DrawString(string.Format("　　基本料金{0,12:F2}円", kihon), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                        nCnt += 1;
                        y1 += wline2;
                        g.DrawString(string.Format("　　従量料金{0,12:F2}円", juryo), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                        nCnt += 1;
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            y1 += wline2;
                            g.DrawString(string.Format("　原料調整費{0,12:F2}円", genryo), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                        }
                        if (ConfOpt.sotoZei == 0)
                        {
                            if (ConfOpt.tax > 1)
                            {
                                y1 += wline2;
                                g.DrawString(string.Format("　　　消費税{0,12:F2}円", (sum2 * (ConfOpt.tax - 1))), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                                nCnt += 1;
                            }
                            y1 += wline2;
                            g.DrawString(string.Format("　　ガス料金{0,12:F2}円", (sum2 * ConfOpt.tax)), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                        }
                        else
                        {
                            y1 += wline2;
                            g.DrawString(string.Format("　　ガス料金{0,12:F2}円", sum2), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                        }
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            y1 += (wline2 + 5);
                            g.DrawString(string.Format("原料調整単価{0,9:F2}円/m3", ConfOpt.tyosei_gaku), fnt1, System.Drawing.Brushes.Black, (float)(x2 - w2), (float)(y1));
                            nCnt += 1;
                        }

                        w3 = x6 - x2 - 50;
                        y1 += wline2;
                        g.DrawString("従量料金単価", fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                        nCnt += 1;
                        tmpsyohi = syohi;
                        for (int c = 1; c < 20; c++)
                        {
                            if (CalcRate.rateAry[cstmidrate, c] == -1)
                            {
                                y1 += wline2;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,5:F1}～     {1,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.tankaAry[cstmidrate, c])
                                        , fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                                break;
                            }
                            good = tmpsyohi - (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]);
                            if (good > 0)
                            {
                                y1 += wline2;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,5:F1}～{1,5:F1}{2,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.rateAry[cstmidrate, c]
                                        , CalcRate.tankaAry[cstmidrate, c]), fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                            }
                            else
                            {
                                y1 += wline2;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,5:F1}～{1,5:F1}{2,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.rateAry[cstmidrate, c]
                                        , CalcRate.tankaAry[cstmidrate, c]), fnt1, System.Drawing.Brushes.Black, (float)(x6 - w3), (float)(y1));
                                break;
                            }
                            tmpsyohi = good;
                            if (nCnt > 12) break;
                        }
                    }
                }

                x0r = x0 + w0;
                y = y0;
                y1 = y - uunderdh;
                y2 = y1 + dh;
                tmpstr = "";
                tmpstrYago = "";
                if (dtbl.Rows[pos]["koza"].ToString() != "0")
                {
                    tmpstr = "(口座振替のお知らせ)";
                    tmpstrYago = ConfOpt.banks[int.Parse(dtbl.Rows[pos]["koza"].ToString())].trnsDate.Substring(0, 10);
                }
                // Same omission rule as the landscape form: transfer customers are skipped without
                // using a slot, and cash customers get a payment slip.
                if (checkBoxOmitBill.Checked && dtbl.Rows[pos]["請求発行済"].ToString() == "1")
                {
                    if (dtbl.Rows[pos]["koza"].ToString() != "0")
                    {
                        pos++;
                        y1 = y - ddiff;
                        y2 = y1 + DH;
                        y0 = y;
                        continue;
                    }
                    g.DrawString("入金伝票", fnt5, System.Drawing.Brushes.Black, (float)hTitle2 + 50, (float)y);
                    y += DH * 2;
                    y1 += DH;
                    y2 += DH;
                    g.DrawString(date.ToShortDateString().Substring(0, 4) + "年　 月　 日", fnt3, System.Drawing.Brushes.Black, 620, (float)y);
                    y += DH * 2;
                    g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1r, (float)y);
                    y += DH;
                    g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1r, (float)y);
                    y += DH * 2;
                    g.DrawString("今 回 ご 入 金", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    g.DrawLine(pen, x2r, y + 20, x7r, y + 20);
                }
                else
                {
                    // Bill heading: title, transfer notice, customer number with printing date,
                    // then name, each dh apart.
                    g.DrawString("ガス検針票・請求書", fnt5, System.Drawing.Brushes.Black, (float)hTitle2, (float)y);
                    y += dh;
                    y1 += dh;
                    y2 += dh;
                    g.DrawString(tmpstr, fnt2, System.Drawing.Brushes.Black, (float)hTitle3, (float)y);
                    y += dh;
                    y1 += dh;
                    y2 += dh;
                    g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1r, (float)y);
                    g.DrawString(date.ToLongDateString(), fnt3, System.Drawing.Brushes.Black, 625, (float)y);
                    y += dh;
                    y1 += dh;
                    y2 += dh;
                    g.DrawString(wstr + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1r, (float)y);

                    // Nine bill rows, or eight without the carried-over line.
                    hrmax = 9;
                    if (dtbl.Rows[pos]["no_zan"].ToString() == "1")
                    {
                        hrmax = 8;
                    }
                    for (int i = 0; i < hrmax; i++)
                    {
                        y1 += dh;
                        y2 += dh;
                        g.DrawLine(pen, x2r - 5, y1, x2r - 5, y2);
                        g.DrawLine(pen, x5r - 5, y1, x5r - 5, y2);
                        g.DrawLine(pen, x6r, y1, x6r, y2);
                        g.DrawLine(pen, x7r - 5, y1, x7r - 5, y2);
                        g.DrawLine(pen, x2r - 5, y1, x7r - 5, y1);
                    }
                    g.DrawLine(pen, x2r - 5, y2, x7r - 5, y2);
                    y += dh;
                    g.DrawString("今回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring(5, 5) + ")", fnt3, System.Drawing.Brushes.Black, (float)x3r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    y += dh;
                    g.DrawString("前回指針(", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["前検針日"].ToString() + ")", fnt3, System.Drawing.Brushes.Black, (float)x3r, (float)y);
                    if (dcng)
                    {
                        g.DrawString(dtbl.Rows[pos]["旧前指針"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["前指針"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    }
                    y += dh;
                    g.DrawString("消 費 量(", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    g.DrawString(" " + dtbl.Rows[pos]["期間"].ToString() + "日)", fnt3, System.Drawing.Brushes.Black, (float)x4r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(7) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)x5r, (float)y);
                    g.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    y += dh;
                    g.DrawString(oitem1, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH - 12));
                    g.DrawString(dtbl.Rows[pos]["oth1"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    y += dh;
                    g.DrawString(oitem2, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH - 12));
                    g.DrawString(dtbl.Rows[pos]["oth2"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    y += dh;
                    g.DrawString(oitem3, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH - 12));
                    g.DrawString(dtbl.Rows[pos]["oth3"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    y += dh;
                    g.DrawString(oitem4, fnt3, System.Drawing.Brushes.Black, MySub.rct(x2r, y, x5r - x2r - 5, DH - 12));
                    g.DrawString(dtbl.Rows[pos]["oth4"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                    g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    if (dtbl.Rows[pos]["no_zan"].ToString() != "1")
                    {
                        y += dh;
                        g.DrawString("前 回 繰 越 金", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                        g.DrawString(dtbl.Rows[pos]["kurikosi"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                        g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    }
                    y += dh;
                    g.DrawString("請 求 額 合 計", fnt3, System.Drawing.Brushes.Black, (float)x2r, (float)y);
                    if (dtbl.Rows[pos]["no_zan"].ToString() == "1")
                    {
                        g.DrawString(dtbl.Rows[pos]["gokei2"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                        g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["gokei"].ToString().PadLeft(7), fnt3_2, System.Drawing.Brushes.Black, (float)x6r + 5, (float)y);
                        g.DrawString("円", fnt3, System.Drawing.Brushes.Black, (float)x7r - 23, (float)y);
                    }

                    // For transfer customers only, the scheduled transfer date goes on an extra
                    // line below the total.
                    if (dtbl.Rows[pos]["koza"].ToString() != "0")
                    {
                        y += dh;
                        y1 += dh;
                        y2 += dh;

                        g.DrawString("振替予定日は " + tmpstrYago + " です。", fnt3, System.Drawing.Brushes.Black, (float)x2r + 30, (float)y + 2.5F);
                    }
                    y += underdh - 8;
                    y1 += underdh - 8;
                    y2 += underdh - 8;
                    // Ruled inspection table with one underdh-high row per item and rules at
                    // xTnkn, xTnknVal and xTnknEnd. Items 1 to 8 show 良 when t0 to t7 equal "0",
                    // else 否.
                    for (int i = 0; i < 8; i++)
                    {
                        y += underdh;
                        y1 += underdh;
                        y2 += underdh;
                        g.DrawString(tnknItem[i + 1], fnt1, System.Drawing.Brushes.Black, (float)xTnkn, (float)y);
                        if (dtbl.Rows[pos]["t" + i.ToString()].ToString() == "0")
                        {
                            g.DrawString("良", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                        }
                        else
                        {
                            g.DrawString("否", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                        }

                        g.DrawLine(pen, xTnkn, y1, xTnkn, y2);
                        g.DrawLine(pen, xTnknVal, y1, xTnknVal, y2);
                        g.DrawLine(pen, xTnknEnd, y1, xTnknEnd, y2);
                        g.DrawLine(pen, xTnkn, y1, xTnknEnd, y1);
                    }
                    // Last table row: item 10 with t9 (無 for "0", 有 for "1"), closed by a bottom
                    // rule.
                    y += underdh;
                    y1 += underdh;
                    y2 = y1 + underdh;
                    g.DrawString(tnknItem[10], fnt1, System.Drawing.Brushes.Black, (float)xTnkn, (float)y);
                    if (dtbl.Rows[pos]["t9"].ToString() == "0")
                    {
                        g.DrawString("無", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                    }
                    else if (dtbl.Rows[pos]["t9"].ToString() == "1")
                    {
                        g.DrawString("有", fnt1, System.Drawing.Brushes.Black, (float)xTnknVal, (float)y);
                    }
                    g.DrawLine(pen, xTnkn, y1, xTnkn, y2);
                    g.DrawLine(pen, xTnknVal, y1, xTnknVal, y2);
                    g.DrawLine(pen, xTnknEnd, y1, xTnknEnd, y2);
                    g.DrawLine(pen, xTnkn, y1, xTnknEnd, y1);
                    g.DrawLine(pen, xTnkn, y2, xTnknEnd, y2);

                    // Shop lines centred under the bill, then the staff line and meter note when
                    // they apply.
                    y += dh;
                    g.DrawString(ConfOpt.yago[1], fnt1, System.Drawing.Brushes.Black, (float)hYago1r, (float)y);
                    y += ddh;
                    g.DrawString(ConfOpt.yago[2], fnt5, System.Drawing.Brushes.Black, (float)hYago2r, (float)(y - 2));
                    y += ddh;
                    g.DrawString(ConfOpt.yago[3], fnt3, System.Drawing.Brushes.Black, (float)hYago3r, (float)y);
                    y += ddh;
                    g.DrawString(ConfOpt.yago[4], fnt3, System.Drawing.Brushes.Black, (float)hYago4r, (float)y);
                    y += ddh;
                    g.DrawString(ConfOpt.yago[5], fnt3, System.Drawing.Brushes.Black, (float)hYago5r, (float)y);
                    // The staff line is printed only when it differs from the bare prefix.
                    if (tantoLocal != "担当者:")
                    {
                        y += ddh;
                        g.DrawString(tantoLocal, fnt2, System.Drawing.Brushes.Black, (float)hTorisaraiJijir, (float)y);
                    }
                    if (dcng)
                    {
                        y += ddh;
                        g.DrawString(tmpW4, fnt2, System.Drawing.Brushes.Black, (float)x0r, (float)y);
                    }

                }
                pos += 1;
                cnt += 1;
                if (pos == dtbl.Rows.Count) break;
                if (cnt >= 2)
                {
                    y = yTop;
                    e.HasMorePages = pos < endPos;
                    break;
                }
                // The second slot starts 584 units down the page.
                y = yTop + 584;
                y1 = y - ddiff;
                y2 = y1 + DH;
                y0 = y;
            }
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            pen.Dispose();
            fnt5.Dispose();
            fnt3.Dispose();
            fnt2.Dispose();
            fnt3_2.Dispose();
            fnt4.Dispose();
            fnt1.Dispose();
        }

        /// <summary>
        /// Three-part bill with one customer per page, so a page number maps directly to a row:
        /// pages 2 to 4 print rows 1 to 3. Unlike the four-part buttons, this one honours the range
        /// even with omission on, since this layout skips no customers.
        /// </summary>
        private void btnBill3_Click(object sender, System.EventArgs e)
        {
            int prtDlgWidth = 1000;
            double prtDlgZoom = 1.0;
            hyo = false;
            pos = 0;
            endPos = 10000;

            if (!this.billprncommon()) return;
            line4page = 1;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument3;
            prtDlg.Width = prtDlgWidth;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = prtDlgZoom;
            prtDlg.AutoClose = true;
            printDocument3.DefaultPageSettings.Landscape = false;
            prtDlg.ShowDialog();

            bool okpushed = prtDlg.mOK;
            if (okpushed)
            {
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
                else
                {
                    endPos = 10000;
                }
                printDocument3.Print();
            }
            prtDlg.Dispose();
        }

        /// <summary>
        /// Draws one customer per page as up to three stacked copies with the same readings and
        /// charges: a bill (j = 0), a receipt (j = 1, left out for transfer customers) and a sales
        /// slip (j = 2). Each copy has shop lines on the right, the address and name, a ruled grid
        /// of readings and charges and an inspection column. The first two copies can also carry
        /// the tariff breakdown.
        /// </summary>
        private void printDocument3_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            DateTime date = DateTime.Now;
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black);
            Boolean bankflag = false;
            Font fnt1 = new System.Drawing.Font("ＭＳ ゴシック", 8f);
            Font fnt2 = new System.Drawing.Font("ＭＳ ゴシック", 9f);
            Font fnt3 = new System.Drawing.Font("ＭＳ ゴシック", 10f);
            Font fnt3_2 = new System.Drawing.Font("ＭＳ ゴシック", 10f);
            Font fnt4 = new System.Drawing.Font("ＭＳ ゴシック", 11f);

            float wline = 18;
            float wline2 = 14;
            float wline3 = 3;
            int maxlen = 0;
            float wTnkn = 0;
            float x1;
            float x5;
            float x6;
            float x7;
            float x8;
            float x9;
            int nw;
            // Titles of the three copies, indexed by j.
            String[] t1 = { "ガス検針票・請求書", "　　領　収　証　　", "　　売　上　票　　" };
            int j;
            float uline;
            float lline;
            float y1;
            float y2;
            float ytop;
            float syuryosenPos;
            float x10;
            float x11r;
            int cnt = 0;
            float tmpX10;
            float tmpX11;
            float tmpX12;
            String cstmid;
            for (int i = 1; i < 11; i++)
            {
                nw = tnknItem[i].Length;
                if (nw > maxlen)
                {
                    maxlen = nw;
                    wTnkn = g.MeasureString(tnknItem[i], fnt2).Width;
                }
            }

            // Default layout from the left margin tab0 = 80: the grid starts at 130, readings at
            // 263, amounts at 348, and the charges end at 432. The inspection names start at x11r,
            // 437, and results at x9.
            float tab0 = 80;
            float tabw = 208;
            x1 = tab0;
            tmpX10 = x1 + 50;
            tmpX11 = x1 + 138;
            x5 = x1 + 112;
            tmpX12 = x1 + 183;
            x6 = x1 + 268;
            x7 = x1 + 352;
            x11r = x7 + 5;
            x9 = wTnkn + x11r + 10;
            x10 = g.MeasureString("良", fnt2).Width + x9 + 12;

            // x8 centres all three titles on a 720-wide page using the padded receipt title's
            // width. Shop lines are centred in the third 208-wide band from tab0, x 496 to 704.
            x8 = (720 - g.MeasureString("　　領　収　証　　", fnt4).Width) / 2;
            float hYago1 = tab0 + tabw * 2 + (tabw - g.MeasureString(ConfOpt.yago[1], fnt2).Width) / 2;
            float hYago2 = tab0 + tabw * 2 + (tabw - g.MeasureString(ConfOpt.yago[2], fnt4).Width) / 2;
            float hYago3 = tab0 + tabw * 2 + (tabw - g.MeasureString(ConfOpt.yago[3], fnt2).Width) / 2;
            float hYago4 = tab0 + tabw * 2 + (tabw - g.MeasureString(ConfOpt.yago[4], fnt2).Width) / 2;
            float hYago5 = tab0 + tabw * 2 + (tabw - g.MeasureString(ConfOpt.yago[5], fnt2).Width) / 2;

            cnt = 0;
            y2 = 0;
            while (pos < dtbl.Rows.Count)
            {
                if (pos >= endPos) break;

                cstmid = string.Format(cstmidFmt, dtbl.Rows[pos]["cstmid"]);
                // With a breakdown, the layout moves 50 left and the inspection column moves to x
                // = 500. This leaves room from x7, 332, for the breakdown text.
                if (checkBoxKihonJuryo.Checked && ranks[cstmid] != "100")
                {
                    tab0 = 30;
                    x1 = tab0;
                    tmpX10 = x1;
                    tmpX11 = x1 + 88;
                    x5 = x1 + 62;
                    tmpX12 = x1 + 133;
                    x6 = x1 + 218;
                    x7 = x1 + 302;
                    x11r = 500;
                    x9 = wTnkn + x11r + 10;
                    x10 = g.MeasureString("良", fnt2).Width + x9 + 12;
                }

                String wstr1;
                int wlen1;
                Boolean dcng;
                String tmpZ;
                String tmpChngDate;
                String tmpOldMeter;
                String tmpNewMeter;
                dcng = false;
                tmpZ = dtbl.Rows[pos]["前検針日"].ToString();
                tmpChngDate = "";
                tmpOldMeter = "";
                tmpNewMeter = "";
                // A meter change is detected as in the other printers, and the note is drawn under
                // each copy's grid.
                if (dtbl.Rows[pos]["交換日"].ToString() != "" && dtbl.Rows[pos]["chng"].ToString() == "")
                {
                    dcng = true;
                    tmpZ = dtbl.Rows[pos]["前検針日4chng"].ToString().Substring(5, 5);
                    tmpChngDate = dtbl.Rows[pos]["交換日"].ToString().Substring(5, 5);
                    tmpOldMeter = dtbl.Rows[pos]["旧指針"].ToString();
                    tmpNewMeter = dtbl.Rows[pos]["新指針"].ToString();
                }

                wline = 18;
                wline2 = 14;
                wline3 = 3;
                wstr1 = dtbl.Rows[pos]["name"].ToString();
                wlen1 = wstr1.Length;
                if (wlen1 > 20)
                {
                    wstr1 = wstr1.Substring(0, 20);
                }

                // 領収　引継　売上
                for (j = 0; j < 3; j++)
                {

                    // The receipt copy is skipped for transfer customers. The skip also bypasses
                    // y2 = 380 × (j + 1), so the sales slip moves up into the second slot.
                    if (j == 1)
                    {
                        if (dtbl.Rows[pos]["koza"].ToString() != "0")
                        {
                            continue;
                        }
                    }

                    // Copies sit in 380-unit slots: j = 0 starts at 10, and each following copy at
                    // 380 × j + 10, so 390 and 770; when the receipt is skipped, the slip starts
                    // at 390.
                    y2 += 10;
                    //ガス検針票・請求書
                    //領　収　証
                    //売　上　票
                    g.DrawString(t1[j], fnt4, System.Drawing.Brushes.Black, (float)x8, (float)y2);
                    // Labels are refreshed for every copy from the row's oitem text or the
                    // defaults.
                    oitem1 = dtbl.Rows[pos]["oitem1"].ToString();
                    if (oitem1 == "")
                    {
                        oitem1 = oth4item[1];
                    }
                    oitem2 = dtbl.Rows[pos]["oitem2"].ToString();
                    if (oitem2 == "")
                    {
                        oitem2 = oth4item[2];
                    }
                    oitem3 = dtbl.Rows[pos]["oitem3"].ToString();
                    if (oitem3 == "")
                    {
                        oitem3 = oth4item[3];
                    }
                    oitem4 = dtbl.Rows[pos]["oitem4"].ToString();
                    if (oitem4 == "")
                    {
                        oitem4 = oth4item[4];
                    }
                    if (ConfOpt.sotoZei == 1)
                    {
                        oitem4 = "消費税";
                    }
                    // The bill carries the full printing date; the receipt and slip print only the
                    // year and leave month and day blank.
                    if (j == 0)
                    {
                        g.DrawString(date.ToLongDateString(), fnt3, System.Drawing.Brushes.Black, (float)630, (float)y2);
                    }
                    else
                    {
                        g.DrawString(date.ToShortDateString().Substring(0, 4) + "年　 月　 日", fnt3, System.Drawing.Brushes.Black, (float)600, (float)y2);
                    }
                    ytop = y2;
                    y2 = ytop + wline2 + 10;
                    // Shop lines start one heading step below the title line, each wline2 apart.
                    g.DrawString(ConfOpt.yago[1], fnt2, System.Drawing.Brushes.Black, (float)hYago1, (float)y2);
                    y2 += wline2;
                    g.DrawString(ConfOpt.yago[2], fnt4, System.Drawing.Brushes.Black, (float)hYago2, (float)y2 - 2);
                    y2 += wline2;
                    g.DrawString(ConfOpt.yago[3], fnt2, System.Drawing.Brushes.Black, (float)hYago3, (float)y2);
                    y2 += wline2;
                    g.DrawString(ConfOpt.yago[4], fnt2, System.Drawing.Brushes.Black, (float)hYago4, (float)y2);
                    y2 += wline2;
                    g.DrawString(ConfOpt.yago[5], fnt2, System.Drawing.Brushes.Black, (float)hYago5, (float)y2);

                    // Address block: zip code and address one line above the customer number, 20
                    // units further left.
                    y2 = ytop + (wline * 2) + 15;
                    g.DrawString(string.Format("{0} {1}{2}", dtbl.Rows[pos]["jzip"], dtbl.Rows[pos]["addr12"], dtbl.Rows[pos]["addr3"])
                            , fnt2, System.Drawing.Brushes.Black, (float)(x1 - 20), (float)y2 - 20);
                    g.DrawString(cstmid, fnt2, System.Drawing.Brushes.Black, (float)x1, (float)y2);
                    y2 += wline;
                    g.DrawString(wstr1 + " 様", fnt3_2, System.Drawing.Brushes.Black, (float)x1, (float)y2);
                    y2 += wline2;
                    if (dtbl.Rows[pos]["koza"].ToString() != "0")
                    {
                        g.DrawString("口座振替", fnt2, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2 + 0);
                    }
                    // The slip notes when the bill omits the carried-over line (no_zan "1"). With
                    // omission on, the bill and receipt copies are marked as already issued from
                    // the handheld instead of being left out.
                    if (j == 2 && dtbl.Rows[pos]["no_zan"].ToString() == "1")
                    {
                        g.DrawString("請求書の前回繰越金の行なし", fnt2, System.Drawing.Brushes.Black, (float)tmpX10 + 60, (float)y2 + 0);
                    }

                    if (j == 0 && checkBoxOmitBill.Checked && dtbl.Rows[pos]["請求発行済"].ToString() == "1")
                    {
                        g.DrawString("ハンディで発行済", fnt2, System.Drawing.Brushes.Black, (float)tmpX10 + 60, (float)y2 + 0);
                    }
                    if (j == 1 && checkBoxOmitBill.Checked && dtbl.Rows[pos]["領収発行済"].ToString() == "1")
                    {
                        g.DrawString("ハンディで発行済", fnt2, System.Drawing.Brushes.Black, (float)tmpX10 + 60, (float)y2 + 0);
                    }
                    y2 -= 10;
                    y2 += wline2;
                    uline = y2 - wline3;
                    lline = uline + wline;
                    syuryosenPos = y2;
                    // Eleven grid rows of wline height below a first rule across the full width.
                    int linerow = 11;
                    if (bankflag)
                    {
                        linerow = 13;
                    }
                    g.DrawLine(pen, tmpX10, lline, x10, lline);

                    // Each row gets vertical rules at tmpX10, tmpX12, x6, x7 and around the
                    // inspection column, with horizontal rules under both blocks. The
                    // result-column rule x9 is left out of the first row, which holds the staff
                    // heading.
                    for (int i = 0; i < (linerow); i++)
                    {
                        uline = uline + wline;
                        lline = lline + wline;
                        g.DrawLine(pen, tmpX10, uline, tmpX10, lline);
                        g.DrawLine(pen, tmpX12, uline, tmpX12, lline);
                        if (!bankflag)
                        {
                            g.DrawLine(pen, x6, uline, x6, lline);
                        }
                        g.DrawLine(pen, x7, uline, x7, lline);
                        g.DrawLine(pen, x11r, uline, x11r, lline);
                        if (i != 0)
                        {
                            g.DrawLine(pen, x9, uline, x9, lline);
                        }
                        g.DrawLine(pen, x10, uline, x10, lline);
                        g.DrawLine(pen, tmpX10, lline, x7, lline);
                        g.DrawLine(pen, x11r, lline, x10, lline);
                    }
                    uline = uline + wline;
                    lline = lline + wline;
                    g.DrawLine(pen, tmpX10, uline, x10, uline);
                    // Readings start one row below the grid's first rule.
                    y2 += wline;
                    g.DrawString("今 回 指 針(", fnt3, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                    g.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring(5, 5) + ")", fnt3, System.Drawing.Brushes.Black, (float)tmpX11, (float)y2);
                    g.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(8) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)tmpX12, (float)y2);
                    y2 += wline;
                    g.DrawString("前 回 指 針(", fnt3, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                    g.DrawString(tmpZ + ")", fnt3, System.Drawing.Brushes.Black, (float)tmpX11, (float)y2);
                    if (dcng)
                    {
                        g.DrawString(dtbl.Rows[pos]["旧前指針"].ToString().PadLeft(8) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)tmpX12, (float)y2);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["前指針"].ToString().PadLeft(8) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)tmpX12, (float)y2);
                    }
                    y2 += wline;
                    g.DrawString("消 費 量(", fnt3, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                    g.DrawString(" " + dtbl.Rows[pos]["期間"].ToString() + "日)", fnt3, System.Drawing.Brushes.Black, (float)x5, (float)y2);
                    g.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(8) + " m3", fnt3_2, System.Drawing.Brushes.Black, (float)tmpX12, (float)y2);
                    if (!bankflag)
                    {
                        g.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    }

                    y2 += wline;
                    g.DrawString(oitem1, fnt3, System.Drawing.Brushes.Black
                            , MySub.rct(tmpX10, (float)y2, tmpX12 - tmpX10 + 5, wline - 5));
                    g.DrawString(dtbl.Rows[pos]["oth1"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    y2 += wline;
                    g.DrawString(oitem2, fnt3, System.Drawing.Brushes.Black
                            , MySub.rct(tmpX10, (float)y2, tmpX12 - tmpX10 + 5, wline - 5));
                    g.DrawString(dtbl.Rows[pos]["oth2"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    y2 += wline;
                    g.DrawString(oitem3, fnt3, System.Drawing.Brushes.Black
                            , MySub.rct(tmpX10, (float)y2, tmpX12 - tmpX10 + 5, wline - 5));
                    g.DrawString(dtbl.Rows[pos]["oth3"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    y2 += wline;
                    g.DrawString(oitem4, fnt3, System.Drawing.Brushes.Black
                            , MySub.rct(tmpX10, (float)y2, tmpX12 - tmpX10 + 5, wline - 5));
                    g.DrawString(dtbl.Rows[pos]["oth4"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    // Only the bill copy honours no_zan: it drops the carried-over line and totals
                    // with gokei2. The receipt and slip always show kurikosi and gokei.
                    if (j != 0 || dtbl.Rows[pos]["no_zan"].ToString() != "1")
                    {
                        y2 += wline;
                        g.DrawString("前　回　繰　越　金", fnt3, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                        g.DrawString(dtbl.Rows[pos]["kurikosi"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    }
                    y2 += wline;
                    g.DrawString("請　求　額　合　計", fnt3, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                    if (j == 0 && dtbl.Rows[pos]["no_zan"].ToString() == "1")
                    {
                        g.DrawString(dtbl.Rows[pos]["gokei2"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    }
                    else
                    {
                        g.DrawString(dtbl.Rows[pos]["gokei"].ToString().PadLeft(8) + " 円", fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    }

                    y2 += wline;
                    // Payment and balance lines, with blank amounts, appear on the receipt and
                    // slip only.
                    if (j != 0)
                    {
                        g.DrawString("今　回　ご　入　金", fnt3, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                        g.DrawString(" 円".PadLeft(8 + 2), fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    }

                    y2 += wline;
                    if (j != 0)
                    {
                        g.DrawString("差　引　残　高", fnt3, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                        g.DrawString(" 円".PadLeft(8 + 2), fnt3_2, System.Drawing.Brushes.Black, (float)x6, (float)y2);
                    }
                    y2 += wline;
                    // y1 keeps the line under the grid, used for the meter note and next month's
                    // adjustment message.
                    y1 = y2;
                    if (dcng)
                    {
                        String tmpsyoryo = tmpChngDate + " メータ交換. 旧" + tmpOldMeter + "m3 = 新" + tmpNewMeter + "m3";
                        g.DrawString(tmpsyoryo, fnt2, System.Drawing.Brushes.Black, (float)tmpX10, (float)y2);
                    }
                    // The inspection column starts one row below the grid's top: the staff heading
                    // first, then items 1 to 8, then item 10. Items print 良 only for "0", else 否,
                    // and t9 prints 無 or 有.
                    y2 = syuryosenPos + wline;
                    g.DrawString(tantoLocal3, fnt2, System.Drawing.Brushes.Black, (float)x11r, (float)y2);
                    for (int i = 0; i < 8; i++)
                    {
                        y2 += wline;
                        g.DrawString(tnknItem[i + 1], fnt2, System.Drawing.Brushes.Black, (float)x11r, (float)y2);
                        if ((dtbl.Rows[pos]["t" + i.ToString()].ToString() == "0"))
                        {
                            g.DrawString(" 良", fnt2, System.Drawing.Brushes.Black, (float)x9, (float)y2);
                        }
                        else
                        {
                            g.DrawString(" 否", fnt2, System.Drawing.Brushes.Black, (float)x9, (float)y2);
                        }
                    }
                    y2 += wline;
                    g.DrawString(tnknItem[10], fnt2, System.Drawing.Brushes.Black, (float)x11r, (float)y2);
                    if ((dtbl.Rows[pos]["t9"].ToString() == "0"))
                    {
                        g.DrawString(" 無", fnt2, System.Drawing.Brushes.Black, (float)x9, (float)y2);
                    }
                    else
                    {
                        if ((dtbl.Rows[pos]["t9"].ToString() == "1"))
                        {
                            g.DrawString(" 有", fnt2, System.Drawing.Brushes.Black, (float)x9, (float)y2);
                        }
                    }
                    // The breakdown is printed on the bill and receipt only, never on the slip.
                    if (j != 2 && checkBoxKihonJuryo.Checked && ranks[cstmid] != "100")
                    {
                        int cstmidrate = int.Parse(ranks[cstmid]);


                        // nCnt starts at 1 here, and the cap is checked before the remaining
                        // volume is updated; drawing stops once more than 16 lines are counted.
                        int nCnt = 1;
                        double good = 0;
                        double kihon = CalcRate.kihon[cstmidrate];
                        double juryo = 0;
                        double syohi = 0;
                        double tmpsyohi = 0;
                        double genryo = 0;
                        Double.TryParse(dtbl.Rows[pos]["消費量"].ToString(), out syohi);
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            genryo = syohi * ConfOpt.tyosei_gaku;
                        }
                        tmpsyohi = syohi;
                        for (int c = 1; c < 20; c++)
                        {
                            if (CalcRate.rateAry[cstmidrate, c] == -1)
                            {
                                juryo += tmpsyohi * CalcRate.tankaAry[cstmidrate, c];
                                break;
                            }
                            else
                            {
                                good = tmpsyohi - (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]);
                                if (good > 0)
                                {
                                    juryo += (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]) * CalcRate.tankaAry[cstmidrate, c];
                                }
                                else
                                {
                                    juryo += tmpsyohi * CalcRate.tankaAry[cstmidrate, c];
                                    break;
                                }
                            }
                            tmpsyohi = good;
                        }
                        double sum2 = kihon + juryo + genryo;
                        float w1 = 12;
                        // Breakdown lines are 12 apart, starting 17 below the grid's top at x7,
                        // between the charges and the inspection column.
                        y2 = syuryosenPos + w1 + 5;
                        g.DrawString(string.Format("　　基本料金{0,12:F2}円", kihon), fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                        nCnt += 1;
                        y2 += w1;
                        g.DrawString(string.Format("　　従量料金{0,12:F2}円", juryo), fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                        nCnt += 1;
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            y2 += w1;
                            g.DrawString(string.Format("　原料調整費{0,12:F2}円", genryo), fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                            nCnt += 1;
                        }
                        if (ConfOpt.sotoZei == 0)
                        {
                            if (ConfOpt.tax > 1)
                            {
                                y2 += w1;
                                g.DrawString(string.Format("　　　消費税{0,12:F2}円", (sum2 * (ConfOpt.tax - 1))), fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                                nCnt += 1;
                            }
                            y2 += w1;
                            g.DrawString(string.Format("　　ガス料金{0,12:F2}円", (sum2 * ConfOpt.tax)), fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                            nCnt += 1;
                        }
                        else
                        {
                            y2 += w1;
                            g.DrawString(string.Format("　　ガス料金{0,12:F2}円", sum2), fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                            nCnt += 1;
                        }
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            y2 += (w1 + 5);
                            g.DrawString(string.Format("原料調整単価{0,9:F2}円/m3", ConfOpt.tyosei_gaku), fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                            nCnt += 1;
                        }

                        y2 += w1;
                        g.DrawString("従量料金単価", fnt1, System.Drawing.Brushes.Black, (float)x7, (float)(y2));
                        nCnt += 1;
                        tmpsyohi = syohi;
                        for (int c = 1; c < 20; c++)
                        {
                            if (CalcRate.rateAry[cstmidrate, c] == -1)
                            {
                                y2 += w1;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,6:F1}～     {1,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.tankaAry[cstmidrate, c])
                                        , fnt1, System.Drawing.Brushes.Black, (float)(x7), (float)(y2));
                                break;
                            }
                            good = tmpsyohi - (CalcRate.rateAry[cstmidrate, c] - CalcRate.rateAry[cstmidrate, c - 1]);
                            if (good > 0)
                            {
                                y2 += w1;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,6:F1}～{1,5:F1}{2,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.rateAry[cstmidrate, c], CalcRate.tankaAry[cstmidrate, c])
                                        , fnt1, System.Drawing.Brushes.Black, (float)(x7), (float)(y2));
                            }
                            else
                            {
                                y2 += w1;
                                nCnt += 1;
                                g.DrawString(string.Format("{0,6:F1}～{1,5:F1}{2,9:F2}円/m3", CalcRate.rateAry[cstmidrate, c - 1] + 0.1, CalcRate.rateAry[cstmidrate, c], CalcRate.tankaAry[cstmidrate, c])
                                        , fnt1, System.Drawing.Brushes.Black, (float)(x7), (float)(y2));
                                break;
                            }
                            if (nCnt > 16) break;
                            tmpsyohi = good;
                        }
                        if (ConfOpt.genryo_tyosei == 1 && CalcRate.tyosei_each[cstmidrate] == 0)
                        {
                            // Next month's adjustment price goes on the line below the grid.
                            g.DrawString(string.Format("来月の原料調整単価は{0,9:F2}円/m3 になります。", ConfOpt.tyosei_yokoku), fnt1, System.Drawing.Brushes.Black, (float)(x7), (float)(y1));
                        }
                    }
                    // The next copy's slot begins 380 × (j + 1) down the page.
                    y2 = 380 * (j + 1);
                }
                pos += 1;
                cnt += 1;
                if (pos == dtbl.Rows.Count) break;
                // line4page is 1 here, so each call prints one customer and asks for another page
                // while pos is below endPos.
                if (cnt >= line4page)
                {
                    y2 = 0;
                    e.HasMorePages = pos < endPos;
                    break;
                }
            }
            // g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
            pen.Dispose();
            fnt4.Dispose();
            fnt3.Dispose();
            fnt2.Dispose();
            fnt3_2.Dispose();
            fnt1.Dispose();
        }

        /// <summary>
        /// Choosing a staff name moves focus to the first customer-number box.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBox1.Focus();
        }

        /// <summary>
        /// Fills the group list with "ALL" plus every group of customers with syugoflag 0 and a
        /// positive number, selects "ALL", and restores defaults and saved choices.
        /// </summary>
        private void FormBill_Load(object sender, EventArgs e)
        {
            DbFunc.cmd.CommandText = "select  distinct(grp) from cstminfo where syugoflag=0 and cstmid>0 order by grp";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // "ALL" stays at index 0, which the loaders treat as no group filter.
            comboBoxGrp.Items.Add("ALL");
            while (DbFunc.reader.Read())
            {
                comboBoxGrp.Items.Add(DbFunc.reader[0].ToString());
            }
            DbFunc.reader.Close();
            comboBoxGrp.SelectedIndex = 0;
            // When sotoZei is 1, the fourth default label becomes 消費税 for headings and fallbacks
            // too.
            if (ConfOpt.sotoZei == 1)
            {
                oth4item[4] = "消費税";
            }
            // rbtnKdate starts unchecked and stays so, so its CheckedChanged handler does not run
            // here; the pickers are disabled directly.
            rbtnLastData.Checked = true;
            // The start date defaults to a month before today; the end picker keeps its default,
            // the current date.
            dateTimePicker1.Text = DateTime.Today.AddMonths(-1).ToShortDateString();
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            cstmidFmt = ConfOpt.cstmidFmt;
            // Omission of already-issued bills is on each time the form opens.
            checkBoxOmitBill.Checked = true;

            // Restores the breakdown box and sort order saved by btnClose_Click.
            if (ConfOpt.getKihonJuryo(0) == 0)
            {
                checkBoxKihonJuryo.Checked = false;
            }
            else
            {
                checkBoxKihonJuryo.Checked = true;
            }

            if (ConfOpt.getOrderByPos() == 0)
            {
                radioButton1.Checked = true;
            }
            else if (ConfOpt.getOrderByPos() == 1)
            {
                radioButton2.Checked = true;
            }
            else
            {
                radioButton3.Checked = true;
            }
        }

        /// <summary>
        /// Shared BeginPrint handler of all four documents. For previews only, it sets
        /// OriginAtMargins and uses a copy of MainForm.mrgns with the hard margins added to left
        /// and top. Cloning keeps the shared MainForm.mrgns object unchanged when the copy is
        /// adjusted.
        /// </summary>
        private void printDocument3_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument document = (PrintDocument)sender;
                document.OriginAtMargins = true;
                document.DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
                document.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                document.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }

        /// <summary>
        /// After a preview, the margins go back to a copy of MainForm.mrgns without the hard-margin
        /// offset, so a following real print starts from the configured margins; OriginAtMargins
        /// stays true.
        /// </summary>
        private void printDocument3_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument document = (PrintDocument)sender;
                document.DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
            }
        }

        /// <summary>
        /// Date-range mode enables the pickers and disables the three bill buttons, whose loader
        /// ignores the dates and whose printers need columns the date-range query lacks. The list
        /// and CSV buttons stay available.
        /// </summary>
        private void rbtnKdate_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnKdate.Checked)
            {
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;
                btnBill3.Enabled = false;
                btnBill4.Enabled = false;
                btnBill4a.Enabled = false;
            }
            else
            {
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
                btnBill4.Enabled = true;
                btnBill3.Enabled = true;
                btnBill4a.Enabled = true;
            }
        }

        /// <summary>
        /// Standard WinForms disposal of the designer components, then of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All four PrintDocuments share the BeginPrint and EndPrint handlers.
        /// textBox1 to textBox5 share the Enter-key handlers, while textBox6 has none. btnBill4 and
        /// btnBill4a carry the same caption but print portrait and landscape layouts.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxOmitBill = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBill4 = new System.Windows.Forms.Button();
            this.btnBill3 = new System.Windows.Forms.Button();
            this.btnHyo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.printDocument4 = new System.Drawing.Printing.PrintDocument();
            this.printDocument3 = new System.Drawing.Printing.PrintDocument();
            this.printDocumentHyo = new System.Drawing.Printing.PrintDocument();
            this.prtDlg1 = new System.Windows.Forms.PrintDialog();
            this.buttonCSV = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBoxKihonJuryo = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.rbtnKdate = new System.Windows.Forms.RadioButton();
            this.rbtnLastData = new System.Windows.Forms.RadioButton();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnBill4a = new System.Windows.Forms.Button();
            this.printDocument4a = new System.Drawing.Printing.PrintDocument();
            this.comboBoxGrp = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(224, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "請求・領収の作成";
            this.checkBoxOmitBill.AutoSize = true;
            this.checkBoxOmitBill.Location = new System.Drawing.Point(107, 45);
            this.checkBoxOmitBill.Name = "checkBoxOmitBill";
            this.checkBoxOmitBill.Size = new System.Drawing.Size(435, 20);
            this.checkBoxOmitBill.TabIndex = 8;
            this.checkBoxOmitBill.Text = "ハンディで発行済の請求領収は省略または注を入れる";
            this.checkBoxOmitBill.UseVisualStyleBackColor = true;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(239, 105);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(271, 24);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.TabStop = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(131, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "顧客の範囲";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(365, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "―";
            this.textBox1.Location = new System.Drawing.Point(239, 136);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(115, 23);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox2.Location = new System.Drawing.Point(395, 136);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(115, 23);
            this.textBox2.TabIndex = 1;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(131, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "担　当　者";
            this.btnBill4.AutoSize = true;
            this.btnBill4.Location = new System.Drawing.Point(110, 505);
            this.btnBill4.Name = "btnBill4";
            this.btnBill4.Size = new System.Drawing.Size(293, 41);
            this.btnBill4.TabIndex = 8;
            this.btnBill4.TabStop = false;
            this.btnBill4.Text = "A4四分割の請求・領収の作成";
            this.btnBill4.UseVisualStyleBackColor = true;
            this.btnBill4.Click += new System.EventHandler(this.btnBill4_Click);
            this.btnBill3.AutoSize = true;
            this.btnBill3.Location = new System.Drawing.Point(110, 618);
            this.btnBill3.Name = "btnBill3";
            this.btnBill3.Size = new System.Drawing.Size(293, 41);
            this.btnBill3.TabIndex = 9;
            this.btnBill3.TabStop = false;
            this.btnBill3.Text = "A4三分割の請求・領収の作成";
            this.btnBill3.UseVisualStyleBackColor = true;
            this.btnBill3.Click += new System.EventHandler(this.btnBill3_Click);
            this.btnHyo.AutoSize = true;
            this.btnHyo.Location = new System.Drawing.Point(405, 505);
            this.btnHyo.Name = "btnHyo";
            this.btnHyo.Size = new System.Drawing.Size(178, 41);
            this.btnHyo.TabIndex = 10;
            this.btnHyo.TabStop = false;
            this.btnHyo.Text = "一覧表の作成";
            this.btnHyo.UseVisualStyleBackColor = true;
            this.btnHyo.Click += new System.EventHandler(this.btnHyo_Click);
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new System.Drawing.Point(6, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 30);
            this.btnClose.TabIndex = 11;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.printDocument4.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_BeginPrint);
            this.printDocument4.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_EndPrint);
            this.printDocument4.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument4_PrintPage);
            this.printDocument3.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_BeginPrint);
            this.printDocument3.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_EndPrint);
            this.printDocument3.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument3_PrintPage);
            this.printDocumentHyo.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_BeginPrint);
            this.printDocumentHyo.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_EndPrint);
            this.printDocumentHyo.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentHyo_PrintPage);
            this.prtDlg1.AllowSomePages = true;
            this.prtDlg1.UseEXDialog = true;
            this.buttonCSV.AutoSize = true;
            this.buttonCSV.Location = new System.Drawing.Point(404, 560);
            this.buttonCSV.Name = "buttonCSV";
            this.buttonCSV.Size = new System.Drawing.Size(178, 41);
            this.buttonCSV.TabIndex = 13;
            this.buttonCSV.TabStop = false;
            this.buttonCSV.Text = "一覧表CSVの作成";
            this.buttonCSV.UseVisualStyleBackColor = true;
            this.buttonCSV.Click += new System.EventHandler(this.buttonCSV_Click);
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(67, 261);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(528, 51);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "請求、領収、一覧を作成する順番";
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(389, 23);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(111, 20);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "検針順路順";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(215, 23);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(121, 20);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "POSコード順";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(51, 23);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(111, 20);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "顧客番号順";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.checkBoxKihonJuryo.AutoSize = true;
            this.checkBoxKihonJuryo.Location = new System.Drawing.Point(106, 68);
            this.checkBoxKihonJuryo.Name = "checkBoxKihonJuryo";
            this.checkBoxKihonJuryo.Size = new System.Drawing.Size(282, 20);
            this.checkBoxKihonJuryo.TabIndex = 15;
            this.checkBoxKihonJuryo.Text = "基本、従量、従量単価を印字する";
            this.checkBoxKihonJuryo.UseVisualStyleBackColor = true;
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.dateTimePicker2);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.rbtnKdate);
            this.groupBox2.Controls.Add(this.rbtnLastData);
            this.groupBox2.Location = new System.Drawing.Point(67, 322);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(528, 156);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "請求、領収、一覧を作成するデータ";
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label5.Location = new System.Drawing.Point(57, 96);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3);
            this.label5.Size = new System.Drawing.Size(422, 38);
            this.label5.TabIndex = 16;
            this.label5.Text = "検針日の範囲は、請求領収の場合、最後のデータでの\r\n検針日の範囲となります";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(324, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "―";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(357, 54);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(129, 23);
            this.dateTimePicker2.TabIndex = 4;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(187, 54);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(129, 23);
            this.dateTimePicker1.TabIndex = 3;
            this.rbtnKdate.AutoSize = true;
            this.rbtnKdate.Location = new System.Drawing.Point(51, 55);
            this.rbtnKdate.Name = "rbtnKdate";
            this.rbtnKdate.Size = new System.Drawing.Size(128, 20);
            this.rbtnKdate.TabIndex = 2;
            this.rbtnKdate.TabStop = true;
            this.rbtnKdate.Text = "検針日の範囲";
            this.rbtnKdate.UseVisualStyleBackColor = true;
            this.rbtnKdate.CheckedChanged += new System.EventHandler(this.rbtnKdate_CheckedChanged);
            this.rbtnLastData.AutoSize = true;
            this.rbtnLastData.Location = new System.Drawing.Point(51, 25);
            this.rbtnLastData.Name = "rbtnLastData";
            this.rbtnLastData.Size = new System.Drawing.Size(128, 20);
            this.rbtnLastData.TabIndex = 1;
            this.rbtnLastData.TabStop = true;
            this.rbtnLastData.Text = "最後のデータ";
            this.rbtnLastData.UseVisualStyleBackColor = true;
            this.textBox4.Location = new System.Drawing.Point(395, 161);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(115, 23);
            this.textBox4.TabIndex = 3;
            this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox3.Location = new System.Drawing.Point(239, 161);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(115, 23);
            this.textBox3.TabIndex = 2;
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(364, 164);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 16);
            this.label7.TabIndex = 19;
            this.label7.Text = "―";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(131, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 16);
            this.label8.TabIndex = 18;
            this.label8.Text = "顧客の範囲";
            this.textBox6.Location = new System.Drawing.Point(395, 186);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(115, 23);
            this.textBox6.TabIndex = 5;
            this.textBox5.Location = new System.Drawing.Point(239, 186);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(115, 23);
            this.textBox5.TabIndex = 4;
            this.textBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(365, 189);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 16);
            this.label9.TabIndex = 23;
            this.label9.Text = "―";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(131, 189);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 16);
            this.label10.TabIndex = 22;
            this.label10.Text = "顧客の範囲";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(516, 139);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 16);
            this.label11.TabIndex = 24;
            this.label11.Text = "必須";
            this.btnBill4a.AutoSize = true;
            this.btnBill4a.Location = new System.Drawing.Point(110, 560);
            this.btnBill4a.Name = "btnBill4a";
            this.btnBill4a.Size = new System.Drawing.Size(293, 41);
            this.btnBill4a.TabIndex = 25;
            this.btnBill4a.TabStop = false;
            this.btnBill4a.Text = "A4四分割の請求・領収の作成";
            this.btnBill4a.UseVisualStyleBackColor = true;
            this.btnBill4a.Click += new System.EventHandler(this.btnBill4a_Click);
            this.printDocument4a.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_BeginPrint);
            this.printDocument4a.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_EndPrint);
            this.printDocument4a.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument4a_PrintPage);
            this.comboBoxGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGrp.FormattingEnabled = true;
            this.comboBoxGrp.Location = new System.Drawing.Point(239, 221);
            this.comboBoxGrp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxGrp.Name = "comboBoxGrp";
            this.comboBoxGrp.Size = new System.Drawing.Size(115, 24);
            this.comboBoxGrp.TabIndex = 41;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(148, 225);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(76, 16);
            this.label12.TabIndex = 40;
            this.label12.Text = "グループ";
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 694);
            this.Controls.Add(this.comboBoxGrp);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnBill4a);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.checkBoxKihonJuryo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCSV);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHyo);
            this.Controls.Add(this.btnBill3);
            this.Controls.Add(this.btnBill4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBoxOmitBill);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormBill";
            this.Text = "FormBill";
            this.Load += new System.EventHandler(this.FormBill_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
