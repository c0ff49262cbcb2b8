/*
 * A Windows Forms screen that records one customer's container delivery as a chain of text boxes,
 * each unlocked by pressing Enter in the previous one. readCstmData loads the customer's history
 * rows into the grid and primes shared fields such as pmeter, rometer, yobizan and pkdate. The
 * KeyDown handlers then run in a fixed order (date, handed-over containers, received containers,
 * meter, side, consumption-side remainder, reserve-side remainder, 30-day figure, confirmation),
 * and each reads fields set by the earlier ones. A yellow preview row is added to the grid before
 * confirmation; choice 1 then writes the inspection, container, history and customer tables
 * through MySub and DbFunc, with the data/yobi update in its own transaction. inputInvisible,
 * kakuninInvisible and dgvReset return the screen to its idle state when the customer changes or
 * the entry is cancelled.
 */
namespace csLPG
{
  public class FormHaiso : System.Windows.Forms.Form
  {
    #region IDisposable
    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Disposes the designer container only when disposing is true; the base call runs in both
      // cases.
      if( disposing )
      { if ( components != null ) components.Dispose(); }
      base.Dispose( disposing );
    }
    #endregion
    #region メンバー
    /// <summary>
    /// Static, so every FormHaiso instance shares the table last filled by readCstmData; it holds
    /// the customer's data rows ordered by 検針日.
    /// </summary>
    private static System.Data.DataTable dtbl;
    private string sqlStr;
    /// <summary>
    /// Kept equal to the number of grid rows before the preview row is added. readCstmData counts
    /// each data row plus two extra per meter-change row, so after tBxAvg_KeyDown adds its row,
    /// Rows[rowNum] is that preview row, and option 2 removes it by this index. Static like dtbl.
    /// </summary>
    private static int rowNum;			// dataGridView1の行数

    private string hdate;				// 配送日（本日）

    private string pkdate;				// 前回検針日
    /// <summary>
    /// Set in tBxHdate_KeyDown from the delivery date and pkdate; zero makes tBxHmeter_KeyDown fall
    /// back to avgLast instead of dividing.
    /// </summary>
    private int days;					// 今回の日数

    private double meter;				// 今回検針値
    private double pmeter;				// 前回検針値
    private double rometer;				// 前回の切指
    /// <summary>
    /// Built in two steps: tBxSiyoZan_KeyDown sets it to meter plus the consumption-side remainder,
    /// and tBxYobiZan_KeyDown subtracts the reserve-side remainder when ci.bomb is 1. It is then
    /// saved as 切指針 and used for the forecast date.
    /// </summary>
    private double rometerNew;			// 今回の切指
    private double syohi;				// 消費量（今回）
    private double syohiZan;			// 処方容器の残量
    private double yobizan;				// yobi_zanテーブルの値
    /// <summary>
    /// Proposed by tBxWhich_KeyDown, then overwritten by whatever the user confirms in tBxYobiZan;
    /// the final value is written to the yobi table and shown in the preview row.
    /// </summary>
    private double yobizanNew;			// 次回の予備側残量
    private double avgLast;				// 前回までの日平均の平均
    /// <summary>
    /// Daily figure used for the forecast. It starts as avgNow, may be raised to ci.avg_avg, and is
    /// finally replaced by the user's 30-day entry divided by 30.
    /// </summary>
    private double avg;					// 今回算出値の平均
    private double avgNow;				// 今回の日平均
    private string tmp;					// 文字列途上の変数
    private MySub.cstminfo ci;			// 顧客キー情報
    private string[] pbombAry;			// 今回引渡容器リスト
    private double pbombVol;			// 引渡し容器から計算容量
    private string[] rbombAry;			// 今回受取容器リスト
    private int which;					// 消費側
    private string plandate;			// 次回予想日

    private int currenti;				// コンボボックスで選択された代わりです
    private int cstmCount;				// 顧客数　0オリジン
    private string cstm;				// 顧客番号文字列
    private string siyoBomb;			// 消費側容器(データーベースからの顧客情報)
    private string yobiBomb;			// 予備側容器(データーベースからの顧客情報)
    private string siyoBombNew;			// 消費側容器(登録　⇒　次回は使用側のボンベ)
    private string yobiBombNew;			// 予備側容器(登録)
    private string rBombs;				// 受取容器の文字串
    private string pBombs;				// 引渡容器の文字串
    private string yobizanCalcTmp;		// vm406のコンテナの様子を計算式にして格納
    /// <summary>
    /// Cleared only in tBxPbomb_KeyDown and appended to in both the handed-over and received
    /// handlers, so it lists unregistered codes from both boxes when tBxRbomb_KeyDown shows the
    /// caution.
    /// </summary>
    private string chkstr;				// 引渡の未登録容器をいれる
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnCls;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Button btnReadData;
    private System.Windows.Forms.Label lcstminfo;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.Label lhdate;
    private System.Windows.Forms.Label lpbomb;
    private System.Windows.Forms.Label lrbomb;
    private System.Windows.Forms.Label lhmeter;
    private System.Windows.Forms.Label lwhich1;
    private System.Windows.Forms.Label lSyohi;
    private System.Windows.Forms.Label lAvg;
    private System.Windows.Forms.TextBox tBxHdate;
    private System.Windows.Forms.TextBox tBxPbomb;
    private System.Windows.Forms.TextBox tBxRbomb;
    private System.Windows.Forms.TextBox tBxHmeter;
    private System.Windows.Forms.TextBox tBxWhich;
    private System.Windows.Forms.TextBox tBxSyohi;
    private System.Windows.Forms.TextBox tBxAvg;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.CheckBox checkBox2;
    private System.Windows.Forms.CheckBox checkBox3;
    private System.Windows.Forms.CheckBox checkBox4;
    private System.Windows.Forms.CheckBox checkBox5;
    private System.Windows.Forms.CheckBox checkBox6;
    private System.Windows.Forms.CheckBox checkBox7;
    private System.Windows.Forms.CheckBox checkBox8;
    private System.Windows.Forms.CheckBox checkBox9;
    private System.Windows.Forms.CheckBox checkBox10;
    private System.Windows.Forms.TextBox tBxAvgAvg;
    private System.Windows.Forms.Label lAvgAvg;
    private System.Windows.Forms.TextBox tBxAvgMax;
    private System.Windows.Forms.Label lAvgMax;
    private System.Windows.Forms.TextBox tBxAvgNow;
    private System.Windows.Forms.Label lAvgNow;
    private System.Windows.Forms.Label l30xAvg;
    private System.Windows.Forms.Label lkakunin;
    private System.Windows.Forms.Label lkakunin1;
    private System.Windows.Forms.Label lkakunin2;
    private System.Windows.Forms.Label lkakunin3;
    private System.Windows.Forms.TextBox tBxKakunin;
    private System.Windows.Forms.Label lnext1;
    private System.Windows.Forms.Label lnext2;
    private System.Windows.Forms.TextBox tBxNext;
    private System.Windows.Forms.TextBox tBxRoMeter;
    private System.Windows.Forms.Label lRoMeter;
    private System.Windows.Forms.TextBox tBxSiyoZan;
    private System.Windows.Forms.Label lsiyozan;
    private System.Windows.Forms.TextBox tBxYobiZan;
    private System.Windows.Forms.Label lyobizan;
    private System.Windows.Forms.TextBox tBxYobiVol;
    private System.Windows.Forms.Label lyobiVol;
    private System.Windows.Forms.Label lcaution;
    private System.Windows.Forms.Label lsiyoinfo0;
    private System.Windows.Forms.Label lyobiinfo0;
    private System.Windows.Forms.Label lsiyoinfo;
    private System.Windows.Forms.Label lyobiinfo;
    private System.Windows.Forms.Label lsyohizanCalc;
    private System.Windows.Forms.Label lyobizanCalc;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label labelHint1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
    #endregion
    #region Constractor
    public FormHaiso()
    {
      // Must run first: the checkbox captions and combo items below are assigned to controls it
      // creates.
      InitializeComponent();

      // 点検項目の取得
      checkBox1.Text  = ConfOpt.tnknItem[1];
      // Captions come from ConfOpt.tnknItem indices 1 through 10 (index 0 is not read), so that
      // array needs at least 11 entries; the designer caption of checkBox10 is overwritten too.
      checkBox2.Text  = ConfOpt.tnknItem[2];
      checkBox3.Text  = ConfOpt.tnknItem[3];
      checkBox4.Text  = ConfOpt.tnknItem[4];
      checkBox5.Text  = ConfOpt.tnknItem[5];
      checkBox6.Text  = ConfOpt.tnknItem[6];
      checkBox7.Text  = ConfOpt.tnknItem[7];
      checkBox8.Text  = ConfOpt.tnknItem[8];
      checkBox9.Text  = ConfOpt.tnknItem[9];
      checkBox10.Text = ConfOpt.tnknItem[10];

      // The default delivery date is today in the current culture's short date format.
      // tBxHdate_KeyDown replaces it with the confirmed entry, and customers read later through
      // tBxNext reuse that value.
      hdate = System.DateTime.Today.ToShortDateString();

      comboBox1.Items.AddRange(ConfOpt.numCstms);	// 検針顧客リスト
      cstmCount = ConfOpt.numCstms.Length - 1;
      rowNum = 0;			//dataGridView1の行数のカウンタね
      // Order matters: dgvReset clears the grid and fields, then the two helpers lock the inputs
      // and hide the confirmation prompts, so only the customer combo is live.
      dgvReset();			// datagridViewの初期化
      inputInvisible();
      kakuninInvisible();
      comboBox1.Focus();	//初期のカーソルの位置
    }
    #endregion

