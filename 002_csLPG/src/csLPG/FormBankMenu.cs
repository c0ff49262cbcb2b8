/*
 * Edits the bank table Mginko in a grid. It loads the rows with id above 0, lets the user add rows
 * with a button and edit cells, then writes the changes back with insert and update statements it
 * builds itself, and reloads. saveList checks every row first and writes nothing if any row fails.
 * New rows then get ids after the current maximum, and edited rows are updated by id. Users cannot
 * delete grid rows, and the id column is read-only.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 銀行の登録 (Mginko。id 0 は集金なので一覧に出さない。顧客の koza が id を指すので行は消さない)
    public class FormBankMenu : Form
    {
        DataTable dtbl;
        string sqlStr;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private Label label1;
        private Button btnAdd;
        private Button btnSave;
        private Button btnClose;

        public FormBankMenu()
        {
            InitializeComponent();
        }

        private void FormBankMenu_Load(object sender, EventArgs e)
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
            sqlStr = "select * from Mginko where id>0 order by id";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            // Read-only because saveList assigns new ids itself.
            dtbl.Columns["id"].ReadOnly = true;
            dataGridView1.DataSource = dtbl;
        }

        // SQL に書く値。文字列は ? とし、値は DbFunc.cmd のパラメータに足す
        private string sqlValue(DataRow r, DataColumn c)
        {
            // Empty cells are written as '' for strings, NULL for dates and 0 for any other type.
            if (r[c] == DBNull.Value || r[c].ToString() == "")
            {
                if (c.DataType == typeof(string)) return "''";
                if (c.DataType == typeof(DateTime)) return "NULL";
                return "0";
            }
            if (c.DataType == typeof(string))
            {
                // OLE DB parameters are positional, so they must be added in the same order the ?
                // marks appear. That holds because saveList calls this in column order while
                // building each statement.
                DbFunc.cmd.Parameters.AddWithValue("?", r[c].ToString());
                return "?";
            }
            if (c.DataType == typeof(DateTime)) return DbFunc.dbdate(((DateTime)r[c]).ToShortDateString());
            return r[c].ToString();
        }

        /// <summary>
        /// 一覧を保存する。銀行名か振替日が空か銀行番号が 4 桁に入らない行があれば何も保存せず false (何も入れていない追加行は飛ばす)
        /// </summary>
        private bool saveList()
        {
            foreach (DataRow r in dtbl.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                // A new row with no bank name and no bank number is skipped here. It is also never
                // inserted, because the insert below needs a name.
                if (r.RowState == DataRowState.Added && r["銀行名"].ToString().Trim() == "" && r["銀行番号"].ToString() == "") continue;
                int num;
                if (r["銀行名"].ToString().Trim() == "" || r["振替日"].ToString() == "" || r["振替日"].Equals(DateTime.MinValue)) return false;   // Mono は空にした日付を MinValue で返す
                // The bank number must be an integer from 0 to 9999.
                if (!int.TryParse(r["銀行番号"].ToString(), out num) || num < 0 || num > 9999) return false;
            }

            DbFunc.cmd.CommandText = "select max(id) from Mginko";
            // New ids continue from the maximum: with max 5, two new rows become 6 and 7.
            int id = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            foreach (DataRow r in dtbl.Rows)
            {
                // Cleared for every row so each statement carries only its own ? values.
                DbFunc.cmd.Parameters.Clear();
                if (r.RowState == DataRowState.Added && r["銀行名"].ToString().Trim() != "")
                {
                    id++;
                    string cols = "id", vals = id.ToString();
                    foreach (DataColumn c in dtbl.Columns)
                    {
                        if (c.ColumnName == "id") continue;
                        cols += "," + c.ColumnName;
                        vals += "," + sqlValue(r, c);
                    }
                    DbFunc.cmd.CommandText = "insert into Mginko (" + cols + ") values(" + vals + ")";
                    DbFunc.cmd.ExecuteNonQuery();
                }
                else if (r.RowState == DataRowState.Modified)
                {
                    string sets = "";
                    foreach (DataColumn c in dtbl.Columns)
                    {
                        if (c.ColumnName == "id") continue;
                        sets += (sets == "" ? "" : ",") + c.ColumnName + "=" + sqlValue(r, c);
                    }
                    DbFunc.cmd.CommandText = "update Mginko set " + sets + " where id=" + r["id"].ToString();
                    DbFunc.cmd.ExecuteNonQuery();
                }
            }
            DbFunc.cmd.Parameters.Clear();
            // Runs only after a successful save.
            ConfOpt.confBanks();
            return true;
        }

        // Mono の表は DataTable につないだ新しい行の行で入力すると落ちるか前の行に書くので、行はこのボタンで足す
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before the table grows, so the typed value stays in
            // the row it belongs to.
            dataGridView1.EndEdit();
            dtbl.Rows.Add(dtbl.NewRow());
            dataGridView1.Focus();
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["銀行名"];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // Pushes the grid's current row edit into dtbl so its RowState is Modified or Added
            // before saveList reads it.
            BindingContext[dtbl].EndCurrentEdit();
            if (!saveList())
            {
                MessageBox.Show("銀行名か振替日が空か、銀行番号の入力ミスがあります");
                return;
            }
            // Reloading resets every RowState and shows the ids just assigned, so the next save
            // does not write these rows again.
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
            this.btnAdd = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new Point(20, 10);
            this.label1.Size = new Size(900, 24);
            this.label1.Text = "銀行を追加するときは「行を追加」を押して一番下の行に入力してください（集金は id 0 で、ここには出ません）";
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new Point(20, 40);
            this.dataGridView1.Size = new Size(900, 380);
            this.dataGridView1.Name = "dataGridView1";
            //
            // btnAdd
            //
            this.btnAdd.Location = new Point(580, 435);
            this.btnAdd.Size = new Size(100, 32);
            this.btnAdd.Text = "行を追加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            //
            // btnSave
            //
            this.btnSave.Location = new Point(700, 435);
            this.btnSave.Size = new Size(100, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new Point(820, 435);
            this.btnClose.Size = new Size(100, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormBankMenu
            //
            this.ClientSize = new Size(940, 485);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormBankMenu";
            this.Text = "銀行の登録";
            this.Load += new EventHandler(this.FormBankMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
