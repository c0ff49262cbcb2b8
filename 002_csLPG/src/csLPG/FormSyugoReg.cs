/*
 * A form that creates (mode "sinki") or edits (any other mode) one record stored under a single
 * numeric ID across the cstminfo, syugo, data and yobi tables. In edit mode a combo box lists
 * syugo rows, and reading one fills the text boxes through MySub.get_syugo_info. Saving runs
 * datacheck, then calcRoDate to refresh the derived date, then saveSyugo, which writes every table
 * in one transaction. All SQL goes through the shared DbFunc.cmd object, so its CommandText,
 * Transaction and reader are reused call after call. The Enter key moves focus through the fields,
 * and several fields normalise their text on the way.
 */
#region TOP

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace csLPG {
    /// <summary>
    /// 集合住宅の登録と修正を行う
    /// </summary>
    public class FormSyugoReg : Form {
        #region 宣言

        /// <summary>集合住宅のデータベース番号、0は含まない</summary>
        int[] syugoNums;
        /// <summary>テーブル一覧</summary>
        string[] syugoTables = {
            "cstminfo", "data", "yobi" };
        /// <summary>集合住宅ID</summary>
        string syugoID;
        /// <summary>表示形式</summary>
        string fmt;
        /// <summary>表示形式</summary>
        string fmt2;
        /// <summary>新規追加「sinki」、修正「henko」</summary>
        string modelocal;
        /// <summary>TextBoxのアレイ</summary>
        TextBox[] aryTexBox;

        #endregion

        #region 初期化

        /// <summary>
        /// 引数の情報に初期化する
        /// </summary>
        /// <param name="mode">新規追加「sinki」、修正「henko」</param>
        public FormSyugoReg(string mode) {
            // InitializeComponent must run first; the array below captures the control references
            // it creates, and they would be null before it.
            InitializeComponent();
            this.modelocal = mode;
            // Lists the twelve text boxes so that Load can recolour them together in edit mode.
            TextBox[] ary = {
                this.textBoxNo,this.textBoxRoDate,this.textBoxSiyoB,
                this.textBoxTo,this.textBoxYobiB,this.textBoxYobiZan,
                this.textBoxSyohiZan,this.textBoxAvg,this.textBoxFrom,
                this.textBoxHdate,this.textBoxName,this.textBoxName2};
            this.aryTexBox = ary;
        }

        /// <summary>
        /// フォームを閉じる
        /// </summary>
        private void btnCls_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// The display formats are read from ConfOpt here rather than in the constructor, so they
        /// are in place before any list or number is formatted.
        /// </summary>
        private void FormSyugoReg_Load(object sender, EventArgs e) {
            this.fmt = ConfOpt.numNameFmt;
            this.fmt2 = ConfOpt.cstmidFmt;

            // New mode hides the list, read and delete controls and returns early. This keeps the
            // light-cyan required-field colours and the labelHissu hint visible.
            if (this.modelocal == "sinki") {
                this.comboBox1.Visible = false;
                this.btnRead.Visible = false;
                this.buttonDel.Visible = false;
                return;
            }
            // In edit mode the required-field marking is removed and the number box becomes
            // read-only. The update statements in saveSyugo use that number in their where
            // clauses, so it must stay the loaded ID.
            this.labelHissu.Visible = false;

            for (int i = 0; i < this.aryTexBox.Length; i++) {
                this.aryTexBox[i].BackColor = Color.White;
            }
            this.textBoxNo.ReadOnly = true;

            this.confComboBoxItems();
        }

        /// <summary>
        /// Rebuilds the combo list and syugoNums together, so that item n of the combo always holds
        /// the ID syugoNums[n]; readSyugo relies on this to turn an ID back into a SelectedIndex.
        /// </summary>
        private void confComboBoxItems() {
            this.comboBox1.Items.Clear();
            this.syugoNums = null;

            // The count is taken first only to size syugoNums. The `> 0` filter matches the one in
            // the next query, so ID 0 is never listed.
            DbFunc.cmd.CommandText = "select count(syugoID) from syugo where syugoID > 0 ";
            int max = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            this.syugoNums = new int[max];

            DbFunc.cmd.CommandText = "select syugoID,name from syugo where syugoID > 0 order by syugoID";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;
            while (DbFunc.reader.Read() == true) {
                this.syugoNums[i] = int.Parse(DbFunc.reader[0].ToString());
                // readSyugo and buttonDel take the text before the first ':' as the ID. The fmt
                // format is therefore expected to put the ID ({0}) first, followed by a colon.
                this.comboBox1.Items.Add(string.Format(this.fmt, DbFunc.reader[0], DbFunc.reader[1]));
                i++;
            }
            // The shared reader must be closed before DbFunc.cmd runs another command.
            DbFunc.reader.Close();
        }

        private void FormSyugoReg_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (e.Control == false) {
                    // Enter without Ctrl moves focus forward and Shift+Enter moves it backward.
                    // The wrap flag loops from the last control back to the first.
                    this.SelectNextControl(this.ActiveControl, !(e.Shift), true, true, true);
                }
            }
        }
        #endregion

        private void btnRead_Click(object sender, EventArgs e) {
            if (this.comboBox1.SelectedIndex == -1)
                return;

            this.readSyugo();
        }

        /// <summary>
        /// Also reached from the combo's Enter key, so the text may be typed and need not match a
        /// list item. For example, "12:..." gives syugoID "12". Its position in syugoNums is found
        /// and selected; a non-number or an unknown ID shows a message and changes nothing.
        /// </summary>
        private void readSyugo() {
            string[] str = this.comboBox1.Text.Split(':');

            this.syugoID = str[0];
            
            int id;
            int p = -1;
            if (int.TryParse(this.syugoID, out id)) {
                p = Array.IndexOf(this.syugoNums, id);
            }

            if (p == -1) {
                MessageBox.Show(this.syugoID + " は存在しません");
                return;
            }
            // Selecting the item also fires SelectedIndexChanged, which clears the boxes; the
            // explicit clear below covers the case where the index did not change.
            this.comboBox1.SelectedIndex = p;

            this.clearTBox();

            MySub.syugoinfo si = MySub.get_syugo_info(this.syugoID);

            this.textBoxNo.Text = this.syugoID;
            this.textBoxName.Text = si.name;
            this.textBoxFrom.Text = si.cstm1.ToString();
            this.textBoxTo.Text = si.cstm2.ToString();
            this.textBoxHdate.Text = si.hdate;
            // The three volumes are shown with one decimal, the same form that calcRoDate and the
            // Enter handlers write back.
            this.textBoxAvg.Text = string.Format("{0:F1}", si.guess);
            this.textBoxSyohiZan.Text = string.Format("{0:F1}", si.syohiVol);
            this.textBoxYobiZan.Text = string.Format("{0:F1}", si.yobiVol);
            this.textBoxRoDate.Text = si.rodate;
            this.textBoxName2.Text = si.name2;
            this.textBoxSiyoB.Text = si.siyoB;
            this.textBoxYobiB.Text = si.yobiB;
        }

        /// <summary>
        /// TextBoxのクリア
        /// </summary>
        private void clearTBox() {
            // Only direct children of the form are visited. Every TextBox is added straight to
            // this.Controls, and the combo box is not a TextBox, so the current selection
            // survives.
            foreach (Control co in this.Controls) {
                if (co is TextBox) {
                    co.Text = "";
                }
            }
        }

        private void btnCalcRoDate_Click(object sender, EventArgs e) {
            this.calcRoDate();
        }

        /// <summary>
        /// Days left = consumption-side remaining divided by the daily rate, where the daily rate
        /// is the 30-day value divided by 30. For example, avg 30.0 and syohi 15.0 give 15/(30/30)
        /// = 15 days added to the Hdate date. The first unparsable field gets focus and false is
        /// returned with no message. tyozo is only validated and reformatted; it does not enter the
        /// calculation.
        /// </summary>
        private bool calcRoDate() {
            double avg = 0.0; double syohi = 0.0; double tyozo = 0.0;
            DateTime hdate;

            if (!double.TryParse(this.textBoxAvg.Text, out avg)) {
                this.textBoxAvg.Focus(); return false;
            }
            if (!double.TryParse(this.textBoxSyohiZan.Text, out syohi)) {
                this.textBoxSyohiZan.Focus(); return false;
            }
            if (!double.TryParse(this.textBoxYobiZan.Text, out tyozo)) {
                this.textBoxYobiZan.Focus(); return false;
            }
            if (!DateTime.TryParse(this.textBoxHdate.Text, out hdate)) {
                this.textBoxHdate.Focus(); return false;
            }
            // A zero rate would divide by zero, so it is replaced with 0.1 and written back. With
            // syohi 15.0 this gives 15/(0.1/30) = 4500 days.
            if (avg == 0.0) {
                avg = 0.1;
                this.textBoxAvg.Text = avg.ToString("0.0");
            }

            // The cast truncates toward zero. For example, syohi 10 and avg 7 give 10/0.2333… =
            // 42.86, so the date moves 42 days.
            int roDate = (int)(syohi / (avg / 30));

            this.textBoxRoDate.Text = MySub.date_calc(hdate.ToShortDateString(), roDate);
            this.textBoxAvg.Text = avg.ToString("0.0");
            this.textBoxSyohiZan.Text = syohi.ToString("0.0");
            this.textBoxYobiZan.Text = tyozo.ToString("0.0");

            return true;
        }

        /// <summary>
        /// Any change of selection blanks the fields, so values from one entry never stay on screen
        /// under another.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            this.clearTBox();
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter in the combo loads the typed or selected entry and moves to the next
                // control. The shared KeyPress handler swallows the matching '\r'.
                this.readSyugo();
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// The order matters: datacheck reports bad input with messages, calcRoDate then recomputes
        /// textBoxRoDate and rewrites the numbers with one decimal, and only then does saveSyugo
        /// read the boxes into SQL. In edit mode the combo selection is kept after a successful
        /// save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            if (this.datacheck() == false)
                return;
            if (this.calcRoDate() == false)
                return;

            if (this.saveSyugo()) {
                MessageBox.Show("保存しました");
                this.clearTBox();
            }
        }

        /// <summary>
        /// データのチェック
        /// </summary>
        private bool datacheck() {
            // Checks run in screen order and stop at the first failure, which shows a message and
            // takes focus. The numeric and date checks repeat those in calcRoDate but add
            // messages.
            int intChk;
            if (!int.TryParse(this.textBoxNo.Text, out intChk)) {
                MessageBox.Show("住宅番号が入力ミスです");
                this.textBoxNo.Focus(); return false;
            }
            if (!int.TryParse(this.textBoxTo.Text, out intChk)) {
                MessageBox.Show("顧客番号の範囲が入力ミスです");
                this.textBoxTo.Focus(); return false;
            }
            if (!int.TryParse(this.textBoxFrom.Text, out intChk)) {
                MessageBox.Show("顧客番号の範囲が入力ミスです");
                this.textBoxFrom.Focus(); return false;
            }
            if(this.textBoxName.Text.Trim()==""){
                MessageBox.Show("集合住宅名が未入力です");
                this.textBoxName.Focus();return false;
            }

            double avg = 0.0; double syohi = 0.0; double tyozo = 0.0;
            DateTime hdate;

            if (!double.TryParse(this.textBoxAvg.Text, out avg)) {
                MessageBox.Show("予想日算出値が入力ミスです");
                this.textBoxAvg.Focus(); return false;
            }
            if (!double.TryParse(this.textBoxSyohiZan.Text, out syohi)) {
                MessageBox.Show("消費側残量が入力ミスです");
                this.textBoxSyohiZan.Focus(); return false;
            }
            if (!double.TryParse(this.textBoxYobiZan.Text, out tyozo)) {
                MessageBox.Show("予備側残量が入力ミスです");
                this.textBoxYobiZan.Focus(); return false;
            }
            if (!DateTime.TryParse(this.textBoxHdate.Text, out hdate)) {
                MessageBox.Show("配送日が入力ミスです");
                this.textBoxHdate.Focus(); return false;
            }

            return true;
        }

        private bool saveSyugo() {
            // The ID is checked again in new mode because the check in textBoxNo_KeyDown runs only
            // when Enter is pressed in that box.
            if(this.modelocal=="sinki"){
                DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid=" + this.textBoxNo.Text;
                int iTmp = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
                if (iTmp > 0) {
                    MessageBox.Show("この顧客番号は、すでに使用しています\n\n変更してください");
                    return false;
                }
            }

            string cstmid = this.textBoxNo.Text;
            string cstm1 = this.textBoxFrom.Text;
            string cstm2 = this.textBoxTo.Text;
            // Single quotes in the text fields are doubled so that they fit inside the '...'
            // literals below. The numeric fields go in unquoted, relying on the validation done
            // before.
            string name = this.textBoxName.Text.Trim().Replace("'", "''");
            string name2 = this.textBoxName2.Text.Trim().Replace("'", "''");
            string hdate = this.textBoxHdate.Text;
            string roDate = this.textBoxRoDate.Text;
            string guess = this.textBoxAvg.Text;
            string syohi = this.textBoxSyohiZan.Text;
            string siyoB = this.textBoxSiyoB.Text.Trim().Replace("'", "''");
            string yobiB = this.textBoxYobiB.Text.Trim().Replace("'", "''");
            string yobi = this.textBoxYobiZan.Text;

            // If no transaction can be started, nothing has been written yet, so returning false
            // leaves the database unchanged.
            try {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            } catch (Exception e) {
                MessageBox.Show(e.Message, "エラー");
                return false;
            }
            try {
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                if (this.modelocal == "sinki") {
                    // Rows with this ID are cleared from cstminfo, data, yobi and syugo before
                    // inserting. cstminfo was checked to be empty for this ID, so this step
                    // removes any remaining rows in the other tables that would duplicate the new
                    // ones.
                    for (int i = 0; i < this.syugoTables.Length; i++) {
                        DbFunc.cmd.CommandText = string.Format("delete from {0} where cstmid={1}", this.syugoTables[i], cstmid);
                        DbFunc.cmd.ExecuteNonQuery();
                    }

                    DbFunc.cmd.CommandText = "delete from syugo where syugoID=" + cstmid;
                    DbFunc.cmd.ExecuteNonQuery();

                    // The cstminfo row gets fixed values for bomb and syugoflag, together with the
                    // two names.
                    DbFunc.cmd.CommandText = string.Format("insert into cstminfo (cstmid,name,name2,bomb,syugoflag) values({0},'{1}','{2}',2,1)",cstmid,name,name2);
                    DbFunc.cmd.ExecuteNonQuery();

                    DbFunc.cmd.CommandText = string.Format("insert into syugo " +
                        "(syugoID,hdate,rodate,name,name2,cstm1,cstm2,guess,syohiVol,yobiVol)" +
                        "values({0},{1},{2},'{3}','{4}',{5},{6},{7},{8},{9})",
                        cstmid, DbFunc.dbdate(hdate), DbFunc.dbdate(roDate), name, name2, cstm1, cstm2, guess, syohi, yobi);
                    DbFunc.cmd.ExecuteNonQuery();

                    // The data table stores a daily figure with three decimals. For example, guess
                    // "30.0" gives 30/30 = "1.000". The same Hdate value fills both date columns,
                    // and lastflag is 1.
                    string work_avg = string.Format("{0:F3}", (double.Parse(guess) / 30));
                    DbFunc.cmd.CommandText = string.Format("insert into data " +
                        "(cstmid,検針日,配送日,予想日,平均,lastflag)" +
                        "values({0},{1},{2},{3},{4},{5})", cstmid, DbFunc.dbdate(hdate), DbFunc.dbdate(hdate), DbFunc.dbdate(roDate), work_avg, 1);
                    DbFunc.cmd.ExecuteNonQuery();

                    DbFunc.cmd.CommandText = string.Format("insert into yobi (cstmid,siyo,yobi,yobizan) " +
                        "values({0},'{1}','{2}',{3})", cstmid, siyoB, yobiB, yobi);
                    DbFunc.cmd.ExecuteNonQuery();
                } else {
                    // Edit mode updates the matching rows in place. In data, only the row with
                    // lastflag=1 is changed, so earlier rows for the ID stay as they are.
                    DbFunc.cmd.CommandText = string.Format("update cstminfo set name='{0}' , name2='{1}' where cstmid={2}", name, name2, cstmid);
                    DbFunc.cmd.ExecuteNonQuery();

                    DbFunc.cmd.CommandText = string.Format("update syugo set " +
                        "hdate={0}, rodate={1} , name='{2}' , name2='{3}' " +
                        ", cstm1={4} , cstm2={5} , guess={6} " +
                        ", syohiVol={7} , yobiVol={8}  where  syugoID={9} ",
                        DbFunc.dbdate(hdate), DbFunc.dbdate(roDate), name, name2, cstm1, cstm2, guess, syohi, yobi, cstmid);
                    DbFunc.cmd.ExecuteNonQuery();

                    string work_avg = string.Format("{0:F3}", (double.Parse(guess) / 30));
                    DbFunc.cmd.CommandText = string.Format("update data set " +
                        "検針日={0} , 配送日={1} , 予想日={2} ,平均={3} where cstmid={4} and lastflag=1",
                        DbFunc.dbdate(hdate), DbFunc.dbdate(hdate), DbFunc.dbdate(roDate), work_avg, cstmid);
                    DbFunc.cmd.ExecuteNonQuery();

                    DbFunc.cmd.CommandText = string.Format("update yobi set siyo='{0}', yobi='{1}' , yobizan={2} where cstmid={3}", siyoB, yobiB, yobi, cstmid);
                    DbFunc.cmd.ExecuteNonQuery();
                }
                // Both branches commit together. On any exception the message is shown and
                // everything in the branch is rolled back, so the tables are never left partly
                // written.
                DbFunc.sTrans.Commit();
            } catch (Exception e) {
                MessageBox.Show(e.Message);
                DbFunc.sTrans.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// In new mode Enter checks that the text is an integer and not yet used in cstminfo, then
        /// rewrites it with the fmt2 format. Either error leaves focus in the box. Blank text is
        /// ignored, and in edit mode the read-only box just passes focus on.
        /// </summary>
        private void textBoxNo_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (this.textBoxNo.Text.Trim() == "") return;
                if (this.modelocal == "sinki") {
                    int inputNo, iTmp;
                    if (!int.TryParse(this.textBoxNo.Text, out inputNo)) {
                        MessageBox.Show("顧客番号は、数字のみ使用できます");
                        return;
                    }
                    DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid=" + this.textBoxNo.Text;
                    iTmp = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

                    if (iTmp > 0) {
                        MessageBox.Show("この顧客番号は、すでに使用しています\n\n変更してください");
                        return;
                    }

                    this.textBoxNo.Text = string.Format(this.fmt2, inputNo);

                    this.SelectNextControl(this.ActiveControl, true, true, true, true);

                } else {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// TextBoxName_KeyDown
        /// </summary>
        private void textBoxName_KeyDown(object sender, KeyEventArgs e) {
            // Name fields take any text and are not checked here; datacheck enforces a non-blank
            // name on save.
            if (e.KeyCode == Keys.Return) {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// The range start must parse as an integer before focus moves on; the value itself is not
        /// kept.
        /// </summary>
        private void textBoxFrom_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                int chk;
                if (!int.TryParse(this.textBoxFrom.Text, out chk)) {
                    MessageBox.Show("顧客番号は数字のみ使用できます");
                    this.textBoxFrom.Focus();
                    return;
                }
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Same integer check as for the range start. Neither handler compares From with To.
        /// </summary>
        private void textBoxTo_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                int chk;
                if (!int.TryParse(this.textBoxTo.Text, out chk)) {
                    MessageBox.Show("顧客番号は、数字のみ使用できます");
                    this.textBoxTo.Focus();
                    return;
                }
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// MySub.dateAddSlash reshapes the typed text, MySub.dateCheck validates it, and date_calc
        /// with a 0-day offset writes the same date back in its output form. Blank text leaves
        /// focus where it is.
        /// </summary>
        private void textBoxHdate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                string work = this.textBoxHdate.Text.Trim();
                if (work == "") return;

                work = MySub.dateAddSlash(work);
                if (!MySub.dateCheck(work)) {
                    MessageBox.Show("日付の入力ミスです");
                    this.textBoxHdate.Focus();
                    return;
                }

                this.textBoxHdate.Text = MySub.date_calc(work, 0);

                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Shared by the Avg, SyohiZan and YobiZan boxes through sender. Blank becomes 0, and a
        /// valid number is rewritten with one decimal, so "5" becomes "5.0".
        /// </summary>
        private void textBoxAvg_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                double chk = 0.0;
                TextBox tbox = (TextBox)sender;
                if (tbox.Text == "") {
                    tbox.Text = "0";
                }
                if (!double.TryParse(tbox.Text, out chk)) {
                    MessageBox.Show("数値を入力してください");
                    tbox.Focus();
                    return;
                }
                tbox.Text = chk.ToString("0.0");

                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void textBoxRoDate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // textBoxRoDate is read-only, so Enter here only recomputes it. The bool result is
                // ignored and focus moves on from whatever control is active at that point.
                this.calcRoDate();
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// TextBoxName_KeyPress エンターキー１回で、KeyDownと
        /// KeyPressの2回イベントが発生する　制御が面倒なので、KeyPressで操作しない
        /// </summary>
        private void textBoxNo_KeyPress(object sender, KeyPressEventArgs e) {
            // Wired to every text box and the combo box. Marking '\r' as handled stops the control
            // from processing the Enter character that follows each KeyDown.
            if (e.KeyChar == '\r') {
                e.Handled = true;
            }
        }

        private void textBoxName2_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Moves focus on; this box has no checks and is optional on save.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Blank becomes "0" and spaces are removed. Then the markers "1-" to "6-" are replaced in
        /// that fixed order with the ConfOpt.hash_alp values stored under the keys shown. For
        /// example, "1-2-" becomes the value under "10" followed by the value under "20".
        /// </summary>
        private void textBoxSiyoB_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (this.textBoxSiyoB.Text.Trim() == "") {
                    this.textBoxSiyoB.Text = "0";
                }
                string work = this.textBoxSiyoB.Text;
                work = work.Replace(" ", "");
                work = work.Replace("1-", ConfOpt.hash_alp["10"].ToString());
                work = work.Replace("2-", ConfOpt.hash_alp["20"].ToString());
                work = work.Replace("3-", ConfOpt.hash_alp["50"].ToString());
                work = work.Replace("4-", ConfOpt.hash_alp["30"].ToString());
                work = work.Replace("5-", ConfOpt.hash_alp["8"].ToString());
                work = work.Replace("6-", ConfOpt.hash_alp["5"].ToString());
                this.textBoxSiyoB.Text = work;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Same normalisation as textBoxSiyoB, but as the last field it sends focus back to
        /// textBoxNo instead of moving on.
        /// </summary>
        private void textBoxYobiB_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (this.textBoxYobiB.Text.Trim() == "") {
                    this.textBoxYobiB.Text = "0";
                }
                string work = this.textBoxYobiB.Text;
                work = work.Replace(" ", "");
                work = work.Replace("1-", ConfOpt.hash_alp["10"].ToString());
                work = work.Replace("2-", ConfOpt.hash_alp["20"].ToString());
                work = work.Replace("3-", ConfOpt.hash_alp["50"].ToString());
                work = work.Replace("4-", ConfOpt.hash_alp["30"].ToString());
                work = work.Replace("5-", ConfOpt.hash_alp["8"].ToString());
                work = work.Replace("6-", ConfOpt.hash_alp["5"].ToString());
                this.textBoxYobiB.Text = work;
                this.textBoxNo.Focus();
            }
        }

        /// <summary>
        /// Deletion needs a selected item and a Yes answer. The ID is the text before ':', and a
        /// non-integer ID aborts before any delete.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e) {
            if (this.comboBox1.SelectedIndex == -1) return;

            DialogYesNo DialogYesNo = new DialogYesNo("削除しますか");

            DialogYesNo.ShowDialog();
            if (DialogYesNo.DialogResult != System.Windows.Forms.DialogResult.Yes)
                return;

            string[] str = this.comboBox1.Text.Split(':');
            string tmpSyugoID = str[0];
            int delID;
            if (!int.TryParse(tmpSyugoID, out delID)) return;

            // Removes the ID from cstminfo, data and yobi, and then from syugo, the same tables
            // saveSyugo writes.
            for (int i = 0; i < this.syugoTables.Length; i++) {
                DbFunc.cmd.CommandText = string.Format("delete from {0} where cstmid={1}", this.syugoTables[i], tmpSyugoID);
                DbFunc.cmd.ExecuteNonQuery();
            }

            DbFunc.cmd.CommandText = "delete from syugo where syugoID=" + tmpSyugoID;
            DbFunc.cmd.ExecuteNonQuery();

            this.clearTBox();
            // Clearing the selection before reloading keeps the list from pointing at the deleted
            // entry; confComboBoxItems then rebuilds both the list and syugoNums.
            this.comboBox1.SelectedIndex = -1;
            this.confComboBoxItems();
        }

        #region デザイナ

        /// <summary>
        /// Stays null unless components are added to it; Dispose checks for that.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the component container only when called with disposing true, then lets the
        /// base Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The TabIndex values set the Enter-key order: No, Name,
        /// From, To, Hdate, Avg, SyohiZan, YobiZan, RoDate, Name2, SiyoB, YobiB. The buttons have
        /// TabStop false, so focus never lands on them. The light-cyan backgrounds mark the fields
        /// that are required in new mode.
        /// </summary>
        private void InitializeComponent() {
            this.btnCls = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxNo = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFrom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxHdate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxAvg = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxSyohiZan = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxYobiZan = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxRoDate = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxSiyoB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxYobiB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxName2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnCalcRoDate = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.labelHissu = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCls
            // 
            this.btnCls.Location = new System.Drawing.Point(12, 9);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(75, 29);
            this.btnCls.TabIndex = 7;
            this.btnCls.TabStop = false;
            this.btnCls.Text = "閉じる";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(93, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 29);
            this.btnSave.TabIndex = 8;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保　存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(19, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "00 住　宅　番　号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNo
            // 
            this.textBoxNo.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxNo.Location = new System.Drawing.Point(235, 77);
            this.textBoxNo.Name = "textBoxNo";
            this.textBoxNo.Size = new System.Drawing.Size(101, 23);
            this.textBoxNo.TabIndex = 1;
            this.textBoxNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNo_KeyDown);
            this.textBoxNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxName.Location = new System.Drawing.Point(235, 104);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(505, 23);
            this.textBoxName.TabIndex = 2;
            this.textBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyDown);
            this.textBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(19, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(209, 23);
            this.label2.TabIndex = 12;
            this.label2.Text = "01 集　合　住　宅　名　";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFrom
            // 
            this.textBoxFrom.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxFrom.Location = new System.Drawing.Point(235, 131);
            this.textBoxFrom.Name = "textBoxFrom";
            this.textBoxFrom.Size = new System.Drawing.Size(101, 23);
            this.textBoxFrom.TabIndex = 3;
            this.textBoxFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFrom_KeyDown);
            this.textBoxFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(19, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 23);
            this.label3.TabIndex = 14;
            this.label3.Text = "02 顧客番号の範囲";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxTo
            // 
            this.textBoxTo.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxTo.Location = new System.Drawing.Point(235, 156);
            this.textBoxTo.Name = "textBoxTo";
            this.textBoxTo.Size = new System.Drawing.Size(101, 23);
            this.textBoxTo.TabIndex = 4;
            this.textBoxTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTo_KeyDown);
            this.textBoxTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(19, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(209, 23);
            this.label4.TabIndex = 16;
            this.label4.Text = "03 顧客番号の範囲";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxHdate
            // 
            this.textBoxHdate.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxHdate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxHdate.Location = new System.Drawing.Point(235, 183);
            this.textBoxHdate.Name = "textBoxHdate";
            this.textBoxHdate.Size = new System.Drawing.Size(101, 23);
            this.textBoxHdate.TabIndex = 5;
            this.textBoxHdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHdate_KeyDown);
            this.textBoxHdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(19, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(209, 23);
            this.label5.TabIndex = 18;
            this.label5.Text = "04 配　送　日";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAvg
            // 
            this.textBoxAvg.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxAvg.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxAvg.Location = new System.Drawing.Point(235, 208);
            this.textBoxAvg.Name = "textBoxAvg";
            this.textBoxAvg.Size = new System.Drawing.Size(101, 23);
            this.textBoxAvg.TabIndex = 6;
            this.textBoxAvg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAvg_KeyDown);
            this.textBoxAvg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(19, 208);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(209, 23);
            this.label6.TabIndex = 20;
            this.label6.Text = "05 予想日算出値（30日）";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSyohiZan
            // 
            this.textBoxSyohiZan.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxSyohiZan.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSyohiZan.Location = new System.Drawing.Point(235, 233);
            this.textBoxSyohiZan.Name = "textBoxSyohiZan";
            this.textBoxSyohiZan.Size = new System.Drawing.Size(101, 23);
            this.textBoxSyohiZan.TabIndex = 7;
            this.textBoxSyohiZan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAvg_KeyDown);
            this.textBoxSyohiZan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(19, 233);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(209, 23);
            this.label7.TabIndex = 22;
            this.label7.Text = "06 消　費　側　残　量";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxYobiZan
            // 
            this.textBoxYobiZan.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxYobiZan.Location = new System.Drawing.Point(235, 260);
            this.textBoxYobiZan.Name = "textBoxYobiZan";
            this.textBoxYobiZan.Size = new System.Drawing.Size(101, 23);
            this.textBoxYobiZan.TabIndex = 8;
            this.textBoxYobiZan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAvg_KeyDown);
            this.textBoxYobiZan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(19, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(209, 23);
            this.label8.TabIndex = 24;
            this.label8.Text = "07 予　備　側　残　量";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxRoDate
            // 
            this.textBoxRoDate.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBoxRoDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxRoDate.Location = new System.Drawing.Point(235, 285);
            this.textBoxRoDate.Name = "textBoxRoDate";
            this.textBoxRoDate.ReadOnly = true;
            this.textBoxRoDate.Size = new System.Drawing.Size(101, 23);
            this.textBoxRoDate.TabIndex = 9;
            this.textBoxRoDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxRoDate_KeyDown);
            this.textBoxRoDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(19, 285);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(209, 23);
            this.label9.TabIndex = 26;
            this.label9.Text = "08 切　れ　予　想　日";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSiyoB
            // 
            this.textBoxSiyoB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSiyoB.Location = new System.Drawing.Point(235, 340);
            this.textBoxSiyoB.Name = "textBoxSiyoB";
            this.textBoxSiyoB.Size = new System.Drawing.Size(776, 23);
            this.textBoxSiyoB.TabIndex = 11;
            this.textBoxSiyoB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSiyoB_KeyDown);
            this.textBoxSiyoB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(19, 340);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(209, 23);
            this.label10.TabIndex = 28;
            this.label10.Text = "10 消　費　側　容　器";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxYobiB
            // 
            this.textBoxYobiB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxYobiB.Location = new System.Drawing.Point(235, 365);
            this.textBoxYobiB.Name = "textBoxYobiB";
            this.textBoxYobiB.Size = new System.Drawing.Size(776, 23);
            this.textBoxYobiB.TabIndex = 12;
            this.textBoxYobiB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYobiB_KeyDown);
            this.textBoxYobiB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(19, 365);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(209, 23);
            this.label11.TabIndex = 30;
            this.label11.Text = "11 予　備　側　容　器";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(345, 133);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 16);
            this.label12.TabIndex = 32;
            this.label12.Text = "から";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(345, 159);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 16);
            this.label13.TabIndex = 33;
            this.label13.Text = "まで";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(345, 185);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(141, 16);
            this.label14.TabIndex = 34;
            this.label14.Text = "2012/03/14 形式";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(345, 211);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 16);
            this.label15.TabIndex = 35;
            this.label15.Text = "ｍ3";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(345, 237);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 16);
            this.label16.TabIndex = 36;
            this.label16.Text = "ｍ3";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(345, 263);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(34, 16);
            this.label17.TabIndex = 37;
            this.label17.Text = "ｍ3";
            // 
            // textBoxName2
            // 
            this.textBoxName2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxName2.Location = new System.Drawing.Point(235, 313);
            this.textBoxName2.Name = "textBoxName2";
            this.textBoxName2.Size = new System.Drawing.Size(305, 23);
            this.textBoxName2.TabIndex = 10;
            this.textBoxName2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxName2_KeyDown);
            this.textBoxName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Location = new System.Drawing.Point(19, 313);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(209, 23);
            this.label18.TabIndex = 38;
            this.label18.Text = "09 集合住宅短縮名";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCalcRoDate
            // 
            this.btnCalcRoDate.Location = new System.Drawing.Point(357, 285);
            this.btnCalcRoDate.Name = "btnCalcRoDate";
            this.btnCalcRoDate.Size = new System.Drawing.Size(93, 23);
            this.btnCalcRoDate.TabIndex = 13;
            this.btnCalcRoDate.TabStop = false;
            this.btnCalcRoDate.Text = "切日算出";
            this.btnCalcRoDate.UseVisualStyleBackColor = true;
            this.btnCalcRoDate.Click += new System.EventHandler(this.btnCalcRoDate_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label19.Location = new System.Drawing.Point(41, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(756, 16);
            this.label19.TabIndex = 41;
            this.label19.Text = "集合住宅の顧客番号の範囲に集合住宅に属さない顧客番号を含まず、検針日が同じという前提です";
            // 
            // labelHissu
            // 
            this.labelHissu.AutoSize = true;
            this.labelHissu.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.labelHissu.Location = new System.Drawing.Point(372, 77);
            this.labelHissu.Name = "labelHissu";
            this.labelHissu.Size = new System.Drawing.Size(161, 16);
            this.labelHissu.TabIndex = 42;
            this.labelHissu.Text = "水色は必須項目です";
            // 
            // comboBox1
            // 
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(178, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(415, 24);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNo_KeyPress);
            this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(609, 9);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 29);
            this.btnRead.TabIndex = 44;
            this.btnRead.TabStop = false;
            this.btnRead.Text = "読　込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(705, 9);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(75, 29);
            this.buttonDel.TabIndex = 45;
            this.buttonDel.TabStop = false;
            this.buttonDel.Text = "削　除";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // FormSyugoReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 612);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.labelHissu);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnCalcRoDate);
            this.Controls.Add(this.textBoxName2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxYobiB);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxSiyoB);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxRoDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxYobiZan);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxSyohiZan);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxAvg);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxHdate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxTo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCls);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormSyugoReg";
            this.Text = "FormSyugoReg";
            this.Load += new System.EventHandler(this.FormSyugoReg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSyugoReg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its text is the ID used as cstmid and syugoID in every statement this form runs.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxNo;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxHdate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxAvg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxSyohiZan;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxYobiZan;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Read-only from the start; only calcRoDate and readSyugo put values in it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxRoDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxSiyoB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxYobiB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxName2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnCalcRoDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelHissu;
        /// <summary>
        /// Item indexes line up one-to-one with syugoNums, as rebuilt by confComboBoxItems.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button buttonDel;

        #endregion
    }
}
