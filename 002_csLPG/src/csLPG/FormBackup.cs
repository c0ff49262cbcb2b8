/*
 * Copies the Access database file under ConfOpt.workdir either out to a timestamped backup or back
 * in from a backup the user picks, depending on the mode string. Load sets the captions and, for
 * restore, lists the cslpg*.mdb files found in the backup location. btnExec does the copy. Any
 * mode other than "backup" behaves as restore.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace csLPG
{
    // データベースのバックアップと復元 ("backup" / "restore")
    public class FormBackup : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnExec;
        private Label label1;
        private Label label2;
        private ListBox listBox1;

        private string mode;
        private string dbFile = ConfOpt.workdir + "\\data\\cslpg.mdb";
        private string buDir;

        public FormBackup(string mode)
        {
            InitializeComponent();
            this.mode = mode;
            // バックアップ先: ドライブ名 1 文字ならそのドライブ、ほかはフォルダ名
            buDir = ConfOpt.bu_drive.Length == 1 ? ConfOpt.bu_drive + ":/" : ConfOpt.bu_drive;
        }

        private void FormBackup_Load(object sender, EventArgs e)
        {
            label1.Text = "バックアップ先：" + buDir;
            if (mode == "backup")
            {
                this.Text = "バックアップ";
                btnExec.Text = "バックアップ";
                listBox1.Visible = false;
                label2.Text = "データベースをバックアップ先にコピーします";
                return;
            }
            this.Text = "復元";
            btnExec.Text = "復元";
            label2.Text = "復元するバックアップを選んでください";
            // A missing backup folder just leaves the list empty; btnExec then reports that the
            // folder is missing.
            if (!Directory.Exists(buDir)) { return; }
            foreach (string f in Directory.GetFiles(buDir, "cslpg*.mdb"))
            {
                listBox1.Items.Add(Path.GetFileName(f));
            }
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(buDir))
            {
                label2.Text = "バックアップ先 " + buDir + " がありません";
                return;
            }
            if (mode == "backup")
            {
                // Names the copy by timestamp down to the second, and File.Copy is told to
                // overwrite, so two backups in the same second keep only the later one.
                string fname = Path.Combine(buDir, "cslpg" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdb");
                File.Copy(dbFile, fname, true);
                label2.Text = fname + " にバックアップしました";
                return;
            }
            if (listBox1.SelectedIndex < 0)
            {
                label2.Text = "復元するバックアップを選んでください";
                return;
            }
            // 開いているデータベースを閉じてから上書きし、開き直す
            DbFunc.close();
            File.Copy(Path.Combine(buDir, listBox1.SelectedItem.ToString()), dbFile, true);
            DbFunc.open();
            label2.Text = listBox1.SelectedItem.ToString() + " から復元しました";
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
            this.btnExec = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.listBox1 = new ListBox();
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
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(440, 12);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(140, 33);
            this.btnExec.TabIndex = 1;
            this.btnExec.Text = "実行";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new EventHandler(this.btnExec_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 65);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 95);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(20, 125);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(560, 180);
            this.listBox1.TabIndex = 4;
            // 
            // FormBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 330);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormBackup";
            this.Text = "バックアップと復元";
            this.Load += new EventHandler(this.FormBackup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
