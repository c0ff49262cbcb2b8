/*
 * Creates or edits one rate type, a Mryokinsyubetu row, and its tiered price table in Tryokin,
 * both keyed by rank. FormRate_Load fills the two rounding combo boxes from Munit and Mround. For
 * a new rate it then sets defaults with a single open-ended tier; in "henko" mode it loads the
 * stored row and tiers instead. buttonSave_Click runs checkInput, writes the Mryokinsyubetu row by
 * update or insert, then deletes and rewrites every Tryokin row for the rank and calls
 * CalcRate.confRate. Database access goes through the shared DbFunc.cmd and DbFunc.reader, and
 * each reader is closed before the next command runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace csLPG
{
    // 料金種別（Mryokinsyubetu）と料金表（Tryokin）の新規登録・変更
    public class FormRate : Form
    {
        /// <summary>
        /// Any value other than "henko" is treated as new: Load shows defaults and save inserts.
        /// </summary>
        string mode;    // "sinki" 新規, "henko" 変更
        /// <summary>
        /// Key shared by the Mryokinsyubetu row and all its Tryokin rows; it is fixed for the life
        /// of the form.
        /// </summary>
        int rank;       // 料金種別の番号
        string sqlStr;

        private System.ComponentModel.IContainer components = null;
        private Button bntClose;
        private Button buttonSave;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label labelRank;
        private TextBox textBoxName;
        private ComboBox comboBoxUnit;
        private ComboBox comboBoxRound;
        private TextBox textBoxKihon;
        private CheckBox checkBoxTyosei;
        private TextBox textBoxYMD;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colRate;
        private DataGridViewTextBoxColumn colTanka;

        public FormRate(string mode, int rank)
        {
            InitializeComponent();
            this.mode = mode;
            this.rank = rank;
        }

        private void FormRate_Load(object sender, EventArgs e)
        {
            labelRank.Text = rank.ToString();

            // 十円単位・四捨五入の名前
            DbFunc.cmd.CommandText = "select id,round10 from Munit order by id";
            // The combo items follow id order, and the stored 十円単位 and 四捨五入 values are used as
            // positions in these lists, both when loading and when saving, so the master rows'
            // order must stay stable.
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                comboBoxUnit.Items.Add(DbFunc.reader["round10"].ToString());
            }
            DbFunc.reader.Close();
            DbFunc.cmd.CommandText = "select id,round2 from Mround order by id";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                comboBoxRound.Items.Add(DbFunc.reader["round2"].ToString());
            }
            DbFunc.reader.Close();

            // For a new rate the grid starts with one tier whose upper limit is -1, the open-ended
            // last tier that checkInput requires.
            if (mode != "henko")
            {
                comboBoxUnit.SelectedIndex = 0;
                comboBoxRound.SelectedIndex = 0;
                textBoxKihon.Text = "0.00";
                textBoxYMD.Text = DateTime.Today.ToShortDateString();
                dataGridView1.Rows.Add("-1", "0.00");
                return;
            }

            sqlStr = "select rank,料金種別,十円単位,四捨五入,基本料金,tyosei_each,改定年月日 from Mryokinsyubetu where rank=" + rank.ToString();
            DbFunc.cmd.CommandText = sqlStr;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                textBoxName.Text = DbFunc.reader["料金種別"].ToString();
                // The stored number is used directly as a list position; a value beyond the loaded
                // items makes setting SelectedIndex throw.
                comboBoxUnit.SelectedIndex = int.Parse(DbFunc.reader["十円単位"].ToString());
                comboBoxRound.SelectedIndex = int.Parse(DbFunc.reader["四捨五入"].ToString());
                textBoxKihon.Text = string.Format("{0:F2}", DbFunc.reader["基本料金"]);
                checkBoxTyosei.Checked = DbFunc.reader["tyosei_each"].ToString() != "0";
                // The date text must be at least 10 characters long; Substring throws on shorter
                // text.
                textBoxYMD.Text = DbFunc.reader["改定年月日"].ToString().Substring(0, 10);
            }
            DbFunc.reader.Close();

            // 料金表の段 (index 0 は起点なので表示しない)
            DbFunc.cmd.CommandText = "select index,rateAry,tanka from Tryokin where rank=" + rank.ToString() + " and index>0 order by index";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // Tiers come back in index order, which is the grid order save wrote them in.
                dataGridView1.Rows.Add(DbFunc.reader["rateAry"].ToString(), string.Format("{0:F2}", DbFunc.reader["tanka"]));
            }
            DbFunc.reader.Close();
        }

        // 「閉じる」ボタンクリック
        private void bntClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 入力の確認　問題なければ空文字を返す
        private string checkInput()
        {
            double d;
            DateTime ymd;
            if (textBoxName.Text.Trim() == "")
            {
                return "料金種別の名前を入力してください";
            }
            if (!double.TryParse(textBoxKihon.Text, out d))
            {
                return "基本料金の入力ミスがあります";
            }
            if (!DateTime.TryParse(textBoxYMD.Text, out ymd))
            {
                return "改定年月日の入力ミスがあります";
            }

            // pre holds the previous upper limit and starts at 0, so the first limit must be above
            // 0; n counts filled rows, and last is set once a -1 limit is seen. For example, 10,
            // 20, -1 passes; 10, 10 fails on row 2; and 10, -1, 30 fails because -1 is not last.
            double pre = 0;
            int n = 0;
            bool last = false;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow) { continue; }
                double rate;
                double tanka;
                // Any filled row after the -1 row is rejected here, before its values are parsed.
                if (last)
                {
                    return "上限 -1 の段が最後ではありません";
                }
                if (!double.TryParse(Convert.ToString(row.Cells[0].Value), out rate) || !double.TryParse(Convert.ToString(row.Cells[1].Value), out tanka))
                {
                    return (n + 1).ToString() + "段目の入力ミスがあります";
                }
                if (rate == -1)
                {
                    last = true;
                }
                else if (rate <= pre)
                {
                    return (n + 1).ToString() + "段目の上限は前の段より大きくしてください";
                }
                pre = rate;
                n++;
            }
            // An empty grid also stops here, since no row set last.
            if (!last)
            {
                return "最後の段の上限は -1 にしてください";
            }
            // n includes the -1 row, so up to 19 tiers are allowed; with the origin row, save then
            // writes at most 20 Tryokin rows.
            if (n > 19)
            {
                return "料金表は19段までです";
            }
            return "";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string msg = checkInput();
            if (msg != "")
            {
                MessageBox.Show(msg + "\n\n保存できません。");
                return;
            }

            // checkInput has already parsed the date and the base fee, so these Parse calls do not
            // fail here.
            string ymd = DbFunc.dbdate(DateTime.Parse(textBoxYMD.Text).ToShortDateString());
            // Single quotes are doubled so the name stays one SQL string literal; the combo boxes
            // are saved as their positions, not as master ids.
            string name = textBoxName.Text.Trim().Replace("'", "''");
            int tyosei = checkBoxTyosei.Checked ? 1 : 0;
            if (mode == "henko")
            {
                sqlStr = "update Mryokinsyubetu set 料金種別='" + name + "',十円単位=" + comboBoxUnit.SelectedIndex.ToString()
                    + ",四捨五入=" + comboBoxRound.SelectedIndex.ToString() + ",基本料金=" + double.Parse(textBoxKihon.Text).ToString()
                    + ",tyosei_each=" + tyosei.ToString() + ",改定年月日=" + ymd + " where rank=" + rank.ToString();
            }
            else
            {
                sqlStr = "insert into Mryokinsyubetu (rank,料金種別,十円単位,四捨五入,基本料金,tyosei_each,改定年月日) values("
                    + rank.ToString() + ",'" + name + "'," + comboBoxUnit.SelectedIndex.ToString() + "," + comboBoxRound.SelectedIndex.ToString()
                    + "," + double.Parse(textBoxKihon.Text).ToString() + "," + tyosei.ToString() + "," + ymd + ")";
            }
            DbFunc.cmd.CommandText = sqlStr;
            DbFunc.cmd.ExecuteNonQuery();

            // 料金表は入れ直す
            DbFunc.cmd.CommandText = "delete from Tryokin where rank=" + rank.ToString();
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = "insert into Tryokin (rank,index,rateAry,tanka) values(" + rank.ToString() + ",0,0,0)";
            DbFunc.cmd.ExecuteNonQuery();
            int i = 1;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow) { continue; }
                DbFunc.cmd.CommandText = "insert into Tryokin (rank,index,rateAry,tanka) values(" + rank.ToString() + "," + i.ToString() + ","
                    + double.Parse(Convert.ToString(row.Cells[0].Value)).ToString() + "," + double.Parse(Convert.ToString(row.Cells[1].Value)).ToString() + ")";
                DbFunc.cmd.ExecuteNonQuery();
                i++;
            }

            // This runs after both tables are written, so whatever it reads from them reflects
            // this save.
            CalcRate.confRate();    // 料金計算に反映する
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

        /// <summary>
        /// Both grid columns are set unsortable, so the tier order the user enters is the order
        /// that is checked and saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.bntClose = new Button();
            this.buttonSave = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.labelRank = new Label();
            this.textBoxName = new TextBox();
            this.comboBoxUnit = new ComboBox();
            this.comboBoxRound = new ComboBox();
            this.textBoxKihon = new TextBox();
            this.checkBoxTyosei = new CheckBox();
            this.textBoxYMD = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.colRate = new DataGridViewTextBoxColumn();
            this.colTanka = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new System.Drawing.Point(19, 12);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(120, 34);
            this.bntClose.TabIndex = 20;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new EventHandler(this.bntClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(450, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 34);
            this.buttonSave.TabIndex = 21;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Text = "No";
            // 
            // labelRank
            // 
            this.labelRank.Location = new System.Drawing.Point(180, 60);
            this.labelRank.Name = "labelRank";
            this.labelRank.Size = new System.Drawing.Size(100, 23);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Text = "料金種別";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(180, 89);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(300, 23);
            this.textBoxName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(19, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.Text = "十円単位";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxUnit.Location = new System.Drawing.Point(180, 121);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(150, 24);
            this.comboBoxUnit.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(19, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.Text = "四捨五入";
            // 
            // comboBoxRound
            // 
            this.comboBoxRound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRound.Location = new System.Drawing.Point(180, 153);
            this.comboBoxRound.Name = "comboBoxRound";
            this.comboBoxRound.Size = new System.Drawing.Size(150, 24);
            this.comboBoxRound.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 23);
            this.label5.Text = "基本料金";
            // 
            // textBoxKihon
            // 
            this.textBoxKihon.ImeMode = ImeMode.Disable;
            this.textBoxKihon.Location = new System.Drawing.Point(180, 185);
            this.textBoxKihon.Name = "textBoxKihon";
            this.textBoxKihon.Size = new System.Drawing.Size(150, 23);
            this.textBoxKihon.TabIndex = 3;
            this.textBoxKihon.TextAlign = HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(19, 220);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.Text = "改定年月日";
            // 
            // textBoxYMD
            // 
            this.textBoxYMD.ImeMode = ImeMode.Disable;
            this.textBoxYMD.Location = new System.Drawing.Point(180, 217);
            this.textBoxYMD.Name = "textBoxYMD";
            this.textBoxYMD.Size = new System.Drawing.Size(150, 23);
            this.textBoxYMD.TabIndex = 4;
            // 
            // checkBoxTyosei
            // 
            this.checkBoxTyosei.Location = new System.Drawing.Point(350, 217);
            this.checkBoxTyosei.Name = "checkBoxTyosei";
            this.checkBoxTyosei.Size = new System.Drawing.Size(200, 24);
            this.checkBoxTyosei.TabIndex = 5;
            this.checkBoxTyosei.Text = "原料調整除外";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Yellow;
            this.label7.Location = new System.Drawing.Point(19, 252);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(550, 23);
            this.label7.Text = "上限は累計の m3。最後の段の上限は -1 （それ以上すべて）";
            // 
            // dataGridView1
            // 
            this.colRate.HeaderText = "上限(m3)";
            this.colRate.Name = "colRate";
            this.colRate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colTanka.HeaderText = "単価(円/m3)";
            this.colTanka.Name = "colTanka";
            this.colTanka.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.colRate, this.colTanka });
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(19, 282);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 15;
            this.dataGridView1.Size = new System.Drawing.Size(550, 400);
            this.dataGridView1.TabIndex = 6;
            // 
            // FormRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 700);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBoxTyosei);
            this.Controls.Add(this.textBoxYMD);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxKihon);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxRound);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxUnit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelRank);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.bntClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormRate";
            this.Text = "料金種別の登録・変更";
            this.Load += new EventHandler(this.FormRate_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
