/*
 * A dialog that adds one row to the bomb table or edits an existing one. The mode string given to
 * the constructor picks the path. In "henko" and "henko2" modes, Load fills the customer combo and
 * copies ary into the controls, and Save calls updateBomb. In any other mode the location controls
 * are hidden and Save calls addBomb. Enter moves focus to the next control and normalizes the date
 * boxes through DateSeikeiYm and toSeireki. Both save paths write the control values back into
 * ary, which mAry exposes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace csLPG
{
	public class FormBombRegSub : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBoxKigo;
		private System.Windows.Forms.TextBox textBoxNum;
		private System.Windows.Forms.TextBox textBoxKigen;
		private System.Windows.Forms.TextBox textBoxSeizo;
		private System.Windows.Forms.TextBox textBoxKensa;
		private System.Windows.Forms.ComboBox comboBoxCstm;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.TextBox textBoxTenBan;
		private System.Windows.Forms.TextBox textBoxKg;
		private System.Windows.Forms.Label labelKigens;
		private System.Windows.Forms.Button buttonSave;
		private DataTable	dtbl;
		private string	sqlStr;
		private string mode;
		private string tenbanOld;
		private string kgOld;
        private Label label1;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Slots used here: 1 tenban, 2 kg, 3 kigo, 4 number, 5 seizo, 6 kensa, 7 wareki kigen, 8
		/// seireki kigen, 9 combo text; slot 0 is never read or written in this class.
		/// </summary>
		private string[] ary = {"","","","","","","","","",""};

		public FormBombRegSub()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// Must be set before Load in the edit modes, with at least 10 elements, because Load reads
		/// ary[1] through ary[9] directly.
		/// </summary>
		public string[] mAry
		{
			set{ ary = value;}
			get{ return ary;}
		}

		/// <summary>
		/// The parameterless constructor leaves mode null, so such a form always takes the add
		/// path.
		/// </summary>
		public FormBombRegSub(string opt)
		{
			InitializeComponent();
			this.mode = opt;
		}

		private void FormBombRegSub_Load(object sender, System.EventArgs e)
		{
			this.allclear();

			// In henko2 mode tenban cannot be edited, so the update keeps the same key.
			if( this.mode == "henko2" ){	//削除ボタン押下で開いた時
				this.textBoxTenBan.ReadOnly = true;
			}
			if( mode == "henko" || mode == "henko2" ){
				sqlStr = "select cstmid,name from cstminfo where cstmid>=0 order by cstmid";
				DbFunc.createAdapter(sqlStr);
				dtbl = new DataTable();
				DbFunc.adpt.Fill(this.dtbl);
				for( int i=0; i<dtbl.Rows.Count; i++){
					// updateBomb later takes the text before the first ':' of the selected item as
					// the location id.
					comboBoxCstm.Items.Add(string.Format(ConfOpt.numNameFmt,dtbl.Rows[i]["cstmid"],dtbl.Rows[i]["name"]));
				}

				// The original keys are kept because the UPDATE's WHERE clause matches on them,
				// even if the user changes tenban or kg.
				this.tenbanOld = ary[1];
				this.kgOld = ary[2];
				this.textBoxTenBan.Text = ary[1];
				this.textBoxKg.Text = ary[2];
				this.textBoxKigo.Text = ary[3];
				this.textBoxNum.Text = ary[4];
				this.textBoxSeizo.Text = ary[5];
				this.textBoxKensa.Text = ary[6];
				this.textBoxKigen.Text = ary[7];
				this.labelKigens.Text = ary[8];
				this.comboBoxCstm.Text = ary[9];
				// In edit mode focus order starts at the inspection date rather than tenban.
				this.textBoxKensa.TabIndex = 0;
				this.textBoxKigen.TabIndex = 1;
				this.textBoxTenBan.TabIndex = 2;
				this.textBoxKg.TabIndex = 3;
				this.textBoxKigo.TabIndex = 4;
				this.textBoxNum.TabIndex = 5;
				this.textBoxSeizo.TabIndex = 6;
			}else{
				// Add mode has no location choice; addBomb always writes location 0.
				this.label11.Visible = false;
				this.comboBoxCstm.Visible = false;
			}
		}

		private void allclear()
		{
			this.textBoxKensa.Text = "";
			this.textBoxKg.Text = "";
			this.textBoxKigen.Text = "";
			this.textBoxKigo.Text = "";
			this.textBoxNum.Text = "";
			this.textBoxSeizo.Text = "";
			this.textBoxTenBan.Text = "";
			this.labelKigens.Text = "";
		}

		/// <summary>
		/// A 5-character result such as "29-03" is treated as wareki and converted into the label.
		/// A longer result such as "2020-03" clears the text box and shows "2020/03" in the label.
		/// An empty (invalid) result clears both.
		/// </summary>
		private void toSeireki(){
			if( this.textBoxKigen.Text.Trim() != "" ){
				string tmp = DateSeikeiYm(this.textBoxKigen.Text,0);
				if(tmp.Length == 5 ){
					this.textBoxKigen.Text = tmp;
					this.labelKigens.Text = MySub.nengoToSeireki(this.textBoxKigen.Text);
				}else{
					this.textBoxKigen.Text = "";
					this.labelKigens.Text = tmp.Replace("-","/");
				}
			}
		}

		/// <summary>
		/// Example: "2020.3" becomes "2020-3", the check string is "2020/3/15", and the result is
		/// "2020-03" (op 0) or "2020/03" (op 1). Input with no separator means December, so "31"
		/// becomes "31-12". Parts after a second separator are ignored. The DateTime check uses the
		/// current culture.
		/// </summary>
		public static string DateSeikeiYm(string ym,int op){
			ym = ym.Replace('/','-');	//スラッシュをハイフンに変換
			ym = ym.Replace('.','-');	//ピリオドをハイフンに変換
			if( !ym.Contains("-") ){
				ym = ym + "-12";
			}
			string[] aryDateYm = ym.Split('-');
			string symd =string.Format("{0}/{1}/15",aryDateYm[0],aryDateYm[1]);

			// Any parse failure returns "", which callers treat as invalid input.
			if( !DateTime.TryParse(symd, out _) || !int.TryParse(aryDateYm[0], out _) || !int.TryParse(aryDateYm[1], out _) ){
				return "";
			}

			//年と月を2桁以上に揃える
			if( op == 0 ){
				return string.Format("{0:D2}-{1:D2}",int.Parse(aryDateYm[0]),int.Parse(aryDateYm[1]));	//ハイフン区切り　例：平成29年は29
			}else{
				return string.Format("{0:D2}/{1:D2}",int.Parse(aryDateYm[0]),int.Parse(aryDateYm[1]));	//スラッシュ区切り
			}
		}

		/// <summary>
		/// Shared Enter handler for several boxes; it moves forward to the next tab stop and wraps
		/// at the end.
		/// </summary>
		private void textBoxKigo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Enter ){
				this.SelectNextControl(this.ActiveControl,true,true,true,true);
			}
		}

		/// <summary>
		/// Marking Enter as handled stops the text box from also processing the Enter character.
		/// </summary>
		private void textBoxKigo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if( e.KeyChar == (char)Keys.Enter ){
				e.Handled = true;
			}
		}

		private void textBoxKigen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Enter ){
				if( this.textBoxKigen.Text.Trim() != "" ){

					this.toSeireki();

				}
				this.SelectNextControl(this.ActiveControl,true,true,true,true);
			}
		}

		private void textBoxSeizo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Enter ){
				if( this.textBoxSeizo.Text.Trim() != "" ){
					// Invalid input yields "" and empties the box.
					this.textBoxSeizo.Text = DateSeikeiYm(this.textBoxSeizo.Text,1);
				}
				this.SelectNextControl(this.ActiveControl,true,true,true,true);
			}
		}

		private void textBoxKensa_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Enter ){
				if( this.textBoxKensa.Text.Trim() != "" ){
					this.textBoxKensa.Text = MySub.dateAddSlash2(this.textBoxKensa.Text.Trim());
					//日付でなければ空にする（製造年月・充填期限と同じ）
					this.textBoxKensa.Text = MySub.dateCheck(this.textBoxKensa.Text) ? MySub.date_calc(this.textBoxKensa.Text.Trim(),0) : "";
				}
				this.SelectNextControl(this.ActiveControl,true,true,true,true);
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The dialog stays open when the save method returns false.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			if( this.mode == "henko" || this.mode == "henko2" ){
				if( this.updateBomb() ){
					this.Close();
				}
			}else{
				if( this.addBomb() ){
					this.Close();
				}
			}
		}

		/// <summary>
		/// Order matters: toSeireki normalizes kigen, the controls are copied into ary, and the SQL
		/// is built before validation. A rejected save therefore still leaves the edited values in
		/// ary.
		/// </summary>
		private	bool	updateBomb()
		{
			// The literal NULL is written into the SQL when a date does not parse, so that column
			// is set to NULL.
			string	seizo = "NULL";		//DB寄せ時使用
			string	kensa = "NULL";
			string	kigens = "NULL";

			string	locationStr = "";

			this.toSeireki();
			this.ary[1] = this.textBoxTenBan.Text;
			this.ary[2] = this.textBoxKg.Text;
			this.ary[3] = this.textBoxKigo.Text;
			this.ary[4] = this.textBoxNum.Text;
			this.ary[5] = this.textBoxSeizo.Text;
			this.ary[6] = this.textBoxKensa.Text;
			this.ary[7] = this.textBoxKigen.Text;	//和暦yy-mmタイプ
			this.ary[8] = this.labelKigens.Text;	//西暦yyyy/mmタイプ
			this.ary[9] = this.comboBoxCstm.Text;	
			string[] cstm = this.ary[9].Split(':');
			// An empty combo text gives "" before the colon, which becomes 0.
			locationStr = cstm[0];		//locationはintフィールドnull値は使用しない
			if(locationStr == "") 	locationStr = "0";
	

			DateTime	dt;

			// Seizo is year/month only, so day 15 is appended to parse it. With a yyyy/MM/dd short
			// date, "2012/03" gives "2012/03/15", and the box shows "2012/03".
			if(DateTime.TryParse(this.ary[5]+"/15",out dt)){
				this.textBoxSeizo.Text = dt.ToShortDateString().Substring(0,7);
				seizo = DbFunc.dbdate(dt.ToShortDateString());
			}
			if(DateTime.TryParse(this.ary[6],out dt)){
				this.textBoxKensa.Text = dt.ToShortDateString();
				kensa = DbFunc.dbdate(dt.ToShortDateString());
			}
			// The stored kigen date comes from the seireki label, not from the wareki text box.
			if(DateTime.TryParse(this.ary[8]+"/15",out dt)){
				kigens = DbFunc.dbdate(dt.ToShortDateString());
			}
		
			// Each ? is bound by position below, in this order: tenban, kigo, number, wareki
			// kigen, old tenban. Kg, dates and location are formatted into the text.
			sqlStr = string.Format("update bomb set " +
				"\r\n					整理番号=?"+
				"\r\n					,容量={0}"+
				"\r\n					,記号=?"+
				"\r\n					,番号=?"+
				"\r\n					,製造={1}"+
				"\r\n					,検査={2}"+
				"\r\n					,期限=?"+
				"\r\n					,期限s={3}"+
				"\r\n					,location={4} "+
				"\r\n					where 整理番号=?  And 容量={5}",
				ary[2],seizo,kensa,kigens,locationStr,kgOld);

			//ここから追加チェック処理
			if( this.textBoxTenBan.Text.Trim() == "" ){
				MessageBox.Show("店番と容量は必須です");
				return false;
			}

			int	Kg;

			if( !int.TryParse(this.textBoxKg.Text,out Kg) ){
				MessageBox.Show("店番と容量は必須です");
				return false;
			}

			// The duplicate check runs only when tenban changed; a nonzero bombKg result is
			// reported as already registered.
			if( this.tenbanOld != this.ary[1] && MySub.bombKg(this.textBoxTenBan.Text) != 0 ){
				MessageBox.Show(this.textBoxTenBan.Text.Trim()+" は登録済みです");
				return false;
			}

			//ここまで

			DbFunc.cmd.CommandText = sqlStr;
			// DbFunc.cmd is shared, so its parameters are cleared both before and after use.
			DbFunc.cmd.Parameters.Clear();
			foreach (string s in new string[] { ary[1], ary[3], ary[4], ary[7], tenbanOld })
				DbFunc.cmd.Parameters.AddWithValue("?", s);
			DbFunc.cmd.ExecuteNonQuery();
			DbFunc.cmd.Parameters.Clear();
			return true;
		}

		private	bool	addBomb()
		{
			string	seizo = "NULL";		//DB寄せ時使用
			string	kensa = "NULL";
			string	kigens = "NULL";

			//店番の入力がなければ
			if( this.textBoxTenBan.Text.Trim() == "" ){
				// An empty tenban returns false with no message, so the dialog simply stays open.
				return false;
			}

			//容量を数値化
			int	Kg;
			if( !int.TryParse(this.textBoxKg.Text,out Kg) ){
				MessageBox.Show("店番と容量は必須です");
				return false;
			}

			//店番はハイフンなどマスク後で数値キャストするため換算しない

			//登録済みチェック
			if( MySub.bombKg(this.textBoxTenBan.Text) != 0 ){
				MessageBox.Show(this.textBoxTenBan.Text.Trim()+" は登録済みです");
				return false;
			}

			//テキストボックスに記入時点
			this.toSeireki();

			this.ary[1] = this.textBoxTenBan.Text;
			this.ary[2] = this.textBoxKg.Text;
			this.ary[3] = this.textBoxKigo.Text;
			this.ary[4] = this.textBoxNum.Text;
			this.ary[5] = this.textBoxSeizo.Text;
			this.ary[6] = this.textBoxKensa.Text;
			this.ary[7] = this.textBoxKigen.Text;
			this.ary[8] = this.labelKigens.Text;
			// The combo is hidden in this mode; slot 9 gets id 0 with an empty name, matching the
			// location of 0 inserted below.
			this.ary[9] = string.Format(ConfOpt.numNameFmt,0,"");

			DateTime	dt;

			if(DateTime.TryParse(this.ary[5]+"/15",out dt)){
				this.textBoxSeizo.Text = dt.ToShortDateString().Substring(0,7);
				seizo = DbFunc.dbdate(dt.ToShortDateString());
			}
			if(DateTime.TryParse(this.ary[6],out dt)){
				this.textBoxKensa.Text = dt.ToShortDateString();
				kensa = DbFunc.dbdate(dt.ToShortDateString());
			}
			if(DateTime.TryParse(this.ary[8]+"/15",out dt)){
				kigens = DbFunc.dbdate(dt.ToShortDateString());
			}

			// The four ? are bound in order: tenban, kigo, number, wareki kigen.
			DbFunc.cmd.CommandText = string.Format(
				"insert into bomb (整理番号,容量,記号,番号,製造,検査,期限,期限s,location)" +
				"\r\n				values(?,{0},?,?,{1},{2},?,{3},{4})",ary[2],seizo,kensa,kigens,0);
			DbFunc.cmd.Parameters.Clear();
			foreach (string s in new string[] { ary[1], ary[3], ary[4], ary[7] })
				DbFunc.cmd.Parameters.AddWithValue("?", s);
			DbFunc.cmd.ExecuteNonQuery();
			DbFunc.cmd.Parameters.Clear();
			
			return true;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxKigo = new System.Windows.Forms.TextBox();
            this.textBoxNum = new System.Windows.Forms.TextBox();
            this.textBoxKigen = new System.Windows.Forms.TextBox();
            this.textBoxSeizo = new System.Windows.Forms.TextBox();
            this.textBoxKensa = new System.Windows.Forms.TextBox();
            this.comboBoxCstm = new System.Windows.Forms.ComboBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxTenBan = new System.Windows.Forms.TextBox();
            this.textBoxKg = new System.Windows.Forms.TextBox();
            this.labelKigens = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(52, 76);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(153, 23);
            this.label3.TabIndex = 25;
            this.label3.Text = "整理番号";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(52, 107);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 23);
            this.label4.TabIndex = 26;
            this.label4.Text = "容量（Kg）";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(52, 138);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(153, 23);
            this.label5.TabIndex = 27;
            this.label5.Text = "記号";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(52, 169);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 23);
            this.label6.TabIndex = 28;
            this.label6.Text = "番号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(52, 200);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(153, 23);
            this.label7.TabIndex = 29;
            this.label7.Text = "製造年月";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(52, 231);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(153, 23);
            this.label8.TabIndex = 30;
            this.label8.Text = "耐圧検査";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(52, 262);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(153, 23);
            this.label9.TabIndex = 31;
            this.label9.Text = "充填期限（和暦）";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(52, 293);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(153, 23);
            this.label10.TabIndex = 32;
            this.label10.Text = "充填期限（西暦）";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(52, 362);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(153, 23);
            this.label11.TabIndex = 33;
            this.label11.Text = "現在地";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxKigo
            // 
            this.textBoxKigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxKigo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxKigo.Location = new System.Drawing.Point(213, 138);
            this.textBoxKigo.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxKigo.Name = "textBoxKigo";
            this.textBoxKigo.Size = new System.Drawing.Size(136, 23);
            this.textBoxKigo.TabIndex = 2;
            this.textBoxKigo.Text = "ASDF";
            this.textBoxKigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKigo_KeyDown);
            this.textBoxKigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKigo_KeyPress);
            // 
            // textBoxNum
            // 
            this.textBoxNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxNum.Location = new System.Drawing.Point(213, 169);
            this.textBoxNum.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxNum.Name = "textBoxNum";
            this.textBoxNum.Size = new System.Drawing.Size(136, 23);
            this.textBoxNum.TabIndex = 3;
            this.textBoxNum.Text = "123456";
            this.textBoxNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKigo_KeyDown);
            this.textBoxNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKigo_KeyPress);
            // 
            // textBoxKigen
            // 
            this.textBoxKigen.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxKigen.Location = new System.Drawing.Point(213, 262);
            this.textBoxKigen.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxKigen.Name = "textBoxKigen";
            this.textBoxKigen.Size = new System.Drawing.Size(136, 23);
            this.textBoxKigen.TabIndex = 6;
            this.textBoxKigen.Text = "29-03";
            this.textBoxKigen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKigen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKigen_KeyDown);
            this.textBoxKigen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKigo_KeyPress);
            // 
            // textBoxSeizo
            // 
            this.textBoxSeizo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSeizo.Location = new System.Drawing.Point(213, 200);
            this.textBoxSeizo.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSeizo.Name = "textBoxSeizo";
            this.textBoxSeizo.Size = new System.Drawing.Size(136, 23);
            this.textBoxSeizo.TabIndex = 4;
            this.textBoxSeizo.Text = "2012/03";
            this.textBoxSeizo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSeizo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSeizo_KeyDown);
            this.textBoxSeizo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKigo_KeyPress);
            // 
            // textBoxKensa
            // 
            this.textBoxKensa.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxKensa.Location = new System.Drawing.Point(213, 231);
            this.textBoxKensa.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxKensa.Name = "textBoxKensa";
            this.textBoxKensa.Size = new System.Drawing.Size(136, 23);
            this.textBoxKensa.TabIndex = 5;
            this.textBoxKensa.Text = "2012/03/15";
            this.textBoxKensa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKensa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKensa_KeyDown);
            this.textBoxKensa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKigo_KeyPress);
            // 
            // comboBoxCstm
            // 
            this.comboBoxCstm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCstm.FormattingEnabled = true;
            this.comboBoxCstm.Location = new System.Drawing.Point(213, 361);
            this.comboBoxCstm.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxCstm.Name = "comboBoxCstm";
            this.comboBoxCstm.Size = new System.Drawing.Size(325, 24);
            this.comboBoxCstm.TabIndex = 24;
            this.comboBoxCstm.TabStop = false;
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new System.Drawing.Point(31, 13);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(101, 29);
            this.buttonClose.TabIndex = 37;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // textBoxTenBan
            // 
            this.textBoxTenBan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTenBan.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxTenBan.Location = new System.Drawing.Point(213, 76);
            this.textBoxTenBan.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTenBan.Name = "textBoxTenBan";
            this.textBoxTenBan.Size = new System.Drawing.Size(136, 23);
            this.textBoxTenBan.TabIndex = 0;
            this.textBoxTenBan.Text = "ASDF";
            this.textBoxTenBan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxTenBan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKigo_KeyDown);
            this.textBoxTenBan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKigo_KeyPress);
            // 
            // textBoxKg
            // 
            this.textBoxKg.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxKg.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxKg.Location = new System.Drawing.Point(213, 107);
            this.textBoxKg.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxKg.Name = "textBoxKg";
            this.textBoxKg.Size = new System.Drawing.Size(136, 23);
            this.textBoxKg.TabIndex = 1;
            this.textBoxKg.Text = "20";
            this.textBoxKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKigo_KeyDown);
            this.textBoxKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKigo_KeyPress);
            // 
            // labelKigens
            // 
            this.labelKigens.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelKigens.Location = new System.Drawing.Point(213, 293);
            this.labelKigens.Name = "labelKigens";
            this.labelKigens.Size = new System.Drawing.Size(136, 23);
            this.labelKigens.TabIndex = 40;
            this.labelKigens.Text = "2018/03";
            this.labelKigens.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSave
            // 
            this.buttonSave.AutoSize = true;
            this.buttonSave.Location = new System.Drawing.Point(496, 13);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(101, 29);
            this.buttonSave.TabIndex = 41;
            this.buttonSave.TabStop = false;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(358, 261);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(239, 86);
            this.label1.TabIndex = 42;
            this.label1.Text = "充填期限（和暦）の入力は\r\n西暦での入力もできます。\r\n　32-10 　形式のときは和暦\r\n　2020-03 形式のときは西暦\r\nとし" +
    "て判断します。\r\n";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormBombRegSub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 404);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelKigens);
            this.Controls.Add(this.textBoxKg);
            this.Controls.Add(this.textBoxTenBan);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxKigo);
            this.Controls.Add(this.textBoxNum);
            this.Controls.Add(this.textBoxKigen);
            this.Controls.Add(this.textBoxSeizo);
            this.Controls.Add(this.textBoxKensa);
            this.Controls.Add(this.comboBoxCstm);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormBombRegSub";
            this.Text = "FormBombRegSub";
            this.Load += new System.EventHandler(this.FormBombRegSub_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
