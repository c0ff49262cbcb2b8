namespace csRalrotro
{
	partial class FormSearchReg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.buttonSearch2 = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonSearch1 = new System.Windows.Forms.Button();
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
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonCsv = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonClose2 = new System.Windows.Forms.Button();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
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
			this.tabControl1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(848, 542);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage1.Controls.Add(this.buttonSearch2);
			this.tabPage1.Controls.Add(this.buttonClose);
			this.tabPage1.Controls.Add(this.buttonSearch1);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 26);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.tabPage1.Size = new System.Drawing.Size(840, 512);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "条件";
			// 
			// buttonSearch2
			// 
			this.buttonSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSearch2.AutoSize = true;
			this.buttonSearch2.Location = new System.Drawing.Point(676, 164);
			this.buttonSearch2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.buttonSearch2.Name = "buttonSearch2";
			this.buttonSearch2.Size = new System.Drawing.Size(134, 30);
			this.buttonSearch2.TabIndex = 9;
			this.buttonSearch2.TabStop = false;
			this.buttonSearch2.Text = "接続管も表示";
			this.buttonSearch2.UseVisualStyleBackColor = true;
			this.buttonSearch2.Click += new System.EventHandler(this.buttonSearch2_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.AutoSize = true;
			this.buttonClose.Location = new System.Drawing.Point(676, 14);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(134, 30);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.TabStop = false;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonSearch1
			// 
			this.buttonSearch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSearch1.AutoSize = true;
			this.buttonSearch1.Location = new System.Drawing.Point(676, 89);
			this.buttonSearch1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.buttonSearch1.Name = "buttonSearch1";
			this.buttonSearch1.Size = new System.Drawing.Size(134, 30);
			this.buttonSearch1.TabIndex = 7;
			this.buttonSearch1.TabStop = false;
			this.buttonSearch1.Text = "検索実行";
			this.buttonSearch1.UseVisualStyleBackColor = true;
			this.buttonSearch1.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButtonSort1);
			this.groupBox3.Controls.Add(this.radioButtonSort2);
			this.groupBox3.Location = new System.Drawing.Point(56, 357);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.groupBox3.Size = new System.Drawing.Size(756, 82);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "ソート順";
			// 
			// radioButtonSort1
			// 
			this.radioButtonSort1.AutoSize = true;
			this.radioButtonSort1.Location = new System.Drawing.Point(28, 38);
			this.radioButtonSort1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.radioButtonSort1.Name = "radioButtonSort1";
			this.radioButtonSort1.Size = new System.Drawing.Size(138, 20);
			this.radioButtonSort1.TabIndex = 1;
			this.radioButtonSort1.Text = "顧客番号を優先";
			this.radioButtonSort1.UseVisualStyleBackColor = true;
			// 
			// radioButtonSort2
			// 
			this.radioButtonSort2.AutoSize = true;
			this.radioButtonSort2.Location = new System.Drawing.Point(316, 38);
			this.radioButtonSort2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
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
			this.groupBox2.Location = new System.Drawing.Point(58, 211);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.groupBox2.Size = new System.Drawing.Size(756, 130);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "有効年月の範囲指定";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(525, 79);
			this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "年";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(648, 79);
			this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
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
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"11",
			"12"});
			this.comboBoxMon2.Location = new System.Drawing.Point(557, 75);
			this.comboBoxMon2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.comboBoxMon2.Name = "comboBoxMon2";
			this.comboBoxMon2.Size = new System.Drawing.Size(83, 24);
			this.comboBoxMon2.TabIndex = 7;
			this.comboBoxMon2.TabStop = false;
			// 
			// comboBoxYear2
			// 
			this.comboBoxYear2.Enabled = false;
			this.comboBoxYear2.FormattingEnabled = true;
			this.comboBoxYear2.Location = new System.Drawing.Point(425, 75);
			this.comboBoxYear2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.comboBoxYear2.Name = "comboBoxYear2";
			this.comboBoxYear2.Size = new System.Drawing.Size(92, 24);
			this.comboBoxYear2.TabIndex = 6;
			this.comboBoxYear2.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(238, 79);
			this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "年";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(361, 79);
			this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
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
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"11",
			"12"});
			this.comboBoxMon1.Location = new System.Drawing.Point(270, 75);
			this.comboBoxMon1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.comboBoxMon1.Name = "comboBoxMon1";
			this.comboBoxMon1.Size = new System.Drawing.Size(83, 24);
			this.comboBoxMon1.TabIndex = 3;
			this.comboBoxMon1.TabStop = false;
			// 
			// comboBoxYear1
			// 
			this.comboBoxYear1.Enabled = false;
			this.comboBoxYear1.FormattingEnabled = true;
			this.comboBoxYear1.Location = new System.Drawing.Point(138, 75);
			this.comboBoxYear1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.comboBoxYear1.Name = "comboBoxYear1";
			this.comboBoxYear1.Size = new System.Drawing.Size(92, 24);
			this.comboBoxYear1.TabIndex = 2;
			this.comboBoxYear1.TabStop = false;
			// 
			// radioButtonKigen2
			// 
			this.radioButtonKigen2.AutoSize = true;
			this.radioButtonKigen2.Location = new System.Drawing.Point(28, 77);
			this.radioButtonKigen2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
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
			this.radioButtonKigen1.Location = new System.Drawing.Point(28, 37);
			this.radioButtonKigen1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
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
			this.groupBox1.Location = new System.Drawing.Point(56, 65);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.groupBox1.Size = new System.Drawing.Size(576, 130);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "検索する顧客の範囲";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(364, 80);
			this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "―";
			// 
			// textBoxCstm2
			// 
			this.textBoxCstm2.Enabled = false;
			this.textBoxCstm2.Location = new System.Drawing.Point(398, 77);
			this.textBoxCstm2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.textBoxCstm2.Name = "textBoxCstm2";
			this.textBoxCstm2.Size = new System.Drawing.Size(124, 23);
			this.textBoxCstm2.TabIndex = 1;
			// 
			// textBoxCstm1
			// 
			this.textBoxCstm1.Enabled = false;
			this.textBoxCstm1.Location = new System.Drawing.Point(232, 77);
			this.textBoxCstm1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.textBoxCstm1.Name = "textBoxCstm1";
			this.textBoxCstm1.Size = new System.Drawing.Size(124, 23);
			this.textBoxCstm1.TabIndex = 0;
			this.textBoxCstm1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCstm1_KeyDown);
			this.textBoxCstm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm1_KeyPress);
			// 
			// radioButtonCstm1
			// 
			this.radioButtonCstm1.AutoSize = true;
			this.radioButtonCstm1.Location = new System.Drawing.Point(28, 39);
			this.radioButtonCstm1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.radioButtonCstm1.Name = "radioButtonCstm1";
			this.radioButtonCstm1.Size = new System.Drawing.Size(122, 20);
			this.radioButtonCstm1.TabIndex = 2;
			this.radioButtonCstm1.Text = "すべての顧客";
			this.radioButtonCstm1.UseVisualStyleBackColor = true;
			// 
			// radioButtonCstm2
			// 
			this.radioButtonCstm2.AutoSize = true;
			this.radioButtonCstm2.Location = new System.Drawing.Point(28, 79);
			this.radioButtonCstm2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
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
			this.label1.Location = new System.Drawing.Point(304, 24);
			this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "調整器の条件検索";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage2.Controls.Add(this.dataGridView1);
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.Location = new System.Drawing.Point(4, 26);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.tabPage2.Size = new System.Drawing.Size(840, 512);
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
			this.Column4,
			this.Column5,
			this.Column7,
			this.Column9,
			this.Column6,
			this.Column10,
			this.Column8,
			this.Column11});
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(5, 34);
			this.dataGridView1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.Size = new System.Drawing.Size(830, 474);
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
			// Column4
			// 
			this.Column4.HeaderText = "種別";
			this.Column4.Name = "Column4";
			this.Column4.Width = 80;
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
			// Column9
			// 
			this.Column9.HeaderText = "流量";
			this.Column9.Name = "Column9";
			this.Column9.Width = 80;
			// 
			// Column6
			// 
			this.Column6.HeaderText = "製造年月";
			this.Column6.Name = "Column6";
			this.Column6.Visible = false;
			this.Column6.Width = 80;
			// 
			// Column10
			// 
			this.Column10.HeaderText = "有効年月";
			this.Column10.Name = "Column10";
			this.Column10.Width = 80;
			// 
			// Column8
			// 
			this.Column8.HeaderText = "接続管";
			this.Column8.Name = "Column8";
			// 
			// Column11
			// 
			this.Column11.HeaderText = "有効年月";
			this.Column11.Name = "Column11";
			// 
			// panel1
			// 
			this.panel1.AutoSize = false;
			this.panel1.Controls.Add(this.buttonCsv);
			this.panel1.Controls.Add(this.buttonPrint);
			this.panel1.Controls.Add(this.buttonClose2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(5, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(830, 30);
			this.panel1.TabIndex = 12;
			// 
			// buttonCsv
			// 
			this.buttonCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCsv.AutoSize = true;
			this.buttonCsv.Location = new System.Drawing.Point(602, 0);
			this.buttonCsv.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCsv.Name = "buttonCsv";
			this.buttonCsv.Size = new System.Drawing.Size(69, 26);
			this.buttonCsv.TabIndex = 15;
			this.buttonCsv.Text = "CSV";
			this.buttonCsv.UseVisualStyleBackColor = true;
			this.buttonCsv.Click += new System.EventHandler(this.buttonCsv_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrint.AutoSize = true;
			this.buttonPrint.Enabled = false;
			this.buttonPrint.Location = new System.Drawing.Point(675, 0);
			this.buttonPrint.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(69, 26);
			this.buttonPrint.TabIndex = 10;
			this.buttonPrint.Text = "印　刷";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonClose2
			// 
			this.buttonClose2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose2.AutoSize = true;
			this.buttonClose2.Location = new System.Drawing.Point(748, 0);
			this.buttonClose2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.buttonClose2.Name = "buttonClose2";
			this.buttonClose2.Size = new System.Drawing.Size(69, 26);
			this.buttonClose2.TabIndex = 11;
			this.buttonClose2.Text = "閉じる";
			this.buttonClose2.UseVisualStyleBackColor = true;
			this.buttonClose2.Click += new System.EventHandler(this.buttonClose2_Click);
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// FormSearchReg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(848, 542);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.Name = "FormSearchReg";
			this.Text = "FormSearchReg";
			this.Load += new System.EventHandler(this.FormSearchReg_Load);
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
		private System.Windows.Forms.Button buttonSearch1;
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
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.Button buttonClose2;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.RadioButton radioButtonCstm1;
		private System.Windows.Forms.RadioButton radioButtonCstm2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonCsv;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
		private System.Windows.Forms.Button buttonSearch2;
	}
}
