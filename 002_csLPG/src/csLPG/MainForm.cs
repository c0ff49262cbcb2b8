/*
 * Main menu window: it opens each task dialog and keeps shared display settings. Nearly every
 * dialog handler follows one pattern: DbFunc.open, create the dialog with this form's font,
 * ShowDialog, then DbFunc.close. The dialogs therefore work on the connection opened here. On load
 * the form creates the working folders, uses a named mutex to block a second copy, checks the date
 * format, loads settings through local_remote_chng and restores the font size saved in set\fs1. On
 * closing it saves the size and deletes rows older than the configured years.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace csLPG
{
//##################################################
/// <summary>
/// MainForm の概要の説明です。
/// </summary>
public class MainForm : System.Windows.Forms.Form
{
	//--- program title --------------------------------
	string title;
	/// <summary>
	/// Flipped by each click on label4, which also shows or hides btnMujun.
	/// </summary>
	bool debugmode;
	/// <summary>
	/// Named mutex used to detect another running copy; it is closed in FormClosed.
	/// </summary>
	private System.Threading.Mutex mut;

	//-------------------------------------------------
	string wfsfile = ConfOpt.workdir + "\\set\\fs1";

	/// <summary>
	/// Maps each font size from 9 to 18 to a width value. The constructor fills it, and the size
	/// handler reads it.
	/// </summary>
	public static System.Collections.Generic.Dictionary<int,float> fwdH = new System.Collections.Generic.Dictionary<int, float>();
	/// <summary>
	/// Width for the current font size. It starts at 22.8 and is replaced from fwdH whenever the
	/// size combo changes. It is public static, so code without a MainForm reference can read it.
	/// </summary>
	public static float fwd = 22.8f;
	//-------------------------------------------------
	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Last size chosen in the combo box, stored statically alongside fwd.
	/// </summary>
	static public float formFontSize = 9;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnMkKpaper;
        private System.Windows.Forms.Button btnKensin;
        private System.Windows.Forms.Button btnPlan;
        private System.Windows.Forms.Button btnBill;
        private System.Windows.Forms.Button btnTrns;
        private System.Windows.Forms.Button btnHaiso;
        private System.Windows.Forms.Button btnSet1;
        private System.Windows.Forms.Button btnMChng;
        private System.Windows.Forms.Button btnNyukinEach;
        private System.Windows.Forms.Button btnNyukinSyukin;
        private System.Windows.Forms.Button btnZanList;
        private System.Windows.Forms.Button btnPlanMod;
        private System.Windows.Forms.Button btnToHandyData;
        private System.Windows.Forms.Button btnToHandyDataSyukin;
        private System.Windows.Forms.Button btnFromHandySyukin;
        private System.Windows.Forms.Button btnFromHandy;
        private System.Windows.Forms.Button btnEachComment;
        private System.Windows.Forms.Button btnCommentAll;
        private System.Windows.Forms.Button btnNyukinPlanHenko;
        private System.Windows.Forms.Button btnOtherPlan;
        private System.Windows.Forms.Button btnSyugoMod;
        private System.Windows.Forms.Button btnSyugoReg;
        private System.Windows.Forms.Button btnSyugoRoDateHenko;
        private System.Windows.Forms.Button btnSyugoHaiso;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnPrintCstmList;
        private System.Windows.Forms.Button btnCstmPrint;
        private System.Windows.Forms.Button btnDelMove;
        private System.Windows.Forms.Button btnCstmMod;
        private System.Windows.Forms.Button btnCstmReg;
        private System.Windows.Forms.Button buttonJun;
        private System.Windows.Forms.Button btnPrint4Hcenter;
        private System.Windows.Forms.Button btnNyukinPlanMonth;
        private System.Windows.Forms.Button btnAddr4Cstm;
        private System.Windows.Forms.Button btnBankReg;
        private System.Windows.Forms.Button btnYagoTantoEtc;
        private System.Windows.Forms.Button btnKani;
        private System.Windows.Forms.Button btnGenryoTyosei;
        private System.Windows.Forms.Button btnCstmRate;
        private System.Windows.Forms.Button btnRateMenu;
        private System.Windows.Forms.Button btnBombPrint;
        private System.Windows.Forms.Button btnBombSearch;
        private System.Windows.Forms.Button btnBombHistory;
        private System.Windows.Forms.Button btnBombReg;
        private System.Windows.Forms.Button btnPointHyo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.Button btnNyukinKoza;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem データベース最適化ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バックアップToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バックアップToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 復元ToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ToolStripMenuItem cSVファイルより取込ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 目次ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ライセンスキーのToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnFDKekka;
        private System.Windows.Forms.ToolStripMenuItem fDファイルより取込ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem レスキューモードToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnOilPlan;
        private System.Windows.Forms.Button btnOilHaiso;
        private System.Windows.Forms.Button btnOilCstmMod;
        private System.Windows.Forms.Button btnOilCstmNew;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnHaisoList;
        private System.Windows.Forms.Button btnDelZdata;
        private System.Windows.Forms.ToolStripMenuItem 販売管理ソフト用CSV作成ToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnColSyukei;
	private System.Windows.Forms.Button btnMujun;
        private Label label4;
        private Button btnNyukinFromFile;
        private Button btnOtherPlan2;
        private Button btnModTrnsDate;
        private Button btnOilCstmListCsv;
        private TabPage tabPage5;
        private Button btnAuto2;
        private Button btnAuto1;
        private Button btnRegAutoKen;
        private Button btmCstmGrp;
        private Button btnAtena;
        private Button btnNyukinFromFileCsv;
        private Button btnBill4;
        private Button buttonAtena;
        private Button bbnComent;
        private Button btnCommentoAll;
        private ToolStripMenuItem 高速バックアップToolStripMenuItem;
        private ToolStripMenuItem 復元高速ToolStripMenuItem;
        private ToolStripMenuItem 接続先切替ToolStripMenuItem;

	public MainForm()
	{
		InitializeComponent();
		// Reads printDocument1, so it must run after InitializeComponent has created it.
		InitializeMarginsHard();
		// The keys 9 to 18 match the combo box items one for one, so any selectable size has an
		// entry.
		fwdH.Add( 9,17.1F);
		fwdH.Add(10,18.2F);
		fwdH.Add(11,20.0F);
		fwdH.Add(12,21.8F);
		fwdH.Add(13,23.7F);
		fwdH.Add(14,25.5F);
		fwdH.Add(15,27.3F);
		fwdH.Add(16,29.1F);
		fwdH.Add(17,30.9F);
		fwdH.Add(18,32.8F);
	}
//---------------------------------------------------
public static System.Drawing.Printing.Margins prtMrgns;
/// <summary>
/// Fixed 40-unit margins on all four sides, set in InitializeMarginsHard.
/// </summary>
public static System.Drawing.Printing.Margins mrgns;

/// <summary>
/// Only Left and Top are filled, from the default printer's hard margins.
/// </summary>
public static System.Drawing.Printing.Margins hardMrgns;
private void InitializeMarginsHard()
{
	prtMrgns=new System.Drawing.Printing.Margins();

	hardMrgns=new System.Drawing.Printing.Margins();

	// HardMarginX and HardMarginY are floats and the cast truncates them. For example, 12.7
	// becomes 12.
	hardMrgns.Left=(int)printDocument1.DefaultPageSettings.HardMarginX;
	hardMrgns.Top =(int)printDocument1.DefaultPageSettings.HardMarginY;

	mrgns= new System.Drawing.Printing.Margins(40, 40, 40, 40); 
}
	
	//---------------------------------------------------
	private void MainForm_Load(object sender, System.EventArgs e)
	{
		//config workdir
		string afld=ConfOpt.workdir;	
		// Each folder is created only when missing, so restarting leaves existing contents alone.
		// The parent dataFromHandy is created before its data and tenken subfolders.
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\handyDataTmp";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\dataToHandy";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\dataFromHandy";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\dataFromHandy\\data";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\dataFromHandy\\tenken";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\data";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\csv";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\log";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		afld=ConfOpt.workdir+"\\set";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		//---------------------------------------------------
		//config workdir/tmp { vbs }
		afld=ConfOpt.workdir+"\\tmp";
		if(!Directory.Exists(afld)){Directory.CreateDirectory(afld);}
		//---------------------------------------------------

		if(!ConfOpt.mysqlmode) {
			// In Access mode, the first run copies a file named sample from the current directory
			// into place as the database.
			string mdbfile=ConfOpt.workdir+"\\data\\cslpg.mdb";
			if(!File.Exists(mdbfile)) {
				File.Copy("sample",mdbfile);
			}
			// These three menu items are only for the MySQL connection, so they are hidden in
			// Access mode.
			高速バックアップToolStripMenuItem.Visible=false;
			復元高速ToolStripMenuItem.Visible=false;
			接続先切替ToolStripMenuItem.Visible=false;
		}

		// WaitOne(0) tests the mutex without waiting. A false result means another process holds
		// it, so this copy shows a message and closes.
		mut=new System.Threading.Mutex(false,"myMutex");
		if(!mut.WaitOne(0,false)){
		    MessageBox.Show("すでに起動しています");
		    Close();
		}
		// Formats a fixed date with the current culture and checks whether the first four
		// characters parse as a number. An era-based calendar setting puts the era name first, so
		// the parse fails and the form closes.
		DateTime dt=new DateTime(2015,7,1,12,34,56);
		string yyyy=dt.ToString().Substring(0,4);
		int xx=0;
		if(!int.TryParse(yyyy,out xx)){
			MessageBox.Show("パソコンの設定が和暦になっているため正常に\r\n機能しません。設定を西暦に変更してください。");
			Close();
		}

		// Loads the license state, the table checks and every cached option before the saved font
		// size is applied.
		local_remote_chng();
		//============================
		string ss="12";
		// Only the first line of the file is parsed. An unreadable value becomes 0, and anything
		// outside 9 to 18 falls back to 12.
		if(System.IO.File.Exists(wfsfile)){
			System.IO.StreamReader sr= new System.IO.StreamReader(wfsfile);
			int ii=0;
			int ww=0;
			string ls="";
			while(!sr.EndOfStream){
				ls=sr.ReadLine().Trim();
				if(ii==0){ int.TryParse(ls,out ww); }
				ii=ii+1;
			}
			sr.Close();
			if(ww<9 || ww>18){
				ss="12";
			}else{
				ss=ww.ToString();
			}
		}
		// Setting Text to one of the item strings selects that item, which runs the size handler
		// and applies the font.
		toolStripComboBox1.Text=ss;
		//============================
		if(ConfOpt.jzip){
			btnAddr4Cstm.Visible=false;
		}
		if(ConfOpt.mysqlmode){
			// The database optimize item is hidden when running against MySQL.
			データベース最適化ToolStripMenuItem.Visible=false;
		}
	}
	//-------------------------------------------------
	private void btnMkKpaper_Click(object sender, System.EventArgs e)
	{
		// If the connection cannot be opened, the handler returns without showing anything.
		// Otherwise the dialog runs modally, and the connection is closed only after it returns.
		if(!DbFunc.open()){ return; }
		FormMkKpaper f=new FormMkKpaper();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}

	//-------------------------------------------------
	private void 終了ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		// Application.Exit still raises FormClosing, so the font-size save and the old-row
		// deletion still run.
		System.Windows.Forms.Application.Exit();
	}

	//-------------------------------------------------
	private void btnKensin_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormKensin f;
		// When checked, FormKensin gets "kensinjun"; when unchecked, it gets an empty string.
		if(checkBox1.Checked){
			f=new FormKensin("kensinjun");
		}else{
			f=new FormKensin("");
		}
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnPlan_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormPlan f=new FormPlan();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnBill_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormBill f=new FormBill();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnTrns_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormTrns2 f=new FormTrns2();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnHaisoList_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormHaisoList f=new FormHaisoList();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnHaiso_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormHaiso f=new FormHaiso();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnSet1_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		// cstm_keta is saved before the dialog so confNumCstm runs only if that setting changed.
		// setOptions reloads the options whatever the dialog did.
		int bef=ConfOpt.cstm_keta;
		FormOptions f=new FormOptions();
		f.Font=this.Font;
		f.ShowDialog();
		ConfOpt.setOptions();
		if(bef!=ConfOpt.cstm_keta){ ConfOpt.confNumCstm(); }
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnMChng_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormMchng f=new FormMchng();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnNyukinEach_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormNyukinEach f=new FormNyukinEach();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnNyukinKoza_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormNyukinKoza f=new FormNyukinKoza();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
    }
	//-------------------------------------------------
	private void btnNyukinSyukin_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormNyukinSyukin f=new FormNyukinSyukin();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnZanList_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormZanList f=new FormZanList();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnPlanMod_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormPlanMod f=new FormPlanMod();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnToHandyData_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		// The same dialog type is used for both transfers; "kensin" here and "syukin" for the
		// collection button pick the mode.
		FormToHandyData f=new FormToHandyData("kensin");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnToHandyDataSyukin_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormToHandyData f=new FormToHandyData("syukin");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnFromHandy_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		// FormFromHandy takes "kensin" or "syukin" from these two buttons, and "rescue" from the
		// rescue menu item.
		FormFromHandy f=new FormFromHandy("kensin");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnFromHandySyukin_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormFromHandy f=new FormFromHandy("syukin");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnOtherPlan_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormOther f=new FormOther();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnRateMenu_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormRateMenu f=new FormRateMenu();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnCstmRate_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormRateCstm f=new FormRateCstm();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnCommentAll_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormCommentAll f=new FormCommentAll();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnEachComment_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormCommentEach f=new FormCommentEach();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnSyugoHaiso_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		// "haiso" here and "henko" for the next button open FormSyugoHaiso in its two modes.
		FormSyugoHaiso f=new FormSyugoHaiso("haiso");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnSyugoRoDateHenko_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormSyugoHaiso f=new FormSyugoHaiso("henko");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnSyugoReg_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		// "sinki" opens FormSyugoReg for a new entry; "henko" in the next handler opens it for
		// changes.
		FormSyugoReg f=new FormSyugoReg("sinki");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnSyugoMod_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormSyugoReg f=new FormSyugoReg("henko");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnCstmReg_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		// Without a valid license, registration stops once getCstms reports more than 50. The
		// connection is closed here because the normal close after the dialog is skipped.
		if(!LicenseCheck.ok && LicenseCheck.getCstms()>50){
			MessageBox.Show("体験版では、50人以上の登録はできません。");
			DbFunc.close();
			return;
		}
		// Same dialog as the change button, opened with "sinki" instead of "henko".
		FormCstmReg f=new FormCstmReg("sinki");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnCstmMod_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormCstmReg f=new FormCstmReg("henko");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnDelMove_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormCstmMvRm f=new FormCstmMvRm();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnCstmPrint_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormCstmPrint f=new FormCstmPrint();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnPrintCstmList_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormCstmListPrint f=new FormCstmListPrint();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnBankReg_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormBankMenu f=new FormBankMenu();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}

	//-------------------------------------------------
	private void btnYagoTantoEtc_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormYagoTantoEtc f=new FormYagoTantoEtc();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}

	//-------------------------------------------------
	private void btnNyukinPlanMonth_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormNyukinPlanCstm f=new FormNyukinPlanCstm();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}

	//-------------------------------------------------
	private void btnBombReg_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormBombReg f=new FormBombReg();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnBombHistory_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormBombHistory f=new FormBombHistory();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnBombSearch_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormBombSearch f=new FormBombSearch();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnBombPrint_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormPrintBomb f=new FormPrintBomb();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void toolStripComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		//----------------------------------------------------
		formFontSize=float.Parse(toolStripComboBox1.Text);
		// Sizes below 17 are bold and 17 and 18 are regular. The same font goes to the form, the
		// menu and the combo box. Charset 128 is the Shift-JIS character set.
		if(formFontSize<17){
			this.Font=new Font("ＭＳ ゴシック",formFontSize,
				System.Drawing.FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(128)));
			menuStrip1.Font=new Font("ＭＳ ゴシック",formFontSize,
				System.Drawing.FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(128)));
			toolStripComboBox1.Font=new Font("ＭＳ ゴシック",formFontSize,
				System.Drawing.FontStyle.Bold,GraphicsUnit.Point,((System.Byte)(128)));
		}else{
			this.Font=new Font("ＭＳ ゴシック",formFontSize,
				System.Drawing.FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(128)));
			menuStrip1.Font=new Font("ＭＳ ゴシック",formFontSize,
				System.Drawing.FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(128)));
			toolStripComboBox1.Font=new Font("ＭＳ ゴシック",formFontSize,
				System.Drawing.FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(128)));
		}
		//----------------------------------------------------
		int ii=0;
		// Text is parsed again as an int, and any value outside 9 to 18 uses the 12 entry, so the
		// fwdH lookup always finds a key. For example, choosing 14 sets fwd to 25.5.
		int.TryParse(toolStripComboBox1.Text,out ii);
		if(ii<9 || ii>18){
			ii=12;
		}
		fwd=fwdH[ii];
	}
	//-------------------------------------------------
	private void btnPrint4Hcenter_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormPrintData4HCenter f=new FormPrintData4HCenter();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}

	//-------------------------------------------------
	private void btnAddr4Cstm_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormAddressMenu f=new FormAddressMenu();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnPointHyo_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormPointPrint f=new FormPointPrint();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnKani_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormKani f=new FormKani();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnGenryoTyosei_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormGenryoTyosei f=new FormGenryoTyosei();
		f.Font=this.Font;
		f.ShowDialog();
		// Rates and options are reloaded after the adjustment dialog so the changes apply at once.
		CalcRate.confRate();
		ConfOpt.setOptions();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnNyukinPlanHenko_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormModRyokin f=new FormModRyokin();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//---------------------------------------------------
	private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		//------------------------
		mut.Close();
		//------------------------
	}
	//---------------------------------------------------
	private void printDocument1_PrintPage(
		object sender, System.Drawing.Printing.PrintPageEventArgs e)
	{
		Graphics grf=e.Graphics;
		// Draws a 745 by 393 outer box and a 393 square offset by 39.3 on both axes.
		// OriginAtMargins is true, so both start at the page margin.
		grf.DrawRectangle(Pens.Black, 0, 0,745, 393);
		grf.DrawRectangle(Pens.Black, 39.3F, 39.3F,393, 393);
		// grf.Dispose(); e.Graphics は印刷側のもの (Mono は次のページにも使う)
	}
	//-------------------------------------------------
	private void バージョン情報ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		AboutBox1 f=new AboutBox1();
		f.ShowDialog();
	}
	//----------------------------------------
	private void バックアップToolStripMenuItem1_Click(object sender, System.EventArgs e)
	{
		// The backup dialog runs without a DbFunc connection. The connection is opened only
		// afterwards to run checkTbl2 again.
		FormBackup f=new FormBackup("backup");
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();

		if(!DbFunc.open()){return;}
		MainFormSub.checkTbl2();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void 復元ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){return;}
		FormBackup f=new FormBackup("restore");
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		// The connection is closed first because local_remote_chng opens its own and reloads every
		// cached setting from the restored data.
		DbFunc.close();
		local_remote_chng();
	}
	//-------------------------------------------------
	private void buttonSearch_Click(object sender, System.EventArgs e)
	{
		string key=textBox1.Text.Trim();
		// A blank key returns before any connection is opened.
		if(key==""){ return; }
		if(!DbFunc.open()){ return; }
		listBox1.Items.Clear();
		// Quotes are doubled for SQL. In MySQL mode backslashes are doubled as well, because MySQL
		// treats a backslash in a string literal as an escape. For example, a\b becomes a\\b.
		string esc=key.Replace("'","''");
		if(ConfOpt.mysqlmode){ esc=esc.Replace("\\","\\\\"); }
		// cstmid>0 leaves out customer 0. like '%key%' matches the key anywhere in the name.
		DbFunc.cmd.CommandText=
"select cstmid,name from cstminfo where "+
"cstmid>0 and name like '%"+esc+"%' order by cstmid";
		DbFunc.reader=DbFunc.cmd.ExecuteReader();
		while(DbFunc.reader.Read()){
		// Each list entry is the customer number and name formatted with ConfOpt.numNameFmt.
		listBox1.Items.Add(
			string.Format(ConfOpt.numNameFmt,
			DbFunc.reader[0], DbFunc.reader[1])
		);
		}
		DbFunc.reader.Close();
		DbFunc.close();
	}
	//--------------------------------------
	private void buttonClear_Click(object sender, System.EventArgs e)
	{
		textBox1.Text="";
		listBox1.Items.Clear();
	}
	//-------------------------------------------------
	private void buttonJun_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormJun f=new FormJun();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void cSVファイルより取込ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormImport f=new FormImport();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void 目次ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		// A local help page under workdir is used when present. Otherwise the help page on the
		// help site is opened.
		if( System.IO.File.Exists(ConfOpt.workdir+"\\help"+"\\lpg"+"\\index.html") ){
			Help.ShowHelp( this, ConfOpt.workdir+"\\help"+"\\lpg"+"\\index.html");
			return;
		}
		Help.ShowHelp( this, "http://www.help-site.example/help/lpg/index.html");
	}
	//-------------------------------------------------
	private void ライセンスキーのToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		// A licensed copy only gets a message; the key entry dialog opens only for trial copies.
		if(LicenseCheck.ok){
			MessageBox.Show("\n\n正式版です。\nライセンスキーの入力は不要です。\n\n");
			return;
		}
		FormLisence f=new FormLisence();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
	}
	//-------------------------------------------------
	private void データベース最適化ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		MainFormSub.compressDb();
	}
	//-------------------------------------------------
	private void fDファイルより取込ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		// With "import" FormKekka reads from a file; the 振替結果 button opens it with no argument.
		FormKekka f=new FormKekka("import");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}

	//-------------------------------------------------
	private void btnFDKekka_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormKekka f=new FormKekka();
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void レスキューモードToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormFromHandy f=new FormFromHandy("rescue");
		f.Font=this.Font;
		f.ShowDialog();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnOilCstmNew_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormOilCstmReg f=new FormOilCstmReg("sinki");
		f.Font=this.Font;
		f.ShowDialog();
		// Oil customer numbering is recounted after either oil customer dialog closes.
		ConfOpt.confNumCstm4oil();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnOilCstmMod_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormOilCstmReg f=new FormOilCstmReg("henko");
		f.Font=this.Font;
		f.ShowDialog();
		ConfOpt.confNumCstm4oil();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnOilHaiso_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormOilHaiso f=new FormOilHaiso();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnOilPlan_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormOilPlan f=new FormOilPlan();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnDelZdata_Click(object sender, System.EventArgs e)
	{
		// This dialog opens without DbFunc.open, unlike the other dialog buttons.
		FormSelWi_Bt f=new FormSelWi_Bt();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
	}
	//-------------------------------------------------
	private void 販売管理ソフト用CSV作成ToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		Form4yayoi f=new Form4yayoi();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnColSyukei_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormColSyukei f=new FormColSyukei();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}
	//-------------------------------------------------
	private void btnMujun_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){ return; }
		FormMujun f=new FormMujun();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}

	private void label4_Click(object sender, System.EventArgs e)
	{
		// Each click flips debugmode and sets btnMujun to match. debugmode starts false, so the
		// first click keeps the button hidden and the second shows it.
		if(debugmode){
			btnMujun.Visible=true;
			debugmode=false;
		}else{
			btnMujun.Visible=false;
			debugmode=true;
		}

	}

	private void btnNyukinFromFile_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){return;}
		FormNyukinFromFile f=new FormNyukinFromFile();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}

	private void btnOtherPlan2_Click(object sender, System.EventArgs e)
	{
		if(!DbFunc.open()){return;}
		FormOtherPlanDisp f=new FormOtherPlanDisp();
		f.Font=this.Font;
		f.ShowDialog();
		f.Dispose();
		DbFunc.close();
	}

    private void btnModTrnsDate_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	FormModTrnsDate f=new FormModTrnsDate();
	f.Font=this.Font;
	f.ShowDialog();
	f.Dispose();
	DbFunc.close();
    }

    private void btnOilCstmListCsv_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	FormOilCstmListPrint f= new FormOilCstmListPrint();
	f.Font=this.Font;
	f.ShowDialog();
	f.Dispose();
	DbFunc.close();
    }

    private void btnAuto1_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	// 0 is passed by the billing import button and 1 by the delivery-forecast import button.
	FormAutoFromFile f= new FormAutoFromFile(0);
	f.Font=this.Font;
	f.ShowDialog();
	f.Dispose();
	DbFunc.close();
    }

    private void btnAuto2_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	FormAutoFromFile f= new FormAutoFromFile(1);
	f.Font=this.Font;
	f.ShowDialog();
	f.Dispose();
	DbFunc.close();
    }

    private void btnRegAutoKen_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	Form4AutoKen f= new Form4AutoKen();
	f.Font=this.Font;
	f.ShowDialog();
	f.Dispose();
	DbFunc.close();
    }

    private void btnAtena_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	FormAtena f=new FormAtena();
	f.Font=this.Font;
	f.ShowDialog();
	DbFunc.close();
    }

    private void btmCstmGrp_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	FormGroupReg f=new FormGroupReg();
	f.Font=this.Font;
	f.ShowDialog();
	DbFunc.close();
    }

    private void btnNyukinFromFileCsv_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	FormNyukinFromFileCsv f=new FormNyukinFromFileCsv();
	f.Font=this.Font;
	f.ShowDialog();
	DbFunc.close();
    }

    private void btnBill4_Click(object sender, EventArgs e)
    {
	if(!DbFunc.open()){return;}
	FormBill4Auto f=new FormBill4Auto();
	f.Font=this.Font;
	f.ShowDialog();
	f.Dispose();
	DbFunc.close();
    }
    /// <summary>
    /// Opens the same dialog as btnAtena on the customer tab, with the same open and close steps.
    /// </summary>
    private void buttonAtena_Click(object sender, EventArgs e){
	if(!DbFunc.open()){return;}
	FormAtena f=new FormAtena();
	f.Font=this.Font;
	f.ShowDialog();
	DbFunc.close();
    }
    /// <summary>
    /// Opens the same dialog as btnCommentAll; bbnComent below likewise matches btnEachComment.
    /// </summary>
    private void btnCommentoAll_Click(object sender, EventArgs e){
	if(!DbFunc.open()){return;}
	FormCommentAll f=new FormCommentAll();
	f.Font=this.Font;
	f.ShowDialog();
	DbFunc.close();
    }
    private void bbnComent_Click(object sender, EventArgs e){
	if(!DbFunc.open()){return;}
	FormCommentEach f=new FormCommentEach();
	f.Font=this.Font;
	f.ShowDialog();
	DbFunc.close();
    }

    /// <summary>
    /// These two items are visible only in MySQL mode, because the load hides them otherwise.
    /// </summary>
    private void 高速バックアップToolStripMenuItem_Click(object sender, EventArgs e)
    {
	backupVps();
    }

    private void 復元高速ToolStripMenuItem_Click(object sender, EventArgs e)
    {
	restoreVps();
    }

    private void 接続先切替ToolStripMenuItem_Click(object sender, EventArgs e)
    {
	FormSelPC f=new FormSelPC();
	f.Font=this.Font;
	f.ShowDialog();
	f.Dispose();
	// Reloads everything, so the new connection target takes effect at once.
	local_remote_chng();
    }
    private void local_remote_chng(){
	// In MySQL mode the host is chosen first, so the open below connects to it.
	if(ConfOpt.mysqlmode){ CnStr.selectPC(); }
	// If opening fails, the method returns early: the caches are not reloaded and the window title
	// stays as it was.
	if(!DbFunc.open()){ return; }
	LicenseCheck.checkOk();
	MainFormSub.checkTbl();
	MainFormSub.checkTbl2();
	ConfOpt.setDefaultOptions();
	ConfOpt.setOptions();
	ConfOpt.confNumCstm();
	ConfOpt.confNumCstm4oil();
	ConfOpt.confBanks();
	ConfOpt.confYoki();
	ConfOpt.confYagoOthItem();
	ConfOpt.confAreaTantoHCenter();
	CalcRate.confRate();
	CalcRate.confKani();
	// Turns null chng values into empty strings and -1 in addr1 and addr2 into 0, so later code
	// sees one value for "none".
	DbFunc.cmd.CommandText=
		"update data set chng='' where chng is null";
	DbFunc.cmd.ExecuteNonQuery();
	DbFunc.cmd.CommandText=
		"update cstminfo set addr1=0 where addr1=-1";
	DbFunc.cmd.ExecuteNonQuery();
	DbFunc.cmd.CommandText=
		"update cstminfo set addr2=0 where addr2=-1";
	DbFunc.cmd.ExecuteNonQuery();
	//------------------------------
	title="csLPG 検針 配送管理システム ";
	// The title shows trial or licensed status. In MySQL mode it also shows the host, with
	// "localhost" added before 127.0.0.1.
	if(!LicenseCheck.ok){ title+="体験版 ";}else{ title+="正式版 "; }
	if(ConfOpt.mysqlmode){
		title+="（"+"MySQL"+"版）";
		title+="接続先 : ";
		if(CnStr.mIPaddr=="127.0.0.1"){ title+="localhost "; }
		title+=CnStr.mIPaddr;
	}
        this.Text=title;
	// The connection opened above is closed here, so every later handler opens its own.
	DbFunc.close();
	//------------------------------
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
	//----------
	int size=12;
	// TryParse sets size to 0 when the text is not a number, and the next load turns 0 into 12.
	int.TryParse(toolStripComboBox1.Text,out size);
	System.IO.StreamWriter sw = new System.IO.StreamWriter(wfsfile);
	sw.WriteLine(size.ToString());
	sw.Close();
	//----------
	if(!DbFunc.open()){ return; }
	// Cutoffs count 365 days per year back from today; holdDataYear 3 gives 1095 days. hdate
	// applies to data, tenken and haiso, and hhdate to bomb_his and data4oil.
	string hdate=MySub.date_calc(
		System.DateTime.Today.ToShortDateString() ,
		-365*csLPG.ConfOpt.holdDataYear );
	string hhdate=MySub.date_calc(
		System.DateTime.Today.ToShortDateString() ,
		-365*csLPG.ConfOpt.holdHisYear );
	// Only rows with lastflag=0 are removed from data, tenken and data4oil, so each customer's
	// latest row stays however old it is. haiso and bomb_his are cut by date alone.
	DbFunc.cmd.CommandText=
		"delete from data where 検針日<"+DbFunc.dbdate(hdate)+" and lastflag=0";
	DbFunc.cmd.ExecuteNonQuery();
	DbFunc.cmd.CommandText=
		"delete from tenken where tdate<"+DbFunc.dbdate(hdate)+" and lastflag=0";
	DbFunc.cmd.ExecuteNonQuery();
	DbFunc.cmd.CommandText=
		"delete from haiso where hdate<"+DbFunc.dbdate(hdate);
	DbFunc.cmd.ExecuteNonQuery();
	DbFunc.cmd.CommandText=
		"delete from bomb_his where hdate<"+DbFunc.dbdate(hhdate);
	DbFunc.cmd.ExecuteNonQuery();
	DbFunc.cmd.CommandText=
		"delete from data4oil where hdate<"+DbFunc.dbdate(hhdate)+" and lastflag=0";
	DbFunc.cmd.ExecuteNonQuery();
	DbFunc.close();
    }
//-------------------------------------------------
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		if(components != null)
		{
			components.Dispose();
		}
	}
	base.Dispose( disposing );
}

/// <summary>
/// Builds five tabs of buttons and the menu, including the size combo box with items 9 to 18. It
/// also sets up printDocument1 with OriginAtMargins, and wires every button and menu Click to the
/// handlers above.
/// </summary>
private void InitializeComponent()
{
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
    this.tabControl1 = new System.Windows.Forms.TabControl();
    this.tabPage1 = new System.Windows.Forms.TabPage();
    this.label4 = new System.Windows.Forms.Label();
    this.pictureBox1 = new System.Windows.Forms.PictureBox();
    this.groupBox4 = new System.Windows.Forms.GroupBox();
    this.btnMujun = new System.Windows.Forms.Button();
    this.btnSyugoMod = new System.Windows.Forms.Button();
    this.btnSyugoReg = new System.Windows.Forms.Button();
    this.btnSyugoRoDateHenko = new System.Windows.Forms.Button();
    this.btnSyugoHaiso = new System.Windows.Forms.Button();
    this.groupBox3 = new System.Windows.Forms.GroupBox();
    this.btnOtherPlan2 = new System.Windows.Forms.Button();
    this.btnDelZdata = new System.Windows.Forms.Button();
    this.btnEachComment = new System.Windows.Forms.Button();
    this.btnCommentAll = new System.Windows.Forms.Button();
    this.btnFromHandySyukin = new System.Windows.Forms.Button();
    this.btnOtherPlan = new System.Windows.Forms.Button();
    this.btnFromHandy = new System.Windows.Forms.Button();
    this.btnToHandyDataSyukin = new System.Windows.Forms.Button();
    this.btnToHandyData = new System.Windows.Forms.Button();
    this.groupBox2 = new System.Windows.Forms.GroupBox();
    this.btnModTrnsDate = new System.Windows.Forms.Button();
    this.btnNyukinKoza = new System.Windows.Forms.Button();
    this.btnNyukinFromFileCsv = new System.Windows.Forms.Button();
    this.btnNyukinFromFile = new System.Windows.Forms.Button();
    this.btnColSyukei = new System.Windows.Forms.Button();
    this.btnNyukinPlanHenko = new System.Windows.Forms.Button();
    this.btnZanList = new System.Windows.Forms.Button();
    this.btnNyukinSyukin = new System.Windows.Forms.Button();
    this.btnNyukinEach = new System.Windows.Forms.Button();
    this.groupBox1 = new System.Windows.Forms.GroupBox();
    this.btnHaisoList = new System.Windows.Forms.Button();
    this.btnFDKekka = new System.Windows.Forms.Button();
    this.checkBox1 = new System.Windows.Forms.CheckBox();
    this.btnPlanMod = new System.Windows.Forms.Button();
    this.btnMChng = new System.Windows.Forms.Button();
    this.btnHaiso = new System.Windows.Forms.Button();
    this.btnTrns = new System.Windows.Forms.Button();
    this.btnBill = new System.Windows.Forms.Button();
    this.btnPlan = new System.Windows.Forms.Button();
    this.btnMkKpaper = new System.Windows.Forms.Button();
    this.btnKensin = new System.Windows.Forms.Button();
    this.tabPage2 = new System.Windows.Forms.TabPage();
    this.groupBox9 = new System.Windows.Forms.GroupBox();
    this.btnPointHyo = new System.Windows.Forms.Button();
    this.groupBox8 = new System.Windows.Forms.GroupBox();
    this.btnKani = new System.Windows.Forms.Button();
    this.btnGenryoTyosei = new System.Windows.Forms.Button();
    this.btnCstmRate = new System.Windows.Forms.Button();
    this.btnRateMenu = new System.Windows.Forms.Button();
    this.btnAddr4Cstm = new System.Windows.Forms.Button();
    this.groupBox7 = new System.Windows.Forms.GroupBox();
    this.btnBombPrint = new System.Windows.Forms.Button();
    this.btnBombSearch = new System.Windows.Forms.Button();
    this.btnBombHistory = new System.Windows.Forms.Button();
    this.btnBombReg = new System.Windows.Forms.Button();
    this.groupBox6 = new System.Windows.Forms.GroupBox();
    this.btnNyukinPlanMonth = new System.Windows.Forms.Button();
    this.btnBankReg = new System.Windows.Forms.Button();
    this.btnYagoTantoEtc = new System.Windows.Forms.Button();
    this.btnSet1 = new System.Windows.Forms.Button();
    this.groupBox5 = new System.Windows.Forms.GroupBox();
    this.btmCstmGrp = new System.Windows.Forms.Button();
    this.btnAtena = new System.Windows.Forms.Button();
    this.buttonJun = new System.Windows.Forms.Button();
    this.btnPrint4Hcenter = new System.Windows.Forms.Button();
    this.btnPrintCstmList = new System.Windows.Forms.Button();
    this.btnCstmPrint = new System.Windows.Forms.Button();
    this.btnDelMove = new System.Windows.Forms.Button();
    this.btnCstmMod = new System.Windows.Forms.Button();
    this.btnCstmReg = new System.Windows.Forms.Button();
    this.tabPage3 = new System.Windows.Forms.TabPage();
    this.buttonClear = new System.Windows.Forms.Button();
    this.buttonSearch = new System.Windows.Forms.Button();
    this.textBox1 = new System.Windows.Forms.TextBox();
    this.listBox1 = new System.Windows.Forms.ListBox();
    this.label2 = new System.Windows.Forms.Label();
    this.label1 = new System.Windows.Forms.Label();
    this.tabPage4 = new System.Windows.Forms.TabPage();
    this.btnOilCstmListCsv = new System.Windows.Forms.Button();
    this.label3 = new System.Windows.Forms.Label();
    this.btnOilPlan = new System.Windows.Forms.Button();
    this.btnOilHaiso = new System.Windows.Forms.Button();
    this.btnOilCstmMod = new System.Windows.Forms.Button();
    this.btnOilCstmNew = new System.Windows.Forms.Button();
    this.tabPage5 = new System.Windows.Forms.TabPage();
    this.bbnComent = new System.Windows.Forms.Button();
    this.btnCommentoAll = new System.Windows.Forms.Button();
    this.buttonAtena = new System.Windows.Forms.Button();
    this.btnBill4 = new System.Windows.Forms.Button();
    this.btnRegAutoKen = new System.Windows.Forms.Button();
    this.btnAuto2 = new System.Windows.Forms.Button();
    this.btnAuto1 = new System.Windows.Forms.Button();
    this.menuStrip1 = new System.Windows.Forms.MenuStrip();
    this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
    this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.データベース最適化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.バックアップToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.バックアップToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
    this.復元ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.高速バックアップToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.復元高速ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.cSVファイルより取込ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.fDファイルより取込ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.レスキューモードToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.販売管理ソフト用CSV作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.目次ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.バージョン情報ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
    this.ライセンスキーのToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.接続先切替ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.printDocument1 = new System.Drawing.Printing.PrintDocument();
    this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
    this.tabControl1.SuspendLayout();
    this.tabPage1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
    this.groupBox4.SuspendLayout();
    this.groupBox3.SuspendLayout();
    this.groupBox2.SuspendLayout();
    this.groupBox1.SuspendLayout();
    this.tabPage2.SuspendLayout();
    this.groupBox9.SuspendLayout();
    this.groupBox8.SuspendLayout();
    this.groupBox7.SuspendLayout();
    this.groupBox6.SuspendLayout();
    this.groupBox5.SuspendLayout();
    this.tabPage3.SuspendLayout();
    this.tabPage4.SuspendLayout();
    this.tabPage5.SuspendLayout();
    this.menuStrip1.SuspendLayout();
    this.SuspendLayout();
    // 
    // tabControl1
    // 
    this.tabControl1.Controls.Add(this.tabPage1);
    this.tabControl1.Controls.Add(this.tabPage2);
    this.tabControl1.Controls.Add(this.tabPage3);
    this.tabControl1.Controls.Add(this.tabPage4);
    this.tabControl1.Controls.Add(this.tabPage5);
    this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControl1.Location = new System.Drawing.Point(0, 30);
    this.tabControl1.Name = "tabControl1";
    this.tabControl1.SelectedIndex = 0;
    this.tabControl1.Size = new System.Drawing.Size(824, 671);
    this.tabControl1.TabIndex = 1;
    // 
    // tabPage1
    // 
    this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
    this.tabPage1.Controls.Add(this.label4);
    this.tabPage1.Controls.Add(this.pictureBox1);
    this.tabPage1.Controls.Add(this.groupBox4);
    this.tabPage1.Controls.Add(this.groupBox3);
    this.tabPage1.Controls.Add(this.groupBox2);
    this.tabPage1.Controls.Add(this.groupBox1);
    this.tabPage1.Location = new System.Drawing.Point(4, 26);
    this.tabPage1.Name = "tabPage1";
    this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage1.Size = new System.Drawing.Size(816, 641);
    this.tabPage1.TabIndex = 0;
    this.tabPage1.Text = "通常業務";
    // 
    // label4
    // 
    this.label4.AutoSize = true;
    this.label4.Location = new System.Drawing.Point(8, 615);
    this.label4.Name = "label4";
    this.label4.Size = new System.Drawing.Size(17, 16);
    this.label4.TabIndex = 5;
    this.label4.Text = ".";
    this.label4.Click += new System.EventHandler(this.label4_Click);
    // 
    // pictureBox1
    // 
    this.pictureBox1.Location = new System.Drawing.Point(752, 552);
    this.pictureBox1.Name = "pictureBox1";
    this.pictureBox1.Size = new System.Drawing.Size(39, 30);
    this.pictureBox1.TabIndex = 4;
    this.pictureBox1.TabStop = false;
    // 
    // groupBox4
    // 
    this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox4.Controls.Add(this.btnMujun);
    this.groupBox4.Controls.Add(this.btnSyugoMod);
    this.groupBox4.Controls.Add(this.btnSyugoReg);
    this.groupBox4.Controls.Add(this.btnSyugoRoDateHenko);
    this.groupBox4.Controls.Add(this.btnSyugoHaiso);
    this.groupBox4.Location = new System.Drawing.Point(408, 396);
    this.groupBox4.Name = "groupBox4";
    this.groupBox4.Size = new System.Drawing.Size(330, 210);
    this.groupBox4.TabIndex = 3;
    this.groupBox4.TabStop = false;
    this.groupBox4.Text = "集合住宅";
    // 
    // btnMujun
    // 
    this.btnMujun.Location = new System.Drawing.Point(32, 171);
    this.btnMujun.Name = "btnMujun";
    this.btnMujun.Size = new System.Drawing.Size(273, 27);
    this.btnMujun.TabIndex = 16;
    this.btnMujun.Text = "データの矛盾の検索";
    this.btnMujun.UseVisualStyleBackColor = true;
    this.btnMujun.Visible = false;
    this.btnMujun.Click += new System.EventHandler(this.btnMujun_Click);
    // 
    // btnSyugoMod
    // 
    this.btnSyugoMod.Location = new System.Drawing.Point(32, 128);
    this.btnSyugoMod.Name = "btnSyugoMod";
    this.btnSyugoMod.Size = new System.Drawing.Size(273, 27);
    this.btnSyugoMod.TabIndex = 15;
    this.btnSyugoMod.Text = "集合住宅の登録内容の変更";
    this.btnSyugoMod.UseVisualStyleBackColor = true;
    this.btnSyugoMod.Click += new System.EventHandler(this.btnSyugoMod_Click);
    // 
    // btnSyugoReg
    // 
    this.btnSyugoReg.Location = new System.Drawing.Point(32, 93);
    this.btnSyugoReg.Name = "btnSyugoReg";
    this.btnSyugoReg.Size = new System.Drawing.Size(273, 27);
    this.btnSyugoReg.TabIndex = 14;
    this.btnSyugoReg.Text = "集合住宅の新規登録";
    this.btnSyugoReg.UseVisualStyleBackColor = true;
    this.btnSyugoReg.Click += new System.EventHandler(this.btnSyugoReg_Click);
    // 
    // btnSyugoRoDateHenko
    // 
    this.btnSyugoRoDateHenko.Location = new System.Drawing.Point(32, 58);
    this.btnSyugoRoDateHenko.Name = "btnSyugoRoDateHenko";
    this.btnSyugoRoDateHenko.Size = new System.Drawing.Size(273, 27);
    this.btnSyugoRoDateHenko.TabIndex = 13;
    this.btnSyugoRoDateHenko.Text = "集合住宅の切れ予想日の修正";
    this.btnSyugoRoDateHenko.UseVisualStyleBackColor = true;
    this.btnSyugoRoDateHenko.Click += new System.EventHandler(this.btnSyugoRoDateHenko_Click);
    // 
    // btnSyugoHaiso
    // 
    this.btnSyugoHaiso.Location = new System.Drawing.Point(32, 23);
    this.btnSyugoHaiso.Name = "btnSyugoHaiso";
    this.btnSyugoHaiso.Size = new System.Drawing.Size(273, 27);
    this.btnSyugoHaiso.TabIndex = 12;
    this.btnSyugoHaiso.Text = "集合住宅の配送後の整理";
    this.btnSyugoHaiso.UseVisualStyleBackColor = true;
    this.btnSyugoHaiso.Click += new System.EventHandler(this.btnSyugoHaiso_Click);
    // 
    // groupBox3
    // 
    this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox3.Controls.Add(this.btnOtherPlan2);
    this.groupBox3.Controls.Add(this.btnDelZdata);
    this.groupBox3.Controls.Add(this.btnEachComment);
    this.groupBox3.Controls.Add(this.btnCommentAll);
    this.groupBox3.Controls.Add(this.btnFromHandySyukin);
    this.groupBox3.Controls.Add(this.btnOtherPlan);
    this.groupBox3.Controls.Add(this.btnFromHandy);
    this.groupBox3.Controls.Add(this.btnToHandyDataSyukin);
    this.groupBox3.Controls.Add(this.btnToHandyData);
    this.groupBox3.Location = new System.Drawing.Point(408, 13);
    this.groupBox3.Name = "groupBox3";
    this.groupBox3.Size = new System.Drawing.Size(330, 367);
    this.groupBox3.TabIndex = 2;
    this.groupBox3.TabStop = false;
    this.groupBox3.Text = "ハンディ";
    // 
    // btnOtherPlan2
    // 
    this.btnOtherPlan2.Location = new System.Drawing.Point(211, 319);
    this.btnOtherPlan2.Name = "btnOtherPlan2";
    this.btnOtherPlan2.Size = new System.Drawing.Size(95, 27);
    this.btnOtherPlan2.TabIndex = 14;
    this.btnOtherPlan2.Text = "一覧表示";
    this.btnOtherPlan2.UseVisualStyleBackColor = true;
    this.btnOtherPlan2.Click += new System.EventHandler(this.btnOtherPlan2_Click);
    // 
    // btnDelZdata
    // 
    this.btnDelZdata.Location = new System.Drawing.Point(32, 90);
    this.btnDelZdata.Name = "btnDelZdata";
    this.btnDelZdata.Size = new System.Drawing.Size(273, 27);
    this.btnDelZdata.TabIndex = 14;
    this.btnDelZdata.Text = "Handy のデータ削除 (LAN/BT)";
    this.btnDelZdata.UseVisualStyleBackColor = true;
    this.btnDelZdata.Click += new System.EventHandler(this.btnDelZdata_Click);
    // 
    // btnEachComment
    // 
    this.btnEachComment.Location = new System.Drawing.Point(33, 179);
    this.btnEachComment.Name = "btnEachComment";
    this.btnEachComment.Size = new System.Drawing.Size(273, 27);
    this.btnEachComment.TabIndex = 13;
    this.btnEachComment.Text = "個別のコメント作成";
    this.btnEachComment.UseVisualStyleBackColor = true;
    this.btnEachComment.Click += new System.EventHandler(this.btnEachComment_Click);
    // 
    // btnCommentAll
    // 
    this.btnCommentAll.Location = new System.Drawing.Point(32, 146);
    this.btnCommentAll.Name = "btnCommentAll";
    this.btnCommentAll.Size = new System.Drawing.Size(273, 27);
    this.btnCommentAll.TabIndex = 12;
    this.btnCommentAll.Text = "共通のコメント作成";
    this.btnCommentAll.UseVisualStyleBackColor = true;
    this.btnCommentAll.Click += new System.EventHandler(this.btnCommentAll_Click);
    // 
    // btnFromHandySyukin
    // 
    this.btnFromHandySyukin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
    this.btnFromHandySyukin.Location = new System.Drawing.Point(32, 266);
    this.btnFromHandySyukin.Name = "btnFromHandySyukin";
    this.btnFromHandySyukin.Size = new System.Drawing.Size(273, 27);
    this.btnFromHandySyukin.TabIndex = 11;
    this.btnFromHandySyukin.Text = "集金結果の一括取込";
    this.btnFromHandySyukin.UseVisualStyleBackColor = false;
    this.btnFromHandySyukin.Click += new System.EventHandler(this.btnFromHandySyukin_Click);
    // 
    // btnOtherPlan
    // 
    this.btnOtherPlan.Location = new System.Drawing.Point(33, 319);
    this.btnOtherPlan.Name = "btnOtherPlan";
    this.btnOtherPlan.Size = new System.Drawing.Size(176, 27);
    this.btnOtherPlan.TabIndex = 10;
    this.btnOtherPlan.Text = "その他の予定表";
    this.btnOtherPlan.UseVisualStyleBackColor = true;
    this.btnOtherPlan.Click += new System.EventHandler(this.btnOtherPlan_Click);
    // 
    // btnFromHandy
    // 
    this.btnFromHandy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
    this.btnFromHandy.Location = new System.Drawing.Point(32, 55);
    this.btnFromHandy.Name = "btnFromHandy";
    this.btnFromHandy.Size = new System.Drawing.Size(273, 27);
    this.btnFromHandy.TabIndex = 10;
    this.btnFromHandy.Text = "検針結果の一括取込";
    this.btnFromHandy.UseVisualStyleBackColor = false;
    this.btnFromHandy.Click += new System.EventHandler(this.btnFromHandy_Click);
    // 
    // btnToHandyDataSyukin
    // 
    this.btnToHandyDataSyukin.Location = new System.Drawing.Point(32, 233);
    this.btnToHandyDataSyukin.Name = "btnToHandyDataSyukin";
    this.btnToHandyDataSyukin.Size = new System.Drawing.Size(273, 27);
    this.btnToHandyDataSyukin.TabIndex = 9;
    this.btnToHandyDataSyukin.Text = "集金用データをハンディに転送";
    this.btnToHandyDataSyukin.UseVisualStyleBackColor = true;
    this.btnToHandyDataSyukin.Click += new System.EventHandler(this.btnToHandyDataSyukin_Click);
    // 
    // btnToHandyData
    // 
    this.btnToHandyData.Location = new System.Drawing.Point(32, 20);
    this.btnToHandyData.Name = "btnToHandyData";
    this.btnToHandyData.Size = new System.Drawing.Size(273, 27);
    this.btnToHandyData.TabIndex = 8;
    this.btnToHandyData.Text = "検針用データをハンディに転送";
    this.btnToHandyData.UseVisualStyleBackColor = true;
    this.btnToHandyData.Click += new System.EventHandler(this.btnToHandyData_Click);
    // 
    // groupBox2
    // 
    this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox2.Controls.Add(this.btnModTrnsDate);
    this.groupBox2.Controls.Add(this.btnNyukinKoza);
    this.groupBox2.Controls.Add(this.btnNyukinFromFileCsv);
    this.groupBox2.Controls.Add(this.btnNyukinFromFile);
    this.groupBox2.Controls.Add(this.btnColSyukei);
    this.groupBox2.Controls.Add(this.btnNyukinPlanHenko);
    this.groupBox2.Controls.Add(this.btnZanList);
    this.groupBox2.Controls.Add(this.btnNyukinSyukin);
    this.groupBox2.Controls.Add(this.btnNyukinEach);
    this.groupBox2.Location = new System.Drawing.Point(36, 361);
    this.groupBox2.Name = "groupBox2";
    this.groupBox2.Size = new System.Drawing.Size(330, 269);
    this.groupBox2.TabIndex = 1;
    this.groupBox2.TabStop = false;
    this.groupBox2.Text = "入金処理";
    // 
    // btnModTrnsDate
    // 
    this.btnModTrnsDate.Location = new System.Drawing.Point(186, 124);
    this.btnModTrnsDate.Name = "btnModTrnsDate";
    this.btnModTrnsDate.Size = new System.Drawing.Size(119, 27);
    this.btnModTrnsDate.TabIndex = 17;
    this.btnModTrnsDate.Text = "振替日訂正";
    this.btnModTrnsDate.UseVisualStyleBackColor = true;
    this.btnModTrnsDate.Click += new System.EventHandler(this.btnModTrnsDate_Click);
    // 
    // btnNyukinKoza
    // 
    this.btnNyukinKoza.Location = new System.Drawing.Point(33, 124);
    this.btnNyukinKoza.Name = "btnNyukinKoza";
    this.btnNyukinKoza.Size = new System.Drawing.Size(154, 27);
    this.btnNyukinKoza.TabIndex = 14;
    this.btnNyukinKoza.Text = "一括入金（振替）";
    this.btnNyukinKoza.UseVisualStyleBackColor = true;
    this.btnNyukinKoza.Click += new System.EventHandler(this.btnNyukinKoza_Click);
    // 
    // btnNyukinFromFileCsv
    // 
    this.btnNyukinFromFileCsv.Location = new System.Drawing.Point(33, 89);
    this.btnNyukinFromFileCsv.Name = "btnNyukinFromFileCsv";
    this.btnNyukinFromFileCsv.Size = new System.Drawing.Size(273, 27);
    this.btnNyukinFromFileCsv.TabIndex = 18;
    this.btnNyukinFromFileCsv.Text = "CSVファイルから一括入金処理";
    this.btnNyukinFromFileCsv.UseVisualStyleBackColor = true;
    this.btnNyukinFromFileCsv.Click += new System.EventHandler(this.btnNyukinFromFileCsv_Click);
    // 
    // btnNyukinFromFile
    // 
    this.btnNyukinFromFile.Location = new System.Drawing.Point(33, 54);
    this.btnNyukinFromFile.Name = "btnNyukinFromFile";
    this.btnNyukinFromFile.Size = new System.Drawing.Size(273, 27);
    this.btnNyukinFromFile.TabIndex = 16;
    this.btnNyukinFromFile.Text = "結果ファイルから一括入金処理";
    this.btnNyukinFromFile.UseVisualStyleBackColor = true;
    this.btnNyukinFromFile.Click += new System.EventHandler(this.btnNyukinFromFile_Click);
    // 
    // btnColSyukei
    // 
    this.btnColSyukei.Location = new System.Drawing.Point(187, 230);
    this.btnColSyukei.Name = "btnColSyukei";
    this.btnColSyukei.Size = new System.Drawing.Size(119, 27);
    this.btnColSyukei.TabIndex = 15;
    this.btnColSyukei.Text = "集金の集計";
    this.btnColSyukei.UseVisualStyleBackColor = true;
    this.btnColSyukei.Click += new System.EventHandler(this.btnColSyukei_Click);
    // 
    // btnNyukinPlanHenko
    // 
    this.btnNyukinPlanHenko.Location = new System.Drawing.Point(33, 194);
    this.btnNyukinPlanHenko.Name = "btnNyukinPlanHenko";
    this.btnNyukinPlanHenko.Size = new System.Drawing.Size(273, 27);
    this.btnNyukinPlanHenko.TabIndex = 13;
    this.btnNyukinPlanHenko.Text = "入金予定額、その他の変更";
    this.btnNyukinPlanHenko.UseVisualStyleBackColor = true;
    this.btnNyukinPlanHenko.Click += new System.EventHandler(this.btnNyukinPlanHenko_Click);
    // 
    // btnZanList
    // 
    this.btnZanList.Location = new System.Drawing.Point(33, 229);
    this.btnZanList.Name = "btnZanList";
    this.btnZanList.Size = new System.Drawing.Size(154, 28);
    this.btnZanList.TabIndex = 12;
    this.btnZanList.Text = "残高リスト一覧";
    this.btnZanList.UseVisualStyleBackColor = true;
    this.btnZanList.Click += new System.EventHandler(this.btnZanList_Click);
    // 
    // btnNyukinSyukin
    // 
    this.btnNyukinSyukin.Location = new System.Drawing.Point(33, 159);
    this.btnNyukinSyukin.Name = "btnNyukinSyukin";
    this.btnNyukinSyukin.Size = new System.Drawing.Size(273, 27);
    this.btnNyukinSyukin.TabIndex = 11;
    this.btnNyukinSyukin.Text = "一括入金（集金）";
    this.btnNyukinSyukin.UseVisualStyleBackColor = true;
    this.btnNyukinSyukin.Click += new System.EventHandler(this.btnNyukinSyukin_Click);
    // 
    // btnNyukinEach
    // 
    this.btnNyukinEach.Location = new System.Drawing.Point(33, 19);
    this.btnNyukinEach.Name = "btnNyukinEach";
    this.btnNyukinEach.Size = new System.Drawing.Size(273, 27);
    this.btnNyukinEach.TabIndex = 9;
    this.btnNyukinEach.Text = "入金処理（顧客別）";
    this.btnNyukinEach.UseVisualStyleBackColor = true;
    this.btnNyukinEach.Click += new System.EventHandler(this.btnNyukinEach_Click);
    // 
    // groupBox1
    // 
    this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox1.Controls.Add(this.btnHaisoList);
    this.groupBox1.Controls.Add(this.btnFDKekka);
    this.groupBox1.Controls.Add(this.checkBox1);
    this.groupBox1.Controls.Add(this.btnPlanMod);
    this.groupBox1.Controls.Add(this.btnMChng);
    this.groupBox1.Controls.Add(this.btnHaiso);
    this.groupBox1.Controls.Add(this.btnTrns);
    this.groupBox1.Controls.Add(this.btnBill);
    this.groupBox1.Controls.Add(this.btnPlan);
    this.groupBox1.Controls.Add(this.btnMkKpaper);
    this.groupBox1.Controls.Add(this.btnKensin);
    this.groupBox1.Location = new System.Drawing.Point(36, 13);
    this.groupBox1.Name = "groupBox1";
    this.groupBox1.Size = new System.Drawing.Size(330, 340);
    this.groupBox1.TabIndex = 0;
    this.groupBox1.TabStop = false;
    this.groupBox1.Text = "通常業務";
    // 
    // btnHaisoList
    // 
    this.btnHaisoList.Location = new System.Drawing.Point(210, 140);
    this.btnHaisoList.Name = "btnHaisoList";
    this.btnHaisoList.Size = new System.Drawing.Size(95, 27);
    this.btnHaisoList.TabIndex = 13;
    this.btnHaisoList.Text = "履　歴";
    this.btnHaisoList.UseVisualStyleBackColor = true;
    this.btnHaisoList.Click += new System.EventHandler(this.btnHaisoList_Click);
    // 
    // btnFDKekka
    // 
    this.btnFDKekka.Location = new System.Drawing.Point(210, 260);
    this.btnFDKekka.Name = "btnFDKekka";
    this.btnFDKekka.Size = new System.Drawing.Size(95, 27);
    this.btnFDKekka.TabIndex = 12;
    this.btnFDKekka.Text = "振替結果";
    this.btnFDKekka.UseVisualStyleBackColor = true;
    this.btnFDKekka.Click += new System.EventHandler(this.btnFDKekka_Click);
    // 
    // checkBox1
    // 
    this.checkBox1.AutoSize = true;
    this.checkBox1.Location = new System.Drawing.Point(227, 58);
    this.checkBox1.Name = "checkBox1";
    this.checkBox1.Size = new System.Drawing.Size(78, 20);
    this.checkBox1.TabIndex = 11;
    this.checkBox1.Text = "検針順";
    this.checkBox1.UseVisualStyleBackColor = true;
    // 
    // btnPlanMod
    // 
    this.btnPlanMod.Location = new System.Drawing.Point(28, 220);
    this.btnPlanMod.Name = "btnPlanMod";
    this.btnPlanMod.Size = new System.Drawing.Size(277, 27);
    this.btnPlanMod.TabIndex = 9;
    this.btnPlanMod.Text = "ガス切れ予想日の修正";
    this.btnPlanMod.UseVisualStyleBackColor = true;
    this.btnPlanMod.Click += new System.EventHandler(this.btnPlanMod_Click);
    // 
    // btnMChng
    // 
    this.btnMChng.Location = new System.Drawing.Point(28, 300);
    this.btnMChng.Name = "btnMChng";
    this.btnMChng.Size = new System.Drawing.Size(277, 27);
    this.btnMChng.TabIndex = 8;
    this.btnMChng.Text = "メータ交換処理";
    this.btnMChng.UseVisualStyleBackColor = true;
    this.btnMChng.Click += new System.EventHandler(this.btnMChng_Click);
    // 
    // btnHaiso
    // 
    this.btnHaiso.Location = new System.Drawing.Point(28, 140);
    this.btnHaiso.Name = "btnHaiso";
    this.btnHaiso.Size = new System.Drawing.Size(180, 27);
    this.btnHaiso.TabIndex = 7;
    this.btnHaiso.Text = "配送後の整理";
    this.btnHaiso.UseVisualStyleBackColor = true;
    this.btnHaiso.Click += new System.EventHandler(this.btnHaiso_Click);
    // 
    // btnTrns
    // 
    this.btnTrns.Location = new System.Drawing.Point(28, 260);
    this.btnTrns.Name = "btnTrns";
    this.btnTrns.Size = new System.Drawing.Size(180, 27);
    this.btnTrns.TabIndex = 6;
    this.btnTrns.Text = "振替データの作成";
    this.btnTrns.UseVisualStyleBackColor = true;
    this.btnTrns.Click += new System.EventHandler(this.btnTrns_Click);
    // 
    // btnBill
    // 
    this.btnBill.Location = new System.Drawing.Point(28, 100);
    this.btnBill.Name = "btnBill";
    this.btnBill.Size = new System.Drawing.Size(277, 27);
    this.btnBill.TabIndex = 5;
    this.btnBill.Text = "請求・領収の作成";
    this.btnBill.UseVisualStyleBackColor = true;
    this.btnBill.Click += new System.EventHandler(this.btnBill_Click);
    // 
    // btnPlan
    // 
    this.btnPlan.Location = new System.Drawing.Point(28, 180);
    this.btnPlan.Name = "btnPlan";
    this.btnPlan.Size = new System.Drawing.Size(277, 27);
    this.btnPlan.TabIndex = 4;
    this.btnPlan.Text = "配送予測の作成";
    this.btnPlan.UseVisualStyleBackColor = true;
    this.btnPlan.Click += new System.EventHandler(this.btnPlan_Click);
    // 
    // btnMkKpaper
    // 
    this.btnMkKpaper.Location = new System.Drawing.Point(28, 20);
    this.btnMkKpaper.Name = "btnMkKpaper";
    this.btnMkKpaper.Size = new System.Drawing.Size(277, 27);
    this.btnMkKpaper.TabIndex = 2;
    this.btnMkKpaper.Text = "検針用紙の作成（手書き用）";
    this.btnMkKpaper.UseVisualStyleBackColor = true;
    this.btnMkKpaper.Click += new System.EventHandler(this.btnMkKpaper_Click);
    // 
    // btnKensin
    // 
    this.btnKensin.Location = new System.Drawing.Point(28, 60);
    this.btnKensin.Name = "btnKensin";
    this.btnKensin.Size = new System.Drawing.Size(180, 27);
    this.btnKensin.TabIndex = 3;
    this.btnKensin.Text = "検針後の整理(手書)";
    this.btnKensin.UseVisualStyleBackColor = true;
    this.btnKensin.Click += new System.EventHandler(this.btnKensin_Click);
    // 
    // tabPage2
    // 
    this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
    this.tabPage2.Controls.Add(this.groupBox9);
    this.tabPage2.Controls.Add(this.groupBox8);
    this.tabPage2.Controls.Add(this.btnAddr4Cstm);
    this.tabPage2.Controls.Add(this.groupBox7);
    this.tabPage2.Controls.Add(this.groupBox6);
    this.tabPage2.Controls.Add(this.groupBox5);
    this.tabPage2.Location = new System.Drawing.Point(4, 26);
    this.tabPage2.Name = "tabPage2";
    this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage2.Size = new System.Drawing.Size(816, 641);
    this.tabPage2.TabIndex = 1;
    this.tabPage2.Text = "登録・設定";
    // 
    // groupBox9
    // 
    this.groupBox9.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox9.Controls.Add(this.btnPointHyo);
    this.groupBox9.Location = new System.Drawing.Point(442, 252);
    this.groupBox9.Name = "groupBox9";
    this.groupBox9.Size = new System.Drawing.Size(330, 79);
    this.groupBox9.TabIndex = 7;
    this.groupBox9.TabStop = false;
    this.groupBox9.Text = "ポイント";
    // 
    // btnPointHyo
    // 
    this.btnPointHyo.Location = new System.Drawing.Point(32, 28);
    this.btnPointHyo.Name = "btnPointHyo";
    this.btnPointHyo.Size = new System.Drawing.Size(273, 27);
    this.btnPointHyo.TabIndex = 6;
    this.btnPointHyo.Text = "ポイント一覧表の作成";
    this.btnPointHyo.UseVisualStyleBackColor = true;
    this.btnPointHyo.Click += new System.EventHandler(this.btnPointHyo_Click);
    // 
    // groupBox8
    // 
    this.groupBox8.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox8.Controls.Add(this.btnKani);
    this.groupBox8.Controls.Add(this.btnGenryoTyosei);
    this.groupBox8.Controls.Add(this.btnCstmRate);
    this.groupBox8.Controls.Add(this.btnRateMenu);
    this.groupBox8.Location = new System.Drawing.Point(442, 356);
    this.groupBox8.Name = "groupBox8";
    this.groupBox8.Size = new System.Drawing.Size(330, 218);
    this.groupBox8.TabIndex = 6;
    this.groupBox8.TabStop = false;
    this.groupBox8.Text = "料金関係";
    // 
    // btnKani
    // 
    this.btnKani.Location = new System.Drawing.Point(32, 166);
    this.btnKani.Name = "btnKani";
    this.btnKani.Size = new System.Drawing.Size(273, 27);
    this.btnKani.TabIndex = 7;
    this.btnKani.Text = "簡易ガス設定";
    this.btnKani.UseVisualStyleBackColor = true;
    this.btnKani.Click += new System.EventHandler(this.btnKani_Click);
    // 
    // btnGenryoTyosei
    // 
    this.btnGenryoTyosei.Location = new System.Drawing.Point(32, 120);
    this.btnGenryoTyosei.Name = "btnGenryoTyosei";
    this.btnGenryoTyosei.Size = new System.Drawing.Size(273, 27);
    this.btnGenryoTyosei.TabIndex = 6;
    this.btnGenryoTyosei.Text = "原料調整費";
    this.btnGenryoTyosei.UseVisualStyleBackColor = true;
    this.btnGenryoTyosei.Click += new System.EventHandler(this.btnGenryoTyosei_Click);
    // 
    // btnCstmRate
    // 
    this.btnCstmRate.Location = new System.Drawing.Point(32, 74);
    this.btnCstmRate.Name = "btnCstmRate";
    this.btnCstmRate.Size = new System.Drawing.Size(273, 27);
    this.btnCstmRate.TabIndex = 4;
    this.btnCstmRate.Text = "顧客別料金種別登録";
    this.btnCstmRate.UseVisualStyleBackColor = true;
    this.btnCstmRate.Click += new System.EventHandler(this.btnCstmRate_Click);
    // 
    // btnRateMenu
    // 
    this.btnRateMenu.Location = new System.Drawing.Point(32, 28);
    this.btnRateMenu.Name = "btnRateMenu";
    this.btnRateMenu.Size = new System.Drawing.Size(273, 27);
    this.btnRateMenu.TabIndex = 3;
    this.btnRateMenu.Text = "料金改定";
    this.btnRateMenu.UseVisualStyleBackColor = true;
    this.btnRateMenu.Click += new System.EventHandler(this.btnRateMenu_Click);
    // 
    // btnAddr4Cstm
    // 
    this.btnAddr4Cstm.Location = new System.Drawing.Point(76, 593);
    this.btnAddr4Cstm.Name = "btnAddr4Cstm";
    this.btnAddr4Cstm.Size = new System.Drawing.Size(273, 27);
    this.btnAddr4Cstm.TabIndex = 4;
    this.btnAddr4Cstm.Text = "顧客の住所登録";
    this.btnAddr4Cstm.UseVisualStyleBackColor = true;
    this.btnAddr4Cstm.Click += new System.EventHandler(this.btnAddr4Cstm_Click);
    // 
    // groupBox7
    // 
    this.groupBox7.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox7.Controls.Add(this.btnBombPrint);
    this.groupBox7.Controls.Add(this.btnBombSearch);
    this.groupBox7.Controls.Add(this.btnBombHistory);
    this.groupBox7.Controls.Add(this.btnBombReg);
    this.groupBox7.Location = new System.Drawing.Point(442, 12);
    this.groupBox7.Name = "groupBox7";
    this.groupBox7.Size = new System.Drawing.Size(330, 216);
    this.groupBox7.TabIndex = 5;
    this.groupBox7.TabStop = false;
    this.groupBox7.Text = "容器台帳";
    // 
    // btnBombPrint
    // 
    this.btnBombPrint.Location = new System.Drawing.Point(32, 168);
    this.btnBombPrint.Name = "btnBombPrint";
    this.btnBombPrint.Size = new System.Drawing.Size(273, 27);
    this.btnBombPrint.TabIndex = 5;
    this.btnBombPrint.Text = "容器台帳の印刷";
    this.btnBombPrint.UseVisualStyleBackColor = true;
    this.btnBombPrint.Click += new System.EventHandler(this.btnBombPrint_Click);
    // 
    // btnBombSearch
    // 
    this.btnBombSearch.Location = new System.Drawing.Point(32, 120);
    this.btnBombSearch.Name = "btnBombSearch";
    this.btnBombSearch.Size = new System.Drawing.Size(273, 27);
    this.btnBombSearch.TabIndex = 4;
    this.btnBombSearch.Text = "充填期限切れ容器の検索";
    this.btnBombSearch.UseVisualStyleBackColor = true;
    this.btnBombSearch.Click += new System.EventHandler(this.btnBombSearch_Click);
    // 
    // btnBombHistory
    // 
    this.btnBombHistory.Location = new System.Drawing.Point(32, 72);
    this.btnBombHistory.Name = "btnBombHistory";
    this.btnBombHistory.Size = new System.Drawing.Size(273, 27);
    this.btnBombHistory.TabIndex = 3;
    this.btnBombHistory.Text = "容器回転履歴の表示と削除";
    this.btnBombHistory.UseVisualStyleBackColor = true;
    this.btnBombHistory.Click += new System.EventHandler(this.btnBombHistory_Click);
    // 
    // btnBombReg
    // 
    this.btnBombReg.Location = new System.Drawing.Point(32, 24);
    this.btnBombReg.Name = "btnBombReg";
    this.btnBombReg.Size = new System.Drawing.Size(273, 27);
    this.btnBombReg.TabIndex = 2;
    this.btnBombReg.Text = "容器の登録と変更";
    this.btnBombReg.UseVisualStyleBackColor = true;
    this.btnBombReg.Click += new System.EventHandler(this.btnBombReg_Click);
    // 
    // groupBox6
    // 
    this.groupBox6.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox6.Controls.Add(this.btnNyukinPlanMonth);
    this.groupBox6.Controls.Add(this.btnBankReg);
    this.groupBox6.Controls.Add(this.btnYagoTantoEtc);
    this.groupBox6.Controls.Add(this.btnSet1);
    this.groupBox6.Location = new System.Drawing.Point(48, 401);
    this.groupBox6.Name = "groupBox6";
    this.groupBox6.Size = new System.Drawing.Size(330, 188);
    this.groupBox6.TabIndex = 4;
    this.groupBox6.TabStop = false;
    this.groupBox6.Text = "設定関係";
    // 
    // btnNyukinPlanMonth
    // 
    this.btnNyukinPlanMonth.Location = new System.Drawing.Point(28, 143);
    this.btnNyukinPlanMonth.Name = "btnNyukinPlanMonth";
    this.btnNyukinPlanMonth.Size = new System.Drawing.Size(273, 27);
    this.btnNyukinPlanMonth.TabIndex = 5;
    this.btnNyukinPlanMonth.Text = "入金予定の個別設定";
    this.btnNyukinPlanMonth.UseVisualStyleBackColor = true;
    this.btnNyukinPlanMonth.Click += new System.EventHandler(this.btnNyukinPlanMonth_Click);
    // 
    // btnBankReg
    // 
    this.btnBankReg.Location = new System.Drawing.Point(28, 103);
    this.btnBankReg.Name = "btnBankReg";
    this.btnBankReg.Size = new System.Drawing.Size(273, 27);
    this.btnBankReg.TabIndex = 3;
    this.btnBankReg.Text = "銀行の登録";
    this.btnBankReg.UseVisualStyleBackColor = true;
    this.btnBankReg.Click += new System.EventHandler(this.btnBankReg_Click);
    // 
    // btnYagoTantoEtc
    // 
    this.btnYagoTantoEtc.Location = new System.Drawing.Point(28, 63);
    this.btnYagoTantoEtc.Name = "btnYagoTantoEtc";
    this.btnYagoTantoEtc.Size = new System.Drawing.Size(273, 27);
    this.btnYagoTantoEtc.TabIndex = 1;
    this.btnYagoTantoEtc.Text = "屋号、担当者等の登録";
    this.btnYagoTantoEtc.UseVisualStyleBackColor = true;
    this.btnYagoTantoEtc.Click += new System.EventHandler(this.btnYagoTantoEtc_Click);
    // 
    // btnSet1
    // 
    this.btnSet1.Location = new System.Drawing.Point(28, 23);
    this.btnSet1.Name = "btnSet1";
    this.btnSet1.Size = new System.Drawing.Size(273, 27);
    this.btnSet1.TabIndex = 0;
    this.btnSet1.Text = "各 種 設 定";
    this.btnSet1.UseVisualStyleBackColor = true;
    this.btnSet1.Click += new System.EventHandler(this.btnSet1_Click);
    // 
    // groupBox5
    // 
    this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
    this.groupBox5.Controls.Add(this.btmCstmGrp);
    this.groupBox5.Controls.Add(this.btnAtena);
    this.groupBox5.Controls.Add(this.buttonJun);
    this.groupBox5.Controls.Add(this.btnPrint4Hcenter);
    this.groupBox5.Controls.Add(this.btnPrintCstmList);
    this.groupBox5.Controls.Add(this.btnCstmPrint);
    this.groupBox5.Controls.Add(this.btnDelMove);
    this.groupBox5.Controls.Add(this.btnCstmMod);
    this.groupBox5.Controls.Add(this.btnCstmReg);
    this.groupBox5.Location = new System.Drawing.Point(48, 12);
    this.groupBox5.Name = "groupBox5";
    this.groupBox5.Size = new System.Drawing.Size(330, 369);
    this.groupBox5.TabIndex = 3;
    this.groupBox5.TabStop = false;
    this.groupBox5.Text = "顧客台帳";
    // 
    // btmCstmGrp
    // 
    this.btmCstmGrp.Location = new System.Drawing.Point(28, 329);
    this.btmCstmGrp.Name = "btmCstmGrp";
    this.btmCstmGrp.Size = new System.Drawing.Size(273, 27);
    this.btmCstmGrp.TabIndex = 12;
    this.btmCstmGrp.Text = "顧客グループの設定";
    this.btmCstmGrp.UseVisualStyleBackColor = true;
    this.btmCstmGrp.Click += new System.EventHandler(this.btmCstmGrp_Click);
    // 
    // btnAtena
    // 
    this.btnAtena.Location = new System.Drawing.Point(28, 291);
    this.btnAtena.Name = "btnAtena";
    this.btnAtena.Size = new System.Drawing.Size(273, 27);
    this.btnAtena.TabIndex = 11;
    this.btnAtena.Text = "顧客の宛名シールの印刷";
    this.btnAtena.UseVisualStyleBackColor = true;
    this.btnAtena.Click += new System.EventHandler(this.btnAtena_Click);
    // 
    // buttonJun
    // 
    this.buttonJun.Location = new System.Drawing.Point(28, 253);
    this.buttonJun.Name = "buttonJun";
    this.buttonJun.Size = new System.Drawing.Size(273, 27);
    this.buttonJun.TabIndex = 10;
    this.buttonJun.Text = "検針順の設定";
    this.buttonJun.UseVisualStyleBackColor = true;
    this.buttonJun.Click += new System.EventHandler(this.buttonJun_Click);
    // 
    // btnPrint4Hcenter
    // 
    this.btnPrint4Hcenter.Location = new System.Drawing.Point(28, 215);
    this.btnPrint4Hcenter.Name = "btnPrint4Hcenter";
    this.btnPrint4Hcenter.Size = new System.Drawing.Size(273, 27);
    this.btnPrint4Hcenter.TabIndex = 9;
    this.btnPrint4Hcenter.Text = "配送センタ用検針結果の印刷";
    this.btnPrint4Hcenter.UseVisualStyleBackColor = true;
    this.btnPrint4Hcenter.Click += new System.EventHandler(this.btnPrint4Hcenter_Click);
    // 
    // btnPrintCstmList
    // 
    this.btnPrintCstmList.Location = new System.Drawing.Point(28, 177);
    this.btnPrintCstmList.Name = "btnPrintCstmList";
    this.btnPrintCstmList.Size = new System.Drawing.Size(273, 27);
    this.btnPrintCstmList.TabIndex = 8;
    this.btnPrintCstmList.Text = "顧客リストの印刷";
    this.btnPrintCstmList.UseVisualStyleBackColor = true;
    this.btnPrintCstmList.Click += new System.EventHandler(this.btnPrintCstmList_Click);
    // 
    // btnCstmPrint
    // 
    this.btnCstmPrint.Location = new System.Drawing.Point(28, 139);
    this.btnCstmPrint.Name = "btnCstmPrint";
    this.btnCstmPrint.Size = new System.Drawing.Size(273, 27);
    this.btnCstmPrint.TabIndex = 6;
    this.btnCstmPrint.Text = "顧客情報の印刷";
    this.btnCstmPrint.UseVisualStyleBackColor = true;
    this.btnCstmPrint.Click += new System.EventHandler(this.btnCstmPrint_Click);
    // 
    // btnDelMove
    // 
    this.btnDelMove.Location = new System.Drawing.Point(28, 101);
    this.btnDelMove.Name = "btnDelMove";
    this.btnDelMove.Size = new System.Drawing.Size(273, 27);
    this.btnDelMove.TabIndex = 5;
    this.btnDelMove.Text = "顧客番号の変更、削除";
    this.btnDelMove.UseVisualStyleBackColor = true;
    this.btnDelMove.Click += new System.EventHandler(this.btnDelMove_Click);
    // 
    // btnCstmMod
    // 
    this.btnCstmMod.Location = new System.Drawing.Point(28, 63);
    this.btnCstmMod.Name = "btnCstmMod";
    this.btnCstmMod.Size = new System.Drawing.Size(273, 27);
    this.btnCstmMod.TabIndex = 4;
    this.btnCstmMod.Text = "顧客情報の変更";
    this.btnCstmMod.UseVisualStyleBackColor = true;
    this.btnCstmMod.Click += new System.EventHandler(this.btnCstmMod_Click);
    // 
    // btnCstmReg
    // 
    this.btnCstmReg.Location = new System.Drawing.Point(28, 25);
    this.btnCstmReg.Name = "btnCstmReg";
    this.btnCstmReg.Size = new System.Drawing.Size(273, 27);
    this.btnCstmReg.TabIndex = 3;
    this.btnCstmReg.Text = "顧客の新規登録";
    this.btnCstmReg.UseVisualStyleBackColor = true;
    this.btnCstmReg.Click += new System.EventHandler(this.btnCstmReg_Click);
    // 
    // tabPage3
    // 
    this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
    this.tabPage3.Controls.Add(this.buttonClear);
    this.tabPage3.Controls.Add(this.buttonSearch);
    this.tabPage3.Controls.Add(this.textBox1);
    this.tabPage3.Controls.Add(this.listBox1);
    this.tabPage3.Controls.Add(this.label2);
    this.tabPage3.Controls.Add(this.label1);
    this.tabPage3.Location = new System.Drawing.Point(4, 26);
    this.tabPage3.Name = "tabPage3";
    this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage3.Size = new System.Drawing.Size(816, 641);
    this.tabPage3.TabIndex = 2;
    this.tabPage3.Text = "顧客検索";
    // 
    // buttonClear
    // 
    this.buttonClear.Location = new System.Drawing.Point(544, 128);
    this.buttonClear.Name = "buttonClear";
    this.buttonClear.Size = new System.Drawing.Size(75, 27);
    this.buttonClear.TabIndex = 5;
    this.buttonClear.Text = "クリヤ";
    this.buttonClear.UseVisualStyleBackColor = true;
    this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
    // 
    // buttonSearch
    // 
    this.buttonSearch.Location = new System.Drawing.Point(430, 128);
    this.buttonSearch.Name = "buttonSearch";
    this.buttonSearch.Size = new System.Drawing.Size(75, 27);
    this.buttonSearch.TabIndex = 4;
    this.buttonSearch.Text = "検索";
    this.buttonSearch.UseVisualStyleBackColor = true;
    this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
    // 
    // textBox1
    // 
    this.textBox1.ImeMode = System.Windows.Forms.ImeMode.On;
    this.textBox1.Location = new System.Drawing.Point(160, 130);
    this.textBox1.Name = "textBox1";
    this.textBox1.Size = new System.Drawing.Size(231, 23);
    this.textBox1.TabIndex = 3;
    // 
    // listBox1
    // 
    this.listBox1.FormattingEnabled = true;
    this.listBox1.ItemHeight = 16;
    this.listBox1.Location = new System.Drawing.Point(160, 160);
    this.listBox1.Name = "listBox1";
    this.listBox1.Size = new System.Drawing.Size(459, 372);
    this.listBox1.TabIndex = 2;
    // 
    // label2
    // 
    this.label2.AutoSize = true;
    this.label2.Location = new System.Drawing.Point(204, 93);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(433, 16);
    this.label2.TabIndex = 1;
    this.label2.Text = "「山田」「太郎」など氏名の一部を入力し検索できます";
    // 
    // label1
    // 
    this.label1.AutoSize = true;
    this.label1.Location = new System.Drawing.Point(204, 56);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(280, 16);
    this.label1.TabIndex = 0;
    this.label1.Text = "顧客氏名から顧客番号を検索します";
    // 
    // tabPage4
    // 
    this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
    this.tabPage4.Controls.Add(this.btnOilCstmListCsv);
    this.tabPage4.Controls.Add(this.label3);
    this.tabPage4.Controls.Add(this.btnOilPlan);
    this.tabPage4.Controls.Add(this.btnOilHaiso);
    this.tabPage4.Controls.Add(this.btnOilCstmMod);
    this.tabPage4.Controls.Add(this.btnOilCstmNew);
    this.tabPage4.Location = new System.Drawing.Point(4, 26);
    this.tabPage4.Name = "tabPage4";
    this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage4.Size = new System.Drawing.Size(816, 641);
    this.tabPage4.TabIndex = 3;
    this.tabPage4.Text = "灯油関係";
    // 
    // btnOilCstmListCsv
    // 
    this.btnOilCstmListCsv.Location = new System.Drawing.Point(105, 300);
    this.btnOilCstmListCsv.Name = "btnOilCstmListCsv";
    this.btnOilCstmListCsv.Size = new System.Drawing.Size(276, 35);
    this.btnOilCstmListCsv.TabIndex = 5;
    this.btnOilCstmListCsv.Text = "灯油顧客リスト";
    this.btnOilCstmListCsv.UseVisualStyleBackColor = true;
    this.btnOilCstmListCsv.Click += new System.EventHandler(this.btnOilCstmListCsv_Click);
    // 
    // label3
    // 
    this.label3.AutoSize = true;
    this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
    this.label3.Location = new System.Drawing.Point(183, 21);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(376, 48);
    this.label3.TabIndex = 4;
    this.label3.Text = "灯油のおおよその配送予測を割り出します。\r\n満タンになるまで給油する前提で計算します。\r\n満タンから予備分を引いた量を日平均で割ります。";
    // 
    // btnOilPlan
    // 
    this.btnOilPlan.Location = new System.Drawing.Point(444, 212);
    this.btnOilPlan.Name = "btnOilPlan";
    this.btnOilPlan.Size = new System.Drawing.Size(276, 35);
    this.btnOilPlan.TabIndex = 3;
    this.btnOilPlan.Text = "灯油の配送予測の作成";
    this.btnOilPlan.UseVisualStyleBackColor = true;
    this.btnOilPlan.Click += new System.EventHandler(this.btnOilPlan_Click);
    // 
    // btnOilHaiso
    // 
    this.btnOilHaiso.Location = new System.Drawing.Point(444, 124);
    this.btnOilHaiso.Name = "btnOilHaiso";
    this.btnOilHaiso.Size = new System.Drawing.Size(276, 35);
    this.btnOilHaiso.TabIndex = 2;
    this.btnOilHaiso.Text = "灯油の配送後の整理";
    this.btnOilHaiso.UseVisualStyleBackColor = true;
    this.btnOilHaiso.Click += new System.EventHandler(this.btnOilHaiso_Click);
    // 
    // btnOilCstmMod
    // 
    this.btnOilCstmMod.Location = new System.Drawing.Point(105, 212);
    this.btnOilCstmMod.Name = "btnOilCstmMod";
    this.btnOilCstmMod.Size = new System.Drawing.Size(276, 35);
    this.btnOilCstmMod.TabIndex = 1;
    this.btnOilCstmMod.Text = "灯油顧客情報の変更";
    this.btnOilCstmMod.UseVisualStyleBackColor = true;
    this.btnOilCstmMod.Click += new System.EventHandler(this.btnOilCstmMod_Click);
    // 
    // btnOilCstmNew
    // 
    this.btnOilCstmNew.Location = new System.Drawing.Point(105, 124);
    this.btnOilCstmNew.Name = "btnOilCstmNew";
    this.btnOilCstmNew.Size = new System.Drawing.Size(276, 35);
    this.btnOilCstmNew.TabIndex = 0;
    this.btnOilCstmNew.Text = "灯油顧客の新規登録";
    this.btnOilCstmNew.UseVisualStyleBackColor = true;
    this.btnOilCstmNew.Click += new System.EventHandler(this.btnOilCstmNew_Click);
    // 
    // tabPage5
    // 
    this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
    this.tabPage5.Controls.Add(this.bbnComent);
    this.tabPage5.Controls.Add(this.btnCommentoAll);
    this.tabPage5.Controls.Add(this.buttonAtena);
    this.tabPage5.Controls.Add(this.btnBill4);
    this.tabPage5.Controls.Add(this.btnRegAutoKen);
    this.tabPage5.Controls.Add(this.btnAuto2);
    this.tabPage5.Controls.Add(this.btnAuto1);
    this.tabPage5.Location = new System.Drawing.Point(4, 26);
    this.tabPage5.Name = "tabPage5";
    this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage5.Size = new System.Drawing.Size(816, 641);
    this.tabPage5.TabIndex = 4;
    this.tabPage5.Text = "自動検針";
    // 
    // bbnComent
    // 
    this.bbnComent.AutoSize = true;
    this.bbnComent.Location = new System.Drawing.Point(474, 477);
    this.bbnComent.Name = "bbnComent";
    this.bbnComent.Size = new System.Drawing.Size(283, 27);
    this.bbnComent.TabIndex = 17;
    this.bbnComent.TabStop = false;
    this.bbnComent.Text = "個別のコメント作成";
    this.bbnComent.UseVisualStyleBackColor = true;
    this.bbnComent.Click += new System.EventHandler(this.bbnComent_Click);
    // 
    // btnCommentoAll
    // 
    this.btnCommentoAll.AutoSize = true;
    this.btnCommentoAll.Location = new System.Drawing.Point(105, 477);
    this.btnCommentoAll.Name = "btnCommentoAll";
    this.btnCommentoAll.Size = new System.Drawing.Size(283, 27);
    this.btnCommentoAll.TabIndex = 16;
    this.btnCommentoAll.TabStop = false;
    this.btnCommentoAll.Text = "共通のコメント作成";
    this.btnCommentoAll.UseVisualStyleBackColor = true;
    this.btnCommentoAll.Click += new System.EventHandler(this.btnCommentoAll_Click);
    // 
    // buttonAtena
    // 
    this.buttonAtena.AutoSize = true;
    this.buttonAtena.Location = new System.Drawing.Point(273, 365);
    this.buttonAtena.Name = "buttonAtena";
    this.buttonAtena.Size = new System.Drawing.Size(283, 27);
    this.buttonAtena.TabIndex = 15;
    this.buttonAtena.TabStop = false;
    this.buttonAtena.Text = "宛名シールの印刷";
    this.buttonAtena.UseVisualStyleBackColor = true;
    this.buttonAtena.Click += new System.EventHandler(this.buttonAtena_Click);
    // 
    // btnBill4
    // 
    this.btnBill4.AutoSize = true;
    this.btnBill4.Location = new System.Drawing.Point(273, 276);
    this.btnBill4.Name = "btnBill4";
    this.btnBill4.Size = new System.Drawing.Size(283, 27);
    this.btnBill4.TabIndex = 14;
    this.btnBill4.TabStop = false;
    this.btnBill4.Text = "A4四分割の請求（ハガキ）の作成";
    this.btnBill4.UseVisualStyleBackColor = true;
    this.btnBill4.Click += new System.EventHandler(this.btnBill4_Click);
    // 
    // btnRegAutoKen
    // 
    this.btnRegAutoKen.Location = new System.Drawing.Point(474, 75);
    this.btnRegAutoKen.Name = "btnRegAutoKen";
    this.btnRegAutoKen.Size = new System.Drawing.Size(283, 27);
    this.btnRegAutoKen.TabIndex = 13;
    this.btnRegAutoKen.Text = "自動検針する顧客の登録";
    this.btnRegAutoKen.UseVisualStyleBackColor = false;
    this.btnRegAutoKen.Click += new System.EventHandler(this.btnRegAutoKen_Click);
    // 
    // btnAuto2
    // 
    this.btnAuto2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
    this.btnAuto2.Location = new System.Drawing.Point(105, 164);
    this.btnAuto2.Name = "btnAuto2";
    this.btnAuto2.Size = new System.Drawing.Size(283, 27);
    this.btnAuto2.TabIndex = 12;
    this.btnAuto2.Text = "検針結果の取込（配送予測用）";
    this.btnAuto2.UseVisualStyleBackColor = false;
    this.btnAuto2.Click += new System.EventHandler(this.btnAuto2_Click);
    // 
    // btnAuto1
    // 
    this.btnAuto1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
    this.btnAuto1.Location = new System.Drawing.Point(105, 75);
    this.btnAuto1.Name = "btnAuto1";
    this.btnAuto1.Size = new System.Drawing.Size(283, 27);
    this.btnAuto1.TabIndex = 11;
    this.btnAuto1.Text = "検針結果の取込（請求用）";
    this.btnAuto1.UseVisualStyleBackColor = false;
    this.btnAuto1.Click += new System.EventHandler(this.btnAuto1_Click);
    // 
    // menuStrip1
    // 
    this.menuStrip1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
    this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
    this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem,
            this.toolStripComboBox1,
            this.ツールToolStripMenuItem,
            this.ヘルプToolStripMenuItem,
            this.接続先切替ToolStripMenuItem});
    this.menuStrip1.Location = new System.Drawing.Point(0, 0);
    this.menuStrip1.Name = "menuStrip1";
    this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
    this.menuStrip1.Size = new System.Drawing.Size(824, 30);
    this.menuStrip1.TabIndex = 2;
    this.menuStrip1.Text = "menuStrip1";
    // 
    // 終了ToolStripMenuItem
    // 
    this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
    this.終了ToolStripMenuItem.Size = new System.Drawing.Size(54, 24);
    this.終了ToolStripMenuItem.Text = "終了";
    this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
    // 
    // toolStripComboBox1
    // 
    this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.toolStripComboBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
    this.toolStripComboBox1.Items.AddRange(new object[] {
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18"});
    this.toolStripComboBox1.Name = "toolStripComboBox1";
    this.toolStripComboBox1.Size = new System.Drawing.Size(75, 24);
    this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
    // 
    // ツールToolStripMenuItem
    // 
    this.ツールToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.データベース最適化ToolStripMenuItem,
            this.バックアップToolStripMenuItem,
            this.cSVファイルより取込ToolStripMenuItem,
            this.fDファイルより取込ToolStripMenuItem,
            this.レスキューモードToolStripMenuItem,
            this.販売管理ソフト用CSV作成ToolStripMenuItem});
    this.ツールToolStripMenuItem.Name = "ツールToolStripMenuItem";
    this.ツールToolStripMenuItem.Size = new System.Drawing.Size(71, 24);
    this.ツールToolStripMenuItem.Text = "ツール";
    // 
    // データベース最適化ToolStripMenuItem
    // 
    this.データベース最適化ToolStripMenuItem.Name = "データベース最適化ToolStripMenuItem";
    this.データベース最適化ToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
    this.データベース最適化ToolStripMenuItem.Text = "データベース最適化";
    this.データベース最適化ToolStripMenuItem.Click += new System.EventHandler(this.データベース最適化ToolStripMenuItem_Click);
    // 
    // バックアップToolStripMenuItem
    // 
    this.バックアップToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バックアップToolStripMenuItem1,
            this.復元ToolStripMenuItem,
            this.高速バックアップToolStripMenuItem,
            this.復元高速ToolStripMenuItem});
    this.バックアップToolStripMenuItem.Name = "バックアップToolStripMenuItem";
    this.バックアップToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
    this.バックアップToolStripMenuItem.Text = "バックアップと復元";
    // 
    // バックアップToolStripMenuItem1
    // 
    this.バックアップToolStripMenuItem1.Name = "バックアップToolStripMenuItem1";
    this.バックアップToolStripMenuItem1.Size = new System.Drawing.Size(246, 22);
    this.バックアップToolStripMenuItem1.Text = "バックアップ";
    this.バックアップToolStripMenuItem1.Click += new System.EventHandler(this.バックアップToolStripMenuItem1_Click);
    // 
    // 復元ToolStripMenuItem
    // 
    this.復元ToolStripMenuItem.Name = "復元ToolStripMenuItem";
    this.復元ToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
    this.復元ToolStripMenuItem.Text = "復元";
    this.復元ToolStripMenuItem.Click += new System.EventHandler(this.復元ToolStripMenuItem_Click);
    // 
    // 高速バックアップToolStripMenuItem
    // 
    this.高速バックアップToolStripMenuItem.Name = "高速バックアップToolStripMenuItem";
    this.高速バックアップToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
    this.高速バックアップToolStripMenuItem.Text = "バックアップ（高速）";
    this.高速バックアップToolStripMenuItem.Click += new System.EventHandler(this.高速バックアップToolStripMenuItem_Click);
    // 
    // 復元高速ToolStripMenuItem
    // 
    this.復元高速ToolStripMenuItem.Name = "復元高速ToolStripMenuItem";
    this.復元高速ToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
    this.復元高速ToolStripMenuItem.Text = "復元（高速）";
    this.復元高速ToolStripMenuItem.Click += new System.EventHandler(this.復元高速ToolStripMenuItem_Click);
    // 
    // cSVファイルより取込ToolStripMenuItem
    // 
    this.cSVファイルより取込ToolStripMenuItem.Name = "cSVファイルより取込ToolStripMenuItem";
    this.cSVファイルより取込ToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
    this.cSVファイルより取込ToolStripMenuItem.Text = "CSV ファイルより取込";
    this.cSVファイルより取込ToolStripMenuItem.Click += new System.EventHandler(this.cSVファイルより取込ToolStripMenuItem_Click);
    // 
    // fDファイルより取込ToolStripMenuItem
    // 
    this.fDファイルより取込ToolStripMenuItem.Name = "fDファイルより取込ToolStripMenuItem";
    this.fDファイルより取込ToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
    this.fDファイルより取込ToolStripMenuItem.Text = "FD ファイルより取込";
    this.fDファイルより取込ToolStripMenuItem.Click += new System.EventHandler(this.fDファイルより取込ToolStripMenuItem_Click);
    // 
    // レスキューモードToolStripMenuItem
    // 
    this.レスキューモードToolStripMenuItem.Name = "レスキューモードToolStripMenuItem";
    this.レスキューモードToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
    this.レスキューモードToolStripMenuItem.Text = "レスキューモード";
    this.レスキューモードToolStripMenuItem.Click += new System.EventHandler(this.レスキューモードToolStripMenuItem_Click);
    // 
    // 販売管理ソフト用CSV作成ToolStripMenuItem
    // 
    this.販売管理ソフト用CSV作成ToolStripMenuItem.Name = "販売管理ソフト用CSV作成ToolStripMenuItem";
    this.販売管理ソフト用CSV作成ToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
    this.販売管理ソフト用CSV作成ToolStripMenuItem.Text = "弥生販売用CSV作成";
    this.販売管理ソフト用CSV作成ToolStripMenuItem.Click += new System.EventHandler(this.販売管理ソフト用CSV作成ToolStripMenuItem_Click);
    // 
    // ヘルプToolStripMenuItem
    // 
    this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.目次ToolStripMenuItem,
            this.バージョン情報ToolStripMenuItem1,
            this.ライセンスキーのToolStripMenuItem});
    this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
    this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(71, 24);
    this.ヘルプToolStripMenuItem.Text = "ヘルプ";
    // 
    // 目次ToolStripMenuItem
    // 
    this.目次ToolStripMenuItem.Name = "目次ToolStripMenuItem";
    this.目次ToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
    this.目次ToolStripMenuItem.Text = "説明書";
    this.目次ToolStripMenuItem.Click += new System.EventHandler(this.目次ToolStripMenuItem_Click);
    // 
    // バージョン情報ToolStripMenuItem1
    // 
    this.バージョン情報ToolStripMenuItem1.Name = "バージョン情報ToolStripMenuItem1";
    this.バージョン情報ToolStripMenuItem1.Size = new System.Drawing.Size(246, 22);
    this.バージョン情報ToolStripMenuItem1.Text = "バージョン情報";
    this.バージョン情報ToolStripMenuItem1.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
    // 
    // ライセンスキーのToolStripMenuItem
    // 
    this.ライセンスキーのToolStripMenuItem.Name = "ライセンスキーのToolStripMenuItem";
    this.ライセンスキーのToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
    this.ライセンスキーのToolStripMenuItem.Text = "ライセンスキーの入力";
    this.ライセンスキーのToolStripMenuItem.Click += new System.EventHandler(this.ライセンスキーのToolStripMenuItem_Click);
    // 
    // 接続先切替ToolStripMenuItem
    // 
    this.接続先切替ToolStripMenuItem.Name = "接続先切替ToolStripMenuItem";
    this.接続先切替ToolStripMenuItem.Size = new System.Drawing.Size(105, 24);
    this.接続先切替ToolStripMenuItem.Text = "接続先切替";
    this.接続先切替ToolStripMenuItem.Click += new System.EventHandler(this.接続先切替ToolStripMenuItem_Click);
    // 
    // printDocument1
    // 
    this.printDocument1.OriginAtMargins = true;
    this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
    // 
    // printPreviewDialog1
    // 
    this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
    this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
    this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
    this.printPreviewDialog1.Enabled = true;
    this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
    this.printPreviewDialog1.Name = "printPreviewDialog1";
    this.printPreviewDialog1.Visible = false;
    // 
    // MainForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(824, 701);
    this.Controls.Add(this.tabControl1);
    this.Controls.Add(this.menuStrip1);
    this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
    this.MainMenuStrip = this.menuStrip1;
    this.Name = "MainForm";
    this.Text = "MainForm";
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
    this.Load += new System.EventHandler(this.MainForm_Load);
    this.tabControl1.ResumeLayout(false);
    this.tabPage1.ResumeLayout(false);
    this.tabPage1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
    this.groupBox4.ResumeLayout(false);
    this.groupBox3.ResumeLayout(false);
    this.groupBox2.ResumeLayout(false);
    this.groupBox1.ResumeLayout(false);
    this.groupBox1.PerformLayout();
    this.tabPage2.ResumeLayout(false);
    this.groupBox9.ResumeLayout(false);
    this.groupBox8.ResumeLayout(false);
    this.groupBox7.ResumeLayout(false);
    this.groupBox6.ResumeLayout(false);
    this.groupBox5.ResumeLayout(false);
    this.tabPage3.ResumeLayout(false);
    this.tabPage3.PerformLayout();
    this.tabPage4.ResumeLayout(false);
    this.tabPage4.PerformLayout();
    this.tabPage5.ResumeLayout(false);
    this.tabPage5.PerformLayout();
    this.menuStrip1.ResumeLayout(false);
    this.menuStrip1.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();

}

	//-------------------------------------------------

    private void backupVps()
    {
    }
    private void restoreVps()
    {
    }
}//class MainForm
//##################################################
}//namespace csLPG
