/*
 * Lets the user mark or unmark a customer for automatic meter reading by setting the autokensin
 * flag in cstminfo, then reloads the grid of marked customers. Both buttons go through setAuto,
 * which checks the number with checkInput and runs the update on the shared DbFunc command.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
	/// <summary>
	/// 自動検針する顧客の登録 (cstminfo.autokensin)
	/// </summary>
	public class Form4AutoKen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonDel;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.DataGridView dataGridView1;
		private DataTable dtbl;
		private int cstm;

		public Form4AutoKen()
		{
			InitializeComponent();
		}

		private void Form4AutoKen_Load(object sender, EventArgs e)
		{
			dispList();
		}

		// 自動検針する顧客の一覧
		private void dispList()
		{
			// Only rows with cstmid above 0 and autokensin above 0 are listed, so any positive
			// flag counts as registered.
			string sqlStr = "select " + ConfOpt.cstmIdSql + " ,c.name as 氏名 ,c.tel as TEL from cstminfo c where c.cstmid>0 and c.autokensin>0 order by c.cstmid";
			DbFunc.createAdapter(sqlStr);
			dtbl = new DataTable();
			DbFunc.adpt.Fill(dtbl);
			MySubList.dispTable(dataGridView1, dtbl);
		}

		// 入力の確認。よければ ""
		private string checkInput()
		{
			// Also stores the parsed number in cstm for setAuto to use; text such as 12a, or 0, is
			// rejected before the database is queried.
			if (!int.TryParse(textBox1.Text, out cstm) || cstm <= 0)
				return "顧客番号の入力ミスです";
			DbFunc.cmd.CommandText = "select count(*) from cstminfo where cstmid=" + cstm;
			if (Convert.ToInt32(DbFunc.cmd.ExecuteScalar()) == 0)
				return "顧客番号 " + cstm + " は登録されていません";
			return "";
		}

		private void setAuto(int flag)
		{
			string s = checkInput();
			if (s != "")
			{
				MessageBox.Show(s);
				return;
			}
			// Unmarking a customer who is not marked still runs the update and reports nothing.
			DbFunc.cmd.CommandText = "update cstminfo set autokensin=" + flag + " where cstmid=" + cstm;
			DbFunc.cmd.ExecuteNonQuery();
			textBox1.Text = "";
			dispList();
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			setAuto(1);
		}

		private void buttonDel_Click(object sender, EventArgs e)
		{
			setAuto(0);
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
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDel = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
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
			this.label1.Location = new System.Drawing.Point(120, 9);
			this.label1.Text = "自動検針する顧客の登録";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 52);
			this.label2.Text = "顧客番号";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(120, 49);
			this.textBox1.Size = new System.Drawing.Size(100, 23);
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(240, 46);
			this.buttonAdd.Size = new System.Drawing.Size(100, 29);
			this.buttonAdd.Text = "登　録";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDel
			// 
			this.buttonDel.Location = new System.Drawing.Point(350, 46);
			this.buttonDel.Size = new System.Drawing.Size(100, 29);
			this.buttonDel.Text = "解　除";
			this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.Location = new System.Drawing.Point(10, 90);
			this.dataGridView1.Size = new System.Drawing.Size(500, 400);
			// 
			// Form4AutoKen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(520, 500);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.buttonDel);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "Form4AutoKen";
			this.Text = "自動検針する顧客の登録";
			this.Load += new System.EventHandler(this.Form4AutoKen_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
