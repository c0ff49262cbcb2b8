/*
 * Edits two sets of shared names in one dialog: the store-name lines and other-item labels in the
 * MyagoOthItem row with id 0, and the MareaTanto rows with id 0 to 2. Load copies the first set
 * into text boxes and binds the second to the grid through a DataTable. Save checks the labels,
 * writes both sets back with UPDATE statements, and then has ConfOpt reload them. Every query goes
 * through DbFunc.cmd, so the caller must open the DbFunc connection before showing the dialog and
 * close it afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 屋号、担当者等の登録 (MyagoOthItem id=0 と MareaTanto id 0 = エリア名, 1 = 担当者名, 2 = 配送センタ名)
    public class FormYagoTantoEtc : Form
    {
        /// <summary>
        /// Holds the MareaTanto rows with id 0 to 2 and is the grid's data source. saveAll reads
        /// the grid edits back from this table, one UPDATE per row.
        /// </summary>
        DataTable dtbl;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Uses indexes 1 to 6 to match columns yago1 to yago6. Slot 0 is never created, so every
        /// loop starts at 1.
        /// </summary>
        private TextBox[] textBoxYago = new TextBox[7];
        /// <summary>
        /// Uses indexes 1 to 4 to match columns oth1 to oth4. Slot 0 stays null.
        /// </summary>
        private TextBox[] textBoxOth = new TextBox[5];
        private DataGridView dataGridView1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnSave;
        private Button btnClose;

        public FormYagoTantoEtc()
        {
            InitializeComponent();
        }

        private void FormYagoTantoEtc_Load(object sender, EventArgs e)
        {
            DbFunc.cmd.CommandText = "select * from MyagoOthItem where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // If no row has id 0, the boxes stay empty. If several rows match, the last one
                // read fills the boxes.
                for (int i = 1; i <= 6; i++) textBoxYago[i].Text = DbFunc.reader["yago" + i.ToString()].ToString();
                for (int i = 1; i <= 4; i++) textBoxOth[i].Text = DbFunc.reader["oth" + i.ToString()].ToString();
            }
            DbFunc.reader.Close();

            DbFunc.createAdapter("select * from MareaTanto where id<=2 order by id");
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            // Makes the key read-only so a grid edit cannot change the id that the UPDATE's where
            // clause matches on.
            dtbl.Columns["id"].ReadOnly = true;
            dataGridView1.DataSource = dtbl;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 保存する。その他項目名は検針画面が頭の 3 文字を見出しにするので 3 文字未満なら何も保存せず false
        /// </summary>
        private bool saveAll()
        {
            // All four labels are checked before anything is written, so one short label leaves
            // the database untouched. For example, a 2-character label returns false at once.
            for (int i = 1; i <= 4; i++)
            {
                if (textBoxOth[i].Text.Length < 3) return false;
            }

            string sets = "";
            // Single quotes are doubled so they stay inside the SQL literal. For example, it's
            // becomes it''s.
            for (int i = 1; i <= 6; i++) sets += string.Format("yago{0}='{1}',", i, textBoxYago[i].Text.Replace("'", "''"));
            // The comma is left off after oth4 so the set list ends right before the where clause.
            for (int i = 1; i <= 4; i++) sets += string.Format("oth{0}='{1}'" + (i < 4 ? "," : ""), i, textBoxOth[i].Text.Replace("'", "''"));
            DbFunc.cmd.CommandText = "update MyagoOthItem set " + sets + " where id=0";
            DbFunc.cmd.ExecuteNonQuery();

            foreach (DataRow r in dtbl.Rows)
            {
                sets = "";
                // Writes all eleven columns, c0 to c10, for every row, whatever range that row
                // uses on screen.
                for (int k = 0; k <= 10; k++)
                {
                    sets += string.Format("c{0}='{1}'" + (k < 10 ? "," : ""), k, r["c" + k.ToString()].ToString().Replace("'", "''"));
                }
                DbFunc.cmd.CommandText = "update MareaTanto set " + sets + " where id=" + r["id"].ToString();
                DbFunc.cmd.ExecuteNonQuery();
            }

            // Reloads the cached values so other screens pick up the new names without a restart.
            ConfOpt.confYagoOthItem();
            ConfOpt.confAreaTantoHCenter();
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited into dtbl; without this the last typed value
            // would not be saved.
            dataGridView1.EndEdit();
            if (!saveAll())
            {
                MessageBox.Show("その他項目名は 3 文字以上にしてください");
                return;
            }
            this.Close();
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnSave = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            // 屋号 (請求書の見出し 1～6 行)
            //
            this.label1.Location = new Point(20, 10);
            this.label1.Size = new Size(300, 20);
            this.label1.Text = "屋号（請求書の見出し）";
            this.Controls.Add(this.label1);
            for (int i = 1; i <= 6; i++)
            {
                this.textBoxYago[i] = new TextBox();
                this.textBoxYago[i].Name = "textBoxYago" + i.ToString();
                this.textBoxYago[i].Location = new Point(20, 5 + 30 * i);
                this.textBoxYago[i].Size = new Size(400, 24);
                this.Controls.Add(this.textBoxYago[i]);
            }
            //
            // その他項目名
            //
            this.label2.Location = new Point(450, 10);
            this.label2.Size = new Size(300, 20);
            this.label2.Text = "その他項目名（3 文字以上）";
            this.Controls.Add(this.label2);
            for (int i = 1; i <= 4; i++)
            {
                this.textBoxOth[i] = new TextBox();
                this.textBoxOth[i].Name = "textBoxOth" + i.ToString();
                this.textBoxOth[i].Location = new Point(450, 5 + 30 * i);
                this.textBoxOth[i].Size = new Size(200, 24);
                this.Controls.Add(this.textBoxOth[i]);
            }
            //
            // エリア名・担当者名・配送センタ名
            //
            this.label3.Location = new Point(20, 225);
            this.label3.Size = new Size(900, 20);
            this.label3.Text = "id 0 = エリア名 (c0～c9)、id 1 = 担当者名 (c1～c10)、id 2 = 配送センタ名 (c0～c10)";
            this.Controls.Add(this.label3);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new Point(20, 250);
            this.dataGridView1.Size = new Size(900, 130);
            this.dataGridView1.Name = "dataGridView1";
            this.Controls.Add(this.dataGridView1);
            //
            // btnSave / btnClose
            //
            this.btnSave.Location = new Point(700, 395);
            this.btnSave.Size = new Size(100, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(820, 395);
            this.btnClose.Size = new Size(100, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            //
            // FormYagoTantoEtc
            //
            this.ClientSize = new Size(940, 445);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormYagoTantoEtc";
            this.Text = "屋号、担当者等の登録";
            this.Load += new EventHandler(this.FormYagoTantoEtc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
