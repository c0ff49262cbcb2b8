namespace csLPG {
    partial class FormOilHaiso {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ltopYobi = new System.Windows.Forms.Label();
            this.ltopVol = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.comboBoxCstm = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lnext1 = new System.Windows.Forms.Label();
            this.textBoxNext = new System.Windows.Forms.TextBox();
            this.lnext2 = new System.Windows.Forms.Label();
            this.lkakuni3 = new System.Windows.Forms.Label();
            this.lkakuni2 = new System.Windows.Forms.Label();
            this.lAvgMax = new System.Windows.Forms.Label();
            this.lkakuni1 = new System.Windows.Forms.Label();
            this.lkakunin = new System.Windows.Forms.Label();
            this.lavg = new System.Windows.Forms.Label();
            this.lAvgAvg = new System.Windows.Forms.Label();
            this.lAvgNow = new System.Windows.Forms.Label();
            this.lyobi = new System.Windows.Forms.Label();
            this.lvol = new System.Windows.Forms.Label();
            this.textBoxKakuni = new System.Windows.Forms.TextBox();
            this.textBoxAvg = new System.Windows.Forms.TextBox();
            this.textBoxAvgMax = new System.Windows.Forms.TextBox();
            this.textBoxAvgAvg = new System.Windows.Forms.TextBox();
            this.textBoxAvgNow = new System.Windows.Forms.TextBox();
            this.textBoxYobi = new System.Windows.Forms.TextBox();
            this.textBoxVol = new System.Windows.Forms.TextBox();
            this.textBoxKyuyu = new System.Windows.Forms.TextBox();
            this.textBoxHdate = new System.Windows.Forms.TextBox();
            this.lkyuyu = new System.Windows.Forms.Label();
            this.lhdate = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column5,
            this.Column3,
            this.Column6,
            this.Column4,
            this.Column7});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 67);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(885, 373);
            this.dataGridView1.TabIndex = 105;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ltopYobi);
            this.panel1.Controls.Add(this.ltopVol);
            this.panel1.Controls.Add(this.btnRead);
            this.panel1.Controls.Add(this.comboBoxCstm);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(885, 67);
            this.panel1.TabIndex = 134;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 119;
            this.label3.Text = "予備割当量";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 16);
            this.label2.TabIndex = 118;
            this.label2.Text = "満タン容量";
            // 
            // ltopYobi
            // 
            this.ltopYobi.AutoSize = true;
            this.ltopYobi.BackColor = System.Drawing.Color.White;
            this.ltopYobi.Location = new System.Drawing.Point(347, 39);
            this.ltopYobi.Name = "ltopYobi";
            this.ltopYobi.Size = new System.Drawing.Size(71, 16);
            this.ltopYobi.TabIndex = 117;
            this.ltopYobi.Text = "   10.0";
            // 
            // ltopVol
            // 
            this.ltopVol.AutoSize = true;
            this.ltopVol.BackColor = System.Drawing.Color.White;
            this.ltopVol.Location = new System.Drawing.Point(113, 39);
            this.ltopVol.Name = "ltopVol";
            this.ltopVol.Size = new System.Drawing.Size(71, 16);
            this.ltopVol.TabIndex = 116;
            this.ltopVol.Text = "   80.0";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(638, 3);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 24);
            this.btnRead.TabIndex = 115;
            this.btnRead.TabStop = false;
            this.btnRead.Text = "読　込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // comboBoxCstm
            // 
            this.comboBoxCstm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxCstm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCstm.FormattingEnabled = true;
            this.comboBoxCstm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBoxCstm.Location = new System.Drawing.Point(90, 4);
            this.comboBoxCstm.Name = "comboBoxCstm";
            this.comboBoxCstm.Size = new System.Drawing.Size(542, 24);
            this.comboBoxCstm.TabIndex = 0;
            this.comboBoxCstm.SelectedIndexChanged += new System.EventHandler(this.comboBoxCstm_SelectedIndexChanged);
            this.comboBoxCstm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            this.comboBoxCstm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxCstm_KeyDown);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(9, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 113;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lnext1);
            this.panel2.Controls.Add(this.textBoxNext);
            this.panel2.Controls.Add(this.lnext2);
            this.panel2.Controls.Add(this.lkakuni3);
            this.panel2.Controls.Add(this.lkakuni2);
            this.panel2.Controls.Add(this.lAvgMax);
            this.panel2.Controls.Add(this.lkakuni1);
            this.panel2.Controls.Add(this.lkakunin);
            this.panel2.Controls.Add(this.lavg);
            this.panel2.Controls.Add(this.lAvgAvg);
            this.panel2.Controls.Add(this.lAvgNow);
            this.panel2.Controls.Add(this.lyobi);
            this.panel2.Controls.Add(this.lvol);
            this.panel2.Controls.Add(this.textBoxKakuni);
            this.panel2.Controls.Add(this.textBoxAvg);
            this.panel2.Controls.Add(this.textBoxAvgMax);
            this.panel2.Controls.Add(this.textBoxAvgAvg);
            this.panel2.Controls.Add(this.textBoxAvgNow);
            this.panel2.Controls.Add(this.textBoxYobi);
            this.panel2.Controls.Add(this.textBoxVol);
            this.panel2.Controls.Add(this.textBoxKyuyu);
            this.panel2.Controls.Add(this.textBoxHdate);
            this.panel2.Controls.Add(this.lkyuyu);
            this.panel2.Controls.Add(this.lhdate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 440);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(885, 243);
            this.panel2.TabIndex = 135;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(405, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 16);
            this.label1.TabIndex = 158;
            this.label1.Text = "2014/12/20 形式";
            // 
            // lnext1
            // 
            this.lnext1.AutoSize = true;
            this.lnext1.Location = new System.Drawing.Point(656, 159);
            this.lnext1.Name = "lnext1";
            this.lnext1.Size = new System.Drawing.Size(110, 16);
            this.lnext1.TabIndex = 157;
            this.lnext1.Text = "保存しました";
            // 
            // textBoxNext
            // 
            this.textBoxNext.Location = new System.Drawing.Point(666, 194);
            this.textBoxNext.Name = "textBoxNext";
            this.textBoxNext.Size = new System.Drawing.Size(100, 23);
            this.textBoxNext.TabIndex = 9;
            this.textBoxNext.Text = "123456789";
            this.textBoxNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNext_KeyDown);
            this.textBoxNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            // 
            // lnext2
            // 
            this.lnext2.AutoSize = true;
            this.lnext2.Location = new System.Drawing.Point(532, 197);
            this.lnext2.Name = "lnext2";
            this.lnext2.Size = new System.Drawing.Size(127, 16);
            this.lnext2.TabIndex = 155;
            this.lnext2.Text = "顧客番号を入力";
            // 
            // lkakuni3
            // 
            this.lkakuni3.AutoSize = true;
            this.lkakuni3.Location = new System.Drawing.Point(553, 124);
            this.lkakuni3.Name = "lkakuni3";
            this.lkakuni3.Size = new System.Drawing.Size(93, 16);
            this.lkakuni3.TabIndex = 154;
            this.lkakuni3.Text = "キャンセル";
            // 
            // lkakuni2
            // 
            this.lkakuni2.AutoSize = true;
            this.lkakuni2.Location = new System.Drawing.Point(553, 103);
            this.lkakuni2.Name = "lkakuni2";
            this.lkakuni2.Size = new System.Drawing.Size(59, 16);
            this.lkakuni2.TabIndex = 153;
            this.lkakuni2.Text = "いいえ";
            // 
            // lAvgMax
            // 
            this.lAvgMax.Location = new System.Drawing.Point(57, 182);
            this.lAvgMax.Name = "lAvgMax";
            this.lAvgMax.Size = new System.Drawing.Size(213, 16);
            this.lAvgMax.TabIndex = 152;
            this.lAvgMax.Text = "過去の最大日平均ｘ30日";
            this.lAvgMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lkakuni1
            // 
            this.lkakuni1.AutoSize = true;
            this.lkakuni1.Location = new System.Drawing.Point(553, 82);
            this.lkakuni1.Name = "lkakuni1";
            this.lkakuni1.Size = new System.Drawing.Size(42, 16);
            this.lkakuni1.TabIndex = 151;
            this.lkakuni1.Text = "はい";
            // 
            // lkakunin
            // 
            this.lkakunin.AutoSize = true;
            this.lkakunin.Location = new System.Drawing.Point(518, 61);
            this.lkakunin.Name = "lkakunin";
            this.lkakunin.Size = new System.Drawing.Size(195, 16);
            this.lkakunin.TabIndex = 150;
            this.lkakunin.Text = "以上でよろしいですか？";
            // 
            // lavg
            // 
            this.lavg.Location = new System.Drawing.Point(57, 210);
            this.lavg.Name = "lavg";
            this.lavg.Size = new System.Drawing.Size(213, 16);
            this.lavg.TabIndex = 149;
            this.lavg.Text = "予想日算出の日平均ｘ30日";
            this.lavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lAvgAvg
            // 
            this.lAvgAvg.Location = new System.Drawing.Point(57, 154);
            this.lAvgAvg.Name = "lAvgAvg";
            this.lAvgAvg.Size = new System.Drawing.Size(213, 16);
            this.lAvgAvg.TabIndex = 148;
            this.lAvgAvg.Text = "日平均の平均ｘ30日";
            this.lAvgAvg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lAvgNow
            // 
            this.lAvgNow.Location = new System.Drawing.Point(57, 126);
            this.lAvgNow.Name = "lAvgNow";
            this.lAvgNow.Size = new System.Drawing.Size(213, 16);
            this.lAvgNow.TabIndex = 147;
            this.lAvgNow.Text = "000日間の日平均ｘ30日";
            this.lAvgNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lyobi
            // 
            this.lyobi.Location = new System.Drawing.Point(57, 98);
            this.lyobi.Name = "lyobi";
            this.lyobi.Size = new System.Drawing.Size(213, 16);
            this.lyobi.TabIndex = 146;
            this.lyobi.Text = "予備割当量（Ｌ）";
            this.lyobi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvol
            // 
            this.lvol.Location = new System.Drawing.Point(57, 70);
            this.lvol.Name = "lvol";
            this.lvol.Size = new System.Drawing.Size(213, 16);
            this.lvol.TabIndex = 145;
            this.lvol.Text = "満タン容量（Ｌ）";
            this.lvol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxKakuni
            // 
            this.textBoxKakuni.Location = new System.Drawing.Point(666, 121);
            this.textBoxKakuni.Name = "textBoxKakuni";
            this.textBoxKakuni.Size = new System.Drawing.Size(100, 23);
            this.textBoxKakuni.TabIndex = 8;
            this.textBoxKakuni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxKakuni.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKakuni_KeyDown);
            this.textBoxKakuni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            // 
            // textBoxAvg
            // 
            this.textBoxAvg.Location = new System.Drawing.Point(283, 207);
            this.textBoxAvg.Name = "textBoxAvg";
            this.textBoxAvg.Size = new System.Drawing.Size(111, 23);
            this.textBoxAvg.TabIndex = 7;
            this.textBoxAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAvg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAvg_KeyDown);
            this.textBoxAvg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            // 
            // textBoxAvgMax
            // 
            this.textBoxAvgMax.Location = new System.Drawing.Point(283, 179);
            this.textBoxAvgMax.Name = "textBoxAvgMax";
            this.textBoxAvgMax.Size = new System.Drawing.Size(111, 23);
            this.textBoxAvgMax.TabIndex = 6;
            this.textBoxAvgMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxAvgAvg
            // 
            this.textBoxAvgAvg.Location = new System.Drawing.Point(283, 151);
            this.textBoxAvgAvg.Name = "textBoxAvgAvg";
            this.textBoxAvgAvg.Size = new System.Drawing.Size(111, 23);
            this.textBoxAvgAvg.TabIndex = 5;
            this.textBoxAvgAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxAvgNow
            // 
            this.textBoxAvgNow.Location = new System.Drawing.Point(283, 123);
            this.textBoxAvgNow.Name = "textBoxAvgNow";
            this.textBoxAvgNow.Size = new System.Drawing.Size(111, 23);
            this.textBoxAvgNow.TabIndex = 4;
            this.textBoxAvgNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxYobi
            // 
            this.textBoxYobi.Location = new System.Drawing.Point(283, 95);
            this.textBoxYobi.Name = "textBoxYobi";
            this.textBoxYobi.Size = new System.Drawing.Size(111, 23);
            this.textBoxYobi.TabIndex = 3;
            this.textBoxYobi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxYobi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYobi_KeyDown);
            this.textBoxYobi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            // 
            // textBoxVol
            // 
            this.textBoxVol.Location = new System.Drawing.Point(283, 67);
            this.textBoxVol.Name = "textBoxVol";
            this.textBoxVol.Size = new System.Drawing.Size(111, 23);
            this.textBoxVol.TabIndex = 2;
            this.textBoxVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxVol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxVol_KeyDown);
            this.textBoxVol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            // 
            // textBoxKyuyu
            // 
            this.textBoxKyuyu.Location = new System.Drawing.Point(283, 39);
            this.textBoxKyuyu.Name = "textBoxKyuyu";
            this.textBoxKyuyu.Size = new System.Drawing.Size(111, 23);
            this.textBoxKyuyu.TabIndex = 1;
            this.textBoxKyuyu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxKyuyu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKyuyu_KeyDown);
            this.textBoxKyuyu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            // 
            // textBoxHdate
            // 
            this.textBoxHdate.Location = new System.Drawing.Point(283, 11);
            this.textBoxHdate.Name = "textBoxHdate";
            this.textBoxHdate.Size = new System.Drawing.Size(111, 23);
            this.textBoxHdate.TabIndex = 0;
            this.textBoxHdate.Text = "2014/10/25";
            this.textBoxHdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxHdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHdate_KeyDown);
            this.textBoxHdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdate_KeyPress);
            // 
            // lkyuyu
            // 
            this.lkyuyu.Location = new System.Drawing.Point(57, 42);
            this.lkyuyu.Name = "lkyuyu";
            this.lkyuyu.Size = new System.Drawing.Size(213, 16);
            this.lkyuyu.TabIndex = 135;
            this.lkyuyu.Text = "給油量（Ｌ）";
            this.lkyuyu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lhdate
            // 
            this.lhdate.Location = new System.Drawing.Point(57, 14);
            this.lhdate.Name = "lhdate";
            this.lhdate.Size = new System.Drawing.Size(213, 16);
            this.lhdate.TabIndex = 134;
            this.lhdate.Text = "配送日";
            this.lhdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "　配送日　";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "給油量（消費量）";
            this.Column2.Name = "Column2";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "　日数　";
            this.Column5.Name = "Column5";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "　日平均　";
            this.Column3.Name = "Column3";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "　30日当り　";
            this.Column6.Name = "Column6";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "　予想日　";
            this.Column4.Name = "Column4";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "";
            this.Column7.Name = "Column7";
            this.Column7.Visible = false;
            // 
            // FormOilHaiso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 683);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormOilHaiso";
            this.Text = "FormOilHaiso";
            this.Load += new System.EventHandler(this.FormOilHaiso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lAvgMax;
        private System.Windows.Forms.Label lAvgAvg;
        private System.Windows.Forms.Label lAvgNow;
        private System.Windows.Forms.Label lyobi;
        private System.Windows.Forms.Label lvol;
        private System.Windows.Forms.TextBox textBoxAvgMax;
        private System.Windows.Forms.TextBox textBoxAvgAvg;
        private System.Windows.Forms.TextBox textBoxAvgNow;
        private System.Windows.Forms.TextBox textBoxYobi;
        private System.Windows.Forms.TextBox textBoxVol;
        private System.Windows.Forms.Label lkyuyu;
        private System.Windows.Forms.Label lhdate;
        private System.Windows.Forms.Label ltopYobi;
        private System.Windows.Forms.Label ltopVol;
        private System.Windows.Forms.Label lnext1;
        private System.Windows.Forms.TextBox textBoxNext;
        private System.Windows.Forms.Label lnext2;
        private System.Windows.Forms.Label lkakuni3;
        private System.Windows.Forms.Label lkakuni2;
        private System.Windows.Forms.Label lkakuni1;
        private System.Windows.Forms.Label lkakunin;
        private System.Windows.Forms.TextBox textBoxKakuni; 
        private System.Windows.Forms.Label lavg;
        private System.Windows.Forms.TextBox textBoxAvg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ComboBox comboBoxCstm;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxHdate;
        private System.Windows.Forms.TextBox textBoxKyuyu;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
    }
}
