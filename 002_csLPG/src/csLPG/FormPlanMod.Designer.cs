namespace csLPG {
    partial class FormPlanMod {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lyobiinfo = new System.Windows.Forms.Label();
            this.lsiyoinfo = new System.Windows.Forms.Label();
            this.lyobiinfo0 = new System.Windows.Forms.Label();
            this.lsiyoinfo0 = new System.Windows.Forms.Label();
            this.lcstminfo = new System.Windows.Forms.Label();
            this.btnReadData = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnCls = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tBxNext = new System.Windows.Forms.TextBox();
            this.lnext2 = new System.Windows.Forms.Label();
            this.lnext1 = new System.Windows.Forms.Label();
            this.tBxKakunin = new System.Windows.Forms.TextBox();
            this.lkakunin3 = new System.Windows.Forms.Label();
            this.lkakunin2 = new System.Windows.Forms.Label();
            this.lkakunin1 = new System.Windows.Forms.Label();
            this.lkakunin = new System.Windows.Forms.Label();
            this.tBxHdate = new System.Windows.Forms.TextBox();
            this.lhdate = new System.Windows.Forms.Label();
            this.tBxYobiVol = new System.Windows.Forms.TextBox();
            this.lyobiVol = new System.Windows.Forms.Label();
            this.tBxRoMeter = new System.Windows.Forms.TextBox();
            this.lRoMeter = new System.Windows.Forms.Label();
            this.tBxHmeter = new System.Windows.Forms.TextBox();
            this.lhmeter = new System.Windows.Forms.Label();
            this.l30xAvg = new System.Windows.Forms.Label();
            this.tBxAvgNow = new System.Windows.Forms.TextBox();
            this.lAvgNow = new System.Windows.Forms.Label();
            this.tBxAvgMax = new System.Windows.Forms.TextBox();
            this.lAvgMax = new System.Windows.Forms.Label();
            this.tBxAvgAvg = new System.Windows.Forms.TextBox();
            this.lAvgAvg = new System.Windows.Forms.Label();
            this.tBxAvg = new System.Windows.Forms.TextBox();
            this.lAvg = new System.Windows.Forms.Label();
            this.tBxSyohi = new System.Windows.Forms.TextBox();
            this.lSyohi = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHint1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lyobiinfo
            // 
            this.lyobiinfo.AutoSize = true;
            this.lyobiinfo.Location = new System.Drawing.Point(800, 37);
            this.lyobiinfo.Name = "lyobiinfo";
            this.lyobiinfo.Size = new System.Drawing.Size(93, 16);
            this.lyobiinfo.TabIndex = 96;
            this.lyobiinfo.Text = "消費側容器";
            // 
            // lsiyoinfo
            // 
            this.lsiyoinfo.AutoSize = true;
            this.lsiyoinfo.Location = new System.Drawing.Point(800, 9);
            this.lsiyoinfo.Name = "lsiyoinfo";
            this.lsiyoinfo.Size = new System.Drawing.Size(93, 16);
            this.lsiyoinfo.TabIndex = 95;
            this.lsiyoinfo.Text = "消費側容器";
            // 
            // lyobiinfo0
            // 
            this.lyobiinfo0.AutoSize = true;
            this.lyobiinfo0.Location = new System.Drawing.Point(706, 37);
            this.lyobiinfo0.Name = "lyobiinfo0";
            this.lyobiinfo0.Size = new System.Drawing.Size(93, 16);
            this.lyobiinfo0.TabIndex = 94;
            this.lyobiinfo0.Text = "予備側容器";
            // 
            // lsiyoinfo0
            // 
            this.lsiyoinfo0.AutoSize = true;
            this.lsiyoinfo0.Location = new System.Drawing.Point(706, 9);
            this.lsiyoinfo0.Name = "lsiyoinfo0";
            this.lsiyoinfo0.Size = new System.Drawing.Size(93, 16);
            this.lsiyoinfo0.TabIndex = 93;
            this.lsiyoinfo0.Text = "消費側容器";
            // 
            // lcstminfo
            // 
            this.lcstminfo.AutoSize = true;
            this.lcstminfo.Location = new System.Drawing.Point(9, 37);
            this.lcstminfo.Name = "lcstminfo";
            this.lcstminfo.Size = new System.Drawing.Size(80, 16);
            this.lcstminfo.TabIndex = 92;
            this.lcstminfo.Text = "cstminfo";
            // 
            // btnReadData
            // 
            this.btnReadData.Location = new System.Drawing.Point(598, 1);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(81, 29);
            this.btnReadData.TabIndex = 91;
            this.btnReadData.Text = "読込";
            this.btnReadData.UseVisualStyleBackColor = true;
            this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(100, 5);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(488, 24);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.KeyPress += comboBox1_KeyPress;
            this.comboBox1.KeyDown += comboBox1_KeyDown;
            this.comboBox1.Click += comboBox1_SelectedIndexChanged;
            // 
            // btnCls
            // 
            this.btnCls.Location = new System.Drawing.Point(2, 1);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(75, 29);
            this.btnCls.TabIndex = 89;
            this.btnCls.TabStop = false;
            this.btnCls.Text = "閉じる";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4,
                this.Column11,
                this.Column12,
                this.Column14,
                this.Column18,
                this.Column15,
                this.Column17,
                this.Column5,
                this.Column20);
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 60);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1232, 417);
            this.dataGridView1.TabIndex = 97;
            // 
            // tBxNext
            // 
            this.tBxNext.Location = new System.Drawing.Point(187, 161);
            this.tBxNext.Name = "tBxNext";
            this.tBxNext.Size = new System.Drawing.Size(93, 23);
            this.tBxNext.TabIndex = 5;
            this.tBxNext.Text = "123456789";
            this.tBxNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxNext.KeyDown += tBxNext_KeyDown;
            this.tBxNext.KeyPress += tBxNext_KeyPress;
            // 
            // lnext2
            // 
            this.lnext2.AutoSize = true;
            this.lnext2.Location = new System.Drawing.Point(49, 164);
            this.lnext2.Name = "lnext2";
            this.lnext2.Size = new System.Drawing.Size(127, 16);
            this.lnext2.TabIndex = 105;
            this.lnext2.Text = "顧客番号を入力";
            this.lnext2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lnext1
            // 
            this.lnext1.AutoSize = true;
            this.lnext1.Location = new System.Drawing.Point(117, 137);
            this.lnext1.Name = "lnext1";
            this.lnext1.Size = new System.Drawing.Size(110, 16);
            this.lnext1.TabIndex = 104;
            this.lnext1.Text = "保存しました";
            this.lnext1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tBxKakunin
            // 
            this.tBxKakunin.Location = new System.Drawing.Point(220, 103);
            this.tBxKakunin.Name = "tBxKakunin";
            this.tBxKakunin.Size = new System.Drawing.Size(60, 23);
            this.tBxKakunin.TabIndex = 4;
            this.tBxKakunin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxKakunin.KeyDown += tBxKakunin_KeyDown;
            this.tBxKakunin.KeyPress += tBxKakunin_KeyPress;
            // 
            // lkakunin3
            // 
            this.lkakunin3.AutoSize = true;
            this.lkakunin3.Location = new System.Drawing.Point(85, 105);
            this.lkakunin3.Name = "lkakunin3";
            this.lkakunin3.Size = new System.Drawing.Size(129, 16);
            this.lkakunin3.TabIndex = 102;
            this.lkakunin3.Text = "(3) キャンセル";
            this.lkakunin3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lkakunin2
            // 
            this.lkakunin2.AutoSize = true;
            this.lkakunin2.Location = new System.Drawing.Point(85, 79);
            this.lkakunin2.Name = "lkakunin2";
            this.lkakunin2.Size = new System.Drawing.Size(95, 16);
            this.lkakunin2.TabIndex = 101;
            this.lkakunin2.Text = "(2) いいえ";
            this.lkakunin2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lkakunin1
            // 
            this.lkakunin1.AutoSize = true;
            this.lkakunin1.Location = new System.Drawing.Point(85, 52);
            this.lkakunin1.Name = "lkakunin1";
            this.lkakunin1.Size = new System.Drawing.Size(78, 16);
            this.lkakunin1.TabIndex = 100;
            this.lkakunin1.Text = "(1) はい";
            this.lkakunin1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lkakunin
            // 
            this.lkakunin.AutoSize = true;
            this.lkakunin.Location = new System.Drawing.Point(45, 24);
            this.lkakunin.Name = "lkakunin";
            this.lkakunin.Size = new System.Drawing.Size(178, 16);
            this.lkakunin.TabIndex = 99;
            this.lkakunin.Text = "以上でよろしいですか";
            this.lkakunin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tBxHdate
            // 
            this.tBxHdate.Location = new System.Drawing.Point(512, 21);
            this.tBxHdate.Name = "tBxHdate";
            this.tBxHdate.Size = new System.Drawing.Size(98, 23);
            this.tBxHdate.TabIndex = 0;
            this.tBxHdate.Text = "2012/12/20";
            this.tBxHdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxHdate.KeyDown += tBxHdate_KeyDown;
            this.tBxHdate.KeyPress += tBxHdate_KeyPress;
            // 
            // lhdate
            // 
            this.lhdate.AutoSize = true;
            this.lhdate.Location = new System.Drawing.Point(448, 24);
            this.lhdate.Name = "lhdate";
            this.lhdate.Size = new System.Drawing.Size(59, 16);
            this.lhdate.TabIndex = 107;
            this.lhdate.Text = "日　付";
            // 
            // tBxYobiVol
            // 
            this.tBxYobiVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tBxYobiVol.Location = new System.Drawing.Point(862, 52);
            this.tBxYobiVol.Name = "tBxYobiVol";
            this.tBxYobiVol.Size = new System.Drawing.Size(70, 23);
            this.tBxYobiVol.TabIndex = 114;
            this.tBxYobiVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lyobiVol
            // 
            this.lyobiVol.AutoSize = true;
            this.lyobiVol.Location = new System.Drawing.Point(782, 56);
            this.lyobiVol.Name = "lyobiVol";
            this.lyobiVol.Size = new System.Drawing.Size(76, 16);
            this.lyobiVol.TabIndex = 113;
            this.lyobiVol.Text = "予備残量";
            // 
            // tBxRoMeter
            // 
            this.tBxRoMeter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tBxRoMeter.Location = new System.Drawing.Point(686, 52);
            this.tBxRoMeter.Name = "tBxRoMeter";
            this.tBxRoMeter.Size = new System.Drawing.Size(70, 23);
            this.tBxRoMeter.TabIndex = 112;
            this.tBxRoMeter.Text = "9999.9";
            this.tBxRoMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lRoMeter
            // 
            this.lRoMeter.AutoSize = true;
            this.lRoMeter.Location = new System.Drawing.Point(627, 56);
            this.lRoMeter.Name = "lRoMeter";
            this.lRoMeter.Size = new System.Drawing.Size(59, 16);
            this.lRoMeter.TabIndex = 111;
            this.lRoMeter.Text = "切指針";
            // 
            // tBxHmeter
            // 
            this.tBxHmeter.Location = new System.Drawing.Point(512, 52);
            this.tBxHmeter.Name = "tBxHmeter";
            this.tBxHmeter.Size = new System.Drawing.Size(98, 23);
            this.tBxHmeter.TabIndex = 1;
            this.tBxHmeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxHmeter.KeyDown += tBxHmeter_KeyDown;
            this.tBxHmeter.KeyPress += tBxHmeter_KeyPress;
            // 
            // lhmeter
            // 
            this.lhmeter.AutoSize = true;
            this.lhmeter.Location = new System.Drawing.Point(448, 55);
            this.lhmeter.Name = "lhmeter";
            this.lhmeter.Size = new System.Drawing.Size(59, 16);
            this.lhmeter.TabIndex = 109;
            this.lhmeter.Text = "指　針";
            // 
            // l30xAvg
            // 
            this.l30xAvg.AutoSize = true;
            this.l30xAvg.Location = new System.Drawing.Point(836, 117);
            this.l30xAvg.Name = "l30xAvg";
            this.l30xAvg.Size = new System.Drawing.Size(121, 16);
            this.l30xAvg.TabIndex = 123;
            this.l30xAvg.Text = "日平均 X 30日";
            // 
            // tBxAvgNow
            // 
            this.tBxAvgNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tBxAvgNow.Location = new System.Drawing.Point(754, 113);
            this.tBxAvgNow.Name = "tBxAvgNow";
            this.tBxAvgNow.Size = new System.Drawing.Size(70, 23);
            this.tBxAvgNow.TabIndex = 122;
            this.tBxAvgNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lAvgNow
            // 
            this.lAvgNow.AutoSize = true;
            this.lAvgNow.Location = new System.Drawing.Point(655, 117);
            this.lAvgNow.Name = "lAvgNow";
            this.lAvgNow.Size = new System.Drawing.Size(93, 16);
            this.lAvgNow.TabIndex = 121;
            this.lAvgNow.Text = "今回の平均";
            // 
            // tBxAvgMax
            // 
            this.tBxAvgMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tBxAvgMax.Location = new System.Drawing.Point(754, 164);
            this.tBxAvgMax.Name = "tBxAvgMax";
            this.tBxAvgMax.Size = new System.Drawing.Size(70, 23);
            this.tBxAvgMax.TabIndex = 120;
            this.tBxAvgMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lAvgMax
            // 
            this.lAvgMax.AutoSize = true;
            this.lAvgMax.Location = new System.Drawing.Point(655, 168);
            this.lAvgMax.Name = "lAvgMax";
            this.lAvgMax.Size = new System.Drawing.Size(93, 16);
            this.lAvgMax.TabIndex = 119;
            this.lAvgMax.Text = "過去の最大";
            // 
            // tBxAvgAvg
            // 
            this.tBxAvgAvg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tBxAvgAvg.Location = new System.Drawing.Point(754, 139);
            this.tBxAvgAvg.Name = "tBxAvgAvg";
            this.tBxAvgAvg.Size = new System.Drawing.Size(70, 23);
            this.tBxAvgAvg.TabIndex = 118;
            this.tBxAvgAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lAvgAvg
            // 
            this.lAvgAvg.AutoSize = true;
            this.lAvgAvg.Location = new System.Drawing.Point(655, 143);
            this.lAvgAvg.Name = "lAvgAvg";
            this.lAvgAvg.Size = new System.Drawing.Size(93, 16);
            this.lAvgAvg.TabIndex = 117;
            this.lAvgAvg.Text = "過去の平均";
            // 
            // tBxAvg
            // 
            this.tBxAvg.Location = new System.Drawing.Point(512, 115);
            this.tBxAvg.Name = "tBxAvg";
            this.tBxAvg.Size = new System.Drawing.Size(98, 23);
            this.tBxAvg.TabIndex = 3;
            this.tBxAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxAvg.KeyDown += tBxAvg_KeyDown;
            this.tBxAvg.KeyPress += tBxAvg_KeyPress;
            // 
            // lAvg
            // 
            this.lAvg.AutoSize = true;
            this.lAvg.Location = new System.Drawing.Point(328, 118);
            this.lAvg.Name = "lAvg";
            this.lAvg.Size = new System.Drawing.Size(179, 16);
            this.lAvg.TabIndex = 115;
            this.lAvg.Text = "予想日算出値（30日）";
            // 
            // tBxSyohi
            // 
            this.tBxSyohi.Location = new System.Drawing.Point(512, 84);
            this.tBxSyohi.Name = "tBxSyohi";
            this.tBxSyohi.Size = new System.Drawing.Size(98, 23);
            this.tBxSyohi.TabIndex = 2;
            this.tBxSyohi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lSyohi
            // 
            this.lSyohi.Location = new System.Drawing.Point(357, 87);
            this.lSyohi.Name = "lSyohi";
            this.lSyohi.Size = new System.Drawing.Size(150, 16);
            this.lSyohi.TabIndex = 124;
            this.lSyohi.Text = "32日間の消費量";
            this.lSyohi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelHint1);
            this.panel1.Controls.Add(this.tBxAvg);
            this.panel1.Controls.Add(this.tBxSyohi);
            this.panel1.Controls.Add(this.lkakunin);
            this.panel1.Controls.Add(this.lSyohi);
            this.panel1.Controls.Add(this.lkakunin1);
            this.panel1.Controls.Add(this.l30xAvg);
            this.panel1.Controls.Add(this.lkakunin2);
            this.panel1.Controls.Add(this.tBxAvgNow);
            this.panel1.Controls.Add(this.lkakunin3);
            this.panel1.Controls.Add(this.lAvgNow);
            this.panel1.Controls.Add(this.tBxKakunin);
            this.panel1.Controls.Add(this.tBxAvgMax);
            this.panel1.Controls.Add(this.lnext1);
            this.panel1.Controls.Add(this.lAvgMax);
            this.panel1.Controls.Add(this.lnext2);
            this.panel1.Controls.Add(this.tBxAvgAvg);
            this.panel1.Controls.Add(this.tBxNext);
            this.panel1.Controls.Add(this.lAvgAvg);
            this.panel1.Controls.Add(this.lhdate);
            this.panel1.Controls.Add(this.tBxHdate);
            this.panel1.Controls.Add(this.lAvg);
            this.panel1.Controls.Add(this.lhmeter);
            this.panel1.Controls.Add(this.tBxYobiVol);
            this.panel1.Controls.Add(this.tBxHmeter);
            this.panel1.Controls.Add(this.lyobiVol);
            this.panel1.Controls.Add(this.lRoMeter);
            this.panel1.Controls.Add(this.tBxRoMeter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 477);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1232, 209);
            this.panel1.TabIndex = 1;
            // 
            // labelHint1
            // 
            this.labelHint1.AutoSize = true;
            this.labelHint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelHint1.Location = new System.Drawing.Point(616, 24);
            this.labelHint1.Name = "labelHint1";
            this.labelHint1.Size = new System.Drawing.Size(309, 16);
            this.labelHint1.TabIndex = 134;
            this.labelHint1.Text = "左に日付を入力して Enter を打ちます";
            this.labelHint1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.btnCls);
            this.panel2.Controls.Add(this.btnReadData);
            this.panel2.Controls.Add(this.lyobiinfo);
            this.panel2.Controls.Add(this.lcstminfo);
            this.panel2.Controls.Add(this.lsiyoinfo);
            this.panel2.Controls.Add(this.lsiyoinfo0);
            this.panel2.Controls.Add(this.lyobiinfo0);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1232, 60);
            this.panel2.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = " 　検針日　";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            dataGridViewCellStyle1.Format = "0.0";
            dataGridViewCellStyle1.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "　指針　";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            dataGridViewCellStyle2.Format = "0.0";
            dataGridViewCellStyle2.NullValue = null;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column3.HeaderText = "消費量";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            dataGridViewCellStyle3.Format = "0.000";
            dataGridViewCellStyle3.NullValue = null;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column4.HeaderText = "日平均";
            this.Column4.Name = "Column4";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "　 配送日　";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "　　引渡容器　　";
            this.Column12.Name = "Column12";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "　　受取容器　　";
            this.Column14.Name = "Column14";
            // 
            // Column18
            // 
            dataGridViewCellStyle4.Format = "0.0";
            dataGridViewCellStyle4.NullValue = null;
            this.Column18.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column18.HeaderText = "取付指針";
            this.Column18.Name = "Column18";
            // 
            // Column15
            // 
            dataGridViewCellStyle5.Format = "0.0";
            dataGridViewCellStyle5.NullValue = null;
            this.Column15.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column15.HeaderText = " 切指針 ";
            this.Column15.Name = "Column15";
            // 
            // Column17
            // 
            this.Column17.HeaderText = " 　予想日　";
            this.Column17.Name = "Column17";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "予備残";
            this.Column5.Name = "Column5";
            // 
            // Column20
            // 
            this.Column20.HeaderText = "";
            this.Column20.MinimumWidth = 2;
            this.Column20.Name = "Column20";
            this.Column20.Visible = false;
            this.Column20.Width = 2;
            // 
            // FormPlanMod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 686);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormPlanMod";
            this.Text = "FormPlanMod";
            this.Load += new System.EventHandler(this.FormPlanMod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lyobiinfo;
        private System.Windows.Forms.Label lsiyoinfo;
        private System.Windows.Forms.Label lyobiinfo0;
        private System.Windows.Forms.Label lsiyoinfo0;
        private System.Windows.Forms.Label lcstminfo;
        private System.Windows.Forms.Button btnReadData;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tBxNext;
        private System.Windows.Forms.Label lnext2;
        private System.Windows.Forms.Label lnext1;
        private System.Windows.Forms.TextBox tBxKakunin;
        private System.Windows.Forms.Label lkakunin3;
        private System.Windows.Forms.Label lkakunin2;
        private System.Windows.Forms.Label lkakunin1;
        private System.Windows.Forms.Label lkakunin;
        private System.Windows.Forms.TextBox tBxHdate;
        private System.Windows.Forms.Label lhdate;
        private System.Windows.Forms.TextBox tBxYobiVol;
        private System.Windows.Forms.Label lyobiVol;
        private System.Windows.Forms.TextBox tBxRoMeter;
        private System.Windows.Forms.Label lRoMeter;
        private System.Windows.Forms.TextBox tBxHmeter;
        private System.Windows.Forms.Label lhmeter;
        private System.Windows.Forms.Label l30xAvg;
        private System.Windows.Forms.TextBox tBxAvgNow;
        private System.Windows.Forms.Label lAvgNow;
        private System.Windows.Forms.TextBox tBxAvgMax;
        private System.Windows.Forms.Label lAvgMax;
        private System.Windows.Forms.TextBox tBxAvgAvg;
        private System.Windows.Forms.Label lAvgAvg;
        private System.Windows.Forms.TextBox tBxAvg;
        private System.Windows.Forms.Label lAvg;
        private System.Windows.Forms.TextBox tBxSyohi;
        private System.Windows.Forms.Label lSyohi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelHint1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
    }
}
