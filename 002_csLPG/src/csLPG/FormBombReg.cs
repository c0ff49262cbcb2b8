/*
 * Lists every container in bomb, ordered by 整理番号. Each row is left-joined to cstminfo, so the
 * customer name appears when location matches a cstmid and is empty otherwise. New, change and
 * delete open FormBombRegSub as a modal dialog with the mode strings "", "henko" and "henko2".
 * Change and delete first copy the current row into its mAry through mkAry. Every action reloads
 * the list after the dialog closes, so the grid shows what is now stored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace csLPG
{
    // 容器（bomb）の一覧と、FormBombRegSub による新規・変更・削除
    public class FormBombReg : Form
    {
        /// <summary>
        /// Holds the rows from the latest updateList. mkAry reads the current row through the
        /// grid's bound item rather than through this field.
        /// </summary>
        DataTable dtbl;
        string sqlStr;

        private System.ComponentModel.IContainer components = null;
        private Button bntClose;
        private Button btnNew;
        private Button btnMod;
        private Button btnRm;
        private DataGridView dataGridView1;

        public FormBombReg()
        {
            InitializeComponent();
        }

        private void FormBombReg_Load(object sender, EventArgs e)
        {
            updateList();
        }

        private void updateList()
        {
            // mkAry reads the columns by these names, and the format lines below use them too. 現在地
            // and 氏名 are aliases for the joined location and customer name.
            sqlStr = "select b.整理番号,b.容量,b.記号,b.番号,b.製造,b.検査,b.期限,b.期限s,b.location as 現在地,c.name as 氏名"
                + " from bomb as b left join cstminfo as c on b.location=c.cstmid order by b.整理番号";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView1.Columns["製造"].DefaultCellStyle.Format = "yyyy/MM";
            dataGridView1.Columns["検査"].DefaultCellStyle.Format = "yyyy/MM/dd";
            dataGridView1.Columns["期限s"].DefaultCellStyle.Format = "yyyy/MM";
        }

        // 選択行を FormBombRegSub の mAry の形にする
        private string[] mkAry()
        {
            // Callers check CurrentCell first; CurrentRow is the row holding that cell.
            DataRow r = ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;
            // Index 0 stays empty and indexes 1 to 9 carry the row's values, matching the slot
            // layout FormBombRegSub expects in mAry.
            string[] ary = { "", "", "", "", "", "", "", "", "", "" };
            ary[1] = r["整理番号"].ToString();
            ary[2] = r["容量"].ToString();
            ary[3] = r["記号"].ToString();
            ary[4] = r["番号"].ToString();
            // The date columns can hold DBNull, so a value is formatted only when it really is a
            // DateTime. Otherwise the slot stays "". 製造 and 期限s keep year and month only, while 検査
            // keeps the full short date.
            ary[5] = r["製造"] is DateTime ? ((DateTime)r["製造"]).ToString("yyyy/MM") : "";
            ary[6] = r["検査"] is DateTime ? ((DateTime)r["検査"]).ToShortDateString() : "";
            ary[7] = r["期限"].ToString();
            ary[8] = r["期限s"] is DateTime ? ((DateTime)r["期限s"]).ToString("yyyy/MM") : "";
            // The location id and the customer name are merged into one string by
            // ConfOpt.numNameFmt. A container with no matching customer passes DBNull for the
            // name.
            ary[9] = string.Format(ConfOpt.numNameFmt, r["現在地"], r["氏名"]);
            return ary;
        }

        // 「閉じる」ボタンクリック
        private void bntClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            FormBombRegSub f = new FormBombRegSub("");
            f.Font = this.Font;
            f.ShowDialog();
            updateList();
        }

        private void btnMod_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null) { return; }
            FormBombRegSub f = new FormBombRegSub("henko");
            f.mAry = mkAry();
            f.Font = this.Font;
            f.ShowDialog();
            updateList();
        }

        private void btnRm_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null) { return; }
            // The array is built before the dialog opens, so the number that is later deleted is
            // the one selected when the button was pressed.
            string[] ary = mkAry();
            FormBombRegSub f = new FormBombRegSub("henko2");
            f.mAry = ary;
            f.Font = this.Font;
            f.ShowDialog();

            // The confirmation comes after the sub form closes, whatever the user did in it. Only
            // a Yes answer deletes the container, but the list reloads in either case.
            DialogYesNo df = new DialogYesNo(ary[1] + " を削除しますか");
            df.ShowDialog();
            if (df.DialogResult == DialogResult.Yes)
            {
                rmBomb(ary[1]);
            }
            updateList();
        }

        private void rmBomb(string tenban)
        {
            // Deletes by 整理番号 alone and touches only bomb. The container's bomb_his rows are not
            // removed here.
            DbFunc.cmd.CommandText = "delete from bomb where 整理番号=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", tenban);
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
            this.btnNew = new Button();
            this.btnMod = new Button();
            this.btnRm = new Button();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new System.Drawing.Point(19, 12);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(120, 34);
            this.bntClose.TabIndex = 0;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new EventHandler(this.bntClose_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(200, 12);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 34);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "新規登録";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnMod
            // 
            this.btnMod.Location = new System.Drawing.Point(330, 12);
            this.btnMod.Name = "btnMod";
            this.btnMod.Size = new System.Drawing.Size(120, 34);
            this.btnMod.TabIndex = 2;
            this.btnMod.Text = "変　　更";
            this.btnMod.UseVisualStyleBackColor = true;
            this.btnMod.Click += new EventHandler(this.btnMod_Click);
            // 
            // btnRm
            // 
            this.btnRm.Location = new System.Drawing.Point(460, 12);
            this.btnRm.Name = "btnRm";
            this.btnRm.Size = new System.Drawing.Size(120, 34);
            this.btnRm.TabIndex = 3;
            this.btnRm.Text = "削　　除";
            this.btnRm.UseVisualStyleBackColor = true;
            this.btnRm.Click += new EventHandler(this.btnRm_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(19, 60);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 15;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(900, 560);
            this.dataGridView1.TabIndex = 4;
            // 
            // FormBombReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 640);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnRm);
            this.Controls.Add(this.btnMod);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.bntClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormBombReg";
            this.Text = "容器の登録と変更";
            this.Load += new EventHandler(this.FormBombReg_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
