/*
 * Base form that lists every live customer (cstmid above 0, syugoflag 0) with the number, the name
 * and one editable cstminfo column, and writes changed values back. Subclasses pass the column,
 * the heading and the ORDER BY text to the constructor, and they may override okValue or saveList.
 * Save first commits pending grid edits, then checks every row before updating any. It updates
 * only the modified rows and reloads the list, which also resets the row states.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 顧客ごとの一覧で cstminfo の 1 列を書き換えて保存する画面の共通部分
    // (FormGroupReg, FormJun, FormNyukinPlanCstm, FormRateCstm が列・見出し・並び・値の検査を決める)
    public class FormCstmGrid : Form
    {
        protected DataTable dtbl;
        string sqlStr;
        string col;       // cstminfo の列
        string caption;   // 一覧の 3 列目の見出し
        string order;     // 一覧の並び

        private System.ComponentModel.IContainer components = null;
        protected DataGridView dataGridView1;
        protected Label label1;
        private Button btnSave;
        private Button btnClose;

        protected FormCstmGrid(string col, string caption, string order)
        {
            this.col = col;
            this.caption = caption;
            this.order = order;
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

        protected void updateList()
        {
            // col, caption and order are pasted straight into the SQL, so they must be a valid
            // column expression, alias and ORDER BY clause.
            sqlStr = "select cstmid as 顧客番号, name as 氏名, " + col + " as " + caption + " from cstminfo where cstmid>0 and syugoflag=0 order by " + order;
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;
            // The number and name columns are locked, so only the third column can be edited.
            dtbl.Columns[0].ReadOnly = true;
            dtbl.Columns[1].ReadOnly = true;
        }

        // 値として正しいか (0 以上)
        protected virtual bool okValue(int n)
        {
            return n >= 0;
        }

        /// <summary>
        /// 一覧の値を保存する。入力ミスがあれば何も保存せず false
        /// </summary>
        protected virtual bool saveList()
        {
            // First pass: a row whose third value is not an integer or fails okValue aborts with
            // nothing written, e.g. a blank cell, or -1 under the default rule.
            foreach (DataRow r in dtbl.Rows)
            {
                int n;
                if (!int.TryParse(r[2].ToString(), out n) || !okValue(n)) return false;
            }
            foreach (DataRow r in dtbl.Rows)
            {
                // Second pass: only rows whose state is Modified are written, so unchanged rows
                // cause no update.
                if (r.RowState != DataRowState.Modified) continue;
                DbFunc.cmd.CommandText = string.Format("update cstminfo set " + col + "={0} where cstmid={1}", int.Parse(r[2].ToString()), r[0]);
                DbFunc.cmd.ExecuteNonQuery();
            }
            return true;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Both end-edit calls push the cell still being typed into the DataTable; without them
            // that last edit would not be marked Modified and would not be saved.
            dataGridView1.EndEdit();
            BindingContext[dtbl].EndCurrentEdit();
            if (!saveList())
            {
                MessageBox.Show(caption + "の入力ミスがあります");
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
            // FormCstmGrid
            //
            this.ClientSize = new Size(600, 540);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
