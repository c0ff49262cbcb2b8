/*
 * Works with a folder path typed by the user. In send mode it writes get.txt holding the six cstm
 * values, then copies every file from dataToHandy into the folder, overwriting files of the same
 * name. In delZdata mode it deletes every file in the folder. The constructor's string picks the
 * mode by showing one of two buttons that sit at the same spot. The path is loaded from
 * set\lanpath.txt at start. chkPath, which both actions run first, saves it back each time the
 * folder is found.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csLPG
{
    // LAN（共有フォルダ）経由でハンディにデータを転送、ハンディのデータを削除
    public class FormLAN : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button buttonCloseForm;
        private Button buttonTenso;
        private Button buttonDeleteHdata;
        private Label label1;
        private TextBox textBoxPath;
        private TextBox textBoxReceivedMessage;
        private string localmode;

        /// <summary>
        /// The six values go comma-separated into get.txt, e.g. 1, 20, 0, 0, 0, 0 becomes
        /// "1,20,0,0,0,0".
        /// </summary>
        public int cstm1 { get; set; }
        public int cstm2 { get; set; }
        public int cstm3 { get; set; }
        public int cstm4 { get; set; }
        public int cstm5 { get; set; }
        public int cstm6 { get; set; }

        public FormLAN(string pStr)
        {
            InitializeComponent();
            localmode = pStr;

            // Any string other than exactly "delZdata" gives send mode.
            if (pStr == "delZdata")
            {
                this.buttonTenso.Visible = false;
                this.buttonDeleteHdata.Visible = true;
            }
            else
            {
                this.buttonTenso.Visible = true;
                this.buttonDeleteHdata.Visible = false;
            }
        }

        private void FormLAN_Load(object sender, EventArgs e)
        {
            // ハンディが読む共有フォルダ（前回の設定）
            string setFile = ConfOpt.workdir + @"\set\lanpath.txt";
            // A missing file leaves the box empty, and chkPath then rejects the empty path.
            if (File.Exists(setFile))
            {
                textBoxPath.Text = File.ReadAllText(setFile, Encoding.UTF8).Trim();
            }
        }

        private void buttonCloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void WriteLineMessage(string message)
        {
            textBoxReceivedMessage.AppendText(message + "\r\n");
        }

        // 共有フォルダの確認と保存
        private bool chkPath()
        {
            string lanPath = textBoxPath.Text.Trim();
            if (lanPath == "" || Directory.Exists(lanPath) == false)
            {
                WriteLineMessage("ハンディの共有フォルダが見つかりません。");
                return false;
            }
            // Written only after the folder is found, so a wrong path never replaces the saved
            // one.
            File.WriteAllText(ConfOpt.workdir + @"\set\lanpath.txt", lanPath, Encoding.UTF8);
            return true;
        }

        private void buttonTenso_Click(object sender, EventArgs e)
        {
            if (chkPath() == false) return;
            string lanPath = textBoxPath.Text.Trim();

            // 顧客の範囲
            string sage = string.Format("{0},{1},{2},{3},{4},{5}", cstm1, cstm2, cstm3, cstm4, cstm5, cstm6);
            // ASCII is enough because the text holds only digits, commas and minus signs.
            File.WriteAllText(Path.Combine(lanPath, "get.txt"), sage, Encoding.ASCII);

            // Takes top-level files only; subfolders of dataToHandy are not sent.
            string[] dirs = Directory.GetFiles(ConfOpt.workdir + @"\dataToHandy", "*");
            foreach (string pFile in dirs)
            {
                string fname = Path.GetFileName(pFile);
                File.Copy(pFile, Path.Combine(lanPath, fname), true);
                // {0,14} right-aligns the file name in a 14-character field.
                WriteLineMessage(string.Format("{0,14} を送信", fname));
            }
            WriteLineMessage("\r\n送信完了しました\r\n");
        }

        private void buttonDeleteHdata_Click(object sender, EventArgs e)
        {
            // Anything but Yes, including closing the box, leaves the folder untouched.
            if (MessageBox.Show("ハンディのデータを削除しますか", "確認", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            delZdata();
        }

        // 共有フォルダのハンディのデータを削除
        private void delZdata()
        {
            if (chkPath() == false) return;
            // Deletes every top-level file, including get.txt written by a send; subfolders are
            // left in place.
            foreach (string pFile in Directory.GetFiles(textBoxPath.Text.Trim()))
            {
                File.Delete(pFile);
            }
            WriteLineMessage("ハンディのデータを削除しました。\r\n");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonCloseForm = new System.Windows.Forms.Button();
            this.buttonTenso = new System.Windows.Forms.Button();
            this.buttonDeleteHdata = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.textBoxReceivedMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonCloseForm
            // 
            this.buttonCloseForm.Location = new System.Drawing.Point(12, 12);
            this.buttonCloseForm.Name = "buttonCloseForm";
            this.buttonCloseForm.Size = new System.Drawing.Size(90, 30);
            this.buttonCloseForm.TabIndex = 3;
            this.buttonCloseForm.Text = "閉じる";
            this.buttonCloseForm.UseVisualStyleBackColor = true;
            this.buttonCloseForm.Click += new System.EventHandler(this.buttonCloseForm_Click);
            // 
            // buttonTenso
            // 
            this.buttonTenso.Location = new System.Drawing.Point(470, 12);
            this.buttonTenso.Name = "buttonTenso";
            this.buttonTenso.Size = new System.Drawing.Size(90, 30);
            this.buttonTenso.TabIndex = 1;
            this.buttonTenso.Text = "送信";
            this.buttonTenso.UseVisualStyleBackColor = true;
            this.buttonTenso.Click += new System.EventHandler(this.buttonTenso_Click);
            // 
            // buttonDeleteHdata
            // 
            this.buttonDeleteHdata.Location = new System.Drawing.Point(470, 12);
            this.buttonDeleteHdata.Name = "buttonDeleteHdata";
            this.buttonDeleteHdata.Size = new System.Drawing.Size(90, 30);
            this.buttonDeleteHdata.TabIndex = 2;
            this.buttonDeleteHdata.Text = "削除";
            this.buttonDeleteHdata.UseVisualStyleBackColor = true;
            this.buttonDeleteHdata.Click += new System.EventHandler(this.buttonDeleteHdata_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "ハンディの共有フォルダ";
            // 
            // textBoxPath
            // 
            this.textBoxPath.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPath.Location = new System.Drawing.Point(220, 55);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(340, 23);
            this.textBoxPath.TabIndex = 0;
            // 
            // textBoxReceivedMessage
            // 
            this.textBoxReceivedMessage.Location = new System.Drawing.Point(12, 92);
            this.textBoxReceivedMessage.Multiline = true;
            this.textBoxReceivedMessage.Name = "textBoxReceivedMessage";
            this.textBoxReceivedMessage.ReadOnly = true;
            this.textBoxReceivedMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxReceivedMessage.Size = new System.Drawing.Size(548, 300);
            this.textBoxReceivedMessage.TabIndex = 5;
            // 
            // FormLAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 406);
            this.Controls.Add(this.textBoxReceivedMessage);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonDeleteHdata);
            this.Controls.Add(this.buttonTenso);
            this.Controls.Add(this.buttonCloseForm);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormLAN";
            this.Text = "LAN 転送";
            this.Load += new System.EventHandler(this.FormLAN_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
