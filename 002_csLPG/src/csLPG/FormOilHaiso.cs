/*
 * A Windows form for entering a customer's oil delivery and working out the next planned delivery
 * date. Choosing a customer loads its past data4oil rows into the grid and opens a chain of text
 * boxes, each unlocked in turn when Enter is pressed in the one before: date, refuel amount, tank
 * volume, reserve and monthly average. The last step adds a yellow pending row with the planned
 * date and asks for a choice: 1 saves it in one transaction, 2 removes it to re-enter, 3 discards
 * everything. After a save, a customer number typed into the next box loads that customer and
 * starts the chain again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG {
    public partial class FormOilHaiso : Form {
        /// <summary>
        /// Delivery date being entered; starts as today's short date string and is replaced only by
        /// a date that passes the checks in textBoxHdate_KeyDown.
        /// </summary>
        String hdate;
        /// <summary>
        /// Date of the last history row (rows are read in hdate order), used as the starting point
        /// for the day count; left empty when the customer has no rows.
        /// </summary>
        String phdate;
        String cstm;
        String tmp;
        /// <summary>
        /// Days between phdate and the new hdate; only a positive count is accepted.
        /// </summary>
        int days = 0;
        int currenti;
        /// <summary>
        /// Number of history rows loaded, which is also the grid index of the pending row added in
        /// textBoxAvg_KeyDown and removed by option 2.
        /// </summary>
        int rowNum;
        string sqlStr;
        DataTable dtbl;

        /// <summary>
        /// Customer record loaded in readCstmData; supplies the default volume and reserve and the
        /// past daily averages shown for comparison.
        /// </summary>
        MySub.cstminfo4oil ci;
        double avg = 0;
        double syohi = 0;
        double vol = 0;
        double yobi = 0;
        string plandate;

        public FormOilHaiso() {
            InitializeComponent();
            hdate = DateTime.Today.ToShortDateString();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        void kakuninInvisible () {            
            lkakunin.Visible = false;
            lkakuni1.Visible = false;
            lkakuni2.Visible = false;
            lkakuni3.Visible = false;
            lnext1.Visible = false;
            lnext2.Visible = false;
            textBoxKakuni.Visible = false;
            textBoxNext.Visible = false;
        }

        private void FormOilHaiso_Load(object sender, EventArgs e) {
            comboBoxCstm.Items.AddRange(ConfOpt.numCstms4oil);
            // Formats the first seven columns, so the grid must have at least seven columns
            // defined.
            for (int i = 0; i < 7; i++) {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;                
                dataGridView1.Columns[i].ReadOnly = true;
            }
            dataGridView1.RowHeadersWidth = 5;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgvReset();
            kakuninInvisible();
            comboBoxCstm.Focus();
        }

        private void btnRead_Click(object sender, EventArgs e) {
            if (comboBoxCstm.Text == "") {
                return;
            }
            readCstmData();
        }
        void readCstmData() {
            dgvReset();
            // The combo text is split on ':' and only the part before the first colon is used as
            // the customer id; text with no colon is used whole.
            String[] tmparray = comboBoxCstm.Text.Split(':');
            cstm = tmparray[0];
            // The position in cstmNums4oil is also used as the combo box index, so both lists must
            // share the same order.
            currenti = Array.IndexOf(ConfOpt.cstmNums4oil, cstm);
            if (currenti == -1) {
                MessageBox.Show(cstm + " は存在しません");
                return;
            }
            // Changing the selection raises SelectedIndexChanged, which resets the screen; this
            // happens before the labels and grid are filled below, so nothing loaded here is lost.
            comboBoxCstm.SelectedIndex = currenti;

            //顧客情報から満タン容量と予備割当量を得て、TOP表示
            ci = MySub.get_cstm_info4oil(cstm);
            ltopVol.Text = string.Format("{0,6:F1}", ci.vol);
            ltopYobi.Text = string.Format("{0,6:F1}", ci.yobi);
            sqlStr = "select * from data4oil where cstmid=" + cstm + " order by hdate";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            rowNum = dtbl.Rows.Count;
            string d_hdate = "";
            string d_rodate = "";
            double d_syohi;
            double d_avg=0; // 日平均
            for (int i = 0; i < dtbl.Rows.Count; i++) {
                d_hdate = "";
                d_rodate = "";

                // A value longer than ten characters is cut to its first ten, dropping any time
                // part and keeping the date.
                d_hdate = dtbl.Rows[i]["hdate"].ToString();
                if (d_hdate.Length > 10) {
                    d_hdate = d_hdate.Substring(0, 10);
                }
                d_rodate = dtbl.Rows[i]["rodate"].ToString();
                if (d_rodate.Length > 10) {
                    d_rodate = d_rodate.Substring(0, 10);
                }
                // A value that fails to parse becomes 0. The daily average is also shown times 30:
                // a heikin of 2.5 shows as 2.500 and 75.0.
                Double.TryParse(dtbl.Rows[i]["heikin"].ToString(), out d_avg);
                Double.TryParse(dtbl.Rows[i]["syohi"].ToString(), out d_syohi);
                dataGridView1.Rows.Add(d_hdate, d_syohi.ToString("0.0"), dtbl.Rows[i]["days"],d_avg.ToString("0.000"), (d_avg*30).ToString("0.0"), d_rodate);
            }
            // Puts the current cell on the first row, then scrolls so the newest (last) row is at
            // the top of the view.
            if (rowNum > 0) {
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[5];

                dataGridView1.FirstDisplayedScrollingRowIndex = rowNum-1;
            }

            // d_hdate still holds the last row's date after the loop, or an empty string when
            // there were no rows.
            phdate = d_hdate;
            textBoxHdate.Text = hdate;
            textBoxHdate.ReadOnly = false;
            textBoxHdate.Focus();

        }

        /// <summary>
        /// Clears the grid and the top labels, and empties every text box in panel2 and makes it
        /// read-only, so the entry chain only reopens the box it unlocks next.
        /// </summary>
        void dgvReset() {
            kakuninInvisible();
            dataGridView1.Rows.Clear();
            rowNum = 0;
            ltopYobi.Text = "      ";
            ltopVol.Text = "      ";
            foreach (Control ctrl in panel2.Controls) {
                if (ctrl is TextBox) {
                    ctrl.Text = "";
                    TextBox t = (TextBox)ctrl;
                    t.ReadOnly = true;
                }
            }
        }

        private void comboBoxCstm_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                readCstmData();
            }
        }

        /// <summary>
        /// Any selection change, including those made in code by readCstmData and
        /// textBoxNext_KeyDown, clears the loaded data and input.
        /// </summary>
        private void comboBoxCstm_SelectedIndexChanged(object sender, EventArgs e) {
            dgvReset();
            kakuninInvisible();
        }

        private void textBoxHdate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (textBoxHdate.Text.Trim() == "") {
                    return;
                }
                // Input is given slashes, checked, then passed through date_calc with an offset of
                // 0 before it is compared.
                tmp = MySub.dateAddSlash(textBoxHdate.Text.Trim());
                if (!MySub.dateCheck(tmp)) {
                    MessageBox.Show("日付の入力ミスです");
                    return;
                }
                tmp = MySub.date_calc(tmp, 0);
                days = MySub.date_diff(tmp, phdate);
                // The new date must come strictly after the last recorded delivery; the same day
                // or an earlier one is refused.
                if (days <= 0) {
                    MessageBox.Show("日付の入力ミスです");
                    return;
                }
                hdate = tmp;
                textBoxHdate.Text = hdate;
                textBoxHdate.ReadOnly = true;
                textBoxKyuyu.ReadOnly = false;
                textBoxKyuyu.Focus();
            }
        }

        /// <summary>
        /// Stores the refuel amount in syohi. Only an exact 0 is refused, then the volume box is
        /// unlocked and filled with the customer's stored volume.
        /// </summary>
        private void textBoxKyuyu_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (textBoxKyuyu.Text.Trim() == "") {
                    return;
                }
                Double dd;
                if (!Double.TryParse(textBoxKyuyu.Text, out dd)) {
                    MessageBox.Show("数字を入力して下さい");
                    textBoxKyuyu.Focus();
                    return;
                }
                if (dd == 0) {
                    MessageBox.Show("0 以上を入力して下さい");
                    textBoxKyuyu.Focus();
                    return;
                }
                syohi = dd;
                textBoxKyuyu.Text=dd.ToString("0.0");
                textBoxKyuyu.ReadOnly = true;
                textBoxVol.ReadOnly = false;
                textBoxVol.Text = ci.vol.ToString("0.0");
                textBoxVol.Focus();
            }
        }

        private void textBoxHdate_KeyPress(object sender, KeyPressEventArgs e) {
            //ピッという音を消す
            if (e.KeyChar == (char)13) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores the tank volume in vol, refusing an exact 0, then unlocks the reserve box with
        /// the customer's stored reserve.
        /// </summary>
        private void textBoxVol_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (textBoxVol.Text.Trim() == "") {
                    return;
                }
                Double dd;
                if (!Double.TryParse(textBoxVol.Text, out dd)) {
                    MessageBox.Show("数字を入力して下さい");
                    textBoxVol.Focus();
                    return;
                }
                if (dd == 0) {
                    MessageBox.Show("0 以上を入力して下さい");
                    textBoxVol.Focus();
                    return;
                }
                vol = dd;
                textBoxVol.Text = dd.ToString("0.0");
                textBoxVol.ReadOnly = true;
                textBoxYobi.ReadOnly = false;
                textBoxYobi.Text = ci.yobi.ToString("0.0");
                textBoxYobi.Focus();
            }
        }

        /// <summary>
        /// The reserve may be 0. Entering it computes the daily average for this period and shows
        /// the current, past average and past maximum figures, each times 30.
        /// </summary>
        private void textBoxYobi_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (textBoxYobi.Text.Trim() == "") {
                    return;
                }
                Double dd;
                if (!Double.TryParse(textBoxYobi.Text, out dd)) {
                    MessageBox.Show("数字を入力して下さい");
                    textBoxYobi.Focus();
                    return;
                }
                
                yobi = dd;
                textBoxYobi.Text = dd.ToString("0.0");
                textBoxYobi.ReadOnly = true;
                //日平均を表示する
                lAvgNow.Text =  days.ToString() + " 日間の日平均ｘ30日";
                // Example: 90 over 30 days gives 3.0 per day, shown as 90.0 for 30 days. A result
                // of 0 is replaced by 0.1.
                avg = syohi / days;
                if (avg == 0) {
                    avg = 0.1;
                }
                textBoxAvgNow.Text = (avg*30).ToString("0.0");
                //過去の日平均の平均と最大 ｘ30日を表示する
                
                textBoxAvgAvg.Text = (ci.avgavg *30).ToString("0.0");
                textBoxAvgMax.Text = (ci.avgmax * 30).ToString("0.0");
                
                textBoxAvg.ReadOnly=false;
                textBoxAvg.Text = (avg * 30).ToString("0.0");
                textBoxAvg.Focus();
            }
        }

        /// <summary>
        /// The user may change the monthly figure. It only sets the planned date; the grid row and
        /// the saved record keep the computed avg.
        /// </summary>
        private void textBoxAvg_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                //平均ｘ30を計算し日平均に戻す
                if (textBoxAvg.Text.Trim() == "") {
                    return;
                }
                Double dd;
                if (!Double.TryParse(textBoxAvg.Text, out dd)) {
                    MessageBox.Show("数字を入力して下さい");
                    textBoxAvg.Focus();
                    return;
                }
                if (dd == 0) {
                    MessageBox.Show("0 以上を入力して下さい");
                    textBoxAvg.Focus();
                    return;
                }
                if (avg == 0) {
                    avg = 0.1;
                }
                textBoxAvg.Text = dd.ToString("0.0");
                // Daily rate = monthly figure / 30. The planned date is hdate plus (vol - yobi) /
                // rate days, cut to a whole number: volume 200, reserve 20 and 90 a month give 3 a
                // day and 60 days.
                dd = dd / 30;
                plandate = MySub.date_calc(hdate, (int)((vol - yobi) / dd));

                // The pending row goes in at index rowNum, just after the history rows, and is
                // shown in yellow.
                dataGridView1.Rows.Add(hdate, syohi.ToString("0.0"), days.ToString(), avg.ToString("0.000"), (avg *30).ToString("0.0"), plandate);
                dataGridView1.Rows[rowNum].DefaultCellStyle.BackColor = Color.Yellow;
                dataGridView1.FirstDisplayedScrollingRowIndex = rowNum;

                textBoxAvg.ReadOnly = true;
                lkakunin.Visible = true;
                lkakuni1.Visible = true;
                lkakuni2.Visible = true;
                lkakuni3.Visible = true;
                textBoxKakuni.Visible = true;
                textBoxKakuni.ReadOnly = false;
                textBoxKakuni.Text = "";
                textBoxKakuni.Focus();
            }
        }

        /// <summary>
        /// Confirmation code: 1 saves and opens the next-customer box, 2 removes the pending row
        /// and goes back to the date, 3 clears everything. Other numbers empty the box and
        /// non-numbers are ignored.
        /// </summary>
        private void textBoxKakuni_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (textBoxKakuni.Text.Trim() == "") {
                    return;
                }
                int i = 0;
                if (!int.TryParse(textBoxKakuni.Text, out i)) {
                    return;
                }
                if (i == 1) {
                    if (saveCstmData()) {
                        lnext1.Visible = true;
                        lnext2.Visible = true;
                        textBoxKakuni.ReadOnly = true;
                        textBoxNext.ReadOnly = false;
                        textBoxNext.Visible = true;
                        textBoxNext.Text = "";
                        textBoxNext.Focus();
                    }
                } else if (i == 2) {
                    kakuninInvisible();
                    lhdate.Visible = true;
                    textBoxHdate.Visible = true;
                    textBoxHdate.Text = hdate;
                    textBoxHdate.Focus();
                    // rowNum still points at the pending row, since it was not advanced when the
                    // row was added.
                    dataGridView1.Rows.RemoveAt(rowNum);
                } else if (i == 3) {
                    dgvReset();
                    kakuninInvisible();
                    comboBoxCstm.Focus();
                } else {
                    textBoxKakuni.Text = "";
                }
            }
            
        }

        /// <summary>
        /// Runs both statements in one transaction on the shared DbFunc connection and command, so
        /// either both apply or a rollback undoes them. Returns false if the transaction cannot be
        /// started or the statements fail.
        /// </summary>
        bool saveCstmData() {
            try {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }

            try {
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                //その顧客で最終配送日のフラグを下げる
                DbFunc.cmd.CommandText = "update data4oil set lastflag=0 where cstmid="+cstm;
                DbFunc.cmd.ExecuteNonQuery();

                // Values go in by position, in the table's column order: customer, date, refuel
                // amount, days, daily average, planned date, and 1 for the flag.
                DbFunc.cmd.CommandText = string.Format("insert into data4oil values({0},{1},{2},{3},{4},{5},1);",
                    cstm, DbFunc.dbdate(hdate), syohi, days, avg, DbFunc.dbdate(plandate));
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.sTrans.Commit();
                return true;
            } catch (Exception ex) {
                try {
                    DbFunc.sTrans.Rollback();
                    MessageBox.Show("保存できませんでした", "通知");
                    MessageBox.Show(ex.Message, "エラー");

                    return false;
                } catch (Exception e2) {
                    MessageBox.Show(e2.Message, "エラー");
                    return false;
                }
            }
        }

        /// <summary>
        /// A numeric entry is formatted with ConfOpt.cstmidFmt before the lookup, so a bare number
        /// can match the stored id format. Any other text is looked up as typed.
        /// </summary>
        private void textBoxNext_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tmp = textBoxNext.Text.Trim();
                if (tmp == "") {
                    return;
                }
                int n;
                if (int.TryParse(tmp, out n)) tmp = string.Format(ConfOpt.cstmidFmt, n);
                currenti = Array.IndexOf(ConfOpt.cstmNums4oil, tmp);
                if (currenti == -1) {
                    MessageBox.Show("顧客番号 " + tmp + " は存在しません");
                    textBoxNext.Focus();
                    return;
                }
                // Selecting the customer resets the screen, and readCstmData then reads the id
                // back from the combo box text.
                comboBoxCstm.SelectedIndex = currenti;
                kakuninInvisible();
                readCstmData();
            }
        }
    }
}
