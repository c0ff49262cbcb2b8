/*
 * Drives a keyboard-driven entry screen that adds one new meter-reading row per customer. It loads
 * the customer's stored rows into the grid, steps the operator field by field with Enter, and
 * saves or deletes the latest row in a transaction. readCstmData fills the grid and the
 * per-customer fields (previous date, meter, balance, points, meter-change values) that every
 * later step reads. Each KeyDown handler parses its box, locks it read-only, then unlocks and
 * focuses the next box, so fields are completed in order from tBxKdate to tBxAvg. tBxAvg adds a
 * pending row, tBxKakunin chooses save, redo or cancel, and tBxNext moves to another customer, all
 * through the shared DbFunc command, reader and transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG {
    public partial class FormKensin : Form {
        /// <summary>
        /// Holds the stored rows of the customer last loaded by readCstmData, ordered by 検針日. Its
        /// last row is the source for the previous-reading values.
        /// </summary>
        private static DataTable dtbl;
        private string sqlStr;
        /// <summary>
        /// Index the pending row gets in dataGridView1. It counts the grid rows built from stored
        /// data, including the two extra rows each meter-change record adds. Being static, it is
        /// shared by every instance of the form; the constructor and dgvReset set it back to zero.
        /// </summary>
        static int rowNum = 0;
        string kdate;
        string pkdate;
        /// <summary>
        /// Whole days from the previous reading date to the new one. tBxKdate_KeyDown only accepts
        /// values of at least 1, which keeps the per-day divisions in tBxMeter_KeyDown from
        /// dividing by zero.
        /// </summary>
        int days;
        /// <summary>
        /// meter, pmeter and rometer are rounded to one decimal with MySub.ToHalfAdjust. avgNow is
        /// this period's per-day use; avg is the per-day figure behind the forecast date.
        /// </summary>
        double meter, pmeter, rometer, syohi, avg, avgNow;
        int ryokin, oth1, oth2, oth3, oth4;
        int nyukinPlan;
        /// <summary>
        /// zan is the balance of the last stored row. zan2 is that balance plus this period's
        /// charges and is saved as the new row's 差引残.
        /// </summary>
        int zan, zan2;
        /// <summary>
        /// Holds "chng" when the last stored row records a meter change. It switches the
        /// consumption formula and makes saveCstmData copy the change fields forward.
        /// </summary>
        string mchng;
        string mchDate;
        string pkdate4chng;
        double oldPmeter;
        double oldMeter;
        double newMeter;
        double oldSyohi;
        string trnsSumiDate;
        int trnsSumiGaku;
        /// <summary>
        /// Scratch text shared by all the key handlers; each handler overwrites it before reading
        /// it.
        /// </summary>
        string tmp;
        MySub.cstminfo ci;
        int prePt, addPt, totalPt;
        string plandate;
        /// <summary>
        /// Position of the current customer in the combo list, which is also its index in
        /// ConfOpt.cstmNums or ConfOpt.cstmNums4kjun.
        /// </summary>
        int currenti;
        int cstmCount;
        string cstm;
        /// <summary>
        /// An empty string selects the ConfOpt.numCstms and cstmNums lists; any other value selects
        /// the 4kjun lists in every lookup.
        /// </summary>
        string opt;
        /// <summary>
        /// popt picks the customer list. The check box and extra-charge labels are read from
        /// ConfOpt arrays at indexes from 1, so those arrays need at least 11 and 5 entries.
        /// </summary>
        public FormKensin(string popt) {
            InitializeComponent();
            this.opt = popt;
            checkBox1.Text = ConfOpt.tnknItem[1];
            checkBox2.Text = ConfOpt.tnknItem[2];
            checkBox3.Text = ConfOpt.tnknItem[3];
            checkBox4.Text = ConfOpt.tnknItem[4];
            checkBox5.Text = ConfOpt.tnknItem[5];
            checkBox6.Text = ConfOpt.tnknItem[6];
            checkBox7.Text = ConfOpt.tnknItem[7];
            checkBox8.Text = ConfOpt.tnknItem[8];
            checkBox9.Text = ConfOpt.tnknItem[9];
            checkBox10.Text = ConfOpt.tnknItem[10];
            lOth1.Text = ConfOpt.oth4item[1];
            lOth2.Text = ConfOpt.oth4item[2];
            lOth3.Text = ConfOpt.oth4item[3];
            lOth4.Text = ConfOpt.oth4item[4];
            // With ConfOpt.sotoZei set to 1, the fourth charge slot holds a value computed in
            // tBxOth3_KeyDown, so its label is replaced.
            if (ConfOpt.sotoZei == 1) {
                lOth4.Text = "消費税";
            }
            // Default reading date is today; readCstmData copies it into tBxKdate.
            kdate = DateTime.Today.ToShortDateString();
            if (opt == "")
                comboBox1.Items.AddRange(ConfOpt.numCstms);
            else
                comboBox1.Items.AddRange(ConfOpt.numCstms4kjun);
            // Highest valid index; tBxNext_KeyDown uses it to stop stepping past the end of the
            // list.
            cstmCount = ConfOpt.numCstms.Length - 1;
            rowNum = 0;
            // Clears the grid and boxes, locks all inputs and hides the prompts, so nothing is
            // editable until a customer is loaded.
            dgvReset();
            inputInvisible();
            kakuninInvisible();
        }
        private void tBxKdate_KeyDown(object sender, KeyEventArgs e) {
            // The ReadOnly check keeps a second Enter from re-running the date step after focus
            // has moved on to the meter field.
            if (e.KeyCode == Keys.Return && !tBxKdate.ReadOnly) {
                tmp = tBxKdate.Text.Trim();
                if (tmp == "") {
                    return;
                }
                // Short input is normalised by MySub.dateAddSlash before validation, so the later
                // checks and Substring calls work on the slashed form.
                tmp = MySub.dateAddSlash(tmp);
                // 入力日付の妥当性チェック
                if (!MySub.dateCheck(tmp)) {
                    MessageBox.Show("日付の入力ミスです");
                    return;
                }
                tmp = MySub.date_calc(tmp, 0);
                // pkdate comes from the last stored row in readCstmData, so this step needs a
                // customer to have been loaded first.
                days = MySub.date_diff(tmp, pkdate);
                if (days < 0) {
                    MessageBox.Show("検針日が前検針日より前になっています");
                    return;
                }
                if (days == 0) {
                    MessageBox.Show("検針日が前検針日と同じです");
                    return;
                }
                kdate = tmp;
                tBxKdate.Text = kdate;
                // Extra charges are reset so a month with no matching rows yields 0 rather than a
                // value left over from an earlier entry.
                oth1 = 0;
                oth2 = 0;
                oth3 = 0;
                oth4 = 0;
                // Assuming a yyyy/MM/dd form, Substring(0, 8) keeps "yyyy/MM/". The code moves to
                // day 15 and adds 30 days, which lands inside the following month. The four
                // queries then cover day 1 of the reading month up to, but not including, day 1 of
                // the next month.
                string ndate = MySub.date_calc(kdate.Substring(0, 8) + "15", 30);
                DbFunc.cmd.CommandText = $"select * from other1 where cstmid={cstm} and odate>={DbFunc.dbdate(kdate.Substring(0, 8) + "1")} and odate<{DbFunc.dbdate(ndate.Substring(0, 8) + "1")}";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                // If several rows fall in the month, each Read overwrites oth1, so the last row
                // returned wins. A value TryParse can't read sets oth1 to 0.
                while (DbFunc.reader.Read()) {
                    int.TryParse(DbFunc.reader[2].ToString(), out oth1);
                }
                DbFunc.reader.Close();
                DbFunc.cmd.CommandText = $"select * from other2 where cstmid={cstm} and odate>={DbFunc.dbdate(kdate.Substring(0, 8) + "1")} and odate<{DbFunc.dbdate(ndate.Substring(0, 8) + "1")}";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                while (DbFunc.reader.Read()) {
                    int.TryParse(DbFunc.reader[2].ToString(), out oth2);
                }
                DbFunc.reader.Close();
                DbFunc.cmd.CommandText = $"select * from other3 where cstmid={cstm} and odate>={DbFunc.dbdate(kdate.Substring(0, 8) + "1")} and odate<{DbFunc.dbdate(ndate.Substring(0, 8) + "1")}";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                while (DbFunc.reader.Read()) {
                    int.TryParse(DbFunc.reader[2].ToString(), out oth3);
                }
                DbFunc.reader.Close();
                DbFunc.cmd.CommandText = $"select * from other4 where cstmid={cstm} and odate>={DbFunc.dbdate(kdate.Substring(0, 8) + "1")} and odate<{DbFunc.dbdate(ndate.Substring(0, 8) + "1")}";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                while (DbFunc.reader.Read()) {
                    int.TryParse(DbFunc.reader[2].ToString(), out oth4);
                }
                DbFunc.reader.Close();
                // 顧客テーブルに登録されてたら優先する
                if (ci.ofix1 != 0) { oth1 = ci.ofix1; }
                if (ci.ofix2 != 0) { oth2 = ci.ofix2; }
                if (ci.ofix3 != 0) { oth3 = ci.ofix3; }
                if (ci.ofix4 != 0) { oth4 = ci.ofix4; }

                tBxOth1.Text = oth1.ToString();
                tBxOth2.Text = oth2.ToString();
                tBxOth3.Text = oth3.ToString();
                tBxOth4.Text = oth4.ToString();
                // Under sotoZei the fourth value is recomputed from the other charges in a later
                // step, so its box starts at 0.
                if (ConfOpt.sotoZei == 1) {
                    tBxOth4.Text = "0";
                }
                // Locking the date box ends this step; the rometer display and the meter box are
                // shown for the next one.
                tBxKdate.ReadOnly = true;
                lRoMeter.Visible = true;
                tBxRometer.Visible = true;
                tBxMeter.Visible = true;
                lMeter.Visible = true;
                tBxMeter.ReadOnly = false;
                tBxMeter.Focus();
                this.labelHint1.Visible = false;
            }
        }
        private void tBxKdate_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        private void tBxMeter_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxMeter.Text;
                // Non-numeric input leaves the box editable so the operator can retype.
                if (!double.TryParse(tmp, out _)) {
                    return;
                }
                // 日付の妥当性は検針日入力でチェック済みなので省略する
                meter = MySub.ToHalfAdjust(tmp, 1);
                tBxMeter.Text = meter.ToString("F1");
                // After a meter change, the period's use is the old meter's use plus what the new
                // meter has run since it was fitted. For example, oldSyohi 10.0 with a new meter
                // fitted at 0.0 now reading 5.0 gives 15.0. Otherwise it is the plain difference,
                // such as 1234.5 − 1200.0 = 34.5.
                if (mchng == "chng") {
                    syohi = oldSyohi + meter - newMeter;
                }
                else {
                    syohi = meter - pmeter;
                }
                tBxSyohi.Text = syohi.ToString("F1");
                // Reparsing the one-decimal text rounds syohi the way it is displayed, so the
                // saved value, the charge and the averages all use the shown figure.
                syohi = MySub.ToHalfAdjust(tBxSyohi.Text, 1);
                // With syohi 34.5 over 30 days, avgNow is 1.15 per day and tBxAvgNow shows 34.5 as
                // the 30-day figure.
                avgNow = syohi / days;
                // Pre-fills the charge from CalcRate for ci.rank; the operator can overwrite it in
                // the next step.
                tBxRyokin.Text = CalcRate.calcRate(ci.rank, syohi).ToString();
                tBxAvgNow.Text = (syohi / days * 30).ToString("F1");
                avg = avgNow;
                // When ci.bomb is 1, the per-day figure used for the forecast never falls below
                // ci.avg_avg. avgNow itself stays unchanged for the grid.
                if (ci.bomb == 1 && avg < ci.avg_avg) {
                    avg = ci.avg_avg;
                }
                lSyohi.Text = days + "日間の消費量";
                tBxMeter.ReadOnly = true;
                lSyohi.Visible = true;
                tBxSyohi.Visible = true;
                lRyokin.Visible = true;
                tBxRyokin.Visible = true;
                tBxRyokin.ReadOnly = false;
                tBxRyokin.Focus();
            }
        }
        private void tBxMeter_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }

        private void tBxRyokin_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxRyokin.Text;
                // An empty box leaves ryokin at whatever it held before, and text Convert.ToInt32
                // rejects becomes 0.
                if (tmp != "") {
                    try {
                        ryokin = Convert.ToInt32(tmp);
                    }
                    catch {
                        ryokin = 0;
                    }
                }
                tBxRyokin.ReadOnly = true;
                lOth1.Visible = true;
                tBxOth1.Visible = true;
                tBxOth1.ReadOnly = false;
                tBxOth1.Focus();
            }
        }
        private void tBxRyokin_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }

        private void tBxOth1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxOth1.Text;
                // Empty input counts as zero, and unparsable input also becomes zero. The same
                // pattern repeats for oth2, oth3, oth4 and nyukinPlan.
                if (tmp == "") {
                    tmp = "0";
                }
                try {
                    oth1 = int.Parse(tmp);
                }
                catch {
                    oth1 = 0;
                }
                tBxOth1.ReadOnly = true;
                lOth2.Visible = true;
                tBxOth2.Visible = true;
                tBxOth2.ReadOnly = false;
                tBxOth2.Focus();
            }
        }
        private void tBxOth1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        private void tBxOth2_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxOth2.Text;
                if (tmp == "") {
                    tmp = "0";
                }
                try {
                    oth2 = int.Parse(tmp);
                }
                catch {
                    oth2 = 0;
                }
                tBxOth2.ReadOnly = true;
                lOth3.Visible = true;
                tBxOth3.Visible = true;
                tBxOth3.ReadOnly = false;
                tBxOth3.Focus();
            }
        }
        private void tBxOth2_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }

        private void tBxOth3_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxOth3.Text;
                if (tmp == "") {
                    tmp = "0";
                }
                try {
                    oth3 = int.Parse(tmp);
                }
                catch {
                    oth3 = 0;
                }
                tBxOth3.ReadOnly = true;
                // Without sotoZei the operator types the fourth charge. With it, the fourth box is
                // skipped and filled automatically.
                if (ConfOpt.sotoZei == 0) {
                    lOth4.Visible = true;
                    tBxOth4.Visible = true;
                    tBxOth4.ReadOnly = false;
                    tBxOth4.Focus();
                }
                else {
                    // The value is the charge plus the first three extras, times (ConfOpt.tax −
                    // 1), truncated toward zero by the int cast. If ConfOpt.tax held 1.1, a 5000
                    // subtotal would give 500.
                    oth4 = (int)((ryokin + oth1 + oth2 + oth3) * (ConfOpt.tax - 1));
                    tBxOth4.Text = oth4.ToString();
                    tBxOth4.ReadOnly = true;
                    lNyukinPlan.Visible = true;
                    tBxNyukinPlan.Visible = true;
                    tBxNyukinPlan.ReadOnly = false;
                    // When ci.nyukinNextMonth is 1, the proposed payment is only the carried
                    // balance. Otherwise this period's charges are added, so zan 2000 plus 5500 of
                    // charges proposes 7500. tBxOth4_KeyDown repeats the same rule.
                    if (ci.nyukinNextMonth == 1) {
                        tBxNyukinPlan.Text = zan.ToString();
                    }
                    else {
                        tBxNyukinPlan.Text = (zan + ryokin + oth1 + oth2 + oth3 + oth4).ToString();
                    }
                    tBxNyukinPlan.Focus();
                }
            }
        }
        private void tBxOth3_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        private void tBxOth4_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxOth4.Text;
                if (tmp == "") {
                    tmp = "0";
                }
                try {
                    oth4 = int.Parse(tmp);
                }
                catch {
                    oth4 = 0;
                }
                tBxOth4.ReadOnly = true;
                lNyukinPlan.Visible = true;
                tBxNyukinPlan.Visible = true;
                tBxNyukinPlan.ReadOnly = false;
                if (ci.nyukinNextMonth == 1) {
                    tBxNyukinPlan.Text = zan.ToString();
                }
                else {
                    tBxNyukinPlan.Text = (zan + ryokin + oth1 + oth2 + oth3 + oth4).ToString();
                }
                tBxNyukinPlan.Focus();
            }
        }
        private void tBxOth4_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        private void tBxNyukinPlan_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxNyukinPlan.Text;
                if (tmp == "") {
                    tmp = "0";
                }
                try {
                    nyukinPlan = int.Parse(tmp);
                }
                catch {
                    nyukinPlan = 0;
                }
                tBxNyukinPlan.ReadOnly = true;

                l30xAvg.Visible = true;
                lAvgNow.Visible = true;
                lAvgAvg.Visible = true;
                lAvgMax.Visible = true;
                lAvg.Visible = true;
                tBxAvgNow.Visible = true;
                tBxAvgAvg.Visible = true;
                tBxAvgMax.Visible = true;
                tBxAvgNow.BackColor = Color.White;
                tBxAvgMax.BackColor = Color.White;
                tBxAvgAvg.BackColor = Color.White;
                tBxAvg.Visible = true;
                tBxAvg.ReadOnly = false;
                // Proposes the 30-day figure from avg, which tBxMeter_KeyDown may have raised to
                // ci.avg_avg. tBxAvg_KeyDown uses whatever the operator leaves in the box.
                tBxAvg.Text = (avg * 30).ToString("F1");
                tBxAvg.Focus();
            }
        }
        private void tBxNyukinPlan_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        private void tBxAvg_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxAvg.Text;
                // Non-numeric input keeps the box open and adds no row.
                if (!double.TryParse(tmp, out _)) {
                    return;
                }
                // With ConfOpt.calc_point 0, points are earned on the gas charge alone; otherwise
                // they are earned on all five charges. Integer division drops the remainder, so
                // 4321 with ConfOpt.per_point 100 earns 43.
                if (ConfOpt.calc_point == 0) {
                    addPt = ryokin / ConfOpt.per_point;
                }
                else {
                    addPt = (ryokin + oth1 + oth2 + oth3 + oth4) / ConfOpt.per_point;
                }
                totalPt = prePt + addPt;
                tBxRyokin.Text = ryokin.ToString();
                tBxAddPt.Text = addPt.ToString();
                tBxTotalPt.Text = totalPt.ToString();
                // The entered 30-day figure is turned back into a per-day rate. Zero is replaced
                // by 0.01 so the division on the next line can't fail.
                avg = double.Parse(tmp) / 30;
                if (avg == 0)
                    avg = 0.01;
                // The forecast date is the reading date plus the days left before reaching rometer
                // at the per-day rate, truncated to whole days. For example, rometer 1300.0, meter
                // 1234.5 and 45.0 entered (1.5 per day) give 65.5 / 1.5 = 43.67, so 43 days ahead.
                plandate = MySub.date_calc(kdate, (int)((rometer - meter) / avg));
                int tksm = ryokin + oth1 + oth2 + oth3 + oth4;
                zan2 = zan + tksm;
                // The pending row follows the grid's column order, and 集金額 and 振替額 start at "0".
                // Only 16 values are given, so the hidden last column stays empty.
                dataGridView1.Rows.Add(new string[] { kdate.Substring(0, 10),meter.ToString("0.0"), syohi.ToString("0.0"), string.Format("{0:F3}",avgNow),
                                    ryokin.ToString(),oth1.ToString(),oth2.ToString(),oth3.ToString(),oth4.ToString(),tksm.ToString(),
                                    "0","0",zan2.ToString(),nyukinPlan.ToString(),rometer.ToString(),plandate.Substring(0,10)});
                // rowNum is the index of the row just added, because it counts every row already
                // built from stored data. The highlighting and scrolling rely on that.
                dataGridView1.Rows[rowNum].DefaultCellStyle.BackColor = Color.Yellow;
                dataGridView1.FirstDisplayedScrollingRowIndex = rowNum;
                tBxAvg.ReadOnly = true;
                lkakunin.Visible = true;
                lkakunin1.Visible = true;
                lkakunin2.Visible = true;
                lkakunin3.Visible = true;
                tBxKakunin.Visible = true;
                tBxKakunin.ReadOnly = false;
                tBxKakunin.Text = "";
                tBxKakunin.Focus();
           }
        }
        private void tBxAvg_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }

        private void tBxKakunin_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxKakunin.Text;
                if (tmp == "") {
                    return;
                }
                // Only 1, 2 and 3 act. Blank input waits, and any other number or text clears the
                // box for retyping.
                int ka = 0;
                try {
                    ka = int.Parse(tmp);
                }
                catch {
                    tBxKakunin.Text = "";
                    return;
                }
                if (ka == 1) {
                    // The next-customer prompt appears only after a successful commit. On failure
                    // saveCstmData has already shown the error, and the choice box stays editable
                    // for another answer.
                    if (saveCstmData()) {
                        lnext1.Visible = true;
                        lnext2.Visible = true;
                        lnext3.Visible = true;
                        tBxKakunin.ReadOnly = true;
                        tBxNext.Visible = true;
                        tBxNext.ReadOnly = false;
                        tBxNext.Text = "";
                        tBxNext.Focus();
                    }
                }
                else if (ka == 2) {
                    // Option 2 returns to the date step with the same customer data and removes
                    // the pending grid row at rowNum. The next pass through tBxAvg_KeyDown then
                    // adds it again at that index.
                    kakuninInvisible();
                    inputInvisible();
                    lkdate.Visible = true;
                    tBxKdate.Visible = true;
                    tBxKdate.Text = kdate;
                    tBxKdate.ReadOnly = false;
                    tBxKdate.Focus();
                    dataGridView1.Rows.RemoveAt(rowNum);
                }
                else if (ka == 3) {
                    // Option 3 drops everything, including the loaded grid, and returns focus to
                    // customer selection.
                    dgvReset();
                    kakuninInvisible();
                    inputInvisible();
                    comboBox1.Focus();
                }
                else {
                    tBxKakunin.Text = "";
                    return;
                }
            }
        }
        private void tBxKakunin_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        private void tBxNext_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxNext.Text;
                // Blank input steps to the next customer in list order. A number is formatted with
                // ConfOpt.cstmidFmt and looked up in the active list.
                if (tmp == "") {
                    currenti++;
                    if (currenti > cstmCount) {
                        MessageBox.Show("これ以上顧客はいません");
                        return;
                    }
                }
                else {
                    tmp = tBxNext.Text.Trim();
                    // A non-numeric or zero entry gives num 0 and is ignored.
                    int num; int.TryParse(tmp, out num);
                    if (num == 0) {
                        return;
                    }
                    tmp = string.Format(ConfOpt.cstmidFmt, num);
                    if (opt == "")
                        currenti = Array.IndexOf(ConfOpt.cstmNums, tmp);
                    else
                        currenti = Array.IndexOf(ConfOpt.cstmNums4kjun, tmp);
                    if (currenti == -1) {
                        MessageBox.Show("顧客番号 " + tmp + " は存在しません");
                        return;
                    }
                }
                // Setting SelectedIndex can raise comboBox1_SelectedIndexChanged, which clears the
                // grid. readCstmData then reads the customer number from the combo text this sets.
                comboBox1.SelectedIndex = currenti;
                inputInvisible();
                kakuninInvisible();
                readCstmData();
            }
        }
        private void tBxNext_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        private void btnCls_Click(object sender, EventArgs e) {
            Close();
        }
        private void btnReadData_Click(object sender, EventArgs e) {
            // Does nothing while the combo box text is empty.
            if (comboBox1.Text == "") {
                return;
            }
            readCstmData();
            tBxKdate.Text = kdate;
            tBxKdate.Focus();
        }
        /// <summary>
        /// Loads the customer named by the part of comboBox1.Text before the first ':' and prepares
        /// every field the entry steps read. It resets the grid, fills it from the data table,
        /// derives the previous-reading values from the last stored row, and finally unlocks the
        /// date box. The last row is read by index, so the customer needs at least one stored row.
        /// </summary>
        private void readCstmData() {
            inputInvisible();
            kakuninInvisible();
            string[] words = comboBox1.Text.Split(':');
            if (opt == "")
                currenti = Array.IndexOf(ConfOpt.cstmNums, words[0]);
            else
                currenti = Array.IndexOf(ConfOpt.cstmNums4kjun, words[0]);
            if (currenti == -1) {
                MessageBox.Show(words[0] + " は存在しません");
                return;
            }
            cstm = words[0];
            // Selecting the matching item may raise comboBox1_SelectedIndexChanged; dgvReset is
            // then called explicitly as well, so the grid is always empty before filling.
            comboBox1.SelectedIndex = currenti;
            dgvReset();
            // ci is replaced here, and every later step reads ci.rank, ci.avg_avg, ci.ofix1 to
            // ci.ofix4 and the other flags from it.
            ci = MySub.get_cstm_info(cstm);
            if (!ci.rankchk) {
                MessageBox.Show("この顧客の料金種別が存在しません。\n\n一般用として計算します。");
            }

            // 検針票の追加項目ラベル
            string ttl = ci.oitem1;
            // A blank per-customer label falls back to the ConfOpt default. The grid header keeps
            // only the first three characters, while the entry label shows the full text.
            if (ttl == "") {
                ttl = ConfOpt.oth4item[1];
            }
            lOth1.Text = ttl;
            if (ttl.Length > 3) {
                ttl = ttl.Substring(0, 3);
            }
            dataGridView1.Columns[5].HeaderText = ttl;

            ttl = ci.oitem2;
            if (ttl == "") {
                ttl = ConfOpt.oth4item[2];
            }
            lOth2.Text = ttl;
            if (ttl.Length > 3) {
                ttl = ttl.Substring(0, 3);
            }
            dataGridView1.Columns[6].HeaderText = ttl;

            ttl = ci.oitem3;
            if (ttl == "") {
                ttl = ConfOpt.oth4item[3];
            }
            lOth3.Text = ttl;
            if (ttl.Length > 3) {
                ttl = ttl.Substring(0, 3);
            }
            dataGridView1.Columns[7].HeaderText = ttl;

            ttl = ci.oitem4;
            if (ttl == "") {
                ttl = ConfOpt.oth4item[4];
            }
            lOth4.Text = ttl;
            // sotoZei overrides only the entry label and header for the fourth slot; the
            // per-customer text is not shown there.
            if (ConfOpt.sotoZei == 1) {
                lOth4.Text = "消費税";
            }
            if (ttl.Length > 3) {
                ttl = ttl.Substring(0, 3);
            }
            dataGridView1.Columns[8].HeaderText = ttl;
            if (ConfOpt.sotoZei == 1) {
                dataGridView1.Columns[8].HeaderText = "消費税";
            }
            sqlStr = "select * from data " +
                     " where cstmid=" + cstm + " order by 検針日";
            DbFunc.createAdapter(sqlStr);//新規アダプター
            dtbl = new DataTable();//新規データテーブル
            DbFunc.adpt.Fill(dtbl);//読込み

            // Starts at the stored row count and grows by two per meter-change record below, so
            // after the loop it equals the grid's row count.
            rowNum = dtbl.Rows.Count;
            string col10, col11;
            for (int i = 0; i < dtbl.Rows.Count; i++) {
                // Empty date cells stay blank. Otherwise Substring(5, 5) keeps the month-and-day
                // part of a yyyy/MM/dd string.
                if (dtbl.Rows[i]["集金日"].ToString() == "") {
                    col10 = "";
                }
                else {
                    col10 = dtbl.Rows[i]["集金日"].ToString().Substring(5, 5);
                }
                if (dtbl.Rows[i]["振替日"].ToString() == "") {
                    col11 = "";
                }
                else {
                    col11 = dtbl.Rows[i]["振替日"].ToString().Substring(5, 5);
                }
                // The 合計 column is 料金 plus whichever extra charges are not empty. For example,
                // 5000 + 300 + empty + empty + 500 = 5800.
                int row = int.Parse(dtbl.Rows[i]["料金"].ToString());
                if (dtbl.Rows[i]["oth1"].ToString() != "") {
                    row += int.Parse(dtbl.Rows[i]["oth1"].ToString());
                }
                if (dtbl.Rows[i]["oth2"].ToString() != "") {
                    row += int.Parse(dtbl.Rows[i]["oth2"].ToString());
                }
                if (dtbl.Rows[i]["oth3"].ToString() != "") {
                    row += int.Parse(dtbl.Rows[i]["oth3"].ToString());
                }
                if (dtbl.Rows[i]["oth4"].ToString() != "") {
                    row += int.Parse(dtbl.Rows[i]["oth4"].ToString());
                }
                string y = dtbl.Rows[i]["予想日"].ToString();
                if (y.Length > 10) {
                    y = y.Substring(0, 10);
                }
                dataGridView1.Rows.Add(new object[] {dtbl.Rows[i]["検針日"].ToString().Substring(0,10),
                                    dtbl.Rows[i]["指針"],dtbl.Rows[i]["消費量"],
                                    dtbl.Rows[i]["平均"],dtbl.Rows[i]["料金"],
                                    dtbl.Rows[i]["oth1"],dtbl.Rows[i]["oth2"],
                                    dtbl.Rows[i]["oth3"],dtbl.Rows[i]["oth4"],
                                    row,
                                    dtbl.Rows[i]["集金額"],
                                    dtbl.Rows[i]["振替額"],
                                    dtbl.Rows[i]["差引残"],
                                    dtbl.Rows[i]["nyukin_plan"],
                                    dtbl.Rows[i]["切指針"],
                                    y,
                                    dtbl.Rows[i]["lastflag"]});
                // A meter-change record adds two display rows after its own. The first shows the
                // change date with the old meter and its consumption; the second is an "M交換" row
                // with the new meter's reading.
                if (dtbl.Rows[i]["chng"].ToString() == "chng") {
                    dataGridView1.Rows.Add(new object[] {dtbl.Rows[i]["交換日"].ToString().Substring(0,10),
                                        dtbl.Rows[i]["旧指針"],dtbl.Rows[i]["旧消費量"] });
                    dataGridView1.Rows.Add(new object[] { "M交換",dtbl.Rows[i]["新指針"] });
                    rowNum += 2;
                }
                dataGridView1.Rows[i].ReadOnly = true;
            }
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[14];
            dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;
            // no is the index of the last stored row; the values read below seed the new entry.
            int no = dtbl.Rows.Count - 1;
            trnsSumiDate = "";
            // trnsSumiDate is kept only for a positive transfer amount whose 振替日 text is longer
            // than 10 characters. saveCstmData writes both values into the new row.
            int.TryParse(dtbl.Rows[no]["振替額"].ToString(), out trnsSumiGaku);
            if (trnsSumiGaku > 0 && dtbl.Rows[no]["振替日"].ToString().Length > 10) {
                trnsSumiDate = dtbl.Rows[no]["振替日"].ToString().Substring(5, 5);
            }
            tBxKdate.Text = kdate;
            // pkdate feeds the day count in tBxKdate_KeyDown, and pmeter feeds the plain
            // consumption difference.
            pkdate = dtbl.Rows[no]["検針日"].ToString().Substring(0, 10);
            zan = int.Parse(dtbl.Rows[no]["差引残"].ToString());
            pmeter = MySub.ToHalfAdjust(dtbl.Rows[no]["指針"].ToString(), 1);
            tBxRometer.Text = string.Format("{0:F1}", dtbl.Rows[no]["切指針"]);
            rometer = MySub.ToHalfAdjust(tBxRometer.Text, 1);
            tBxPrePt.Text = dtbl.Rows[no]["point"].ToString();
            if (tBxPrePt.Text == "") {
                tBxPrePt.Text = "0";
            }
            prePt = System.Convert.ToInt32(tBxPrePt.Text);
            tBxAvgAvg.Text = (ci.avg_avg * 30).ToString("F1");
            tBxAvgMax.Text = (ci.avg_max * 30).ToString("F1");
            // When the last row holds a meter change, its change fields are kept so
            // tBxMeter_KeyDown can add the old meter's use and saveCstmData can copy them to the
            // new row. Otherwise they are cleared to empty and zero.
            mchng = dtbl.Rows[no]["chng"].ToString();
            if (mchng == "chng") {
                mchDate = dtbl.Rows[no]["交換日"].ToString().Substring(0, 10);
                pkdate4chng = dtbl.Rows[no]["前検針日4chng"].ToString().Substring(0, 10);
                oldPmeter = MySub.ToHalfAdjust(dtbl.Rows[no]["旧前指針"].ToString(), 1);
                oldMeter = MySub.ToHalfAdjust(dtbl.Rows[no]["旧指針"].ToString(), 1);
                newMeter = MySub.ToHalfAdjust(dtbl.Rows[no]["新指針"].ToString(), 1);
                oldSyohi = MySub.ToHalfAdjust(dtbl.Rows[no]["旧消費量"].ToString(), 1);
            }
            else {
                mchDate = "";
                pkdate4chng = "";
                oldPmeter = 0;
                oldMeter = 0;
                newMeter = 0;
                oldSyohi = 0;
            }
            tBxOth1.Text = "0";
            tBxOth2.Text = "0";
            tBxOth3.Text = "0";
            tBxOth4.Text = "0";
            // Every inspection box starts checked. saveCstmData stores a checked box as 0 and an
            // unchecked one as 1.
            checkBox1.Checked = true;
            checkBox2.Checked = true;
            checkBox3.Checked = true;
            checkBox4.Checked = true;
            checkBox5.Checked = true;
            checkBox6.Checked = true;
            checkBox7.Checked = true;
            checkBox8.Checked = true;
            checkBox9.Checked = true;
            checkBox10.Checked = true;
            btnDelLast.Enabled = true;
            lkdate.Visible = true;
            tBxKdate.Visible = true;
            tBxKdate.ReadOnly = false;
            tBxKdate.Focus();
            this.labelHint1.Visible = true;
        }
        /// <summary>
        /// Any change of selection discards the grid and locks the inputs, so a half-entered row
        /// never carries over to another customer.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            dgvReset();
            inputInvisible();
            kakuninInvisible();
        }
        /// <summary>
        /// Empties the grid and all boxes, restores the default labels and unchecks the inspection
        /// boxes. It leaves the cached customer fields alone; readCstmData overwrites them on the
        /// next load.
        /// </summary>
        private void dgvReset() {
            dataGridView1.Rows.Clear();
            rowNum = 0;
            tBxKdate.Text = "";
            tBxMeter.Text = "";
            tBxNyukinPlan.Text = "";
            tBxSyohi.Text = "";
            tBxRyokin.Text = "";
            tBxOth1.Text = "";
            tBxOth2.Text = "";
            tBxOth3.Text = "";
            tBxOth4.Text = "";
            tBxAvg.Text = "";
            tBxPrePt.Text = "";
            tBxAddPt.Text = "";
            tBxTotalPt.Text = "";
            tBxAvgNow.Text = "";
            tBxAvgAvg.Text = "";
            tBxAvgMax.Text = "";
            tBxRometer.Text = "";
            lOth1.Text = ConfOpt.oth4item[1];
            lOth2.Text = ConfOpt.oth4item[2];
            lOth3.Text = ConfOpt.oth4item[3];
            lOth4.Text = ConfOpt.oth4item[4];
            if (ConfOpt.sotoZei == 1) {
                lOth4.Text = "消費税";
            }
            // Only column 5's header is restored here; columns 6 to 8 keep the headers set last.
            dataGridView1.Columns[5].HeaderText = ConfOpt.oth4item[1].Substring(0, 3);
            lSyohi.Text = "消 費 量";
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            checkBox4.Checked = false;
            checkBox5.Checked = false;
            checkBox6.Checked = false;
            checkBox7.Checked = false;
            checkBox8.Checked = false;
            checkBox9.Checked = false;
            checkBox10.Checked = false;
            btnDelLast.Enabled = false;
        }
        private void FormKensin_Load(object sender, EventArgs e) {
            // Substring(0, 3) needs each ConfOpt label to have at least three characters.
            dataGridView1.Columns[5].HeaderText = ConfOpt.oth4item[1].Substring(0, 3);
            dataGridView1.Columns[6].HeaderText = ConfOpt.oth4item[2].Substring(0, 3);
            dataGridView1.Columns[7].HeaderText = ConfOpt.oth4item[3].Substring(0, 3);
            dataGridView1.Columns[8].HeaderText = ConfOpt.oth4item[4].Substring(0, 3);
            if (ConfOpt.sotoZei == 1) {
                dataGridView1.Columns[8].HeaderText = "消費税";
            }
            // 17 matches the number of columns the designer adds, including the hidden last one.
            for (int i = 0; i < 17; i++) {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].ReadOnly = true;
            }

            dataGridView1.RowHeadersWidth = 5;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // tBxNyukinPlan is unlocked later by the charge steps. No step in this form unlocks
            // the others listed here.
            tBxNyukinPlan.ReadOnly = true;
            tBxSyohi.ReadOnly = true;
            tBxAvgNow.ReadOnly = true;
            tBxAvgAvg.ReadOnly = true;
            tBxAvgMax.ReadOnly = true;
            tBxPrePt.ReadOnly = true;
            tBxAddPt.ReadOnly = true;
            tBxTotalPt.ReadOnly = true;
            tBxRometer.ReadOnly = true;
        }
        /// <summary>
        /// Enter in the combo box loads the typed or suggested customer, the same as the read
        /// button.
        /// </summary>
        private void comboBox1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                readCstmData();
            }
        }
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }
        /// <summary>
        /// Locks every entry box without hiding any of them; visibility is left as it is.
        /// </summary>
        private void inputInvisible() {
            tBxKdate.ReadOnly = true;
            tBxMeter.ReadOnly = true;
            tBxNyukinPlan.ReadOnly = true;
            tBxSyohi.ReadOnly = true;
            tBxRyokin.ReadOnly = true;
            tBxOth1.ReadOnly = true;
            tBxOth2.ReadOnly = true;
            tBxOth3.ReadOnly = true;
            tBxOth4.ReadOnly = true;
            tBxAvg.ReadOnly = true;
            tBxRometer.ReadOnly = true;
            tBxAvgNow.ReadOnly = true;
            tBxAvgAvg.ReadOnly = true;
            tBxAvgMax.ReadOnly = true;
        }
        /// <summary>
        /// Hides the save prompt, the next-customer prompt and both of their boxes.
        /// </summary>
        private void kakuninInvisible() {
            lkakunin.Visible = false;
            lkakunin1.Visible = false;
            lkakunin2.Visible = false;
            lkakunin3.Visible = false;
            lnext1.Visible = false;
            lnext2.Visible = false;
            lnext3.Visible = false;
            tBxKakunin.Visible = false;
            tBxNext.Visible = false;
        }

        /// <summary>
        /// Writes the pending entry in one transaction. It clears lastflag on the customer's
        /// current last row, inserts the new row flagged as last, and copies meter-change fields
        /// when needed. It then replaces the inspection record for the reading date. Returns true
        /// only after Commit; any failure rolls back and returns false.
        /// </summary>
        private bool saveCstmData() {
            int dospout, gasmout, vent, boiler, heater, gakkan, lspout, lstank, kamado, boilwh;
            if (checkBox1.Checked) { dospout = 0; } else { dospout = 1; }
            if (checkBox2.Checked) { gasmout = 0; } else { gasmout = 1; }
            if (checkBox3.Checked) { vent = 0; } else { vent = 1; }
            if (checkBox4.Checked) { boiler = 0; } else { boiler = 1; }
            if (checkBox5.Checked) { heater = 0; } else { heater = 1; }
            if (checkBox6.Checked) { gakkan = 0; } else { gakkan = 1; }
            if (checkBox7.Checked) { lspout = 0; } else { lspout = 1; }
            if (checkBox8.Checked) { lstank = 0; } else { lstank = 1; }
            if (checkBox9.Checked) { kamado = 0; } else { kamado = 1; }
            if (checkBox10.Checked) { boilwh = 0; } else { boilwh = 1; }
            // 登録処理
            try {
                // The transaction is started on the shared connection, and the shared command is
                // bound to it, so every statement below commits or rolls back together.
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            try {
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                // Clearing lastflag first leaves the inserted row as the customer's only row with
                // lastflag 1. The meter-change update below and deleteLastData both select on
                // that.
                DbFunc.cmd.CommandText = "update data set nyukin_plan=0 ,lastflag=0 where lastflag=1 and cstmid=" + cstm;
                DbFunc.cmd.ExecuteNonQuery();

                // 前検針日 stores only the month-and-day part of pkdate as quoted text. chng is
                // written empty, and both the balance before (zan) and after (zan2) are kept.
                sqlStr = string.Format(@"INSERT INTO data (cstmid,検針日,予想日,前検針日
					,指針,消費量,平均,料金,切指針
					,前月残,期間,前指針,差引残,nyukin_plan
					,oth1,oth2,oth3,oth4,prePt,addPt,point,chng,振替済日,振替済額,lastflag)
					VALUES({0},{1},{2},'{3}',{4},{5},{6},{7},{8},{9},{10},
					{11},{12},{13},{14},{15},{16},{17},{18},{19},{20},'','{21}',{22},1)",
                    cstm, DbFunc.dbdate(kdate), DbFunc.dbdate(plandate), pkdate.Substring(5, 5), meter, syohi, MySub.ToHalfAdjust(avgNow, 3), ryokin,
                    rometer, zan, days, pmeter, zan2, nyukinPlan, oth1, oth2, oth3, oth4, prePt, addPt, totalPt, trnsSumiDate, trnsSumiGaku);
                DbFunc.cmd.CommandText = sqlStr;
                DbFunc.cmd.ExecuteNonQuery();

                // Because the new row is now the only lastflag=1 row, this update copies the
                // previous change values onto it alone.
                if (mchng == "chng") {
                    sqlStr = "update data set 交換日=" + DbFunc.dbdate(mchDate) + ", 前検針日4chng=" + DbFunc.dbdate(pkdate4chng) + ", 旧前指針=" + oldPmeter + ",旧指針=" + oldMeter + ",新指針=" + newMeter + ",旧消費量=" + oldSyohi +
                        " where lastflag=1 AND cstmid=" + cstm;
                    DbFunc.cmd.CommandText = sqlStr;
                    DbFunc.cmd.ExecuteNonQuery();
                }

                // Deleting any inspection row for the same date first means a repeated save on
                // that date replaces the record rather than adding a second one.
                DbFunc.cmd.CommandText = "delete from tenken where cstmid=" + cstm + " and tdate=" + DbFunc.dbdate(kdate);
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = "update tenken set lastflag=0 where cstmid=" + cstm;
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = $@"insert into tenken values
						({cstm},{DbFunc.dbdate(kdate)},{dospout},{gasmout},{vent},{boiler},{heater},{gakkan},{lspout},{lstank},{kamado},{boilwh},1);";
                DbFunc.cmd.ExecuteNonQuery();

                DbFunc.sTrans.Commit();
                return true;
            }
            catch (Exception ex) {
                try {
                    // An error in the rollback itself is shown separately and still returns false.
                    DbFunc.sTrans.Rollback();
                    MessageBox.Show("保存できませんでした", "通知");
                    MessageBox.Show(ex.Message, "エラー");
                    return false;
                }
                catch (Exception e) {
                    MessageBox.Show(e.Message, "エラー");
                    return false;
                }
            }
        }

        private void btnDelLast_Click(object sender, EventArgs e) {
            // Refusing when only one row remains keeps at least one stored row for readCstmData to
            // read by index.
            DbFunc.cmd.CommandText = "SELECT count(*) FROM data WHERE cstmid=" + cstm;
            int rows = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            if (rows == 1) {
                MessageBox.Show("データが１行しかないため削除できません。");
                return;
            }

            DialogYesNo d = new DialogYesNo("最後のデータを削除しますか");
            d.ShowDialog();
            // Only an explicit Yes from the dialog proceeds.
            if (d.DialogResult != DialogResult.Yes) {
                return;
            }
            // The grid and cached fields are reloaded only after a successful commit.
            if (deleteLastData()){
                readCstmData();
            }
        }
        /// <summary>
        /// Removes the customer's lastflag=1 row and passes the flag to the row with the latest
        /// remaining 検針日, all in one transaction. Any error rolls back and returns false.
        /// </summary>
        private bool deleteLastData() {
            // 削除処理
            try {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            }
            catch (Exception e) {
                MessageBox.Show(e.Message, "エラー");
                return false;
            }
            try {
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                DbFunc.cmd.CommandText = "DELETE FROM data WHERE lastflag=1 AND cstmid=" + cstm;
                DbFunc.cmd.ExecuteNonQuery();

                DbFunc.cmd.CommandText = "SELECT max(検針日) FROM data WHERE cstmid=" + cstm;
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                // Substring(0, 10) keeps the date part of the latest 検針日 so it can be passed back
                // through DbFunc.dbdate.
                string d = DbFunc.reader[0].ToString().Substring(0, 10);
                DbFunc.reader.Close();
                // When two rows share that date, the first row returned decides which chng value
                // the flag goes to.
                DbFunc.cmd.CommandText = $"SELECT 検針日,chng FROM data WHERE cstmid={cstm} AND 検針日={DbFunc.dbdate(d)} ORDER BY chng desc;";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                string d2 = DbFunc.reader[0].ToString().Substring(0, 10);
                string c = DbFunc.reader[1].ToString();
                DbFunc.reader.Close();
                DbFunc.cmd.CommandText = $"UPDATE data SET lastflag=1 WHERE cstmid={cstm} AND 検針日={DbFunc.dbdate(d2)} AND chng='{c}'";
                // A NULL chng reads back as "", and chng='' can't match NULL in SQL, so no row
                // updates and count is 0.
                int count = DbFunc.cmd.ExecuteNonQuery();
                if (count == 0) {
                    // 上記で更新できなかったときは交換なしの1件のみのはずなのでchngの条件をnullにして再度更新する。
                    DbFunc.cmd.CommandText = $"UPDATE data SET lastflag=1 WHERE cstmid={cstm} AND 検針日={DbFunc.dbdate(d2)} AND chng is null";
                    count = DbFunc.cmd.ExecuteNonQuery();
                }


                DbFunc.sTrans.Commit();
                return true;
            }
            catch (Exception ex) {
                try {
                    DbFunc.sTrans.Rollback();
                    MessageBox.Show("削除できませんでした", "通知");
                    MessageBox.Show(ex.Message, "エラー");
                    return false;
                }
                catch (Exception e) {
                    MessageBox.Show(e.Message, "エラー");
                    return false;
                }
            }
        }
    }
}
