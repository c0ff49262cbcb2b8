/*
 * Posts bank transfer results in one batch. Picking a bank sets bankid and fills the file path and
 * date from ConfOpt.banks. The run reads the file through FormKekka.readFile and queues one
 * MySubNyukin entry per accepted record. All entries execute together once at the end, using the
 * date in the picker.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 結果ファイルから一括入金処理: 金融機関の振替結果ファイル (FormKekka.readFile) の振替済 (結果 0) の顧客を振替日・振替額で入金する
    public class FormNyukinFromFile : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblMsg;
        private ComboBox comboBox1;
        private TextBox tBxFile;
        private DateTimePicker dateTimePicker1;
        private Button btnExe;
        private Button btnClose;
        /// <summary>
        /// Index into ConfOpt.banks, parsed from the combo text prefix; it stays 0 until a bank is
        /// picked.
        /// </summary>
        private int bankid;

        public FormNyukinFromFile()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormNyukinFromFile_Load(object sender, EventArgs e)
        {
            // Starts at 1, so ConfOpt.banks[0] is never offered; the "{0,2}:" prefix is what the
            // selection handler splits off to get the index back.
            for (int j = 1; j < ConfOpt.banks.Length; j++)
            {
                comboBox1.Items.Add(string.Format("{0,2}:", j) + ConfOpt.banks[j].bank_name);
            }
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bankid = int.Parse(comboBox1.Text.Split(':')[0]);
            tBxFile.Text = ConfOpt.workdir + "\\" + ConfOpt.banks[bankid].fd_file;
            DateTime dt;
            // The picker keeps its previous value if the stored trnsDate does not parse.
            if (DateTime.TryParse(ConfOpt.banks[bankid].trnsDate, out dt))
            {
                dateTimePicker1.Value = dt;
            }
        }

        private void btnExe_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text.Trim() == "" || !File.Exists(tBxFile.Text))
            {
                MessageBox.Show("金融機関と結果ファイルを指定してください");
                return;
            }
            MySubNyukin sNyukin = new MySubNyukin();
            sNyukin.InitializeList4exe();
            string ng = "";
            int cnt = 0;
            foreach (string[] r in FormKekka.readFile(tBxFile.Text))
            {
                // r[0] is the customer number, r[1] the amount and r[2] the result code; only code
                // "0" is posted.
                if (r[2] != "0") continue;
                // The 振替額=0 and koza conditions skip customers already posted or on another bank,
                // so running the same file twice lists them in ng instead.
                DbFunc.cmd.CommandText = "select d.差引残 from cstminfo as c , data as d where c.cstmid=d.cstmid and d.lastflag=1 and d.振替額=0 and c.koza=" + bankid.ToString() + " and c.cstmid=" + r[0];
                object zan = DbFunc.cmd.ExecuteScalar();
                if (zan == null)
                {
                    ng += " " + r[0];
                    continue;
                }
                // The file amount is passed alone, with no earlier payment added, since the query
                // required 振替額 to be 0.
                sNyukin.MkList4exeAccess(cnt, r[0], int.Parse(r[1]), int.Parse(zan.ToString()), dateTimePicker1.Value.ToShortDateString(), "koza");
                cnt++;
            }
            sNyukin.ExeSqls();
            lblMsg.Text = cnt.ToString() + " 件入金しました。";
            if (ng != "") lblMsg.Text += " 入金できない顧客番号:" + ng;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tBxFile = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnExe = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "金融機関";
            // comboBox1
            this.comboBox1.Location = new System.Drawing.Point(120, 12);
            this.comboBox1.Size = new System.Drawing.Size(220, 24);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Text = "結果ファイル";
            // tBxFile
            this.tBxFile.Location = new System.Drawing.Point(120, 46);
            this.tBxFile.Size = new System.Drawing.Size(320, 23);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 84);
            this.label3.Text = "振替日";
            // dateTimePicker1
            this.dateTimePicker1.Location = new System.Drawing.Point(120, 80);
            this.dateTimePicker1.Size = new System.Drawing.Size(220, 23);
            // btnExe
            this.btnExe.Location = new System.Drawing.Point(120, 116);
            this.btnExe.Size = new System.Drawing.Size(120, 30);
            this.btnExe.Text = "一括入金";
            this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(260, 116);
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // lblMsg
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 160);
            // FormNyukinFromFile
            this.ClientSize = new System.Drawing.Size(560, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBxFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnExe);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMsg);
            this.Name = "FormNyukinFromFile";
            this.Text = "結果ファイルから一括入金処理";
            this.Load += new System.EventHandler(this.FormNyukinFromFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
