namespace csRalrotro
{
	partial class FormPrtMaisetu
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonPrtMaisetu = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.printDocumentList = new System.Drawing.Printing.PrintDocument();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonPrtMaisetu
			// 
			this.buttonPrtMaisetu.AutoSize = true;
			this.buttonPrtMaisetu.Location = new System.Drawing.Point(669, 185);
			this.buttonPrtMaisetu.Margin = new System.Windows.Forms.Padding(5);
			this.buttonPrtMaisetu.Name = "buttonPrtMaisetu";
			this.buttonPrtMaisetu.Size = new System.Drawing.Size(97, 40);
			this.buttonPrtMaisetu.TabIndex = 1;
			this.buttonPrtMaisetu.TabStop = false;
			this.buttonPrtMaisetu.Text = "印　刷";
			this.buttonPrtMaisetu.UseVisualStyleBackColor = true;
			this.buttonPrtMaisetu.Click += new System.EventHandler(this.buttonPrtMaisetu_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(263, 211);
			this.textBox1.Margin = new System.Windows.Forms.Padding(5);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(121, 28);
			this.textBox1.TabIndex = 0;
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(448, 211);
			this.textBox2.Margin = new System.Windows.Forms.Padding(5);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(121, 28);
			this.textBox2.TabIndex = 1;
			this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(400, 215);
			this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 21);
			this.label3.TabIndex = 6;
			this.label3.Text = "ー";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(127, 215);
			this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 21);
			this.label4.TabIndex = 7;
			this.label4.Text = "顧客の範囲";
			// 
			// buttonClose
			// 
			this.buttonClose.AutoSize = true;
			this.buttonClose.Location = new System.Drawing.Point(669, 24);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(5);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(97, 40);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.TabStop = false;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(251, 43);
			this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(186, 21);
			this.label1.TabIndex = 9;
			this.label1.Text = "埋設管台帳の印刷";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(57, 333);
			this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(670, 21);
			this.label2.TabIndex = 10;
			this.label2.Text = "検針配送管理のガスメータの警報表示から毎月の結果を印刷します";
			this.label2.Visible = false;
			// 
			// printDocumentList
			// 
			this.printDocumentList.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentList_PrintPage);
			this.printDocumentList.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocumentList_EndPrint);
			this.printDocumentList.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocumentList_BeginPrint);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            "",
            "1:幼稚園、保育所、小中高等学校",
            "2:病院、診療所",
            "3:公会堂、図書館、博物館、美術館",
            "4:旅館、飲食店",
            "5:共同住宅",
            "6:一般住宅"});
			this.comboBox1.Location = new System.Drawing.Point(263, 161);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(306, 29);
			this.comboBox1.TabIndex = 11;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(127, 164);
			this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 21);
			this.label5.TabIndex = 12;
			this.label5.Text = "埋設の区分";
			// 
			// FormPrtMaisetu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 542);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.buttonPrtMaisetu);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.Name = "FormPrtMaisetu";
			this.Text = "FormPrtMaisetu";
			this.Load += new System.EventHandler(this.FormPrtMaisetu_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonPrtMaisetu;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Drawing.Printing.PrintDocument printDocumentList;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label5;
	}
}
