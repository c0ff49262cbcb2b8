/*
 * Prints two reports for the customer chosen in the combo box: a landscape history from the data
 * table (readings, charges, payments, deliveries, meter changes) and a history of tenken
 * inspection results. Each button looks up the customer and address, fills the shared dtbl and
 * opens a preview dialog; if the user confirms, the dialog's page range is turned into the row
 * bounds pos and endPos. The PrintPage handlers walk dtbl from pos, draw at most line4page records
 * per page and set HasMorePages. pos lives in a field, so each page call continues where the
 * previous one stopped. Both documents share BeginPrint/EndPrint handlers that set preview margins
 * and restore them afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace csLPG
{
	public class FormCstmPrint : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so it is shared by all instances; it holds the rows of whichever report was
		/// loaded last, and both PrintPage handlers read it.
		/// </summary>
		private static DataTable dtbl;
		private string sqlStr;
		private SelectPrintPreviewDialog prtDlg;
		/// <summary>
		/// pos is the index of the next dtbl row to draw and persists between PrintPage calls.
		/// endPos is the exclusive row limit from the last requested page, or 10000 when there is
		/// no limit.
		/// </summary>
		private int fromPage, toPage, pos;
		private int endPos;
		/// <summary>
		/// Rows per page: 30 for the data report and 50 for the inspection report. The same value
		/// turns page numbers into row indices.
		/// </summary>
		int line4page;
		/// <summary>
		/// Customer record from MySub.get_cstm_info; the page headers use its number, name, phone,
		/// bank index, rank and item names.
		/// </summary>
		MySub.cstminfo ci;
		/// <summary>
		/// numNameFmt comes from ConfOpt on load; the address parts are filled by the join query in
		/// each button handler.
		/// </summary>
		private string numNameFmt, jzip, addr1, addr2, addr3,addr12;
		/// <summary>
		/// Both arrays are taken from ConfOpt when the form is created.
		/// </summary>
		private string[] oth4item=ConfOpt.oth4item;
		private string[] tnknItem=ConfOpt.tnknItem;
		/// <summary>
		/// 必要な設計者変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.Button button2;
		private System.Drawing.Printing.PrintDocument printDocumentTnkn;

		public FormCstmPrint()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースを全てクリーンアップします。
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

		#region Windows.Forms デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.button2 = new System.Windows.Forms.Button();
			this.printDocumentTnkn = new System.Drawing.Printing.PrintDocument();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(12, 9);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 29);
			this.btnClose.TabIndex = 12;
			this.btnClose.TabStop = false;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// button1
			// 
			this.button1.AutoSize = true;
			this.button1.Location = new System.Drawing.Point(218, 180);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(137, 29);
			this.button1.TabIndex = 13;
			this.button1.TabStop = false;
			this.button1.Text = "顧客情報の印刷";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(63, 104);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(447, 24);
			this.comboBox1.TabIndex = 0;
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(218, 261);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(137, 29);
			this.button2.TabIndex = 21;
			this.button2.TabStop = false;
			this.button2.Text = "保安点検の印刷";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// printDocumentTnkn
			// 
			this.printDocumentTnkn.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentTnkn_PrintPage);
			this.printDocumentTnkn.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocumentTnkn.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			// 
			// FormCstmPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 489);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Name = "FormCstmPrint";
			this.Text = "FormCstmPrint";
			this.Load += new System.EventHandler(this.FormCstmPrint_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormCstmPrint_KeyPress);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCstmPrint_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//-----------------------------------------------------------------------
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		//-----------------------------------------------------------------------

		private void FormCstmPrint_Load(object sender, System.EventArgs e)
		{
		 	// The combo items are expected to look like "number:name", because both print buttons
		 	// split the text on ':'.
		 	numNameFmt= ConfOpt.numNameFmt;
			comboBox1.Items.AddRange(ConfOpt.numCstms);
		}

		//--------------------------------------------------------------------
		private void FormCstmPrint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter without Ctrl moves focus to the next control, and Shift+Enter moves it back;
			// KeyPreview lets the form see the key first.
			if(e.KeyCode == Keys.Enter && !e.Control){
				this.SelectNextControl(this.ActiveControl,!e.Shift,true,true,true);//Shift入浮く時は反対
			}
		}
		//--------------------------------------------------------------------
		private void FormCstmPrint_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The carriage return is marked handled so the focused control does not also act on
			// it.
			if(e.KeyChar=='\r'){
				e.Handled=true;
			}
		}
		//--------------------------------------------------------------------
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless an item is selected from the list.
			if(comboBox1.SelectedIndex == -1){
				return;
			}
			string cstmid;
			int ix=0;
			string[] _ci = comboBox1.Text.Split(':');
			cstmid = _ci[0];
			// The position found in ConfOpt.cstmNums is used as the combo index, so both lists
			// must be in the same order.
			ix = Array.IndexOf(ConfOpt.cstmNums ,cstmid);
			if(ix==-1){
				MessageBox.Show(cstmid + " は存在しません");
				return;
			}
			comboBox1.SelectedIndex = ix;


			ci = MySub.get_cstm_info(cstmid);
			//ここで移転改造のデータを入れる
			addr1="";
			addr2="";
			addr3="";
			addr12="";
			jzip="";
			// An inner join on addr1 and on the pair (addr1, addr2); a match in both name tables
			// is needed, otherwise no row returns. If several rows match, the loop keeps the last
			// one.
			DbFunc.cmd.CommandText = string.Format(
				"select \r\n"+
					"\t\t\t\t\tc.jzip\r\n"+
					"\t\t\t\t\t,a1.jusyo \r\n"+
					"\t\t\t\t\t,a2.jusyo \r\n"+
					"\t\t\t\t\t,c.addr3\r\n"+
					"\t\t\t\t\t,c.addr12\r\n"+
					"\t\t\t\t\tfrom cstminfo c, pre_jusyo1 a1 , pre_jusyo2 a2\r\n"+
					"\t\t\t\t\twhere c.cstmid={0} \r\n"+
					"\t\t\t\t\tand a1.code=c.addr1 \r\n"+
					"\t\t\t\t\tand ( a2.city=c.addr1 and a2.code=c.addr2 )"
				,cstmid
			);
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while(DbFunc.reader.Read()==true){
				jzip=DbFunc.reader["jzip"].ToString();
				addr1=DbFunc.reader[1].ToString();
				addr2=DbFunc.reader[2].ToString();
				addr3=DbFunc.reader[3].ToString();
				addr12=DbFunc.reader[4].ToString();
			}
			DbFunc.reader.Close();

			// Rows are ordered by 検針日, so the report runs in date order.
			sqlStr = "select * from data where cstmid="+cstmid+" order by 検針日" ;
            DbFunc.createAdapter(sqlStr);
			dtbl = new System.Data.DataTable();
			DbFunc.adpt.Fill(dtbl);

			// Defaults: start at row 0, with endPos 10000 as an effectively open limit.
			pos=0;
			endPos = 10000;
			line4page=30;

			prtDlg = new SelectPrintPreviewDialog();

			prtDlg.Document = printDocument1;
			prtDlg.Width=1000;prtDlg.Height=700;

			prtDlg.PrintPreviewControl.Zoom = 1.0;
			prtDlg.AutoClose=true;
			// Landscape is set before the dialog opens, so the preview already uses it.
			printDocument1.DefaultPageSettings.Landscape = true;
			prtDlg.ShowDialog() ;
			// Rendering the preview has already advanced pos, so the bounds are set again from the
			// chosen page range before the real print.
			if(prtDlg.mOK){
				fromPage=prtDlg.FromPage ;
				toPage=prtDlg.ToPage;

				if(fromPage>0){
					// Example: FromPage 2 and ToPage 3 with 30 rows per page give pos 30 and
					// endPos 90, so rows 30 to 89 print.
					pos = line4page*(fromPage-1);
				}else{
					pos=0;
				}

				if(toPage>0){
					endPos = line4page*(toPage);
				}else{
					endPos = 10000;
				}

				printDocument1.Print();
			}
			// The dialog is disposed whether or not printing happened.
			prtDlg.Dispose();
		}

		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			Font f = new System.Drawing.Font("ＭＳ ゴシック", 8 ); 
			Font f1 = new System.Drawing.Font("ＭＳ ゴシック", 8 ); 
			// y is the distance from a text line up to the top border of its cell; each cell spans
			// pd = pc - y to pe = pd + panelH.
			float 	y=8;
			float x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11,x12,x13,x14,x15,x16,x17,x18,x19,x20,x21,x22;
			float xa,ya,pb,pc,pd,pe;
			float panelH=22;
			// Column left edges: x1 is 50 and each next edge adds that column's width, e.g. x2
			// 100, x3 144, x5 219, x17 741, up to x22 1051, which closes the last column.
			x1=50;
			x2=x1+50;
			x3=x2+44;
			x4=x3+44;
			x5=x4+31;
			x6=x5+44;
			x7=x6+44;
			x8=x7+44;
			x9=x8+44;
			x10=x9+44;
			x11=x10+44;
			x12=x11+38;
			x13=x12+44;
			x14=x13+38;
			x15=x14+44;
			x16=x15+44;
			x17=x16+50;
			x18=x17+86;
			x19=x18+86;
			x20=x19+44;
			x21=x20+44;
			x22=x21+50;
			xa=x22+25;
			ya=15;
			// cnt counts the records drawn on this page. page stays 1 in this handler, so the two
			// header lines sit at pb and pb + ya.
			int cnt= 0;
			int page=1;
			pb=0;
			pc=0;
			pd=0;
			pe=0;


			while(pos<dtbl.Rows.Count){
				// Stops partway through a page once the last requested row has been drawn;
				// HasMorePages stays false.
				if (pos >= endPos )
				{
					break;
				}
				// True only when cnt is 0, because the loop leaves at cnt >= line4page, so the
				// header prints once at the top of each page.
				if(cnt% line4page==0){
					string name = string.Format(numNameFmt ,ci.cstmid ,ci.name);
					g.DrawString(name ,f1, Brushes.Black, x1, pb+0+(page-1)*ya);
					string tel=ci.tel;
					g.DrawString(tel ,f1, Brushes.Black, x11, pb+0+(page-1)*ya);

					/* 移転改造フラグがある場合、顧客情報から持ってきます */
					if(ConfOpt.jzip){
						name=string.Format("{0} {1}{2}" ,jzip ,addr12 ,addr3);
					}else{
						name=string.Format("{0} {1}{2}{3}" ,jzip ,addr1 ,addr2 ,addr3);
					}
					g.DrawString(name ,f1, Brushes.Black, x1, pb+0+page*ya);
					string name2=ConfOpt.banks[ci.koza].bank_name;
					g.DrawString(name2 ,f1, Brushes.Black, x11, pb+0+page*ya);
					string rank;
					// Rank 100 prints a fixed name; any other rank is looked up in
					// CalcRate.rankname.
					if(ci.rank==100){
						rank="簡易ガス";
					}else{
						rank=CalcRate.rankname[ci.rank];
					}
					g.DrawString(rank ,f1, Brushes.Black, x15, pb+0+page*ya);
					// With pb 0, page 1 and ya 15: the headings sit at pc = -10 + 45 = 35, with
					// cell borders from pd 27 to pe 49.
					pc=pb-10+(page+2)*ya;
					pd=pc-y;
					pe=pd+panelH;
					g.DrawString("検針日" ,f1, Brushes.Black, x1+10, pc);
					g.DrawString("指針" ,f1, Brushes.Black, x2+10, pc);
					g.DrawString("消費量" ,f1, Brushes.Black, x3+3, pc);
					g.DrawString("平均" ,f1, Brushes.Black, x4+3, pc);
					g.DrawString("料金" ,f1, Brushes.Black, x5+10, pc);
					string oth1=ci.oitem1;
					string oth2=ci.oitem2;
					string oth3=ci.oitem3;
					string oth4=ci.oitem4;
					// An empty per-customer item name falls back to oth4item[1..4]. With sotoZei 1
					// the fourth heading becomes 消費税. Each heading is cut to 3 characters to fit
					// the 44-wide columns.
					if(oth1==""){ oth1=oth4item[1] ;}
					if(oth2==""){ oth2=oth4item[2] ;}
					if(oth3==""){ oth3=oth4item[3] ;}
					if(oth4==""){ oth4=oth4item[4] ;}
					if(ConfOpt.sotoZei==1){//外税の場合
						oth4="消費税";
					}
					if(oth1.Length>3){
						oth1=oth1.Substring(0,3);
					}
					if(oth2.Length>3){
						oth2=oth2.Substring(0,3);
					}
					if(oth3.Length>3){
						oth3=oth3.Substring(0,3);
					}
					if(oth4.Length>3){
						oth4=oth4.Substring(0,3);
					}
					g.DrawString(oth1 ,f1, Brushes.Black, x6, pc);
					g.DrawString(oth2 ,f1, Brushes.Black, x7, pc);
					g.DrawString(oth3 ,f1, Brushes.Black, x8, pc);
					g.DrawString(oth4 ,f1, Brushes.Black, x9, pc);
					g.DrawString(" 合 計 " ,f1, Brushes.Black, x10, pc);
					g.DrawString("集金日",f1, Brushes.Black, x11+3, pc);
					g.DrawString("集金額" ,f1, Brushes.Black, x12+3, pc);
					g.DrawString("振替日",f1, Brushes.Black, x13, pc);
					g.DrawString("振替額" ,f1, Brushes.Black, x14+3, pc);
					g.DrawString("差引残" ,f1, Brushes.Black, x15+5, pc);
					g.DrawString("配送日" ,f1, Brushes.Black, x16+7, pc);
					g.DrawString("　引渡容器" ,f1, Brushes.Black, x17+5, pc);
					g.DrawString("　受取容器" ,f1, Brushes.Black, x18+5, pc);
					g.DrawString("配指針" ,f1, Brushes.Black, x19+3, pc);
					g.DrawString("切指針" ,f1, Brushes.Black, x20+3, pc);
					g.DrawString("予想日" ,f1, Brushes.Black, x21+6, pc);

					g.DrawLine(new Pen(Color.Black), x1, pd, x1, pe);
					g.DrawLine(new Pen(Color.Black), x2, pd, x2, pe);
					g.DrawLine(new Pen(Color.Black), x3, pd, x3, pe);
					g.DrawLine(new Pen(Color.Black), x4, pd, x4, pe);
					g.DrawLine(new Pen(Color.Black), x5, pd, x5, pe);
					g.DrawLine(new Pen(Color.Black), x6, pd, x6, pe);
					g.DrawLine(new Pen(Color.Black), x7, pd, x7, pe);
					g.DrawLine(new Pen(Color.Black), x8, pd, x8, pe);
					g.DrawLine(new Pen(Color.Black), x9, pd, x9, pe);
					g.DrawLine(new Pen(Color.Black), x10, pd, x10, pe);
					g.DrawLine(new Pen(Color.Black), x11, pd, x11, pe);
					g.DrawLine(new Pen(Color.Black), x12, pd, x12, pe);
					g.DrawLine(new Pen(Color.Black), x13, pd, x13, pe);
					g.DrawLine(new Pen(Color.Black), x14, pd, x14, pe);
					g.DrawLine(new Pen(Color.Black), x15, pd, x15, pe);
					g.DrawLine(new Pen(Color.Black), x16, pd, x16, pe);
					g.DrawLine(new Pen(Color.Black), x17, pd, x17, pe);
					g.DrawLine(new Pen(Color.Black), x18, pd, x18, pe);
					g.DrawLine(new Pen(Color.Black), x19, pd, x19, pe);
					g.DrawLine(new Pen(Color.Black), x20, pd, x20, pe);
					g.DrawLine(new Pen(Color.Black), x21, pd, x21, pe);
					g.DrawLine(new Pen(Color.Black), x22, pd, x22, pe);
					g.DrawLine(new Pen(Color.Black), x1, pd, x22, pd);
					g.DrawLine(new Pen(Color.Black), x1, pe, x22, pe);
				}

				
				// Each record moves pc down by panelH; the first record lands at 57 with borders
				// from 49 to 71, so its top border is the heading's bottom border.
				pc=pc+panelH;
				pd=pc-y;
				pe=pd+panelH;

				// Substring(2,8) drops the first two characters of the date text; text shorter
				// than 10 characters throws.
				g.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring(2,8).PadLeft(6) ,f1, Brushes.Black, x1, pc);
				g.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(7) ,f1, Brushes.Black, x2, pc);
				g.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(7) ,f1, Brushes.Black, x3, pc);
				// The average always prints with three decimals, e.g. 1.5 prints as 1.500.
				double avgv=double.Parse(dtbl.Rows[pos]["平均"].ToString());
				g.DrawString(avgv.ToString("0.000") ,f1, Brushes.Black, x4, pc);
				g.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(7) ,f1, Brushes.Black, x5, pc);
				g.DrawString(dtbl.Rows[pos]["oth1"].ToString().PadLeft(7) ,f1, Brushes.Black, x6, pc);
				g.DrawString(dtbl.Rows[pos]["oth2"].ToString().PadLeft(7) ,f1, Brushes.Black, x7, pc);
				g.DrawString(dtbl.Rows[pos]["oth3"].ToString().PadLeft(7) ,f1, Brushes.Black, x8, pc);
				g.DrawString(dtbl.Rows[pos]["oth4"].ToString().PadLeft(7) ,f1, Brushes.Black, x9, pc);
				// Total = 料金 + oth1..oth4, each parsed as an int; e.g. 3000 + 0 + 200 + 0 + 240 =
				// 3440. A value that is not an integer throws.
				int sum=0;
				sum+=int.Parse(dtbl.Rows[pos]["料金"].ToString());
				sum+=int.Parse(dtbl.Rows[pos]["oth1"].ToString());
				sum+=int.Parse(dtbl.Rows[pos]["oth2"].ToString());
				sum+=int.Parse(dtbl.Rows[pos]["oth3"].ToString());
				sum+=int.Parse(dtbl.Rows[pos]["oth4"].ToString());
				g.DrawString(sum.ToString().PadLeft(7) ,f1, Brushes.Black, x10, pc);
				// Payment and transfer dates are drawn only when present; Substring(5,5) keeps
				// characters 5 to 9.
				if(dtbl.Rows[pos]["集金日"].ToString()!=""){
					g.DrawString(dtbl.Rows[pos]["集金日"].ToString().Substring(5,5).PadLeft(6) ,f1, Brushes.Black, x11, pc);
				}
				g.DrawString(dtbl.Rows[pos]["集金額"].ToString().PadLeft(7) ,f1, Brushes.Black, x12, pc);
				if(dtbl.Rows[pos]["振替日"].ToString()!=""){
					g.DrawString(dtbl.Rows[pos]["振替日"].ToString().Substring(5,5).PadLeft(6) ,f1, Brushes.Black, x13, pc);
				}
				g.DrawString(dtbl.Rows[pos]["振替額"].ToString().PadLeft(7) ,f1, Brushes.Black, x14, pc);
				g.DrawString(dtbl.Rows[pos]["差引残"].ToString().PadLeft(7) ,f1, Brushes.Black, x15, pc);
				string st1 ,st2;
				st1 ="";
				st2 ="";
				// The delivery readings 配送指針 and 切指針 appear only on rows that have a 配送日.
				if(dtbl.Rows[pos]["配送日"].ToString()!=""){
					g.DrawString(dtbl.Rows[pos]["配送日"].ToString().Substring(2,8) ,f1, Brushes.Black, x16, pc);
					st1 = dtbl.Rows[pos]["配送指針"].ToString().PadLeft(7);
					st2 = dtbl.Rows[pos]["切指針"].ToString().PadLeft(7);
				}
				string st3 ,st4;
				st3 =dtbl.Rows[pos]["引渡1"].ToString();
				st4 =dtbl.Rows[pos]["受取1"].ToString();
				// Container text is cut to 14 characters to fit the 86-wide columns.
				if(st3.Length>14){ st3 = st3.Substring(0,14); }
				if(st4.Length>14){ st4 = st4.Substring(0,14); }

				g.DrawString(st3 ,f1, Brushes.Black, x17, pc);
				g.DrawString(st4 ,f1, Brushes.Black, x18, pc);
				g.DrawString(st1 ,f1, Brushes.Black, x19, pc);
				g.DrawString(st2 ,f1, Brushes.Black, x20, pc);
				if(dtbl.Rows[pos]["予想日"].ToString()!=""){
					g.DrawString(dtbl.Rows[pos]["予想日"].ToString().Substring(2,8) ,f1, Brushes.Black, x21, pc);
				}
				g.DrawLine(new Pen(Color.Black), x1, pd, x1, pe);
				g.DrawLine(new Pen(Color.Black), x2, pd, x2, pe);
				g.DrawLine(new Pen(Color.Black), x3, pd, x3, pe);
				g.DrawLine(new Pen(Color.Black), x4, pd, x4, pe);
				g.DrawLine(new Pen(Color.Black), x5, pd, x5, pe);
				g.DrawLine(new Pen(Color.Black), x6, pd, x6, pe);
				g.DrawLine(new Pen(Color.Black), x7, pd, x7, pe);
				g.DrawLine(new Pen(Color.Black), x8, pd, x8, pe);
				g.DrawLine(new Pen(Color.Black), x9, pd, x9, pe);
				g.DrawLine(new Pen(Color.Black), x10, pd, x10, pe);
				g.DrawLine(new Pen(Color.Black), x11, pd, x11, pe);
				g.DrawLine(new Pen(Color.Black), x12, pd, x12, pe);
				g.DrawLine(new Pen(Color.Black), x13, pd, x13, pe);
				g.DrawLine(new Pen(Color.Black), x14, pd, x14, pe);
				g.DrawLine(new Pen(Color.Black), x15, pd, x15, pe);
				g.DrawLine(new Pen(Color.Black), x16, pd, x16, pe);
				g.DrawLine(new Pen(Color.Black), x17, pd, x17, pe);
				g.DrawLine(new Pen(Color.Black), x18, pd, x18, pe);
				g.DrawLine(new Pen(Color.Black), x19, pd, x19, pe);
				g.DrawLine(new Pen(Color.Black), x20, pd, x20, pe);
				g.DrawLine(new Pen(Color.Black), x21, pd, x21, pe);
				g.DrawLine(new Pen(Color.Black), x22, pd, x22, pe);
				g.DrawLine(new Pen(Color.Black), x1, pe, x22, pe);
				///*** ここまでデフォルトデータの印刷

				/// **** 以下メータ交換のデータを印刷　***/
				if(dtbl.Rows[pos]["chng"].ToString()=="chng"){
					// ****　交換前　***/
					pc=pc+panelH;
					// A row flagged chng gets two extra lines: the old meter's change date,
					// reading and usage, then an Ｍ交換 line with the new reading and 切指針. These
					// lines do not count toward cnt, so a page with meter changes runs longer than
					// line4page lines.
					pd=pc-y;
					pe=pd+panelH;
					g.DrawString(dtbl.Rows[pos]["交換日"].ToString().Substring(2,8).PadLeft(6) ,f1, Brushes.Black, x1, pc);
					g.DrawString(dtbl.Rows[pos]["旧指針"].ToString().PadLeft(7) ,f1, Brushes.Black, x2, pc);
					g.DrawString(dtbl.Rows[pos]["旧消費量"].ToString().PadLeft(7) ,f1, Brushes.Black, x3, pc);
					g.DrawLine(new Pen(Color.Black), x1, pd, x1, pe);
					g.DrawLine(new Pen(Color.Black), x2, pd, x2, pe);
					g.DrawLine(new Pen(Color.Black), x3, pd, x3, pe);
					g.DrawLine(new Pen(Color.Black), x4, pd, x4, pe);
					g.DrawLine(new Pen(Color.Black), x5, pd, x5, pe);
					g.DrawLine(new Pen(Color.Black), x6, pd, x6, pe);
					g.DrawLine(new Pen(Color.Black), x7, pd, x7, pe);
					g.DrawLine(new Pen(Color.Black), x8, pd, x8, pe);
					g.DrawLine(new Pen(Color.Black), x9, pd, x9, pe);
					g.DrawLine(new Pen(Color.Black), x10, pd, x10, pe);
					g.DrawLine(new Pen(Color.Black), x11, pd, x11, pe);
					g.DrawLine(new Pen(Color.Black), x12, pd, x12, pe);
					g.DrawLine(new Pen(Color.Black), x13, pd, x13, pe);
					g.DrawLine(new Pen(Color.Black), x14, pd, x14, pe);
					g.DrawLine(new Pen(Color.Black), x15, pd, x15, pe);
					g.DrawLine(new Pen(Color.Black), x16, pd, x16, pe);
					g.DrawLine(new Pen(Color.Black), x17, pd, x17, pe);
					g.DrawLine(new Pen(Color.Black), x18, pd, x18, pe);
					g.DrawLine(new Pen(Color.Black), x19, pd, x19, pe);
					g.DrawLine(new Pen(Color.Black), x20, pd, x20, pe);
					g.DrawLine(new Pen(Color.Black), x21, pd, x21, pe);
					g.DrawLine(new Pen(Color.Black), x22, pd, x22, pe);
					g.DrawLine(new Pen(Color.Black), x1, pe, x22, pe);



					//****　交換後　****/
					pc=pc+panelH;
					// Second extra line, for the new meter.
					pd=pc-y;
					pe=pd+panelH;
					g.DrawString(" Ｍ交換" ,f1, Brushes.Black, x1, pc);
					g.DrawString(dtbl.Rows[pos]["新指針"].ToString().PadLeft(7) ,f1, Brushes.Black, x2, pc);
					g.DrawString(dtbl.Rows[pos]["切指針"].ToString().PadLeft(7) ,f1, Brushes.Black, x20, pc);
					g.DrawLine(new Pen(Color.Black), x1, pd, x1, pe);
					g.DrawLine(new Pen(Color.Black), x2, pd, x2, pe);
					g.DrawLine(new Pen(Color.Black), x3, pd, x3, pe);
					g.DrawLine(new Pen(Color.Black), x4, pd, x4, pe);
					g.DrawLine(new Pen(Color.Black), x5, pd, x5, pe);
					g.DrawLine(new Pen(Color.Black), x6, pd, x6, pe);
					g.DrawLine(new Pen(Color.Black), x7, pd, x7, pe);
					g.DrawLine(new Pen(Color.Black), x8, pd, x8, pe);
					g.DrawLine(new Pen(Color.Black), x9, pd, x9, pe);
					g.DrawLine(new Pen(Color.Black), x10, pd, x10, pe);
					g.DrawLine(new Pen(Color.Black), x11, pd, x11, pe);
					g.DrawLine(new Pen(Color.Black), x12, pd, x12, pe);
					g.DrawLine(new Pen(Color.Black), x13, pd, x13, pe);
					g.DrawLine(new Pen(Color.Black), x14, pd, x14, pe);
					g.DrawLine(new Pen(Color.Black), x15, pd, x15, pe);
					g.DrawLine(new Pen(Color.Black), x16, pd, x16, pe);
					g.DrawLine(new Pen(Color.Black), x17, pd, x17, pe);
					g.DrawLine(new Pen(Color.Black), x18, pd, x18, pe);
					g.DrawLine(new Pen(Color.Black), x19, pd, x19, pe);
					g.DrawLine(new Pen(Color.Black), x20, pd, x20, pe);
					g.DrawLine(new Pen(Color.Black), x21, pd, x21, pe);
					g.DrawLine(new Pen(Color.Black), x22, pd, x22, pe);
					g.DrawLine(new Pen(Color.Black), x1, pe, x22, pe);
				}
				/// ***　以上　メータ交換のデータを印刷 ***/

				pos++;
				// pos and cnt advance once per data row, including any meter-change lines.
				cnt++;
				// At the end of the table the handler returns without setting HasMorePages, which
				// ends printing.
				if(pos == dtbl.Rows.Count){
					break;
				}
				// Page full: draw the closing line and ask for another page only while pos is
				// below endPos. E.g. with endPos 90, after page 1 pos is 30, so another page
				// follows.
				if(cnt>=line4page){
					g.DrawLine(new Pen(Color.Black), x1, pe, x22, pe);
					pc=pb;
					e.HasMorePages = pos < endPos;
					break;
				}
			}
			// g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			f1.Dispose();
			// Both fonts are created on every page call and are freed before returning.
			f.Dispose();

		}

		/// <summary>
		/// Used by both documents. Only for a preview, the margins are copied from MainForm.mrgns
		/// and the hardware offsets in hardMrgns are added to Left and Top. OriginAtMargins makes
		/// drawing coordinates start at that margin. Printing to a printer leaves the page settings
		/// as they are.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
			//Marginを設定しているので、OriginAtMarginsをtrueにする
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview) {
				System.Drawing.Printing.PrintDocument p = (System.Drawing.Printing.PrintDocument)sender;

				//printDocument, setupDialogは　OriginAtMaringsプロパティを
				//trueにする必要がある
				p.OriginAtMargins = true;

				//MainFormの形成で設定した。
				p.DefaultPageSettings.Margins=(System.Drawing.Printing.Margins) MainForm.mrgns.Clone();

				//ハードウェアの補正も追加
				p.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
				p.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
			}
		}

		/// <summary>
		/// After a preview, the margins are replaced with a fresh clone of MainForm.mrgns, so the
		/// hardware offsets added in BeginPrint do not pile up on the next preview.
		/// </summary>
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
			//印刷終了後にMarginを元に戻す
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview) {
				System.Drawing.Printing.PrintDocument p = (System.Drawing.Printing.PrintDocument)sender;
				p.DefaultPageSettings.Margins=(System.Drawing.Printing.Margins) MainForm.mrgns.Clone();
			}
		}

		/// <summary>
		/// Same selection and address lookup as the data report, then it loads the tenken rows by
		/// tdate at 50 per page; no landscape setting is made for this document.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			if(comboBox1.SelectedIndex == -1){
				return;
			}
			string cstmid;
			int ix=0;
			string[] _ci = comboBox1.Text.Split(':');
			cstmid = _ci[0];
			ix = Array.IndexOf(ConfOpt.cstmNums ,cstmid);
			if(ix==-1){
				MessageBox.Show(cstmid + " は存在しません");
				return;
			}
			comboBox1.SelectedIndex = ix;


			ci = MySub.get_cstm_info(cstmid);
			//ここで移転改造のデータを入れる
			addr1="";addr2="";addr3="";addr12="";jzip="";
			DbFunc.cmd.CommandText=string.Format(
				"select \r\n"+
					"\t\t\t\t\tc.jzip\r\n"+
					"\t\t\t\t\t,a1.jusyo \r\n"+
					"\t\t\t\t\t,a2.jusyo \r\n"+
					"\t\t\t\t\t,c.addr3 \r\n"+
					"\t\t\t\t\t,c.addr12\r\n"+
					"\t\t\t\t\tfrom cstminfo c, pre_jusyo1 a1 , pre_jusyo2 a2\r\n"+
					"\t\t\t\t\twhere c.cstmid={0} \r\n"+
					"\t\t\t\t\tand a1.code=c.addr1 \r\n"+
					"\t\t\t\t\tand ( a2.city=c.addr1 and a2.code=c.addr2 )"
				,cstmid
			);
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while(DbFunc.reader.Read()==true){
				jzip=DbFunc.reader["jzip"].ToString();
				addr1=DbFunc.reader[1].ToString();
				addr2=DbFunc.reader[2].ToString();
				addr3=DbFunc.reader[3].ToString();
				addr12=DbFunc.reader[4].ToString();
			}
			DbFunc.reader.Close();


			sqlStr = "select * from tenken where cstmid="+cstmid+" order by tdate" ;
			DbFunc.createAdapter(sqlStr);
			dtbl = new System.Data.DataTable();
			DbFunc.adpt.Fill(dtbl);

			pos=0;
			endPos = 10000;
			line4page=50;


			prtDlg = new SelectPrintPreviewDialog();

			prtDlg.Document = printDocumentTnkn;
			prtDlg.Width=1000;prtDlg.Height=700;

			prtDlg.PrintPreviewControl.Zoom = 1.0;
			prtDlg.AutoClose=true;
			prtDlg.ShowDialog() ;
			// As with the data report, the preview has already advanced pos, so the bounds are
			// recomputed here; e.g. FromPage 2 gives pos 50.
			if(prtDlg.mOK){
				fromPage=prtDlg.FromPage;
				toPage=prtDlg.ToPage;

				if(fromPage>0){
					pos = line4page*(fromPage-1);
				}else{
					pos=0;
				}

				if(toPage>0){
					endPos = line4page*(toPage);
				}else{
					endPos = 10000;
				}

				printDocumentTnkn.Print();
			}
			prtDlg.Dispose();
		}
		private void printDocumentTnkn_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			Font f = new System.Drawing.Font("ＭＳ ゴシック", 9 ); 
			Font f1 = new System.Drawing.Font("ＭＳ ゴシック", 9 ); 
			// sw lifts each cell's top border 5 above its text line; ch shifts the text 12 to the
			// right of a column line.
			float sw=5;				//枠線の上端と文字の位置の差

			float ch=12;    //文字位置の調整

			float x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11,x12;
			float x1c,x2c,x3c,x4c,x5c,x6c,x7c,x8c,x9c,x10c,x11c;
			//interval
			float dy=18.5F;
			float dy2=13f;
			float y1,y2;
			float _y;




			y1=-10;
			y2=0;
			int cnt= 0;
			// Columns: the date column runs from 80 to 190, then ten 40-wide result columns
			// follow, up to x12 at 590.
			x1=80;
			x2=x1+110;
			x3=x2+40;
			x4=x3+40;
			x5=x4+40;
			x6=x5+40;
			x7=x6+40;
			x8=x7+40;
			x9=x8+40;
			x10=x9+40;
			x11=x10+40;
			x12=x11+40;
			x1c=x1+ch;
			x2c=x2+ch;
			x3c=x3+ch;
			x4c=x4+ch;
			x5c=x5+ch;
			x6c=x6+ch;
			x7c=x7+ch;
			x8c=x8+ch;
			x9c=x9+ch;
			x10c=x10+ch;
			x11c=x11+ch;

			_y=0;

			// Legend: five lines, each pairing item numbers go and go+5 with tnknItem[1..10], at y
			// = -10 + go*13, i.e. 3 to 55. It is reprinted on every page.
			for(int go=1;go<6;go++){
				g.DrawString(go.ToString().PadLeft(2) ,f, Brushes.Black, x3, y1+go*dy2);
				g.DrawString(tnknItem[go] ,f, Brushes.Black, x3+20, y1+go*dy2);
				g.DrawString((go+5).ToString().PadLeft(2) ,f, Brushes.Black, x7+10, y1+go*dy2);
				g.DrawString(tnknItem[go+5] ,f, Brushes.Black, x7+30, y1+go*dy2);
			}
			// y2 = -10 + 5 + 130 = 125, the text line of the column-heading row.
			y2=y1+5+10*dy2;

			// 顧客情報の出力
			string name = string.Format(numNameFmt ,ci.cstmid ,ci.name);
			// Name at y 81 and address at y 99, below the legend.
			g.DrawString(name ,f1, Brushes.Black, x1, y1+7*dy2);
			if(ConfOpt.jzip){
				name=string.Format("{0} {1}{2}" ,jzip ,addr12 ,addr3);
			}else{
				name=string.Format("{0} {1}{2}{3}" ,jzip ,addr1 ,addr2 ,addr3);
			}
			g.DrawString(name ,f1, Brushes.Black, x1, y1+5+8*dy2);
			g.DrawString("保安点検実施日" ,f, Brushes.Black, x1+5, y2);
			g.DrawString(" 1" ,f, Brushes.Black, x2c, y2);
			g.DrawString(" 2" ,f, Brushes.Black, x3c, y2);
			g.DrawString(" 3" ,f, Brushes.Black, x4c, y2);
			g.DrawString(" 4" ,f, Brushes.Black, x5c, y2);
			g.DrawString(" 5" ,f, Brushes.Black, x6c, y2);
			g.DrawString(" 6" ,f, Brushes.Black, x7c, y2);
			g.DrawString(" 7" ,f, Brushes.Black, x8c, y2);
			g.DrawString(" 8" ,f, Brushes.Black, x9c, y2);
			g.DrawString(" 9" ,f, Brushes.Black, x10c, y2);
			g.DrawString("10" ,f, Brushes.Black, x11c, y2);
			g.DrawLine(new Pen(Color.Black), x1, _y, x1, _y);
			g.DrawLine(new Pen(Color.Black), x2, _y, x2, _y);
			g.DrawLine(new Pen(Color.Black), x3, _y, x3, _y);
			g.DrawLine(new Pen(Color.Black), x4, _y, x4, _y);
			g.DrawLine(new Pen(Color.Black), x5, _y, x5, _y);
			g.DrawLine(new Pen(Color.Black), x6, _y, x6, _y);
			g.DrawLine(new Pen(Color.Black), x7, _y, x7, _y);
			g.DrawLine(new Pen(Color.Black), x8, _y, x8, _y);
			g.DrawLine(new Pen(Color.Black), x9, _y, x9, _y);
			g.DrawLine(new Pen(Color.Black), x10, _y, x10, _y);
			g.DrawLine(new Pen(Color.Black), x11, _y, x11, _y);
			g.DrawLine(new Pen(Color.Black), x12, _y, x12, _y);


			//ループでページ
			while(pos<dtbl.Rows.Count){
				if (pos >= endPos )
				{
					break;
				}
				// Each pass first boxes the row above: borders from _y = y2 - sw down by dy, plus
				// a top line. Then y2 moves down one row for this record's text. So the first pass
				// frames the heading row, and each later pass frames the previous record.
				_y=y2-sw;
				g.DrawLine(new Pen(Color.Black), x1, _y, x1, _y+dy);//firstLine
				g.DrawLine(new Pen(Color.Black), x2, _y, x2, _y+dy);
				g.DrawLine(new Pen(Color.Black), x3, _y, x3, _y+dy);
				g.DrawLine(new Pen(Color.Black), x4, _y, x4, _y+dy);
				g.DrawLine(new Pen(Color.Black), x5, _y, x5, _y+dy);
				g.DrawLine(new Pen(Color.Black), x6, _y, x6, _y+dy);
				g.DrawLine(new Pen(Color.Black), x7, _y, x7, _y+dy);
				g.DrawLine(new Pen(Color.Black), x8, _y, x8, _y+dy);
				g.DrawLine(new Pen(Color.Black), x9, _y, x9, _y+dy);
				g.DrawLine(new Pen(Color.Black), x10, _y, x10, _y+dy);
				g.DrawLine(new Pen(Color.Black), x11, _y, x11, _y+dy);
				g.DrawLine(new Pen(Color.Black), x12, _y, x12, _y+dy);
				g.DrawLine(new Pen(Color.Black), x1, _y, x12, _y);
				y2=y2+dy;
				_y=y2-sw;

				// The row number restarts at 1 on each page, because cnt is local to this call.
				g.DrawString((cnt+1).ToString().PadLeft(3), f, Brushes.Black, x1c-40, y2);
				g.DrawString(dtbl.Rows[pos]["tdate"].ToString().Substring(0,10).PadLeft(6) ,f1, Brushes.Black, x1c, y2);
				// For t0 to t7, "0" prints 良, "1" prints 否, and any other value prints nothing, in
				// columns 1 to 8; t8 is not read, so column 9 stays empty.
				if(dtbl.Rows[pos]["t0"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x2c, y2);
				}else if(dtbl.Rows[pos]["t0"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x2c, y2);
				}
				if(dtbl.Rows[pos]["t1"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x3c, y2);
				}else if(dtbl.Rows[pos]["t1"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x3c, y2);
				}
				if(dtbl.Rows[pos]["t2"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x4c, y2);
				}else if(dtbl.Rows[pos]["t2"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x4c, y2);
				}
				if(dtbl.Rows[pos]["t3"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x5c, y2);
				}else if(dtbl.Rows[pos]["t3"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x5c, y2);
				}
				if(dtbl.Rows[pos]["t4"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x6c, y2);
				}else if(dtbl.Rows[pos]["t4"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x6c, y2);
				}
				if(dtbl.Rows[pos]["t5"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x7c, y2);
				}else if(dtbl.Rows[pos]["t5"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x7c, y2);
				}
				if(dtbl.Rows[pos]["t6"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x8c, y2);
				}else if(dtbl.Rows[pos]["t6"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x8c, y2);
				}
				if(dtbl.Rows[pos]["t7"].ToString()=="0") {
					g.DrawString("良" ,f, Brushes.Black, x9c, y2);
				}else if(dtbl.Rows[pos]["t7"].ToString()=="1") {
					g.DrawString("否" ,f, Brushes.Black, x9c, y2);
				}
				// t9 goes in column 10 as 無 or 有.
				if(dtbl.Rows[pos]["t9"].ToString()=="0") {
					g.DrawString("無" ,f, Brushes.Black, x11c, y2);
				}else if(dtbl.Rows[pos]["t9"].ToString()=="1") {
					g.DrawString("有" ,f, Brushes.Black, x11c, y2);
				}

				pos++;
				cnt++;
				// Last record: frame its cell and close it with the bottom line, then stop with
				// HasMorePages left false.
				if(pos == dtbl.Rows.Count){
					g.DrawLine(new Pen(Color.Black), x1, _y, x1, _y+dy);//firstLine
					g.DrawLine(new Pen(Color.Black), x2, _y, x2, _y+dy);
					g.DrawLine(new Pen(Color.Black), x3, _y, x3, _y+dy);
					g.DrawLine(new Pen(Color.Black), x4, _y, x4, _y+dy);
					g.DrawLine(new Pen(Color.Black), x5, _y, x5, _y+dy);
					g.DrawLine(new Pen(Color.Black), x6, _y, x6, _y+dy);
					g.DrawLine(new Pen(Color.Black), x7, _y, x7, _y+dy);
					g.DrawLine(new Pen(Color.Black), x8, _y, x8, _y+dy);
					g.DrawLine(new Pen(Color.Black), x9, _y, x9, _y+dy);
					g.DrawLine(new Pen(Color.Black), x10, _y, x10, _y+dy);
					g.DrawLine(new Pen(Color.Black), x11, _y, x11, _y+dy);
					g.DrawLine(new Pen(Color.Black), x12, _y, x12, _y+dy);
					g.DrawLine(new Pen(Color.Black), x1, _y, x12, _y);
					g.DrawLine(new Pen(Color.Black), x1, _y+dy, x12, _y+dy);
					break;
				}
				// Page full at line4page records: another page is requested only while pos is
				// below endPos, and the legend and customer header repeat on it.
				if(cnt== line4page){
					g.DrawLine(new Pen(Color.Black), x1, _y+dy, x10, _y+dy);

					y2=y1;
					e.HasMorePages = pos < endPos;

					g.DrawLine(new Pen(Color.Black), x1, _y, x1, _y+dy);//firstLine
					g.DrawLine(new Pen(Color.Black), x2, _y, x2, _y+dy);
					g.DrawLine(new Pen(Color.Black), x3, _y, x3, _y+dy);
					g.DrawLine(new Pen(Color.Black), x4, _y, x4, _y+dy);
					g.DrawLine(new Pen(Color.Black), x5, _y, x5, _y+dy);
					g.DrawLine(new Pen(Color.Black), x6, _y, x6, _y+dy);
					g.DrawLine(new Pen(Color.Black), x7, _y, x7, _y+dy);
					g.DrawLine(new Pen(Color.Black), x8, _y, x8, _y+dy);
					g.DrawLine(new Pen(Color.Black), x9, _y, x9, _y+dy);
					g.DrawLine(new Pen(Color.Black), x10, _y, x10, _y+dy);
					g.DrawLine(new Pen(Color.Black), x11, _y, x11, _y+dy);
					g.DrawLine(new Pen(Color.Black), x12, _y, x12, _y+dy);
					g.DrawLine(new Pen(Color.Black), x1, _y, x12, _y);
					g.DrawLine(new Pen(Color.Black), x1, _y+dy, x12, _y+dy);
					break;
				}
			}
			// g.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
			f1.Dispose();
			f.Dispose();

		}
	}
}
