/*
 * Edits 20 sentences stored in Mcodetbl under the codes codeBase through codeBase+19, with the
 * title chosen from codeBase (9000, 9020, 9040 or 9060). Load builds 20 fixed rows first and then
 * fills in the saved text by code offset. Register rewrites all 20 codes: it deletes each one and
 * inserts it again when its cell is not blank. It then calls MyHash.confmyMaker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csRalrotro
{
    //----------------------------------------------------------
    // 総合判定・改善通知事項１～３の内容の登録 (FormRegSogo から)
    // Mcodetbl のコード codeBase～codeBase+19 の文を登録する
    //----------------------------------------------------------
    public class RegSogoHantei : Form
    {
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnCode;
        private DataGridViewTextBoxColumn ColumnName;
        private Label label1;
        private Label labelMsg;
        private Button buttonReg;
        private Button buttonClose;

        private int codeBase;

        // 一覧の文字の大きさ (呼び出し側が決める)
        public string MyFontSize { set; get; }

        public RegSogoHantei(int codeBase)
        {
            this.InitializeComponent();
            this.codeBase = codeBase;
            switch (codeBase)
            {
                case 9000: this.Text = "総合判定の内容の登録"; break;
                case 9020: this.Text = "改善通知事項１の内容の登録"; break;
                case 9040: this.Text = "改善通知事項２の内容の登録"; break;
                // Any other codeBase keeps the designer title "RegSogoHantei", which is also used
                // in label1 below.
                case 9060: this.Text = "改善通知事項３の内容の登録"; break;
            }
        }

        private void RegSogoHantei_Load(object sender, EventArgs e)
        {
            if (ConfOpt.tablet)
            {
                WindowState = FormWindowState.Maximized;
            }
            float size;
            // A null or non-numeric MyFontSize fails TryParse and leaves the grid font unchanged.
            if (float.TryParse(MyFontSize, out size))
            {
                this.dataGridView1.Font = new Font(this.Font.FontFamily, size);
            }
            this.label1.Text = this.Text + " (コード " + codeBase.ToString() + "～" + (codeBase + 19).ToString() + ")";

            // 20 行。登録済みの文を入れる
            for (int i = 0; i < 20; i++)
            {
                // Rows are added in code order, so a row's index equals its code minus codeBase.
                this.dataGridView1.Rows.Add(new object[] { (codeBase + i).ToString(), "" });
            }
            DbFunc.cmd.CommandText = "select code,name from Mcodetbl" +
                                        " where code>=" + codeBase.ToString() + " and code<=" + (codeBase + 19).ToString() +
                                        " order by code";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int code = int.Parse(DbFunc.reader[0].ToString());
                // With codeBase 9020, code 9033 goes to row 13; the where clause keeps the index
                // within 0-19.
                this.dataGridView1.Rows[code - codeBase].Cells[1].Value = DbFunc.reader[1].ToString();
            }
            DbFunc.reader.Close();
        }

        // 登録。空の行は削除する
        private void buttonReg_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so that its text is read below.
            this.dataGridView1.EndEdit();
            for (int i = 0; i < 20; i++)
            {
                object v = this.dataGridView1.Rows[i].Cells[1].Value;
                string name = (v == null) ? "" : v.ToString().Trim();
                int code = codeBase + i;
                // Deleting before inserting leaves each code either absent or holding the trimmed
                // text; a blank or null cell leaves the code deleted.
                DbFunc.cmd.CommandText = "delete from Mcodetbl where code=" + code.ToString();
                DbFunc.cmd.ExecuteNonQuery();
                if (name != "")
                {
                    DbFunc.cmd.CommandText = "insert into Mcodetbl (code,name) values (" + code.ToString() + ",?)";
                    // Cleared each time so the insert carries only this row's name.
                    DbFunc.cmd.Parameters.Clear();
                    DbFunc.cmd.Parameters.AddWithValue("?", name);
                    DbFunc.cmd.ExecuteNonQuery();
                }
            }
            DbFunc.cmd.Parameters.Clear();
            MyHash.confmyMaker();
            this.labelMsg.Text = "登録しました";
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMsg = new System.Windows.Forms.Label();
            this.buttonReg = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "";
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.RowHeadersWidth = 5;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCode,
            this.ColumnName});
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(760, 420);
            //
            // ColumnCode
            //
            this.ColumnCode.HeaderText = "コード";
            this.ColumnCode.Name = "ColumnCode";
            this.ColumnCode.ReadOnly = true;
            this.ColumnCode.Width = 90;
            //
            // ColumnName
            //
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnName.HeaderText = "内容";
            this.ColumnName.Name = "ColumnName";
            //
            // buttonReg
            //
            this.buttonReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReg.Location = new System.Drawing.Point(12, 480);
            this.buttonReg.Name = "buttonReg";
            this.buttonReg.Size = new System.Drawing.Size(160, 45);
            this.buttonReg.Text = "登録";
            this.buttonReg.Click += new System.EventHandler(this.buttonReg_Click);
            //
            // buttonClose
            //
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(612, 480);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 45);
            this.buttonClose.Text = "閉じる";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // labelMsg
            //
            this.labelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMsg.AutoSize = true;
            this.labelMsg.ForeColor = System.Drawing.Color.Red;
            this.labelMsg.Location = new System.Drawing.Point(190, 492);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Text = "";
            //
            // RegSogoHantei
            //
            this.ClientSize = new System.Drawing.Size(784, 540);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonReg);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.Name = "RegSogoHantei";
            this.Text = "RegSogoHantei";
            this.Load += new System.EventHandler(this.RegSogoHantei_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
