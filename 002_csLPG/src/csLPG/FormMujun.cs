/*
 * Checks that each customer's 前月残 matches the 差引残 of their previous reading by 検針日, shows any
 * mismatches in the list box and writes them to log/mujun.txt under ConfOpt.workdir. The search
 * handler records each affected customer id in cstms and enables the correction button only when
 * it finds one. The correction handler reads those ids from cstms and rewrites the mismatched
 * rows, so a search must run first. Both handlers use the shared DbFunc command, reader and
 * adapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csLPG
{
    public class FormMujun : System.Windows.Forms.Form
    {
		/// <summary>
		/// Ids of customers found by the last search. There is one entry per mismatch, so an id can
		/// repeat. It is null until a search runs.
		/// </summary>
		private List<string> cstms;
		private IContainer components;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonJiko;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button buttonSyusei;

		//===================================================================
		public FormMujun()
        {
            InitializeComponent();
			// Correction reads cstms, so it stays disabled until a search finds a mismatch.
			this.buttonSyusei.Enabled = false;
		}
		//------------------------------------------------------------------
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		//------------------------------------------------------------------
		private void buttonJiko_Click(object sender, EventArgs e)
		{
			cstms = new List<string>();
			this.listBox1.Items.Clear();
			// データの矛盾修正の検索と出力を行う
			// "ログ/mujun.txt に書く"
			string dir;
			StreamWriter sw;
			string Stp1, File2;
			dir = ConfOpt.workdir + @"\log";
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			File2 = ( dir + Path.DirectorySeparatorChar + "mujun.txt");
			// Passing false overwrites the file on each search, and the file is written in
			// Shift_JIS.
			sw = new StreamWriter(File2, false, Encoding.GetEncoding("Shift_JIS"));
			// すべての顧客について調査する
			for (int i = 0; i < ConfOpt.numCstms.Length; i++)
			{
				// numCstms[i] is the label that is shown and written, while cstmNums[i] is the id
				// that is queried and recorded. Ordering by 検針日 makes each row's predecessor the
				// previous reading.
				DbFunc.cmd.CommandText = string.Format("select " +
				"検針日,前月残,差引残 from data where cstmid={0} order by 検針日",
				ConfOpt.cstmNums[i]);
				DbFunc.reader = DbFunc.cmd.ExecuteReader();
				int zan, prevZan;
				int prevDb = 0;
				int igai = 0;
				// TryParse leaves 0 for any field it cannot parse.
				while (DbFunc.reader.Read())
				{
					// 差引残出力
					int.TryParse(DbFunc.reader["差引残"].ToString(), out zan);
					// 前月残取得
					int.TryParse(DbFunc.reader["前月残"].ToString(), out prevZan);
					// The first row has no previous reading to compare against. For example, a
					// previous 差引残 of 5000 followed by a 前月残 of 4800 is reported as "4800 に対し
					// 5000".
					if (igai > 0)
					{
						// ２回目以降の処理
						if (prevDb != prevZan)
						{
							// 矛盾発見！
							Stp1 = ConfOpt.numCstms[i] + "のデータに矛盾";
							this.listBox1.Items.Add(Stp1);
							Stp1 = string.Format("　　{0} の 前月残  {1} に対し 前月の差引残 {2}",
							DbFunc.reader["検針日"].ToString().Substring(0, 10), prevZan, prevDb);
							this.listBox1.Items.Add(Stp1);
							sw.Write(ConfOpt.numCstms[i]);
							sw.WriteLine(Stp1);
							cstms.Add(ConfOpt.cstmNums[i]);
						}
					}
					// 前回差引残
					prevDb = zan;
					igai++;
				}
				// The reader must be closed before the next customer's ExecuteReader on the same
				// command.
				DbFunc.reader.Close();
			}
			if (cstms.Count == 0)
			{
				// The file is closed on both branches. When there are no mismatches, it is left
				// empty.
				sw.Close();
				Stp1 = "";
				this.listBox1.Items.Add(Stp1);
				Stp1 = "矛盾するデータはありませんでした。";
				this.listBox1.Items.Add(Stp1);
			}
			else
			{
				Stp1 = "";
				this.listBox1.Items.Add(Stp1);
				Stp1 = "データの矛盾検索の終了";
				this.listBox1.Items.Add(Stp1);
				Stp1 = "";
				this.listBox1.Items.Add(Stp1);
				Stp1 = "この内容は " + ConfOpt.workdir + "/log/mujun.txt " + "に書き出しています。";
				this.listBox1.Items.Add(Stp1);
				sw.Close();
				buttonSyusei.Enabled = true;
			}
		}
		//------------------------------------------------------------------
		private void buttonSyusei_Click(object sender, EventArgs e)
		{
			this.listBox1.Items.Clear();
			string Stp1;
			// 矛盾があった顧客ごとに修正を行う
			for (int i = 0; i < cstms.Count; i++)
			{
				Stp1 = string.Format("select * from data where cstmid={0} order by 検針日",
				cstms[i]);
				int zan, prevZan;
				int prevDb = 0;
				DbFunc.createAdapter(Stp1);
				DataTable dt = new DataTable();
				DbFunc.adpt.Fill(dt);
				for (int j = 0; j < dt.Rows.Count; j++)
				{
					int prevZan2 = 0;
					// prevZan2 ends up as 料金 + oth1..oth4 − 集金額 − 振替額, which is that reading's net
					// charge.
					int val1 = 0;
					// 料金取得
					int.TryParse(dt.Rows[j]["料金"].ToString(), out val1);
					prevZan2 += val1;
					// その他１取得
					int.TryParse(dt.Rows[j]["oth1"].ToString(), out val1);
					prevZan2 += val1;
					// その他２取得
					int.TryParse(dt.Rows[j]["oth2"].ToString(), out val1);
					prevZan2 += val1;
					// その他３取得
					int.TryParse(dt.Rows[j]["oth3"].ToString(), out val1);
					prevZan2 += val1;
					// その他４取得
					int.TryParse(dt.Rows[j]["oth4"].ToString(), out val1);
					prevZan2 += val1;
					// 集金額
					int.TryParse(dt.Rows[j]["集金額"].ToString(), out val1);
					prevZan2 -= val1;
					// 振替額
					int.TryParse(dt.Rows[j]["振替額"].ToString(), out val1);
					prevZan2 -= val1;
					// 差引残取得
					int.TryParse(dt.Rows[j]["差引残"].ToString(), out zan);
					// 前月残取得
					int.TryParse(dt.Rows[j]["前月残"].ToString(), out prevZan);
					if (j > 0)
					{
						// ２回目以降の処理
						if (prevDb != prevZan)
						{
							// On the newest row, 差引残 and nyukin_plan are rebuilt as the corrected
							// carry-over plus the net charge.
							if (j == (dt.Rows.Count - 1))
							{
								DbFunc.cmd.CommandText = string.Format("update data "
								+ " set 前月残={0},差引残={1},nyukin_plan={2} where cstmid={3} and 検針日={4}",
								prevDb, prevZan2 + prevDb, prevZan2 + prevDb, cstms[i],
								DbFunc.dbdate(dt.Rows[j]["検針日"].ToString()));
								DbFunc.cmd.ExecuteNonQuery();
							}
							else
							{
							// 矛盾発見！
							DbFunc.cmd.CommandText = string.Format("update data "
							+ " set 前月残={0},差引残={1} where cstmid={2} and 検針日={3}",
							prevDb, zan - prevZan + prevDb, cstms[i],
							DbFunc.dbdate(dt.Rows[j]["検針日"].ToString()));
							DbFunc.cmd.ExecuteNonQuery();
							}
						}
					}
					// 前回差引残
					prevDb = zan;
				}
			}
			Stp1 = "";
			this.listBox1.Items.Add(Stp1);
			// cstms is not cleared and the button stays enabled, so a new search refreshes the
			// list.
			Stp1 = "修正しました。再度検索してください。";
			this.listBox1.Items.Add(Stp1);
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
			buttonClose = new System.Windows.Forms.Button();
			buttonJiko = new System.Windows.Forms.Button();
			panel1 = new System.Windows.Forms.Panel();
			listBox1 = new System.Windows.Forms.ListBox();
			buttonSyusei = new System.Windows.Forms.Button();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// buttonClose
			// 
			buttonClose.Location = new System.Drawing.Point(12, 12);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new System.Drawing.Size(75, 32);
			buttonClose.TabIndex = 0;
			buttonClose.Text = "閉じる";
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += new System.EventHandler(buttonClose_Click);
			// 
			// buttonJiko
			// 
			buttonJiko.AutoSize = true;
			buttonJiko.Location = new System.Drawing.Point(488, 12);
			buttonJiko.Name = "buttonJiko";
			buttonJiko.Size = new System.Drawing.Size(86, 32);
			buttonJiko.TabIndex = 1;
			buttonJiko.Text = "検索実行";
			buttonJiko.UseVisualStyleBackColor = true;
			buttonJiko.Click += new System.EventHandler(buttonJiko_Click);
			// 
			// panel1
			// 
			panel1.Controls.Add(buttonSyusei);
			panel1.Controls.Add(buttonClose);
			panel1.Controls.Add(buttonJiko);
			panel1.Dock = System.Windows.Forms.DockStyle.Top;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(587, 58);
			panel1.TabIndex = 2;
			// 
			// listBox1
			// 
			listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			listBox1.FormattingEnabled = true;
			listBox1.ItemHeight = 16;
			listBox1.Location = new System.Drawing.Point(0, 58);
			listBox1.Name = "listBox1";
			listBox1.Size = new System.Drawing.Size(587, 445);
			listBox1.TabIndex = 3;
			// 
			// buttonSyusei
			// 
			buttonSyusei.Location = new System.Drawing.Point(250, 12);
			buttonSyusei.Name = "buttonSyusei";
			buttonSyusei.Size = new System.Drawing.Size(75, 32);
			buttonSyusei.TabIndex = 2;
			buttonSyusei.Text = "修　正";
			buttonSyusei.UseVisualStyleBackColor = true;
			buttonSyusei.Click += new System.EventHandler(buttonSyusei_Click);
			// 
			// FormMujun
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(587, 503);
			Controls.Add(listBox1);
			Controls.Add(panel1);
			Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			Margin = new System.Windows.Forms.Padding(4);
			Name = "FormMujun";
			Text = "FormMujun";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
