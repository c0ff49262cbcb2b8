/*
 * Drives a step-by-step form that loads one customer's reading history into the grid and records a
 * new projected date for it. Choosing a customer runs readCstmData, which fills the grid and sets
 * the baseline fields (pkdate, pmeter, rometer). Entry then moves through the date, meter reading,
 * 30-day figure and confirmation boxes in that order; each Enter handler reads values the previous
 * step stored. The 30-day figure gives a preview row with a projected date. Confirming with 1
 * writes that date through saveCstmData4PlanMod, while 2 and 3 back out to the date entry or to
 * customer selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;


namespace csLPG {
    public partial class FormPlanMod : Form {
        /// <summary>
        /// Holds the rows from the last readCstmData query; the later steps read its last row only
        /// inside readCstmData.
        /// </summary>
        static DataTable dtbl;
        string sqlStr;
        /// <summary>
        /// Equals the number of grid rows after loading (one per record plus two per meter-change
        /// record), so it is also the index of the preview row added in tBxAvg_KeyDown.
        /// </summary>
        static int rowNum;
        string hdate;
        string pkdate;
        /// <summary>
        /// Day count between the entered date and pkdate; zero triggers a fallback in
        /// tBxHmeter_KeyDown instead of a division.
        /// </summary>
        int days;
        double meter;
        /// <summary>
        /// Baseline reading that the new meter value is measured against; set in readCstmData.
        /// </summary>
        double pmeter;
        /// <summary>
        /// Value from the last record's 切指針 column; syohiZan is this minus the entered meter
        /// reading.
        /// </summary>
        double rometer;
        double syohi;
        double syohiZan;
        double yobizan;
        /// <summary>
        /// Daily rate used for the projection: first taken from the meter step, then replaced by
        /// the user's 30-day figure divided by 30.
        /// </summary>
        double avg;
        double avgNow;
        string tmp;
        MySub.cstminfo ci;
        string plandate;
        int currenti;
        int cstmCount;
        string cstm;
        string siyoBomb;
        string yobiBomb;

        /// <summary>
        /// Starts with today's date in hdate and with the confirmation controls hidden, so the
        /// customer combo box is the first active step.
        /// </summary>
        public FormPlanMod() {
            InitializeComponent();
            hdate = DateTime.Today.ToShortDateString();
            // comboBox1 items come from ConfOpt.numCstms, while lookups use ConfOpt.cstmNums;
            // indexes are used across both, so the two arrays must stay in the same order.
            comboBox1.Items.AddRange(ConfOpt.numCstms);
            cstmCount = ConfOpt.numCstms.Length - 1;
            rowNum = 0;
            dgvReset();
            inputInvisible();
            kakuninInvisible();
            comboBox1.Focus();
        }

        /// <summary>
        /// The loop bound of 12 matches the twelve columns added in InitializeComponent; every
        /// column is right-aligned, read-only and unsortable.
        /// </summary>
        private void FormPlanMod_Load(object sender, EventArgs e) {
            for (int i = 0; i < 12; i++) {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].ReadOnly = true;
            }
            dataGridView1.RowHeadersWidth = 5;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            tBxAvgNow.ReadOnly = true;
            tBxAvgAvg.ReadOnly = true;
            tBxAvgMax.ReadOnly = true;
            tBxRoMeter.ReadOnly = true;
            tBxYobiVol.ReadOnly = true;
            tBxAvgNow.BackColor = Color.White;
            tBxAvgAvg.BackColor = Color.White;
            tBxAvgMax.BackColor = Color.White;
        }
        private void btnCls_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// The date step: on Enter the text is normalised with MySub helpers, checked, turned into
        /// a day count against pkdate, and then the date box locks and the meter inputs open.
        /// </summary>
        private void tBxHdate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxHdate.Text.Trim();
                // An empty box is ignored, so Enter on a blank date does nothing and focus stays
                // put.
                if (tmp == "") return;
                tmp = MySub.dateAddSlash(tmp);
                if (!MySub.dateCheck(tmp)) {
                    MessageBox.Show("日付の入力ミスです");
                    return;
                }
                tmp = MySub.date_calc(tmp, 0);
                // pkdate comes from readCstmData, so this step needs a customer to have been
                // loaded first.
                days = MySub.date_diff(tmp, pkdate);
                hdate = tmp;
                tBxHdate.Text = hdate;
                tBxHdate.ReadOnly = true;
                lhmeter.Visible = true;
                tBxHmeter.Visible = true;
                tBxHmeter.ReadOnly = false;
                lRoMeter.Visible = true;
                tBxRoMeter.Visible = true;
                lyobiVol.Visible = true;
                tBxYobiVol.Visible = true;
                tBxHmeter.Focus();
                labelHint1.Visible = false;
            }
        }

        /// <summary>
        /// Marking Enter as handled stops the text box from processing the character, leaving the
        /// reaction to KeyDown; the other KeyPress handlers here do the same.
        /// </summary>
        private void tBxHdate_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') e.Handled = true;
        }

        /// <summary>
        /// The meter step: derives consumption, remaining amount and the current daily rate from
        /// the reading, then unlocks the 30-day figure box.
        /// </summary>
        private void tBxHmeter_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxHmeter.Text;
                if (tmp == "") {
                    return;
                    }
                // double.Parse only validates here; the stored value comes from MySub.ToHalfAdjust
                // on the raw text below.
                try {
                    meter = double.Parse(tmp);
                } catch {
                    MessageBox.Show("指針が正しくありません");
                    return;
                }
                meter = MySub.ToHalfAdjust(tmp, 1);
                // Consumption since the last record is the new reading minus pmeter.
                syohi = MySub.ToHalfAdjust(meter - pmeter, 1);
                // Amount left before the 切指針 value; tBxAvg_KeyDown divides it by the daily rate to
                // project the date.
                syohiZan = MySub.ToHalfAdjust(rometer - meter, 1);

                // With zero days there is nothing to divide by, so the ci.avg_avg value is used as
                // the current rate instead.
                if (days == 0) {
                    avgNow = ci.avg_avg;
                } else {
                    avgNow = MySub.ToHalfAdjust(syohi / days, 3);
                }

                tBxHmeter.Text = string.Format("{0:F1}", meter);
                tBxSyohi.Text = string.Format("{0:F1}", syohi);
                // Rates are shown as 30-day figures; a daily 1.2 is displayed as 36.0.
                tBxAvgNow.Text = string.Format("{0:F1}", avgNow * 30);
                avg = avgNow;
                // When ci.bomb is 1 the suggested rate never drops below ci.avg_max: with avgNow
                // 1.2 and avg_max 1.5 the box shows 45.0 instead of 36.0.
                if (ci.bomb == 1 && avg < ci.avg_max) avg = ci.avg_max;
                tBxAvg.Text = string.Format("{0:F1}", avg * 30);
                lSyohi.Text = days.ToString() + "日間の消費量";
                tBxHmeter.ReadOnly = true;
                lSyohi.Visible = true;
                tBxSyohi.Visible = true;
                tBxSyohi.ReadOnly = true;
                lAvgAvg.Visible = true;
                lAvgMax.Visible = true;
                lAvgNow.Visible = true;
                tBxAvgAvg.Visible = true;
                tBxAvgMax.Visible = true;
                tBxAvgNow.Visible = true;
                l30xAvg.Visible = true;
                lAvg.Visible = true;
                tBxAvg.Visible = true;
                tBxAvg.ReadOnly = false;
                tBxAvg.Focus();
            }
        }

        private void tBxHmeter_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') e.Handled = true;
        }

        /// <summary>
        /// The 30-day figure step: converts the figure to a daily rate, projects the date and shows
        /// it as a highlighted preview row awaiting confirmation.
        /// </summary>
        private void tBxAvg_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxAvg.Text;
                if (tmp == "") {
                    return;
                }
                try {
                    // A parse failure returns silently and leaves the box editable for another
                    // try.
                    avg = double.Parse(tmp) / 30;
                } catch {
                    return;
                }
                // A zero rate is replaced by 0.01 so the division below stays finite.
                if (avg == 0) {
                    avg = 0.01;
                }

                // The cast drops the fraction: syohiZan 31 at a daily 1.5 (box value 45) gives
                // 20.67, so 20 days are added to hdate.
                plandate = MySub.date_calc(hdate, (int)(syohiZan / avg));
                dataGridView1.Rows.Add(
                    hdate,
                    string.Format("{0:F1}", meter),
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    plandate,
                    "");
                // rowNum still equals the row count before this Add, so it indexes the new preview
                // row.
                dataGridView1.FirstDisplayedScrollingRowIndex = rowNum;
                dataGridView1.Rows[rowNum].DefaultCellStyle.BackColor = Color.Yellow;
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
            if (e.KeyChar == '\r') e.Handled = true;
        }

        /// <summary>
        /// Confirmation step: 1 saves, 2 removes the preview row and reopens the date box, 3 clears
        /// everything back to customer selection, and any other number just clears the box.
        /// </summary>
        private void tBxKakunin_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxKakunin.Text;
                if (tmp == "") {
                    return;
                }
                int n = 0;
                try {
                    n = int.Parse(tmp);
                } catch {
                    tBxKakunin.Text = "";
                    return;
                }
                if (n == 1) {
                    // On a failed save the confirmation box stays editable so the user can retry
                    // or choose 2 or 3.
                    if (saveCstmData4PlanMod()) {
                        lnext1.Visible = true;
                        lnext2.Visible = true;
                        tBxKakunin.ReadOnly = true;
                        tBxNext.Visible = true;
                        tBxNext.ReadOnly = false;
                        tBxNext.Text = "";
                        tBxNext.Focus();
                    }
                } else if (n == 2) {
                    kakuninInvisible();
                    inputInvisible();
                    lhdate.Visible = true;
                    tBxHdate.Visible = true;
                    tBxHdate.ReadOnly = false;
                    tBxHdate.Text = hdate;
                    tBxHdate.Focus();
                    // Only the preview row is removed; the loaded history and baseline fields
                    // stay, so a new date can be entered for the same customer.
                    dataGridView1.Rows.RemoveAt(rowNum);
                } else if (n == 3) {
                    dgvReset();
                    kakuninInvisible();
                    inputInvisible();
                    comboBox1.Focus();
                } else {
                    tBxKakunin.Text = "";
                }
            }
        }

        private void tBxKakunin_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') e.Handled = true;
        }

        /// <summary>
        /// After a save, this jumps to another customer by number, reusing readCstmData through the
        /// combo box selection.
        /// </summary>
        private void tBxNext_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = tBxNext.Text.Trim();
                int n;
                // A failed parse leaves n at 0, so non-numeric input and the number 0 are both
                // ignored.
                int.TryParse(tmp, out n);
                if (n == 0) return;
                // The number is formatted with ConfOpt.cstmidFmt so it matches the entries in
                // ConfOpt.cstmNums.
                tmp = string.Format(ConfOpt.cstmidFmt, n);
                currenti = Array.IndexOf(ConfOpt.cstmNums, tmp);
                if(currenti == -1) {
                    MessageBox.Show("顧客番号 " + tmp + " は存在しません");
                    return;
                }
                // Setting SelectedIndex does not reset the grid, because
                // comboBox1_SelectedIndexChanged is attached to Click rather than to the index
                // change.
                comboBox1.SelectedIndex = currenti;
                inputInvisible();
                kakuninInvisible();
                readCstmData();
            }
        }

        private void tBxNext_KeyPress(object sender, KeyPressEventArgs e) {
            if(e.KeyChar =='\r') e.Handled = true;
        }

        private void btnReadData_Click(object sender, EventArgs e) {

            
            if (comboBox1.Text == "") return;
            inputInvisible();
            kakuninInvisible();
            readCstmData();
            tBxHdate.Text = hdate;
            tBxHdate.Focus();
        }

        /// <summary>
        /// Loads the selected customer: rebuilds the grid from the data table in 検針日 order and sets
        /// the baseline fields that the later entry steps depend on.
        /// </summary>
        private void readCstmData() {
            // The part of the combo text before the first ':' is taken as the customer number and
            // checked against ConfOpt.cstmNums.
            string[] data = comboBox1.Text.Split(':');
            cstm = data[0];
            currenti = Array.IndexOf(ConfOpt.cstmNums, cstm);
            if(currenti == -1) {
                MessageBox.Show(cstm + " は存在しません");
                return;
            }
            comboBox1.SelectedIndex = currenti;
            dgvReset();
            ci = MySub.get_cstm_info(cstm);
            lcstminfo.BackColor = Color.White;
            lsiyoinfo.Text = ci.siyobomb;
            lyobiinfo.Text = ci.yobibomb;
            siyoBomb = ci.siyobomb;
            yobiBomb = ci.yobibomb;
            lsiyoinfo.BackColor = Color.White;
            lyobiinfo.BackColor = Color.White;
            yobizan = ci.yobizan;
            tBxYobiVol.Text = string.Format("{0:F1}", yobizan);
            sqlStr = "select * from data where cstmid=" + cstm + " order by 検針日";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            // Starts at the record count and grows by two for each meter-change record, ending
            // equal to the grid's row count.
            rowNum = dtbl.Rows.Count;
            for (int i = 0; i < dtbl.Rows.Count; i++) {
                string hainou = dtbl.Rows[i]["配送日"].ToString();
                // Date columns are cut to their first 10 characters, dropping any time part the
                // value's text carries.
                if (hainou.Length > 10) {
                    hainou = hainou.Substring(0, 10);
                }
                string ryoinou = dtbl.Rows[i]["予想日"].ToString();
                if (ryoinou.Length > 10) {
                    ryoinou = ryoinou.Substring(0, 10);
                }
                dataGridView1.Rows.Add(
                        dtbl.Rows[i]["検針日"].ToString().Substring(0, 10),
                        dtbl.Rows[i]["指針"],
                        dtbl.Rows[i]["消費量"],
                        dtbl.Rows[i]["平均"],
                        hainou,
                        dtbl.Rows[i]["引渡1"],
                        dtbl.Rows[i]["受取1"],
                        dtbl.Rows[i]["配送指針"],
                        dtbl.Rows[i]["切指針"],
                        ryoinou,
                        ""               // Column20
                        );
                // A record marked "chng" adds two extra grid rows: the change date with the old
                // reading and consumption, then an "M交換" row with the new reading.
                if (dtbl.Rows[i]["chng"].ToString() == "chng") {
                    dataGridView1.Rows.Add(
                        dtbl.Rows[i]["交換日"].ToString().Substring(0, 10),
                        dtbl.Rows[i]["旧指針"],
                        dtbl.Rows[i]["旧消費量"]
                        );
                    dataGridView1.Rows.Add(
                        "M交換",
                        dtbl.Rows[i]["新指針"]
                        );
                    rowNum += 2;
                }
                dataGridView1.Rows[i].ReadOnly = true;
            }
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[10];
            dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;
            tBxHdate.Text = hdate;
            // The last record's 検針日 becomes pkdate, the start of the day count in
            // tBxHdate_KeyDown.
            pkdate = dtbl.Rows[dtbl.Rows.Count - 1]["検針日"].ToString().Substring(0, 10);
            // After a meter change the baseline is 新指針 minus 旧消費量, so a new reading 5.0 and old
            // consumption 2.0 give pmeter 3.0; otherwise it is the last 指針.
            if (dtbl.Rows[dtbl.Rows.Count - 1]["chng"].ToString() == "chng") {
                double aft = double.Parse(dtbl.Rows[dtbl.Rows.Count - 1]["新指針"].ToString());
                double fore = double.Parse(dtbl.Rows[dtbl.Rows.Count - 1]["旧消費量"].ToString());
                pmeter = MySub.ToHalfAdjust((aft - fore), 1);
            } else {
                pmeter = MySub.ToHalfAdjust(dtbl.Rows[dtbl.Rows.Count - 1]["指針"].ToString(), 1);
            }
            tBxRoMeter.Text = string.Format("{0:F1}", dtbl.Rows[dtbl.Rows.Count - 1]["切指針"]);
            // rometer is read back from the text just formatted, so it carries the one-decimal
            // displayed value.
            rometer = MySub.ToHalfAdjust(tBxRoMeter.Text, 1);
            tBxAvgAvg.Text = string.Format("{0:F1}", ci.avg_avg * 30);
            tBxAvgMax.Text = string.Format("{0:F1}", ci.avg_max * 30);
            lhdate.Visible = true;
            tBxHdate.Visible = true;
            tBxHdate.ReadOnly = false;
            tBxHdate.Focus();
            labelHint1.Visible = true;
        }

        /// <summary>
        /// Attached to the combo box Click event, so clicking it discards the loaded grid and input
        /// values.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            dgvReset();
            inputInvisible();
            kakuninInvisible();
        }

        /// <summary>
        /// Clears the grid and every input and info text, and sets rowNum back to 0 so the
        /// preview-row index matches the empty grid.
        /// </summary>
        private void dgvReset() {
            dataGridView1.Rows.Clear();
            rowNum = 0;
            lcstminfo.Text = "";
            lsiyoinfo.Text = "";
            lyobiinfo.Text = "";
            lSyohi.Text = "消費量";
            tBxHdate.Text = "";
            tBxHmeter.Text = "";
            tBxSyohi.Text = "";
            tBxAvg.Text = "";
            tBxAvgNow.Text = "";
            tBxAvgAvg.Text = "";
            tBxAvgMax.Text = "";
            tBxRoMeter.Text = "";
            tBxYobiVol.Text = "";
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                readCstmData();
            }
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') e.Handled = true;
        }

        /// <summary>
        /// Locks the input boxes without hiding them; visibility is left to the individual steps.
        /// </summary>
        private void inputInvisible() {
            tBxHdate.ReadOnly = true;
            tBxHmeter.ReadOnly = true;
            tBxSyohi.ReadOnly = true;
            tBxAvg.ReadOnly = true;
            tBxRoMeter.ReadOnly = true;
            tBxAvgNow.ReadOnly = true;
            tBxAvgAvg.ReadOnly = true;
            tBxAvgMax.ReadOnly = true;
            tBxYobiVol.ReadOnly = true;
        }

        /// <summary>
        /// Hides the confirmation and next-customer controls, which are shown again only by the avg
        /// and confirmation steps.
        /// </summary>
        private void kakuninInvisible() {
            lkakunin.Visible = false;
            lkakunin1.Visible = false;
            lkakunin2.Visible = false;
            lkakunin3.Visible = false;
            lnext1.Visible = false;
            lnext2.Visible = false;
            tBxKakunin.Visible = false;
            tBxNext.Visible = false;

        }

        /// <summary>
        /// Writes plandate as 予想日 for this customer inside a transaction on the shared DbFunc
        /// connection and command; returns false after showing a message when the transaction
        /// cannot start or the update fails.
        /// </summary>
        private bool saveCstmData4PlanMod() {           // 成否
            // ********** 取引処理 **********
            // トランザクションを開始する
            // [注意] トランザクション範囲は（なるべく）最小限にすること
            try {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            } catch (Exception e) {
                MessageBox.Show(e.Message, "エラー");
                return false;
            }

            try {
                DbFunc.cmd.Transaction = DbFunc.sTrans;

                // Only rows with lastflag = 1 for this cstmid are updated; DbFunc.dbdate turns
                // plandate into the text placed in the SQL.
                DbFunc.cmd.CommandText = " UPDATE data set 予想日=" +
                    DbFunc.dbdate(plandate) + " where lastflag = 1 AND cstmid=" + cstm;
                DbFunc.cmd.ExecuteNonQuery();

                DbFunc.sTrans.Commit(); //トランザクションを確定

                return true;

            } catch (Exception e) {
                // The rollback has its own try because it can throw as well; either way the method
                // returns false.
                try {
                    DbFunc.sTrans.Rollback();   //トランザクションを破棄
                    MessageBox.Show("保存できませんでした", "通知");
                    MessageBox.Show(e.Message, "エラー");
                    return false;
                } catch (Exception ex2) {
                    MessageBox.Show(ex2.Message, "エラー");
                    return false;
                }
            }
        }
    }
}
