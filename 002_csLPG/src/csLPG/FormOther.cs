/*
 * Lets the user pick a customer and a month, then reads or replaces that customer's four planned
 * amounts, one per table other1 to other4. cstmid confirms that the customer exists in cstminfo,
 * and odate turns the picked month into its first day; both are worked out again on each click.
 * Reading fills each box from its matching table. Saving first checks all four boxes, then for
 * each table deletes that month's row and inserts a new one only when the amount is nonzero.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // その他の予定表: 顧客と月ごとに、その他の請求 (oth4item の 4 項目) の予定額を other1..other4 に登録する
    // 月はその月の 1 日で持つ (FormKensin が検針月の範囲で読んで請求に入れる)
    public class FormOther : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnRead;
        private Button btnSave;
        private ComboBox comboBox1;
        private DateTimePicker dateTimePicker1;
        private Label label1;
        private Label label2;
        private Label lMsg;
        /// <summary>
        /// Index 0 is never used; slots 1 to 4 line up with other1..other4 and with
        /// ConfOpt.oth4item[1..4].
        /// </summary>
        private Label[] lOth = new Label[5];
        private TextBox[] tBxOth = new TextBox[5];

        public FormOther()
        {
            InitializeComponent();
            for (int i = 1; i <= 4; i++)
            {
                lOth[i].Text = ConfOpt.oth4item[i];
            }
            comboBox1.Items.AddRange(ConfOpt.numCstms);
        }

        // 選んだ月の 1 日
        private string odate()
        {
            return DbFunc.dbdate(new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, 1).ToShortDateString());
        }

        // 選んだ顧客の番号、無ければ ""
        private string cstmid()
        {
            int id;
            // Takes the text before the first colon, so "12:name" gives 12; the id is accepted
            // only if cstminfo has a row for it.
            if (!int.TryParse(comboBox1.Text.Split(':')[0], out id)) return "";
            DbFunc.cmd.CommandText = "select count(*) from cstminfo where cstmid=" + id;
            if (int.Parse(DbFunc.cmd.ExecuteScalar().ToString()) == 0) return "";
            return id.ToString();
        }

        //読込ボタン
        private void btnRead_Click(object sender, EventArgs e)
        {
            string cstm = cstmid();
            if (cstm == "")
            {
                lMsg.Text = "顧客を選んでください";
                return;
            }
            for (int i = 1; i <= 4; i++)
            {
                DbFunc.cmd.CommandText = string.Format("select * from other{0} where cstmid={1} and odate={2}", i, cstm, odate());
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                tBxOth[i].Text = "";
                // Shows the value at column index 2 of each matching row; if more than one row
                // matches, the last one read stays in the box.
                while (DbFunc.reader.Read())
                {
                    tBxOth[i].Text = DbFunc.reader[2].ToString();
                }
                DbFunc.reader.Close();
            }
            lMsg.Text = "";
        }

        //保存ボタン 0 または空欄の項目は予定なし
        private void btnSave_Click(object sender, EventArgs e)
        {
            string cstm = cstmid();
            if (cstm == "")
            {
                lMsg.Text = "顧客を選んでください";
                return;
            }
            // A blank box leaves its slot at 0, so it is treated the same as an entered 0.
            int[] amount = new int[5];
            // All four boxes are checked before any table is touched, so one bad entry leaves
            // every table as it was.
            for (int i = 1; i <= 4; i++)
            {
                if (tBxOth[i].Text.Trim() != "" && !int.TryParse(tBxOth[i].Text, out amount[i]))
                {
                    lMsg.Text = ConfOpt.oth4item[i] + " の金額が正しくありません";
                    return;
                }
            }
            for (int i = 1; i <= 4; i++)
            {
                // Deleting before inserting keeps at most one row per customer, month and table;
                // an amount of 0 just removes the old plan.
                DbFunc.cmd.CommandText = string.Format("delete from other{0} where cstmid={1} and odate={2}", i, cstm, odate());
                DbFunc.cmd.ExecuteNonQuery();
                if (amount[i] != 0)
                {
                    DbFunc.cmd.CommandText = string.Format("insert into other{0} (cstmid,odate,oth{0}) values({1},{2},{3})", i, cstm, odate(), amount[i]);
                    DbFunc.cmd.ExecuteNonQuery();
                }
            }
            lMsg.Text = dateTimePicker1.Value.ToString("yyyy/MM") + " の予定を保存しました";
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
            this.btnRead = new Button();
            this.btnSave = new Button();
            this.comboBox1 = new ComboBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lMsg = new Label();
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
            this.label1.Text = "顧客";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(120, 66);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(300, 24);
            this.comboBox1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 110);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "予定月";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy/MM";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(120, 106);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 23);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(440, 62);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(87, 33);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // lOth1..4, tBxOth1..4
            // 
            for (int i = 1; i <= 4; i++)
            {
                this.lOth[i] = new Label();
                this.lOth[i].AutoSize = true;
                this.lOth[i].Location = new System.Drawing.Point(20, 115 + 35 * i);
                this.lOth[i].Name = "lOth" + i;
                this.tBxOth[i] = new TextBox();
                this.tBxOth[i].ImeMode = ImeMode.Disable;
                this.tBxOth[i].Location = new System.Drawing.Point(160, 111 + 35 * i);
                this.tBxOth[i].Name = "tBxOth" + i;
                this.tBxOth[i].Size = new System.Drawing.Size(100, 23);
                this.tBxOth[i].TabIndex = 4 + i;
                this.tBxOth[i].TextAlign = HorizontalAlignment.Right;
                this.Controls.Add(this.lOth[i]);
                this.Controls.Add(this.tBxOth[i]);
            }
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(300, 251);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 33);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lMsg
            // 
            this.lMsg.AutoSize = true;
            this.lMsg.Location = new System.Drawing.Point(20, 300);
            this.lMsg.Name = "lMsg";
            this.lMsg.TabIndex = 10;
            // 
            // FormOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.lMsg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormOther";
            this.Text = "その他の予定表";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
