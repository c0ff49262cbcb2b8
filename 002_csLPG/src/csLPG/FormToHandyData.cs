/*
 * Builds the files a handheld device reads for customer data, in the mode given at construction
 * ("kensin" or "syukin"), and writes them to the device's drive or to a local work folder. In
 * "kensin" mode, Load lays out one row per Mginko bank with an editable transfer-date picker, plus
 * one button per bank group that copies the group representative's date to the whole group. The
 * transfer button runs a fixed sequence. It validates the customer-id ranges with cstmRangChk and
 * resolves the destination. It then writes the settings file with mksetting4android and the
 * customer files with mkdata4handy. For LAN or BT it finally opens the matching transfer form. All
 * queries share DbFunc.cmd and DbFunc.reader, so each reader is closed before the next command
 * runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;


namespace csLPG
{
    public class FormToHandyData : Form
    {
        //ファイル用テーブル
        private int rankCnt;
        /// <summary>
        /// Scratch table reused for every query in mkdata4handy; after the last query it holds the
        /// data rows whose count the method returns.
        /// </summary>
        DataTable dtbl;
        /// <summary>
        /// Rank values used by customers in range that have no Mryokinsyubetu definition; filled in
        /// mkdata4handy and checked before any customer file is written.
        /// </summary>
        ArrayList al;

        /// <summary>
        /// Paths are relative to a drive letter and begin with ":", so the combo value "E" plus
        /// this string gives "E:/zlpg/script/cstmzed/". btnToHandy_Click resets the working pair
        /// from the *Gen fields on each click.
        /// </summary>
        private string handySetDir = @":/zlpg/script/cstmzed/";
        private string handySetDirGen = @":/zlpg/script/cstmzed/";
        /// <summary>
        /// Alternate layout used only when the generic data folder is missing on the chosen drive;
        /// the set and data paths are always switched together.
        /// </summary>
        private string handySetDir44 = @":/Android/data/ken.quanetra/zlpg/script/cstmzed/";
        private string handyDataDir = @":/zlpg/data/";
        private string handyDataDirGen = @":/zlpg/data/";
        private string handyDataDir44 = @":/Android/data/ken.quanetra/zlpg/data/";
        /// <summary>
        /// Drive letter from the combo. For LAN/BT it holds the root of the current directory, only
        /// to pass the drive-ready check. mkdata4handy empties it for LAN so that file paths come
        /// from handyDataDir alone.
        /// </summary>
        private string zDrive;
        /// <summary>
        /// cstm1..cstm6 hold the trimmed range boxes as three start/end pairs. cstmrange and
        /// cstmrange4d are the same OR-ed "between" condition, the second one qualified with the c.
        /// alias for joined queries.
        /// </summary>
        private string cstm1, cstm2, cstm3, cstm4, cstm5, cstm6, cstmrange, cstmrange4d;
        /// <summary>
        /// Half-open window [othYM1, othYM2) used to pick rows from the other1..other4 tables.
        /// </summary>
        private string othYM1, othYM2;
        /// <summary>
        /// Mode string chosen by the caller; it selects the queries, hides or shows controls, and
        /// is written to mode.utf.
        /// </summary>
        private string kensin_syukin;
        private string tmpFile;
        /// <summary>
        /// Composite format string from ConfOpt.cstmidFmt. It renders a cstmid both as the line
        /// prefix in the list files and as the name of each per-customer data file.
        /// </summary>
        private string fmt;
        /// <summary>
        /// "LAN" sets only byLAN; "BT" sets both. Every LAN-or-BT branch tests byLAN, and only the
        /// final hand-off distinguishes BT.
        /// </summary>
        private bool byLAN, byBT;

        /// <summary>
        /// Indexed by row position in id order; slot 0 stays empty because the first row is
        /// skipped, so index k is meant to match bank id k.
        /// </summary>
        private Label[] bankidL, banknameL, groupL;
        private DateTimePicker[] trnsDP;
        /// <summary>
        /// Indexed by group number 1..n; slot 0 is unused.
        /// </summary>
        private Button[] kouikiB;
        
        /// <summary>
        /// Mginko row count, used as the length of the row arrays and as the upper bound of the
        /// date-saving loop in btnToHandy_Click.
        /// </summary>
        private int cnt;


        private System.ComponentModel.IContainer components = null;
        private Button btnToHandy;
        private Label labelZDrive;
        private Label label1Titel;
        private Button btnClose;
        private Label label3;
        private TextBox tBxCstm1;
        private TextBox tBxCstm2;
        private Label label4;
        private Label label5other;
        private Label labelTrnsDate;
        private TextBox textBoxYM;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private CheckBox checkBox1;
        private ProgressBar progressBar1;
        private Label label6;
        private Label label7;
        private TextBox tBxCstm6;
        private TextBox tBxCstm5;
        private Label label1;
        private Label label5;
        private TextBox tBxCstm4;
        private TextBox tBxCstm3;
        private Label label8;
        private ComboBox comboBox1;
        private Label labelBTCaution;
        private Label labelCautionGP;
        private Label label2;

        /// <summary>
        /// The mode is stored before Load runs, so Load can already branch on it.
        /// </summary>
        public FormToHandyData(string mode)
        {
            InitializeComponent();
            kensin_syukin = mode;
        }

        /// <summary>
        /// The short-name option is saved here as 1 or 0 and read back in FormToHandyData_Load.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if(checkBox1.Checked)
            {
                ConfOpt.saveTansyuku(1);
            }
            else
            {
                ConfOpt.saveTansyuku(0);
            }
            Close();
        }

        private void FormToHandyData_Load(object sender, EventArgs e)
        {
            if (ConfOpt.getTansyuku() == 1)
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            // The combo is a drop-down list, so a saved value that matches no item leaves nothing
            // selected. btnToHandy_Click then sees an empty zDrive and stops.
            comboBox1.Text = ConfOpt.zdrive;

            // Takes the first seven characters of today's short date, which is the year and month
            // when the culture's pattern is yyyy/MM/dd.
            textBoxYM.Text = DateTime.Today.ToShortDateString().Substring(0, 7);
            if (kensin_syukin == "syukin")
            {
                label1Titel.Text = "集金用顧客データをハンディに転送します";
                label5other.Visible = false;
                textBoxYM.Visible = false;
            }
            fmt = ConfOpt.cstmidFmt;

            // "syukin" mode returns before the bank grid is built, so cnt stays 0 and trnsDP and
            // kouikiB stay null. The syukin path of btnToHandy_Click never touches them.
            if(kensin_syukin == "syukin")
            {
                labelTrnsDate.Visible = false;
                return;
            }

            // テーブルの件数取得
            //max length
            int keta = (int)(1.76 * MainForm.fwd);
            int namae = (int)(10.55 * MainForm.fwd);
            int hoka = (int)(7.03 * MainForm.fwd);

            int height = (int)(1.010 * MainForm.fwd);
            int height2 = (int)(1.5 * MainForm.fwd);
            int width2 = (int)(15 * MainForm.fwd);

            int x0 = 10;
            int x1, x2, x3;
            int y0 = 0;
            int rowh = 25;
            x1 = x0 + keta + 5;
            x2 = x1 + namae + 5;
            x3 = x2 + hoka + 5;


            // Layout is suspended while the runtime controls are added, and resumed after the
            // group buttons.
            this.SuspendLayout();
            DbFunc.cmd.CommandText = "select count(*) from Mginko";
            cnt = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            // 料金種別
            DbFunc.cmd.CommandText = "select count(*) from Mryokinsyubetu";
            rankCnt = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            // A count of 7 becomes 8 and is then raised to 101; a count of 120 becomes 121 and is
            // kept.
            rankCnt++;  //1 start
            if (rankCnt <= 100)
            {
                rankCnt = 101;  //100は番号クリア用のため
            }


            // アレイ作成 （id 0 は使わない）
            bankidL = new Label[cnt];
            banknameL = new Label[cnt];
            trnsDP = new DateTimePicker[cnt];
            groupL = new Label[cnt];   // 家庭用1、業務用のグループ

            // Rows are read in id order and stored by position. The first row is skipped, so the
            // k-th row after it lands in index k. Index equals id only while the ids run 0, 1, 2 …
            // with no gaps, which kouikiB_Click and the date-saving loop rely on.
            DbFunc.cmd.CommandText = "select id,銀行名,振替日,kouiki,nokouiki from Mginko order by id ";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;
            while (DbFunc.reader.Read())
            {
                if (i == 0)
                {
                    i++;
                    continue;
                } // id 0 は skip

                bankidL[i] = new Label();
                bankidL[i].Name = "bankidL" + i.ToString();
                bankidL[i].Text = i.ToString();
                bankidL[i].Size = new Size(keta, height);
                bankidL[i].TextAlign = ContentAlignment.MiddleRight;
                bankidL[i].BorderStyle = BorderStyle.FixedSingle;

                banknameL[i] = new Label();
                banknameL[i].Name = "banknameL" + i.ToString();
                banknameL[i].Text = DbFunc.reader["銀行名"].ToString();
                banknameL[i].Size = new Size(namae, height);
                banknameL[i].BorderStyle = BorderStyle.FixedSingle;
                banknameL[i].TextAlign = ContentAlignment.MiddleLeft;

                trnsDP[i] = new DateTimePicker();
                trnsDP[i].Name = "trnsDP" + i.ToString();
                // A NULL transfer date leaves the picker at its default value, the current date.
                if (DbFunc.reader["振替日"] != DBNull.Value) trnsDP[i].Value = (DateTime)DbFunc.reader["振替日"];
                trnsDP[i].Size = new Size(hoka, height);


                groupL[i] = new Label();
                groupL[i].Name = "groupL" + i.ToString();
                groupL[i].Text = DbFunc.reader["nokouiki"].ToString();
                groupL[i].Size = new Size(keta, height);
                groupL[i].TextAlign = ContentAlignment.MiddleRight;
                groupL[i].BorderStyle = BorderStyle.FixedSingle;
                // 生協くみ＝１ は黄色
                if (DbFunc.reader["kouiki"].ToString() == "1")
                {
                    banknameL[i].BackColor = Color.Yellow;
                }


                i++;
            }

            DbFunc.reader.Close();

            //location
            for (int j = 1; j < cnt; j++)
            {
                // Rows stack from the top of panel5: row j sits at (j − 1) × 25, so row 1 is at y
                // = 0 and row 2 at y = 25.
                bankidL[j].Location = new Point(x0, y0 + j * rowh - rowh);
                banknameL[j].Location = new Point(x1, y0 + j * rowh - rowh);
                trnsDP[j].Location = new Point(x2, y0 + j * rowh - rowh);
                groupL[j].Location = new Point(x3, y0 + j * rowh - rowh);
            }

            panel5.Controls.AddRange(bankidL);
            panel5.Controls.AddRange(banknameL);
            panel5.Controls.AddRange(trnsDP);
            panel5.Controls.AddRange(groupL);


            // One button is created per bankgroup row with id > 0. The buttons are numbered 1..n,
            // which assumes the group numbers in nokouiki run the same way.
            DbFunc.cmd.CommandText = "select count(*) from bankgroup where id >0";
            int kouiki_cnt = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            if (kouiki_cnt > 0)
            {
                // 振替日の共通化ボタン表示 
                kouikiB = new Button[kouiki_cnt + 1];
                for (int j = 1; j <= kouiki_cnt; j++)
                {
                    kouikiB[j] = new Button();
                    kouikiB[j].Name = "kouikiB" + j.ToString();
                    kouikiB[j].Text = string.Format("グループ {0} に代表の振替日を適用", j);
                    kouikiB[j].Size = new Size(width2, height2);
                    kouikiB[j].Click += new EventHandler(kouikiB_Click);
                    // The buttons sit to the right of the grid at x = (namae + hoka + 2·keta) ×
                    // 1.1, which is 229 with fwd = 10. They stack downward from y = 10 in steps of
                    // 50.
                    kouikiB[j].Location = new Point((int)((namae + hoka + keta * 2) * 1.1), x0 + 50 * (j - 1));
                }
                panel5.Controls.AddRange(kouikiB);
            }

            this.ResumeLayout(false);

            // 生協組に複数代表
            if(chkGroupDaihyoJuhuku(kouiki_cnt))
            {
                labelCautionGP.Visible = true;
            }else
            {
                labelCautionGP.Visible = false;
            }
        }

        // 同一グループに代表が複数あるか
        private bool chkGroupDaihyoJuhuku(int c)
        {
            // For each group 1..c, counts the Mginko rows with kouiki = 1 in that group and
            // returns true if any count exceeds one. With c = 0 it returns false without querying.
            bool rett = false;
            if(c ==0) { return rett; }
            for(int i = 1; i <= c; i++)
            {
                DbFunc.cmd.CommandText = "select count(*) from Mginko where kouiki=1 and nokouiki=" + i.ToString();
                int cnt = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
                if (cnt > 1)
                {
                    rett = true;
                }
            }

            return rett;
        }

        private void kouikiB_Click(object sender, EventArgs e)
        {

            // グループ組の代表行を探し、 振替日を取得
            Button b = (Button)sender;
            // The group number is recovered from the button name set in Load, so "kouikiB3" yields
            // "3".
            string si = b.Name.Replace("kouikiB", "");
            int daihyoID = 0;

            // kouiki が 1 の グループ代表 id を得る
            DbFunc.cmd.CommandText = "select * from Mginko where kouiki=1 and nokouiki=" + int.Parse(si).ToString();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // If several representatives match, the id from the last row read is kept. If none
            // match, daihyoID stays 0 and the click does nothing.
            while (DbFunc.reader.Read())
            {
                int.TryParse(DbFunc.reader["id"].ToString(), out daihyoID);
            }
            DbFunc.reader.Close();
            if(daihyoID==0)
            {
                return;
            }

            // The picker text is the representative's current, possibly unsaved, value. "年" and
            // "月" become "/" and "日" is dropped, so Y年M月D日 turns into Y/M/D; anything past ten
            // characters is cut off before DbFunc.dbdate.
            string d = trnsDP[daihyoID].Text;
            d = d.Replace("年", "/").Replace("月", "/").Replace("日", "");
            if (d.Length > 10)
            {
                d = d.Substring(0, 10);
            }

            // UPDATE
            DbFunc.cmd.CommandText = "update Mginko set 振替日=" + DbFunc.dbdate(d) + " where nokouiki=" + int.Parse(si).ToString();
            DbFunc.cmd.ExecuteNonQuery();
            System.Threading.Thread.Sleep(500);

            // 再度 setする

            DbFunc.cmd.CommandText = "select id,振替日,nokouiki from Mginko order by id ";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;
            while (DbFunc.reader.Read())
            {
                if (i == 0)
                {
                    i++;
                    continue;
                } // id 0 は skip
                if (DbFunc.reader["nokouiki"].ToString() == si)
                {
                    if (DbFunc.reader["振替日"] != DBNull.Value) trnsDP[i].Value = (DateTime)DbFunc.reader["振替日"];
                }
                i++;
            }
            DbFunc.reader.Close();
        }
        /// <summary>
        /// 顧客の範囲のエラーチェック
        /// </summary>
        /// <returns>正しければ true</returns>
        private bool cstmRangChk()
        {
            // Only the first pair is required. Each given value must parse as an int, and a
            // half-filled optional pair is completed with its partner: box 3 = "120" with box 4
            // empty becomes the single-id range 120..120. The normalised values are written back
            // to the boxes.
            cstm1 = tBxCstm1.Text.Trim();
            cstm2 = tBxCstm2.Text.Trim();
            cstm3 = tBxCstm3.Text.Trim();
            cstm4 = tBxCstm4.Text.Trim();
            cstm5 = tBxCstm5.Text.Trim();
            cstm6 = tBxCstm6.Text.Trim();
            if (cstm1 == "" || cstm2 == "")
            {
                MessageBox.Show("顧客の範囲を指定してください");
                tBxCstm1.Focus();
                return false;
            }
            int i = 0;
            if (int.TryParse(cstm1, out i) == false)
            {
                MessageBox.Show("数字で指定してください");
                tBxCstm1.Focus();
                return false;
            }
            if (int.TryParse(cstm2, out i) == false)
            {
                MessageBox.Show("数字で指定してください");
                tBxCstm2.Focus();
                return false;
            }
            if (cstm3 != "" && int.TryParse(cstm3, out i) == false)
            {
                MessageBox.Show("数字で指定してください");
                tBxCstm3.Focus();
                return false;
            }
            if (cstm4 != "" && int.TryParse(cstm4, out i) == false)
            {
                MessageBox.Show("数字で指定してください");
                tBxCstm4.Focus();
                return false;
            }
            if (cstm5 != "" && int.TryParse(cstm5, out i) == false)
            {
                MessageBox.Show("数字で指定してください");
                tBxCstm5.Focus();
                return false;
            }
            if (cstm6 != "" && int.TryParse(cstm6, out i) == false)
            {
                MessageBox.Show("数字で指定してください");
                tBxCstm6.Focus();
                return false;
            }
            if (cstm3 != "" && cstm4 == "")
            {
                cstm4 = cstm3;
            }
            if (cstm3 == "" && cstm4 != "")
            {
                cstm3 = cstm4;
            }
            if (cstm5 != "" && cstm6 == "")
            {
                cstm6 = cstm5;
            }
            if (cstm5 == "" && cstm6 != "")
            {
                cstm5 = cstm6;
            }
            tBxCstm1.Text = cstm1;
            tBxCstm2.Text = cstm2;
            tBxCstm3.Text = cstm3;
            tBxCstm4.Text = cstm4;
            tBxCstm5.Text = cstm5;
            tBxCstm6.Text = cstm6;
            return true;
        }
        /// <summary>
        /// 転送処理(検針用データ作成)
        /// </summary>
        private void btnToHandy_Click(object sender, EventArgs e)
        {
            // handy's set ch
            byLAN = false;
            byBT = false;
            // The paths are reset on each click because an earlier run may have switched them to
            // the alternate layout.
            handySetDir = handySetDirGen;
            handyDataDir = handyDataDirGen;

            zDrive = comboBox1.Text;
            if (zDrive == "LAN")
            {
                byLAN = true;
                byBT = false;
                // Only the drive root matters here; the LAN/BT files go to the work folder, not to
                // this drive.
                zDrive = Path.GetPathRoot(Directory.GetCurrentDirectory());  //ダミー
            }
            if (zDrive == "BT")
            {
                byLAN = true;
                byBT = true;
                zDrive = Path.GetPathRoot(Directory.GetCurrentDirectory());  //ダミー
            }
            // 顧客の範囲の入力チェック
            if (cstmRangChk() == false)
            {
                return;
            }

            // The empty-drive check runs after range validation, so range errors are reported
            // first.
            if (zDrive == "")
            {
                MessageBox.Show("転送先ドライブを指定してください");
                return;
            }
            DriveInfo driveInfo = new DriveInfo(zDrive);
            if (driveInfo.IsReady == false)
            {
                MessageBox.Show("転送先ドライブの準備ができていません");
                return;
            }
            // ハンディなら上位ディレクトリがあるはず
            if (byLAN == false && Directory.Exists(zDrive + handyDataDir) == false)
            {
                // A handheld drive must already contain the data folder. The alternate folder is
                // tried before giving up, and the settings folder switches with it.
                if (Directory.Exists(zDrive + handyDataDir44))
                {
                    handyDataDir = handyDataDir44;
                    handySetDir = handySetDir44;

                }
                else
                {
                    MessageBox.Show("ハンディ用ドライブが見つかりません");
                    return;
                }
            }

            string allclear;
            if (kensin_syukin == "kensin")
            {
                // 追加 20220607 「その他」のデフォルト年月
                string othYM = textBoxYM.Text;
                // The year-month is cut to seven characters and "/01" is appended. "YYYY/MM"
                // becomes "YYYY/MM/01", and othYM2 is the first day of the next month, giving a
                // one-month window for the other tables.
                if (othYM == "")
                {
                    MessageBox.Show("「その他」の年月を入力してください");
                    textBoxYM.Focus();
                    return;
                }
                if (othYM.Length > 7)
                {
                    othYM = othYM.Substring(0, 7);
                }
                othYM1 = othYM + "/01";
                if (DateTime.TryParse(othYM1, out DateTime outDate) == false)
                {
                    MessageBox.Show("「その他」の年月の入力ミスです");
                    textBoxYM.Focus();
                    return;
                }
                // ToShortDateString follows the current culture; the result goes through
                // DbFunc.dbdate like othYM1.
                othYM2 = outDate.AddMonths(1).ToShortDateString();

                // 転送前に振替日をUPDATE id==0 はない
                for (int j = 1; j < cnt; j++)
                {
                    // Every picker's date is saved to Mginko before the files are built, using the
                    // row index j as the id. ConfOpt.confBanks runs afterwards, so anything it
                    // reads from Mginko sees the new dates.
                    DbFunc.cmd.CommandText = string.Format("update Mginko set 振替日={0} where id={1}", DbFunc.dbdate(trnsDP[j].Value.ToString().Substring(0, 10)), j);
                    DbFunc.cmd.ExecuteNonQuery();
                }
                // 銀行データのみconfig ch
                ConfOpt.confBanks();
            }
            else
            {
                // 検針じゃないなら // 日付の範囲はすべて
                othYM1 = "2000/01/01";  //あり得ない日付からに //以前は””としていた
                // Outside "kensin" mode the window is fixed to a single month, so the
                // other1..other4 lookups only pick up rows dated inside it.
                othYM2 = "2000/02/01"; //そのため AddMonth 不要
            }


            // ハンディ転送時の確認
            allclear = "no";
            // For LAN, the work folder is emptied first so that only this run's files are in it.
            if (byLAN == true)
            {
                //LANの時は削除
                foreach (string cstmFile in Directory.GetFiles(ConfOpt.workdir + @"\dataToHandy"))
                {
                    File.Delete(cstmFile);
                }
            }
            else
            {
                // 複数台転送時は、回収してからにする
                DialogYesNoCan dc = new DialogYesNoCan();
                // Yes deletes the device's files after mkdata4handy backs them up, No keeps them,
                // and Cancel aborts. Any other result leaves "no".
                dc.ShowDialog();
                switch (dc.DialogResult)
                {
                    case DialogResult.Yes:
                        allclear = "yes"; break;
                    case DialogResult.No:
                        allclear = "no"; break;
                    case DialogResult.Cancel:
                        allclear = "cancel"; break;   // 取り消し
                }
                if (allclear == "cancel")   //取り消し処理
                {
                    return;
                }
            }
            // The button stays disabled until the run ends, and is re-enabled below even when no
            // data or undefined ranks are reported.
            btnToHandy.Enabled = false;

            // With ranges 1–500 and 900–900 the condition becomes roughly "(( cstmid between 1 and
            // 500) or (cstmid between 900 and 900))". Pairs that are still empty after cstmRangChk
            // add nothing.
            cstmrange= string.Format("(( cstmid between {0} and {1}) ", cstm1, cstm2);
            cstmrange4d = string.Format("(( c.cstmid between {0} and {1}) ", cstm1, cstm2);

            if (cstm3 != "" && cstm4 != "")
            {
                cstmrange = cstmrange + string.Format(" or (cstmid between  {0} and {1})", cstm3, cstm4);
                cstmrange4d = cstmrange4d + string.Format(" or (c.cstmid between  {0} and {1})", cstm3, cstm4);
            }
            if (cstm5 != "" && cstm6 != "")
            {
                cstmrange = cstmrange + string.Format(" or (cstmid between  {0} and {1})", cstm5, cstm6);
                cstmrange4d = cstmrange4d + string.Format(" or (c.cstmid between  {0} and {1})", cstm5, cstm6);
            }
            cstmrange = cstmrange + ") ";
            cstmrange4d = cstmrange4d + ") ";
            // The settings file is written before the data files, so it exists even when
            // mkdata4handy later returns -1.
            mksetting4android();
            int rett = mkdata4handy(allclear);
            // mkdata4handy returns -1 for undefined ranks (already reported), 0 when no data rows
            // matched, and otherwise the number of data rows.
            if (rett == 0)
            {
                MessageBox.Show("\n\n\n　　　該当するデータはありませんでした。　　　\n\n\n");
            }
            else if(rett != -1)
            { 
            
                if (byLAN == true && byBT == false)
                {
                    // NAS に転送
                    FormLAN fLan = new FormLAN("tenso");
                    fLan.Font = this.Font;
                    int wCstm;
                    // Empty optional boxes fail TryParse and are passed to the transfer form as 0.
                    int.TryParse(cstm1, out wCstm);
                    fLan.cstm1 = wCstm;
                    int.TryParse(cstm2, out wCstm);
                    fLan.cstm2 = wCstm;
                    int.TryParse(cstm3, out wCstm);
                    fLan.cstm3 = wCstm;
                    int.TryParse(cstm4, out wCstm);
                    fLan.cstm4 = wCstm;
                    int.TryParse(cstm5, out wCstm);
                    fLan.cstm5 = wCstm;
                    int.TryParse(cstm6, out wCstm);
                    fLan.cstm6 = wCstm;
                    fLan.ShowDialog();
                    fLan.Dispose();
                }
                else if (byLAN == true && byBT == true)
                {
                    FormBT Bt = new FormBT("tenso");
                    int wCstm;
                    int.TryParse(cstm1, out wCstm);
                    Bt.cstm1 = wCstm;
                    int.TryParse(cstm2, out wCstm);
                    Bt.cstm2 = wCstm;
                    int.TryParse(cstm3, out wCstm);
                    Bt.cstm3 = wCstm;
                    int.TryParse(cstm4, out wCstm);
                    Bt.cstm4 = wCstm;
                    int.TryParse(cstm5, out wCstm);
                    Bt.cstm5 = wCstm;
                    int.TryParse(cstm6, out wCstm);
                    Bt.cstm6 = wCstm;
                    Bt.Font = this.Font;
                    Bt.ShowDialog();
                    Bt.Dispose();
                }
                else
                {
                    MessageBox.Show("\n\n\n　　　転送しました　　　\n\n\n");
                }
            }
            // Runs on every path past the confirmation, whatever mkdata4handy returned.
            progressBar1.Value = 0;
            btnToHandy.Enabled = true;

        }

        //設定情報
        private void mksetting4android()
        {
            StreamWriter sw = null;
            // Slot 0 is unused; slots 1..5 keep these letters unless Myoki has an alp value for kg
            // 10, 20, 50, 30 or 8, respectively.
            string[] gey = new string[] { "", "A", "B", "C", "E", "F" };

            DbFunc.cmd.CommandText = "select kg,alp from Myoki order by kg";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                if (DbFunc.reader["kg"].ToString() == "10") gey[1] = DbFunc.reader["alp"].ToString();
                if (DbFunc.reader["kg"].ToString() == "20") gey[2] = DbFunc.reader["alp"].ToString();
                if (DbFunc.reader["kg"].ToString() == "50") gey[3] = DbFunc.reader["alp"].ToString();
                if (DbFunc.reader["kg"].ToString() == "30") gey[4] = DbFunc.reader["alp"].ToString();
                if (DbFunc.reader["kg"].ToString() == "8") gey[5] = DbFunc.reader["alp"].ToString();
            }
            DbFunc.reader.Close();

            try
            {
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                // The file named "android" goes to the device's settings folder, or to the work
                // folder for LAN/BT.
                string sFile = zDrive + handySetDir + "android";
                if (byLAN == true)
                {
                    sFile = ConfOpt.workdir + @"\dataToHandy" + Path.DirectorySeparatorChar + "android";
                }
                sw = new StreamWriter(sFile, false, enc_utf8);

                sw.WriteLine();  //ec-06211 index 0 から開始 abc 行は先頭行に入れる
                sw.WriteLine("abc,{0},{1},{2},{3},{4}", gey[1], gey[2], gey[3], gey[4], gey[5]);


                //料金種別名
                // ハンディでは 100 から 簡易ガスではじめるので、区分は rankCnt とる
                sw.WriteLine("ranknameNum,{0}", rankCnt);
                //銀行
                sw.WriteLine("bankNum,{0}", ConfOpt.banks.Length);
                //エリア
                sw.WriteLine("area,0 : {0},1 : {1},2 : {2},3 : {3},4 : {4},5 : {5},6 : {6},7 : {7},8 : {8},9 : {9}", ConfOpt.area[0], ConfOpt.area[1], ConfOpt.area[2], ConfOpt.area[3], ConfOpt.area[4], ConfOpt.area[5], ConfOpt.area[6], ConfOpt.area[7], ConfOpt.area[8], ConfOpt.area[9]);
                //検針者
                sw.Write("tanto");
                // Only non-empty names from slots 1..9 are appended, so a blank slot shifts the
                // later names left instead of leaving a gap.
                for (long i = 1; i < 10; i++)
                {
                    if (ConfOpt.tanto[i] != "")
                    {
                        sw.Write(",");
                        sw.Write(ConfOpt.tanto[i]);
                    }
                }
                sw.WriteLine();
                //屋号
                sw.WriteLine("yago,　,{0},{1},{2},{3},{4}", ConfOpt.yago[1], ConfOpt.yago[2], ConfOpt.yago[3], ConfOpt.yago[4], ConfOpt.yago[5]);
                //銀行名と銀行の振替日
                for (long i = 1; i < ConfOpt.banks.Length; i++)
                {
                    sw.WriteLine("kinyu,{0},{1}", i, ConfOpt.banks[i].bank_name);
                    sw.WriteLine("trnsDay,{0},{1}", i, ConfOpt.banks[i].trnsDate.Substring(8, 2));
                }

                sw.WriteLine("bill_trns_omit,{0}", ConfOpt.bill_trns_omit);
                sw.WriteLine("cstm_keta,{0}", ConfOpt.cstm_keta);
                sw.WriteLine("enable4other,{0}", ConfOpt.enable4other);
                sw.WriteLine("hold_trns_date,{0}", ConfOpt.hold_trns_date);
                sw.WriteLine("next_mon_opt,{0}", ConfOpt.next_mon_opt);
                sw.WriteLine("no_zan_koza,{0}", ConfOpt.no_zan_koza);
                sw.WriteLine("pre_syohi_prn,{0}", ConfOpt.pre_syohi_prn);
                sw.WriteLine("print_other,{0}", ConfOpt.print_other);
                sw.WriteLine("round,{0}", ConfOpt.round10);
                sw.WriteLine("round2,{0}", ConfOpt.round2);
                sw.WriteLine("ryokin_multi,{0}", ConfOpt.ryokin_multi);
                sw.WriteLine("nyukin_plan_month_opt,{0}", ConfOpt.nyukin_plan_month);
                sw.WriteLine("holiday,{0}", ConfOpt.holiday);
                sw.WriteLine("sotoZei,{0}", ConfOpt.sotoZei);
                // posコードを出すかどうか
                sw.WriteLine("print_point,{0}", ConfOpt.print_point);
                sw.WriteLine("calc_point,{0}", ConfOpt.calc_point);
                sw.WriteLine("per_point,{0}", ConfOpt.per_point);

                //このオプションは常にON ch
                sw.WriteLine("kjtp,{0}", 1);

                // print_posCode ときは、oitms*にpos を入れる と良さそう 20220911
                if (System.IO.File.Exists(ConfOpt.workdir + @"\set\posCode.txt"))
                {
                    sw.WriteLine("print_posCode,1");
                }
                // その他の項目名
                for (int i = 1; i <= 4; i++)
                {
                    // Spaces are removed first. A name longer than three characters contributes
                    // four to oitm, otherwise three, so each name needs at least three characters.
                    string s = ConfOpt.oth4item[i].Replace(" ", "");
                    //20210709
                    if (s.Length > 3)
                    {
                        sw.WriteLine("oitm{0},{1}", i, s.Substring(0, 4));
                    }
                    else
                    {

                        sw.WriteLine("oitm{0},{1}", i, s.Substring(0, 3));
                    }
                    // 11文字、8文字にする
                    sw.WriteLine("oitms_{0},{1}", i, s.Substring(0, 3));
                    string w = "";
                    if (s.Length < 7)
                    {
                        for (int k = 0; k < s.Length; k++)
                        {
                            w = w + s.Substring(k, 1) + "　";
                        }
                    }
                    else
                    {
                        w = s;
                    }
                    w += "　　　　　　　　　　　";
                    sw.WriteLine("oitm_prn{0},{1}", i, w.Substring(0, 11));
                    sw.WriteLine("oitm_prn{0}a,{1}", i, w.Substring(0, 8));
                }
                //20210709
                // 8文字メッセージ  + "　"+### を 検針表の右上に記載
                // 20211112
                // 　オプション毎に、kensin.msg を読んでる為、FormToHandy で 全オプションの msg ハンディに転送に///////////
                for (int i = 1; i < ConfOpt.banks.Length; i++)
                {
                    // trnsDate is written as yyyy-MM-dd. For trnsDate_md, characters 5–9 (MM/dd)
                    // become MM.dd, a leading zero is dropped and the value is right-aligned to
                    // width 5.
                    sw.WriteLine("trnsDate,{0},{1}", i, ConfOpt.banks[i].trnsDate.Substring(0, 10).Replace('/', '-'));
                    //20210709
                    string com = ConfOpt.banks[i].trnsDate.Substring(5, 5).Replace('/', '.');
                    if (com.StartsWith("0")) com = com.Substring(1);
                    sw.WriteLine("trnsDate_md,{0},{1,5}", i, com);
                }

                sw.WriteLine("tax,{0:F2}", ConfOpt.tax);
                // まず 0-4  (1000 1001 10001 10002 10003)  これが 各料金種別の配列上限と予約分 し = 9の 5カまで予約
                sw.WriteLine("end_of_rate,{0}", 5);   // ch20220531 10 → 5 に変更 
                                                         //こうしないと　android　側で listPos 指定できない
                sw.WriteLine("end_of_rate2,{0}", 0);  //こちらは未使用

                for (int i = 0; i < CalcRate.rankname.Length; i++)
                {
                    sw.WriteLine("rankname,{0},{1}", i, CalcRate.rankname[i]);
                    sw.WriteLine("kihon,{0},{1:F2}", i, CalcRate.kihon[i]);
                    sw.WriteLine("each_round,{0},{1}", i, CalcRate.round10[i]);  // 料金種別ごと
                    sw.WriteLine("each_round2,{0},{1}", i, CalcRate.round2[i]);  // 料金種別ごと

                    int arylimt = 0;
                    // arylimt becomes the last j in 0..19 where rateAry is -1, or 0 if there is
                    // none. With arylimt = 3, tanka writes entries 1–3 and rate_ary writes entries
                    // 0–2, each line starting with that count.
                    for (int j = 0; j < 20; j++)
                    {
                        if (CalcRate.rateAry[i, j] == -1)
                        {
                            arylimt = j;
                        }
                    }
                    //1行にする
                    sw.Write("tanka,{0},{1}", i, arylimt);
                    for (int j = 1; j <= arylimt; j++)
                    {
                        sw.Write(",{0:F2}", CalcRate.tankaAry[i, j]);
                    }
                    sw.WriteLine();
                    sw.Write("rate_ary,{0},{1}", i, arylimt);
                    for (int j = 0; j < arylimt; j++)
                    {
                        sw.Write(",{0:F1}", CalcRate.rateAry[i, j]);
                    }
                    sw.WriteLine();
                }

                //簡易
                sw.WriteLine("rankname,100,簡易ガス");
                sw.WriteLine("genryo_tyosei,{0}", ConfOpt.genryo_tyosei);
                sw.WriteLine("tyosei_prn,{0}", ConfOpt.tyosei_prn);
                sw.WriteLine("tyosei_gaku,{0:F2}", ConfOpt.tyosei_gaku);
                sw.WriteLine("tyosei_yokoku,{0:F2}", ConfOpt.tyosei_yokoku);

                for (int i = 0; i < CalcRate.rankname.Length; i++)
                {
                    sw.WriteLine("tyosei_each,{0},{1}", i, CalcRate.tyosei_each[i]);
                }

                sw.WriteLine("kihon1,{0:F2}", CalcRate.kihon1kani);
                sw.WriteLine("kihon2,{0:F2}", CalcRate.kihon2kani);
                sw.WriteLine("kihon3,{0:F2}", CalcRate.kihon3kani);
                sw.WriteLine("tanka1,{0:F2}", CalcRate.tanka1kani);
                sw.WriteLine("tanka2,{0:F2}", CalcRate.tanka2kani);
                sw.WriteLine("tanka3,{0:F2}", CalcRate.tanka3kani);
                sw.WriteLine("tyosei4kani,{0:F2}", CalcRate.tyosei4kani);
                sw.WriteLine("fromto1,{0:F1}", CalcRate.fromto1);
                sw.WriteLine("fromto2,{0:F1}", CalcRate.fromto2);
                //クライアント処理終了後にすべてクリア日を挿入しているので、２行目上で作成しない


            }
            catch (Exception ex)
            {
                MessageBox.Show("設定ファイルの転送に失敗しました");
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The writer is closed even after a failure, so a partial settings file may
                // remain.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        ///////////////////////////////////////////////////////////////////////////////

        private void tBxCstm1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order.
            if (e.KeyCode == Keys.Enter)
                this.SelectNextControl(ActiveControl, true, true, true, true);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the Enter character as handled so the text box does not process it; the focus
            // move happens in KeyDown.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // LAN and BT show a size caution and hide the progress bar. Any drive letter hides the
            // caution and shows the bar.
            if (comboBox1.Text == "LAN")
            {
                labelBTCaution.Text = "LAN 接続での転送は、500人\r\n程度までが限度です。";
                labelBTCaution.Visible = true;
                progressBar1.Visible = false;
            }
            else if (comboBox1.Text == "BT")
            {
                labelBTCaution.Text = "BT 接続での転送は、300人\r\n程度までが限度です。";
                labelBTCaution.Visible = true;
                progressBar1.Visible = false;
            }
            else
            {
                labelBTCaution.Visible = false;
                progressBar1.Visible = true;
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
        /// Builds the fixed controls. panel5 fills the area between the side panels and scrolls,
        /// and Load adds the bank grid to it at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnToHandy = new System.Windows.Forms.Button();
            this.labelZDrive = new System.Windows.Forms.Label();
            this.label1Titel = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tBxCstm1 = new System.Windows.Forms.TextBox();
            this.tBxCstm2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5other = new System.Windows.Forms.Label();
            this.labelTrnsDate = new System.Windows.Forms.Label();
            this.textBoxYM = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCautionGP = new System.Windows.Forms.Label();
            this.labelBTCaution = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tBxCstm6 = new System.Windows.Forms.TextBox();
            this.tBxCstm5 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tBxCstm4 = new System.Windows.Forms.TextBox();
            this.tBxCstm3 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnToHandy
            // 
            this.btnToHandy.Location = new System.Drawing.Point(620, 91);
            this.btnToHandy.Name = "btnToHandy";
            this.btnToHandy.Size = new System.Drawing.Size(108, 29);
            this.btnToHandy.TabIndex = 60;
            this.btnToHandy.TabStop = false;
            this.btnToHandy.Text = "転送開始";
            this.btnToHandy.UseVisualStyleBackColor = true;
            this.btnToHandy.Click += new System.EventHandler(this.btnToHandy_Click);
            // 
            // labelZDrive
            // 
            this.labelZDrive.AutoSize = true;
            this.labelZDrive.Location = new System.Drawing.Point(275, 101);
            this.labelZDrive.Name = "labelZDrive";
            this.labelZDrive.Size = new System.Drawing.Size(178, 16);
            this.labelZDrive.TabIndex = 59;
            this.labelZDrive.Text = "ハンディのドライブ名";
            // 
            // label1Titel
            // 
            this.label1Titel.AutoSize = true;
            this.label1Titel.Location = new System.Drawing.Point(261, 17);
            this.label1Titel.Name = "label1Titel";
            this.label1Titel.Size = new System.Drawing.Size(331, 16);
            this.label1Titel.TabIndex = 58;
            this.label1Titel.Text = "検針用顧客データをハンディに転送します";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(15, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 30);
            this.btnClose.TabIndex = 57;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 61;
            this.label3.Text = "顧客の範囲";
            // 
            // tBxCstm1
            // 
            this.tBxCstm1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm1.Location = new System.Drawing.Point(310, 158);
            this.tBxCstm1.Name = "tBxCstm1";
            this.tBxCstm1.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm1.TabIndex = 2;
            this.tBxCstm1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // tBxCstm2
            // 
            this.tBxCstm2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm2.Location = new System.Drawing.Point(451, 158);
            this.tBxCstm2.Name = "tBxCstm2";
            this.tBxCstm2.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm2.TabIndex = 3;
            this.tBxCstm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(417, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 16);
            this.label4.TabIndex = 64;
            this.label4.Text = "―";
            // 
            // label5other
            // 
            this.label5other.AutoSize = true;
            this.label5other.Location = new System.Drawing.Point(122, 73);
            this.label5other.Name = "label5other";
            this.label5other.Size = new System.Drawing.Size(331, 16);
            this.label5other.TabIndex = 65;
            this.label5other.Text = "ハンディに含める予定の「その他」の年月";
            // 
            // labelTrnsDate
            // 
            this.labelTrnsDate.AutoSize = true;
            this.labelTrnsDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelTrnsDate.Location = new System.Drawing.Point(261, 245);
            this.labelTrnsDate.Name = "labelTrnsDate";
            this.labelTrnsDate.Padding = new System.Windows.Forms.Padding(5);
            this.labelTrnsDate.Size = new System.Drawing.Size(307, 26);
            this.labelTrnsDate.TabIndex = 67;
            this.labelTrnsDate.Text = "下の振替日を確認し変更してください";
            // 
            // textBoxYM
            // 
            this.textBoxYM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxYM.Location = new System.Drawing.Point(464, 70);
            this.textBoxYM.Name = "textBoxYM";
            this.textBoxYM.Size = new System.Drawing.Size(112, 23);
            this.textBoxYM.TabIndex = 0;
            this.textBoxYM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.textBoxYM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labelCautionGP);
            this.panel1.Controls.Add(this.labelBTCaution);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tBxCstm6);
            this.panel1.Controls.Add(this.tBxCstm5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.tBxCstm4);
            this.panel1.Controls.Add(this.tBxCstm3);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label1Titel);
            this.panel1.Controls.Add(this.textBoxYM);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.labelTrnsDate);
            this.panel1.Controls.Add(this.labelZDrive);
            this.panel1.Controls.Add(this.label5other);
            this.panel1.Controls.Add(this.btnToHandy);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.tBxCstm2);
            this.panel1.Controls.Add(this.tBxCstm1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 292);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(193, 45);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3);
            this.label2.Size = new System.Drawing.Size(473, 22);
            this.label2.TabIndex = 97;
            this.label2.Text = "スマホの電源を完全に切って入れなおすと転送が安定します";
            // 
            // labelCautionGP
            // 
            this.labelCautionGP.AutoSize = true;
            this.labelCautionGP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelCautionGP.Location = new System.Drawing.Point(654, 176);
            this.labelCautionGP.Name = "labelCautionGP";
            this.labelCautionGP.Padding = new System.Windows.Forms.Padding(5);
            this.labelCautionGP.Size = new System.Drawing.Size(290, 74);
            this.labelCautionGP.TabIndex = 96;
            this.labelCautionGP.Text = "同一グループに複数の代表が\r\n登録されているグループがあります\r\n「銀行の登録」で代表をひとつに\r\nし" +
    "てください";
            this.labelCautionGP.Visible = false;
            // 
            // labelBTCaution
            // 
            this.labelBTCaution.AutoSize = true;
            this.labelBTCaution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelBTCaution.Location = new System.Drawing.Point(746, 69);
            this.labelBTCaution.Name = "labelBTCaution";
            this.labelBTCaution.Padding = new System.Windows.Forms.Padding(5);
            this.labelBTCaution.Size = new System.Drawing.Size(181, 42);
            this.labelBTCaution.TabIndex = 95;
            this.labelBTCaution.Text = "BT 接続での転送は\r\n300人程度までが限度\r\n";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "LAN",
            "BT",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.comboBox1.Location = new System.Drawing.Point(464, 97);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(112, 24);
            this.comboBox1.TabIndex = 78;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(555, 161);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 16);
            this.label8.TabIndex = 77;
            this.label8.Text = "（必須）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(417, 217);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 16);
            this.label6.TabIndex = 76;
            this.label6.Text = "―";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(210, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 16);
            this.label7.TabIndex = 75;
            this.label7.Text = "顧客の範囲";
            // 
            // tBxCstm6
            // 
            this.tBxCstm6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm6.Location = new System.Drawing.Point(451, 214);
            this.tBxCstm6.Name = "tBxCstm6";
            this.tBxCstm6.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm6.TabIndex = 7;
            // 
            // tBxCstm5
            // 
            this.tBxCstm5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm5.Location = new System.Drawing.Point(310, 214);
            this.tBxCstm5.Name = "tBxCstm5";
            this.tBxCstm5.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm5.TabIndex = 6;
            this.tBxCstm5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(417, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "―";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 16);
            this.label5.TabIndex = 71;
            this.label5.Text = "顧客の範囲";
            // 
            // tBxCstm4
            // 
            this.tBxCstm4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm4.Location = new System.Drawing.Point(451, 186);
            this.tBxCstm4.Name = "tBxCstm4";
            this.tBxCstm4.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm4.TabIndex = 5;
            this.tBxCstm4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // tBxCstm3
            // 
            this.tBxCstm3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm3.Location = new System.Drawing.Point(310, 186);
            this.tBxCstm3.Name = "tBxCstm3";
            this.tBxCstm3.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm3.TabIndex = 4;
            this.tBxCstm3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(166, 129);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(520, 20);
            this.checkBox1.TabIndex = 68;
            this.checkBox1.Text = "ハンディの表示用顧客リストに短縮名を使う（印刷用ではない）";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 608);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(978, 36);
            this.panel2.TabIndex = 70;
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(54, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(859, 23);
            this.progressBar1.TabIndex = 69;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 292);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(54, 316);
            this.panel3.TabIndex = 71;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(913, 292);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(65, 316);
            this.panel4.TabIndex = 72;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(54, 292);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(859, 316);
            this.panel5.TabIndex = 73;
            // 
            // FormToHandyData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 644);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormToHandyData";
            this.Text = "FormToHandyData";
            this.Load += new System.EventHandler(this.FormToHandyData_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Writes the customer files to zDrive + handyDataDir in a fixed order: comment,
        /// cstmlist/pos, cstmname, mode, num_name, otherItem, oitems.sql, then one file per data
        /// row. The return value is -1 for undefined ranks; otherwise it is the number of data
        /// rows, and 0 means none matched.
        /// </summary>
        private int mkdata4handy(string allclear)

        {
            // LANの時は作業フォルダに作成、それ以外はハンディのデータを退避
            if (byLAN == true)
            {
                // With zDrive empty, every later zDrive + handyDataDir path is just the work
                // folder's dataToHandy path.
                zDrive = "";
                handyDataDir = ConfOpt.workdir + @"\dataToHandy" + Path.DirectorySeparatorChar;
            }
            else
            {
                // Each device file is copied into handyDataTmp, overwriting older copies, before
                // it may be deleted, so the deletion for "yes" always leaves a backup.
                foreach (string handyFile in Directory.GetFiles(zDrive + handyDataDir))
                {
                    string handyFileName = Path.GetFileName(handyFile);
                    File.Copy(handyFile, ConfOpt.workdir + @"\handyDataTmp" + Path.DirectorySeparatorChar + handyFileName, true);
                    if (allclear == "yes")
                    {
                        File.Delete(handyFile);
                    }
                }
            }

            string sql;
            //料金種別
            // 料金種別の数が指定数より大きい場合は作成できない
            // region エラーチェック

            sql = "select distinct rank from cstminfo where cstmid>0 and autokensin=0 and  " + cstmrange + " and heisen=0 order by rank";
            DbFunc.createAdapter(sql);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            int i = 0;
            al = new ArrayList();
            while (i < dtbl.Rows.Count)
            {
                //料金種別100は除外
                if (dtbl.Rows[i]["rank"].ToString() == "100")
                {
                    i++;
                    continue;
                }
                // 料金種別定義テーブルで定義されているか
                DbFunc.cmd.CommandText = "select 料金種別 from Mryokinsyubetu where rank=" + dtbl.Rows[i]["rank"] + "";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                int cntt = 0;
                while (DbFunc.reader.Read())
                {
                    DbFunc.reader["料金種別"].ToString();
                    cntt++;
                }
                DbFunc.reader.Close();
                if (cntt == 0)
                {
                    al.Add(dtbl.Rows[i]["rank"].ToString());
                }
                i++;
            }
            string alst = "";
            i = 0;
            // i counts undefined ranks, and each listed customer becomes "id:name". Any count
            // above zero stops the method before any customer file is written. The backup and
            // deletion above, and the settings file, have already happened.
            foreach (string s in al)
            {
                if (s == "100")
                {
                    continue;
                }
                DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid>0 and  autokensin=0 and " + cstmrange + " and  rank=" + s + " order by kensinjun, cstmid ";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                while (DbFunc.reader.Read())
                {
                    alst = alst + string.Format("{0}:{1}\n", (DbFunc.reader["cstmid"]), DbFunc.reader["name"]);
                }
                DbFunc.reader.Close();
                i++;
            }
            if (i > 0)
            {
                MessageBox.Show("以下の料金種別が未定義です\n\n転送できません\n" + alst);
                return -1;
            }
            StreamWriter sw = null, sw1 = null;
            StreamReader sr = null;
            //endregion

            sql = "select * from comment where cstmid>0 and  " + cstmrange + "  order by cstmid;";
            DbFunc.createAdapter(sql);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            try
            {
                // 電話対応メモ
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                //登録の時は指定ＳＤに作成
                tmpFile = zDrive + handyDataDir + "comment.utf";
                sw1 = new StreamWriter(tmpFile, false, enc_utf8);
                if (File.Exists(ConfOpt.workdir + @"\set\comment_all") == true)
                {
                    sr = new StreamReader(ConfOpt.workdir + @"\set\comment_all", Encoding.Default);
                    while (sr.EndOfStream == false)
                    {
                        sw1.WriteLine("common\t {0}", sr.ReadLine());
                    }
                    sr.Close();
                }
                else
                {
                    sw1.WriteLine("common\t 　");
                }
                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    sw1.Write(string.Format(fmt, dtbl.Rows[i]["cstmid"]));
                    sw1.WriteLine("\t {0}", dtbl.Rows[i]["comment"]);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sw1 != null)
                {
                    sw1.Close();
                }
                if (sr != null)
                {
                    sr.Close();
                }
            }
            sw = null;
            sr = null;

            //cstmlist
            string kncon = "";
            // The "kensin" list excludes customers flagged syugoflag. The "syukin" list takes
            // customers whose latest data row (lastflag = 1) is uncollected with a planned
            // payment; if tkngs.txt exists, any positive outstanding balance qualifies instead.
            string syu = " and syugoflag=0 ";
            string syu4c = " and c.syugoflag=0 ";
            if (kensin_syukin == "kensin")
            {
                kncon = "select * from cstminfo where  cstmid>0 and  autokensin=0 and " + cstmrange + syu + " and heisen=0 order by kensinjun, cstmid";
            }
            if (kensin_syukin == "syukin")
            {
                kncon = @"select c.* from cstminfo c , data d  where  c.cstmid>0 and c.heisen=0   and  " + cstmrange4d + " and d.lastflag=1  and c.cstmid=d.cstmid  and c.koza=0  and d.集金額=0  and d.nyukin_plan > 0  order by c.kensinjun, c.cstmid";
                if (File.Exists(ConfOpt.workdir + @"\set\tkngs.txt"))
                {
                    kncon = @"select c.* from cstminfo c , data d  where  c.cstmid>0 and c.heisen=0  and  " + cstmrange4d + " and d.lastflag=1  and c.cstmid=d.cstmid  and c.koza=0 and d.差引残>0  and d.nyukin_plan > 0  order by c.kensinjun, c.cstmid";
                }
            }
            DbFunc.createAdapter(kncon);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);

            // Keys must be unique: a repeated cstmid in yobi makes Add throw.
            Dictionary<string, string> yobi = new Dictionary<string, string>();
            DbFunc.cmd.CommandText = "select cstmid,siyo from yobi where " + cstmrange;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                yobi.Add(DbFunc.reader[0].ToString(), DbFunc.reader[1].ToString());
            }
            DbFunc.reader.Close();

            // Keys are the boxed cstmid values from the reader and are later looked up with the
            // cstminfo row's cstmid, so both columns must have the same type to match. A later row
            // for the same customer overwrites an earlier one.
            Hashtable oth1 = new Hashtable();
            Hashtable oth2 = new Hashtable();
            Hashtable oth3 = new Hashtable();
            Hashtable oth4 = new Hashtable();
            DbFunc.cmd.CommandText = "select * from other1 where  cstmid>0 and  " + cstmrange + " and odate>=" + DbFunc.dbdate(othYM1) + " and odate<" + DbFunc.dbdate(othYM2) + " order by cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                oth1[DbFunc.reader["cstmid"]] = DbFunc.reader["oth1"];
            }
            DbFunc.reader.Close();
            DbFunc.cmd.CommandText = "select * from other2 where  cstmid>0 and " + cstmrange + " and odate>=" + DbFunc.dbdate(othYM1) + " and odate<" + DbFunc.dbdate(othYM2) + " order by cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                oth2[DbFunc.reader["cstmid"]] = DbFunc.reader["oth2"];
            }
            DbFunc.reader.Close();
            DbFunc.cmd.CommandText = "select * from other3 where  cstmid>0 and " + cstmrange + " and odate>=" + DbFunc.dbdate(othYM1) + " and odate<" + DbFunc.dbdate(othYM2) + " order by cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                oth3[DbFunc.reader["cstmid"]] = DbFunc.reader["oth3"];
            }
            DbFunc.reader.Close();
            DbFunc.cmd.CommandText = "select * from other4 where  cstmid>0 and " + cstmrange + " and odate>=" + DbFunc.dbdate(othYM1) + " and odate<" + DbFunc.dbdate(othYM2) + " order by cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                oth4[DbFunc.reader["cstmid"]] = DbFunc.reader["oth4"];
            }
            DbFunc.reader.Close();

            try
            {
                //GM-0015  鉛筆マークも残し、＋と文字を両方つける対応 9-xを9-xにする
                // 複数の件数があれば 複数で送る GM-0010、GM-0011 var 1.2.8.5 6 検針と集金
                // NotePad++ の場合 UTF8 Bom なしにする必要
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                tmpFile = zDrive + handyDataDir + "cstmlist.utf";
                sw = new StreamWriter(tmpFile, false, enc_utf8);
                tmpFile = zDrive + handyDataDir + "pos.utf";
                sw1 = new StreamWriter(tmpFile, false, enc_utf8);
                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    //other1
                    string o1 = "0", o2 = "0", o3 = "0", o4 = "0";
                    // Each of the four values defaults to "0", is replaced by the matching
                    // other-table value in the window, and then by ofix when that is not "0". oth1
                    // = 300 with ofix1 = 0 gives "300"; with ofix1 = 500 it gives "500".
                    if (oth1[dtbl.Rows[i]["cstmid"]] != null)
                    {
                        o1 = oth1[dtbl.Rows[i]["cstmid"]].ToString();
                    }
                    if (oth2[dtbl.Rows[i]["cstmid"]] != null)
                    {
                        o2 = oth2[dtbl.Rows[i]["cstmid"]].ToString();
                    }
                    if (oth3[dtbl.Rows[i]["cstmid"]] != null)
                    {
                        o3 = oth3[dtbl.Rows[i]["cstmid"]].ToString();
                    }
                    if (oth4[dtbl.Rows[i]["cstmid"]] != null)
                    {
                        o4 = oth4[dtbl.Rows[i]["cstmid"]].ToString();
                    }
                    if (dtbl.Rows[i]["ofix1"].ToString() != "0")
                    {
                        o1 = dtbl.Rows[i]["ofix1"].ToString();
                    }
                    if (dtbl.Rows[i]["ofix2"].ToString() != "0")
                    {
                        o2 = dtbl.Rows[i]["ofix2"].ToString();
                    }
                    if (dtbl.Rows[i]["ofix3"].ToString() != "0")
                    {
                        o3 = dtbl.Rows[i]["ofix3"].ToString();
                    }
                    if (dtbl.Rows[i]["ofix4"].ToString() != "0")
                    {
                        o4 = dtbl.Rows[i]["ofix4"].ToString();
                    }
                    sw.Write(fmt, dtbl.Rows[i]["cstmid"]);
                    // Field order is id, koza, rank, o1, no_zan, o2, o3, o4, each_prn_point;
                    // no_zan sits between o1 and o2.
                    sw.WriteLine(",{0},{1},{2},{3},{4},{5},{6},{7}", dtbl.Rows[i]["koza"], dtbl.Rows[i]["rank"], o1, dtbl.Rows[i]["no_zan"], o2, o3, o4, dtbl.Rows[i]["each_prn_point"]);  // 配列 8,9,10 予約分   0b9以下に設定
                                                                                                                                                                                                   // posCodeを作成
                    if (dtbl.Rows[i]["posCode"].ToString() != "")
                    {
                        sw1.Write(fmt, dtbl.Rows[i]["cstmid"]);
                        sw1.WriteLine(",{0}", dtbl.Rows[i]["posCode"]);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (sw1 != null)
                {
                    sw1.Close();
                }
            }
            try
            {
                //cstmname
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                tmpFile = zDrive + handyDataDir + "cstmname.utf";
                sw = new StreamWriter(tmpFile, false, enc_utf8);
                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    sw.Write(fmt, dtbl.Rows[i]["cstmid"]);
                    // Commas in names become "、" so that the comma-separated line keeps two
                    // fields.
                    sw.Write("," + dtbl.Rows[i]["name"].ToString().Replace(',', '、'));
                    sw.WriteLine("");
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            sw = null;
            try
            {
                //mode
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                tmpFile = zDrive + handyDataDir + "mode.utf";
                sw = new StreamWriter(tmpFile, false, enc_utf8);

                // mode.utf holds only the mode string.
                sw.WriteLine("{0}", kensin_syukin);
            }

            catch (Exception)
            {

            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            try
            {
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                tmpFile = zDrive + handyDataDir + "num_name.utf";
                sw = new StreamWriter(tmpFile, false, enc_utf8);
                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    string furi = "　";
                    // The "振" marker shows for customers with a non-zero koza, otherwise a
                    // full-width space. With the checkbox on, the short name name2 replaces name
                    // when it is present.
                    if (dtbl.Rows[i]["koza"].ToString() != "0")
                    {
                        furi = "振";
                    }
                    sw.Write(fmt, dtbl.Rows[i]["cstmid"]);
                    // 入力文字数を 17(strLength) にしました・・・2017－7－4
                    // （のわりに short で処理していた)
                    // 　　　　　ハンディ側は　　チェック 最大長を　13に

                    if (checkBox1.Checked == true)
                    {

                        if (dtbl.Rows[i]["name2"].ToString() == "")
                        {
                            sw.WriteLine(":{0} {1}", furi, dtbl.Rows[i]["name"].ToString().Replace(',', '、'));
                        }
                        else
                        {
                            sw.WriteLine(":{0} {1}", furi, dtbl.Rows[i]["name2"].ToString().Replace(',', '、'));
                        }

                    }
                    else
                    {
                        sw.WriteLine(":{0} {1}", furi, dtbl.Rows[i]["name"].ToString().Replace(',', '、'));
                    }
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            sw = null;
            try
            {
                //その他項目
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                tmpFile = zDrive + handyDataDir + "otherItem.utf";
                sw = new StreamWriter(tmpFile, false, enc_utf8);
                i = 0;
                while (i < dtbl.Rows.Count)
                {
                    // 20201105 ハンディ側でも文字を下詰めにしてみます・・・
                    if (dtbl.Rows[i]["otherItem"].ToString().Trim() == "")
                    {
                        i++;
                        continue;
                    }
                    else
                    {
                        //下詰めの場合 "　" も "鉛筆 気を付けて／　鉛筆" とfull語尾の ＋（plus）はあり
                        string wcom = (dtbl.Rows[i]["otherItem"].ToString());
                        // full Space にする 21101
                        wcom = wcom.Replace(' ', '　');
                        if (wcom.Length < 11)
                        {
                            int tnm = wcom.Length;  //11 以下の数　結果　上詰めになります
                                                    //末尾にくっつける
                            for (int k = 0; k < 11 - tnm; k++) wcom = wcom + "　";
                        }
                        // ハンディ側に！msg あるメッセージを入れると、
                        // 赤色警告マークがつきます。
                        sw.Write(fmt, dtbl.Rows[i]["cstmid"]);
                        sw.WriteLine("," + wcom);
                        i++;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            //region oitems.sql
            sw = null;
            // oitems.sql is a script that first empties oitems and then inserts one row per
            // customer.
            kncon = "select * from otheritem where cstmid>0 and  " + cstmrange + " order by cstmid";
            DbFunc.createAdapter(kncon);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);

            try
            {
                //GM-0015  鉛筆マークも残し、＋と文字を両方つける対応 9-xを9-xにする
                // 複数の件数があれば 複数で送る GM-0010、GM-0011 var 1.2.8.5 6 検針と集金
                // NotePad++ の場合 UTF8 Bom なしにする必要
                UTF8Encoding enc_utf8 = new UTF8Encoding(false);
                tmpFile = zDrive + handyDataDir + "oitems.sql";
                sw = new StreamWriter(tmpFile, false, enc_utf8);
                sw.WriteLine("delete from oitems");
                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Columns 1–4 are tested by position, while the values come from
                    // oitem1..oitem4 by name. Each value goes through MySub.adjustString4and with
                    // the same limit.
                    if ((dtbl.Rows[i][1].ToString() != "") || (dtbl.Rows[i][2].ToString() != "") || (dtbl.Rows[i][3].ToString() != "") || (dtbl.Rows[i][4].ToString() != ""))

                    {
                        // 14 文字までになったら、切る
                        // 1文字は 2byteChar

                        sw.WriteLine(string.Format("insert into oitems values({0},'{1}','{2}','{3}','{4}')", dtbl.Rows[i]["cstmid"], MySub.adjustString4and(dtbl.Rows[i]["oitem1"].ToString(), 22), MySub.adjustString4and(dtbl.Rows[i]["oitem2"].ToString(), 22), MySub.adjustString4and(dtbl.Rows[i]["oitem3"].ToString(), 22), MySub.adjustString4and(dtbl.Rows[i]["oitem4"].ToString(), 22)));

                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            //endregion
            sw = null;
            // region dataN.txt //////////////////////////////////////////////////////--
            if (kensin_syukin == "kensin")
            {
                // Data rows are the latest rows (lastflag = 1) of in-range customers, filtered the
                // same way as the customer list for each mode.
                kncon =
@"
select d.* 
from data as d, cstminfo as c
where d.lastflag=1 
and d.cstmid > 0  
and c.cstmid=d.cstmid
and c.autoKensin=0 
and c.heisen=0 
and " + cstmrange4d + " order by d.cstmid;";
            }
            if (kensin_syukin == "syukin")
            {
                kncon = "select d.* from data d , cstminfo c  where d.lastflag=1  and d.cstmid > 0  and  " + cstmrange4d + syu4c + " and d.集金額=0  and d.nyukin_plan>0  and c.cstmid=d.cstmid  and c.koza=0  order by d.cstmid;";
                if (File.Exists(ConfOpt.workdir + @"\set\tkngs.txt"))
                {
                    kncon = "select d.* from data d , cstminfo c  where d.lastflag=1  and d.cstmid > 0  and  " + cstmrange4d + syu4c + " and d.差引残>0  and c.cstmid=d.cstmid  and c.koza=0  order by d.cstmid;";
                }
            }
            DbFunc.createAdapter(kncon);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            progressBar1.Minimum = 0;
            // The bar advances once per data row below.
            progressBar1.Maximum = dtbl.Rows.Count;
            progressBar1.Value = 0;
            string skj = "";

            //result:cstmid,kensinbi,sisinkirinuki,sisinkirisaki,lastsisin,comment,1
            //    0         1             2            3            4        5    6 

            i = 0;
            while (i < dtbl.Rows.Count)
            {
                // The 43 fields are joined with commas into one line. Unlike the UTF-8 list files,
                // that line goes to a Shift_JIS file named by fmt(cstmid), so each customer has
                // its own file.
                string[] d = new string[43];

                // The first ten characters of the reading date, with "/" replaced by ".".
                d[0] = dtbl.Rows[i]["検針日"].ToString().Substring(0, 10).Replace('/', '.');
                d[1] = string.Format("{0:F1}", dtbl.Rows[i]["指針"]);
                d[2] = dtbl.Rows[i]["消費量"].ToString();
                d[3] = "";
                d[4] = dtbl.Rows[i]["料金"].ToString();
                d[5] = "";
                d[6] = "";
                d[7] = "";
                skj = "";
                //20210810  pr 2項目備考化のため名称を読み替え　8
                //前年同月の消費量　ハンディ側で読み替え
                yobi.TryGetValue(dtbl.Rows[i]["cstmid"].ToString(), out skj);
                if (skj == null)
                {
                    d[8] = "";
                }
                else
                {
                    // The yobi value goes into a comma-joined line, so its commas are turned into
                    // "/".
                    d[8] = skj.Replace(",", "/");  // 20211006 CSV にしているので、カンマなし
                }
                d[9] = "";  //calendar
                d[10] = "";  //calendar
                d[11] = string.Format("{0:F1}", dtbl.Rows[i]["切指針"]);
                d[12] = "";  //cutmemo
                d[13] = dtbl.Rows[i]["前月残"].ToString();
                d[14] = dtbl.Rows[i]["前検針日"].ToString();
                d[15] = dtbl.Rows[i]["期間"].ToString();
                d[16] = string.Format("{0:F1}", dtbl.Rows[i]["前指針"]);
                if (dtbl.Rows[i]["集金日"].ToString() != "")
                {
                    // Characters 5–9 of the collection date, the month and day of a yyyy/MM/dd
                    // value.
                    d[17] = dtbl.Rows[i]["集金日"].ToString().Substring(5, 5);
                }
                else
                {
                    d[17] = "";
                }
                d[18] = dtbl.Rows[i]["集金額"].ToString();
                if (dtbl.Rows[i]["振替日"].ToString() != "")
                {
                    d[19] = dtbl.Rows[i]["振替日"].ToString().Substring(5, 5);
                }
                else
                {
                    d[19] = "";
                }
                d[20] = dtbl.Rows[i]["振替額"].ToString();
                d[21] = dtbl.Rows[i]["差引残"].ToString();
                // 集計用に繰越金を0にする
                if (File.Exists(ConfOpt.workdir + @"\set\tkngs.txt") && d[13] != "0")
                {
                    int now = 0, now2 = 0, now3 = 0;
                    int.TryParse(d[13], out now);
                    int.TryParse(d[18], out now2);
                    int.TryParse(d[20], out now3);
                    d[13] = string.Format("{0}", now - now2 - now3);
                    d[18] = "0";
                    d[20] = "0";
                }
                // Fields 22–24 carry the issued-and-done flags only in "syukin" mode.
                if (kensin_syukin == "kensin")
                {
                    d[22] = "";
                    d[23] = "";
                    d[24] = "";
                }
                else
                {
                    d[22] = dtbl.Rows[i]["請求発行済"].ToString();
                    d[23] = dtbl.Rows[i]["領収発行済"].ToString();
                    d[24] = dtbl.Rows[i]["検針済"].ToString();
                }
                // "koushinbi","oldsisinkirisaki","sisinkirisaki","ryokin","cutralmem","chng"
                d[25] = "0";//pageNo
                            //以下新規追加 var 1.3.7.5 
                if (dtbl.Rows[i]["交換日"].ToString() != "")
                {
                    // The first ten characters of the exchange date, or empty when it is NULL.
                    d[26] = dtbl.Rows[i]["交換日"].ToString().Substring(0, 10);
                }
                else
                {
                    d[26] = "";
                }
                if (dtbl.Rows[i]["前検針日4chng"].ToString() != "")
                {
                    d[27] = dtbl.Rows[i]["前検針日4chng"].ToString().Substring(0, 10);
                }
                else
                {
                    d[27] = "";
                }
                d[28] = string.Format("{0:F1}", dtbl.Rows[i]["旧前指針"]);
                d[29] = string.Format("{0:F1}", dtbl.Rows[i]["旧指針"]);
                d[30] = string.Format("{0:F1}", dtbl.Rows[i]["新指針"]);
                d[31] = string.Format("{0:F1}", dtbl.Rows[i]["旧消費量"]);
                d[32] = dtbl.Rows[i]["chng"].ToString();
                d[33] = dtbl.Rows[i]["振替済日"].ToString();
                d[34] = dtbl.Rows[i]["振替済額"].ToString();
                d[35] = "";
                d[36] = dtbl.Rows[i]["oth1"].ToString();
                d[37] = dtbl.Rows[i]["oth2"].ToString();
                d[38] = dtbl.Rows[i]["oth3"].ToString();
                d[39] = dtbl.Rows[i]["oth4"].ToString();
                d[40] = dtbl.Rows[i]["point"].ToString();
                d[41] = dtbl.Rows[i]["addPt"].ToString();
                //10000kPt 以上して、CSV 文字数調整
                //list print 時、kgをcsvに到せず
                d[42] = dtbl.Rows[i]["point"].ToString();
                sw = null;
                string fileName = string.Format(fmt, dtbl.Rows[i]["cstmid"]);
                try
                {
                    //ファイルの絶対パスを指定して、StreamWriterを作成
                    string fn = zDrive + handyDataDir + fileName;
                    // The file is overwritten, so a rerun replaces each customer's earlier data.
                    sw = new StreamWriter(fn, false, Encoding.GetEncoding("Shift_JIS"));

                    sw.WriteLine(string.Join(",", d));
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }

                i++;
                // The value ends equal to Maximum, and btnToHandy_Click resets it to 0 afterwards.
                progressBar1.Value = i;
            }

            // endregion dataN.txt
            return dtbl.Rows.Count;
        }
    }
}
