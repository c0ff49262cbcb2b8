/*
 * Edits one kind of code in Mcodetbl, limited to a numeric range that the constructor picks from
 * the kind string. Load shows the range and lists the rows inside it. Clicking a row copies it
 * into the input boxes. Register updates the name, or inserts a row when no existing row matched.
 * Delete removes a row by code. Every change calls MyHash.confmyMaker and reloads the list. All
 * queries share DbFunc.cmd and DbFunc.reader.
 */
using System;
using System.Windows.Forms;

namespace csRalrotro
{
    //----------------------------------------------------------
    // コードの登録 (FormReg の各ボタンから)
    // 種類ごとのコードの範囲を Mcodetbl に登録、変更、削除する
    //----------------------------------------------------------
    public class RegCode : Form
    {
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnCode;
        private DataGridViewTextBoxColumn ColumnName;
        private Label label1;
        private Label label2;
        private Label labelMsg;
        private TextBox textBoxCode;
        private TextBox textBoxName;
        private Button buttonReg;
        private Button buttonDel;
        private Button buttonClose;

        private string kind;
        /// <summary>
        /// An unknown kind matches no case, so both bounds stay 0; then only code 0 passes
        /// checkCode and the list shows only code 0.
        /// </summary>
        private int codeFrom;
        private int codeTo;

        public RegCode(string kind)
        {
            this.InitializeComponent();
            this.kind = kind;

            // 種類ごとのコードの範囲
            // ガスメータ種別 50～59 (FormCsvMeter)、調整器種別 41～43 (FormCsvReg の説明) の 40 番台、
            // 配管供給管の材料 1101～1106 (MyKoji)。ほかはコードに手がかりがなく、重ならない 100 刻みの範囲とする
            switch (kind)
            {
                // No two ranges overlap, and all of them stay below 1800. Each kind therefore
                // keeps its own rows in the shared table, apart from the 9000-9079 codes that
                // RegSogoHantei uses.
                case "ガスメータ種別": codeFrom = 50; codeTo = 59; break;
                case "供給用途": codeFrom = 100; codeTo = 199; break;
                case "調整器種別": codeFrom = 40; codeTo = 49; break;
                case "接続管種別": codeFrom = 300; codeTo = 399; break;
                case "安全機器の種類": codeFrom = 400; codeTo = 499; break;
                case "警報器の種類": codeFrom = 500; codeTo = 599; break;
                case "警報器の形態": codeFrom = 600; codeTo = 699; break;
                case "設置場所": codeFrom = 700; codeTo = 799; break;
                case "ガス栓の種類": codeFrom = 800; codeTo = 899; break;
                case "燃焼器具の接続管": codeFrom = 900; codeTo = 999; break;
                case "燃焼器具の安全装置": codeFrom = 1000; codeTo = 1099; break;
                case "配管供給管の材料": codeFrom = 1101; codeTo = 1106; break;
                case "試験器具": codeFrom = 1200; codeTo = 1299; break;
                case "建造物構造": codeFrom = 1300; codeTo = 1399; break;
                case "埋設管の安全器具": codeFrom = 1400; codeTo = 1499; break;
                case "試験内容": codeFrom = 1500; codeTo = 1599; break;
                case "燃焼区分": codeFrom = 1600; codeTo = 1699; break;
                case "容器": codeFrom = 1700; codeTo = 1799; break;
            }
            this.Text = kind + "の登録";
        }

        private void RegCode_Load(object sender, EventArgs e)
        {
            if (ConfOpt.tablet)
            {
                WindowState = FormWindowState.Maximized;
            }
            // Shows the inclusive bounds, e.g. "ガスメータ種別 (コード 50～59)".
            this.label1.Text = kind + " (コード " + codeFrom.ToString() + "～" + codeTo.ToString() + ")";
            showList();
        }

        // 一覧
        private void showList()
        {
            this.dataGridView1.Rows.Clear();
            // Both bounds are inclusive, and they are formatted from ints, so the SQL text holds
            // only digits.
            DbFunc.cmd.CommandText = "select code,name from Mcodetbl" +
                                        " where code>=" + codeFrom.ToString() + " and code<=" + codeTo.ToString() +
                                        " order by code";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                this.dataGridView1.Rows.Add(new object[]
                {
                    DbFunc.reader[0].ToString(),
                    DbFunc.reader[1].ToString()
                });
            }
            // Closing the shared reader comes before any later command on DbFunc.cmd.
            DbFunc.reader.Close();
        }

