/*
 * A Windows Forms screen that searches gas meters joined to customers, shows them in a grid, and
 * can print them, export them to CSV, or print a yearly summary of expiry dates. The search button
 * calls prncommon, which builds and runs the query, fills dtbl and turns each row into the ten
 * display strings in data. The grid, the list printout and the CSV export all read from data or
 * the grid built from it. pos, endPos and line4page carry the paging state across printDocument1
 * page events. The summary button reloads dtbl with per-month counts and prints it through
 * printDocument2.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.IO;

namespace csRalrotro
{
	public class FormSearchMeter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButtonSort1;
		private System.Windows.Forms.RadioButton radioButtonSort2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonKigen2;
		private System.Windows.Forms.RadioButton radioButtonKigen1;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxMon2;
		private System.Windows.Forms.ComboBox comboBoxYear2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxMon1;
		private System.Windows.Forms.ComboBox comboBoxYear1;
		private System.Windows.Forms.TextBox textBoxCstm2;
		private System.Windows.Forms.TextBox textBoxCstm1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.ComponentModel.IContainer components;
		private SelectPrintPreviewDialog prtDlg;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.Button buttonClose2;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.RadioButton radioButtonCstm1;
		private System.Windows.Forms.RadioButton radioButtonCstm2;
		private System.Windows.Forms.Button buttonSyukei;
		private System.Drawing.Printing.PrintDocument printDocument2;
		private System.Windows.Forms.Panel panel1;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column7;
		private DataGridViewTextBoxColumn Column6;
		private DataGridViewTextBoxColumn Column9;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn Column8;
		private DataGridViewTextBoxColumn Column10;
		/// <summary>
		/// Captured once when the form is created and reused as the creation date on both
		/// printouts; the summary also reads its first four characters as the current year.
		/// </summary>
		private string mToday = DateTime.Today.ToShortDateString();
		/// <summary>
		/// Holds the last query result: the meter search after prncommon, or the per-month counts
		/// after buttonSyukei_Click, whichever ran last.
		/// </summary>
		private System.Data.DataTable dtbl;
		/// <summary>
		/// One ten-string row per search hit, in grid column order; a single row whose first cell
		/// is "-1" marks an empty result.
		/// </summary>
		private string[][] data;
		/// <summary>
		/// Rows per printed page; set to 35 by buttonPrint_Click and also used to turn the chosen
		/// page numbers into row indexes.
		/// </summary>
		private int line4page;
		/// <summary>
		/// Index of the next data row to print; it persists between PrintPage calls so each page
		/// continues where the last one stopped.
		/// </summary>
		private int pos;
		/// <summary>
		/// Row index at which printing stops; 10000 stands for the whole list.
		/// </summary>
		int endPos;
		/// <summary>
		/// Page range taken from the print dialog after the user confirms; zero or less means no
		/// limit on that side.
		/// </summary>
		private int fromPage;
		private int toPage;
		private Button buttonCsv;

		public FormSearchMeter()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.buttonSyukei = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButtonSort1 = new System.Windows.Forms.RadioButton();
			this.radioButtonSort2 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxMon2 = new System.Windows.Forms.ComboBox();
			this.comboBoxYear2 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxMon1 = new System.Windows.Forms.ComboBox();
			this.comboBoxYear1 = new System.Windows.Forms.ComboBox();
			this.radioButtonKigen2 = new System.Windows.Forms.RadioButton();
			this.radioButtonKigen1 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxCstm2 = new System.Windows.Forms.TextBox();
			this.textBoxCstm1 = new System.Windows.Forms.TextBox();
			this.radioButtonCstm1 = new System.Windows.Forms.RadioButton();
			this.radioButtonCstm2 = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonClose2 = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDocument2 = new System.Drawing.Printing.PrintDocument();
			this.buttonCsv = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(893, 542);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage1.Controls.Add(this.buttonSyukei);
			this.tabPage1.Controls.Add(this.buttonClose);
			this.tabPage1.Controls.Add(this.buttonSearch);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 26);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabPage1.Size = new System.Drawing.Size(885, 512);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "条件";
			// 
			// buttonSyukei
			// 
			this.buttonSyukei.AutoSize = true;
			this.buttonSyukei.Location = new System.Drawing.Point(737, 141);
			this.buttonSyukei.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.buttonSyukei.Name = "buttonSyukei";
			this.buttonSyukei.Size = new System.Drawing.Size(99, 31);
			this.buttonSyukei.TabIndex = 9;
			this.buttonSyukei.TabStop = false;
			this.buttonSyukei.Text = "検満集計";
			this.buttonSyukei.UseVisualStyleBackColor = true;
			this.buttonSyukei.Click += new System.EventHandler(this.buttonSyukei_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.AutoSize = true;
			this.buttonClose.Location = new System.Drawing.Point(737, 16);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(99, 31);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.TabStop = false;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonSearch
			// 
			this.buttonSearch.AutoSize = true;
			this.buttonSearch.Location = new System.Drawing.Point(737, 78);
			this.buttonSearch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(99, 31);
			this.buttonSearch.TabIndex = 7;
			this.buttonSearch.TabStop = false;
			this.buttonSearch.Text = "検索実行";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButtonSort1);
			this.groupBox3.Controls.Add(this.radioButtonSort2);
			this.groupBox3.Location = new System.Drawing.Point(61, 362);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.groupBox3.Size = new System.Drawing.Size(800, 78);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "ソート順";
			// 
			// radioButtonSort1
			// 
			this.radioButtonSort1.AutoSize = true;
			this.radioButtonSort1.Location = new System.Drawing.Point(28, 33);
			this.radioButtonSort1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.radioButtonSort1.Name = "radioButtonSort1";
			this.radioButtonSort1.Size = new System.Drawing.Size(138, 20);
			this.radioButtonSort1.TabIndex = 1;
			this.radioButtonSort1.Text = "顧客番号を優先";
			this.radioButtonSort1.UseVisualStyleBackColor = true;
			// 
			// radioButtonSort2
			// 
			this.radioButtonSort2.AutoSize = true;
			this.radioButtonSort2.Location = new System.Drawing.Point(307, 33);
			this.radioButtonSort2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.radioButtonSort2.Name = "radioButtonSort2";
			this.radioButtonSort2.Size = new System.Drawing.Size(138, 20);
			this.radioButtonSort2.TabIndex = 0;
			this.radioButtonSort2.Text = "交換期限を優先";
			this.radioButtonSort2.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.comboBoxMon2);
			this.groupBox2.Controls.Add(this.comboBoxYear2);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.comboBoxMon1);
			this.groupBox2.Controls.Add(this.comboBoxYear1);
			this.groupBox2.Controls.Add(this.radioButtonKigen2);
			this.groupBox2.Controls.Add(this.radioButtonKigen1);
			this.groupBox2.Location = new System.Drawing.Point(63, 202);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.groupBox2.Size = new System.Drawing.Size(800, 120);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "交換期限の範囲指定";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(606, 74);
			this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "年";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(741, 74);
			this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 8;
			this.label6.Text = "月まで";
			// 
			// comboBoxMon2
			// 
			this.comboBoxMon2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMon2.Enabled = false;
			this.comboBoxMon2.FormattingEnabled = true;
			this.comboBoxMon2.Items.AddRange(new object[] {
				"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
			this.comboBoxMon2.Location = new System.Drawing.Point(644, 70);
			this.comboBoxMon2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.comboBoxMon2.Name = "comboBoxMon2";
			this.comboBoxMon2.Size = new System.Drawing.Size(84, 24);
			this.comboBoxMon2.TabIndex = 7;
			this.comboBoxMon2.TabStop = false;
			// 
			// comboBoxYear2
			// 
			this.comboBoxYear2.Enabled = false;
			this.comboBoxYear2.FormattingEnabled = true;
			this.comboBoxYear2.Location = new System.Drawing.Point(474, 70);
			this.comboBoxYear2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.comboBoxYear2.Name = "comboBoxYear2";
			this.comboBoxYear2.Size = new System.Drawing.Size(119, 24);
			this.comboBoxYear2.TabIndex = 6;
			this.comboBoxYear2.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(267, 74);
			this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "年";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(402, 74);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "月から";
			// 
			// comboBoxMon1
			// 
			this.comboBoxMon1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMon1.Enabled = false;
			this.comboBoxMon1.FormattingEnabled = true;
			this.comboBoxMon1.Items.AddRange(new object[] {
				"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
			this.comboBoxMon1.Location = new System.Drawing.Point(305, 70);
			this.comboBoxMon1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.comboBoxMon1.Name = "comboBoxMon1";
			this.comboBoxMon1.Size = new System.Drawing.Size(84, 24);
			this.comboBoxMon1.TabIndex = 3;
			this.comboBoxMon1.TabStop = false;
			// 
			// comboBoxYear1
			// 
			this.comboBoxYear1.Enabled = false;
			this.comboBoxYear1.FormattingEnabled = true;
			this.comboBoxYear1.Location = new System.Drawing.Point(135, 70);
			this.comboBoxYear1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.comboBoxYear1.Name = "comboBoxYear1";
			this.comboBoxYear1.Size = new System.Drawing.Size(119, 24);
			this.comboBoxYear1.TabIndex = 2;
			this.comboBoxYear1.TabStop = false;
			// 
			// radioButtonKigen2
			// 
			this.radioButtonKigen2.AutoSize = true;
			this.radioButtonKigen2.Location = new System.Drawing.Point(28, 72);
			this.radioButtonKigen2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.radioButtonKigen2.Name = "radioButtonKigen2";
			this.radioButtonKigen2.Size = new System.Drawing.Size(90, 20);
			this.radioButtonKigen2.TabIndex = 1;
			this.radioButtonKigen2.Text = "指定する";
			this.radioButtonKigen2.UseVisualStyleBackColor = true;
			this.radioButtonKigen2.CheckedChanged += new System.EventHandler(this.radioButtonKigen2_CheckedChanged);
			// 
			// radioButtonKigen1
			// 
			this.radioButtonKigen1.AutoSize = true;
			this.radioButtonKigen1.Location = new System.Drawing.Point(28, 38);
			this.radioButtonKigen1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.radioButtonKigen1.Name = "radioButtonKigen1";
			this.radioButtonKigen1.Size = new System.Drawing.Size(106, 20);
			this.radioButtonKigen1.TabIndex = 0;
			this.radioButtonKigen1.Text = "指定しない";
			this.radioButtonKigen1.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.textBoxCstm2);
			this.groupBox1.Controls.Add(this.textBoxCstm1);
			this.groupBox1.Controls.Add(this.radioButtonCstm1);
			this.groupBox1.Controls.Add(this.radioButtonCstm2);
			this.groupBox1.Location = new System.Drawing.Point(61, 42);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.groupBox1.Size = new System.Drawing.Size(655, 116);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "検索する顧客の範囲";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(364, 76);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "―";
			// 
			// textBoxCstm2
			// 
			this.textBoxCstm2.Enabled = false;
			this.textBoxCstm2.Location = new System.Drawing.Point(401, 73);
			this.textBoxCstm2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.textBoxCstm2.Name = "textBoxCstm2";
			this.textBoxCstm2.Size = new System.Drawing.Size(124, 23);
			this.textBoxCstm2.TabIndex = 5;
			this.textBoxCstm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCstm1_KeyDown);
			this.textBoxCstm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm1_KeyPress);
			// 
			// textBoxCstm1
			// 
			this.textBoxCstm1.Enabled = false;
			this.textBoxCstm1.Location = new System.Drawing.Point(234, 73);
			this.textBoxCstm1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.textBoxCstm1.Name = "textBoxCstm1";
			this.textBoxCstm1.Size = new System.Drawing.Size(124, 23);
			this.textBoxCstm1.TabIndex = 4;
			this.textBoxCstm1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCstm1_KeyDown);
			this.textBoxCstm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm1_KeyPress);
			// 
			// radioButtonCstm1
			// 
			this.radioButtonCstm1.AutoSize = true;
			this.radioButtonCstm1.Location = new System.Drawing.Point(28, 35);
			this.radioButtonCstm1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.radioButtonCstm1.Name = "radioButtonCstm1";
			this.radioButtonCstm1.Size = new System.Drawing.Size(122, 20);
			this.radioButtonCstm1.TabIndex = 2;
			this.radioButtonCstm1.Text = "すべての顧客";
			this.radioButtonCstm1.UseVisualStyleBackColor = true;
			// 
			// radioButtonCstm2
			// 
			this.radioButtonCstm2.AutoSize = true;
			this.radioButtonCstm2.Location = new System.Drawing.Point(28, 74);
			this.radioButtonCstm2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.radioButtonCstm2.Name = "radioButtonCstm2";
			this.radioButtonCstm2.Size = new System.Drawing.Size(186, 20);
			this.radioButtonCstm2.TabIndex = 3;
			this.radioButtonCstm2.Text = "顧客の範囲を指定する";
			this.radioButtonCstm2.UseVisualStyleBackColor = true;
			this.radioButtonCstm2.CheckedChanged += new System.EventHandler(this.radioButtonCstm2_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(355, 16);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "ガスメータの条件検索";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage2.Controls.Add(this.dataGridView1);
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.Location = new System.Drawing.Point(4, 26);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabPage2.Size = new System.Drawing.Size(885, 512);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "結果";
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Column2,
				this.Column3,
				this.Column5,
				this.Column7,
				this.Column6,
				this.Column9,
				this.Column4,
				this.Column8,
				this.Column10});
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(4, 34);
			this.dataGridView1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.Size = new System.Drawing.Size(877, 475);
			this.dataGridView1.TabIndex = 0;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "";
			this.Column1.Name = "Column1";
			this.Column1.Width = 50;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "No.";
			this.Column2.Name = "Column2";
			this.Column2.Width = 80;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "氏　　名";
			this.Column3.Name = "Column3";
			this.Column3.Width = 150;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "メーカ";
			this.Column5.Name = "Column5";
			// 
			// Column7
			// 
			this.Column7.HeaderText = "型式";
			this.Column7.Name = "Column7";
			// 
			// Column6
			// 
			this.Column6.HeaderText = "製造番号";
			this.Column6.Name = "Column6";
			// 
			// Column9
			// 
			this.Column9.HeaderText = "流量";
			this.Column9.Name = "Column9";
			this.Column9.Width = 60;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "種別";
			this.Column4.Name = "Column4";
			this.Column4.Width = 60;
			// 
			// Column8
			// 
			this.Column8.HeaderText = "入口";
			this.Column8.Name = "Column8";
			this.Column8.Width = 60;
			// 
			// Column10
			// 
			this.Column10.HeaderText = "交換期限";
			this.Column10.Name = "Column10";
			this.Column10.Width = 80;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.buttonCsv);
			this.panel1.Controls.Add(this.buttonClose2);
			this.panel1.Controls.Add(this.buttonPrint);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(4, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(877, 31);
			this.panel1.TabIndex = 12;
			// 
			// buttonClose2
			// 
			this.buttonClose2.AutoSize = true;
			this.buttonClose2.Location = new System.Drawing.Point(801, 1);
			this.buttonClose2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.buttonClose2.Name = "buttonClose2";
			this.buttonClose2.Size = new System.Drawing.Size(69, 26);
			this.buttonClose2.TabIndex = 11;
			this.buttonClose2.Text = "閉じる";
			this.buttonClose2.UseVisualStyleBackColor = true;
			this.buttonClose2.Click += new System.EventHandler(this.buttonClose2_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.AutoSize = true;
			this.buttonPrint.Location = new System.Drawing.Point(728, 1);
			this.buttonPrint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(69, 26);
			this.buttonPrint.TabIndex = 10;
			this.buttonPrint.Text = "印　刷";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printDocument2
			// 
			this.printDocument2.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument2.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
			// 
			// buttonCsv
			// 
			this.buttonCsv.AutoSize = true;
			this.buttonCsv.Location = new System.Drawing.Point(655, 1);
			this.buttonCsv.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCsv.Name = "buttonCsv";
			this.buttonCsv.Size = new System.Drawing.Size(69, 26);
			this.buttonCsv.TabIndex = 15;
			this.buttonCsv.Text = "CSV";
			this.buttonCsv.UseVisualStyleBackColor = true;
			this.buttonCsv.Click += new System.EventHandler(this.buttonCsv_Click);
			// 
			// FormSearchMeter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(893, 542);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.Name = "FormSearchMeter";
			this.Text = "FormSearchMeter";
			this.Load += new System.EventHandler(this.FormSearchMeter_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Reads the three option groups, builds the search SQL, fills dtbl and converts it into
		/// data. It returns false only when an enabled range is invalid, after showing a message;
		/// an empty result still returns true with the "-1" sentinel.
		/// </summary>
		private bool prncommon() {
			
			int ff;
			DateTime dt;
			string sqktknki ="";
			string sqktknstm="";
			string sporder=" order by k.cstmid";
			
			if (radioButtonCstm2.Checked) {
				// Both boxes must hold integers, but the SQL below inserts the text as typed, not
				// the parsed value.
				if (int.TryParse(textBoxCstm1.Text, out ff)==false || int.TryParse(textBoxCstm2.Text, out ff)==false) {
					MessageBox.Show("顧客の範囲を指定してください");
					return false;
				}
				sqktknstm = string.Format(" and ( k.cstmid between {0} and {1} )",
					textBoxCstm1.Text , textBoxCstm2.Text);
			}
			
			if (radioButtonKigen2.Checked ) {
				// Year and month are joined as "yyyy/m" and parsed, giving the first day of that
				// month.
				if(DateTime.TryParse(comboBoxYear1.Text + "/" + comboBoxMon1.Text, out dt)==false) {
					MessageBox.Show("交換期限の範囲を指定してください");	
					return false;
				}
				string fromms = dt.ToShortDateString();
				if(DateTime.TryParse(comboBoxYear2.Text + "/" + comboBoxMon2.Text, out dt)==false) {
					MessageBox.Show("交換期限の範囲を指定してください");	
					return false;
				}
				// Moves the upper bound to the last day of its month, e.g. 2024/2 gives 2024/03/01
				// minus one day = 2024/02/29, so the whole month is included.
				string toms = dt.AddMonths(1).AddDays(-1).ToShortDateString();
				sqktknki = string.Format(" and (m.交換期限 between {0} and {1} )",
					DbFunc.dbdate(fromms),DbFunc.dbdate(toms));
			}

			// Default order is by customer number; this option sorts by expiry first, with
			// customer number as the tiebreak within the same expiry.
			if (radioButtonSort2.Checked ) {
				sporder = " order by m.交換期限, k.cstmid";
			}

			// LEFT JOIN keeps customers with no meter row; their meter columns come back null and
			// become empty strings through ToString below. Customer ids of zero or less and the
			// ConfOpt.whitePaper id are excluded.
			string kensaku =
				string.Format(
@"SELECT k.閉栓, k.cstmid as 顧客番号, k.氏名, m.*
				FROM kihon AS k LEFT JOIN meter AS m 
				ON (k.cstmid = m.cstmid) 
				WHERE k.cstmid >0 and k.cstmid<> {3} {1} {0}
				{2};" , sqktknki , sqktknstm , sporder, ConfOpt.whitePaper);

			DbFunc.createAdapter(kensaku);
			dtbl = new DataTable();
			DbFunc.adpt.Fill(dtbl);
			int maxpos;
			maxpos = dtbl.Rows.Count;
			// Callers test data[0][0] == "-1" instead of data.Length, so this sentinel must stay
			// in place for an empty result.
			if (maxpos == 0) {
				data = new string[1][];
				string[] dstr = {"-1"};
				data[0] = dstr;
				return true;
			}
			
			data = new string[maxpos][];
			for ( int i = 0 ; i < maxpos ; i++ ) {
				string strm = "";
				string[] dstr = { "" , "" , "" , "" , "" , "" , "" , "" , "" , "" } ;
				dstr[0] =  dtbl.Rows[i]["閉栓"].ToString()=="1" ? "閉栓" :"";
				dstr[1] = string.Format(ConfOpt.cstmidFmt,dtbl.Rows[i]["顧客番号"]);
				dstr[2] = dtbl.Rows[i]["氏名"].ToString();
				// Maker, type and inlet codes are translated through MyHash dictionaries; an
				// unknown code leaves the cell empty.
				if (MyHash.myMaker.TryGetValue(dtbl.Rows[i]["メーカー"].ToString(), out strm))	{
					dstr[3] = strm;
				}
				dstr[4] = dtbl.Rows[i]["型式"].ToString();
				dstr[5] = dtbl.Rows[i]["製造番号"].ToString();
				double dd ;
				// Flow is shown with one decimal, e.g. 2.5 or "2.50" -> "2.5"; a non-numeric or
				// null value leaves it empty.
				if (double.TryParse(dtbl.Rows[i]["最大流量"].ToString(), out dd))	{
					dstr[6] = dd.ToString("0.0");
				}
				if (MyHash.myCode.TryGetValue(dtbl.Rows[i]["種別"].ToString(), out strm))	{
					dstr[7] = strm;
				}
				if (MyHash.myCode.TryGetValue(dtbl.Rows[i]["入口"].ToString(), out strm))	{
					dstr[8] = strm;
				}
				// Keeps only the first seven characters of the expiry text (the year and month in
				// a yyyy/mm layout); values of seven characters or fewer show as empty.
				dstr[9] = dtbl.Rows[i]["交換期限"].ToString().Length>7 ? dtbl.Rows[i]["交換期限"].ToString().Substring(0,7) : "";
				data[i] = dstr;
			}
			// Printing is enabled only after a search that found rows.
			buttonPrint.Enabled = true;
			return true;
		}
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			// Shows a message and stops when the last search found nothing; it assumes a search
			// has run, since data is null before that.
			if (data[0][0]=="-1") {
				MessageBox.Show("印刷するデータがありません");
				return;
			}
			int wwx = 1000;
			double zzm = 1.0;
			// The preview that ShowDialog renders walks pos from 0 to the end, so pos and endPos
			// are reset again below before the real Print.
			line4page = 35;
			pos = 0;
			endPos = 10000;
			prtDlg = new SelectPrintPreviewDialog() ;
			prtDlg.Document = printDocument1 ;
			prtDlg.Width = wwx;
			prtDlg.Height = 700 ;
			prtDlg.PrintPreviewControl.Zoom = zzm ;
			prtDlg.AutoClose = true ;
			prtDlg.ShowDialog() ;
			if (prtDlg.mOK)
			{
				// Turns pages into row indexes: pages 2 to 3 with 35 rows per page give pos = 35
				// and endPos = 105, i.e. rows 36 to 105.
				fromPage = prtDlg.FromPage;
				toPage = prtDlg.ToPage;
				if (fromPage > 0) {
					pos = line4page * (fromPage - 1);
				} else {
					pos = 0;
				}
				if (toPage > 0) {
					endPos = line4page * toPage;
				} else {
					endPos = 10000;
				}
				printDocument1.Print();
			} 
			
			prtDlg.Dispose();
		}
		/// <summary>
		/// The caption and disabled state are restored on every exit path: invalid input, empty
		/// result and success.
		/// </summary>
		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			buttonSearch.Text="検索中";
			buttonSearch.Enabled = false;
			if(prncommon()==false)
			{
				buttonSearch.Enabled = true;
				buttonSearch.Text="検索実行";
				return;
			}
			dataGridView1.Rows.Clear();
			if (data[0][0]=="-1") {
				buttonSearch.Enabled = true;
				buttonSearch.Text="検索実行";
				MessageBox.Show("データがありません");
				return ;
			}
			// Names are cut to 12 characters and makers to 6 for the grid; the CSV export writes
			// these shortened values.
			for (int ix = 0 ; ix < data.Length ; ix ++) {
				string namae = data[ix][2];
				string kmaker = data[ix][3];
				if (namae.Length > 12) {
					namae = namae.Substring(0,12);
				}
				if (kmaker.Length >6 ) {
					kmaker = kmaker.Substring(0,6);
				}
				dataGridView1.Rows.Add(data[ix][0],data[ix][1],namae,kmaker,data[ix][4],
					data[ix][5],data[ix][6],data[ix][7],data[ix][8],data[ix][9]);
			}
			// Clears the selection and switches to the result tab after filling the grid.
			dataGridView1.CurrentCell = null;
			tabControl1.SelectedTab = tabPage2 ;
			buttonSearch.Enabled = true;
			buttonSearch.Text="検索実行";
		}

		/// <summary>
		/// Shared by both print documents. For previews only, it draws relative to the margins,
		/// using the common FormCstmPrint margins plus the hardware margins. Cloning keeps that
		/// shared Margins object from being changed.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview) {
				PrintDocument docu = (System.Drawing.Printing.PrintDocument)sender;
				docu.OriginAtMargins = true;
				docu.DefaultPageSettings.Margins = (Margins)FormCstmPrint.mrgns.Clone();
				docu.DefaultPageSettings.Margins.Left += FormCstmPrint.hardMrgns.Left ;
				docu.DefaultPageSettings.Margins.Top += FormCstmPrint.hardMrgns.Top ;
			}
		}

		/// <summary>
		/// Restores the unshifted margins after a preview so that the next printer run does not get
		/// the hardware offset twice.
		/// </summary>
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview) {
				PrintDocument docu = (System.Drawing.Printing.PrintDocument)sender;
				docu.DefaultPageSettings.Margins = (Margins)FormCstmPrint.mrgns.Clone();
			}
		}

		/// <summary>
		/// Draws one page of the list, starting at pos and drawing at most line4page rows. It stops
		/// early at endPos or at the end of data. nowPos counts rows on this page only, so the
		/// header is drawn once at its start.
		/// </summary>
		private void printDocument1_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics gr = e.Graphics;
			Font fnt8, fnt10, fnt12,fnt48b;
			fnt8 = new Font("ＭＳ ゴシック",8);
			fnt10 = new Font("ＭＳ ゴシック",9);
			fnt12 = new Font("ＭＳ ゴシック",12);
			fnt48b = new Font("ＭＳ ゴシック",48, FontStyle.Bold );
			float ltop = 28f;
			float ltop2 = 12f;
			float x0, x1, x2, x3, x4, x5, x6, x7, x8, x9, x10;
			float fx0 = 0f;
			float ttop = 0f;
			float tbottom = 0f;
			float lbottom = 0f;
			const float charsx = 7f ;
			// Column edges shift with the customer-number width: with cstm_keta = 6, x0 = 48, x1 =
			// 78, x2 = 120 and x3 = 310. The later edges are fixed offsets from x3.
			x0 = 75f - 4.5f * ConfOpt.cstm_keta;
			x1 = x0 + 30f ;
			x2 = x1 + charsx * ConfOpt.cstm_keta;
			x3 = x2 + 190f;
			x4 = x3 + 80f;
			x5 = x4 + 80;
			x6 = x5 + 60;
			x7 = x6 + 55;
			x8 = x7 + 40;
			x9 = x8 + 40;
			x10 = x9 + 60;

			float dh = 12;
			int nowPos = 0 ;
	
			while (pos < data.Length)
			{
				if (pos >= endPos) {
					break;
				}
				if (nowPos % line4page == 0)
				{
					// When LicenseCheck.ok is false, a large grey three-character watermark is
					// stamped on each page.
					if (LicenseCheck.ok == false) {
						gr.DrawString("体", fnt48b, Brushes.LightGray, 520f, 200f);
						gr.DrawString("験", fnt48b, Brushes.LightGray, 320f, 500f);
						gr.DrawString("版", fnt48b, Brushes.LightGray, 120f, 800f);
					}
					gr.DrawString(mToday + " 作成",
						fnt10, Brushes.Black, x0, fx0 + 2 * dh);
					gr.DrawString("ガスメータ一覧表",
						fnt12, Brushes.Black, x3, fx0 + 2 * dh);
					// Header text sits at y = 65, with its box from 53 to 81. Each row then adds
					// 28, so the first row is at 93 and its box shares the line at 81.
					ttop = fx0 + 5f + 5 * dh;
					tbottom = ttop - ltop2;
					lbottom = tbottom + ltop;
					gr.DrawString(" No.",
						fnt10, Brushes.Black, x1, ttop);
					gr.DrawString("　　　　　氏　　　　名",
						fnt10, Brushes.Black, x2, ttop);
					gr.DrawString("　 メーカ",
						fnt10, Brushes.Black, x3, ttop);
					gr.DrawString("　 型 式 ",
						fnt10, Brushes.Black, x4, ttop);
					gr.DrawString("製造番号 ",
						fnt10, Brushes.Black, x5, ttop);
					gr.DrawString("  流 量",
						fnt10, Brushes.Black, x6, ttop);
					gr.DrawString(" 種別",
						fnt10, Brushes.Black, x7, ttop);
					gr.DrawString(" 入口",
						fnt10, Brushes.Black, x8, ttop);
					gr.DrawString("交換期限",
						fnt10, Brushes.Black, x9, ttop);
					gr.DrawLine(new Pen(Color.Black), x0, tbottom , x0, lbottom );
					gr.DrawLine(new Pen(Color.Black), x1, tbottom , x1, lbottom );
					gr.DrawLine(new Pen(Color.Black), x2, tbottom , x2, lbottom );
					gr.DrawLine(new Pen(Color.Black), x3, tbottom , x3, lbottom );
					gr.DrawLine(new Pen(Color.Black), x4, tbottom , x4, lbottom );
					gr.DrawLine(new Pen(Color.Black), x5, tbottom , x5, lbottom );
					gr.DrawLine(new Pen(Color.Black), x6, tbottom , x6, lbottom );
					gr.DrawLine(new Pen(Color.Black), x7, tbottom , x7, lbottom );
					gr.DrawLine(new Pen(Color.Black), x8, tbottom , x8, lbottom );
					gr.DrawLine(new Pen(Color.Black), x9, tbottom , x9, lbottom );
					gr.DrawLine(new Pen(Color.Black), x10, tbottom , x10, lbottom );
					gr.DrawLine(new Pen(Color.Black), x0, tbottom , x10, tbottom );
					gr.DrawLine(new Pen(Color.Black), x0, lbottom , x10, lbottom );
				}
				ttop += ltop;
				tbottom = ttop - ltop2;
				lbottom = tbottom + ltop;
				// The running row number (pos + 1) is drawn to the left of the table,
				// right-aligned to four places.
				gr.DrawString((pos+1).ToString().PadLeft(4),
					fnt8, Brushes.Black, x0 - 30, ttop);		
				string wname = data[pos][2];
				// The printout allows 14 name characters, two more than the grid.
				if (wname.Length>14) {
					wname = wname.Substring(0,14);
				}
				string wMaker = data[pos][3];
				if (wMaker.Length>6) {
					wMaker = wMaker.Substring(0,6);
				}
				gr.DrawString(data[pos][0], fnt10, Brushes.Black, x0, ttop);		
				gr.DrawString(data[pos][1], fnt10, Brushes.Black, x1, ttop);		
				gr.DrawString(wname, fnt10, Brushes.Black, x2, ttop);		
				gr.DrawString(wMaker, fnt10, Brushes.Black, x3, ttop);		
				gr.DrawString(data[pos][4], fnt10, Brushes.Black, x4 + 3f, ttop);		
				gr.DrawString(data[pos][5].PadLeft(8),
					fnt10, Brushes.Black, x5, ttop);		
				gr.DrawString(data[pos][6].PadLeft(7),
					fnt10, Brushes.Black, x6, ttop);		
				gr.DrawString(data[pos][7].PadLeft(4),
					fnt10, Brushes.Black, x7, ttop);		
				gr.DrawString(data[pos][8].PadLeft(3),
					fnt10, Brushes.Black, x8, ttop);		
				gr.DrawString(data[pos][9].PadLeft(8),
					fnt10, Brushes.Black, x9, ttop);		
				gr.DrawLine(new Pen(Color.Black), x0, tbottom , x0, lbottom );
				gr.DrawLine(new Pen(Color.Black), x1, tbottom , x1, lbottom );
				gr.DrawLine(new Pen(Color.Black), x2, tbottom , x2, lbottom );
				gr.DrawLine(new Pen(Color.Black), x3, tbottom , x3, lbottom );
				gr.DrawLine(new Pen(Color.Black), x4, tbottom , x4, lbottom );
				gr.DrawLine(new Pen(Color.Black), x5, tbottom , x5, lbottom );
				gr.DrawLine(new Pen(Color.Black), x6, tbottom , x6, lbottom );
				gr.DrawLine(new Pen(Color.Black), x7, tbottom , x7, lbottom );
				gr.DrawLine(new Pen(Color.Black), x8, tbottom , x8, lbottom );
				gr.DrawLine(new Pen(Color.Black), x9, tbottom , x9, lbottom );
				gr.DrawLine(new Pen(Color.Black), x10, tbottom , x10, lbottom );
				gr.DrawLine(new Pen(Color.Black), x0, tbottom , x10, tbottom );
				pos ++;
				nowPos ++;
				// The last row of the data, or of the page, closes its box with a bottom line
				// before leaving the loop.
				if (pos == data.Length) {
					gr.DrawLine(new Pen(Color.Black), x0, lbottom , x10, lbottom );
					break;
				}			
				if (nowPos >= line4page) {
					gr.DrawLine(new Pen(Color.Black), x0, lbottom , x10, lbottom );
					ttop = fx0;
					// Requests another page only while rows remain before endPos; otherwise
					// HasMorePages keeps its default of false and the job ends.
					e.HasMorePages = pos < endPos;
					break;
				}
			}			
			// gr.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			fnt12.Dispose();
			fnt10.Dispose();			
			fnt8.Dispose();
		}

		/// <summary>
		/// Sets the default options before first use. Setting these Checked values leaves
		/// radioButtonCstm2 and radioButtonKigen2 unchecked, so their toggle handlers do not fire
		/// and the range controls stay disabled, as the designer set them.
		/// </summary>
		private void FormSearchMeter_Load(object sender, System.EventArgs e)
		{
			if (ConfOpt.tablet) {
				this.WindowState = FormWindowState.Maximized;
			}
			buttonPrint.Enabled = false;
			radioButtonCstm1.Checked = true;
			radioButtonKigen1.Checked = true;
			radioButtonSort1.Checked = true;
			// Offers sixteen years, from five before to ten after the current year, in both year
			// lists.
			for ( int ix = -5 ; ix < 11 ; ix++) {
				comboBoxYear1.Items.Add(DateTime.Today.Year + ix);
				comboBoxYear2.Items.Add(DateTime.Today.Year + ix);
			}
			for (int i = 0 ; i < 10 ; i++) {
				dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
				// Columns 2 to 4 (name, maker, model) keep their default alignment; all others are
				// centred.
				if (i != 2 && i != 3 && i != 4) {
					dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
				dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				dataGridView1.Columns[i].ReadOnly = true;
			}
			
			dataGridView1.RowHeadersVisible = false;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridView1.CurrentCell = null;
		}

		private void buttonClose2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// CheckedChanged fires both when the option is checked and when it is unchecked, so
		/// flipping Enabled keeps the range boxes in step with it. This works because they start
		/// disabled.
		/// </summary>
		private void radioButtonCstm2_CheckedChanged(object sender, System.EventArgs e)
		{
			textBoxCstm1.Enabled = ! textBoxCstm1.Enabled;
			textBoxCstm2.Enabled = ! textBoxCstm2.Enabled;
		}

		/// <summary>
		/// Same toggle scheme as the customer range: the four year/month lists start disabled and
		/// flip on each change of the option.
		/// </summary>
		private void radioButtonKigen2_CheckedChanged(object sender, System.EventArgs e)
		{
			comboBoxYear1.Enabled = ! comboBoxYear1.Enabled;
			comboBoxYear2.Enabled = ! comboBoxYear2.Enabled;
			comboBoxMon1.Enabled = ! comboBoxMon1.Enabled;
			comboBoxMon2.Enabled = ! comboBoxMon2.Enabled;
		}

		/// <summary>
		/// Enter moves focus to the next control, so a range can be typed without the mouse.
		/// </summary>
		private void textBoxCstm1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return ) {
				this.SelectNextControl(this.ActiveControl, true, true, true, true) ;
			}
		}

		/// <summary>
		/// Marks the carriage-return character as handled so that the text box does not process the
		/// Enter that KeyDown already used.
		/// </summary>
		private void textBoxCstm1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Counts meters of customers whose 閉栓 is 0, grouped by expiry year and month, choosing the
		/// SQL dialect from ConfOpt. printDocument2_PrintPage reads the key as a year in characters
		/// 0-3 and a month in characters 5-6. The result replaces dtbl, which buttonCsv_Click also
		/// checks.
		/// </summary>
		private void buttonSyukei_Click(object sender, System.EventArgs e)
		{
			string yymm = "select FORMAT(交換期限,'yyyy/mm') , count(m.cstmid)" +
				@"
					from meter as m , kihon as k
					where m.cstmid>0
					and m.cstmid=k.cstmid
					and k.閉栓=0
					group by FORMAT(交換期限,'yyyy/mm')
					order by FORMAT(交換期限,'yyyy/mm')";

			// The MySQL form keys on "yyyy-mm"; the print code only reads positions, so '-' or '/'
			// in the key both work.
			if (ConfOpt.mysqlmode) {
				yymm = "select date_format(`交換期限`,'%Y-%m') , count(m.cstmid)" +
					@"
					from meter as m , kihon as k
					where m.cstmid>0
					and m.cstmid=k.cstmid
					and k.閉栓=0
					group by date_format(`交換期限`,'%Y-%m')
					order by date_format(`交換期限`,'%Y-%m');";
			}
			if (ConfOpt.sqlite3mode) {
				yymm = @"
select substr(交換期限,0,8) , count(m.cstmid)
from meter as m , kihon as k
where m.cstmid>0
and m.cstmid=k.cstmid
and k.閉栓=0
group by  substr(交換期限,0,8)
order by  substr(交換期限,0,8);
";
			}
			
			DbFunc.createAdapter(yymm);
			dtbl = new DataTable();
			DbFunc.adpt.Fill(dtbl);
			int wwx = 1000;
			double zzm = 1.0;
			prtDlg = new SelectPrintPreviewDialog() ;
			prtDlg.Document = printDocument2 ;
			prtDlg.Width = wwx;
			prtDlg.Height = 700 ;
			prtDlg.PrintPreviewControl.Zoom = zzm ;
			prtDlg.AutoClose = true ;
			// The summary has fourteen columns and is set to landscape before the preview is
			// shown.
			printDocument2.DefaultPageSettings.Landscape = true;

			prtDlg.ShowDialog() ;
			if (prtDlg.mOK)
			{
				printDocument2.Print();
			} 
			
			prtDlg.Dispose();
		}
		/// <summary>
		/// Draws the summary on a single page: one row per year, a total column, then a column for
		/// each month. Columns are 60 wide: year at x0 = 100, total at x1 = 160, January at x2 =
		/// 220, through December at x13 = 880, closing at x14 = 940.
		/// </summary>
		private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics gr = e.Graphics;
			Font fnt1 = new Font("ＭＳ ゴシック",8);
			Font fnt2 = new Font("ＭＳ ゴシック",10);
			Font fnt3 = new Font("ＭＳ ゴシック",12);
			float ltop = 28f;
			float ltop2 = 12f;
			float x0, x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11, x12, x13, x14;
			float fx0 = 0f;
			float ttop = 0f;
			float tbottom = 0f;
			float dText = 60f;
			const float h80 = 80;
			x0 = 100f;
			x1 = x0 + dText ;
			x2 = x1 + dText * 1 ;
			x3 = x1 + dText * 2 ;
			x4 = x1 + dText * 3 ;
			x5 = x1 + dText * 4 ;
			x6 = x1 + dText * 5 ;
			x7 = x1 + dText * 6 ;
			x8 = x1 + dText * 7 ;
			x9 = x1 + dText * 8 ;
			x10 = x1 + dText * 9 ;
			x11 = x1 + dText * 10 ;
			x12 = x1 + dText * 11 ;
			x13 = x1 + dText * 12 ;
			x14 = x1 + dText * 13 ;
			fx0 = h80;
			gr.DrawString("検満メータ集計表(閉栓を除く)",
				fnt3, Brushes.Black, x0 + 200, fx0);
			gr.DrawString(mToday + " 作成",
				fnt2, Brushes.Black, x0, fx0);
			float dw = 20f;
			fx0 += ltop * 2;
			tbottom = fx0 - ltop2;
			ttop = tbottom + ltop;
			gr.DrawString("計",
				fnt2, Brushes.Black, x1 + dw, fx0);
			gr.DrawString("1月",
				fnt2, Brushes.Black, x2 + dw, fx0);
			gr.DrawString("2月",
				fnt2, Brushes.Black, x3 + dw, fx0);
			gr.DrawString("3月",
				fnt2, Brushes.Black, x4 + dw, fx0);
			gr.DrawString("4月",
				fnt2, Brushes.Black, x5 + dw, fx0);
			gr.DrawString("5月",
				fnt2, Brushes.Black, x6 + dw, fx0);
			gr.DrawString("6月",
				fnt2, Brushes.Black, x7 + dw, fx0);
			gr.DrawString("7月",
				fnt2, Brushes.Black, x8 + dw, fx0);
			gr.DrawString("8月",
				fnt2, Brushes.Black, x9 + dw, fx0);
			gr.DrawString("9月",
				fnt2, Brushes.Black, x10 + dw, fx0);
			gr.DrawString("10月",
				fnt2, Brushes.Black, x11 + dw, fx0);
			gr.DrawString("11月",
				fnt2, Brushes.Black, x12 + dw, fx0);
			gr.DrawString("12月",
				fnt2, Brushes.Black, x13 + dw, fx0);
			gr.DrawLine(new Pen(Color.Black), x0, tbottom , x0, ttop );
			gr.DrawLine(new Pen(Color.Black), x1, tbottom , x1, ttop );
			gr.DrawLine(new Pen(Color.Black), x2, tbottom , x2, ttop );
			gr.DrawLine(new Pen(Color.Black), x3, tbottom , x3, ttop );
			gr.DrawLine(new Pen(Color.Black), x4, tbottom , x4, ttop );
			gr.DrawLine(new Pen(Color.Black), x5, tbottom , x5, ttop );
			gr.DrawLine(new Pen(Color.Black), x6, tbottom , x6, ttop );
			gr.DrawLine(new Pen(Color.Black), x7, tbottom , x7, ttop );
			gr.DrawLine(new Pen(Color.Black), x8, tbottom , x8, ttop );
			gr.DrawLine(new Pen(Color.Black), x9, tbottom , x9, ttop );
			gr.DrawLine(new Pen(Color.Black), x10, tbottom , x10, ttop );
			gr.DrawLine(new Pen(Color.Black), x11, tbottom , x11, ttop );
			gr.DrawLine(new Pen(Color.Black), x12, tbottom , x12, ttop );
			gr.DrawLine(new Pen(Color.Black), x13, tbottom , x13, ttop );
			gr.DrawLine(new Pen(Color.Black), x14, tbottom , x14, ttop );
			gr.DrawLine(new Pen(Color.Black), x0, tbottom , x14, tbottom );
			fx0 += ltop;
			tbottom = fx0 - ltop2;
			ttop = tbottom + ltop;
			gr.DrawLine(new Pen(Color.Black), x0, tbottom , x0, ttop );
			gr.DrawLine(new Pen(Color.Black), x1, tbottom , x1, ttop );
			gr.DrawLine(new Pen(Color.Black), x2, tbottom , x2, ttop );
			gr.DrawLine(new Pen(Color.Black), x3, tbottom , x3, ttop );
			gr.DrawLine(new Pen(Color.Black), x4, tbottom , x4, ttop );
			gr.DrawLine(new Pen(Color.Black), x5, tbottom , x5, ttop );
			gr.DrawLine(new Pen(Color.Black), x6, tbottom , x6, ttop );
			gr.DrawLine(new Pen(Color.Black), x7, tbottom , x7, ttop );
			gr.DrawLine(new Pen(Color.Black), x8, tbottom , x8, ttop );
			gr.DrawLine(new Pen(Color.Black), x9, tbottom , x9, ttop );
			gr.DrawLine(new Pen(Color.Black), x10, tbottom , x10, ttop );
			gr.DrawLine(new Pen(Color.Black), x11, tbottom , x11, ttop );
			gr.DrawLine(new Pen(Color.Black), x12, tbottom , x12, ttop );
			gr.DrawLine(new Pen(Color.Black), x13, tbottom , x13, ttop );
			gr.DrawLine(new Pen(Color.Black), x14, tbottom , x14, ttop );
			gr.DrawLine(new Pen(Color.Black), x0, tbottom , x14, tbottom );
			// Both year values assume the short date string begins with a four-digit year.
			int firstyear = int.Parse(mToday.Substring(0,4));
			int rowNo = 0;
			int startYear = 0;
			int ymtot = 0;
			int total = 0;
			int mototot = 0;
			int ThisYear = int.Parse(DateTime.Today.ToShortDateString().Substring(0,4));
			int kigengire = 0;			
			while (rowNo < dtbl.Rows.Count) {
				string kikan = dtbl.Rows[rowNo][0].ToString();
				string kensu = dtbl.Rows[rowNo][1].ToString();
				string kikanYY = "";
				string kikanMM = "";
				if (kikan.Length >= 7) {				
					kikanYY = kikan.Substring(0,4);
					// Rows from years before the current one are not tabulated and are only summed
					// into kigengire for the line printed after the table.
					if (int.Parse(kikanYY) < ThisYear) {
						kigengire += int.Parse(kensu);
						rowNo ++;
						continue;
					}
					kikanMM = kikan.Substring(5,2);
					// The first tabulated row fixes the starting year, capped at the current year,
					// and prints its label.
					if (startYear == 0) {
						startYear = int.Parse(kikanYY);
						if (startYear > firstyear) {
							startYear = firstyear;
						}
						gr.DrawString( (startYear + ymtot).ToString(),
							fnt2, Brushes.Black, x0 + dw, fx0);
					}

					// Closes year rows until the table reaches this row's year. Each step prints
					// the finished year's total, resets it, moves down 28 and draws the next row's
					// box. Years with no meters still get an empty row.
					while ((kikanYY) != (startYear + ymtot).ToString())
					{
						gr.DrawString(total.ToString().PadLeft(4),
							fnt2, Brushes.Black, x1 + dw, fx0);
						total = 0;											
						ymtot ++;
						fx0 += ltop;
						tbottom = fx0 - ltop2;
						ttop = tbottom + ltop;
						gr.DrawString((startYear + ymtot).ToString(),
							fnt2, Brushes.Black, x0 + dw, fx0);		
						// This line Box Write
						gr.DrawLine(new Pen(Color.Black), x0, tbottom , x0, ttop );
						gr.DrawLine(new Pen(Color.Black), x1, tbottom , x1, ttop );
						gr.DrawLine(new Pen(Color.Black), x2, tbottom , x2, ttop );
						gr.DrawLine(new Pen(Color.Black), x3, tbottom , x3, ttop );
						gr.DrawLine(new Pen(Color.Black), x4, tbottom , x4, ttop );
						gr.DrawLine(new Pen(Color.Black), x5, tbottom , x5, ttop );
						gr.DrawLine(new Pen(Color.Black), x6, tbottom , x6, ttop );
						gr.DrawLine(new Pen(Color.Black), x7, tbottom , x7, ttop );
						gr.DrawLine(new Pen(Color.Black), x8, tbottom , x8, ttop );
						gr.DrawLine(new Pen(Color.Black), x9, tbottom , x9, ttop );
						gr.DrawLine(new Pen(Color.Black), x10, tbottom , x10, ttop );
						gr.DrawLine(new Pen(Color.Black), x11, tbottom , x11, ttop );
						gr.DrawLine(new Pen(Color.Black), x12, tbottom , x12, ttop );
						gr.DrawLine(new Pen(Color.Black), x13, tbottom , x13, ttop );
						gr.DrawLine(new Pen(Color.Black), x14, tbottom , x14, ttop );
						gr.DrawLine(new Pen(Color.Black), x0, tbottom , x14, tbottom );
					}
					
					if (kikanYY == (startYear + ymtot).ToString() )	{
						float wtop = 0f;
						// Maps "01" to "12" onto the month columns; any other month text leaves
						// wtop at 0.
						if (kikanMM == "01") {
							wtop = x2 ;
						} else if (kikanMM == "02") {
							wtop = x3 ;
						} else if (kikanMM == "03") {
							wtop = x4 ;
						} else if (kikanMM == "04") {
							wtop = x5 ;
						} else if (kikanMM == "05") {
							wtop = x6 ;
						} else if (kikanMM == "06") {
							wtop = x7 ;
						} else if (kikanMM == "07") {
							wtop = x8 ;
						} else if (kikanMM == "08") {
							wtop = x9 ;
						} else if (kikanMM == "09") {
							wtop = x10 ;
						} else if (kikanMM == "10") {
							wtop = x11 ;
						} else if (kikanMM == "11") {
							wtop = x12 ;
						} else if (kikanMM == "12") {
							wtop = x13 ;
						} 
						// total is the current year's sum and mototot the sum over every tabulated
						// row. Example: 2025/01 = 5, 2025/03 = 2 and 2026/04 = 1 give 2025 a total
						// of 7, 2026 a total of 1, and mototot = 8.
						total += int.Parse(kensu);
						mototot += int.Parse(kensu);
						gr.DrawString(kensu.PadLeft(4),
							fnt2, Brushes.Black, wtop + dw, fx0);
						rowNo ++;
					}
				} else {
					rowNo ++;
				}
			}
			// Flushes the last year's total, which the year-advance loop never reaches, then draws
			// the closing line and the grand total beneath.
			gr.DrawString(total.ToString().PadLeft(4), fnt2, Brushes.Black, x1 + dw, fx0);
			gr.DrawLine(new Pen(Color.Black), x0, ttop , x14, ttop );
			fx0 += ltop;
			gr.DrawString(mototot.ToString().PadLeft(4), fnt2, Brushes.Black, x1 + dw, fx0);
			// Shows the count of meters from earlier years as "<current year> まで n", only when
			// there is at least one.
			if (kigengire > 0) {
				fx0 += ltop;
				gr.DrawString(ThisYear.ToString() + " まで" + kigengire.ToString().PadLeft(4), fnt2, Brushes.Black,
					x0 + dw, fx0);
			}
			// gr.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			fnt3.Dispose();
			fnt2.Dispose();			
			fnt1.Dispose();
		}
		private void buttonCsv_Click(object sender, EventArgs e)
		{
			// The check reads dtbl, but the export writes the grid rows.
			if (dtbl == null || dtbl.Rows.Count == 0) {
				MessageBox.Show("該当するデータがありません");
				return;
			}
			mkcsvfile();
		}
		private void mkcsvfile()
		{
			// Overwrites the file in the csv folder under CnStr.workdir, using the system's
			// default ANSI code page.
			StreamWriter sw = new StreamWriter(CnStr.workdir + @"\csv\ガスメータ検索結果.csv", false, Encoding.Default);
			sw.Write(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
				"閉栓" , "顧客番号" , "氏　　名" ,"メーカ" , "型式", "製造番号" , "流量" , "種別", "入口" , "有効年月"));
			
			for (int i = 0 ; i < dataGridView1.Rows.Count ; i++) {
				// Values are joined with commas as shown in the grid, without quoting.
				sw.Write(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
					dataGridView1.Rows[i].Cells[0].Value.ToString() , 
					dataGridView1.Rows[i].Cells[1].Value.ToString() ,
					dataGridView1.Rows[i].Cells[2].Value.ToString() , 
					dataGridView1.Rows[i].Cells[3].Value.ToString() ,
					dataGridView1.Rows[i].Cells[4].Value.ToString() , 
					dataGridView1.Rows[i].Cells[5].Value.ToString() , 
					dataGridView1.Rows[i].Cells[6].Value.ToString() , 
					dataGridView1.Rows[i].Cells[7].Value.ToString() , 
					dataGridView1.Rows[i].Cells[8].Value.ToString() , 
					dataGridView1.Rows[i].Cells[9].Value.ToString()
					));
			}
			sw.Close();
			MessageBox.Show(CnStr.workdir + @"\csv フォルダに作成しました");
		}
	}
}
