/*
 * Takes a license key from the user. A key that Enc.DecryptText cannot decrypt with
 * LicenseCheck.secretKey is rejected without touching any file. Otherwise lkeyL in the program
 * folder is rewritten, keeping every line that does not start with lpg, and the key is appended as
 * one lpg line. LicenseCheck.checkOk then checks again, and the message says whether the key
 * belongs to this computer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace csLPG
{
    // ライセンスキーの入力: 入力されたキーを program\lkeyL に "lpg,キー" の行で保存し、もう一度確認する
    public class FormLisence : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnOk;
        private Label label1;
        private Label label2;
        private TextBox textBox1;

        public FormLisence()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string key = textBox1.Text.Trim();
            // 復号できないキーは保存しない (起動時の確認が止まるため)
            try
            {
                Enc.DecryptText(key, LicenseCheck.secretKey);
            }
            catch
            {
                label2.Text = "ライセンスキーが正しくありません。体験版のままです。";
                return;
            }
            string fname = ConfOpt.workdir + "\\program\\lkeyL";
            List<string> lines = new List<string>();
            if (File.Exists(fname))
            {
                foreach (string l in File.ReadAllLines(fname))
                {
                    // Dropping earlier lpg lines leaves exactly one lpg key, and lines for other
                    // entries are kept.
                    if (!l.StartsWith("lpg,")) { lines.Add(l); }
                }
            }
            lines.Add("lpg," + key);
            File.WriteAllLines(fname, lines.ToArray());

            // The key is written before this check, so a key refused for this computer stays in
            // the file.
            LicenseCheck.checkOk();
            if (!LicenseCheck.ok)
            {
                label2.Text = "このコンピュータのライセンスキーではありません。体験版のままです。";
                return;
            }
            label2.Text = "正式版になりました。プログラムを再起動してください。";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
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

        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.btnOk = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 33);
            this.btnClose.TabIndex = 70;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 70);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "ライセンスキー";
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = ImeMode.Disable;
            this.textBox1.Location = new System.Drawing.Point(165, 66);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(405, 23);
            this.textBox1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(470, 105);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 33);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "登録";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 155);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // FormLisence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormLisence";
            this.Text = "ライセンスキーの入力";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
