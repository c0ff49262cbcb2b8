using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 検針順の設定 (cstminfo.kensinjun)
    public class FormJun : Form
    {
        DataTable dtbl;
        string sqlStr;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private Label label1;
        private Button btnSave;
        private Button btnClose;

        public FormJun()
        {
            InitializeComponent();
        }

        private void FormJun_Load(object sender, EventArgs e)
        {
            updateList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void updateList()
        {
            sqlStr = "select cstmid as 顧客番号, name as 氏名, kensinjun as 検針順 from cstminfo where cstmid>0 and syugoflag=0 order by kensinjun,cstmid";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;
            dtbl.Columns[0].ReadOnly = true;
            dtbl.Columns[1].ReadOnly = true;
        }

        // 検針順として正しい値か
        private bool okValue(string s)
        {
            int n;
            if (!int.TryParse(s, out n)) return false;
            return n >= 0;
        }

        /// <summary>
        /// 一覧の検針順を保存する。入力ミスがあれば何も保存せず false
        /// </summary>
        private bool saveList()
        {
            foreach (DataRow r in dtbl.Rows)
            {
                if (!okValue(r[2].ToString())) return false;
            }
            foreach (DataRow r in dtbl.Rows)
            {
                if (r.RowState != DataRowState.Modified) continue;
                DbFunc.cmd.CommandText = string.Format("update cstminfo set kensinjun={0} where cstmid={1}", int.Parse(r[2].ToString()), r[0]);
                DbFunc.cmd.ExecuteNonQuery();
            }
            ConfOpt.confNumCstm();
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            if (!saveList())
            {
                MessageBox.Show("検針順の入力ミスがあります");
                return;
            }
            updateList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.btnSave = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new Point(20, 10);
            this.label1.Size = new Size(560, 40);
            this.label1.Text = "検針順の欄に順番の数字を入れて保存してください（小さい順に検針します）";
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new Point(20, 55);
            this.dataGridView1.Size = new Size(560, 420);
            this.dataGridView1.Name = "dataGridView1";
            //
            // btnSave
            //
            this.btnSave.Location = new Point(360, 490);
            this.btnSave.Size = new Size(100, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new Point(480, 490);
            this.btnClose.Size = new Size(100, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormJun
            //
            this.ClientSize = new Size(600, 540);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormJun";
            this.Text = "検針順の設定";
            this.Load += new EventHandler(this.FormJun_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
