/*
 * Offers a choice between LAN and BT and, on Connect, opens FormLAN or FormBT as a modal dialog,
 * each created with the "delZdata" argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace csLPG
{
    public class FormSelWi_Bt : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnConnect;
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;


        public FormSelWi_Bt()
        {
            InitializeComponent();
        }

        // 「閉じる」ボタンクリック
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();    // このウインドウを閉じる
        }

        private void FormSelWi_Bt_Load(object sender, EventArgs e)
        {
            // Preselects the first item, LAN, so the drop-down list never starts empty.
            comboBox1.SelectedIndex = 0;
       }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Any selection other than LAN, which here can only be BT, opens FormBT; this form's
            // font is passed on either way.
            if (comboBox1.Text == "LAN")
            {
                FormLAN form = new FormLAN("delZdata");
                form.Font = this.Font;
                form.ShowDialog();
                // Forms shown with ShowDialog are not disposed on close, so each is disposed here
                // after it returns.
                form.Dispose();
            }
            else
            {
                FormBT form = new FormBT("delZdata");
                form.Font = this.Font;
                form.ShowDialog();
                form.Dispose();
            }
        }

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
            this.btnClose = new Button();
            this.btnConnect = new Button();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 33);
            this.btnClose.TabIndex = 70;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(502, 138);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(122, 29);
            this.btnConnect.TabIndex = 90;
            this.btnConnect.TabStop = false;
            this.btnConnect.Text = "接続";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "LAN",
            "BT"});
            this.comboBox1.Location = new System.Drawing.Point(295, 140);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(85, 24);
            this.comboBox1.TabIndex = 94;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(203, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.TabIndex = 93;
            this.label1.Text = "接続方法";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(136, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(441, 16);
            this.label2.TabIndex = 95;
            this.label2.Text = "LAN / Bluetooth でハンディのデータの削除を行います";
            // 
            // FormSelWi_Bt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 503);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConnect);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormSelWi_Bt";
            this.Text = "FormSelWi_Bt";
            this.Load += new EventHandler(this.FormSelWi_Bt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
