namespace csRalrotro
{
    partial class FormReg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.buttonClose = new System.Windows.Forms.Button();
            this.button供給用途 = new System.Windows.Forms.Button();
            this.button調整器種別 = new System.Windows.Forms.Button();
            this.button接続管種別 = new System.Windows.Forms.Button();
            this.button安全機器の種類 = new System.Windows.Forms.Button();
            this.buttonガスメータ種別 = new System.Windows.Forms.Button();
            this.button警報器の種類 = new System.Windows.Forms.Button();
            this.button警報器の形態 = new System.Windows.Forms.Button();
            this.button設置場所 = new System.Windows.Forms.Button();
            this.buttonガス栓の種類 = new System.Windows.Forms.Button();
            this.button燃焼器具の接続管 = new System.Windows.Forms.Button();
            this.button燃焼器具の安全装置 = new System.Windows.Forms.Button();
            this.button管材料 = new System.Windows.Forms.Button();
            this.button試験器具 = new System.Windows.Forms.Button();
            this.button建造物構造 = new System.Windows.Forms.Button();
            this.button埋設管の安全器具 = new System.Windows.Forms.Button();
            this.button試験内容 = new System.Windows.Forms.Button();
            this.buttonコード10 = new System.Windows.Forms.Button();
            this.buttonYoki = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new System.Drawing.Point(885, 10);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(92, 40);
            this.buttonClose.TabIndex = 104;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // button供給用途
            // 
            this.button供給用途.AutoSize = true;
            this.button供給用途.Location = new System.Drawing.Point(13, 62);
            this.button供給用途.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button供給用途.Name = "button供給用途";
            this.button供給用途.Size = new System.Drawing.Size(296, 40);
            this.button供給用途.TabIndex = 105;
            this.button供給用途.TabStop = false;
            this.button供給用途.Text = "供給用途(コード1)";
            this.button供給用途.UseVisualStyleBackColor = true;
            this.button供給用途.Click += new System.EventHandler(this.button供給方法1_Click);
            // 
            // button調整器種別
            // 
            this.button調整器種別.AutoSize = true;
            this.button調整器種別.Location = new System.Drawing.Point(13, 128);
            this.button調整器種別.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button調整器種別.Name = "button調整器種別";
            this.button調整器種別.Size = new System.Drawing.Size(296, 40);
            this.button調整器種別.TabIndex = 109;
            this.button調整器種別.TabStop = false;
            this.button調整器種別.Text = "調整器種別";
            this.button調整器種別.UseVisualStyleBackColor = true;
            this.button調整器種別.Click += new System.EventHandler(this.button調整器種別_Click);
            // 
            // button接続管種別
            // 
            this.button接続管種別.AutoSize = true;
            this.button接続管種別.Location = new System.Drawing.Point(13, 194);
            this.button接続管種別.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button接続管種別.Name = "button接続管種別";
            this.button接続管種別.Size = new System.Drawing.Size(296, 40);
            this.button接続管種別.TabIndex = 110;
            this.button接続管種別.TabStop = false;
            this.button接続管種別.Text = "接続管種別(コード2)";
            this.button接続管種別.UseVisualStyleBackColor = true;
            this.button接続管種別.Click += new System.EventHandler(this.button接続管種別_Click);
            // 
            // button安全機器の種類
            // 
            this.button安全機器の種類.AutoSize = true;
            this.button安全機器の種類.Location = new System.Drawing.Point(13, 260);
            this.button安全機器の種類.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button安全機器の種類.Name = "button安全機器の種類";
            this.button安全機器の種類.Size = new System.Drawing.Size(296, 40);
            this.button安全機器の種類.TabIndex = 111;
            this.button安全機器の種類.TabStop = false;
            this.button安全機器の種類.Text = "安全機器の種類(コード3)";
            this.button安全機器の種類.UseVisualStyleBackColor = true;
            this.button安全機器の種類.Click += new System.EventHandler(this.button安全機器の種類_Click);
            // 
            // buttonガスメータ種別
            // 
            this.buttonガスメータ種別.AutoSize = true;
            this.buttonガスメータ種別.Location = new System.Drawing.Point(13, 326);
            this.buttonガスメータ種別.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.buttonガスメータ種別.Name = "buttonガスメータ種別";
            this.buttonガスメータ種別.Size = new System.Drawing.Size(296, 40);
            this.buttonガスメータ種別.TabIndex = 112;
            this.buttonガスメータ種別.TabStop = false;
            this.buttonガスメータ種別.Text = "ガスメータ種別";
            this.buttonガスメータ種別.UseVisualStyleBackColor = true;
            this.buttonガスメータ種別.Click += new System.EventHandler(this.buttonガスメータ種別_Click);
            // 
            // button警報器の種類
            // 
            this.button警報器の種類.AutoSize = true;
            this.button警報器の種類.Location = new System.Drawing.Point(13, 392);
            this.button警報器の種類.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button警報器の種類.Name = "button警報器の種類";
            this.button警報器の種類.Size = new System.Drawing.Size(296, 40);
            this.button警報器の種類.TabIndex = 113;
            this.button警報器の種類.TabStop = false;
            this.button警報器の種類.Text = "警報器の種類(コード4)";
            this.button警報器の種類.UseVisualStyleBackColor = true;
            this.button警報器の種類.Click += new System.EventHandler(this.button警報器の種類_Click);
            // 
            // button警報器の形態
            // 
            this.button警報器の形態.AutoSize = true;
            this.button警報器の形態.Location = new System.Drawing.Point(13, 458);
            this.button警報器の形態.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button警報器の形態.Name = "button警報器の形態";
            this.button警報器の形態.Size = new System.Drawing.Size(296, 40);
            this.button警報器の形態.TabIndex = 114;
            this.button警報器の形態.TabStop = false;
            this.button警報器の形態.Text = "警報器の形態";
            this.button警報器の形態.UseVisualStyleBackColor = true;
            this.button警報器の形態.Click += new System.EventHandler(this.button警報器の形態_Click);
            // 
            // button設置場所
            // 
            this.button設置場所.AutoSize = true;
            this.button設置場所.Location = new System.Drawing.Point(317, 62);
            this.button設置場所.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button設置場所.Name = "button設置場所";
            this.button設置場所.Size = new System.Drawing.Size(344, 40);
            this.button設置場所.TabIndex = 115;
            this.button設置場所.TabStop = false;
            this.button設置場所.Text = "設置場所(コード5)";
            this.button設置場所.UseVisualStyleBackColor = true;
            this.button設置場所.Click += new System.EventHandler(this.button設置場所_Click);
            // 
            // buttonガス栓の種類
            // 
            this.buttonガス栓の種類.AutoSize = true;
            this.buttonガス栓の種類.Location = new System.Drawing.Point(317, 128);
            this.buttonガス栓の種類.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.buttonガス栓の種類.Name = "buttonガス栓の種類";
            this.buttonガス栓の種類.Size = new System.Drawing.Size(344, 40);
            this.buttonガス栓の種類.TabIndex = 116;
            this.buttonガス栓の種類.TabStop = false;
            this.buttonガス栓の種類.Text = "ガス栓の種類(コード6)";
            this.buttonガス栓の種類.UseVisualStyleBackColor = true;
            this.buttonガス栓の種類.Click += new System.EventHandler(this.buttonガス栓の種類_Click);
            // 
            // button燃焼器具の接続管
            // 
            this.button燃焼器具の接続管.AutoSize = true;
            this.button燃焼器具の接続管.Location = new System.Drawing.Point(317, 194);
            this.button燃焼器具の接続管.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button燃焼器具の接続管.Name = "button燃焼器具の接続管";
            this.button燃焼器具の接続管.Size = new System.Drawing.Size(344, 40);
            this.button燃焼器具の接続管.TabIndex = 117;
            this.button燃焼器具の接続管.TabStop = false;
            this.button燃焼器具の接続管.Text = "燃焼器具の接続管(コード7)";
            this.button燃焼器具の接続管.UseVisualStyleBackColor = true;
            this.button燃焼器具の接続管.Click += new System.EventHandler(this.button燃焼器具の接続管_Click);
            // 
            // button燃焼器具の安全装置
            // 
            this.button燃焼器具の安全装置.AutoSize = true;
            this.button燃焼器具の安全装置.Location = new System.Drawing.Point(317, 260);
            this.button燃焼器具の安全装置.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button燃焼器具の安全装置.Name = "button燃焼器具の安全装置";
            this.button燃焼器具の安全装置.Size = new System.Drawing.Size(344, 40);
            this.button燃焼器具の安全装置.TabIndex = 118;
            this.button燃焼器具の安全装置.TabStop = false;
            this.button燃焼器具の安全装置.Text = "燃焼器具の安全装置(コード9)";
            this.button燃焼器具の安全装置.UseVisualStyleBackColor = true;
            this.button燃焼器具の安全装置.Click += new System.EventHandler(this.button燃焼器具の安全装置_Click);
            // 
            // button管材料
            // 
            this.button管材料.AutoSize = true;
            this.button管材料.Location = new System.Drawing.Point(669, 62);
            this.button管材料.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button管材料.Name = "button管材料";
            this.button管材料.Size = new System.Drawing.Size(308, 40);
            this.button管材料.TabIndex = 119;
            this.button管材料.TabStop = false;
            this.button管材料.Text = "配管/供給管の材料";
            this.button管材料.UseVisualStyleBackColor = true;
            this.button管材料.Click += new System.EventHandler(this.button管材料_Click);
            // 
            // button試験器具
            // 
            this.button試験器具.AutoSize = true;
            this.button試験器具.Location = new System.Drawing.Point(669, 128);
            this.button試験器具.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button試験器具.Name = "button試験器具";
            this.button試験器具.Size = new System.Drawing.Size(308, 40);
            this.button試験器具.TabIndex = 120;
            this.button試験器具.TabStop = false;
            this.button試験器具.Text = "試験器具";
            this.button試験器具.UseVisualStyleBackColor = true;
            this.button試験器具.Click += new System.EventHandler(this.button試験器具_Click);
            // 
            // button建造物構造
            // 
            this.button建造物構造.AutoSize = true;
            this.button建造物構造.Location = new System.Drawing.Point(669, 260);
            this.button建造物構造.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button建造物構造.Name = "button建造物構造";
            this.button建造物構造.Size = new System.Drawing.Size(308, 40);
            this.button建造物構造.TabIndex = 121;
            this.button建造物構造.TabStop = false;
            this.button建造物構造.Text = "埋設管の部分の建造物構造";
            this.button建造物構造.UseVisualStyleBackColor = true;
            this.button建造物構造.Click += new System.EventHandler(this.button建造物構造_Click);
            // 
            // button埋設管の安全器具
            // 
            this.button埋設管の安全器具.AutoSize = true;
            this.button埋設管の安全器具.Location = new System.Drawing.Point(669, 326);
            this.button埋設管の安全器具.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button埋設管の安全器具.Name = "button埋設管の安全器具";
            this.button埋設管の安全器具.Size = new System.Drawing.Size(308, 40);
            this.button埋設管の安全器具.TabIndex = 122;
            this.button埋設管の安全器具.TabStop = false;
            this.button埋設管の安全器具.Text = "埋設管の部分の安全器具";
            this.button埋設管の安全器具.UseVisualStyleBackColor = true;
            this.button埋設管の安全器具.Click += new System.EventHandler(this.button埋設管の安全器具_Click);
            // 
            // button試験内容
            // 
            this.button試験内容.AutoSize = true;
            this.button試験内容.Location = new System.Drawing.Point(669, 194);
            this.button試験内容.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.button試験内容.Name = "button試験内容";
            this.button試験内容.Size = new System.Drawing.Size(308, 40);
            this.button試験内容.TabIndex = 123;
            this.button試験内容.TabStop = false;
            this.button試験内容.Text = "試験内容";
            this.button試験内容.UseVisualStyleBackColor = true;
            this.button試験内容.Click += new System.EventHandler(this.button試験内容_Click);
            // 
            // buttonコード10
            // 
            this.buttonコード10.AutoSize = true;
            this.buttonコード10.Location = new System.Drawing.Point(317, 326);
            this.buttonコード10.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.buttonコード10.Name = "buttonコード10";
            this.buttonコード10.Size = new System.Drawing.Size(344, 40);
            this.buttonコード10.TabIndex = 125;
            this.buttonコード10.TabStop = false;
            this.buttonコード10.Text = "燃焼区分(コード10)";
            this.buttonコード10.UseVisualStyleBackColor = true;
            this.buttonコード10.Click += new System.EventHandler(this.buttonコード10_Click);
            // 
            // buttonYoki
            // 
            this.buttonYoki.AutoSize = true;
            this.buttonYoki.Location = new System.Drawing.Point(669, 458);
            this.buttonYoki.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.buttonYoki.Name = "buttonYoki";
            this.buttonYoki.Size = new System.Drawing.Size(308, 40);
            this.buttonYoki.TabIndex = 129;
            this.buttonYoki.TabStop = false;
            this.buttonYoki.Text = "容器 バルク 貯槽";
            this.buttonYoki.UseVisualStyleBackColor = true;
            this.buttonYoki.Click += new System.EventHandler(this.buttonYoki_Click);
            // 
            // FormReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 542);
            this.Controls.Add(this.buttonYoki);
            this.Controls.Add(this.buttonコード10);
            this.Controls.Add(this.button試験内容);
            this.Controls.Add(this.button埋設管の安全器具);
            this.Controls.Add(this.button建造物構造);
            this.Controls.Add(this.button試験器具);
            this.Controls.Add(this.button管材料);
            this.Controls.Add(this.button燃焼器具の安全装置);
            this.Controls.Add(this.button燃焼器具の接続管);
            this.Controls.Add(this.buttonガス栓の種類);
            this.Controls.Add(this.button設置場所);
            this.Controls.Add(this.button警報器の形態);
            this.Controls.Add(this.button警報器の種類);
            this.Controls.Add(this.buttonガスメータ種別);
            this.Controls.Add(this.button安全機器の種類);
            this.Controls.Add(this.button接続管種別);
            this.Controls.Add(this.button調整器種別);
            this.Controls.Add(this.button供給用途);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FormReg";
            this.Text = "FormReg";
            this.Load += new System.EventHandler(this.FormReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button button供給用途;
        private System.Windows.Forms.Button button調整器種別;
        private System.Windows.Forms.Button button接続管種別;
        private System.Windows.Forms.Button button安全機器の種類;
        private System.Windows.Forms.Button buttonガスメータ種別;
        private System.Windows.Forms.Button button警報器の種類;
        private System.Windows.Forms.Button button警報器の形態;
        private System.Windows.Forms.Button button設置場所;
        private System.Windows.Forms.Button buttonガス栓の種類;
        private System.Windows.Forms.Button button燃焼器具の接続管;
        private System.Windows.Forms.Button button燃焼器具の安全装置;
        private System.Windows.Forms.Button button管材料;
        private System.Windows.Forms.Button button試験器具;
        private System.Windows.Forms.Button button建造物構造;
        private System.Windows.Forms.Button button埋設管の安全器具;
        private System.Windows.Forms.Button button試験内容;
        private System.Windows.Forms.Button buttonコード10;
        private System.Windows.Forms.Button buttonYoki;
    }
}
