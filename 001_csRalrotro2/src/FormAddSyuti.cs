/*
 * Adds one row to the syuti table for each customer in a typed id range, using the chosen content,
 * the performer's combo index and either one typed date or each customer's meter-reading date read
 * from another database. Load fills the two combo boxes and sets defaults. buttonAdd_Click then
 * runs preCheck, getKdate (only when the checkbox is on) and getCstms in that order; each shows a
 * message and returns false to stop the add. The steps share data through the fields naiyo, psn,
 * kDate and dtbl, and through the static DbFunc command and reader. A second button writes fixed
 * values into inspection columns of eight tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro {
	public class FormAddSyuti : Form {
		/// <summary>
		/// Saved when the form is built so getKdate can restore the shared static connection string
		/// after pointing it at another database.
		/// </summary>
		private string genCnStr = CnStr.cnStr4lpg1;

		public FormAddSyuti() {
			InitializeComponent();
		}

		private void FormAddSyuti_Load(object sender, EventArgs e) {
			DbFunc.cmd.CommandText = "select * from Msyuti_bunsyo order by code";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while ( DbFunc.reader.Read() ) {
				comboBoxContent.Items.Add	( DbFunc.reader["name"].ToString() );
			}
			DbFunc.reader.Close();

			DbFunc.cmd.CommandText = "select code,name from Msetubisi order by code";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while ( DbFunc.reader.Read() ) {
				comboBoxPerson.Items.Add	( DbFunc.reader["name"].ToString() );
			}
			DbFunc.reader.Close();

			// Index 0 of comboBoxPerson is the first Msetubisi row by code; preCheck rejects psn
			// 0, so that row can never be chosen as performer.
			comboBoxContent.SelectedIndex	= 0;
			comboBoxPerson.SelectedIndex	= 0;

			checkBox1.Checked				= false;

			comboBoxCsLpg.SelectedIndex	= 0;
			textBoxDate.Text			= DateTime.Today.ToShortDateString();
			// Keeps the first seven characters of the short date, the "yyyy/MM" part when the
			// culture formats it as "yyyy/MM/dd".
			textBoxKdate.Text			= DateTime.Today.ToShortDateString().Substring(0,7);

			comboBoxCsLpg.Enabled	= false;
			textBoxKdate.Enabled	= false;
		}

		private void buttonClose_Click(object sender, EventArgs e) {
			Close();
		}

		string	cstm1, cstm2, sdate, naiyo;

		int		psn;

		/// <summary>
		/// Checks only that both range bounds parse as integers, not their order. psn is the combo
		/// index itself, stored later as 実施者. The content combo is not a drop-down list, so naiyo
		/// may be free text.
		/// </summary>
		private bool preCheck() {
			naiyo = "";
			psn = 0;

			int	result1, result2;

			if ( ! int.TryParse(textBoxCstm1.Text, out result1 ) ) {
				System.Windows.Forms.MessageBox.Show ( "顧客の範囲を指定ミスです" );
				textBoxCstm1.Focus();
				return false;
			}
			if ( ! int.TryParse(textBoxCstm2.Text, out result2 ) ) {
				System.Windows.Forms.MessageBox.Show ( "顧客の範囲を指定ミスです" );
				textBoxCstm2.Focus();
				return false;
			}

			naiyo = comboBoxContent.Text;
			psn = comboBoxPerson.SelectedIndex;

			if ( naiyo == "" ) {
				System.Windows.Forms.MessageBox.Show ( "内容が空欄です" );
				return false;
			}
			if ( psn == 0 ) {
				System.Windows.Forms.MessageBox.Show ( "実施者を指定してください" );
				return false;
			}

			return true;
		}

		string ymd, ymd2;
		Dictionary<string, string>	kDate;
		/// <summary>
		/// Combo index 2 or 3 swaps in another connection string, and index 1 keeps the current
		/// one. Every return after the swap puts genCnStr back.
		/// </summary>
		private bool getKdate() {
			if ( comboBoxCsLpg.SelectedIndex == 0 ) {
				System.Windows.Forms.MessageBox.Show("検針配送管理、ガス灯油検針、LPG4PC \r\n\r\n のいずれかを指定してください。");
				return false;
			}

			string	db24 = "検針配送管理";
			if ( comboBoxCsLpg.SelectedIndex == 2 ) {
				CnStr.cnStr4lpg1	= CnStr.cnStr4lpg2;
				db24 = "ガス灯油検針";
			}
			else if ( comboBoxCsLpg.SelectedIndex == 3 ) {
				CnStr.cnStr4lpg1	= CnStr.cnStr4lpg4;
				db24 = "LPG4PC";
			}

			if ( ! DbFunc.open4lpg() ) {
				System.Windows.Forms.MessageBox.Show( db24 + "のデータベースに接続できません" );
				CnStr.cnStr4lpg1	= genCnStr;
				return false;
			}

			DateTime	result;
			if ( ! DateTime.TryParse(textBoxKdate.Text, out result ) ) {
				System.Windows.Forms.MessageBox.Show ( "検針年月の入力ミスです" );
				CnStr.cnStr4lpg1	= genCnStr;
				return false;
			}

			// ymd is the first day of the entered month. Adding 35 days to day 1 always lands
			// inside the next month, because no month has more than 31 days and no two months
			// together have fewer than 59. After a 31-day month the result is day 5 of the next
			// month, which is then cut back to day 1. The query range is therefore half-open and
			// covers exactly one month.
			ymd		= result.ToShortDateString().Substring(0,7) + "/01";
			DateTime dt = DateTime.Parse ( ymd );
			ymd2	= dt.Add ( new TimeSpan(35,0,0,0) ).ToShortDateString().Substring(0,7) + "/01";
			kDate = new Dictionary<string, string>();
			DbFunc.cmd4lpg.CommandText = string.Format( @"
				select  cstmid  , 検針日
				from data 
				where 
				cstmid between {0} and {1}
				and 検針日>={2}  and 検針日<{3}
				", textBoxCstm1.Text, textBoxCstm2.Text, DbFunc.dbdate(ymd), DbFunc.dbdate(ymd2) );

			DbFunc.reader = DbFunc.cmd4lpg.ExecuteReader();
			while ( DbFunc.reader.Read() ) {
				// Only the first reading the reader returns for a customer is kept; later rows for
				// the same cstmid are ignored.
				if ( ! kDate.ContainsKey(DbFunc.reader[0].ToString()) ) {
					kDate.Add ( DbFunc.reader[0].ToString(), DbFunc.reader[1].ToString() );
				}
			}
			DbFunc.reader.Close();

			CnStr.cnStr4lpg1	= genCnStr;

			return true;
		}



		DataTable	dtbl;

		/// <summary>
		/// Loads every customer with a positive id inside the inclusive range into dtbl. An empty
		/// result stops the add.
		/// </summary>
		private bool getCstms() {
			sdate = "NULL";
			if ( ! checkBox1.Checked ) {
				DateTime	result;
				if ( DateTime.TryParse(textBoxDate.Text, out result) ) {
					sdate = DbFunc.dbdate(result.ToShortDateString());
				}
				else {
					System.Windows.Forms.MessageBox.Show ( "日付の入力ミスです" );
					textBoxDate.Focus();
					return false;
				}
			}

			cstm1	= textBoxCstm1.Text;
			cstm2	= textBoxCstm2.Text;
			string	q_string = "select cstmid from kihon where cstmid > 0 and ( cstmid between " + cstm1 + " and " + cstm2 + ")";

			dtbl = new DataTable();
			DbFunc.createAdapter ( q_string );
			DbFunc.adpt.Fill ( dtbl );
			if ( dtbl.Rows.Count == 0 ) {
				System.Windows.Forms.MessageBox.Show ( "該当する顧客はありませんでした" );
				return false;
			}

			return true;
		}

		private void textBoxDate_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				// Enter reformats the date through MySub.dateAddSlash2 and moves focus to the next
				// control.
				textBoxDate.Text = MySub.dateAddSlash2(textBoxDate.Text.Trim());
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
		}

		private void textBoxDate_KeyPress(object sender, KeyPressEventArgs e) {
			// Marks the Enter character as handled so it never reaches the text box.
			if(e.KeyChar == '\r') { e.Handled = true; }
		}

		/// <summary>
		/// Both customer-range boxes use this handler and the KeyPress handler below.
		/// </summary>
		private void textBoxCstm1_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
		}

		private void textBoxCstm1_KeyPress(object sender, KeyPressEventArgs e) {
			if(e.KeyChar == '\r') { e.Handled = true; }
		}

		private void buttonAdd_Click(object sender, EventArgs e) {
			listBox1.Items.Clear();

			if ( ! preCheck() )	return;

			if ( checkBox1.Checked ) {
				if ( ! getKdate() )
					return;
			}

			if ( ! getCstms() )	return;

			for ( int irow=0; irow< dtbl.Rows.Count; irow++ ) {
				string	cstmid	= dtbl.Rows[irow][0].ToString();
				string	newid	= "";
				// The typed date is the default. With the checkbox on, it is replaced by the
				// customer's reading date, or by "NULL" when kDate has no entry for that customer.
				string	date	= DbFunc.dbdate(textBoxDate.Text);

				if ( checkBox1.Checked ) {
					string	xdate = "";
					// TryGetValue sets xdate to null when the key is missing, and the null check
					// below depends on that.
					kDate.TryGetValue(cstmid, out xdate );
					if ( xdate != null ) {
						date = DbFunc.dbdate ( xdate );
					}
					else {
						date = "NULL";
					}
				}

				// The new id is the highest id for this customer plus one. With no rows, Max gives
				// an empty string, TryParse leaves nid at 0 and the id becomes 1; a max of 4 gives
				// 5.
				DbFunc.cmd.CommandText = "select Max(id) from syuti where cstmid=" + cstmid;
				DbFunc.reader = DbFunc.cmd.ExecuteReader();
				DbFunc.reader.Read();
				newid = DbFunc.reader[0].ToString();
				DbFunc.reader.Close();

				int	nid = 0;
				int.TryParse ( newid, out nid );
				newid = ( nid + 1 ).ToString();

				DbFunc.cmd.CommandText = string.Format (
					"insert into syuti (cstmid,id,日付,内容,実施者) values({0},{1},{2},?,{3})",
					cstmid, newid, date, psn );
				DbFunc.cmd.Parameters.Clear();
				// The content is bound to the positional "?" placeholder; the other values are
				// formatted into the SQL text.
				DbFunc.cmd.Parameters.AddWithValue("?", naiyo);
				// A customer with a NULL date gets no insert and is listed in listBox1 instead.
				if ( date != "NULL" )
					DbFunc.cmd.ExecuteNonQuery();
				else
					listBox1.Items.Add ( "顧客番号 " + cstmid + " は追加できませんでした" );
				
			}

			// Clears the last bound value so later commands on the shared cmd carry no leftover
			// parameter.
			DbFunc.cmd.Parameters.Clear();
			System.Windows.Forms.MessageBox.Show ( "追加しました" );

		}

		private void buttonAllGood_Click(object sender, EventArgs e) {
			// None of these statements has a WHERE clause, so each one changes every row of its
			// table; they run one at a time in array order.
			string[]	sql = {
				"update reg   set 判定=76, 腐食=76, 割れ=76, 漏れ=76, 緩み=76, 老朽化=76;",
				"update stzk  set 判定=76, 腐食=76, 割れ=76, 漏れ=76, 老朽化=76;",
				"update safe  set 判定=76, 腐食=76, 割れ=76, 漏れ=76, 老朽化=76;",
				"update meter set 判定=76, 腐食=76, 割れ=76, 漏れ=76, 緩み=76, 警報表示=16;",
				"update alarm set 判定=76, 設置場所=76, 規格=76;",
				"update sen   set 判定=76;",
				"update kigu  set 判定=76, 燃焼状態=76, ガス漏れ=16, 規格=76;",
				"update gaikan set 判定=76, 腐食=76, 割れ=76, つぶれ=76, 防食=76, バルブ=76, 固定=76;"
			};

			for ( int i=0; i< sql.Length; i++ ) {
				DbFunc.cmd.CommandText = sql[i];
				DbFunc.cmd.ExecuteNonQuery();
			}

			System.Windows.Forms.MessageBox.Show ( "処理しました" );
		}

		/// <summary>
		/// Only one date source is editable at a time: the typed date when unchecked, or the
		/// database choice and reading month when checked.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e) {
			if ( checkBox1.Checked ) {
				textBoxDate.Enabled		= false;
				comboBoxCsLpg.Enabled	= true;
				textBoxKdate.Enabled	= true;
			}
			else {
				textBoxDate.Enabled		= true;
				comboBoxCsLpg.Enabled	= false;
				textBoxKdate.Enabled	= false;
			}
		}

		private IContainer	components = null;
		private Button		buttonClose;
		private Label		label1;
		private Label		label2;
		private Label		label8;
		private ComboBox	comboBoxPerson;
		private ComboBox	comboBoxContent;
		private Button		buttonAdd;
		private TextBox		textBoxDate;
		private TextBox		textBoxCstm1;
		private Label		label3;
		private TextBox		textBoxCstm2;
		private Label		label4;
		private Label		label5;
		private Button		buttonAllGood;
		private CheckBox	checkBox1;
		private TextBox		textBoxKdate;
		private Label		label6;
		private ComboBox	comboBoxCsLpg;
		private Panel		panel1;
		private ListBox		listBox1;

		protected override void Dispose(bool disposing) {
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// textBoxCstm2 reuses textBoxCstm1's key handlers. Item 0 of comboBoxCsLpg is blank, so
		/// index 0 means no database is chosen, which getKdate rejects.
		/// </summary>
		private void InitializeComponent() {
			this.buttonClose = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label8 = new Label();
			this.comboBoxPerson = new ComboBox();
			this.comboBoxContent = new ComboBox();
			this.buttonAdd = new Button();
			this.textBoxDate = new TextBox();
			this.textBoxCstm1 = new TextBox();
			this.label3 = new Label();
			this.textBoxCstm2 = new TextBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.buttonAllGood = new Button();
			this.checkBox1 = new CheckBox();
			this.textBoxKdate = new TextBox();
			this.label6 = new Label();
			this.comboBoxCsLpg = new ComboBox();
			this.panel1 = new Panel();
			this.listBox1 = new ListBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.AutoSize = true;
			this.buttonClose.Location = new Point(715, 5);
			this.buttonClose.Margin = new Padding(3, 4, 3, 4);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(66, 30);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.TabStop = false;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(59, 46);
			this.label1.Name = "label1";
			this.label1.Size = new Size(56, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "日\u3000付";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(58, 108);
			this.label2.Name = "label2";
			this.label2.Size = new Size(56, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "実施者";
			this.label2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(74, 139);
			this.label8.Name = "label8";
			this.label8.Size = new Size(40, 16);
			this.label8.TabIndex = 13;
			this.label8.Text = "内容";
			this.label8.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// comboBoxPerson
			// 
			this.comboBoxPerson.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxPerson.FormattingEnabled = true;
			this.comboBoxPerson.Location = new Point(123, 104);
			this.comboBoxPerson.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxPerson.Name = "comboBoxPerson";
			this.comboBoxPerson.Size = new Size(112, 24);
			this.comboBoxPerson.TabIndex = 17;
			this.comboBoxPerson.TabStop = false;
			// 
			// comboBoxContent
			// 
			this.comboBoxContent.FormattingEnabled = true;
			this.comboBoxContent.Location = new Point(123, 135);
			this.comboBoxContent.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxContent.Name = "comboBoxContent";
			this.comboBoxContent.Size = new Size(605, 24);
			this.comboBoxContent.TabIndex = 18;
			this.comboBoxContent.TabStop = false;
			// 
			// buttonAdd
			// 
			this.buttonAdd.AutoSize = true;
			this.buttonAdd.Location = new Point(715, 43);
			this.buttonAdd.Margin = new Padding(3, 4, 3, 4);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new Size(66, 30);
			this.buttonAdd.TabIndex = 26;
			this.buttonAdd.TabStop = false;
			this.buttonAdd.Text = "追\u3000加";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			// 
			// textBoxDate
			// 
			this.textBoxDate.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxDate.Location = new Point(123, 43);
			this.textBoxDate.Margin = new Padding(3, 4, 3, 4);
			this.textBoxDate.Name = "textBoxDate";
			this.textBoxDate.Size = new Size(111, 23);
			this.textBoxDate.TabIndex = 2;
			this.textBoxDate.TextAlign = HorizontalAlignment.Center;
			this.textBoxDate.KeyDown += new KeyEventHandler(this.textBoxDate_KeyDown);
			this.textBoxDate.KeyPress += new KeyPressEventHandler(this.textBoxDate_KeyPress);
			// 
			// textBoxCstm1
			// 
			this.textBoxCstm1.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCstm1.Location = new Point(123, 12);
			this.textBoxCstm1.Margin = new Padding(3, 4, 3, 4);
			this.textBoxCstm1.Name = "textBoxCstm1";
			this.textBoxCstm1.Size = new Size(111, 23);
			this.textBoxCstm1.TabIndex = 0;
			this.textBoxCstm1.TextAlign = HorizontalAlignment.Right;
			this.textBoxCstm1.KeyDown += new KeyEventHandler(this.textBoxCstm1_KeyDown);
			this.textBoxCstm1.KeyPress += new KeyPressEventHandler(this.textBoxCstm1_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(27, 15);
			this.label3.Name = "label3";
			this.label3.Size = new Size(88, 16);
			this.label3.TabIndex = 130;
			this.label3.Text = "顧客の範囲";
			this.label3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// textBoxCstm2
			// 
			this.textBoxCstm2.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCstm2.Location = new Point(265, 12);
			this.textBoxCstm2.Margin = new Padding(3, 4, 3, 4);
			this.textBoxCstm2.Name = "textBoxCstm2";
			this.textBoxCstm2.Size = new Size(111, 23);
			this.textBoxCstm2.TabIndex = 1;
			this.textBoxCstm2.TextAlign = HorizontalAlignment.Right;
			this.textBoxCstm2.KeyDown += new KeyEventHandler(this.textBoxCstm1_KeyDown);
			this.textBoxCstm2.KeyPress += new KeyPressEventHandler(this.textBoxCstm1_KeyPress);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(238, 15);
			this.label4.Name = "label4";
			this.label4.Size = new Size(24, 16);
			this.label4.TabIndex = 132;
			this.label4.Text = "―";
			this.label4.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.FromArgb(255, 255, 192);
			this.label5.Location = new Point(119, 175);
			this.label5.Name = "label5";
			this.label5.Size = new Size(584, 48);
			this.label5.TabIndex = 133;
			this.label5.Text = "下のボタンをクリックすると\r\n外観検査、調整器、接続管安全機器、ガスメータ、警報器、ガス栓、燃焼器具の\r\n「腐食」、「老朽化」、「判定」などがすべて「良」などになります。";
			this.label5.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonAllGood
			// 
			this.buttonAllGood.AutoSize = true;
			this.buttonAllGood.Location = new Point(278, 236);
			this.buttonAllGood.Margin = new Padding(3, 4, 3, 4);
			this.buttonAllGood.Name = "buttonAllGood";
			this.buttonAllGood.Size = new Size(218, 30);
			this.buttonAllGood.TabIndex = 134;
			this.buttonAllGood.TabStop = false;
			this.buttonAllGood.Text = "すべて「良」にする";
			this.buttonAllGood.UseVisualStyleBackColor = true;
			this.buttonAllGood.Click += new EventHandler(this.buttonAllGood_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(265, 44);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(203, 20);
			this.checkBox1.TabIndex = 135;
			this.checkBox1.Text = "検針時の日付を利用する";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
			// 
			// textBoxKdate
			// 
			this.textBoxKdate.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxKdate.Location = new Point(541, 74);
			this.textBoxKdate.Margin = new Padding(3, 4, 3, 4);
			this.textBoxKdate.Name = "textBoxKdate";
			this.textBoxKdate.Size = new Size(111, 23);
			this.textBoxKdate.TabIndex = 136;
			this.textBoxKdate.TextAlign = HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(447, 77);
			this.label6.Name = "label6";
			this.label6.Size = new Size(88, 16);
			this.label6.TabIndex = 137;
			this.label6.Text = "検針の年月";
			this.label6.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// comboBoxCsLpg
			// 
			this.comboBoxCsLpg.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxCsLpg.FormattingEnabled = true;
			this.comboBoxCsLpg.Items.AddRange(new object[] {
				"",
				"検針配送管理",
				"ガス灯油検針",
				"LPG4PC"});
			this.comboBoxCsLpg.Location = new Point(265, 73);
			this.comboBoxCsLpg.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxCsLpg.Name = "comboBoxCsLpg";
			this.comboBoxCsLpg.Size = new Size(169, 24);
			this.comboBoxCsLpg.TabIndex = 138;
			this.comboBoxCsLpg.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.textBoxCstm1);
			this.panel1.Controls.Add(this.comboBoxCsLpg);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.textBoxKdate);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.buttonAllGood);
			this.panel1.Controls.Add(this.comboBoxPerson);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.comboBoxContent);
			this.panel1.Controls.Add(this.textBoxCstm2);
			this.panel1.Controls.Add(this.buttonAdd);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.textBoxDate);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(798, 278);
			this.panel1.TabIndex = 139;
			// 
			// listBox1
			// 
			this.listBox1.Dock = DockStyle.Fill;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 16;
			this.listBox1.Location = new Point(0, 278);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(798, 257);
			this.listBox1.TabIndex = 140;
			// 
			// FormAddSyuti
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(798, 535);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.panel1);
			this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new Padding(5, 4, 5, 4);
			this.Name = "FormAddSyuti";
			this.Text = "FormAddSyuti";
			this.Load += new EventHandler(this.FormAddSyuti_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
