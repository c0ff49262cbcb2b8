/*
 * Runs one query that joins data and cstminfo over the chosen date range, streams the rows through
 * the shared DbFunc reader into a Shift_JIS CSV that is overwritten each time, and reports the
 * line count in label3.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace csLPG
{
    // 弥生販売用CSV作成: 期間内の検針 (請求) の金額を売上伝票の取込用 CSV に書く
    public class Form4yayoi : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnCsv;
        private Label label1;
        private Label label2;
        private Label label3;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;

        public Form4yayoi()
        {
            InitializeComponent();
            // The start date defaults to the first day of the current month; the end picker keeps
            // its default of today.
            dateTimePicker1.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        }

        private void btnCsv_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so the same day can be both ends.
            if (dateTimePicker1.Value.Date > dateTimePicker2.Value.Date)
            {
                label3.Text = "期間の指定が正しくありません";
                return;
            }
            // Only customers with syugoflag 0 and cstmid above 0 are exported. The amount adds 料金
            // and the four oth charges, and between includes both end dates.
            DbFunc.cmd.CommandText = String.Format(
                "select d.検針日, c.cstmid, c.name, d.消費量, " +
                "d.料金 + d.oth1 + d.oth2 + d.oth3 + d.oth4 as gokei2 " +
                "from data d, cstminfo c " +
                "where c.syugoflag=0 and c.cstmid>0 and c.cstmid=d.cstmid " +
                "and ( d.検針日 between {0} and {1} ) order by d.検針日, c.cstmid",
                DbFunc.dbdate(dateTimePicker1.Value.ToShortDateString()),
                DbFunc.dbdate(dateTimePicker2.Value.ToShortDateString()));
            DbFunc.reader = DbFunc.cmd.ExecuteReader();

            string dirStr = ConfOpt.workdir + "\\csv";
            if (!Directory.Exists(dirStr))
                Directory.CreateDirectory(dirStr);
            string fnameStr = dirStr + "\\弥生販売売上.csv";
            StreamWriter sw = new StreamWriter(fnameStr, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
            // 売上伝票: 伝票日付,伝票番号,得意先コード,得意先名,商品名,数量,単位,金額
            int no = 0;
            while (DbFunc.reader.Read())
            {
                // no is both the slip number on each line and the final count, so slips are
                // numbered 1, 2, 3 in date and customer order.
                no++;
                // Only the name is quoted, with inner quotes doubled: A"B is written as "A""B".
                // The date is written as yyyy/MM/dd.
                sw.WriteLine(String.Format("{0:yyyy/MM/dd},{1},{2},\"{3}\",LPガス,{4},m3,{5}",
                    DbFunc.reader[0], no, DbFunc.reader[1], DbFunc.reader[2].ToString().Replace("\"", "\"\""), DbFunc.reader[3], DbFunc.reader[4]));
            }
            DbFunc.reader.Close();
            sw.Close();
            label3.Text = String.Format("{0} に {1} 件書きました", fnameStr, no);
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
            this.btnCsv = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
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
            this.label1.TabIndex = 1;
            this.label1.Text = "検針日";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(100, 66);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(180, 23);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 70);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "～";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(320, 66);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(180, 23);
            this.dateTimePicker2.TabIndex = 4;
            // 
            // btnCsv
            // 
            this.btnCsv.Location = new System.Drawing.Point(520, 62);
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Size = new System.Drawing.Size(110, 33);
            this.btnCsv.TabIndex = 5;
            this.btnCsv.Text = "CSV作成";
            this.btnCsv.UseVisualStyleBackColor = true;
            this.btnCsv.Click += new EventHandler(this.btnCsv_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 115);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            // 
            // Form4yayoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 160);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCsv);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "Form4yayoi";
            this.Text = "弥生販売用CSV作成";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
