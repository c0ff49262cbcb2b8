/*
 * Lists each customer in a typed id range with the point figures from their data row flagged
 * lastflag=1, shows them in a grid and prints them as a paged table. buttonDisp_Click checks the
 * range, fills dtbl and only then enables printing. buttonPrint_Click resets the row cursor pos.
 * printDocument1_PrintPage then draws up to line4page rows per page, advancing pos so each page
 * continues where the last one stopped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csLPG
{
	/// <summary>
	/// ポイント一覧表の作成 (最新の data の prePt, addPt, point)
	/// </summary>
	public class FormPointPrint : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button buttonDisp;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private DataTable dtbl;
		/// <summary>
		/// Index of the next dtbl row to print; it is kept between PrintPage calls so each page
		/// resumes after the previous page's last row.
		/// </summary>
		private int pos;
		private int line4page = 40;
		private int num1, num2;

		public FormPointPrint()
		{
			InitializeComponent();
		}

		// 顧客の範囲の確認。よければ ""
		private string checkInput()
		{
			// Both bounds go into num1 and num2 for the query; their order is not checked, and if
			// num1 is larger than num2 the BETWEEN condition matches no rows.
			if (!int.TryParse(textBox1.Text, out num1) || !int.TryParse(textBox2.Text, out num2))
				return "顧客の範囲の入力ミスです";
			return "";
		}

		private void buttonDisp_Click(object sender, EventArgs e)
		{
			string s = checkInput();
			if (s != "")
			{
				MessageBox.Show(s);
				return;
			}
			// The print handler reads a column named cid, which none of the aliases here supply,
			// so the {0} expression must produce it.
			string sqlStr = string.Format(
				@"select {0} ,c.name as 氏名 ,d.検針日 as 検針日 ,d.prePt as 前回ポイント ,d.addPt as 今回ポイント ,d.point as 累計ポイント
				from cstminfo c, data d
				where c.cstmid>0 and ( c.cstmid between {1} and {2} ) and c.syugoflag=0
				and d.cstmid=c.cstmid and d.lastflag=1
				order by c.cstmid", ConfOpt.cstmIdSql, num1, num2);
			DbFunc.createAdapter(sqlStr);
			dtbl = new DataTable();
			DbFunc.adpt.Fill(dtbl);
			MySubList.dispTable(dataGridView1, dtbl);
			buttonPrint.Enabled = true;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			pos = 0;
			// If the preview renders pages through PrintPage, pos ends at the row count, so it is
			// set back to zero before the real print.
			if (SelectPrintPreviewDialog.preview(printDocument1, 1000, 1.0, true))
			{
				pos = 0;
				printDocument1.Print();
			}
		}

		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			Font txtFont = new Font("ＭＳ ゴシック", 10);
			float hg = 24f;
			float[] x = { 20, 110, 360, 470, 570, 670, 770 };
			float y = 20;
			g.DrawString(DateTime.Now.ToShortDateString() + " 作成 ポイント一覧表", txtFont, Brushes.Black, x[0], y);
			y += hg;
			string[] head = { "No.", "氏名", "検針日", "前回", "今回", "累計" };
			for (int i = 0; i < head.Length; i++)
				g.DrawString(head[i], txtFont, Brushes.Black, x[i], y);
			g.DrawLine(Pens.Black, x[0], y + hg - 4, x[6], y + hg - 4);
			int line_cnt = 0;
			// With 40 lines per page and 95 rows, the pages hold 40, 40 and 15 rows: HasMorePages
			// stays true at pos 40 and 80 and turns false at 95.
			while (pos < dtbl.Rows.Count && line_cnt < line4page)
			{
				y += hg;
				DataRow r = dtbl.Rows[pos];
				string kdate = r["検針日"].ToString();
				if (kdate.Length > 10)
					kdate = kdate.Substring(0, 10);
				g.DrawString(r["cid"].ToString(), txtFont, Brushes.Black, x[0], y);
				g.DrawString(r["氏名"].ToString(), txtFont, Brushes.Black, x[1], y);
				g.DrawString(kdate, txtFont, Brushes.Black, x[2], y);
				g.DrawString(r["前回ポイント"].ToString().PadLeft(7), txtFont, Brushes.Black, x[3], y);
				g.DrawString(r["今回ポイント"].ToString().PadLeft(7), txtFont, Brushes.Black, x[4], y);
				g.DrawString(r["累計ポイント"].ToString().PadLeft(7), txtFont, Brushes.Black, x[5], y);
				pos++;
				line_cnt++;
			}
			e.HasMorePages = pos < dtbl.Rows.Count;
			txtFont.Dispose();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// buttonPrint starts disabled, so PrintPage cannot run before buttonDisp_Click has filled
		/// dtbl.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.buttonDisp = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
			this.label1.Location = new System.Drawing.Point(240, 9);
			this.label1.Text = "ポイント一覧表の作成";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 52);
			this.label2.Text = "顧客の範囲";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(130, 49);
			this.textBox1.Size = new System.Drawing.Size(100, 23);
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(235, 52);
			this.label3.Text = "―";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(265, 49);
			this.textBox2.Size = new System.Drawing.Size(100, 23);
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// buttonDisp
			// 
			this.buttonDisp.Location = new System.Drawing.Point(390, 46);
			this.buttonDisp.Size = new System.Drawing.Size(110, 29);
			this.buttonDisp.Text = "表　示";
			this.buttonDisp.Click += new System.EventHandler(this.buttonDisp_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Enabled = false;
			this.buttonPrint.Location = new System.Drawing.Point(510, 46);
			this.buttonPrint.Size = new System.Drawing.Size(110, 29);
			this.buttonPrint.Text = "印　刷";
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.Location = new System.Drawing.Point(10, 90);
			this.dataGridView1.Size = new System.Drawing.Size(760, 450);
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// FormPointPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(780, 550);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonDisp);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "FormPointPrint";
			this.Text = "ポイント一覧表の作成";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
