/*
 * Main menu window whose buttons each carry a factory for one dialog; a click builds that dialog,
 * shows it modally and disposes it. On load it creates the working directories and seeds a missing
 * database file from a copy. It then opens the database, and only after that runs the license,
 * option and MyHash setup. A failed open closes the form at once. The database stays open until
 * the form closes, and dbOpen guards that single close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace csRalrotro
{
    //----------------------------------------------------------
    // 保安点検管理のメイン画面。ボタンごとに各画面を開く
    // 保安管理のデータベースは起動から終了まで開いたまま
    //----------------------------------------------------------
    public class MainForm : Form
    {
        string title;
        /// <summary>
        /// Set only after DbFunc.open succeeds, so FormClosed, which also fires after a failed
        /// load, closes only a database that was opened.
        /// </summary>
        bool dbOpen = false;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            //config workdir
            foreach (string d in new string[] { "", "\\data", "\\csv", "\\dataToHandy", "\\dataFromHandy", "\\tmp" })
            {
                if (!Directory.Exists(ConfOpt.workdir + d)) { Directory.CreateDirectory(ConfOpt.workdir + d); }
            }
            string mdbfile = ConfOpt.workdir + "\\data\\cshoan2.mdb";
            if (!File.Exists(mdbfile))
            {
                // Copies the file named sample, resolved against the current directory; the data
                // directory already exists from the loop above.
                File.Copy("sample", mdbfile);
            }

            // Returning here skips the license, option and MyHash setup below.
            if (!DbFunc.open()) { Close(); return; }
            dbOpen = true;
            LicenseCheck.checkOk();
            ConfOpt.setOptions();
            MyHash.confmyMaker();

            title = "csRalrotro 保安点検管理システム ";
            if (!LicenseCheck.ok) { title += "体験版 "; } else { title += "正式版 "; }
            this.Text = title;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dbOpen) { DbFunc.close(); }
            dbOpen = false;
        }

        // ボタンの Tag の画面を開く
        private void button_Click(object sender, EventArgs e)
        {
            // The Tag holds the Func<Form> stored by addButton, so each click builds a new form,
            // and the Dispose below only ever releases that one.
            Form f = ((Func<Form>)((Button)sender).Tag)();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Buttons stack in the order added, because the panel flows TopDown without wrapping.
        /// </summary>
        private void addButton(string text, Func<Form> newForm)
        {
            Button b = new Button();
            b.Text = text;
            b.Tag = newForm;
            b.Size = new Size(420, 40);
            b.Click += new EventHandler(this.button_Click);
            this.flowLayoutPanel1.Controls.Add(b);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel1.WrapContents = false;
            addButton("コードの登録", () => new FormReg());
            addButton("総合判定・改善通知事項の登録", () => new FormRegSogo());
            addButton("ガスメータの CSV 取込", () => new FormCsvMeter());
            addButton("調整器の CSV 取込", () => new FormCsvReg());
            addButton("タブレットへ転送 (USB・LAN)", () => new FormUSB());
            addButton("タブレットと Bluetooth 送受信", () => new FormBT { PortName = ConfOpt.btport });
            addButton("csLPG から顧客を取込", () => new FormLPG());
            addButton("履歴の一括追加", () => new FormAddSyuti());
            addButton("ガスメータの検索", () => new FormSearchMeter());
            addButton("調整器の検索", () => new FormSearchReg());
            addButton("埋設管台帳の印刷", () => new FormPrtMaisetu());
            Button btnEnd = new Button();
            btnEnd.Text = "終了";
            btnEnd.Size = new Size(420, 40);
            btnEnd.Click += (s, e) => Close();
            this.flowLayoutPanel1.Controls.Add(btnEnd);
            //
            // MainForm
            //
            this.ClientSize = new System.Drawing.Size(450, 610);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 14F);
            this.Name = "MainForm";
            this.Text = "csRalrotro 保安点検管理システム";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