        // 一覧で選んだ行を入力欄へ
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1.
            if (e.RowIndex < 0) return;
            this.textBoxCode.Text = this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            this.textBoxName.Text = this.dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
        }

        // コードを確かめる
        private bool checkCode(out int code)
        {
            // A non-number and an out-of-range number get the same message; with 50-59, both "60"
            // and "5a" are rejected.
            if (!int.TryParse(this.textBoxCode.Text, out code) || code < codeFrom || code > codeTo)
            {
                this.labelMsg.Text = "コードは " + codeFrom.ToString() + "～" + codeTo.ToString() + " の数字です";
                return false;
            }
            return true;
        }

        // 登録 (なければ追加、あれば変更)
        private void buttonReg_Click(object sender, EventArgs e)
        {
            int code;
            if (!checkCode(out code)) return;
            // A name of only spaces counts as empty.
            if (this.textBoxName.Text.Trim() == "")
            {
                this.labelMsg.Text = "名称を入れてください";
                return;
            }
            string name = this.textBoxName.Text.Trim();

            // Tries the update first. ExecuteNonQuery returns the number of affected rows, and 0
            // means the code is new. The insert below then reuses the name parameter that is still
            // in the collection.
            DbFunc.cmd.CommandText = "update Mcodetbl set name=? where code=" + code.ToString();
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", name);
            if (DbFunc.cmd.ExecuteNonQuery() == 0)
            {
                DbFunc.cmd.CommandText = "insert into Mcodetbl (code,name) values (" + code.ToString() + ",?)";
                DbFunc.cmd.ExecuteNonQuery();
            }
            // Empties the parameters so the next command on the shared DbFunc.cmd does not carry
            // the name.
            DbFunc.cmd.Parameters.Clear();
            // Called after each change to Mcodetbl, just as MainForm calls it at start-up.
            MyHash.confmyMaker();
            this.labelMsg.Text = code.ToString() + " を登録しました";
            showList();
        }

        // 削除
        private void buttonDel_Click(object sender, EventArgs e)
        {
            int code;
            if (!checkCode(out code)) return;

            DbFunc.cmd.CommandText = "delete from Mcodetbl where code=" + code.ToString();
            // Zero deleted rows means the code was not stored; the input boxes keep what was
            // typed.
            if (DbFunc.cmd.ExecuteNonQuery() == 0)
            {
                this.labelMsg.Text = code.ToString() + " は登録されていません";
                return;
            }
            MyHash.confmyMaker();
            this.textBoxCode.Text = "";
            this.textBoxName.Text = "";
            this.labelMsg.Text = code.ToString() + " を削除しました";
            showList();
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
            this.label2 = new System.Windows.Forms.Label();
            this.labelMsg = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonReg = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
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
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 5;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCode,
            this.ColumnName});
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(460, 330);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            //
            // ColumnCode
            //
            this.ColumnCode.HeaderText = "コード";
            this.ColumnCode.Name = "ColumnCode";
            this.ColumnCode.Width = 90;
            //
            // ColumnName
            //
            this.ColumnName.HeaderText = "名称";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.Width = 330;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 390);
            this.label2.Name = "label2";
            this.label2.Text = "コード　　　名称";
            //
            // textBoxCode
            //
            this.textBoxCode.Location = new System.Drawing.Point(12, 415);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(90, 25);
            //
            // textBoxName
            //
            this.textBoxName.Location = new System.Drawing.Point(110, 415);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(362, 25);
            //
            // buttonReg
            //
            this.buttonReg.Location = new System.Drawing.Point(12, 455);
            this.buttonReg.Name = "buttonReg";
            this.buttonReg.Size = new System.Drawing.Size(140, 40);
            this.buttonReg.Text = "登録";
            this.buttonReg.Click += new System.EventHandler(this.buttonReg_Click);
            //
            // buttonDel
            //
            this.buttonDel.Location = new System.Drawing.Point(172, 455);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(140, 40);
            this.buttonDel.Text = "削除";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            //
            // buttonClose
            //
            this.buttonClose.Location = new System.Drawing.Point(332, 455);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(140, 40);
            this.buttonClose.Text = "閉じる";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // labelMsg
            //
            this.labelMsg.AutoSize = true;
            this.labelMsg.ForeColor = System.Drawing.Color.Red;
            this.labelMsg.Location = new System.Drawing.Point(12, 510);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Text = "";
            //
            // RegCode
            //
            this.ClientSize = new System.Drawing.Size(490, 545);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonReg);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelMsg);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.Name = "RegCode";
            this.Text = "RegCode";
            this.Load += new System.EventHandler(this.RegCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