    #region Windows フォーム デザイナで生成されたコード
    /// <summary>
    /// Designer layout. comboBox1's Click is wired to the same handler as SelectedIndexChanged, so
    /// merely clicking the combo clears the grid and locks the inputs. Each entry box has a
    /// KeyDown/KeyPress pair that drives the Enter-key sequence.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      this.btnCls = new System.Windows.Forms.Button();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.btnReadData = new System.Windows.Forms.Button();
      this.lcstminfo = new System.Windows.Forms.Label();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.lhdate = new System.Windows.Forms.Label();
      this.lpbomb = new System.Windows.Forms.Label();
      this.lrbomb = new System.Windows.Forms.Label();
      this.lhmeter = new System.Windows.Forms.Label();
      this.lwhich1 = new System.Windows.Forms.Label();
      this.lSyohi = new System.Windows.Forms.Label();
      this.lAvg = new System.Windows.Forms.Label();
      this.tBxHdate = new System.Windows.Forms.TextBox();
      this.tBxPbomb = new System.Windows.Forms.TextBox();
      this.tBxRbomb = new System.Windows.Forms.TextBox();
      this.tBxHmeter = new System.Windows.Forms.TextBox();
      this.tBxWhich = new System.Windows.Forms.TextBox();
      this.tBxSyohi = new System.Windows.Forms.TextBox();
      this.tBxAvg = new System.Windows.Forms.TextBox();
      this.label15 = new System.Windows.Forms.Label();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.checkBox2 = new System.Windows.Forms.CheckBox();
      this.checkBox3 = new System.Windows.Forms.CheckBox();
      this.checkBox4 = new System.Windows.Forms.CheckBox();
      this.checkBox5 = new System.Windows.Forms.CheckBox();
      this.checkBox6 = new System.Windows.Forms.CheckBox();
      this.checkBox7 = new System.Windows.Forms.CheckBox();
      this.checkBox8 = new System.Windows.Forms.CheckBox();
      this.checkBox9 = new System.Windows.Forms.CheckBox();
      this.checkBox10 = new System.Windows.Forms.CheckBox();
      this.tBxAvgAvg = new System.Windows.Forms.TextBox();
      this.lAvgAvg = new System.Windows.Forms.Label();
      this.tBxAvgMax = new System.Windows.Forms.TextBox();
      this.lAvgMax = new System.Windows.Forms.Label();
      this.tBxAvgNow = new System.Windows.Forms.TextBox();
      this.lAvgNow = new System.Windows.Forms.Label();
      this.l30xAvg = new System.Windows.Forms.Label();
      this.lkakunin = new System.Windows.Forms.Label();
      this.lkakunin1 = new System.Windows.Forms.Label();
      this.lkakunin2 = new System.Windows.Forms.Label();
      this.lkakunin3 = new System.Windows.Forms.Label();
      this.tBxKakunin = new System.Windows.Forms.TextBox();
      this.lnext1 = new System.Windows.Forms.Label();
      this.lnext2 = new System.Windows.Forms.Label();
      this.tBxNext = new System.Windows.Forms.TextBox();
      this.tBxRoMeter = new System.Windows.Forms.TextBox();
      this.lRoMeter = new System.Windows.Forms.Label();
      this.tBxSiyoZan = new System.Windows.Forms.TextBox();
      this.lsiyozan = new System.Windows.Forms.Label();
      this.tBxYobiZan = new System.Windows.Forms.TextBox();
      this.lyobizan = new System.Windows.Forms.Label();
      this.tBxYobiVol = new System.Windows.Forms.TextBox();
      this.lyobiVol = new System.Windows.Forms.Label();
      this.lcaution = new System.Windows.Forms.Label();
      this.lsiyoinfo0 = new System.Windows.Forms.Label();
      this.lyobiinfo0 = new System.Windows.Forms.Label();
      this.lsiyoinfo = new System.Windows.Forms.Label();
      this.lyobiinfo = new System.Windows.Forms.Label();
      this.lsyohizanCalc = new System.Windows.Forms.Label();
      this.lyobizanCalc = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.labelHint1 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      //
      // btnCls
      //
      this.btnCls.Location = new System.Drawing.Point(4, 4);
      this.btnCls.Name = "btnCls";
      this.btnCls.Size = new System.Drawing.Size(75, 25);
      this.btnCls.TabIndex = 0;
      this.btnCls.TabStop = false;
      this.btnCls.Text = "閉じる";
      this.btnCls.UseVisualStyleBackColor = true;
      this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
      //
      // comboBox1
      //
      this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(88, 4);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(433, 24);
      this.comboBox1.TabIndex = 0;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
      this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
      this.comboBox1.Click += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      //
      // btnReadData
      //
      this.btnReadData.Location = new System.Drawing.Point(549, 4);
      this.btnReadData.Name = "btnReadData";
      this.btnReadData.Size = new System.Drawing.Size(81, 25);
      this.btnReadData.TabIndex = 3;
      this.btnReadData.TabStop = false;
      this.btnReadData.Text = "読込";
      this.btnReadData.UseVisualStyleBackColor = true;
      this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
      //
      // lcstminfo
      //
      this.lcstminfo.AutoSize = true;
      this.lcstminfo.Location = new System.Drawing.Point(12, 33);
      this.lcstminfo.Name = "lcstminfo";
      this.lcstminfo.Size = new System.Drawing.Size(80, 16);
      this.lcstminfo.TabIndex = 4;
      this.lcstminfo.Text = "cstminfo";
      //
      // dataGridView1
      //
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.Column1,
        this.Column2,
        this.Column3,
        this.Column4,
        this.Column11,
        this.Column12,
        this.Column14,
        this.Column18,
        this.Column15,
        this.Column17,
        this.Column5,
        this.Column20});
      this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point(0, 53);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowTemplate.Height = 24;
      this.dataGridView1.Size = new System.Drawing.Size(1210, 384);
      this.dataGridView1.TabIndex = 5;
      //
      // lhdate
      //
      this.lhdate.AutoSize = true;
      this.lhdate.Location = new System.Drawing.Point(315, 12);
      this.lhdate.Name = "lhdate";
      this.lhdate.Size = new System.Drawing.Size(77, 16);
      this.lhdate.TabIndex = 8;
      this.lhdate.Text = "配 送 日";
      //
      // lpbomb
      //
      this.lpbomb.AutoSize = true;
      this.lpbomb.Location = new System.Drawing.Point(316, 36);
      this.lpbomb.Name = "lpbomb";
      this.lpbomb.Size = new System.Drawing.Size(76, 16);
      this.lpbomb.TabIndex = 9;
      this.lpbomb.Text = "引渡容器";
      //
      // lrbomb
      //
      this.lrbomb.AutoSize = true;
      this.lrbomb.Location = new System.Drawing.Point(316, 60);
      this.lrbomb.Name = "lrbomb";
      this.lrbomb.Size = new System.Drawing.Size(76, 16);
      this.lrbomb.TabIndex = 11;
      this.lrbomb.Text = "受取容器";
      this.lrbomb.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lhmeter
      //
      this.lhmeter.AutoSize = true;
      this.lhmeter.Location = new System.Drawing.Point(316, 84);
      this.lhmeter.Name = "lhmeter";
      this.lhmeter.Size = new System.Drawing.Size(76, 16);
      this.lhmeter.TabIndex = 12;
      this.lhmeter.Text = "取付指針";
      //
      // lwhich1
      //
      this.lwhich1.AutoSize = true;
      this.lwhich1.Location = new System.Drawing.Point(237, 132);
      this.lwhich1.Name = "lwhich1";
      this.lwhich1.Size = new System.Drawing.Size(155, 16);
      this.lwhich1.TabIndex = 13;
      this.lwhich1.Text = "消費側 1 予備側 2";
      this.lwhich1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lSyohi
      //
      this.lSyohi.Location = new System.Drawing.Point(242, 108);
      this.lSyohi.Name = "lSyohi";
      this.lSyohi.Size = new System.Drawing.Size(150, 16);
      this.lSyohi.TabIndex = 15;
      this.lSyohi.Text = "32日間の消費量";
      this.lSyohi.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lAvg
      //
      this.lAvg.AutoSize = true;
      this.lAvg.Location = new System.Drawing.Point(213, 204);
      this.lAvg.Name = "lAvg";
      this.lAvg.Size = new System.Drawing.Size(179, 16);
      this.lAvg.TabIndex = 17;
      this.lAvg.Text = "予想日算出値（30日）";
      //
      // tBxHdate
      //
      this.tBxHdate.Location = new System.Drawing.Point(400, 9);
      this.tBxHdate.Name = "tBxHdate";
      this.tBxHdate.Size = new System.Drawing.Size(100, 23);
      this.tBxHdate.TabIndex = 0;
      this.tBxHdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxHdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxHdate_KeyDown);
      this.tBxHdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxHdate_KeyPress);
      //
      // tBxPbomb
      //
      this.tBxPbomb.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tBxPbomb.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.tBxPbomb.Location = new System.Drawing.Point(400, 33);
      this.tBxPbomb.Name = "tBxPbomb";
      this.tBxPbomb.Size = new System.Drawing.Size(532, 23);
      this.tBxPbomb.TabIndex = 1;
      this.tBxPbomb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxPbomb_KeyDown);
      this.tBxPbomb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxPbomb_KeyPress);
      //
      // tBxRbomb
      //
      this.tBxRbomb.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tBxRbomb.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.tBxRbomb.Location = new System.Drawing.Point(400, 57);
      this.tBxRbomb.Name = "tBxRbomb";
      this.tBxRbomb.Size = new System.Drawing.Size(532, 23);
      this.tBxRbomb.TabIndex = 2;
      this.tBxRbomb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxRbomb_KeyDown);
      this.tBxRbomb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxRbomb_KeyPress);
      //
      // tBxHmeter
      //
      this.tBxHmeter.Location = new System.Drawing.Point(400, 81);
      this.tBxHmeter.Name = "tBxHmeter";
      this.tBxHmeter.Size = new System.Drawing.Size(100, 23);
      this.tBxHmeter.TabIndex = 3;
      this.tBxHmeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxHmeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxHmeter_KeyDown);
      this.tBxHmeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxHmeter_KeyPress);
      //
      // tBxWhich
      //
      this.tBxWhich.Location = new System.Drawing.Point(400, 129);
      this.tBxWhich.Name = "tBxWhich";
      this.tBxWhich.Size = new System.Drawing.Size(100, 23);
      this.tBxWhich.TabIndex = 5;
      this.tBxWhich.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxWhich.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxWhich_KeyDown);
      this.tBxWhich.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxWhich_KeyPress);
      //
      // tBxSyohi
      //
      this.tBxSyohi.Location = new System.Drawing.Point(400, 105);
      this.tBxSyohi.Name = "tBxSyohi";
      this.tBxSyohi.Size = new System.Drawing.Size(100, 23);
      this.tBxSyohi.TabIndex = 4;
      this.tBxSyohi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      //
      // tBxAvg
      //
      this.tBxAvg.Location = new System.Drawing.Point(400, 201);
      this.tBxAvg.Name = "tBxAvg";
      this.tBxAvg.Size = new System.Drawing.Size(100, 23);
      this.tBxAvg.TabIndex = 8;
      this.tBxAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxAvg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxAvg_KeyDown);
      this.tBxAvg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxAvg_KeyPress);
      //
      // label15
      //
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(944, 12);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(76, 16);
      this.label15.TabIndex = 32;
      this.label15.Text = "保安点検";
      //
      // checkBox1
      //
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(944, 29);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(108, 20);
      this.checkBox1.TabIndex = 33;
      this.checkBox1.Text = "checkBox1";
      this.checkBox1.UseVisualStyleBackColor = true;
      //
      // checkBox2
      //
      this.checkBox2.AutoSize = true;
      this.checkBox2.Location = new System.Drawing.Point(944, 50);
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.Size = new System.Drawing.Size(108, 20);
      this.checkBox2.TabIndex = 34;
      this.checkBox2.Text = "checkBox2";
      this.checkBox2.UseVisualStyleBackColor = true;
      //
      // checkBox3
      //
      this.checkBox3.AutoSize = true;
      this.checkBox3.Location = new System.Drawing.Point(944, 71);
      this.checkBox3.Name = "checkBox3";
      this.checkBox3.Size = new System.Drawing.Size(108, 20);
      this.checkBox3.TabIndex = 35;
      this.checkBox3.Text = "checkBox3";
      this.checkBox3.UseVisualStyleBackColor = true;
      //
      // checkBox4
      //
      this.checkBox4.AutoSize = true;
      this.checkBox4.Location = new System.Drawing.Point(944, 92);
      this.checkBox4.Name = "checkBox4";
      this.checkBox4.Size = new System.Drawing.Size(108, 20);
      this.checkBox4.TabIndex = 36;
      this.checkBox4.Text = "checkBox4";
      this.checkBox4.UseVisualStyleBackColor = true;
      //
      // checkBox5
      //
      this.checkBox5.AutoSize = true;
      this.checkBox5.Location = new System.Drawing.Point(944, 113);
      this.checkBox5.Name = "checkBox5";
      this.checkBox5.Size = new System.Drawing.Size(108, 20);
      this.checkBox5.TabIndex = 37;
      this.checkBox5.Text = "checkBox5";
      this.checkBox5.UseVisualStyleBackColor = true;
      //
      // checkBox6
      //
      this.checkBox6.AutoSize = true;
      this.checkBox6.Location = new System.Drawing.Point(944, 134);
      this.checkBox6.Name = "checkBox6";
      this.checkBox6.Size = new System.Drawing.Size(108, 20);
      this.checkBox6.TabIndex = 42;
      this.checkBox6.Text = "checkBox6";
      this.checkBox6.UseVisualStyleBackColor = true;
      //
      // checkBox7
      //
      this.checkBox7.AutoSize = true;
      this.checkBox7.Location = new System.Drawing.Point(944, 155);
      this.checkBox7.Name = "checkBox7";
      this.checkBox7.Size = new System.Drawing.Size(108, 20);
      this.checkBox7.TabIndex = 41;
      this.checkBox7.Text = "checkBox7";
      this.checkBox7.UseVisualStyleBackColor = true;
      //
      // checkBox8
      //
      this.checkBox8.AutoSize = true;
      this.checkBox8.Location = new System.Drawing.Point(944, 176);
      this.checkBox8.Name = "checkBox8";
      this.checkBox8.Size = new System.Drawing.Size(108, 20);
      this.checkBox8.TabIndex = 40;
      this.checkBox8.Text = "checkBox8";
      this.checkBox8.UseVisualStyleBackColor = true;
      //
      // checkBox9
      //
      this.checkBox9.AutoSize = true;
      this.checkBox9.Location = new System.Drawing.Point(944, 197);
      this.checkBox9.Name = "checkBox9";
      this.checkBox9.Size = new System.Drawing.Size(108, 20);
      this.checkBox9.TabIndex = 39;
      this.checkBox9.Text = "checkBox9";
      this.checkBox9.UseVisualStyleBackColor = true;
      this.checkBox9.Visible = false;
      //
      // checkBox10
      //
      this.checkBox10.AutoSize = true;
      this.checkBox10.Location = new System.Drawing.Point(944, 218);
      this.checkBox10.Name = "checkBox10";
      this.checkBox10.Size = new System.Drawing.Size(257, 20);
      this.checkBox10.TabIndex = 38;
      this.checkBox10.Text = "マイコンメータ漏洩,警報表示";
      this.checkBox10.UseVisualStyleBackColor = true;
      //
      // tBxAvgAvg
      //
      this.tBxAvgAvg.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
      this.tBxAvgAvg.Location = new System.Drawing.Point(746, 177);
      this.tBxAvgAvg.Name = "tBxAvgAvg";
      this.tBxAvgAvg.Size = new System.Drawing.Size(70, 23);
      this.tBxAvgAvg.TabIndex = 54;
      this.tBxAvgAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      //
      // lAvgAvg
      //
      this.lAvgAvg.AutoSize = true;
      this.lAvgAvg.Location = new System.Drawing.Point(650, 180);
      this.lAvgAvg.Name = "lAvgAvg";
      this.lAvgAvg.Size = new System.Drawing.Size(93, 16);
      this.lAvgAvg.TabIndex = 53;
      this.lAvgAvg.Text = "過去の平均";
      //
      // tBxAvgMax
      //
      this.tBxAvgMax.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
      this.tBxAvgMax.Location = new System.Drawing.Point(746, 201);
      this.tBxAvgMax.Name = "tBxAvgMax";
      this.tBxAvgMax.Size = new System.Drawing.Size(70, 23);
      this.tBxAvgMax.TabIndex = 56;
      this.tBxAvgMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      //
      // lAvgMax
      //
      this.lAvgMax.AutoSize = true;
      this.lAvgMax.Location = new System.Drawing.Point(650, 204);
      this.lAvgMax.Name = "lAvgMax";
      this.lAvgMax.Size = new System.Drawing.Size(93, 16);
      this.lAvgMax.TabIndex = 55;
      this.lAvgMax.Text = "過去の最大";
      //
      // tBxAvgNow
      //
      this.tBxAvgNow.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
      this.tBxAvgNow.Location = new System.Drawing.Point(746, 153);
      this.tBxAvgNow.Name = "tBxAvgNow";
      this.tBxAvgNow.Size = new System.Drawing.Size(70, 23);
      this.tBxAvgNow.TabIndex = 63;
      this.tBxAvgNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      //
      // lAvgNow
      //
      this.lAvgNow.AutoSize = true;
      this.lAvgNow.Location = new System.Drawing.Point(650, 156);
      this.lAvgNow.Name = "lAvgNow";
      this.lAvgNow.Size = new System.Drawing.Size(93, 16);
      this.lAvgNow.TabIndex = 62;
      this.lAvgNow.Text = "今回の平均";
      //
      // l30xAvg
      //
      this.l30xAvg.AutoSize = true;
      this.l30xAvg.Location = new System.Drawing.Point(672, 132);
      this.l30xAvg.Name = "l30xAvg";
      this.l30xAvg.Size = new System.Drawing.Size(121, 16);
      this.l30xAvg.TabIndex = 64;
      this.l30xAvg.Text = "日平均 X 30日";
      //
      // lkakunin
      //
      this.lkakunin.AutoSize = true;
      this.lkakunin.Location = new System.Drawing.Point(6, 12);
      this.lkakunin.Name = "lkakunin";
      this.lkakunin.Size = new System.Drawing.Size(178, 16);
      this.lkakunin.TabIndex = 67;
      this.lkakunin.Text = "以上でよろしいですか";
      this.lkakunin.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lkakunin1
      //
      this.lkakunin1.AutoSize = true;
      this.lkakunin1.Location = new System.Drawing.Point(28, 36);
      this.lkakunin1.Name = "lkakunin1";
      this.lkakunin1.Size = new System.Drawing.Size(78, 16);
      this.lkakunin1.TabIndex = 68;
      this.lkakunin1.Text = "(1) はい";
      this.lkakunin1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lkakunin2
      //
      this.lkakunin2.AutoSize = true;
      this.lkakunin2.Location = new System.Drawing.Point(28, 60);
      this.lkakunin2.Name = "lkakunin2";
      this.lkakunin2.Size = new System.Drawing.Size(95, 16);
      this.lkakunin2.TabIndex = 69;
      this.lkakunin2.Text = "(2) いいえ";
      this.lkakunin2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lkakunin3
      //
      this.lkakunin3.AutoSize = true;
      this.lkakunin3.Location = new System.Drawing.Point(28, 84);
      this.lkakunin3.Name = "lkakunin3";
      this.lkakunin3.Size = new System.Drawing.Size(129, 16);
      this.lkakunin3.TabIndex = 70;
      this.lkakunin3.Text = "(3) キャンセル";
      this.lkakunin3.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // tBxKakunin
      //
      this.tBxKakunin.Location = new System.Drawing.Point(162, 81);
      this.tBxKakunin.Name = "tBxKakunin";
      this.tBxKakunin.Size = new System.Drawing.Size(59, 23);
      this.tBxKakunin.TabIndex = 9;
      this.tBxKakunin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxKakunin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxKakunin_KeyDown);
      this.tBxKakunin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKakunin_KeyPress);
      //
      // lnext1
      //
      this.lnext1.AutoSize = true;
      this.lnext1.Location = new System.Drawing.Point(59, 108);
      this.lnext1.Name = "lnext1";
      this.lnext1.Size = new System.Drawing.Size(110, 16);
      this.lnext1.TabIndex = 72;
      this.lnext1.Text = "保存しました";
      this.lnext1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lnext2
      //
      this.lnext2.AutoSize = true;
      this.lnext2.Location = new System.Drawing.Point(9, 163);
      this.lnext2.Name = "lnext2";
      this.lnext2.Size = new System.Drawing.Size(127, 16);
      this.lnext2.TabIndex = 73;
      this.lnext2.Text = "顧客番号を入力";
      this.lnext2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // tBxNext
      //
      this.tBxNext.Location = new System.Drawing.Point(141, 160);
      this.tBxNext.Name = "tBxNext";
      this.tBxNext.Size = new System.Drawing.Size(87, 23);
      this.tBxNext.TabIndex = 10;
      this.tBxNext.Text = "123456789";
      this.tBxNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNext_KeyDown);
      this.tBxNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxNext_KeyPress);
      //
      // tBxRoMeter
      //
      this.tBxRoMeter.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
      this.tBxRoMeter.Location = new System.Drawing.Point(574, 81);
      this.tBxRoMeter.Name = "tBxRoMeter";
      this.tBxRoMeter.Size = new System.Drawing.Size(70, 23);
      this.tBxRoMeter.TabIndex = 77;
      this.tBxRoMeter.Text = "9999.9";
      this.tBxRoMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      //
      // lRoMeter
      //
      this.lRoMeter.AutoSize = true;
      this.lRoMeter.Location = new System.Drawing.Point(516, 84);
      this.lRoMeter.Name = "lRoMeter";
      this.lRoMeter.Size = new System.Drawing.Size(59, 16);
      this.lRoMeter.TabIndex = 76;
      this.lRoMeter.Text = "切指針";
      //
      // tBxSiyoZan
      //
      this.tBxSiyoZan.Location = new System.Drawing.Point(400, 153);
      this.tBxSiyoZan.Name = "tBxSiyoZan";
      this.tBxSiyoZan.Size = new System.Drawing.Size(100, 23);
      this.tBxSiyoZan.TabIndex = 6;
      this.tBxSiyoZan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxSiyoZan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxSiyoZan_KeyDown);
      this.tBxSiyoZan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxSiyoZan_KeyPress);
      //
      // lsiyozan
      //
      this.lsiyozan.AutoSize = true;
      this.lsiyozan.Location = new System.Drawing.Point(299, 156);
      this.lsiyozan.Name = "lsiyozan";
      this.lsiyozan.Size = new System.Drawing.Size(93, 16);
      this.lsiyozan.TabIndex = 78;
      this.lsiyozan.Text = "消費側残量";
      this.lsiyozan.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // tBxYobiZan
      //
      this.tBxYobiZan.Location = new System.Drawing.Point(400, 177);
      this.tBxYobiZan.Name = "tBxYobiZan";
      this.tBxYobiZan.Size = new System.Drawing.Size(100, 23);
      this.tBxYobiZan.TabIndex = 7;
      this.tBxYobiZan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxYobiZan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxYobiZan_KeyDown);
      this.tBxYobiZan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxYobiZan_KeyPress);
      //
      // lyobizan
      //
      this.lyobizan.AutoSize = true;
      this.lyobizan.Location = new System.Drawing.Point(299, 180);
      this.lyobizan.Name = "lyobizan";
      this.lyobizan.Size = new System.Drawing.Size(93, 16);
      this.lyobizan.TabIndex = 80;
      this.lyobizan.Text = "予備側残量";
      this.lyobizan.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // tBxYobiVol
      //
      this.tBxYobiVol.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
      this.tBxYobiVol.Location = new System.Drawing.Point(750, 81);
      this.tBxYobiVol.Name = "tBxYobiVol";
      this.tBxYobiVol.Size = new System.Drawing.Size(70, 23);
      this.tBxYobiVol.TabIndex = 83;
      this.tBxYobiVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      //
      // lyobiVol
      //
      this.lyobiVol.AutoSize = true;
      this.lyobiVol.Location = new System.Drawing.Point(669, 84);
      this.lyobiVol.Name = "lyobiVol";
      this.lyobiVol.Size = new System.Drawing.Size(76, 16);
      this.lyobiVol.TabIndex = 82;
      this.lyobiVol.Text = "予備残量";
      //
      // lcaution
      //
      this.lcaution.ForeColor = System.Drawing.Color.Red;
      this.lcaution.Location = new System.Drawing.Point(6, 229);
      this.lcaution.Name = "lcaution";
      this.lcaution.Size = new System.Drawing.Size(926, 16);
      this.lcaution.TabIndex = 84;
      this.lcaution.Text = "B999 は未登録";
      this.lcaution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // lsiyoinfo0
      //
      this.lsiyoinfo0.AutoSize = true;
      this.lsiyoinfo0.Location = new System.Drawing.Point(657, 8);
      this.lsiyoinfo0.Name = "lsiyoinfo0";
      this.lsiyoinfo0.Size = new System.Drawing.Size(93, 16);
      this.lsiyoinfo0.TabIndex = 85;
      this.lsiyoinfo0.Text = "消費側容器";
      //
      // lyobiinfo0
      //
      this.lyobiinfo0.AutoSize = true;
      this.lyobiinfo0.Location = new System.Drawing.Point(657, 29);
      this.lyobiinfo0.Name = "lyobiinfo0";
      this.lyobiinfo0.Size = new System.Drawing.Size(93, 16);
      this.lyobiinfo0.TabIndex = 86;
      this.lyobiinfo0.Text = "予備側容器";
      //
      // lsiyoinfo
      //
      this.lsiyoinfo.AutoSize = true;
      this.lsiyoinfo.Location = new System.Drawing.Point(748, 8);
      this.lsiyoinfo.Name = "lsiyoinfo";
      this.lsiyoinfo.Size = new System.Drawing.Size(93, 16);
      this.lsiyoinfo.TabIndex = 87;
      this.lsiyoinfo.Text = "消費側容器";
      //
      // lyobiinfo
      //
      this.lyobiinfo.AutoSize = true;
      this.lyobiinfo.Location = new System.Drawing.Point(748, 29);
      this.lyobiinfo.Name = "lyobiinfo";
      this.lyobiinfo.Size = new System.Drawing.Size(93, 16);
      this.lyobiinfo.TabIndex = 88;
      this.lyobiinfo.Text = "消費側容器";
      //
      // lsyohizanCalc
      //
      this.lsyohizanCalc.AutoSize = true;
      this.lsyohizanCalc.Location = new System.Drawing.Point(507, 156);
      this.lsyohizanCalc.Name = "lsyohizanCalc";
      this.lsyohizanCalc.Size = new System.Drawing.Size(89, 16);
      this.lsyohizanCalc.TabIndex = 89;
      this.lsyohizanCalc.Text = "10.0 -2.5";
      //
      // lyobizanCalc
      //
      this.lyobizanCalc.AutoSize = true;
      this.lyobizanCalc.Location = new System.Drawing.Point(507, 180);
      this.lyobizanCalc.Name = "lyobizanCalc";
      this.lyobizanCalc.Size = new System.Drawing.Size(89, 16);
      this.lyobizanCalc.TabIndex = 90;
      this.lyobizanCalc.Text = "10.0 -2.5";
      //
      // panel1
      //
      this.panel1.Controls.Add(this.labelHint1);
      this.panel1.Controls.Add(this.lrbomb);
      this.panel1.Controls.Add(this.lyobizanCalc);
      this.panel1.Controls.Add(this.lhdate);
      this.panel1.Controls.Add(this.lsyohizanCalc);
      this.panel1.Controls.Add(this.lpbomb);
      this.panel1.Controls.Add(this.lhmeter);
      this.panel1.Controls.Add(this.lwhich1);
      this.panel1.Controls.Add(this.lSyohi);
      this.panel1.Controls.Add(this.lAvg);
      this.panel1.Controls.Add(this.lcaution);
      this.panel1.Controls.Add(this.tBxHdate);
      this.panel1.Controls.Add(this.tBxYobiVol);
      this.panel1.Controls.Add(this.tBxPbomb);
      this.panel1.Controls.Add(this.lyobiVol);
      this.panel1.Controls.Add(this.tBxRbomb);
      this.panel1.Controls.Add(this.tBxYobiZan);
      this.panel1.Controls.Add(this.tBxHmeter);
      this.panel1.Controls.Add(this.lyobizan);
      this.panel1.Controls.Add(this.tBxWhich);
      this.panel1.Controls.Add(this.tBxSiyoZan);
      this.panel1.Controls.Add(this.tBxSyohi);
      this.panel1.Controls.Add(this.lsiyozan);
      this.panel1.Controls.Add(this.tBxAvg);
      this.panel1.Controls.Add(this.tBxRoMeter);
      this.panel1.Controls.Add(this.label15);
      this.panel1.Controls.Add(this.lRoMeter);
      this.panel1.Controls.Add(this.checkBox1);
      this.panel1.Controls.Add(this.tBxNext);
      this.panel1.Controls.Add(this.checkBox2);
      this.panel1.Controls.Add(this.lnext2);
      this.panel1.Controls.Add(this.checkBox3);
      this.panel1.Controls.Add(this.lnext1);
      this.panel1.Controls.Add(this.checkBox4);
      this.panel1.Controls.Add(this.tBxKakunin);
      this.panel1.Controls.Add(this.checkBox5);
      this.panel1.Controls.Add(this.lkakunin3);
      this.panel1.Controls.Add(this.checkBox10);
      this.panel1.Controls.Add(this.lkakunin2);
      this.panel1.Controls.Add(this.checkBox9);
      this.panel1.Controls.Add(this.lkakunin1);
      this.panel1.Controls.Add(this.checkBox8);
      this.panel1.Controls.Add(this.lkakunin);
      this.panel1.Controls.Add(this.checkBox7);
      this.panel1.Controls.Add(this.l30xAvg);
      this.panel1.Controls.Add(this.checkBox6);
      this.panel1.Controls.Add(this.tBxAvgNow);
      this.panel1.Controls.Add(this.lAvgAvg);
      this.panel1.Controls.Add(this.lAvgNow);
      this.panel1.Controls.Add(this.tBxAvgAvg);
      this.panel1.Controls.Add(this.tBxAvgMax);
      this.panel1.Controls.Add(this.lAvgMax);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 437);
      this.panel1.Margin = new System.Windows.Forms.Padding(4);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1210, 249);
      this.panel1.TabIndex = 1;
      //
      // labelHint1
      //
      this.labelHint1.AutoSize = true;
      this.labelHint1.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
      this.labelHint1.Location = new System.Drawing.Point(507, 12);
      this.labelHint1.Name = "labelHint1";
      this.labelHint1.Size = new System.Drawing.Size(232, 16);
      this.labelHint1.TabIndex = 91;
      this.labelHint1.Text = "Enter で次に進んでいきます";
      this.labelHint1.Visible = false;
      //
      // panel2
      //
      this.panel2.Controls.Add(this.comboBox1);
      this.panel2.Controls.Add(this.btnCls);
      this.panel2.Controls.Add(this.lyobiinfo);
      this.panel2.Controls.Add(this.btnReadData);
      this.panel2.Controls.Add(this.lsiyoinfo);
      this.panel2.Controls.Add(this.lcstminfo);
      this.panel2.Controls.Add(this.lyobiinfo0);
      this.panel2.Controls.Add(this.lsiyoinfo0);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Margin = new System.Windows.Forms.Padding(4);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1210, 53);
      this.panel2.TabIndex = 0;
      //
      // Column1
      //
      this.Column1.HeaderText = "   検針日  ";
      this.Column1.Name = "Column1";
      //
      // Column2
      //
      dataGridViewCellStyle1.Format = "0.0";
      dataGridViewCellStyle1.NullValue = null;
      this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
      this.Column2.HeaderText = "  指針  ";
      this.Column2.Name = "Column2";
      //
      // Column3
      //
      dataGridViewCellStyle2.Format = "0.0";
      dataGridViewCellStyle2.NullValue = null;
      this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
      this.Column3.HeaderText = "消費量";
      this.Column3.Name = "Column3";
      //
      // Column4
      //
      dataGridViewCellStyle3.Format = "0.000";
      dataGridViewCellStyle3.NullValue = null;
      this.Column4.DefaultCellStyle = dataGridViewCellStyle3;
      this.Column4.HeaderText = "日平均";
      this.Column4.Name = "Column4";
      //
      // Column11
      //
      this.Column11.HeaderText = " \u3000配送日\u3000";
      this.Column11.Name = "Column11";
      //
      // Column12
      //
      this.Column12.HeaderText = "\u3000\u3000引渡容器\u3000\u3000";
      this.Column12.Name = "Column12";
      //
      // Column14
      //
      this.Column14.HeaderText = "\u3000\u3000受取容器\u3000\u3000";
      this.Column14.Name = "Column14";
      //
      // Column18
      //
      dataGridViewCellStyle4.Format = "0.0";
      dataGridViewCellStyle4.NullValue = null;
      this.Column18.DefaultCellStyle = dataGridViewCellStyle4;
      this.Column18.HeaderText = "取付指針";
      this.Column18.Name = "Column18";
      //
      // Column15
      //
      dataGridViewCellStyle5.Format = "0.0";
      dataGridViewCellStyle5.NullValue = null;
      this.Column15.DefaultCellStyle = dataGridViewCellStyle5;
      this.Column15.HeaderText = "切指針";
      this.Column15.Name = "Column15";
      //
      // Column17
      //
      this.Column17.HeaderText = " \u3000予想日\u3000";
      this.Column17.Name = "Column17";
      //
      // Column5
      //
      this.Column5.HeaderText = "予備残";
      this.Column5.Name = "Column5";
      //
      // Column20
      //
      this.Column20.HeaderText = "";
      this.Column20.MinimumWidth = 2;
      this.Column20.Name = "Column20";
      this.Column20.Visible = false;
      this.Column20.Width = 2;
      //
      // FormHaiso
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1210, 686);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "FormHaiso";
      this.Text = "FormHaiso";
      this.Load += new System.EventHandler(this.FormHaiso_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    #region Form 的 method

    /// <summary>
    /// 配送日度
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxHdate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Step 1 of the entry sequence. Only Enter is acted on, and an empty box leaves the focus
      // here.
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        tmp = tBxHdate.Text.Trim();
        if(tmp == "") return;

        // The typed text is normalised by MySub.dateAddSlash and must pass MySub.dateCheck before
        // anything is stored, so an invalid entry leaves hdate and days unchanged.
        tmp = MySub.dateAddSlash(tmp);
        if(!MySub.dateCheck(tmp))
        {
          System.Windows.Forms.MessageBox.Show("日付の入力ミスです");
          return;
        }

        tmp = MySub.date_calc(tmp, 0);
        // days must be set here because tBxHmeter_KeyDown divides consumption by it; pkdate comes
        // from the last history row loaded by readCstmData.
        days = MySub.date_diff(tmp, pkdate);	// この処理はAvg計算に必要。

        hdate = tmp;

        tBxHdate.Text = hdate;
        // Locks the date and unlocks the handed-over container box; every later step repeats this
        // lock-current, unlock-next pattern.
        tBxHdate.ReadOnly = true;
        tBxPbomb.Visible  = true;
        lpbomb.Visible   = true;
        tBxPbomb.ReadOnly = false;
        tBxPbomb.Focus();
        labelHint1.Visible = false;
      }
    }
    private void tBxHdate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Marks the Enter character as handled so the text box does nothing further with it, while
      // the real work happens in KeyDown. The other KeyPress handlers do the same.
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 引渡容器
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxPbomb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        // Step 2. The raw entry is rewritten into the stored format before it is split.
        pBombs = tBxPbomb.Text.Trim();
        if(pBombs == "") return;
        // Spaces are removed and commas become '/', the separator Split uses below. A digit
        // followed by '-' is replaced by the ConfOpt.hash_alp value for a size key, e.g. "1-" by
        // the value stored under "10" and "4-" by the one under "30". The rewritten text goes back
        // into the box and is later saved as 引渡1.
        pBombs = pBombs.Replace(" ", "");
        pBombs = pBombs.Replace(",", "/");
        pBombs = pBombs.Replace("1-", ConfOpt.hash_alp["10"].ToString());
        pBombs = pBombs.Replace("2-", ConfOpt.hash_alp["20"].ToString());
        pBombs = pBombs.Replace("3-", ConfOpt.hash_alp["50"].ToString());
        pBombs = pBombs.Replace("4-", ConfOpt.hash_alp["30"].ToString());
        pBombs = pBombs.Replace("5-", ConfOpt.hash_alp["8"].ToString());
        pBombs = pBombs.Replace("6-", ConfOpt.hash_alp["5"].ToString());
        tBxPbomb.Text = pBombs;

        // 引き渡しのボンベの残量の計算
        pbombVol = 0.0;
        chkstr = "";
        // "0" is the explicit no-container entry: pbombAry becomes a one-element array and
        // pbombVol stays 0.
        if(pBombs != "0")
        {
          pbombAry = pBombs.Split('/');
          int kg;
          string newbomb;
          for(int i = 0; i < pbombAry.Length; i++)
          {
            // Empty pieces from a leading, trailing or doubled '/' are skipped.
            if(pbombAry[i] == "") continue;

            // A code with a known size maps back to its hash_alp letter. A zero result marks the
            // code as unregistered, so it is added to chkstr and its first character is used as
            // the lookup key instead.
            kg = MySub.bombKg(pbombAry[i]);
            if(kg == 0)
            {
              chkstr += pbombAry[i] + " ";
              newbomb = pbombAry[i].Substring(0, 1);
            }
            else
              newbomb = ConfOpt.hash_alp[kg.ToString()].ToString();

            // The volume comes from ConfOpt.hash_m3 for that key, or 10.0 when there is no entry;
            // e.g. two containers whose key has a hash_m3 value of 20 give pbombVol 40.0.
            if (ConfOpt.hash_m3[newbomb] != null)
              pbombVol += double.Parse(ConfOpt.hash_m3[newbomb].ToString());
            else
              pbombVol += 10.0;
          }
        }
        else {
          pbombAry = new string[] { "0" };
        }
        // The received box is pre-filled with the customer's current consumption-side containers
        // as the default answer.
        tBxRbomb.Text = siyoBomb;

        tBxPbomb.ReadOnly = true;
        lrbomb.Visible = true;
        tBxRbomb.Visible = true;
        tBxRbomb.ReadOnly = false;
        tBxRbomb.Focus();
      }
    }
    private void tBxPbomb_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 受取容器
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxRbomb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        // Step 3, with the same cleanup and prefix rewriting as the handed-over box.
        rBombs = tBxRbomb.Text.Trim();
        if(rBombs == "") return;

        rBombs = rBombs.Replace(" ", "");
        rBombs = rBombs.Replace(",", "/");
        rBombs = rBombs.Replace("1-", ConfOpt.hash_alp["10"].ToString());
        rBombs = rBombs.Replace("2-", ConfOpt.hash_alp["20"].ToString());
        rBombs = rBombs.Replace("3-", ConfOpt.hash_alp["50"].ToString());
        rBombs = rBombs.Replace("4-", ConfOpt.hash_alp["30"].ToString());
        rBombs = rBombs.Replace("5-", ConfOpt.hash_alp["8"].ToString());
        rBombs = rBombs.Replace("6-", ConfOpt.hash_alp["5"].ToString());

        // When the received containers are not the stored consumption side but equal the stored
        // reserve side, yobiBomb is swapped to the old consumption-side value. Choice 2 in
        // tBxWhich_KeyDown copies yobiBomb into siyoBombNew, so the containers left in place
        // become the new consumption side.
        if(siyoBomb != rBombs && yobiBomb == rBombs)
          yobiBomb = siyoBomb;	// 受取容器を指定した時点武で処方容器と同じだったら、予備容器を変更する

        tBxRbomb.Text = rBombs;
        if(rBombs != "0"){
          // Received codes are only checked for registration here; unlike the handed-over list
          // they add nothing to a volume.
          rbombAry = rBombs.Trim().Split('/');
          for(int i=0; i < rbombAry.Length; i++){
            if(rbombAry[i] == "") continue;
            if(MySub.bombKg(rbombAry[i]) == 0)
              chkstr += rbombAry[i] + " ";
          }
        } else {
          rbombAry = new string[] { "0" };
        }

        // chkstr still holds the unregistered handed-over codes gathered in step 2, so the caution
        // covers both boxes.
        if(chkstr != "")
        {
          lcaution.Text = chkstr + "は未登録です。20k容器として扱います。";
          lcaution.Visible = true;
        }
        else
          lcaution.Visible = false;

        // Shows the previous cut-off reading and reserve remainder that readCstmData filled in, as
        // reference for the next entries.
        lRoMeter.Visible = true;
        tBxRoMeter.Visible = true;
        lyobiVol.Visible = true;
        tBxYobiVol.Visible = true;

        tBxRbomb.ReadOnly = true;
        tBxHmeter.ReadOnly = false;
        tBxHmeter.Visible = true;
        lhmeter.Visible = true;
        tBxHmeter.Focus();
      }
    }
    private void tBxRbomb_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }
    /// <summary>
    /// 取付指針
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxHmeter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        // Step 4. double.Parse only validates the text; meter is then recomputed from the same
        // text through MySub.ToHalfAdjust with precision 1.
        tmp = tBxHmeter.Text;

        if(tmp == "") return;
        try{
          meter = double.Parse(tmp);
        }
        catch{
          System.Windows.Forms.MessageBox.Show("指針が正しくありません");
          return;
        }

        meter = MySub.ToHalfAdjust(tmp, 1);
        // Consumption since the previous reading. E.g. pmeter 1200.0 and meter 1250.4 give syohi
        // 50.4; with days 30 the daily average is 1.68, shown ×30 as 50.4.
        syohi = MySub.ToHalfAdjust(meter - pmeter, 1);
        // A zero day span reuses the last stored average instead of dividing by zero.
        if(days == 0) avgNow = avgLast;
        else avgNow = MySub.ToHalfAdjust(syohi / days, 3);

        tBxHmeter.Text = string.Format("{0:F1}", meter);
        tBxSyohi.Text  = string.Format("{0:F1}", syohi);
        tBxAvgNow.Text = string.Format("{0:F1}", avgNow * 30.0);

        avg = avgNow;

        // avg, not avgNow, is what tBxYobiZan_KeyDown later proposes as the 30-day figure, so this
        // floor changes only the proposal, not the displayed current average.
        if(ci.bomb == 1)	// 外部供給の顧客には一日平均の最低値を保障する
        {
          if(avg < ci.avg_avg) avg = ci.avg_avg;
        }
        else	// 貸し容器の顧客には3日間以内の時にも一日平均の最低値を保障する
        {
          // For example, days 2, avgNow 0.5 and ci.avg_avg 1.2 raise avg to 1.2; at days 4 or more
          // the measured value is kept.
          if(days > 0 && days < 4 && avg < ci.avg_avg)
          { avg = ci.avg_avg;}
        }
        lSyohi.Text = days.ToString() + "日間の消費量";

        tBxHmeter.ReadOnly = true;
        lSyohi.Visible = true;
        tBxSyohi.Visible = true;
        tBxSyohi.ReadOnly = true;
        lwhich1.Visible = true;
        tBxWhich.ReadOnly = false;
        tBxWhich.Visible = true;
        tBxWhich.Text = "";
        tBxWhich.Focus();

        // For ci.bomb 1 the side question is skipped. Side 1 is filled in and locked, the
        // handed-over containers become the consumption side with no reserve side, and the
        // consumption remainder is proposed as the whole pbombVol. The reserve remainder for this
        // path is computed in tBxSiyoZan_KeyDown instead.
        if(ci.bomb == 1)
        {
          siyoBombNew = pBombs;
          yobiBombNew = "";
          tBxWhich.Text = "1";
          tBxWhich.ReadOnly = true;
          tBxSiyoZan.Text = string.Format("{0:F1}", pbombVol);
          lsiyozan.Visible = true;
          tBxSiyoZan.Visible = true;
          tBxSiyoZan.ReadOnly = false;
          tBxSiyoZan.Focus();
        }
      }
    }
    private void tBxHmeter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 消費or予備
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxWhich_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        tmp = tBxWhich.Text;
        // Step 5. An empty answer counts as 2; anything other than "1" or "2" is rejected and the
        // box is cleared.
        if(tmp == "" || tmp == "2") // 「予備」に設定
        {
          which = 2;
          tBxWhich.Text = "2";
        }
        else if(tmp == "1") // 「消費」に設定
          which = 1;
        else
        {
          System.Windows.Forms.MessageBox.Show("1 または 2 で答えてください");
          tBxWhich.Text = "";
          return;
        }

        // Side 1: the new containers replace the consumption side and the reserve side is
        // unchanged, so the consumption remainder is the full pbombVol.
        if(which == 1)
        {
          siyoBombNew = pBombs;
          yobiBombNew = yobiBomb;
          syohiZan = pbombVol;            // 消費側残量がpbombVol
          // A reading past the previous cut-off means the reserve side was already being drawn on,
          // so the overrun is taken from yobizan. E.g. rometer 1240.0, meter 1250.4 and yobizan
          // 20.0 give yobizanNew 9.6 and the text "( 20.0 - 10.4 )", which is shown under the
          // reserve remainder in the next step.
          if(meter > rometer)             // メーター値が切指を超えたら
          {
            yobizanNew = rometer - meter + yobizan; // 余った量の分を予備側で減らす
            yobizanCalcTmp = string.Format("( {0:F1} - {1:F1} )", yobizan, (meter - rometer));
          }
          else
          {
            yobizanNew = yobizan;
            yobizanCalcTmp = "";
          }
        }
        else
        {
          // Side 2: the old reserve containers become the consumption side and the new ones become
          // the reserve, whose remainder is pbombVol. The consumption remainder starts from the
          // old yobizan, less any overrun past rometer, using the same arithmetic as side 1.
          siyoBombNew = yobiBomb;
          yobiBombNew = pBombs;
          yobizanNew = pbombVol;
          yobizanCalcTmp = "";
          // Unlike side 1, the formula text here is written straight to lsyohizanCalc.
          if(meter > rometer)             // メーター値が切指を超えたら
          {
            syohiZan = rometer - meter + yobizan;   // 余った量の分を消費側で減らす
            lsyohizanCalc.Text = string.Format("( {0:F1} - {1:F1} )", yobizan, (meter - rometer));
          }
          else
          {
            syohiZan = yobizan;
            lsyohizanCalc.Text = "";
          }
        }

        // The computed remainder is only a proposal; the user may overwrite it before pressing
        // Enter.
        tBxSiyoZan.Text = string.Format("{0:F1}", syohiZan);
        tBxWhich.ReadOnly = true;
        lsiyozan.Visible = true;
        tBxSiyoZan.Visible = true;
        tBxSiyoZan.ReadOnly = false;
        tBxSiyoZan.Focus();
      }
    }
    private void tBxWhich_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 消費側残量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxSiyoZan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        tmp = tBxSiyoZan.Text;
        if(tmp == "") return;

        // Step 6. The reserve proposal and its formula are written first; a non-numeric entry then
        // returns silently without moving on.
        tBxYobiZan.Text = string.Format("{0:F1}", yobizanNew);
        lyobizanCalc.Text = yobizanCalcTmp;

        try
        {
          syohiZan = double.Parse(tmp);
        }
        catch
        {
          return;
        }
        // Provisional cut-off: the meter reading plus what is left on the consumption side, e.g.
        // 1250.4 + 20.0 = 1270.4.
        rometerNew = meter + syohiZan;

        // 新規に処方容器が決定した時点で、pbomb_volから差し引いた
        // 値を予備側残量とする暫定処置
        if(ci.bomb == 1)
          tBxYobiZan.Text = string.Format("{0:F1}", (pbombVol * ConfOpt.yobi_zan_of_ippon / 10.0));
        // Echoes the parsed value with one decimal, so the box shows what was stored in syohiZan.
        tBxSiyoZan.Text = syohiZan.ToString("0.0");
        tBxSiyoZan.ReadOnly = true;
        lyobizan.Visible = true;
        tBxYobiZan.Visible = true;
        tBxYobiZan.ReadOnly = false;
        tBxYobiZan.Focus();
      }
    }
    private void tBxSiyoZan_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 予備側残量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxYobiZan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        tmp = tBxYobiZan.Text;
        if(tmp == "") return;

        try
        {
          // Step 7. A non-numeric entry returns without advancing.
          yobizanNew = double.Parse(tmp);
        }
        catch
        {
          return;
        }

        // Only for ci.bomb 1 is the reserve remainder taken back off the cut-off, e.g. 1270.4 −
        // 8.0 = 1262.4; for other customers rometerNew stays meter plus the consumption remainder.
        if(ci.bomb == 1)
          rometerNew -= yobizanNew;

        l30xAvg.Visible = true;
        lAvg.Visible = true;
        lAvgAvg.Visible = true;
        lAvgMax.Visible = true;
        lAvgNow.Visible = true;
        tBxAvgAvg.Visible = true;
        tBxAvgMax.Visible = true;
        tBxAvgNow.Visible = true;

        // The 30-day figure proposed below is avg × 30, using the possibly floored avg from step
        // 4.
        tBxYobiZan.Text = yobizanNew.ToString("0.0");
        tBxYobiZan.ReadOnly = true;
        tBxAvg.Visible = true;
        tBxAvg.ReadOnly = false;
        tBxAvg.Text = string.Format("{0:F1}", (avg * 30.0));
        tBxAvg.Focus();
      }
    }
    private void tBxYobiZan_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 今回算出値
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxAvg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        if(tBxAvg.Text.Trim() == "") return;

        tmp = tBxAvg.Text;
        try
        {
          // Step 8. The entered 30-day figure is converted back to a daily value, e.g. 45.0 gives
          // 1.5.
          avg = double.Parse(tmp) / 30.0;
        }
        catch
        {
          return;
        }
        // A zero figure is replaced by 0.01 so the division below stays finite.
        if(avg == 0.0) avg = 0.01;

        // Forecast date is the delivery date plus the days the remaining quantity lasts,
        // truncated. E.g. rometerNew 1270.4, meter 1250.4 and avg 1.5 give 20.0 / 1.5 = 13.33, so
        // 13 days after hdate.
        plandate = MySub.date_calc(hdate, (int)((rometerNew - meter) / avg));

        // Preview row in the grid's column order; the first four columns stay empty and the hidden
        // last column gets no value. It is coloured yellow and scrolled to at rowNum, the index
        // that option 2 in tBxKakunin_KeyDown removes.
        dataGridView1.Rows.Add("", "", "", "", hdate, pBombs, rBombs, string.Format("{0:F1}", meter), string.Format("{0:F1}", rometerNew), plandate, string.Format("{0:F1}", yobizanNew));
        dataGridView1.Rows[rowNum].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
        dataGridView1.FirstDisplayedScrollingRowIndex = rowNum;
        tBxAvg.ReadOnly = true;

        lkakunin.Visible = true;
        lkakunin1.Visible = true;
        lkakunin2.Visible = true;
        lkakunin3.Visible = true;
        tBxKakunin.Visible = true;
        tBxKakunin.ReadOnly = false;
        tBxKakunin.Text = "";
        tBxKakunin.Focus();
      }
    }
    private void tBxAvg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 最終確認 （正否 + ４）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxKakunin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        // Step 9. 1 saves, 2 goes back to the date step keeping the history, and 3 cancels the
        // whole entry; non-numeric input or any other number clears the box and waits again.
        tmp = tBxKakunin.Text;

        // 選択していなければ戻す
        if(tmp == "") return;

        int selectNum = 0;
        try
        { selectNum = int.Parse(tmp); }
        catch
        { tBxKakunin.Text = ""; return; }

        // 1
        if (selectNum == 1)
        {
          // 点検データを保存する
          saveTnknData4H();

          // 使用済みになった容器の顧客情報を更新する
          MySub.passbomb(cstm, ci.name, hdate, pbombAry);

          // 空になった処方側の容器の過去の情報を更新する
          MySub.passbomb("0", "", hdate, rbombAry);

          // 配送状況履歴に登録する
          MySub.ins_haiso(cstm, hdate, pBombs, rBombs, meter, rometerNew, plandate);

          // The inspection row, both container updates and the delivery history have already been
          // written by the calls above, outside the transaction that saveCstmData4H opens. The
          // screen moves on to asking for the next customer number only when this returns true; on
          // false it stays on the confirmation.
          if (saveCstmData4H())
          {
            lnext1.Visible = true;
            lnext2.Visible = true;
            tBxKakunin.ReadOnly = true;
            tBxNext.ReadOnly = false;
            tBxNext.Visible = true;
            tBxNext.Text = "";
            tBxNext.Focus();
          }
        }
        // 2
        else if (selectNum == 2)
        {
          // 結果が間違っていたので戻す
          lsyohizanCalc.Text = "";
          // Option 2 hides the later steps, reopens only the date step with the current hdate, and
          // removes the yellow preview row at rowNum, leaving the history rows in place.
          lyobizanCalc.Text = "";
          kakuninInvisible();
          inputInvisible();
          lhdate.Visible = true;
          tBxHdate.Visible = true;
          tBxHdate.Text = hdate;
          tBxHdate.Focus();

          // 表示しているデーターを消す
          dataGridView1.Rows.RemoveAt(rowNum);
        }
        // 3
        else if (selectNum == 3)
        {
          // キャンセル
          dgvReset();
          // Option 3 has just cleared the grid and all fields through dgvReset, setting rowNum
          // back to 0, so the customer must be read again from the combo.
          kakuninInvisible();
          inputInvisible();
          comboBox1.Focus();
        }
        else
        {
          // 選択肢になかったので戻す
          tBxKakunin.Text = "";
        }
      }
    }
    private void tBxKakunin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 次の顧客
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tBxNext_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        // Step 10. int.TryParse leaves cstmid at 0 on bad input, so both a non-number and 0 are
        // ignored.
        tmp = tBxNext.Text.Trim();
        int cstmid;
        int.TryParse(tmp, out cstmid);
        if(cstmid == 0) return;

        // The number is formatted with ConfOpt.cstmidFmt to match the entries of ConfOpt.cstmNums.
        // Its index there is used directly as the combo index, so that list and the combo items
        // must be in the same order.
        tmp = string.Format(ConfOpt.cstmidFmt, cstmid);
        currenti = System.Array.IndexOf(ConfOpt.cstmNums, tmp);
        if(currenti == -1)
        {
          System.Windows.Forms.MessageBox.Show("顧客番号 "+ tmp +" は存在しません");
          tBxNext.Focus();
          return;
        }
        // If the index changes, comboBox1_SelectedIndexChanged fires and resets the grid;
        // readCstmData then reads the customer number back from the combo text.
        comboBox1.SelectedIndex = currenti;
        inputInvisible();
        kakuninInvisible();

        readCstmData();
      }
    }

    private void tBxNext_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }

    /// <summary>
    /// 閉じるボタンがクリックされたら
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCls_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// 読込みボタンがクリックされたら
    /// </summary>
    private void btnReadData_Click(object sender, System.EventArgs e)
    {
      // Nothing happens with an empty combo. After loading, the date box is refilled with hdate
      // and focused.
      if(comboBox1.Text == "") return;
      readCstmData();
      tBxHdate.Text = hdate;
      tBxHdate.Focus();
    }

    /// <summary>
    /// comboboxで顧客を選んだら
    /// </summary>
    private void readCstmData()
    {
      // Loads one customer and primes every field that the entry steps depend on.
      inputInvisible();
      kakuninInvisible();
      yobizanCalcTmp = "";
      avgLast = 0.0;
      // The combo text is split on ':' and its first part is taken as the customer number, so a
      // typed number without ':' works too; the result must match an entry of ConfOpt.cstmNums.
      string[] tmpAry = comboBox1.Text.Split(':'); // replace時、":"は不可
      cstm = tmpAry[0];	// 顧客番号
      currenti = System.Array.IndexOf(ConfOpt.cstmNums, cstm);
      if(currenti == -1)
      {
        System.Windows.Forms.MessageBox.Show(cstm +" は存在しません");
        return;
      }
      // If the index changes, this also fires comboBox1_SelectedIndexChanged; dgvReset below
      // clears the grid and fields either way.
      comboBox1.SelectedIndex = currenti;
      dgvReset();
      // Customer details come from MySub.get_cstm_info; a false rankchk only shows a warning, and
      // loading continues.
      ci = MySub.get_cstm_info(cstm);
      if(!ci.rankchk)
      {
          System.Windows.Forms.MessageBox.Show("\n\nこの顧客の料金種別が存在しません\n\n" );
      }
      lcstminfo.BackColor = System.Drawing.Color.White;
      lsiyoinfo.Text = ci.siyobomb;
      lyobiinfo.Text = ci.yobibomb;
      siyoBomb = ci.siyobomb;
      yobiBomb = ci.yobibomb;
      lsiyoinfo.BackColor = System.Drawing.Color.White;
      lyobiinfo.BackColor = System.Drawing.Color.White;

      yobizan    = ci.yobizan;
      tBxYobiVol.Text = string.Format("{0:F1}", yobizan);

      // 前回検針日を調べる
      sqlStr = "select * from data where cstmid="+ cstm +" order by 検針日";
      // The customer's history rows are fetched oldest first (ordered by 検針日) into the static
      // dtbl, and the last row is treated as the previous reading.
      csLPG.DbFunc.createAdapter(sqlStr);

      dtbl = new System.Data.DataTable();
      csLPG.DbFunc.adpt.Fill(dtbl);
      // rowNum starts at the row count, and the code below reads the last row unconditionally, so
      // the customer needs at least one data row.
      rowNum = dtbl.Rows.Count;

      // avgLast, the 平均 of the newest row, is what tBxHmeter_KeyDown uses when the day span is
      // zero.
      avgLast = double.Parse(((dtbl.Rows[rowNum-1])["平均"]).ToString());

      string dt1,dt2;
      for(int i=0; i < dtbl.Rows.Count; i++)
      {
        dt1 = "";
        dt2 = "";

        // Dates are cut to their first ten characters; an empty 配送日 stays blank.
        if(((dtbl.Rows[i])["配送日"]).ToString() != "")
          dt1 = ((dtbl.Rows[i])["配送日"]).ToString().Substring(0, 10);

        // Only the newest row shows the current reserve remainder in the 予備残 column.
        if(i == dtbl.Rows.Count - 1) dt2 = yobizan.ToString("0.0");

        string planedt = ((dtbl.Rows[i])["予想日"]).ToString();
        if(planedt.Length > 10) planedt = planedt.Substring(0, 10);

        dataGridView1.Rows.Add(
          ((dtbl.Rows[i])["検針日"]).ToString().Substring(0, 10),
          (dtbl.Rows[i])["指針"], (dtbl.Rows[i])["消費量"], (dtbl.Rows[i])["平均"],
          dt1,
          (dtbl.Rows[i])["引渡1"], (dtbl.Rows[i])["受取1"],
          (dtbl.Rows[i])["配送指針"], (dtbl.Rows[i])["切指針"],
          planedt, dt2);

        // A row flagged "chng" adds two extra grid rows: the change date with the old meter's
        // reading and consumption, then "M交換" with the new meter's reading. rowNum grows by two so
        // it stays equal to the grid row count.
        if((dtbl.Rows[i])["chng"].ToString() == "chng")
        {
          dataGridView1.Rows.Add(
            ((dtbl.Rows[i])["交換日"]).ToString().Substring(0, 10),
            (dtbl.Rows[i])["旧指針"], (dtbl.Rows[i])["旧消費量"]);
          dataGridView1.Rows.Add("M交換",
            (dtbl.Rows[i])["新指針"]);
          rowNum += 2;
        }
        dataGridView1.Rows[i].ReadOnly = true;
      }
      // The current cell is placed in column 10 of the first row, and the view scrolls to the last
      // grid row.
      dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[10];
      dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;

      tBxHdate.Text = hdate;
      // pkdate is the newest reading date, which tBxHdate_KeyDown uses to count days.
      pkdate = dtbl.Rows[dtbl.Rows.Count - 1]["検針日"].ToString().Substring(0, 10);

      // After a meter change, the previous reading is rebased onto the new meter as the new
      // reading minus the old meter's consumption. E.g. 新指針 5.0 and 旧消費量 12.0 give pmeter −7.0, so
      // a reading of 40.0 yields syohi 47.0, covering usage on both meters.
      if((dtbl.Rows[dtbl.Rows.Count - 1]["chng"]).ToString() == "chng")
      {
        double chngMeter = double.Parse((dtbl.Rows[dtbl.Rows.Count - 1]["新指針"]).ToString());
        double chngSyohi = double.Parse((dtbl.Rows[dtbl.Rows.Count - 1]["旧消費量"]).ToString());
        pmeter = MySub.ToHalfAdjust((chngMeter - chngSyohi), 1);
      }
      else pmeter = MySub.ToHalfAdjust((dtbl.Rows[dtbl.Rows.Count-1]["指針"]).ToString(), 1);
      // rometer is read back from the formatted text box, so it carries the one-decimal rounding
      // of that display.
      tBxRoMeter.Text = string.Format("{0:F1}", dtbl.Rows[dtbl.Rows.Count - 1]["切指針"]);
      rometer = MySub.ToHalfAdjust(tBxRoMeter.Text, 1);
      tBxAvgAvg.Text = string.Format("{0:F1}", (ci.avg_avg * 30.0));
      tBxAvgMax.Text = string.Format("{0:F1}", (ci.avg_max * 30.0));

      // All inspection boxes start checked, and saveTnknData4H stores a checked box as 0.
      checkBox1.Checked = true;
      checkBox2.Checked = true;
      checkBox3.Checked = true;
      checkBox4.Checked = true;
      checkBox5.Checked = true;
      checkBox6.Checked = true;
      checkBox7.Checked = true;
      checkBox8.Checked = true;
      checkBox9.Checked = true;
      checkBox10.Checked = true;

      lhdate.Visible = true;
      tBxHdate.Visible = true;
      tBxHdate.ReadOnly = false;
      tBxHdate.Focus();
      labelHint1.Visible = true;
    }

    /// <summary>
    /// コンボボックスの顧客を切り替えたら
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Also wired to the combo's Click. It clears everything for a new selection but loads no
      // data; loading needs Enter or the read button.
      dgvReset();
      inputInvisible();
      kakuninInvisible();
    }

    /// <summary>
    /// copboboxをクリアした状態にしたら
    /// </summary>
    private void dgvReset()
    {
      // Resets rowNum together with the grid so the preview-row index stays in step. Field values
      // such as hdate and meter are not touched; only the displays are cleared.
      dataGridView1.Rows.Clear();
      rowNum = 0;

      lcstminfo.Text ="";
      lsiyoinfo.Text = "";
      lyobiinfo.Text = "";
      lsyohizanCalc.Text = "";
      lyobizanCalc.Text = "";
      lSyohi.Text = "消 費 量";
      tBxHdate.Text = "";
      tBxPbomb.Text = "";
      tBxRbomb.Text = "";
      tBxHmeter.Text = "";
      tBxWhich.Text = "";
      tBxSyohi.Text = "";
      tBxAvg.Text = "";
      tBxAvgNow.Text = "";
      tBxAvgAvg.Text = "";
      tBxAvgMax.Text = "";
      tBxRoMeter.Text = "";
      tBxSiyoZan.Text = "";
      tBxYobiZan.Text = "";
      tBxYobiVol.Text = "";

      checkBox1.Checked = false;
      checkBox2.Checked = false;
      checkBox3.Checked = false;
      checkBox4.Checked = false;
      checkBox5.Checked = false;
      checkBox6.Checked = false;
      checkBox7.Checked = false;
      checkBox8.Checked = false;
      checkBox9.Checked = false;
      checkBox10.Checked = false;
    } // end of dgvReset

    #endregion

    #region FormのEvent

    private void FormHaiso_Load(object sender, System.EventArgs e)
    {
      // Applies to all 12 designer columns: centred, unwrapped headers, right-aligned cells, no
      // sorting and no editing. With sorting off, the grid order keeps matching rowNum.
      for(int i=0; i<12; i++)
      {
        dataGridView1.Columns[i].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridView1.Columns[i].HeaderCell.Style.WrapMode  = System.Windows.Forms.DataGridViewTriState.False;
        dataGridView1.Columns[i].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridView1.Columns[i].SortMode  = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        dataGridView1.Columns[i].ReadOnly  = true;
      }
      dataGridView1.RowHeadersWidth = 5;
      // With no blank new-row line, the grid row count equals the rows added by code.
      dataGridView1.AllowUserToAddRows = false;
      dataGridView1.AutoSizeRowsMode   = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

      tBxAvgNow.ReadOnly = true;
      tBxAvgAvg.ReadOnly = true;
      tBxAvgMax.ReadOnly = true;
      tBxRoMeter.ReadOnly = true;
      tBxYobiVol.ReadOnly = true;
      tBxAvgNow.BackColor = System.Drawing.Color.White;
      tBxAvgAvg.BackColor = System.Drawing.Color.White;
      tBxAvgMax.BackColor = System.Drawing.Color.White;
      lcaution.Visible = false;
    } // end of FormHaiso_Load //

    private void comboBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        // Enter in the combo loads the customer from whatever text is there.
        readCstmData(); // 顧客番号ではAutoCompleteは効かない
      }
    }
    private void comboBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if ( e.KeyChar == '\r' ) e.Handled = true;
    }
    #endregion

    #region visibles

    private void inputInvisible()
    {
      // Only locks the entry boxes and hides the caution; their values and visibility are left as
      // they are.
      tBxHdate.ReadOnly = true;
      tBxAvg.ReadOnly = true;
      tBxHmeter.ReadOnly = true;
      tBxKakunin.ReadOnly = true;
      tBxPbomb.ReadOnly = true;
      tBxRbomb.ReadOnly = true;
      tBxSiyoZan.ReadOnly = true;
      tBxWhich.ReadOnly = true;
      tBxYobiZan.ReadOnly = true;
      tBxSyohi.ReadOnly = true;
      lcaution.Visible = false;
    } // end inputInvisible //

    private void kakuninInvisible()
    {
      // Hides the confirmation and next-customer prompts and their input boxes.
      lkakunin.Visible = false;
      lkakunin1.Visible = false;
      lkakunin2.Visible = false;
      lkakunin3.Visible = false;
      lnext1.Visible = false;
      lnext2.Visible = false;
      tBxKakunin.Visible = false;
      tBxNext.Visible = false;
    } // end kakuninInvisible //

    #endregion

    #region ＤＢ処理

    /// <summary>
    /// SQL の文字列リテラル用に単一引用符をエスケープする
    /// </summary>
    private static string sqlText(string s)
    {
      // Null becomes an empty string and each single quote is doubled (A'1 becomes A''1), for
      // values placed inside quoted literals.
      return (s ?? "").Replace("'", "''");
    }

    /// <summary>
    /// cstmテーブルとdataテーブルを更新
    /// </summary>
    /// <returns></returns>
    private bool saveCstmData4H()
    {
      try{
        // Uses the shared DbFunc connection and command; if a transaction cannot be started,
        // nothing is written and false is returned.
        csLPG.DbFunc.sTrans = csLPG.DbFunc.cn.BeginTransaction();
      }
      catch(System.Exception e)
      {
        System.Windows.Forms.MessageBox.Show(e.Message, "エラー");
        return false;
      }

      try{
        csLPG.DbFunc.cmd.Transaction = csLPG.DbFunc.sTrans;
        // Only the row with lastflag 1 for this customer is updated, filling in its delivery
        // columns. Numbers are written with one decimal and dates through DbFunc.dbdate.
        csLPG.DbFunc.cmd.CommandText = " UPDATE data"
          +"  SET 配送日=" + csLPG.DbFunc.dbdate(hdate)
          +"    ,引渡1='" + sqlText(pBombs) + "'"
          +"    ,受取1='" + sqlText(rBombs) + "'"
          +"    ,配送指針=" + string.Format("{0:F1}", meter)
          +"    ,切指針=" + string.Format("{0:F1}", rometerNew)
          +"    ,予想日=" + csLPG.DbFunc.dbdate(plandate)
          +" where lastflag = 1 AND cstmid=" + cstm;
        csLPG.DbFunc.cmd.ExecuteNonQuery();

        // The customer's yobi row is replaced by a delete then an insert holding the new sides and
        // reserve remainder; both statements share the transaction with the update above.
        csLPG.DbFunc.cmd.CommandText = "delete from yobi where cstmid=" + cstm;
        csLPG.DbFunc.cmd.ExecuteNonQuery();
        csLPG.DbFunc.cmd.CommandText = string.Format("insert into yobi values({0},'{1}','{2}',{3:F1})", cstm, sqlText(siyoBombNew), sqlText(yobiBombNew), yobizanNew);
        csLPG.DbFunc.cmd.ExecuteNonQuery();

        csLPG.DbFunc.sTrans.Commit();
        return true;
      }
      catch(System.Exception e)
      {
        // Any failure rolls back and returns false; if the rollback itself throws, only that
        // message is shown.
        try
        {
          csLPG.DbFunc.sTrans.Rollback();
          System.Windows.Forms.MessageBox.Show("保存できませんでした", "通知");
          System.Windows.Forms.MessageBox.Show(e.Message, "エラー");
          return false;
        }
        catch(System.Exception e1)
        {
          System.Windows.Forms.MessageBox.Show(e1.Message, "エラー");
          return false;
        }
      }
    } // end of saveCstmData4H

    /// <summary>
    /// tenkenテーブルを更新
    /// </summary>
    private void saveTnknData4H()
    {
      // チェックボックスの項目から整形
      int t0;
      // Each box maps to 0 when checked and 1 when not, giving t0 to t9 for checkBox1 to
      // checkBox10.
      if (checkBox1.Checked) t0 = 0;
      else t0 = 1;
      int t1;
      if (checkBox2.Checked) t1 = 0;
      else t1 = 1;
      int t2;
      if (checkBox3.Checked) t2 = 0;
      else t2 = 1;
      int t3;
      if (checkBox4.Checked) t3 = 0;
      else t3 = 1;
      int t4;
      if (checkBox5.Checked) t4 = 0;
      else t4 = 1;
      int t5;
      if (checkBox6.Checked) t5 = 0;
      else t5 = 1;
      int t6;
      if (checkBox7.Checked) t6 = 0;
      else t6 = 1;
      int t7;
      if (checkBox8.Checked) t7 = 0;
      else t7 = 1;
      int t8;
      if (checkBox9.Checked) t8 = 0;
      else t8 = 1;
      int t9;
      if (checkBox10.Checked) t9 = 0;
      else t9 = 1;

      // 書き込む前に書き込む内容の日付を調べる
      string datestr = "";
      // Looks up an existing inspection row for this customer and date on the shared DbFunc
      // command.
      csLPG.DbFunc.cmd.CommandText = string.Format("select tdate from tenken where tdate={0} and cstmid={1}", csLPG.DbFunc.dbdate(hdate), cstm);
      csLPG.DbFunc.reader = csLPG.DbFunc.cmd.ExecuteReader();			// 全件取得

      // If several rows match, the last one read wins; no match leaves datestr empty.
      while(csLPG.DbFunc.reader.Read())
      {
        datestr = (csLPG.DbFunc.reader[0]).ToString().Substring(0,10);
      }
      csLPG.DbFunc.reader.Close();

      // The first ten characters of the stored date are compared with hdate as text, so an
      // existing row is updated only when both use the same date format. Otherwise a new row is
      // inserted with 0 in its last column.
      if(datestr == hdate)	// 書き込もうとしたデータ内容と、すでに書き込まれていた内容が一緒だったら、updateを走らせる
        csLPG.DbFunc.cmd.CommandText = "update tenken set"
          +" t0=" + t0.ToString()
          +"    ,t1=" + t1.ToString()
          +"    ,t2=" + t2.ToString()
          +"    ,t3=" + t3.ToString()
          +"    ,t4=" + t4.ToString()
          +"    ,t5=" + t5.ToString()
          +"    ,t6=" + t6.ToString()
          +"    ,t7=" + t7.ToString()
          +"    ,t8=" + t8.ToString()
          +"    ,t9=" + t9.ToString()
          +" where tdate=" + csLPG.DbFunc.dbdate(hdate) + " and cstmid=" + cstm;
      else	// 違ったら新たなインサートを走らせる
        csLPG.DbFunc.cmd.CommandText = string.Format("insert into tenken values({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},0)",
          cstm,
          csLPG.DbFunc.dbdate(hdate),
          t0,
          t1,
          t2,
          t3,
          t4,
          t5,
          t6,
          t7,
          t8,
          t9
        );
      // Runs whichever statement was chosen; there is no try block in this method.
      csLPG.DbFunc.cmd.ExecuteNonQuery();
    }

    #endregion

  }
}
