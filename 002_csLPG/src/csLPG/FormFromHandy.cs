/*
 * Imports handheld meter readings and collections into the database one customer file at a time,
 * and imports inspection files too. btnExec_Click walks the incoming folders, or the keep folder
 * in rescue mode, and hands each file to readData or readTenken. A file is moved to the keep
 * folder only when its reader returns true, so a rejected file stays in place for the next run.
 * readData closes the current data row with a new reading row, records a collection on the current
 * row, or both. All database work goes through the shared DbFunc.cmd, so each reader is closed
 * before the next command, and cntOk and cntNg count results from both readers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace csLPG
{
    // ハンディからの検針結果・集金結果の一括取込 ("kensin" / "syukin" / "rescue")
    // ハンディが dataFromHandy\data に返したファイル (名前は顧客番号、中身は FormToHandyData が書いた 1 行 43 項目) と
    // dataFromHandy\tenken の点検ファイル (1 行 = 顧客番号,点検日,t0..t9) を読んで保存する。
    // 取り込んだファイルは handyDataTmp に残し、レスキューモードはそこから同じ取込をやり直す。
    public class FormFromHandy : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnExec;
        private Button btnBT;
        private Label label1;
        private Label label2;
        private ListBox listBox1;

        /// <summary>
        /// Set once by the constructor. "syukin" and "rescue" are tested explicitly, and readData
        /// skips collections only for the exact value "kensin".
        /// </summary>
        private string mode;
        /// <summary>
        /// These paths are built from ConfOpt.workdir when the form is created. keepDir holds a
        /// copy of every imported file and is the only source in rescue mode.
        /// </summary>
        private string dataDir = ConfOpt.workdir + "\\dataFromHandy\\data";
        private string tenkenDir = ConfOpt.workdir + "\\dataFromHandy\\tenken";
        private string keepDir = ConfOpt.workdir + "\\handyDataTmp";
        /// <summary>
        /// Both counters are reset on each 取込 click. In rescue mode one file can add both a reading
        /// and a collection, so it can count twice.
        /// </summary>
        private int cntOk, cntNg;

        public FormFromHandy(string mode)
        {
            InitializeComponent();
            this.mode = mode;
        }

        private void FormFromHandy_Load(object sender, EventArgs e)
        {
            // Any mode other than syukin and rescue gets the reading caption.
            if (mode == "syukin")
            {
                label1.Text = "ハンディの集金結果を取り込みます";
            }
            else if (mode == "rescue")
            {
                this.Text = "レスキューモード";
                // Bluetooth receive is hidden because rescue reads only files that were already
                // kept.
                btnBT.Visible = false;
                label1.Text = "前回取り込んだハンディのデータから、もう一度取り込みます";
            }
            else
            {
                label1.Text = "ハンディの検針結果を取り込みます";
            }
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            // The list and counters are cleared so they describe only this run.
            listBox1.Items.Clear();
            cntOk = 0;
            cntNg = 0;
            // The folder is created first because both the copy in normal mode and GetFiles in
            // rescue mode need it to exist.
            Directory.CreateDirectory(keepDir);
            if (mode == "rescue")
            {
                // Rescue re-reads kept files and never deletes them, so it can be repeated. The
                // return values are ignored here.
                foreach (string f in Directory.GetFiles(keepDir))
                {
                    string fname = Path.GetFileName(f);
                    // Inspection files get the tnkn prefix when copied, which keeps them apart
                    // from customer-number files in the same folder.
                    if (fname.StartsWith("tnkn"))
                    {
                        readTenken(f);
                    }
                    else
                    {
                        readData(f);
                    }
                }
            }
            else
            {
                if (Directory.Exists(dataDir))
                {
                    foreach (string f in Directory.GetFiles(dataDir))
                    {
                        // A false return leaves the file in dataDir to be retried next time, and
                        // file names that are not customer numbers also return false.
                        if (readData(f))
                        {
                            // Overwrite is allowed because the same customer's file arrives again
                            // each round and replaces the earlier copy.
                            File.Copy(f, Path.Combine(keepDir, Path.GetFileName(f)), true);
                            File.Delete(f);
                        }
                    }
                }
                if (Directory.Exists(tenkenDir))
                {
                    foreach (string f in Directory.GetFiles(tenkenDir))
                    {
                        if (readTenken(f))
                        {
                            File.Copy(f, Path.Combine(keepDir, "tnkn" + Path.GetFileName(f)), true);
                            File.Delete(f);
                        }
                    }
                }
            }
            label2.Text = string.Format("取込 {0} 件、エラー {1} 件", cntOk, cntNg);
        }

        // 顧客が登録されているか
        private bool cstmExists(int cstm)
        {
            // ExecuteScalar returns the count, which is parsed from text, so any count above zero
            // means the customer is registered.
            DbFunc.cmd.CommandText = "select count(*) from cstminfo where cstmid=" + cstm;
            return int.Parse(DbFunc.cmd.ExecuteScalar().ToString()) > 0;
        }

        // 検針・集金のファイル 1 つ。保存したか、保存済みなら true
        private bool readData(string f)
        {
            // The return value tells btnExec_Click whether the file may be moved. It is true when
            // the data was saved or held nothing new, and false on any rejection.
            string fname = Path.GetFileName(f);
            int cstm;
            if (!int.TryParse(fname, out cstm))
            {
                return false;   // 顧客のファイルではない (cstmlist.utf など)
            }
            if (!cstmExists(cstm))
            {
                listBox1.Items.Add(string.Format("{0} : 顧客番号 {1} は登録されていません", fname, cstm));
                cntNg++;
                return false;
            }
            // The whole file is one comma-separated line. In d[0], each "." becomes "/" before the
            // date is parsed.
            string[] d = File.ReadAllText(f, Encoding.Default).Trim().Split(',');
            DateTime kd;
            if (d.Length < 43 || !DateTime.TryParse(d[0].Replace('.', '/'), out kd))
            {
                listBox1.Items.Add(string.Format("{0} : データの形式が違います", fname));
                cntNg++;
                return false;
            }
            // Only the row with lastflag=1 is the current row, and its values are the baseline for
            // the new reading.
            DbFunc.cmd.CommandText = "select * from data where lastflag=1 and cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            if (!DbFunc.reader.Read())
            {
                DbFunc.reader.Close();
                listBox1.Items.Add(string.Format("{0} : 前回の検針データがありません", fname));
                cntNg++;
                return false;
            }
            // These values are copied into locals because the reader is closed before any insert
            // or update.
            DateTime pkd = (DateTime)DbFunc.reader["検針日"];
            double pmeter = Convert.ToDouble(DbFunc.reader["指針"]);
            int zan = Convert.ToInt32(DbFunc.reader["差引残"]);
            int prePt = Convert.ToInt32(DbFunc.reader["point"]);
            int syukin = Convert.ToInt32(DbFunc.reader["集金額"]);
            // 前回の振替が新しい行の振替済になる (FormKensin の保存と同じ)
            int trnsSumiGaku = Convert.ToInt32(DbFunc.reader["振替額"]);
            // When a transfer amount exists and the stored text is long enough, this takes the
            // five characters after the year part of the transfer date.
            string trnsSumiDate = trnsSumiGaku > 0 && DbFunc.reader["振替日"].ToString().Length > 10 ? DbFunc.reader["振替日"].ToString().Substring(5, 5) : "";
            // メータ交換の後の最初の検針は、交換の値を新しい行にも (FormKensin の保存と同じ)
            string mchngSql = DbFunc.reader["chng"].ToString() != "chng" ? "" : string.Format(
                "update data set 交換日={0}, 前検針日4chng={1}, 旧前指針={2},旧指針={3},新指針={4},旧消費量={5} where lastflag=1 AND cstmid={6}",
                DbFunc.dbdate(DbFunc.reader["交換日"].ToString().Substring(0, 10)), DbFunc.dbdate(DbFunc.reader["前検針日4chng"].ToString().Substring(0, 10)),
                DbFunc.reader["旧前指針"], DbFunc.reader["旧指針"], DbFunc.reader["新指針"], DbFunc.reader["旧消費量"], cstm);
            // The reader must be closed before another command runs on the shared DbFunc.cmd.
            DbFunc.reader.Close();

            // A reading counts only when it is later than the current row's date. Re-reading the
            // same file therefore adds no second row and falls through to the collection part.
            if (kd.Date > pkd.Date && mode != "syukin")
            {
                // 検針結果 (FormKensin の保存と同じ)
                string kdate = kd.ToShortDateString();
                double meter = MySub.ToHalfAdjust(d[1], 1);
                double syohi = MySub.ToHalfAdjust(d[2], 1);
                int ryokin, oth1, oth2, oth3, oth4, addPt, totalPt;
                // int.TryParse leaves 0 for a blank or bad field, so a missing charge or extra
                // item adds nothing to the balance.
                int.TryParse(d[4], out ryokin);
                double rometer = MySub.ToHalfAdjust(d[11], 1);
                int.TryParse(d[36], out oth1);
                int.TryParse(d[37], out oth2);
                int.TryParse(d[38], out oth3);
                int.TryParse(d[39], out oth4);
                int.TryParse(d[40], out totalPt);
                int.TryParse(d[41], out addPt);
                int days = MySub.date_diff(kdate, pkd.ToShortDateString());
                double avgNow = syohi / days;
                MySub.cstminfo ci = MySub.get_cstm_info(cstm.ToString());
                double avg = avgNow;
                if (ci.bomb == 1 && avg < ci.avg_avg)
                    avg = ci.avg_avg;   // bomb 1 の顧客は一日平均の平均より少なく見込まない
                // This guards the division below, because a zero average would break the
                // predicted-date calculation.
                if (avg == 0)
                    avg = 0.01;
                // The predicted date is kdate plus the days until the cut-off reading. With
                // rometer 50.0, meter 30.0 and avg 2.0 it is 10 days later, and the int cast drops
                // any fraction.
                string plandate = MySub.date_calc(kdate, (int)((rometer - meter) / avg));
                // The new balance is the old balance plus this period's charge and the four extra
                // items, for example 1000 + 3000 + 0 = 4000.
                int zan2 = zan + ryokin + oth1 + oth2 + oth3 + oth4;
                int nyukinPlan = ci.nyukinNextMonth == 1 ? zan : zan2;   // 入金予定 1 は前月残のみ
                try
                {
                    // Closing the old row, inserting the new one and copying meter-change values
                    // share one transaction, so a failure leaves the old row current.
                    DbFunc.sTrans = DbFunc.cn.BeginTransaction();
                    DbFunc.cmd.Transaction = DbFunc.sTrans;
                    // The old row is closed first so that the inserted row becomes the only one
                    // with lastflag=1.
                    DbFunc.cmd.CommandText = "update data set nyukin_plan=0 ,lastflag=0 where lastflag=1 and cstmid=" + cstm;
                    DbFunc.cmd.ExecuteNonQuery();
                    DbFunc.cmd.CommandText = string.Format(@"INSERT INTO data (cstmid,検針日,予想日,前検針日
					,指針,消費量,平均,料金,切指針
					,前月残,期間,前指針,差引残,nyukin_plan
					,oth1,oth2,oth3,oth4,prePt,addPt,point,chng,振替済日,振替済額,lastflag)
					VALUES({0},{1},{2},'{3}',{4},{5},{6},{7},{8},{9},{10},
					{11},{12},{13},{14},{15},{16},{17},{18},{19},{20},'','{21}',{22},1)",
                        cstm, DbFunc.dbdate(kdate), DbFunc.dbdate(plandate), pkd.ToShortDateString().Substring(5, 5), meter, syohi, MySub.ToHalfAdjust(avgNow, 3), ryokin,
                        rometer, zan, days, pmeter, zan2, nyukinPlan, oth1, oth2, oth3, oth4, prePt, addPt, totalPt, trnsSumiDate, trnsSumiGaku);
                    DbFunc.cmd.ExecuteNonQuery();
                    // This runs after the insert because its "where lastflag=1" must match the new
                    // row, not the one just closed.
                    if (mchngSql != "")
                    {
                        DbFunc.cmd.CommandText = mchngSql;
                        DbFunc.cmd.ExecuteNonQuery();
                    }
                    DbFunc.sTrans.Commit();
                }
                catch (Exception ex)
                {
                    DbFunc.sTrans.Rollback();
                    listBox1.Items.Add(string.Format("{0} : 保存できませんでした {1}", fname, ex.Message));
                    cntNg++;
                    // Returning false keeps the file in dataDir for a retry.
                    return false;
                }
                listBox1.Items.Add(string.Format("{0} : 検針 {1} 指針 {2:F1}", fname, kdate, meter));
                cntOk++;
                // On the second call, the new row is already current, so the date check fails and
                // only the collection part runs.
                return mode != "rescue" || readData(f);   // レスキューは同じファイルの集金も続けて戻す
            }

            // 集金結果 (集金日は 月/日、年は検針日から)
            int nyukin;
            // d[18] is the collected amount and d[17] is a month/day text that must be exactly
            // five characters long.
            int.TryParse(d[18], out nyukin);
            // These cases return true so the file is still moved. Comparing with the current row's
            // 集金額 keeps an unchanged collection from being recorded twice.
            if (mode == "kensin" || nyukin <= 0 || nyukin == syukin || d[17].Length != 5)
            {
                return true;   // 新しい結果はない (取込済み)
            }
            // ハンディに送った前の行の集金がそのまま返ってきたもの (検針のファイル) も新しい結果ではない
            DbFunc.cmd.CommandText = "select 集金日,集金額 from data where cstmid=" + cstm + " and 検針日<" + DbFunc.dbdate(kd.ToShortDateString()) + " order by 検針日 desc";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // The check matches both the amount and the five month/day characters of the newest
            // row dated before this reading.
            bool sent = DbFunc.reader.Read() && Convert.ToInt32(DbFunc.reader["集金額"]) == nyukin && DbFunc.reader["集金日"].ToString().Length > 10 && DbFunc.reader["集金日"].ToString().Substring(5, 5) == d[17];
            DbFunc.reader.Close();
            if (sent)
            {
                return true;
            }
            DateTime sd;
            // The year comes from the reading date because the file holds only month and day.
            if (!DateTime.TryParse(kd.Year + "/" + d[17], out sd))
            {
                listBox1.Items.Add(string.Format("{0} : 集金日が違います", fname));
                cntNg++;
                return false;
            }
            // A collection day earlier than the reading belongs to the next year. For a December
            // reading and a January collection, the parsed January date moves forward one year.
            if (sd < kd.Date)
            {
                sd = sd.AddYears(1);
            }
            // The balance and the planned payment both become the current balance minus the
            // amount. For example, 4000 owed and 3000 collected gives 1000 for both. In rescue
            // mode the current balance is the one on the row just inserted.
            DbFunc.cmd.CommandText = "update data set 集金日=" + DbFunc.dbdate(sd.ToShortDateString()) + ",集金額=" + nyukin + ",差引残=" + (zan - nyukin) + ",nyukin_plan=" + (zan - nyukin) + " where lastflag=1 AND cstmid=" + cstm;
            DbFunc.cmd.ExecuteNonQuery();
            listBox1.Items.Add(string.Format("{0} : 集金 {1} {2} 円", fname, sd.ToShortDateString(), nyukin));
            cntOk++;
            return true;
        }

        // 点検のファイル 1 つ (FormKensin の点検の保存と同じ)
        private bool readTenken(string f)
        {
            // rett becomes false only for an unknown customer. Malformed lines are skipped without
            // counting and do not stop the file from being moved.
            bool rett = true;
            foreach (string line in File.ReadAllLines(f, Encoding.Default))
            {
                string[] t = line.Trim().Split(',');
                int cstm;
                DateTime td;
                // A valid line has at least 12 fields: the customer number, the date, then ten
                // integers. Any extra fields are ignored.
                if (t.Length < 12 || !int.TryParse(t[0], out cstm) || !DateTime.TryParse(t[1].Replace('.', '/'), out td) || !t.Skip(2).Take(10).All(v => int.TryParse(v, out _)))
                {
                    continue;
                }
                if (!cstmExists(cstm))
                {
                    listBox1.Items.Add(string.Format("{0} : 点検 顧客番号 {1} は登録されていません", Path.GetFileName(f), cstm));
                    cntNg++;
                    // One unknown customer keeps the whole file in tenkenDir, so the good lines in
                    // it are imported again on the next run.
                    rett = false;
                    continue;
                }
                string tdate = DbFunc.dbdate(td.ToShortDateString());
                // Deleting the same date first makes a re-import replace the row instead of
                // duplicating it. Then older rows lose lastflag, and the new row gets 1.
                DbFunc.cmd.CommandText = "delete from tenken where cstmid=" + cstm + " and tdate=" + tdate;
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = "update tenken set lastflag=0 where cstmid=" + cstm;
                DbFunc.cmd.ExecuteNonQuery();
                // The values are positional: customer, date, the ten values from fields 2 to 11,
                // then lastflag 1.
                DbFunc.cmd.CommandText = string.Format("insert into tenken values({0},{1},{2},1)", cstm, tdate, string.Join(",", t, 2, 10));
                DbFunc.cmd.ExecuteNonQuery();
                listBox1.Items.Add(string.Format("{0} : 点検 {1} {2}", Path.GetFileName(f), cstm, td.ToShortDateString()));
                cntOk++;
            }
            return rett;
        }

        // ハンディの結果を Bluetooth で dataFromHandy に受信する
        private void btnBT_Click(object sender, EventArgs e)
        {
            FormBT Bt = new FormBT("");
            Bt.Font = this.Font;
            // The dialog is modal, so importing cannot start until receiving ends. The dialog is
            // disposed right after it closes.
            Bt.ShowDialog();
            Bt.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// btnBT has TabIndex 0 and btnExec has 1, so focus moves to receiving first and importing
        /// second.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.btnExec = new Button();
            this.btnBT = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.listBox1 = new ListBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 33);
            this.btnClose.TabIndex = 70;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(500, 12);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(140, 33);
            this.btnExec.TabIndex = 1;
            this.btnExec.Text = "取込";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new EventHandler(this.btnExec_Click);
            // 
            // btnBT
            // 
            this.btnBT.Location = new System.Drawing.Point(300, 12);
            this.btnBT.Name = "btnBT";
            this.btnBT.Size = new System.Drawing.Size(180, 33);
            this.btnBT.TabIndex = 0;
            this.btnBT.Text = "ハンディから受信";
            this.btnBT.UseVisualStyleBackColor = true;
            this.btnBT.Click += new EventHandler(this.btnBT_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 65);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 95);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(20, 125);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(620, 260);
            this.listBox1.TabIndex = 4;
            // 
            // FormFromHandy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 400);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.btnBT);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormFromHandy";
            this.Text = "ハンディからの取込";
            this.Load += new EventHandler(this.FormFromHandy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
