/*
 * Maintains two address lists, pre_jusyo1 for the first level and pre_jusyo2 for the second level
 * keyed by city, where the item at list index i has code i + 1. Loading fills list 1. Selecting an
 * item there copies it into the text box and reloads list 2 for that city. Add buttons insert a
 * row with the next code. Rename buttons update the row at the selected position. Every query goes
 * through the shared DbFunc command and reader.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 顧客の住所登録: 住所１ (pre_jusyo1) と住所２ (pre_jusyo2)。
    // 顧客の addr1/addr2 は一覧の並び (code) を指すので、code は 0 から連番で足し、消さない。
    // code 0 は「未設定」の空の行 (住所２も市町村ごとに code 0 の空の行をおく)
    public class FormAddressMenu : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox listBox1;
        private ListBox listBox2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button btnAdd1;
        private Button btnMod1;
        private Button btnAdd2;
        private Button btnMod2;
        private Button btnClose;
        private Label label1;
        private Label label2;

        public FormAddressMenu()
        {
            InitializeComponent();
        }

        private void FormAddressMenu_Load(object sender, EventArgs e)
        {
            updateList1();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 住所１の一覧 (code 1 から、並び = code - 1)
        private void updateList1()
        {
            listBox1.Items.Clear();
            // Rows come in code order without code 0, so codes 1, 2, 3 sit at indexes 0, 1, 2, and
            // the rest of the form converts between index and code with that offset.
            DbFunc.cmd.CommandText = "select * from pre_jusyo1 where code>0 order by code";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                listBox1.Items.Add(DbFunc.reader["jusyo"].ToString());
            }
            DbFunc.reader.Close();
            // List 2 is emptied so it never shows the towns of a city that is no longer selected.
            listBox2.Items.Clear();
        }

        // 住所２の一覧 (選んだ住所１の code 1 から)
        private void updateList2()
        {
            listBox2.Items.Clear();
            // SelectedIndex -1 gives city 0, so nothing is loaded while no first-level item is
            // selected.
            int city = listBox1.SelectedIndex + 1;
            if (city <= 0) return;
            DbFunc.cmd.CommandText = "select * from pre_jusyo2 where code>0 and city=" + city.ToString() + " order by code";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                listBox2.Items.Add(DbFunc.reader["jusyo"].ToString());
            }
            DbFunc.reader.Close();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen name into the text box so it can be edited and saved with the
            // rename button.
            if (listBox1.SelectedIndex >= 0) textBox1.Text = listBox1.SelectedItem.ToString();
            updateList2();
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox2.SelectedIndex >= 0) textBox2.Text = listBox2.SelectedItem.ToString();
        }

        /// <summary>
        /// 住所１を足す。空か、同じ名前があれば false
        /// </summary>
        private bool addCity(string name)
        {
            name = name.Trim();
            // The duplicate check is an exact match of the trimmed name against the listed names.
            if (name == "" || listBox1.Items.Contains(name)) return false;
            // Example: with 5 items the new code is 6, which shows at index 5 after the reload,
            // and the selection moves there.
            int code = listBox1.Items.Count + 1;
            // The name goes in as an OLE DB positional parameter while the integer code is
            // formatted into the text. Parameters is cleared before and after because the DbFunc
            // command is shared with other queries.
            DbFunc.cmd.CommandText = string.Format("insert into pre_jusyo1 (code,jusyo) values({0},?)", code);
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", name);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.CommandText = string.Format("insert into pre_jusyo2 (city,code,jusyo) values({0},0,'')", code);
            DbFunc.cmd.ExecuteNonQuery();
            updateList1();
            // Setting SelectedIndex raises listBox1_SelectedIndexChanged, which fills textBox1 and
            // loads the new city's town list; that list is empty because code 0 is not listed.
            listBox1.SelectedIndex = code - 1;
            return true;
        }

        /// <summary>
        /// 選んだ住所１に住所２を足す。住所１が未選択、空、同じ名前があれば false
        /// </summary>
        private bool addTown(string name)
        {
            name = name.Trim();
            int city = listBox1.SelectedIndex + 1;
            // Duplicates are checked only within the selected city, so the same town name can
            // exist under different cities.
            if (city <= 0 || name == "" || listBox2.Items.Contains(name)) return false;
            // The new town code is the count plus one, so a city with 3 towns gets code 4.
            DbFunc.cmd.CommandText = string.Format("insert into pre_jusyo2 (city,code,jusyo) values({0},{1},?)",
                city, listBox2.Items.Count + 1);
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", name);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
            updateList2();
            return true;
        }

        private void btnAdd1_Click(object sender, EventArgs e)
        {
            if (!addCity(textBox1.Text)) MessageBox.Show("住所１が空か、すでにあります");
        }

        private void btnAdd2_Click(object sender, EventArgs e)
        {
            if (!addTown(textBox2.Text)) MessageBox.Show("住所１を選んでください。住所２が空か、すでにあります");
        }

        private void btnMod1_Click(object sender, EventArgs e)
        {
            // Updates the row with code n + 1. The list is then reloaded and the selection put
            // back, which also reloads list 2 for the same city.
            int n = listBox1.SelectedIndex;
            if (n < 0 || textBox1.Text.Trim() == "") return;
            DbFunc.cmd.CommandText = string.Format("update pre_jusyo1 set jusyo=? where code={0}", n + 1);
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", textBox1.Text.Trim());
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
            updateList1();
            listBox1.SelectedIndex = n;
        }

        private void btnMod2_Click(object sender, EventArgs e)
        {
            int n = listBox2.SelectedIndex;
            if (n < 0 || textBox2.Text.Trim() == "") return;
            // Both codes come from list positions: the city is listBox1's index + 1 and the town
            // is listBox2's index + 1.
            DbFunc.cmd.CommandText = string.Format("update pre_jusyo2 set jusyo=? where city={0} and code={1}",
                listBox1.SelectedIndex + 1, n + 1);
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", textBox2.Text.Trim());
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.Parameters.Clear();
            // The reload drops list 2's selection, while textBox2 keeps the new name.
            updateList2();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.listBox1 = new ListBox();
            this.listBox2 = new ListBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.btnAdd1 = new Button();
            this.btnMod1 = new Button();
            this.btnAdd2 = new Button();
            this.btnMod2 = new Button();
            this.btnClose = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            //
            // 住所１
            //
            this.label1.Location = new Point(20, 10);
            this.label1.Size = new Size(250, 20);
            this.label1.Text = "住所１（市町村）";
            this.listBox1.Location = new Point(20, 35);
            this.listBox1.Size = new Size(250, 300);
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            this.textBox1.Location = new Point(20, 345);
            this.textBox1.Size = new Size(250, 24);
            this.btnAdd1.Location = new Point(20, 380);
            this.btnAdd1.Size = new Size(100, 30);
            this.btnAdd1.Text = "追加";
            this.btnAdd1.Click += new EventHandler(this.btnAdd1_Click);
            this.btnMod1.Location = new Point(130, 380);
            this.btnMod1.Size = new Size(100, 30);
            this.btnMod1.Text = "名前の変更";
            this.btnMod1.Click += new EventHandler(this.btnMod1_Click);
            //
            // 住所２
            //
            this.label2.Location = new Point(300, 10);
            this.label2.Size = new Size(250, 20);
            this.label2.Text = "住所２（町名）";
            this.listBox2.Location = new Point(300, 35);
            this.listBox2.Size = new Size(250, 300);
            this.listBox2.SelectedIndexChanged += new EventHandler(this.listBox2_SelectedIndexChanged);
            this.textBox2.Location = new Point(300, 345);
            this.textBox2.Size = new Size(250, 24);
            this.btnAdd2.Location = new Point(300, 380);
            this.btnAdd2.Size = new Size(100, 30);
            this.btnAdd2.Text = "追加";
            this.btnAdd2.Click += new EventHandler(this.btnAdd2_Click);
            this.btnMod2.Location = new Point(410, 380);
            this.btnMod2.Size = new Size(100, 30);
            this.btnMod2.Text = "名前の変更";
            this.btnMod2.Click += new EventHandler(this.btnMod2_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new Point(450, 425);
            this.btnClose.Size = new Size(100, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormAddressMenu
            //
            this.ClientSize = new Size(575, 470);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnAdd1);
            this.Controls.Add(this.btnMod1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btnAdd2);
            this.Controls.Add(this.btnMod2);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormAddressMenu";
            this.Text = "顧客の住所登録";
            this.Load += new EventHandler(this.FormAddressMenu_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
