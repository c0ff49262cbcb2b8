/*
 * Registers a new customer or edits an existing one, depending on the mode string given to the
 * constructor. Load fills the pick lists from lookup tables and ConfOpt; in edit mode, btnRead
 * calls readCstm to copy a chosen customer into the fields. Save runs datacheck, which validates
 * the boxes, fills blank ones with defaults and sets cstm, then saveCstm writes every row in one
 * transaction. All SQL goes through the shared DbFunc command, reader and adapter, so each reader
 * is closed before the command runs again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 顧客の新規登録 ("sinki") / 顧客情報の変更 ("henko")
    public class FormCstmReg : Form
    {
        /// <summary>
        /// Load, datacheck and saveCstm test only for "sinki" and treat any other value as edit,
        /// while btnSave_Click tests only for "henko".
        /// </summary>
        private string mode;
        /// <summary>
        /// Customer number as text, set by datacheck after validation or by readCstm from the combo
        /// box, and spliced into the WHERE clauses of saveCstm.
        /// </summary>
        private string cstm;
        /// <summary>
        /// Shared parse target for datacheck and readCstm.
        /// </summary>
        private int tmpi;

        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBoxCstm;
        private Button btnRead;
        private TextBox textBoxCstm;
        private TextBox textBoxName;
        private TextBox textBoxName2;
        private TextBox textBoxKana;
        private TextBox textBoxTel;
        private TextBox textBoxPost;
        private ComboBox comboBoxAddr1;
        private ComboBox comboBoxAddr2;
        private TextBox textBoxAddr3;
        private TextBox textBoxAddr12;
        private ComboBox comboBoxKoza;
        private ComboBox comboBoxRank;
        private ComboBox comboBoxHcenter;
        private TextBox textBoxBomb;
        private TextBox textBoxSiyo;
        private TextBox textBoxYobi;
        private TextBox textBoxKjun;
        private TextBox textBoxGrp;
        private TextBox textBoxMemo;
        private TextBox textBoxMeter;
        private TextBox textBoxKnum;
        private TextBox textBoxKname;
        private CheckBox checkBoxHeisen;
        private TextBox textBoxOfix1;
        private TextBox textBoxOfix2;
        private TextBox textBoxOfix3;
        private TextBox textBoxOfix4;
        private Button btnSave;
        private Button btnClose;

        public FormCstmReg(string mode)
        {
            InitializeComponent();
            this.mode = mode;
        }

        private void FormCstmReg_Load(object sender, EventArgs e)
        {
            if (mode == "sinki")
            {
                this.Text = "顧客の新規登録";
                // A new number is typed straight into textBoxCstm, so the lookup combo and read
                // button are hidden.
                comboBoxCstm.Visible = false;
                btnRead.Visible = false;
            }
            else
            {
                this.Text = "顧客情報の変更";
                // The number box is read-only so the cstmid in the update's WHERE clause stays the
                // one that was read. The starting meter is disabled because only insertCstm uses
                // it.
                textBoxCstm.ReadOnly = true;
                textBoxMeter.Enabled = false;
                // readCstm takes the text before the first colon of the chosen entry as the
                // customer number.
                comboBoxCstm.Items.AddRange(ConfOpt.numCstmsAll); //顧客番号の追加
            }

            // ConfOpt.jzip picks which address input is shown, but saveCstm writes addr1, addr2
            // and addr12 in both cases.
            if (ConfOpt.jzip)
            {
                comboBoxAddr1.Visible = false;
                comboBoxAddr2.Visible = false;
            }
            else
            {
                textBoxAddr12.Visible = false;
            }

            DbFunc.cmd.CommandText = "select * from pre_jusyo1 order by code";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                comboBoxAddr1.Items.Add(DbFunc.reader["jusyo"].ToString());
            }
            // The reader must be closed before the shared command can run the next query.
            DbFunc.reader.Close();
            comboBoxAddr2.Items.Add("");
            // Setting index 0 on a freshly filled list fires comboBoxAddr1_SelectedIndexChanged,
            // which replaces the blank entry added above with the entries for city 0.
            comboBoxAddr1.SelectedIndex = 0;
            comboBoxAddr2.SelectedIndex = 0;

            //振替銀行 (Mginko の id 順、0 = 集金)
            for (int i = 0; i < ConfOpt.banks.Length; i++)
            {
                // Items read "index:name" and saveCstm stores SelectedIndex, so the array position
                // is the value kept in koza. For example, "0:" plus banks[0].bank_name is stored
                // as 0.
                comboBoxKoza.Items.Add(i.ToString() + ":" + ConfOpt.banks[i].bank_name);
            }
            comboBoxKoza.SelectedIndex = 0;

            //料金種別
            DbFunc.cmd.CommandText = "select rank,料金種別 from Mryokinsyubetu order by rank";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // Items read "rank:name". saveCstm stores the text before the colon and readCstm
                // matches on it, so the table's rank values, not list positions, are what is kept.
                comboBoxRank.Items.Add(DbFunc.reader["rank"].ToString() + ":" + DbFunc.reader["料金種別"].ToString());
            }
            DbFunc.reader.Close();
            if (comboBoxRank.Items.Count > 0) comboBoxRank.SelectedIndex = 0;

            //配送センタ (MareaTanto id=2、0 = 自家配送)
            for (int i = 0; i < ConfOpt.haiso_center.Length; i++)
            {
                // Entry 0 is always listed, even with an empty name, while other blank centers are
                // skipped, so a list position can differ from the center number. If
                // haiso_center[2] is empty, item "3:…" sits at index 2, which is why the prefix
                // before the colon is saved.
                if (i == 0 || !string.IsNullOrEmpty(ConfOpt.haiso_center[i])) comboBoxHcenter.Items.Add(i.ToString() + ":" + ConfOpt.haiso_center[i]);
            }
            comboBoxHcenter.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 番号がすでに使われているか
        private bool numUsed(int num)
        {
            DbFunc.cmd.CommandText = "select count(*) from cstminfo where cstmid=" + num.ToString();
            // ExecuteScalar's count is parsed through its string form, and any count above zero
            // means the number is taken.
            return int.Parse(DbFunc.cmd.ExecuteScalar().ToString()) > 0;
        }

        /// <summary>
        /// Checks the fields in screen order and stops at the first failure with a message and
        /// focus on that box. It also writes defaults into blank boxes and sets cstm, so saveCstm
        /// relies on running only after it returns true.
        /// </summary>
        private bool datacheck()
        {
            if (!int.TryParse(textBoxCstm.Text, out tmpi) || tmpi <= 0)
            {
                MessageBox.Show("顧客番号が未入力です");
                textBoxCstm.Focus();
                return false;
            }
            // With cstm_keta = 4 the limit is 10^4 = 10000, so numbers 1 to 9999 pass and the
            // message shows 9999.
            if (tmpi >= Math.Pow(10, ConfOpt.cstm_keta))
            {
                MessageBox.Show(string.Format("顧客番号が {0} を超えています", Math.Pow(10, ConfOpt.cstm_keta) - 1));
                textBoxCstm.Focus();
                return false;
            }
            // The duplicate check runs only for new entries, because in edit mode the number box
            // is read-only.
            if (mode == "sinki" && numUsed(tmpi))
            {
                MessageBox.Show(string.Format(ConfOpt.cstmidFmt, tmpi) + " はすでに使用しています");
                textBoxCstm.Focus();
                return false;
            }
            // Round-tripping through int normalizes the number, for example "0012" becomes "12".
            cstm = tmpi.ToString();

            if (textBoxName.Text.Trim() == "")
            {
                MessageBox.Show("氏名が未入力です");
                textBoxName.Focus();
                return false;
            }
            int n;
            // Parsing here only validates. saveCstm writes the box's text itself, unquoted, into
            // the update.
            if (!int.TryParse(textBoxBomb.Text, out n))
            {
                MessageBox.Show("容器の本数の入力ミスです");
                textBoxBomb.Focus();
                return false;
            }
            // A blank reading order defaults to the customer number, so customer 12 gets order 12.
            if (textBoxKjun.Text.Trim() == "") textBoxKjun.Text = cstm;
            if (!int.TryParse(textBoxKjun.Text, out n))
            {
                MessageBox.Show("検針順の入力ミスです");
                textBoxKjun.Focus();
                return false;
            }
            if (textBoxGrp.Text.Trim() == "") textBoxGrp.Text = "0";
            if (!int.TryParse(textBoxGrp.Text, out n))
            {
                MessageBox.Show("グループの入力ミスです");
                textBoxGrp.Focus();
                return false;
            }
            // Each of the four fixed amounts becomes 0 when blank and must parse as an int,
            // because the text goes into the SQL unquoted.
            foreach (TextBox t in new TextBox[] { textBoxOfix1, textBoxOfix2, textBoxOfix3, textBoxOfix4 })
            {
                if (t.Text.Trim() == "") t.Text = "0";
                if (!int.TryParse(t.Text, out n))
                {
                    MessageBox.Show("固定額の入力ミスです");
                    t.Focus();
                    return false;
                }
            }
            // The meter is checked only for new entries, since insertCstm is its only user. double
            // parsing accepts decimals such as 123.4.
            if (mode == "sinki" && textBoxMeter.Text.Trim() == "") textBoxMeter.Text = "0";
            double m;
            if (mode == "sinki" && !double.TryParse(textBoxMeter.Text, out m))
            {
                MessageBox.Show("開始指針の入力ミスです");
                textBoxMeter.Focus();
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!datacheck())
                return;

            // ConfOpt.confNumCstm runs only after a committed save, never after a rollback or
            // failed check.
            if (saveCstm())
            {
                ConfOpt.confNumCstm();
                // In edit mode the fields stay filled for further changes. A new registration
                // clears the form for the next entry.
                if (mode == "henko")
                {
                    MessageBox.Show("保存しました");
                    return;
                }
                allClear();
            }
        }

        /// <summary>
        /// Doubles single quotes so text can sit inside a '…' SQL literal, for example it's becomes
        /// it''s.
        /// </summary>
        private static string q(string s)
        {
            return s.Replace("'", "''");
        }

        // 新規の顧客の行 (cstminfo, otheritem, yobi と最初の data 行 lastflag=1 に開始指針)。FormImport も使う
        internal static void insertCstm(string cstm, string name, string meter)
        {
            // Only id and name are inserted here. The form's other columns are filled by the
            // update in saveCstm that follows.
            DbFunc.cmd.CommandText = string.Format("insert into cstminfo (cstmid,name) values({0},'{1}')", cstm, q(name));
            DbFunc.cmd.ExecuteNonQuery();

            // Deleting first leaves exactly one otheritem row for this id after the insert.
            DbFunc.cmd.CommandText = "delete from otheritem where cstmid=" + cstm;
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = string.Format("insert into otheritem values({0},'','','','')", cstm);
            DbFunc.cmd.ExecuteNonQuery();

            DbFunc.cmd.CommandText = string.Format("insert into yobi (cstmid,siyo,yobi,yobizan) values({0},'','',0)", cstm);
            DbFunc.cmd.ExecuteNonQuery();

            // DbFunc.dbdate formats today's date for the SQL, and the same value is used for both
            // 検針日 and 配送日.
            string today = DbFunc.dbdate(DateTime.Today.ToShortDateString());
            // The meter text is spliced unquoted, so callers must pass a number. The form path
            // checks it in datacheck.
            DbFunc.cmd.CommandText = string.Format("insert into data (cstmid,検針日,配送日,指針,lastflag) values({0},{1},{1},{2},1)", cstm, today, meter);
            DbFunc.cmd.ExecuteNonQuery();
        }

        private bool saveCstm()
        {
            // If no transaction can be started, nothing is written and the save reports failure.
            try
            {
                //SQLトランザクション開始
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }

            try
            {
                // Attaching the transaction to the shared command puts insertCstm's statements in
                // it too, so a later error also rolls back the new cstminfo row.
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                if (mode == "sinki")
                {
                    insertCstm(cstm, textBoxName.Text, textBoxMeter.Text);
                }

                // The same full update serves both modes. For a new customer it fills the row
                // insertCstm just added. rank and hcenter take the number before the colon, while
                // koza and the addresses take list positions.
                DbFunc.cmd.CommandText = "update cstminfo " +
                    " set name ='" + q(textBoxName.Text) +
                    "' ,name2 ='" + q(textBoxName2.Text) +
                    "' ,kana ='" + q(textBoxKana.Text) +
                    "' ,tel ='" + q(textBoxTel.Text) +
                    "' ,jzip ='" + q(textBoxPost.Text) +
                    "' ,addr1 =" + comboBoxAddr1.SelectedIndex.ToString() +
                    " ,addr2 =" + comboBoxAddr2.SelectedIndex.ToString() +
                    " ,addr3 ='" + q(textBoxAddr3.Text) +
                    "' ,addr12 ='" + q(textBoxAddr12.Text) +
                    "' ,koza =" + comboBoxKoza.SelectedIndex.ToString() +
                    " ,k_num ='" + q(textBoxKnum.Text) +
                    "' ,k_name ='" + q(textBoxKname.Text) + "'" +
                    " ,rank =" + comboBoxRank.Text.Split(':')[0] +
                    " ,bomb =" + textBoxBomb.Text +
                    " ,kensinjun =" + textBoxKjun.Text +
                    " ,grp =" + textBoxGrp.Text +
                    " ,heisen =" + (checkBoxHeisen.Checked ? "1" : "0") +
                    " ,hcenter =" + comboBoxHcenter.Text.Split(':')[0] +
                    " ,memo1 ='" + q(textBoxMemo.Text) +
                    "' ,ofix1 =" + textBoxOfix1.Text +
                    " ,ofix2 =" + textBoxOfix2.Text +
                    " ,ofix3 =" + textBoxOfix3.Text +
                    " ,ofix4 =" + textBoxOfix4.Text +
                    " where cstmid=" + cstm;
                DbFunc.cmd.ExecuteNonQuery();

                //使用容器と予備容器
                DbFunc.cmd.CommandText = "delete from yobi where cstmid=" + cstm;
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = string.Format("insert into yobi (cstmid,siyo,yobi,yobizan) values({0},'{1}','{2}',0)",
                    cstm, q(textBoxSiyo.Text), q(textBoxYobi.Text));
                DbFunc.cmd.ExecuteNonQuery();

                //トランザクションをコミットする。
                DbFunc.sTrans.Commit();
                // Clearing Transaction keeps later commands on the shared command from referring
                // to a finished transaction. The rollback path does the same.
                DbFunc.cmd.Transaction = null;
                return true;
            }
            catch (Exception ex)
            {
                DbFunc.sTrans.Rollback();
                DbFunc.cmd.Transaction = null;
                MessageBox.Show("保存できませんでした", "通知");
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
        }

        private void allClear()
        {
            // Only the form's direct children are visited. addItem puts every input straight on
            // the form, so all text boxes and the checkbox are reset, while labels and the combo
            // boxes are left alone.
            foreach (Control c in this.Controls)
            {
                if (c is TextBox) c.Text = "";
                if (c is CheckBox) ((CheckBox)c).Checked = false;
            }
            // Restores the same defaults the designer code and Load set.
            textBoxBomb.Text = "2";
            comboBoxAddr1.SelectedIndex = 0;
            comboBoxAddr2.SelectedIndex = 0;
            comboBoxKoza.SelectedIndex = 0;
            if (comboBoxRank.Items.Count > 0) comboBoxRank.SelectedIndex = 0;
            comboBoxHcenter.SelectedIndex = 0;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            readCstm();
        }

        private void readCstm()
        {
            if (comboBoxCstm.Text.Trim() == "") return;
            // The text before the first colon is the number. If it is not numeric, TryParse leaves
            // tmpi at 0 and the query looks for cstmid 0.
            cstm = comboBoxCstm.Text.Split(new char[] { ':' })[0];
            int.TryParse(cstm, out tmpi);

            DbFunc.createAdapter("select * from cstminfo where cstmid=" + tmpi);
            DataTable dt = new DataTable();
            DbFunc.adpt.Fill(dt);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(cstm + " は存在しません");
                return;
            }
            DataRow r = dt.Rows[0];
            // Fills textBoxCstm with the number as it appeared in the combo box, so a save updates
            // that same cstmid.
            textBoxCstm.Text = cstm;
            textBoxName.Text = r["name"].ToString();
            textBoxName2.Text = r["name2"].ToString();
            textBoxKana.Text = r["kana"].ToString();
            textBoxTel.Text = r["tel"].ToString();
            textBoxPost.Text = r["jzip"].ToString();
            int a1, a2;
            int.TryParse(r["addr1"].ToString(), out a1);
            int.TryParse(r["addr2"].ToString(), out a2);
            // Setting addr1 reloads comboBoxAddr2 through the change handler, so addr2's bounds
            // are checked against the new city's list. Stored positions out of range fall back to
            // 0.
            comboBoxAddr1.SelectedIndex = (a1 >= 0 && a1 < comboBoxAddr1.Items.Count) ? a1 : 0;
            comboBoxAddr2.SelectedIndex = (a2 >= 0 && a2 < comboBoxAddr2.Items.Count) ? a2 : 0;
            textBoxAddr3.Text = r["addr3"].ToString();
            textBoxAddr12.Text = r["addr12"].ToString();
            int k;
            int.TryParse(r["koza"].ToString(), out k);
            comboBoxKoza.SelectedIndex = (k >= 0 && k < comboBoxKoza.Items.Count) ? k : 0;
            textBoxKnum.Text = r["k_num"].ToString();
            textBoxKname.Text = r["k_name"].ToString();
            // Matching is on the prefix before the colon. If no item matches, the previous
            // selection stays.
            for (int i = 0; i < comboBoxRank.Items.Count; i++)
            {
                if (comboBoxRank.Items[i].ToString().Split(':')[0] == r["rank"].ToString()) comboBoxRank.SelectedIndex = i;
            }
            for (int i = 0; i < comboBoxHcenter.Items.Count; i++)
            {
                if (comboBoxHcenter.Items[i].ToString().Split(':')[0] == r["hcenter"].ToString()) comboBoxHcenter.SelectedIndex = i;
            }
            textBoxBomb.Text = r["bomb"].ToString();
            textBoxKjun.Text = r["kensinjun"].ToString();
            textBoxGrp.Text = r["grp"].ToString();
            textBoxMemo.Text = r["memo1"].ToString();
            checkBoxHeisen.Checked = r["heisen"].ToString() == "1";
            textBoxOfix1.Text = r["ofix1"].ToString();
            textBoxOfix2.Text = r["ofix2"].ToString();
            textBoxOfix3.Text = r["ofix3"].ToString();
            textBoxOfix4.Text = r["ofix4"].ToString();

            string[] y = MySub.get_yobi(cstm);
            // A "0" from MySub.get_yobi is shown as an empty box.
            textBoxSiyo.Text = y[0] == "0" ? "" : y[0];
            textBoxYobi.Text = y[1] == "0" ? "" : y[1];
        }

        /// <summary>
        ///  住所１を選ぶと住所２の一覧を読む
        /// </summary>
        private void comboBoxAddr1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list position is used as the city value in pre_jusyo2, so position n loads the
            // entries whose city equals n.
            int n1 = comboBoxAddr1.SelectedIndex;
            // SelectedIndex is -1 when the list has no selection, and then nothing is reloaded.
            if (n1 == -1) return;
            comboBoxAddr2.Items.Clear();
            DbFunc.cmd.CommandText = "select * from pre_jusyo2 where city=" + n1.ToString() + " order by code";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                comboBoxAddr2.Items.Add(DbFunc.reader["jusyo"].ToString());
            }
            DbFunc.reader.Close();
            // A blank placeholder keeps index 0 valid, so a city with no entries stores addr2 = 0.
            if (comboBoxAddr2.Items.Count == 0) comboBoxAddr2.Items.Add("");
            comboBoxAddr2.SelectedIndex = 0;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Places a 110-pixel label at x and the control 115 pixels to its right, with the label
        /// shifted 3 pixels down to line up with the box. For example, (20, 55) puts the label at
        /// (20, 58) and the control at (135, 55).
        /// </summary>
        private void addItem(string caption, Control c, int x, int y, int w)
        {
            Label l = new Label();
            l.Text = caption;
            l.Location = new Point(x, y + 3);
            l.Size = new Size(110, 20);
            this.Controls.Add(l);
            c.Location = new Point(x + 115, y);
            c.Size = new Size(w, 24);
            this.Controls.Add(c);
        }

        /// <summary>
        /// Builds the layout in code and reads ConfOpt.oth4item[1..4] for the fixed-amount
        /// captions, so ConfOpt must be loaded before the form is constructed. The address handler
        /// is wired here, before Load fills the lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxCstm = new ComboBox();
            this.btnRead = new Button();
            this.textBoxCstm = new TextBox();
            this.textBoxName = new TextBox();
            this.textBoxName2 = new TextBox();
            this.textBoxKana = new TextBox();
            this.textBoxTel = new TextBox();
            this.textBoxPost = new TextBox();
            this.comboBoxAddr1 = new ComboBox();
            this.comboBoxAddr2 = new ComboBox();
            this.textBoxAddr3 = new TextBox();
            this.textBoxAddr12 = new TextBox();
            this.comboBoxKoza = new ComboBox();
            this.comboBoxRank = new ComboBox();
            this.comboBoxHcenter = new ComboBox();
            this.textBoxBomb = new TextBox();
            this.textBoxSiyo = new TextBox();
            this.textBoxYobi = new TextBox();
            this.textBoxKjun = new TextBox();
            this.textBoxGrp = new TextBox();
            this.textBoxMemo = new TextBox();
            this.textBoxMeter = new TextBox();
            this.textBoxKnum = new TextBox();
            this.textBoxKname = new TextBox();
            this.checkBoxHeisen = new CheckBox();
            this.textBoxOfix1 = new TextBox();
            this.textBoxOfix2 = new TextBox();
            this.textBoxOfix3 = new TextBox();
            this.textBoxOfix4 = new TextBox();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // comboBoxCstm / btnRead
            //
            this.comboBoxCstm.Location = new Point(20, 15);
            this.comboBoxCstm.Size = new Size(300, 24);
            this.comboBoxCstm.Name = "comboBoxCstm";
            this.btnRead.Location = new Point(330, 13);
            this.btnRead.Size = new Size(100, 28);
            this.btnRead.Text = "読込み";
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.Controls.Add(this.comboBoxCstm);
            this.Controls.Add(this.btnRead);
            //
            // 入力欄
            //
            this.comboBoxAddr1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAddr2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxKoza.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxHcenter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAddr1.SelectedIndexChanged += new EventHandler(this.comboBoxAddr1_SelectedIndexChanged);
            this.textBoxBomb.Text = "2";
            addItem("顧客番号", this.textBoxCstm, 20, 55, 100);
            addItem("氏名", this.textBoxName, 20, 85, 250);
            addItem("氏名２", this.textBoxName2, 20, 115, 250);
            addItem("フリガナ", this.textBoxKana, 20, 145, 250);
            addItem("電話番号", this.textBoxTel, 20, 175, 180);
            addItem("郵便番号", this.textBoxPost, 20, 205, 100);
            addItem("住所１", this.comboBoxAddr1, 20, 235, 250);
            addItem("住所２", this.comboBoxAddr2, 20, 265, 250);
            addItem("住所", this.textBoxAddr12, 20, 295, 250);
            addItem("番地等", this.textBoxAddr3, 20, 325, 250);
            addItem("振替銀行", this.comboBoxKoza, 420, 55, 220);
            addItem("料金種別", this.comboBoxRank, 420, 85, 220);
            addItem("容器の本数", this.textBoxBomb, 420, 115, 60);
            addItem("使用容器", this.textBoxSiyo, 420, 145, 150);
            addItem("予備容器", this.textBoxYobi, 420, 175, 150);
            addItem("検針順", this.textBoxKjun, 420, 205, 100);
            addItem("グループ", this.textBoxGrp, 420, 235, 60);
            addItem("メモ", this.textBoxMemo, 420, 265, 220);
            addItem("配送センタ", this.comboBoxHcenter, 420, 325, 220);
            addItem("開始指針", this.textBoxMeter, 20, 355, 100);
            addItem("口座番号", this.textBoxKnum, 20, 385, 150);
            addItem("預金者名", this.textBoxKname, 420, 355, 220);
            Label lKnum = new Label();
            lKnum.Text = "(支店番号-預金種目-口座番号)";
            lKnum.Location = new Point(290, 388);
            lKnum.Size = new Size(260, 20);
            this.Controls.Add(lKnum);
            this.checkBoxHeisen.Text = "閉栓";
            this.checkBoxHeisen.Location = new Point(535, 295);
            this.checkBoxHeisen.Size = new Size(100, 24);
            this.Controls.Add(this.checkBoxHeisen);
            // その他1-4 の毎月の固定額 (0 = 固定なし、検針後の整理とハンディはこの額を優先する)
            addItem(ConfOpt.oth4item[1], this.textBoxOfix1, 20, 425, 60);
            addItem(ConfOpt.oth4item[2], this.textBoxOfix2, 200, 425, 60);
            addItem(ConfOpt.oth4item[3], this.textBoxOfix3, 380, 425, 60);
            addItem(ConfOpt.oth4item[4], this.textBoxOfix4, 560, 425, 60);
            //
            // btnSave / btnClose
            //
            this.btnSave.Location = new Point(520, 465);
            this.btnSave.Size = new Size(100, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(640, 465);
            this.btnClose.Size = new Size(100, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            //
            // FormCstmReg
            //
            this.ClientSize = new Size(780, 515);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormCstmReg";
            this.Text = "顧客の登録";
            this.Load += new EventHandler(this.FormCstmReg_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
