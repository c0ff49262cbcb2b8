/*
 * Loads kerosene customers in a cstmid range from cstminfo4oil into dtbl and shows them in the
 * grid. From that same dtbl it writes a Shift_JIS CSV or prints landscape pages. buttonDisp_Click
 * must run first, because it fills dtbl and is the only place that enables the print and CSV
 * buttons. Addresses come from joins with pre_jusyo1 and pre_jusyo2, or straight from cstminfo4oil
 * columns when ConfOpt.jzip is set; addr joins the three address columns either way. Printing
 * walks dtbl with the shared cursor pos, line4page rows per page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace csLPG
{
	/// <summary>
	/// 灯油顧客リストの表示・印刷・CSV作成 (cstminfo4oil)
	/// </summary>
	public class FormOilCstmListPrint : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button buttonDisp;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonCSV;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private DataTable dtbl;
		/// <summary>
		/// Index of the next dtbl row to print; it carries over between PrintPage calls and is
		/// reset before the preview and again before the real print.
		/// </summary>
		private int pos;
		private int line4page = 30;
		/// <summary>
		/// Range bounds, filled as a side effect of the TryParse calls in checkInput and then
		/// placed into the SQL.
		/// </summary>
		private int num1, num2;

		public FormOilCstmListPrint()
		{
			InitializeComponent();
		}

		// 顧客の範囲の確認。よければ ""
		private string checkInput()
		{
			// Both boxes must hold integers; a reversed range such as 50 and 10 passes this check,
			// but "between 50 and 10" then selects no rows.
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
			string sqlStr = string.Format(
				@"select {0} ,c.name as 氏名 ,c.tel as TEL ,c.vol as 容量 ,c.yobi as 予備 ,c.jzip as 郵便番号 ,a1.jusyo as 住所１ ,a2.jusyo as 住所２ ,c.addr3 as 住所３
				from cstminfo4oil c, pre_jusyo1 a1, pre_jusyo2 a2
				where c.cstmid>0 and ( c.cstmid between {1} and {2} )
				and a1.code=c.addr1 and ( a2.city=c.addr1 and a2.code=c.addr2 )
				order by c.cstmid", ConfOpt.cstmIdSql, num1, num2);
			// With jzip the address is read from addr12 and addr3, and the third part is left
			// empty. No join is needed, so a customer whose address codes have no match in the
			// pre_jusyo tables is not dropped.
			if (ConfOpt.jzip == true)
			{
				sqlStr = string.Format(
					@"select {0} ,c.name as 氏名 ,c.tel as TEL ,c.vol as 容量 ,c.yobi as 予備 ,c.jzip as 郵便番号 ,c.addr12 as 住所１ ,c.addr3 as 住所２ ,'' as 住所３
					from cstminfo4oil c
					where c.cstmid>0 and ( c.cstmid between {1} and {2} )
					order by c.cstmid", ConfOpt.cstmIdSql, num1, num2);
			}
			DbFunc.createAdapter(sqlStr);
			dtbl = new DataTable();
			DbFunc.adpt.Fill(dtbl);
			MySubList.dispTable(dataGridView1, dtbl);
			buttonPrint.Enabled = true;
			buttonCSV.Enabled = true;
		}

		private string addr(DataRow r)
		{
			return r["住所１"].ToString() + r["住所２"].ToString() + r["住所３"].ToString();
		}

		private void buttonCSV_Click(object sender, EventArgs e)
		{
			string dirStr = ConfOpt.workdir + "\\csv";
			if (!Directory.Exists(dirStr))
				Directory.CreateDirectory(dirStr);
			string fnameStr = dirStr + "\\灯油顧客リスト.csv";
			// Append is false, so any earlier file is overwritten; name and address are quoted so
			// that commas inside them stay in one field.
			StreamWriter sw = new StreamWriter(fnameStr, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
			sw.WriteLine("No.,氏名,電話番号,容量,予備,郵便番号,住所");
			foreach (DataRow r in dtbl.Rows)
			{
				// The cid column must come from ConfOpt.cstmIdSql, since the rest of the select
				// list has no column of that name.
				sw.WriteLine(string.Format("{0},\"{1}\",{2},{3},{4},{5},\"{6}\"",
					r["cid"], r["氏名"], r["TEL"], r["容量"], r["予備"], r["郵便番号"], addr(r)));
			}
			sw.Close();
			MessageBox.Show(fnameStr + " を作成しました ");
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			pos = 0;
			printDocument1.DefaultPageSettings.Landscape = true;
			// The preview draws the pages and so advances pos; it is set back to 0 so the real
			// print starts again at the first row.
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
			// Left edges of the seven printed fields; x[7] is used only as the right end of the
			// header rule.
			float[] x = { 20, 110, 330, 450, 510, 570, 660, 1080 };
			float y = 20;
			g.DrawString(DateTime.Now.ToShortDateString() + " 作成 灯油顧客リスト", txtFont, Brushes.Black, x[0], y);
			y += hg;
			string[] head = { "No.", "氏名", "電話番号", "容量", "予備", "郵便番号", "住所" };
			for (int i = 0; i < head.Length; i++)
				g.DrawString(head[i], txtFont, Brushes.Black, x[i], y);
			g.DrawLine(Pens.Black, x[0], y + hg - 4, x[7], y + hg - 4);
			int line_cnt = 0;
			// Prints at most line4page rows per page; for example, 65 rows give pages of 30, 30
			// and 5, because HasMorePages stays true while pos is below the row count.
			while (pos < dtbl.Rows.Count && line_cnt < line4page)
			{
				y += hg;
				DataRow r = dtbl.Rows[pos];
				string[] col = { "cid", "氏名", "TEL", "容量", "予備", "郵便番号" };
				for (int i = 0; i < col.Length; i++)
					g.DrawString(r[col[i]].ToString(), txtFont, Brushes.Black, x[i], y);
				g.DrawString(addr(r), txtFont, Brushes.Black, x[6], y);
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
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.buttonDisp = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonCSV = new System.Windows.Forms.Button();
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
			this.label1.Text = "灯油顧客リスト";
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
			// buttonCSV
			// 
			this.buttonCSV.Enabled = false;
			this.buttonCSV.Location = new System.Drawing.Point(630, 46);
			this.buttonCSV.Size = new System.Drawing.Size(110, 29);
			this.buttonCSV.Text = "CSV作成";
			this.buttonCSV.Click += new System.EventHandler(this.buttonCSV_Click);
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
			// FormOilCstmListPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(780, 550);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.buttonCSV);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonDisp);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "FormOilCstmListPrint";
			this.Text = "灯油顧客リスト";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
