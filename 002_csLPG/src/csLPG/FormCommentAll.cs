/*
 * Edits one comment shared by all customers, kept as a text file in the set folder under the work
 * directory. On load the file is read, if it exists, with the system default encoding, and
 * trailing CR/LF characters are trimmed so the box has no blank last line. Saving creates the
 * folder when needed, writes the text back with exactly one CRLF appended, and shows a status
 * message.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csLPG
{
    // 共通のコメント作成: すべての請求に載せるコメント (set\comment_all、FormToHandyData がハンディに送る)
    public class FormCommentAll : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnSave;
        private Label label1;
        private Label label2;
        private TextBox textBox1;

        /// <summary>
        /// The path is built when the form is constructed, so ConfOpt.workdir must already hold its
        /// value before the form is created.
        /// </summary>
        private string comFile = ConfOpt.workdir + "\\set\\comment_all";

        public FormCommentAll()
        {
            InitializeComponent();
        }

        private void FormCommentAll_Load(object sender, EventArgs e)
        {
            if (File.Exists(comFile))
            {
                textBox1.Text = File.ReadAllText(comFile, Encoding.Default).TrimEnd('\r', '\n');
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(ConfOpt.workdir + "\\set");
            File.WriteAllText(comFile, textBox1.Text + "\r\n", Encoding.Default);
            label2.Text = "保存しました";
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
            this.btnSave = new Button();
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
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(440, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 33);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 65);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "すべての請求に載せるコメント";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 230);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(20, 95);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(560, 120);
            this.textBox1.TabIndex = 0;
            // 
            // FormCommentAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 270);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormCommentAll";
            this.Text = "共通のコメント作成";
            this.Load += new EventHandler(this.FormCommentAll_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
