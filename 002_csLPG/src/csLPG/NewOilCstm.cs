/*
 * Registers and edits customers across two tables: cstminfo4oil holds the customer details, and
 * data4oil gets a first row with lastflag 1 when mode is "sinki". In "sinki" a new number is typed
 * and checked for duplicates on Enter. In every other mode a customer is picked from comboBoxCstm
 * and readCstm fills the boxes from both tables. Saving runs datacheck, which validates, reformats
 * the boxes and sets cstm, then saveCstm, which runs the SQL in one transaction on the shared
 * DbFunc connection and command. Methods pass values to each other through the text boxes and the
 * cstm field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace csLPG
{
	public class FormOilCstmReg : Form
	{
		/// <summary>
		/// Compared only with "sinki" and "henko": any value other than "sinki" gets the
		/// pick-and-edit layout, and only "henko" keeps the fields after a save.
		/// </summary>
		private string mode;
		/// <summary>
		/// Customer id text set by datacheck, readCstm or btnDel_Click and spliced unquoted into
		/// SQL, so it must hold digits by the time saveCstm or a delete runs.
		/// </summary>
		private string cstm;
		/// <summary>
		/// Scratch outputs for TryParse in datacheck; dbl is reused for each numeric box, so
		/// afterwards it holds only the last value parsed.
		/// </summary>
		private int tmpi;
		private double dbl;
		private DateTime kdate;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// mode is first read by the Load handler, which runs after the constructor, so the layout
		/// chosen there sees this value.
		/// </summary>
		public FormOilCstmReg( string mode )
		{
			InitializeComponent();
			//
			this.mode = mode;
		}

		private void FormOilCstmReg_Load( object sender, EventArgs e )
		{

			// In "sinki" the number is typed into textBoxCstm, so the picker, read and delete
			// buttons are hidden; otherwise the picker takes tab index 0, and the date and
			// estimate boxes that only a new record sets become read-only.
			if ( mode == "sinki" ) {
				comboBoxCstm.Visible = false;
				btnRead.Visible = false;
				btnDel.Visible = false;
			} else {
				textBoxCstm.ReadOnly = true;
				textBoxGuess.ReadOnly = true;
				textBoxHDate.ReadOnly = true;
				textBoxRodate.ReadOnly = true;
				textBoxCstm.TabStop = false;
				comboBoxCstm.Items.AddRange( ConfOpt.numCstms4oil ); //顧客番号の追加
				comboBoxCstm.TabIndex = 0;
				btnClear.Visible = false;
				btnRoDate.Visible = false;
				textBoxHDate.TabStop = false;
				textBoxGuess.TabStop = false;
			}

			// ConfOpt.jzip chooses between the free-text textBoxAddr12, filled by postcode lookup,
			// and the two cascading combo boxes; the combos are still filled either way.
			if ( ConfOpt.jzip ) {
				comboBoxAddr1.Visible = false;
				comboBoxAddr2.Visible = false;
				textBoxAddr12.Visible = true;
				btnJzip.Visible = true;
				checkBoxPref.Visible = true;
			} else {
				textBoxAddr12.Visible = false;
				btnJzip.Visible = false;
				checkBoxPref.Visible = false;
			}
			// Items are added in code order and saveCstm stores the selected index, not the text,
			// so this order is what gives a stored addr1 its meaning. Requires at least one row,
			// or SelectedIndex = 0 below throws.
			DbFunc.cmd.CommandText = "select * from pre_jusyo1 order by code";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while ( DbFunc.reader.Read() ) {
				comboBoxAddr1.Items.Add( DbFunc.reader[ "jusyo" ].ToString() );
			}
			DbFunc.reader.Close();
			// One blank entry makes index 0 valid before any prefecture is chosen; setting
			// comboBoxAddr1 to 0 fires its handler, which returns early for 0, so the blank
			// remains.
			comboBoxAddr2.Items.Add( "" );
			comboBoxAddr1.SelectedIndex = 0;
			comboBoxAddr2.SelectedIndex = 0;
		}

		/// <summary>
		/// 使用されているリソースにすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void btnClose_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void btnSave_Click( object sender, EventArgs e )
		{

			// datacheck must run first: saveCstm relies on the cstm it sets and on the normalized
			// numbers it writes back into the boxes. If saving fails, the fields are left as
			// typed.
			if ( !datacheck() )
				return;

			if ( saveCstm() ) {
				if ( mode == "henko" ) {
					MessageBox.Show( "保存しました" );
					return;
				}
				allClear();
			}

		}

		private void btnClear_Click( object sender, EventArgs e )
		{
			allClear();
		}

		/// <summary>
		/// データが正しいか調べる
		/// </summary>
		/// <returns>正しい--> true</returns>
		private bool datacheck()
		{
			// cstm keeps the raw text while tmpi holds the value, e.g. "0012" stays "0012" and
			// tmpi is 12.
			if ( !int.TryParse( textBoxCstm.Text, out tmpi ) ) {
				MessageBox.Show( "顧客番号が未入力です" );
				textBoxCstm.Focus();
				return false;
			}
			cstm = textBoxCstm.Text;
			// With cstm_keta 4 the limit is 10^4 = 10000, so 9999 passes and 10000 is rejected
			// with 9999 shown as the maximum.
			if ( tmpi >= Math.Pow( 10, ConfOpt.cstm_keta ) ) {
				MessageBox.Show( string.Format( "顧客番号が {0} を超えています", Math.Pow( 10, ConfOpt.cstm_keta ) - 1 ) );
				textBoxCstm.Focus();
				return false;
			}

			if ( textBoxName.Text.Trim() == "" ) {
				MessageBox.Show( "氏名が未入力です" );
				textBoxName.Focus();
				return false;
			}

			// Delivery date and estimate are checked only for a new record; other modes make those
			// boxes read-only and never save them. Valid values are written back normalized, e.g.
			// "12" becomes "12.0".
			if ( mode == "sinki" ) {
				if ( !DateTime.TryParse( textBoxHDate.Text, out kdate ) ) {
					MessageBox.Show( "配送日の入力ミスです" );
					textBoxHDate.Focus();
					return false;
				}
				textBoxHDate.Text = kdate.ToShortDateString();
				if ( !double.TryParse( textBoxGuess.Text, out dbl ) ) {
					MessageBox.Show( "推定消費量の入力ミスです" );
					textBoxGuess.Focus();
					return false;
				}
				textBoxGuess.Text = string.Format( "{0:F1}", dbl );
			}

			// Checked in every mode because both update statements splice vol and yobi as unquoted
			// numbers.
			if ( !double.TryParse( textBoxVol.Text, out dbl ) ) {
				MessageBox.Show( "容器の容量の入力ミスです" );
				textBoxVol.Focus();
				return false;
			}
			textBoxVol.Text = string.Format( "{0:F1}", dbl );

			if ( !double.TryParse( textBoxYobi.Text, out dbl ) ) {
				MessageBox.Show( "予備割当量の入力ミスです" );
				textBoxYobi.Focus();
				return false;
			}
			textBoxYobi.Text = string.Format( "{0:F1}", dbl );

			return true;
		}

		/// <summary>
		/// Precondition: the guess, vol and yobi boxes all parse, or double.Parse throws. Days =
		/// (vol - yobi) / (guess / 30), truncated toward zero. For example, vol 50, yobi 10 and
		/// guess 30 give 40 / 1.0 = 40 days added to the delivery date by MySub.date_calc. A zero
		/// guess becomes 0.01, so the same tank gives 120000 days. Always returns true.
		/// </summary>
		private bool calcRoDate()
		{
			double guessOneMonth = double.Parse( textBoxGuess.Text );
			double vol = double.Parse( textBoxVol.Text );
			double yobi = double.Parse( textBoxYobi.Text );
			if ( guessOneMonth == 0 )
				guessOneMonth = 0.01;
			int elapsed = ( int )( ( vol - yobi ) / ( guessOneMonth / 30.00 ) );
			textBoxRodate.Text = MySub.date_calc( textBoxHDate.Text, elapsed );
			return true;
		}

		/// <summary>
		/// テキストボックスをすべてクリヤする
		/// </summary>
		private void allClear()
		{
			// Walks only the form's direct children, which here include every text box,
			// textBoxCstm among them.
			foreach ( Control c in this.Controls ) {
				if ( c is TextBox ) c.Text = "";
			}
			// Resetting comboBoxAddr1 to 0 does not reload comboBoxAddr2, so it keeps the last
			// prefecture's items and selects the first one.
			comboBoxAddr1.SelectedIndex = 0;
			comboBoxAddr2.SelectedIndex = 0;
		}

		/// <summary>
		/// Enter moves focus forward in tab order, wrapping at the end and including nested
		/// controls.
		/// </summary>
		private void textBox_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Return )
				this.SelectNextControl( this.ActiveControl, true, true, true, true );
		}

		/// <summary>
		/// Marks the Enter character handled so it is not processed as input; focus moves in the
		/// KeyDown handlers. Most text boxes share this handler despite its name.
		/// </summary>
		private void textBoxCstm_KeyPress( object sender, KeyPressEventArgs e )
		{
			if ( e.KeyChar == '\r' )
				e.Handled = true;
		}

		private void btnRead_Click( object sender, EventArgs e )
		{
			readCstm();
		}

		private void readCstm()
		{

			// The id is the text before the first ':'; "0012:abc" gives "0012", and text with no
			// colon is used whole. It must equal an entry of ConfOpt.cstmNums4oil, whose positions
			// are taken to match comboBoxCstm's items.
			if ( comboBoxCstm.Text.Trim() == "" ) return;
			string[] words = comboBoxCstm.Text.Split( new char[] { ':' } );
			cstm = words[ 0 ];

			int num = Array.IndexOf( ConfOpt.cstmNums4oil, cstm );
			if ( num == -1 ) {
				MessageBox.Show( cstm + " は存在しません" );
				return;
			}
			// Setting the index fires comboBoxCstm_SelectedIndexChanged, which clears every text
			// box, so the fills must come after this line.
			comboBoxCstm.SelectedIndex = num;

			// Rows[0] requires a cstminfo4oil row for the id; an empty result throws.
			DbFunc.createAdapter( "select * from cstminfo4oil where cstmid=" + cstm );
			DataTable dt = new DataTable();
			DbFunc.adpt.Fill( dt );
			textBoxCstm.Text = cstm;
			textBoxAddr12.Text = dt.Rows[ 0 ][ "addr12" ].ToString();
			textBoxAddr3.Text = dt.Rows[ 0 ][ "addr3" ].ToString();
			textBoxName.Text = dt.Rows[ 0 ][ "name" ].ToString();
			textBoxName2.Text = dt.Rows[ 0 ][ "name2" ].ToString();
			textBoxPost.Text = dt.Rows[ 0 ][ "jzip" ].ToString();
			textBoxTel.Text = dt.Rows[ 0 ][ "tel" ].ToString();
			textBoxVol.Text = double.Parse( dt.Rows[ 0 ][ "vol" ].ToString() ).ToString( "0.0" );
			textBoxYobi.Text = double.Parse( dt.Rows[ 0 ][ "yobi" ].ToString() ).ToString( "0.0" );
			int tmp1;
			// addr1 and addr2 are stored indices; unparsable text gives 0 and out-of-range values
			// fall back to 0. Setting comboBoxAddr1 first makes its handler reload comboBoxAddr2
			// for that prefecture before addr2's index is applied.
			int.TryParse( dt.Rows[ 0 ][ "addr1" ].ToString(), out tmp1 );
			if ( tmp1 >= 0 && tmp1 < comboBoxAddr1.Items.Count ) {
				comboBoxAddr1.SelectedIndex = tmp1;
			} else {
				comboBoxAddr1.SelectedIndex = 0;
			}

			int tmp2;
			int.TryParse( dt.Rows[ 0 ][ "addr2" ].ToString(), out tmp2 );
			if ( tmp2 >= 0 && tmp2 < comboBoxAddr2.Items.Count ) {
				comboBoxAddr2.SelectedIndex = tmp2;
			} else {
				comboBoxAddr2.SelectedIndex = 0;
			}

			// heikin is a per-day figure shown as 30 days, the inverse of what saveCstm stores;
			// e.g. heikin 1.5 shows "45.0". Substring keeps the first ten characters of each date
			// and throws on shorter text.
			DbFunc.createAdapter( "select * from data4oil where lastflag=1 and cstmid=" + cstm );
			dt = new DataTable();
			DbFunc.adpt.Fill( dt );
			double tmp;
			double.TryParse( dt.Rows[ 0 ][ "heikin" ].ToString(), out tmp );
			textBoxGuess.Text = string.Format( "{0:F1}", tmp * 30.0 );
			textBoxHDate.Text = dt.Rows[ 0 ][ "hdate" ].ToString().Substring( 0, 10 );
			textBoxRodate.Text = dt.Rows[ 0 ][ "rodate" ].ToString().Substring( 0, 10 );

			if ( mode == "sinki" ) {
				textBoxCstm.Focus();
			} else {
				textBoxName.Focus();
			}
        }

        /// <summary>
        /// Starts a transaction on DbFunc.cn and attaches it to DbFunc.cmd so every statement below
        /// commits or rolls back together.
        /// </summary>
        private bool saveCstm()
		{
      
			try {
				//SQLトランザクション開始
				DbFunc.sTrans = DbFunc.cn.BeginTransaction();
			} catch ( Exception ex ) {
				MessageBox.Show( ex.Message, "エラー" );
				return false;
			}

			try {
				//SQLコマンドオブジェクトにトランザクションオブジェクトを設定する
				DbFunc.cmd.Transaction = DbFunc.sTrans;
				// A new record first deletes any rows for the id in both tables, then inserts only
				// cstmid and name and fills the rest with the update. Single quotes in text are
				// doubled for the SQL literals.
				if ( mode == "sinki" ) {
					DbFunc.cmd.CommandText = "delete from cstminfo4oil where cstmid=" + cstm;
					DbFunc.cmd.ExecuteNonQuery();

					DbFunc.cmd.CommandText = "delete from data4oil where cstmid=" + cstm;
					DbFunc.cmd.ExecuteNonQuery();

					DbFunc.cmd.CommandText = string.Format( "insert into cstminfo4oil (cstmid,name) values({0},'{1}')", cstm, textBoxName.Text.Replace( "'", "''" ) );
					DbFunc.cmd.ExecuteNonQuery();

					DbFunc.cmd.CommandText = "update cstminfo4oil " +
					 " set vol =" + textBoxVol.Text +
					 " ,yobi =" + textBoxYobi.Text +
					 " ,tel ='" + textBoxTel.Text.Replace( "'", "''" ) +
					 "' ,addr1 =" + comboBoxAddr1.SelectedIndex.ToString() +
					 " ,addr2 =" + comboBoxAddr2.SelectedIndex.ToString() +
					 " ,addr3 ='" + textBoxAddr3.Text.Replace( "'", "''" ) +
					 "' ,jzip ='" + textBoxPost.Text.Replace( "'", "''" ) +
					 "' , name2 ='" + textBoxName2.Text.Replace( "'", "''" ) +
					 "' ,addr12 ='" + textBoxAddr12.Text.Replace( "'", "''" ) +
					 "' where cstmid=" + cstm;

					DbFunc.cmd.ExecuteNonQuery();
				} else {
					DbFunc.cmd.CommandText = "update cstminfo4oil " +
						" set vol =" + textBoxVol.Text +
						" ,yobi =" + textBoxYobi.Text +
						" ,tel ='" + textBoxTel.Text.Replace( "'", "''" ) +
						"' ,addr1 =" + comboBoxAddr1.SelectedIndex.ToString() +
						" ,addr2 =" + comboBoxAddr2.SelectedIndex.ToString() +
						" ,addr3 ='" + textBoxAddr3.Text.Replace( "'", "''" ) +
						"' ,jzip ='" + textBoxPost.Text.Replace( "'", "''" ) +
						"' , name ='" + textBoxName.Text.Replace( "'", "''" ) +
						"' , name2 ='" + textBoxName2.Text.Replace( "'", "''" ) +
						"' ,addr12 ='" + textBoxAddr12.Text.Replace( "'", "''" ) +
						"' where cstmid=" + cstm;
					DbFunc.cmd.ExecuteNonQuery();
				}

				// count is the daily rate guess / 30; zero or unparsable gives 0.5, stored as 15
				// per 30 days. With guess 45, the values are id, delivery date, 45, 30, 1.5,
				// rodate, 1, in the table's column order.
				if ( mode == "sinki" ) {

					double count = 0.0;
					double.TryParse( textBoxGuess.Text, out count );
					count = count / 30.0;
					if ( count == 0 ) count = 0.5;
					// Fills the due date when the user saved without pressing the calculate
					// button.
					if ( textBoxRodate.Text.Trim() == "" ) calcRoDate();	//切日算出を押さずに保存したとき
					DbFunc.cmd.CommandText = string.Format( "insert into data4oil values({0},{1},{2},{3},{4},{5},1);",
						cstm,
						DbFunc.dbdate( textBoxHDate.Text ),
						count * 30.0,
						30,
						count,
						DbFunc.dbdate( textBoxRodate.Text )
					);
					DbFunc.cmd.ExecuteNonQuery();
				}
				//トランザクションをコミットする。
				DbFunc.sTrans.Commit();
				return true;
			} catch ( Exception ex ) {
				// A failure anywhere rolls back every statement, including the deletes; if the
				// rollback itself throws, only that message is shown. Either way false keeps the
				// fields.
				try {
					//トランザクションをロールバックする。
					DbFunc.sTrans.Rollback();

					MessageBox.Show( "保存できませんでした", "通知" );
					MessageBox.Show( ex.Message, "エラー" );
					return false;
				} catch ( Exception ex2 ) {
					MessageBox.Show( ex2.Message, "エラー" );
					return false;
				}
			}
		}


		/// <summary>
		///  都道府県を選ぶとSQLDBから都道府県addr 2を検索する
		/// </summary>
		private void comboBoxAddr1_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Index 0 and no selection leave comboBoxAddr2 as it is. The position n1 is matched
			// against pre_jusyo2.city, not a code read from pre_jusyo1.
			int n1 = comboBoxAddr1.SelectedIndex;
			if ( n1 == 0 || n1 == -1 ) return;
			comboBoxAddr2.Items.Clear();

			DbFunc.cmd.CommandText = "select * from pre_jusyo2  where city=" + n1.ToString() + " order by code";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while ( DbFunc.reader.Read() ) {
				comboBoxAddr2.Items.Add( DbFunc.reader[ "jusyo" ].ToString() );
			}
			DbFunc.reader.Close();
			if ( comboBoxAddr2.Items.Count > 0 ) comboBoxAddr2.SelectedIndex = 0;
		}

		private void btnJzip_Click( object sender, EventArgs e )
		{
			// Replaces any existing text, unlike the Enter handlers, which only fill an empty box.
			textBoxAddr12.Text = MyAddr.searchAddr12( textBoxPost.Text.Trim(), checkBoxPref.Checked );
		}

		private void textBoxAddr12_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Return ) {

				if ( textBoxAddr12.Text.Trim() == "" )
					textBoxAddr12.Text = MyAddr.searchAddr12( textBoxPost.Text.Trim(), checkBoxPref.Checked );
				this.SelectNextControl( this.ActiveControl, true, true, true, true );
			}
		}


		private void comboBoxCstm_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Return ) {
				if ( comboBoxCstm.Text == "" ) return;
				readCstm();
			}
		}

		/// <summary>
		/// An empty reserve keeps focus here. In "sinki" the due date is recomputed from the
		/// current boxes.
		/// </summary>
		private void textBoxYobi_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Return ) {
				if ( textBoxYobi.Text.Trim() == "" ) return;
				if ( mode == "sinki" )
					calcRoDate();
				this.SelectNextControl( this.ActiveControl, true, true, true, true );
			}
		}

		private void btnRoDate_Click( object sender, EventArgs e )
		{
			// Validation first normalizes the boxes that calcRoDate parses.
			if ( !datacheck() )
				return;
			calcRoDate();
		}

		private void comboBoxCstm_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Fires on every pick, including the one readCstm makes itself, so picking a customer
			// always clears the boxes before they are loaded.
			allClear();
		}

		private void textBoxCstm_KeyDown( object sender, KeyEventArgs e )
		{



			// Focus moves on only for a numeric id not already in cstminfo4oil, rewritten through
			// ConfOpt.cstmidFmt. This duplicate check runs only on Enter; saveCstm deletes
			// existing rows for the id before inserting.
			if ( e.KeyCode == Keys.Return ) {
				if ( textBoxCstm.Text.Trim() == "" ) return;
				int tmp;
				if ( !int.TryParse( textBoxCstm.Text, out tmp ) ) {
					MessageBox.Show( "顧客番号は、数字のみ使用できます" );
					textBoxCstm.Focus();
					return;
				}
				DbFunc.cmd.CommandText = "select count(*) from cstminfo4oil where cstmid=" + tmp.ToString();
				int tmp2 = int.Parse( DbFunc.cmd.ExecuteScalar().ToString() );
				if ( tmp2 > 0 ) {
					MessageBox.Show( string.Format( ConfOpt.cstmidFmt, tmp ) + " はすでに使用しています" );
					textBoxCstm.Focus();
					return;
				}
				textBoxCstm.Text = string.Format( ConfOpt.cstmidFmt, tmp );
				this.SelectNextControl( this.ActiveControl, true, true, true, true );
			}
		}

		private void textBoxPost_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Return ) {
				// The lookup runs only in postcode mode and only when the address line is still
				// empty.
				if ( ConfOpt.jzip && textBoxAddr12.Text.Trim() == "" )
					textBoxAddr12.Text = MyAddr.searchAddr12( textBoxPost.Text.Trim(), checkBoxPref.Checked );
				this.SelectNextControl( this.ActiveControl, true, true, true, true );
			}
		}

		private void textBoxHDate_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Return ) {
				if ( textBoxHDate.Text.Trim() == "" ) return;
				DateTime tmp;
				if ( !DateTime.TryParse( textBoxHDate.Text, out tmp ) ) {
					MessageBox.Show( "日付の入力ミスです" );
					return;
				}
				// Normalizes to the short date format; on bad text focus stays here.
				textBoxHDate.Text = tmp.ToShortDateString();
				this.SelectNextControl( this.ActiveControl, true, true, true, true );
			}
		}

		private void btnDel_Click( object sender, EventArgs e )
		{
			if ( comboBoxCstm.Text.Trim() == "" ) return;
			// Same id extraction as readCstm, and it must parse as an integer before the
			// confirmation appears.
			string[] words = comboBoxCstm.Text.Split( new char[] { ':' } );
			cstm = words[ 0 ];
			int num;
			if ( !int.TryParse( cstm, out num ) ) return;

			DialogYesNo dialog = new DialogYesNo( "削除しますか" );
			dialog.ShowDialog();
			DialogResult dr = dialog.DialogResult;
			if ( dr != DialogResult.Yes ) return;
			DbFunc.cmd.CommandText = "delete from cstminfo4oil where cstmid=" + cstm;
			DbFunc.cmd.ExecuteNonQuery();
			DbFunc.cmd.CommandText = "delete from data4oil where cstmid=" + cstm;
			DbFunc.cmd.ExecuteNonQuery();

			// Refreshes the ConfOpt customer lists, then rebuilds the picker from numCstms4oil so
			// the deleted id disappears; setting index -1 first clears the boxes through the
			// change handler.
			ConfOpt.confNumCstm4oil();
			comboBoxCstm.SelectedIndex = -1;
			allClear();
			comboBoxCstm.Items.Clear();
			comboBoxCstm.Items.AddRange( ConfOpt.numCstms4oil );

		}
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.comboBoxCstm = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.btnRead = new System.Windows.Forms.Button();
			this.comboBoxAddr1 = new System.Windows.Forms.ComboBox();
			this.comboBoxAddr2 = new System.Windows.Forms.ComboBox();
			this.textBoxCstm = new System.Windows.Forms.TextBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.btnJzip = new System.Windows.Forms.Button();
			this.textBoxAddr3 = new System.Windows.Forms.TextBox();
			this.textBoxAddr12 = new System.Windows.Forms.TextBox();
			this.checkBoxPref = new System.Windows.Forms.CheckBox();
			this.textBoxHDate = new System.Windows.Forms.TextBox();
			this.textBoxGuess = new System.Windows.Forms.TextBox();
			this.textBoxVol = new System.Windows.Forms.TextBox();
			this.textBoxYobi = new System.Windows.Forms.TextBox();
			this.textBoxTel = new System.Windows.Forms.TextBox();
			this.textBoxPost = new System.Windows.Forms.TextBox();
			this.textBoxName2 = new System.Windows.Forms.TextBox();
			this.textBoxRodate = new System.Windows.Forms.TextBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.btnRoDate = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(5, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 24);
			this.btnClose.TabIndex = 23;
			this.btnClose.TabStop = false;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(86, 4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 24);
			this.btnSave.TabIndex = 24;
			this.btnSave.TabStop = false;
			this.btnSave.Text = "保　存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// comboBoxCstm
			// 
			this.comboBoxCstm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxCstm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxCstm.FormattingEnabled = true;
			this.comboBoxCstm.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.comboBoxCstm.Location = new System.Drawing.Point(170, 5);
			this.comboBoxCstm.Name = "comboBoxCstm";
			this.comboBoxCstm.Size = new System.Drawing.Size(542, 24);
			this.comboBoxCstm.TabIndex = 25;
			this.comboBoxCstm.SelectedIndexChanged += new System.EventHandler(this.comboBoxCstm_SelectedIndexChanged);
			this.comboBoxCstm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxCstm_KeyDown);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(33, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(229, 18);
			this.label1.TabIndex = 11;
			this.label1.Text = "00　顧　客　番　号";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Location = new System.Drawing.Point(33, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(229, 18);
			this.label2.TabIndex = 12;
			this.label2.Text = "01　氏　　　名";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(33, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(229, 18);
			this.label3.TabIndex = 13;
			this.label3.Text = "02　給　油　日";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(33, 153);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(229, 18);
			this.label4.TabIndex = 14;
			this.label4.Text = "03　推定消費量（30日）";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Location = new System.Drawing.Point(33, 186);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(229, 18);
			this.label5.TabIndex = 15;
			this.label5.Text = "04　容器の容量（Ｌ）";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Location = new System.Drawing.Point(33, 219);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(229, 18);
			this.label6.TabIndex = 16;
			this.label6.Text = "05　予備割当量（Ｌ）";
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Location = new System.Drawing.Point(33, 252);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(229, 18);
			this.label7.TabIndex = 17;
			this.label7.Text = "06　給 油 予 想 日";
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Location = new System.Drawing.Point(33, 285);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(229, 18);
			this.label8.TabIndex = 18;
			this.label8.Text = "07　電　話　番　号";
			// 
			// label9
			// 
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label9.Location = new System.Drawing.Point(33, 351);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(229, 18);
			this.label9.TabIndex = 20;
			this.label9.Text = "09　住　　所";
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label10.Location = new System.Drawing.Point(33, 384);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(229, 18);
			this.label10.TabIndex = 21;
			this.label10.Text = "10　短　縮　名";
			// 
			// btnRead
			// 
			this.btnRead.Location = new System.Drawing.Point(718, 4);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(75, 24);
			this.btnRead.TabIndex = 26;
			this.btnRead.TabStop = false;
			this.btnRead.Text = "読　込";
			this.btnRead.UseVisualStyleBackColor = true;
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// comboBoxAddr1
			// 
			this.comboBoxAddr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAddr1.FormattingEnabled = true;
			this.comboBoxAddr1.Location = new System.Drawing.Point(268, 348);
			this.comboBoxAddr1.Name = "comboBoxAddr1";
			this.comboBoxAddr1.Size = new System.Drawing.Size(160, 24);
			this.comboBoxAddr1.TabIndex = 14;
			this.comboBoxAddr1.SelectedIndexChanged += new System.EventHandler(this.comboBoxAddr1_SelectedIndexChanged);
			// 
			// comboBoxAddr2
			// 
			this.comboBoxAddr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAddr2.FormattingEnabled = true;
			this.comboBoxAddr2.Location = new System.Drawing.Point(432, 348);
			this.comboBoxAddr2.Name = "comboBoxAddr2";
			this.comboBoxAddr2.Size = new System.Drawing.Size(160, 24);
			this.comboBoxAddr2.TabIndex = 15;
			// 
			// textBoxCstm
			// 
			this.textBoxCstm.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxCstm.Location = new System.Drawing.Point(268, 52);
			this.textBoxCstm.Name = "textBoxCstm";
			this.textBoxCstm.Size = new System.Drawing.Size(136, 23);
			this.textBoxCstm.TabIndex = 0;
			this.textBoxCstm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCstm_KeyDown);
			this.textBoxCstm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxName
			// 
			this.textBoxName.ImeMode = System.Windows.Forms.ImeMode.On;
			this.textBoxName.Location = new System.Drawing.Point(268, 85);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(555, 23);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Location = new System.Drawing.Point(33, 318);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(229, 18);
			this.label11.TabIndex = 19;
			this.label11.Text = "08　郵　便　番　号";
			// 
			// btnJzip
			// 
			this.btnJzip.Location = new System.Drawing.Point(432, 315);
			this.btnJzip.Name = "btnJzip";
			this.btnJzip.Size = new System.Drawing.Size(106, 24);
			this.btnJzip.TabIndex = 19;
			this.btnJzip.TabStop = false;
			this.btnJzip.Text = "住所検索";
			this.btnJzip.UseVisualStyleBackColor = true;
			this.btnJzip.Click += new System.EventHandler(this.btnJzip_Click);
			// 
			// textBoxAddr3
			// 
			this.textBoxAddr3.ImeMode = System.Windows.Forms.ImeMode.On;
			this.textBoxAddr3.Location = new System.Drawing.Point(600, 349);
			this.textBoxAddr3.Name = "textBoxAddr3";
			this.textBoxAddr3.Size = new System.Drawing.Size(345, 23);
			this.textBoxAddr3.TabIndex = 9;
			this.textBoxAddr3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxAddr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxAddr12
			// 
			this.textBoxAddr12.ImeMode = System.Windows.Forms.ImeMode.On;
			this.textBoxAddr12.Location = new System.Drawing.Point(268, 349);
			this.textBoxAddr12.Name = "textBoxAddr12";
			this.textBoxAddr12.Size = new System.Drawing.Size(329, 23);
			this.textBoxAddr12.TabIndex = 8;
			this.textBoxAddr12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAddr12_KeyDown);
			this.textBoxAddr12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// checkBoxPref
			// 
			this.checkBoxPref.AutoSize = true;
			this.checkBoxPref.Location = new System.Drawing.Point(551, 317);
			this.checkBoxPref.Name = "checkBoxPref";
			this.checkBoxPref.Size = new System.Drawing.Size(112, 20);
			this.checkBoxPref.TabIndex = 94;
			this.checkBoxPref.Text = "都道府県無";
			this.checkBoxPref.UseVisualStyleBackColor = true;
			// 
			// textBoxHDate
			// 
			this.textBoxHDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxHDate.Location = new System.Drawing.Point(268, 118);
			this.textBoxHDate.Name = "textBoxHDate";
			this.textBoxHDate.Size = new System.Drawing.Size(136, 23);
			this.textBoxHDate.TabIndex = 2;
			this.textBoxHDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHDate_KeyDown);
			this.textBoxHDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxGuess
			// 
			this.textBoxGuess.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxGuess.Location = new System.Drawing.Point(268, 151);
			this.textBoxGuess.Name = "textBoxGuess";
			this.textBoxGuess.Size = new System.Drawing.Size(136, 23);
			this.textBoxGuess.TabIndex = 3;
			this.textBoxGuess.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxGuess.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxVol
			// 
			this.textBoxVol.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxVol.Location = new System.Drawing.Point(268, 184);
			this.textBoxVol.Name = "textBoxVol";
			this.textBoxVol.Size = new System.Drawing.Size(136, 23);
			this.textBoxVol.TabIndex = 4;
			this.textBoxVol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxVol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxYobi
			// 
			this.textBoxYobi.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxYobi.Location = new System.Drawing.Point(268, 217);
			this.textBoxYobi.Name = "textBoxYobi";
			this.textBoxYobi.Size = new System.Drawing.Size(136, 23);
			this.textBoxYobi.TabIndex = 5;
			this.textBoxYobi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYobi_KeyDown);
			this.textBoxYobi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxTel
			// 
			this.textBoxTel.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxTel.Location = new System.Drawing.Point(268, 283);
			this.textBoxTel.Name = "textBoxTel";
			this.textBoxTel.Size = new System.Drawing.Size(136, 23);
			this.textBoxTel.TabIndex = 6;
			this.textBoxTel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxPost
			// 
			this.textBoxPost.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxPost.Location = new System.Drawing.Point(268, 316);
			this.textBoxPost.Name = "textBoxPost";
			this.textBoxPost.Size = new System.Drawing.Size(136, 23);
			this.textBoxPost.TabIndex = 7;
			this.textBoxPost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPost_KeyDown);
			this.textBoxPost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxName2
			// 
			this.textBoxName2.ImeMode = System.Windows.Forms.ImeMode.On;
			this.textBoxName2.Location = new System.Drawing.Point(268, 382);
			this.textBoxName2.Name = "textBoxName2";
			this.textBoxName2.Size = new System.Drawing.Size(324, 23);
			this.textBoxName2.TabIndex = 10;
			this.textBoxName2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBoxName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCstm_KeyPress);
			// 
			// textBoxRodate
			// 
			this.textBoxRodate.Location = new System.Drawing.Point(268, 250);
			this.textBoxRodate.Name = "textBoxRodate";
			this.textBoxRodate.ReadOnly = true;
			this.textBoxRodate.Size = new System.Drawing.Size(136, 23);
			this.textBoxRodate.TabIndex = 102;
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(800, 4);
			this.btnClear.Margin = new System.Windows.Forms.Padding(4);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(76, 25);
			this.btnClear.TabIndex = 27;
			this.btnClear.TabStop = false;
			this.btnClear.Text = "クリヤ";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.label12.Location = new System.Drawing.Point(464, 52);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(93, 16);
			this.label12.TabIndex = 22;
			this.label12.Text = "水色は必須";
			// 
			// btnRoDate
			// 
			this.btnRoDate.Location = new System.Drawing.Point(432, 249);
			this.btnRoDate.Name = "btnRoDate";
			this.btnRoDate.Size = new System.Drawing.Size(106, 24);
			this.btnRoDate.TabIndex = 103;
			this.btnRoDate.TabStop = false;
			this.btnRoDate.Text = "切日算出";
			this.btnRoDate.UseVisualStyleBackColor = true;
			this.btnRoDate.Click += new System.EventHandler(this.btnRoDate_Click);
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(839, 4);
			this.btnDel.Margin = new System.Windows.Forms.Padding(4);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(76, 25);
			this.btnDel.TabIndex = 104;
			this.btnDel.TabStop = false;
			this.btnDel.Text = "削　除";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// FormOilCstmReg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(961, 591);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnRoDate);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.textBoxRodate);
			this.Controls.Add(this.textBoxName2);
			this.Controls.Add(this.textBoxPost);
			this.Controls.Add(this.textBoxTel);
			this.Controls.Add(this.textBoxYobi);
			this.Controls.Add(this.textBoxVol);
			this.Controls.Add(this.textBoxGuess);
			this.Controls.Add(this.textBoxHDate);
			this.Controls.Add(this.checkBoxPref);
			this.Controls.Add(this.textBoxAddr3);
			this.Controls.Add(this.btnJzip);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.textBoxCstm);
			this.Controls.Add(this.comboBoxAddr2);
			this.Controls.Add(this.comboBoxAddr1);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxCstm);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.textBoxAddr12);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "FormOilCstmReg";
			this.Text = "FormOilCstmReg";
			this.Load += new System.EventHandler(this.FormOilCstmReg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Controls created in InitializeComponent, where each text box gets its Enter-key handler
		/// and textBoxCstm_KeyPress.
		/// </summary>
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ComboBox comboBoxCstm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.ComboBox comboBoxAddr1;
		private System.Windows.Forms.ComboBox comboBoxAddr2;
		private System.Windows.Forms.TextBox textBoxCstm;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnJzip;
		private System.Windows.Forms.TextBox textBoxAddr3;
		private System.Windows.Forms.TextBox textBoxAddr12;
		private System.Windows.Forms.CheckBox checkBoxPref;
		private System.Windows.Forms.TextBox textBoxHDate;
		private System.Windows.Forms.TextBox textBoxGuess;
		private System.Windows.Forms.TextBox textBoxVol;
		private System.Windows.Forms.TextBox textBoxYobi;
		private System.Windows.Forms.TextBox textBoxTel;
		private System.Windows.Forms.TextBox textBoxPost;
		private System.Windows.Forms.TextBox textBoxName2;
		private System.Windows.Forms.TextBox textBoxRodate;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button btnRoDate;
		private System.Windows.Forms.Button btnDel;
	}
}
