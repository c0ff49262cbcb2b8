/*
 * Imports automatic meter readings from a Shift_JIS CSV with customer number, reading date and
 * meter value on each line. The constructor's mode chooses what a line does. Mode 1 only stamps
 * the delivery date and meter on the customer's latest data row. Mode 0 closes that row and
 * inserts a new one with consumption, charge, other amounts, balance, points and a forecast date.
 * readFile counts the lines saveLine accepts and lists each rejected line with its reason in
 * labelKekka. Each line is written on its own, so lines saved before a rejected one stay saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace csLPG
{
	/// <summary>
	/// 自動検針の検針結果の取込 (CSV: 顧客番号,検針日,指針)
	/// mode 0: 請求用 (data に検針行を追加)、1: 配送予測用 (最新行の配送日・配送指針だけ)
	/// </summary>
	public class FormAutoFromFile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelKekka;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button buttonRef;
		private System.Windows.Forms.Button buttonRead;
		private System.Windows.Forms.Button btnClose;
		private int mode;

		public FormAutoFromFile(int mode)
		{
			InitializeComponent();
			this.mode = mode;
			if (mode == 0)
				label1.Text = "検針結果の取込（請求用）";
			else
				label1.Text = "検針結果の取込（配送予測用）";
		}

		private void buttonRef_Click(object sender, EventArgs e)
		{
			OpenFileDialog d = new OpenFileDialog();
			d.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			if (d.ShowDialog() == DialogResult.OK)
				textBox1.Text = d.FileName;
			d.Dispose();
		}

		private void buttonRead_Click(object sender, EventArgs e)
		{
			if (!File.Exists(textBox1.Text))
			{
				MessageBox.Show("ファイルがありません");
				return;
			}
			readFile(textBox1.Text);
		}

		// 1行ずつ取り込み、結果を labelKekka に出す
		private void readFile(string fname)
		{
			int cnt = 0;
			string ng = "";
			// Reads the whole file at once. Blank lines are skipped and are not counted as errors.
			string[] lines = File.ReadAllLines(fname, System.Text.Encoding.GetEncoding("Shift_JIS"));
			foreach (string line in lines)
			{
				if (line.Trim() == "")
					continue;
				// Plain comma split with no quote handling; fields after the third are ignored.
				string s = saveLine(line.Split(','));
				if (s == "")
					cnt++;
				else
					ng += line + " : " + s + "\n";
			}
			labelKekka.Text = cnt + " 件取り込みました\n" + ng;
		}

		// 1行を保存する。よければ ""、だめなら理由
		private string saveLine(string[] a)
		{
			int cstm;
			DateTime kdate;
			double meter;
			if (a.Length < 3 || !int.TryParse(a[0].Trim(), out cstm) || !DateTime.TryParse(a[1].Trim(), out kdate) || !double.TryParse(a[2].Trim(), out meter))
				return "入力ミスです";
			// Returns no row for an unknown id or for a customer with autokensin 0 or less. The
			// rank it returns later selects the rate in CalcRate.calcRate.
			DbFunc.cmd.CommandText = "select rank from cstminfo where autokensin>0 and cstmid=" + cstm;
			object rank = DbFunc.cmd.ExecuteScalar();
			if (rank == null)
				return "自動検針の顧客ではありません";
			// Reads the customer's current latest row (lastflag=1), which every new reading is
			// measured against.
			DbFunc.cmd.CommandText = "select 検針日,指針,差引残,point,切指針,振替日,振替額 from data where lastflag=1 and cstmid=" + cstm;
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			if (!DbFunc.reader.Read())
			{
				DbFunc.reader.Close();
				return "前回の検針がありません";
			}
			DateTime pkdate = Convert.ToDateTime(DbFunc.reader[0]);
			double pmeter = Convert.ToDouble(DbFunc.reader[1]);
			int zan = Convert.ToInt32(DbFunc.reader[2]);
			int point = Convert.ToInt32(DbFunc.reader[3]);
			double rometer = Convert.ToDouble(DbFunc.reader[4]);
			// 前の行の振替は新しい行の振替済 (請求書の領収) に (検針後の整理と同じ)
			int trnsSumiGaku = Convert.ToInt32(DbFunc.reader[6]);
			// The previous transfer date is carried over only when its amount is above 0 and the
			// date is not null, and it is kept as MM/dd text.
			string trnsSumiDate = (trnsSumiGaku > 0 && DbFunc.reader[5] != DBNull.Value) ? Convert.ToDateTime(DbFunc.reader[5]).ToString("MM/dd") : "";
			DbFunc.reader.Close();
			// The reading date must be strictly later and the meter must not go down; an equal
			// meter (zero use) is accepted. This check applies in both modes.
			if (kdate <= pkdate || meter < pmeter)
				return "前回の検針より前です";

			if (mode == 1)
			{
				// Mode 1 leaves lastflag and every amount alone, so no new row is created.
				DbFunc.cmd.CommandText = "update data set 配送日=" + DbFunc.dbdate(kdate.ToShortDateString())
					+ " ,配送指針=" + string.Format("{0:F1}", meter)
					+ " where lastflag=1 and cstmid=" + cstm;
				DbFunc.cmd.ExecuteNonQuery();
				return "";
			}

			double syohi = MySub.ToHalfAdjust(meter - pmeter, 1);
			// days is the whole number of days between the previous reading and this one; it
			// divides syohi for the daily average.
			int days = (kdate - pkdate).Days;
			double avg = MySub.ToHalfAdjust(syohi / days, 3);
			int ryokin = CalcRate.calcRate(Convert.ToInt32(rank), syohi);
			// その他 1-4 は検針月の予定 (other1-4) か顧客の固定額、外税なら その他4 が消費税。翌月入金の顧客の入金予定は前月残だけ (検針後の整理と同じ)
			MySub.cstminfo ci = MySub.get_cstm_info(cstm.ToString());
			int[] ofix = { 0, ci.ofix1, ci.ofix2, ci.ofix3, ci.ofix4 };
			int[] oth = new int[5];
			// First day of the reading month. The other1-4 lookups take odate from this day up to,
			// but not including, the first of the next month.
			DateTime month = new DateTime(kdate.Year, kdate.Month, 1);
			for (int i = 1; i <= 4; i++)
			{
				DbFunc.cmd.CommandText = "select oth" + i + " from other" + i + " where cstmid=" + cstm + " and odate>=" + DbFunc.dbdate(month.ToShortDateString()) + " and odate<" + DbFunc.dbdate(month.AddMonths(1).ToShortDateString());
				object o = DbFunc.cmd.ExecuteScalar();
				// A nonzero fixed amount on the customer wins over a scheduled one; with neither,
				// the amount is 0.
				oth[i] = (ofix[i] != 0) ? ofix[i] : (o == null) ? 0 : Convert.ToInt32(o);
			}
			if (ConfOpt.sotoZei == 1)
				oth[4] = (int)((ryokin + oth[1] + oth[2] + oth[3]) * (ConfOpt.tax - 1));
			int zan2 = zan + ryokin + oth[1] + oth[2] + oth[3] + oth[4];
			// 今回のポイントは料金 (設定により料金とその他) から (検針後の整理と同じ)
			int addPt = ((ConfOpt.calc_point == 0) ? ryokin : ryokin + oth[1] + oth[2] + oth[3] + oth[4]) / ConfOpt.per_point;
			// 切指針は前の行のまま、予想日は切指針までの日数から (検針後の整理と同じ)
			double pavg = (ci.bomb == 1 && syohi / days < ci.avg_avg) ? ci.avg_avg : syohi / days;
			// Days until the cutoff meter is reached, truncated. For example, rometer 200, meter
			// 135.8 and pavg 0.5 give 128. A zero pavg is replaced by 0.01 so the division still
			// works.
			string plandate = MySub.date_calc(kdate.ToShortDateString(), (int)((rometer - meter) / ((pavg == 0) ? 0.01 : pavg)));
			// This must run before the insert, or the new row with lastflag=1 would be cleared
			// too; afterwards only the new row is the latest.
			DbFunc.cmd.CommandText = "update data set nyukin_plan=0 ,lastflag=0 where lastflag=1 and cstmid=" + cstm;
			DbFunc.cmd.ExecuteNonQuery();
			// Placeholders are not in column order ({17} 予想日, {18} 切指針, {21}/{22} addPt and
			// point). nyukin_plan holds only the previous balance for customers with
			// nyukinNextMonth 1, otherwise the new balance.
			DbFunc.cmd.CommandText = string.Format(@"INSERT INTO data (cstmid,検針日,予想日,前検針日
				,指針,消費量,平均,料金,切指針
				,前月残,期間,前指針,差引残,nyukin_plan
				,oth1,oth2,oth3,oth4,prePt,addPt,point,chng,振替済日,振替済額,lastflag)
				VALUES({0},{1},{17},'{2}',{3},{4},{5},{6},{18},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{21},{22},'','{19}',{20},1)",
				cstm, DbFunc.dbdate(kdate.ToShortDateString()), pkdate.ToString("MM/dd"), meter, syohi, avg, ryokin,
				zan, days, pmeter, zan2, (ci.nyukinNextMonth == 1) ? zan : zan2, oth[1], oth[2], oth[3], oth[4], point,
				DbFunc.dbdate(plandate), rometer, trnsSumiDate, trnsSumiGaku, addPt, point + addPt);
			DbFunc.cmd.ExecuteNonQuery();
			// 請求 (FormBill) は最後の点検の行 (tenken の lastflag=1) と組むので、点検の行がまだない顧客には検針日の行をおく
			DbFunc.cmd.CommandText = "select count(*) from tenken where lastflag=1 and cstmid=" + cstm;
			if (Convert.ToInt32(DbFunc.cmd.ExecuteScalar()) == 0)
			{
				DbFunc.cmd.CommandText = "insert into tenken (cstmid,tdate,lastflag) values(" + cstm + "," + DbFunc.dbdate(kdate.ToShortDateString()) + ",1)";
				DbFunc.cmd.ExecuteNonQuery();
			}
			return "";
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelKekka = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.buttonRef = new System.Windows.Forms.Button();
			this.buttonRead = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(3, 3);
			this.btnClose.Size = new System.Drawing.Size(75, 29);
			this.btnClose.Text = "閉じる";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(120, 9);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 52);
			this.label2.Text = "ファイル（顧客番号,検針日,指針）";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(20, 78);
			this.textBox1.Size = new System.Drawing.Size(450, 23);
			// 
			// buttonRef
			// 
			this.buttonRef.Location = new System.Drawing.Point(480, 75);
			this.buttonRef.Size = new System.Drawing.Size(80, 29);
			this.buttonRef.Text = "参照";
			this.buttonRef.Click += new System.EventHandler(this.buttonRef_Click);
			// 
			// buttonRead
			// 
			this.buttonRead.Location = new System.Drawing.Point(20, 115);
			this.buttonRead.Size = new System.Drawing.Size(120, 29);
			this.buttonRead.Text = "取　込";
			this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
			// 
			// labelKekka
			// 
			this.labelKekka.AutoSize = true;
			this.labelKekka.Location = new System.Drawing.Point(20, 160);
			this.labelKekka.Text = "";
			// 
			// FormAutoFromFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(580, 400);
			this.Controls.Add(this.labelKekka);
			this.Controls.Add(this.buttonRead);
			this.Controls.Add(this.buttonRef);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "FormAutoFromFile";
			this.Text = "自動検針 検針結果の取込";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
