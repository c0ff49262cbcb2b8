/*
 * Shows the rotation history of one container and deletes single entries from it. 表示 runs
 * updateList, which loads the bomb_his rows for the trimmed text-box value, sorted by date, into a
 * fresh DataTable bound to the grid. 削除 asks for confirmation, then rmHis deletes the selected row
 * and updateList loads the list again. The text box forces upper case, so the number searched for
 * is always in capitals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace csLPG
{
    // 容器の回転履歴（bomb_his）の表示と削除
    public class FormBombHistory : Form
    {
        /// <summary>
        /// Table bound by the latest updateList. It stays null until the first display, and
        /// btnRm_Click checks for that before deleting.
        /// </summary>
        DataTable dtbl;
        string sqlStr;

        private System.ComponentModel.IContainer components = null;
        private Button bntClose;
        private Button buttonDisp;
        private Button btnRm;
        private Label label1;
        private TextBox textBoxBomb;
        private DataGridView dataGridView1;

        public FormBombHistory()
        {
            InitializeComponent();
        }

        // 「閉じる」ボタンクリック
        private void bntClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonDisp_Click(object sender, EventArgs e)
        {
            updateList();
        }

        private void updateList()
        {
            // rmHis and the date-format line read the aliases 整理番号, 日付 and 氏名 back by name, so
            // renaming an alias here means changing those lines as well.
            sqlStr = "select bomb as 整理番号,hdate as 日付,name as 氏名 from bomb_his where bomb=? order by hdate";
            DbFunc.createAdapter(sqlStr, textBoxBomb.Text.Trim());
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView1.Columns["日付"].DefaultCellStyle.Format = "yyyy/MM/dd";
        }

        private void btnRm_Click(object sender, EventArgs e)
        {
            // Nothing can be deleted before a list has been shown, or when the grid has no current
            // row.
            if (dtbl == null || dataGridView1.CurrentCell == null) { return; }
            DialogYesNo df = new DialogYesNo("選択した履歴を削除しますか");
            df.ShowDialog();
            if (df.DialogResult != DialogResult.Yes)
            {
                return;
            }
            rmHis(dataGridView1.CurrentCell.RowIndex);
            updateList();
        }

        private void rmHis(int row)
        {
            DataRow r = ((DataRowView)dataGridView1.Rows[row].DataBoundItem).Row;
            // The row is matched on number, date and name together, so every bomb_his row sharing
            // all three values is removed. The date is written into the SQL text through
            // DbFunc.dbdate. The number and name are bound to the two ? markers in that order.
            DbFunc.cmd.CommandText = "delete from bomb_his where bomb=?"
                + " and hdate=" + DbFunc.dbdate(((DateTime)r["日付"]).ToShortDateString())
                + " and name=?";
            // DbFunc.cmd is a shared command, so its parameters are cleared before use and again
            // after it so no bindings are left behind.
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", r["整理番号"].ToString());
            DbFunc.cmd.Parameters.AddWithValue("?", r["氏名"].ToString());
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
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
            this.bntClose = new Button();
            this.buttonDisp = new Button();
            this.btnRm = new Button();
            this.label1 = new Label();
            this.textBoxBomb = new TextBox();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new System.Drawing.Point(19, 12);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(120, 34);
            this.bntClose.TabIndex = 3;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new EventHandler(this.bntClose_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.Text = "整理番号";
            // 
            // textBoxBomb
            // 
            this.textBoxBomb.CharacterCasing = CharacterCasing.Upper;
            this.textBoxBomb.ImeMode = ImeMode.Disable;
            this.textBoxBomb.Location = new System.Drawing.Point(130, 61);
            this.textBoxBomb.Name = "textBoxBomb";
            this.textBoxBomb.Size = new System.Drawing.Size(150, 23);
            this.textBoxBomb.TabIndex = 0;
            // 
            // buttonDisp
            // 
            this.buttonDisp.Location = new System.Drawing.Point(300, 56);
            this.buttonDisp.Name = "buttonDisp";
            this.buttonDisp.Size = new System.Drawing.Size(120, 34);
            this.buttonDisp.TabIndex = 1;
            this.buttonDisp.Text = "表示";
            this.buttonDisp.UseVisualStyleBackColor = true;
            this.buttonDisp.Click += new EventHandler(this.buttonDisp_Click);
            // 
            // btnRm
            // 
            this.btnRm.Location = new System.Drawing.Point(440, 56);
            this.btnRm.Name = "btnRm";
            this.btnRm.Size = new System.Drawing.Size(120, 34);
            this.btnRm.TabIndex = 2;
            this.btnRm.Text = "削　　除";
            this.btnRm.UseVisualStyleBackColor = true;
            this.btnRm.Click += new EventHandler(this.btnRm_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(19, 100);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 15;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(540, 500);
            this.dataGridView1.TabIndex = 4;
            // 
            // FormBombHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 620);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnRm);
            this.Controls.Add(this.buttonDisp);
            this.Controls.Add(this.textBoxBomb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bntClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormBombHistory";
            this.Text = "容器回転履歴の表示と削除";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
