/*
 * Lists every planned amount in other1..other4 for the months between the two pickers, one grid
 * row per table row. The four selects are joined by union all, and each tags its rows with its
 * table number as item. The whole result is sorted by customer, month and item, and the item
 * number is then turned into its name through ConfOpt.oth4item.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // その他の予定表 一覧表示: 月の範囲で other1..other4 の予定を顧客順に並べる
    public class FormOtherPlanDisp : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnDisp;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private Label label2;
        private Label lMsg;
        private DataGridView dataGridView1;

        public FormOtherPlanDisp()
        {
            InitializeComponent();
        }

        //表示ボタン
        private void btnDisp_Click(object sender, EventArgs e)
        {
            // Both ends are cut to the first of the month, the form FormOther stores, so plans for
            // the end month itself fall inside the between.
            DateTime d1 = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, 1);
            DateTime d2 = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, 1);
            // The grid is emptied before the range check, so a reversed range leaves an empty grid
            // along with the error message.
            dataGridView1.Rows.Clear();
            if (d1 > d2)
            {
                lMsg.Text = "月の範囲が正しくありません";
                return;
            }
            string sql = "";
            for (int i = 1; i <= 4; i++)
            {
                if (i > 1) sql += " union all ";
                sql += string.Format("select o.cstmid, c.name, o.odate, {0} as item, o.oth{0} as amount from other{0} o, cstminfo c " +
                    "where o.cstmid=c.cstmid and o.odate between {1} and {2}",
                    i, DbFunc.dbdate(d1.ToShortDateString()), DbFunc.dbdate(d2.ToShortDateString()));
            }
            // Positions 1, 3 and 4 are cstmid, odate and item in each select.
            DbFunc.cmd.CommandText = sql + " order by 1, 3, 4";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // Only the first seven characters of odate are shown, which is the year and month
                // when the date text starts as yyyy/MM.
                dataGridView1.Rows.Add(string.Format(ConfOpt.cstmidFmt, DbFunc.reader["cstmid"]), DbFunc.reader["name"],
                    DbFunc.reader["odate"].ToString().Substring(0, 7),
                    ConfOpt.oth4item[int.Parse(DbFunc.reader["item"].ToString())], DbFunc.reader["amount"]);
            }
            DbFunc.reader.Close();
            lMsg.Text = dataGridView1.Rows.Count == 0 ? "該当する予定はありません" : dataGridView1.Rows.Count + " 件";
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
            this.btnDisp = new Button();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lMsg = new Label();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 70);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "予定月";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy/MM";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(100, 66);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 23);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 70);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "～";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "yyyy/MM";
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(260, 66);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 23);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // btnDisp
            // 
            this.btnDisp.Location = new System.Drawing.Point(400, 62);
            this.btnDisp.Name = "btnDisp";
            this.btnDisp.Size = new System.Drawing.Size(87, 33);
            this.btnDisp.TabIndex = 4;
            this.btnDisp.Text = "表示";
            this.btnDisp.UseVisualStyleBackColor = true;
            this.btnDisp.Click += new EventHandler(this.btnDisp_Click);
            // 
            // lMsg
            // 
            this.lMsg.AutoSize = true;
            this.lMsg.Location = new System.Drawing.Point(20, 105);
            this.lMsg.Name = "lMsg";
            this.lMsg.TabIndex = 5;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ColumnCount = 5;
            this.dataGridView1.Columns[0].HeaderText = "顧客番号";
            this.dataGridView1.Columns[1].HeaderText = "氏名";
            this.dataGridView1.Columns[1].Width = 150;
            this.dataGridView1.Columns[2].HeaderText = "予定月";
            this.dataGridView1.Columns[3].HeaderText = "項目";
            this.dataGridView1.Columns[3].Width = 100;
            this.dataGridView1.Columns[4].HeaderText = "金額";
            this.dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Location = new System.Drawing.Point(20, 135);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(640, 400);
            this.dataGridView1.TabIndex = 6;
            // 
            // FormOtherPlanDisp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 555);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lMsg);
            this.Controls.Add(this.btnDisp);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormOtherPlanDisp";
            this.Text = "その他の予定表 一覧表示";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
