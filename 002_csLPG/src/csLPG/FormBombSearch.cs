/*
 * Finds containers whose 期限s falls strictly before the date picked. Results are sorted by 期限s and
 * then by 整理番号, with the customer name joined from cstminfo by location. Each search click builds
 * a new table and binds it to the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace csLPG
{
    // 充填期限（期限s）が指定日より前の容器の検索
    public class FormBombSearch : Form
    {
        DataTable dtbl;
        string sqlStr;

        private System.ComponentModel.IContainer components = null;
        private Button bntClose;
        private Button buttonSearch;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private DataGridView dataGridView1;

        public FormBombSearch()
        {
            InitializeComponent();
        }

        // 「閉じる」ボタンクリック
        private void bntClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The picker's time part is dropped by ToShortDateString, and the comparison is <. A
            // container whose 期限s equals the picked day is therefore not listed, while one on the
            // day before is.
            sqlStr = "select b.整理番号,b.容量,b.記号,b.番号,b.期限,b.期限s,b.location as 現在地,c.name as 氏名"
                + " from bomb as b left join cstminfo as c on b.location=c.cstmid"
                + " where b.期限s<" + DbFunc.dbdate(dateTimePicker1.Value.ToShortDateString()) + " order by b.期限s,b.整理番号";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // 期限s is shown as year and month only, although the search compares the full stored
            // date.
            dataGridView1.Columns["期限s"].DefaultCellStyle.Format = "yyyy/MM";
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
            this.buttonSearch = new Button();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new System.Drawing.Point(19, 12);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(120, 34);
            this.bntClose.TabIndex = 2;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new EventHandler(this.bntClose_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 23);
            this.label1.Text = "この日より前の充填期限";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(250, 61);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(160, 23);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(430, 56);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(120, 34);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "検索";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(19, 100);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 15;
            this.dataGridView1.Size = new System.Drawing.Size(760, 500);
            this.dataGridView1.TabIndex = 3;
            // 
            // FormBombSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 620);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bntClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormBombSearch";
            this.Text = "充填期限切れ容器の検索";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
