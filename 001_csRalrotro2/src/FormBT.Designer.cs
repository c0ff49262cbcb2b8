namespace csRalrotro
{
    partial class FormBT
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCloseForm = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonServerStart = new System.Windows.Forms.Button();
            this.buttonServerStop = new System.Windows.Forms.Button();
            this.buttonTenso = new System.Windows.Forms.Button();
            this.buttonTorikomi = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxReceivedMessage = new System.Windows.Forms.TextBox();
            this.buttonDeleteHdata = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCloseForm
            // 
            this.buttonCloseForm.Location = new System.Drawing.Point(12, 13);
            this.buttonCloseForm.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCloseForm.Name = "buttonCloseForm";
            this.buttonCloseForm.Size = new System.Drawing.Size(78, 30);
            this.buttonCloseForm.TabIndex = 0;
            this.buttonCloseForm.Text = "閉じる";
            this.buttonCloseForm.UseVisualStyleBackColor = true;
            this.buttonCloseForm.Click += new System.EventHandler(this.buttonCloseForm_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(264, 57);
            this.buttonClear.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(211, 30);
            this.buttonClear.TabIndex = 1;
            this.buttonClear.Text = "下の欄をクリヤー";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonServerStart
            // 
            this.buttonServerStart.Location = new System.Drawing.Point(112, 13);
            this.buttonServerStart.Margin = new System.Windows.Forms.Padding(4);
            this.buttonServerStart.Name = "buttonServerStart";
            this.buttonServerStart.Size = new System.Drawing.Size(121, 30);
            this.buttonServerStart.TabIndex = 2;
            this.buttonServerStart.Text = "サーバーStart";
            this.buttonServerStart.UseVisualStyleBackColor = true;
            this.buttonServerStart.Visible = false;
            this.buttonServerStart.Click += new System.EventHandler(this.buttonServerStart_Click);
            // 
            // buttonServerStop
            // 
            this.buttonServerStop.Location = new System.Drawing.Point(112, 57);
            this.buttonServerStop.Margin = new System.Windows.Forms.Padding(4);
            this.buttonServerStop.Name = "buttonServerStop";
            this.buttonServerStop.Size = new System.Drawing.Size(121, 30);
            this.buttonServerStop.TabIndex = 3;
            this.buttonServerStop.Text = "サーバーStop";
            this.buttonServerStop.UseVisualStyleBackColor = true;
            this.buttonServerStop.Visible = false;
            this.buttonServerStop.Click += new System.EventHandler(this.buttonServerStop_Click);
            // 
            // buttonTenso
            // 
            this.buttonTenso.Location = new System.Drawing.Point(562, 13);
            this.buttonTenso.Margin = new System.Windows.Forms.Padding(4);
            this.buttonTenso.Name = "buttonTenso";
            this.buttonTenso.Size = new System.Drawing.Size(100, 30);
            this.buttonTenso.TabIndex = 4;
            this.buttonTenso.Text = "送信";
            this.buttonTenso.UseVisualStyleBackColor = true;
            this.buttonTenso.Click += new System.EventHandler(this.buttonTenso_Click);
            // 
            // buttonTorikomi
            // 
            this.buttonTorikomi.Location = new System.Drawing.Point(562, 57);
            this.buttonTorikomi.Margin = new System.Windows.Forms.Padding(4);
            this.buttonTorikomi.Name = "buttonTorikomi";
            this.buttonTorikomi.Size = new System.Drawing.Size(100, 30);
            this.buttonTorikomi.TabIndex = 5;
            this.buttonTorikomi.Text = "受信";
            this.buttonTorikomi.UseVisualStyleBackColor = true;
            this.buttonTorikomi.Click += new System.EventHandler(this.buttonTorikomi_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonDeleteHdata);
            this.panel1.Controls.Add(this.buttonCloseForm);
            this.panel1.Controls.Add(this.buttonClear);
            this.panel1.Controls.Add(this.buttonTorikomi);
            this.panel1.Controls.Add(this.buttonServerStart);
            this.panel1.Controls.Add(this.buttonTenso);
            this.panel1.Controls.Add(this.buttonServerStop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(676, 131);
            this.panel1.TabIndex = 9;
            // 
            // textBoxReceivedMessage
            // 
            this.textBoxReceivedMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxReceivedMessage.Location = new System.Drawing.Point(0, 131);
            this.textBoxReceivedMessage.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxReceivedMessage.Multiline = true;
            this.textBoxReceivedMessage.Name = "textBoxReceivedMessage";
            this.textBoxReceivedMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxReceivedMessage.Size = new System.Drawing.Size(676, 484);
            this.textBoxReceivedMessage.TabIndex = 0;
            // 
            // buttonDeleteHdata
            // 
            this.buttonDeleteHdata.Location = new System.Drawing.Point(264, 13);
            this.buttonDeleteHdata.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDeleteHdata.Name = "buttonDeleteHdata";
            this.buttonDeleteHdata.Size = new System.Drawing.Size(211, 30);
            this.buttonDeleteHdata.TabIndex = 10;
            this.buttonDeleteHdata.Text = "ハンディのデータを削除";
            this.buttonDeleteHdata.UseVisualStyleBackColor = true;
            this.buttonDeleteHdata.Visible = false;
            this.buttonDeleteHdata.Click += new System.EventHandler(this.buttonDeleteHdata_Click);
            // 
            // FormBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 615);
            this.Controls.Add(this.textBoxReceivedMessage);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormBT";
            this.Text = "FormBT";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBT_FormClosed);
            this.Load += new System.EventHandler(this.FormBT_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCloseForm;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonServerStart;
        private System.Windows.Forms.Button buttonServerStop;
        private System.Windows.Forms.Button buttonTenso;
        private System.Windows.Forms.Button buttonTorikomi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxReceivedMessage;
        private System.Windows.Forms.Button buttonDeleteHdata;
    }
}
