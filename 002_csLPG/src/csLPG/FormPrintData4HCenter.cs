/*
 * Prints meter-reading results for one delivery center over a date range. The constructor fills
 * comboBox1 with "number:name" entries and sets the start date one month back. buttonDisp_Click
 * queries the chosen center's rows between the two picker dates into dtbl, and shows them and
 * enables printing only if any were found. buttonPrint_Click resets pos, and
 * printDocument1_PrintPage draws up to line4page rows per page, continuing from pos on each later
 * page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csLPG
{
	/// <summary>
	/// 配送センタ用検針結果の印刷 (cstminfo.hcenter = ConfOpt.haiso_center の番号、0 = 自家配送)
	/// </summary>
	public class FormPrintData4HCenter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.Button buttonDisp;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private DataTable dtbl;
		private int pos;
		private int line4page = 40;

		public FormPrintData4HCenter()
		{
			InitializeComponent();
			//配送センタ (MareaTanto id=2)
			for (int i = 0; i < ConfOpt.haiso_center.Length; i++)
			{
				// Index 0 is always listed, even with an empty name; other numbers are listed only
				// when named, so list positions can differ from center numbers. For example, names
				// {"", "A", "", "B"} give the items 0:, 1:A and 3:B.
				if (i == 0 || !string.IsNullOrEmpty(ConfOpt.haiso_center[i]))
					comboBox1.Items.Add(i.ToString() + ":" + ConfOpt.haiso_center[i]);
			}
			comboBox1.SelectedIndex = 0;
			dateTimePicker1.Value = DateTime.Today.AddMonths(-1);
		}

		private void buttonDisp_Click(object sender, EventArgs e)
		{
			// The center number is taken from the text before ':' rather than from SelectedIndex,
			// because skipped entries shift positions. Rows are ordered by customer and then by
			// reading date, and BETWEEN includes both end dates.
			string sqlStr = string.Format(
				@"select {0} ,c.name as 氏名 ,d.検針日 as 検針日 ,d.前指針 as 前回指針 ,d.指針 as 今回指針 ,d.消費量 as 使用量
				from cstminfo c, data d
				where c.cstmid>0 and c.hcenter={1} and c.syugoflag=0
				and d.cstmid=c.cstmid and d.検針日 between {2} and {3}
				order by c.cstmid, d.検針日", ConfOpt.cstmIdSql, comboBox1.Text.Split(':')[0],
				DbFunc.dbdate(dateTimePicker1.Value.ToShortDateString()), DbFunc.dbdate(dateTimePicker2.Value.ToShortDateString()));
			DbFunc.createAdapter(sqlStr);
			dtbl = new DataTable();
			DbFunc.adpt.Fill(dtbl);
			// On an empty result the grid keeps its previous contents, but printing is disabled so
			// the empty dtbl is never printed.
			if (dtbl.Rows.Count == 0)
			{
				MessageBox.Show("該当する検針結果がありません");
				buttonPrint.Enabled = false;
				return;
			}
			MySubList.dispTable(dataGridView1, dtbl);
			buttonPrint.Enabled = true;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			pos = 0;
			if (SelectPrintPreviewDialog.preview(printDocument1, 1000, 1.0, true))
			{
				// If the preview renders pages through PrintPage, pos ends at the row count, so it
				// is reset before the real print.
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
			// The heading takes the center name after ':', so center 0 with an empty name gives a
			// heading that starts with a space.
			g.DrawString(comboBox1.Text.Split(':')[1] + " 検針結果 " + dateTimePicker1.Value.ToShortDateString() + " ～ "
				+ dateTimePicker2.Value.ToShortDateString(), txtFont, Brushes.Black, x[0], y);
			y += hg;
			string[] head = { "No.", "氏名", "検針日", "前回指針", "今回指針", "使用量" };
			for (int i = 0; i < head.Length; i++)
				g.DrawString(head[i], txtFont, Brushes.Black, x[i], y);
			g.DrawLine(Pens.Black, x[0], y + hg - 4, x[6], y + hg - 4);
			int line_cnt = 0;
			// pos carries over between pages, 40 rows per page; 45 rows print as 40 on the first
			// page and 5 on the second, with HasMorePages false once pos reaches 45.
			while (pos < dtbl.Rows.Count && line_cnt < line4page)
			{
				y += hg;
				DataRow r = dtbl.Rows[pos];
				string kdate = r["検針日"].ToString();
				// Text longer than 10 characters is cut to its first 10, so any trailing part such
				// as a time is dropped.
				if (kdate.Length > 10)
					kdate = kdate.Substring(0, 10);
				g.DrawString(r["cid"].ToString(), txtFont, Brushes.Black, x[0], y);
				g.DrawString(r["氏名"].ToString(), txtFont, Brushes.Black, x[1], y);
				g.DrawString(kdate, txtFont, Brushes.Black, x[2], y);
				g.DrawString(r["前回指針"].ToString().PadLeft(8), txtFont, Brushes.Black, x[3], y);
				g.DrawString(r["今回指針"].ToString().PadLeft(8), txtFont, Brushes.Black, x[4], y);
				g.DrawString(r["使用量"].ToString().PadLeft(8), txtFont, Brushes.Black, x[5], y);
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
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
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
			this.label1.Text = "配送センタ用検針結果の印刷";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 52);
			this.label2.Text = "配送センタ";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(130, 49);
			this.comboBox1.Size = new System.Drawing.Size(200, 24);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 87);
			this.label3.Text = "検針日";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(130, 84);
			this.dateTimePicker1.Size = new System.Drawing.Size(170, 23);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(305, 87);
			this.label4.Text = "～";
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.Location = new System.Drawing.Point(335, 84);
			this.dateTimePicker2.Size = new System.Drawing.Size(170, 23);
			// 
			// buttonDisp
			// 
			this.buttonDisp.Location = new System.Drawing.Point(530, 81);
			this.buttonDisp.Size = new System.Drawing.Size(110, 29);
			this.buttonDisp.Text = "表　示";
			this.buttonDisp.Click += new System.EventHandler(this.buttonDisp_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Enabled = false;
			this.buttonPrint.Location = new System.Drawing.Point(650, 81);
			this.buttonPrint.Size = new System.Drawing.Size(110, 29);
			this.buttonPrint.Text = "印　刷";
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.Location = new System.Drawing.Point(10, 125);
			this.dataGridView1.Size = new System.Drawing.Size(760, 415);
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// FormPrintData4HCenter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(780, 550);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonDisp);
			this.Controls.Add(this.dateTimePicker2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "FormPrintData4HCenter";
			this.Text = "配送センタ用検針結果の印刷";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
