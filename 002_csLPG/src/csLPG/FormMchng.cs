/*
 * Records a gas-meter change for one customer on a form driven by the Enter key. Choosing a
 * customer in the combo box runs readCstmData, which loads that customer's data rows in 検針日 order
 * into the grid and keeps the last row's date, 指針 and 切指針 as the baseline. The user then enters
 * the change date, the old meter reading, the new reading and a 1/2/3 confirmation, one box after
 * another. Instance fields such as days, syohi and rometerNew carry values between these handlers,
 * so the steps only give correct figures in that order. Choosing 1 calls saveCstmData4MC, and
 * tBxNext then picks the next customer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;

namespace csLPG
{
	public class FormMchng : System.Windows.Forms.Form
	{
    /// <summary>
    /// Holds the rows from the latest readCstmData; its last row supplies the baseline values.
    /// </summary>
    private static System.Data.DataTable dtbl;
    private string sqlStr;
    /// <summary>
    /// Number of grid rows, including the two extra rows added for each changed reading; used to
    /// scroll to the bottom.
    /// </summary>
    private static int rowNum;
    private string mcDate;
    private string pkdate;
    private int days;
    private double oldMeter;
    private double oldPmeter;
    private double newMeter;
    /// <summary>
    /// 切指針 of the latest row; saved as rometerNew after it is shifted onto the new meter.
    /// </summary>
    private double rometer;
    private string rometerNew;
    /// <summary>
    /// Old-meter consumption as text with one decimal, computed when the old reading is entered and
    /// shown after the new reading.
    /// </summary>
    private string syohi;
    /// <summary>
    /// Scratch text shared by several handlers; each one overwrites it before use.
    /// </summary>
    private string tmp;
    private MySub.cstminfo ci;
    /// <summary>
    /// Index into ConfOpt.cstmNums, also used as the combo box index, so both lists must keep the
    /// same order.
    /// </summary>
    private int currenti;
    private int cstmCount;
    private string cstm;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnReadData;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Button btnCls;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.TextBox tBxNext;
    private System.Windows.Forms.Label lnext2;
    private System.Windows.Forms.Label lnext1;
    private System.Windows.Forms.TextBox tBxKakunin;
    private System.Windows.Forms.Label lkakunin3;
    private System.Windows.Forms.Label lkakunin2;
    private System.Windows.Forms.Label lkakunin1;
    private System.Windows.Forms.Label lkakunin;
    private System.Windows.Forms.TextBox tBxNewMeter;
    private System.Windows.Forms.TextBox tBxOldMeter;
    private System.Windows.Forms.TextBox tBxMCdate;
    private System.Windows.Forms.Label lnewMeter;
    private System.Windows.Forms.Label lsyohi;
    private System.Windows.Forms.Label lOldMeter;
    private System.Windows.Forms.Label lmcdate;
    private System.Windows.Forms.Label lcstminfo;
    private System.Windows.Forms.Label lrometerNew;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label labelHint1;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column3;
    private DataGridViewTextBoxColumn Column4;
    private DataGridViewTextBoxColumn Column5;
    private DataGridViewTextBoxColumn Column6;
    private DataGridViewTextBoxColumn Column7;

		public FormMchng()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

      mcDate = System.DateTime.Today.ToShortDateString();
      comboBox1.Items.AddRange(ConfOpt.numCstms);
      // Last valid index, the limit for stepping to the next customer.
      cstmCount = ConfOpt.numCstms.Length - 1;
      rowNum = 0;
      dgvReset();
      inputInvisible();
      kakuninInvisible();
      comboBox1.Focus();
    }
    private void btnReadData_Click(object sender, EventArgs e)
    {
      if (comboBox1.Text == "") return;
      inputInvisible();
      kakuninInvisible();
      readCstmData();
    }
		private void btnCls_Click(object sender, System.EventArgs e)
		{
      Close();
    }
 
		/// <summary>
		/// Sets all seven columns read-only and unsortable, so the grid keeps the order in which
		/// readCstmData adds its rows.
		/// </summary>
		private void FormMchng_Load(object sender, System.EventArgs e)
		{
      for (int i = 0; i < 7; i++)
      {
        this.dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
        this.dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        this.dataGridView1.Columns[i].ReadOnly = true;
      }
			this.dataGridView1.RowHeadersWidth = 5;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AutoSizeRowsMode =
				System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView1.AutoSizeColumnsMode =
				System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
		}
    private void comboBox1_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        readCstmData();
      }
    }

    /// <summary>
    /// Marks Enter as handled after KeyDown has acted on it; each input box has the same pair of
    /// handlers.
    /// </summary>
    private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    /// <summary>
    /// Needs pkdate from readCstmData. The text goes through MySub.dateAddSlash, dateCheck and
    /// date_calc, and date_diff against pkdate gives the day count shown later. A negative count is
    /// rejected and the box stays open.
    /// </summary>
    private void tBxMCdate_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxMCdate.Text.Trim();
        if (tmp == "") return;
        tmp = MySub.dateAddSlash(tmp);
        if(!MySub.dateCheck(tmp))
        {
          MessageBox.Show("日付の入力ミスです");
          return;
        }
        tmp = MySub.date_calc(tmp, 0);
        days = MySub.date_diff(tmp, pkdate);
        if (days < 0)
        {
          MessageBox.Show("交換日が前検針日より前になっています");
          return;
        }
        mcDate = tmp;
        tBxMCdate.Text = mcDate;
        tBxMCdate.ReadOnly = true;
        tBxOldMeter.Visible = true;
        lOldMeter.Visible = true;
        tBxOldMeter.ReadOnly = false;
        tBxOldMeter.Focus();
        labelHint1.Visible = false;
      }
    }

    private void tBxMCdate_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    /// <summary>
    /// TryParse only checks the text; the value comes from MySub.ToHalfAdjust and is shown with one
    /// decimal. Example: oldPmeter 1200.3 and oldMeter 1210.8 give syohi "10.5".
    /// </summary>
    private void tBxOldMeter_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxOldMeter.Text;
        if (!double.TryParse(tmp, out _)) return;
        oldMeter = MySub.ToHalfAdjust(tmp, 1);
        tBxOldMeter.Text = string.Format("{0:F1}", oldMeter);
        syohi = string.Format("{0:F1}", oldMeter - oldPmeter);
        tBxOldMeter.ReadOnly = true;
        lnewMeter.Visible = true;
        tBxNewMeter.Visible = true;
        tBxNewMeter.ReadOnly = false;
        tBxNewMeter.Focus();
      }
    }

    private void tBxOldMeter_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    private void tBxNewMeter_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxNewMeter.Text;
        if (!double.TryParse(tmp, out _)) return;
        newMeter = MySub.ToHalfAdjust(tmp, 1);
        tBxNewMeter.Text = string.Format("{0:F1}", newMeter);
        tBxNewMeter.ReadOnly = true;
        lsyohi.Text = "旧メータの消費期間は " + days + "日。 消費量は " + syohi + " です。";
        lsyohi.BackColor = Color.Yellow;
        // Keeps the gap between 切指針 and the old reading on the new meter. Example: rometer 1250.0,
        // oldMeter 1210.8 and newMeter 0.0 give "39.2".
        rometerNew = string.Format("{0:F1}", rometer - oldMeter + newMeter);
        lrometerNew.Text = "切指針は " + rometerNew + " になります。";
        lrometerNew.BackColor = Color.Yellow;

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

    private void tBxNewMeter_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    /// <summary>
    /// 1 saves and opens the next-customer box, 2 goes back to the date step with the last accepted
    /// date, and 3 clears the grid and returns to the combo box. Any other number, or text that is
    /// not a number, clears the box for another try.
    /// </summary>
    private void tBxKakunin_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxKakunin.Text;
        if (tmp == "") return;
        int i = 0;
        try
        {
          i = int.Parse(tmp);
        }
        catch
        {
          tBxKakunin.Text = "";
          return;
        }
        if (i == 1)
        {
          // If saving fails, the box stays editable so the user can enter 1 again.
          if (saveCstmData4MC())
          {
            lnext1.Visible = true;
            lnext2.Visible = true;
            tBxKakunin.ReadOnly = true;
            tBxNext.Visible = true;
            tBxNext.ReadOnly = false;
            tBxNext.Text = "";
            tBxNext.Focus();
          }
        }
        else if (i == 2)
        {
          kakuninInvisible();
          inputInvisible();
          lsyohi.Text = "";
          lrometerNew.Text = "";
          lmcdate.Visible = true;
          tBxMCdate.Visible = true;
          tBxMCdate.ReadOnly = false;
          tBxMCdate.Text = mcDate;
          tBxMCdate.Focus();
        }
        else if (i == 3)
        {
          dgvReset();
          kakuninInvisible();
          inputInvisible();
          comboBox1.Focus();
        }
        else
        {
          tBxKakunin.Text = "";
        }
      }
    }

    private void tBxKakunin_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    /// <summary>
    /// Empty input moves to the next customer in list order and stops with a message past
    /// cstmCount. A number is formatted with ConfOpt.cstmidFmt and looked up in cstmNums; zero or
    /// text that does not parse does nothing.
    /// </summary>
    private void tBxNext_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        tmp = tBxNext.Text;
        if (tmp == "")
        {
          currenti++;
          if (currenti > cstmCount)
          {
            MessageBox.Show("これ以上顧客はいません");
            return;
          }
        }
        else
        {
          int i = 0;
          int.TryParse(tmp, out i);
          if (i == 0) return;
          tmp = string.Format(ConfOpt.cstmidFmt, i);
          currenti = Array.IndexOf(ConfOpt.cstmNums, tmp);
          if (currenti == -1)
          {
            MessageBox.Show("顧客番号 " + tmp + " は存在しません");
            return;
          }
        }
        // Changing the selection can run SelectedIndexChanged, which clears the grid before
        // readCstmData fills it again.
        comboBox1.SelectedIndex = currenti;
        inputInvisible();
        kakuninInvisible();
        readCstmData();
      }
    }

    private void tBxNext_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r') e.Handled = true;
    }

    /// <summary>
    /// Writes the change into the customer's row with lastflag=1 in one transaction on the shared
    /// DbFunc connection. The values are put into the SQL text as they stand, and the dates go
    /// through DbFunc.dbdate. Setting chng to 'chng' makes readCstmData show the extra change rows.
    /// Returns true only after the commit succeeds.
    /// </summary>
    private bool saveCstmData4MC()
    {
      try
      {
        DbFunc.sTrans = DbFunc.cn.BeginTransaction();
      }
      catch (Exception ex0)
      {
        MessageBox.Show(ex0.Message, "エラー");
        return false;
      }
      try
      {
        string sql = "UPDATE data "
            + " SET 切指針 = " + rometerNew
            + " ,交換日=" + DbFunc.dbdate(mcDate)
            + " ,前検針日4chng =" + DbFunc.dbdate(pkdate)
            + " ,旧前指針 = " + oldPmeter
            + " ,旧指針=" + oldMeter
            + " ,新指針=" + newMeter
            + " ,旧消費量 =" + syohi
            + " ,chng ='chng' WHERE lastflag=1 AND cstmid=" + cstm;
        // The shared command must be tied to this transaction before it runs.
        DbFunc.cmd.Transaction = DbFunc.sTrans;
        DbFunc.cmd.CommandText = sql;
        DbFunc.cmd.ExecuteNonQuery();
        DbFunc.sTrans.Commit();
        return true;
      }
      catch (Exception ex)
      {
        // Rollback can throw as well; that error is reported instead, and the method still returns
        // false.
        try
        {
          DbFunc.sTrans.Rollback();
          MessageBox.Show("保存できませんでした", "通知");
          MessageBox.Show(ex.Message, "エラー");
          return false;
        }
        catch (Exception ex2)
        {
          MessageBox.Show(ex2.Message, "エラー");
          return false;
        }
      }
    }
    /// <summary>
    /// The text before the first ':' in the combo box is the customer number. A number missing from
    /// cstmNums stops with a message and loads nothing.
    /// </summary>
    private void readCstmData()
    {
      string[] ar = comboBox1.Text.Split(':');
      cstm = ar[0];
      currenti = Array.IndexOf(ConfOpt.cstmNums, cstm);
      if (currenti == -1)
      {
        MessageBox.Show(cstm + " は存在しません");
        return;
      }
      comboBox1.SelectedIndex = currenti;
      dgvReset();

      ci = MySub.get_cstm_info(cstm);
      lcstminfo.BackColor = Color.White;
      sqlStr = "select * from data where cstmid=" + cstm + " order by 検針日";
      DbFunc.createAdapter(sqlStr);
      dtbl = new DataTable();
      DbFunc.adpt.Fill(dtbl);
      rowNum = dtbl.Rows.Count;
      // Each data row gives one grid row. A row marked chng adds a row with the change date, old
      // reading and old consumption, then an "M交換" row with the new reading. rowNum grows by 2 for
      // each of these, so it matches the grid's row count.
      for (int i = 0; i < dtbl.Rows.Count; i++)
      {
        string tmp = dtbl.Rows[i]["予想日"].ToString();
        // 予想日 is cut to its first 10 characters only when longer. 検針日 is always cut, so it must
        // have at least 10 characters.
        if (tmp.Length > 10) tmp = tmp.Substring(0, 10);
        this.dataGridView1.Rows.Add(new object[] { dtbl.Rows[i]["検針日"].ToString().Substring(0, 10), dtbl.Rows[i]["指針"], dtbl.Rows[i]["消費量"], dtbl.Rows[i]["平均"], dtbl.Rows[i]["料金"], dtbl.Rows[i]["切指針"], tmp });
        if (dtbl.Rows[i]["chng"].ToString() == "chng")
        {
          this.dataGridView1.Rows.Add(new object[] { dtbl.Rows[i]["交換日"].ToString().Substring(0, 10), dtbl.Rows[i]["旧指針"], dtbl.Rows[i]["旧消費量"] });
          this.dataGridView1.Rows.Add(new object[] { "M交換", dtbl.Rows[i]["新指針"] });
          rowNum += 2;
        }
        this.dataGridView1.Rows[i].ReadOnly = true;
      }

      // The grid's first row and the table's last row are used from here on, so the customer needs
      // at least one data row.
      dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[6];
      dataGridView1.FirstDisplayedScrollingRowIndex = rowNum - 1;
      tBxMCdate.Text = mcDate;
      // The last row, with the latest 検針日, gives the baseline date, previous reading and 切指針 for
      // the change.
      int j = dtbl.Rows.Count - 1;
      pkdate = dtbl.Rows[j]["検針日"].ToString().Substring(0, 10);
      oldPmeter = MySub.ToHalfAdjust(dtbl.Rows[j]["指針"].ToString(), 1);
      rometer = MySub.ToHalfAdjust(dtbl.Rows[j]["切指針"].ToString(), 1);

      lmcdate.Visible = true;
      tBxMCdate.Visible = true;
      tBxMCdate.ReadOnly = false;
      tBxMCdate.Text = mcDate;
      tBxMCdate.Focus();
      labelHint1.Visible = true;
    }
    /// <summary>
    /// Clears the grid and locks the inputs so values from the previous customer are not shown with
    /// a new selection.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
			dgvReset();
      inputInvisible();
      kakuninInvisible();
    }
    /// <summary>
    /// Resets rowNum along with the grid and clears every entry and result text.
    /// </summary>
    private void dgvReset()
    {
			this.dataGridView1.Rows.Clear();
      rowNum = 0;
      lcstminfo.Text = "";
      tBxMCdate.Text = "";
      tBxOldMeter.Text = "";
      tBxNewMeter.Text = "";
      lsyohi.Text = "";
      lrometerNew.Text = "";
    }

    /// <summary>
    /// Only sets the three input boxes read-only; their visibility is not changed.
    /// </summary>
    private void inputInvisible()
    {
      tBxMCdate.ReadOnly = true;
      tBxOldMeter.ReadOnly = true;
      tBxNewMeter.ReadOnly = true;
    }
    /// <summary>
    /// Hides the confirmation prompt and the next-customer prompt along with their boxes.
    /// </summary>
    private void kakuninInvisible()
    {
      lkakunin.Visible = false;
      lkakunin1.Visible = false;
      lkakunin2.Visible = false;
      lkakunin3.Visible = false;
      lnext1.Visible = false;
      lnext2.Visible = false;
      tBxKakunin.Visible = false;
      tBxNext.Visible = false;
    }
		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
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
    #region InitializeComponent()
		/// <summary>
		/// Builds the layout. panel2 is docked at the top with the close button, combo box and load
		/// button. panel1 is docked at the bottom with the step inputs. The grid fills the space
		/// between them. Each input box gets its KeyDown and KeyPress handlers here.
		/// </summary>
		private void InitializeComponent()
    {
      this.btnReadData = new System.Windows.Forms.Button();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.btnCls = new System.Windows.Forms.Button();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.tBxNext = new System.Windows.Forms.TextBox();
      this.lnext2 = new System.Windows.Forms.Label();
      this.lnext1 = new System.Windows.Forms.Label();
      this.tBxKakunin = new System.Windows.Forms.TextBox();
      this.lkakunin3 = new System.Windows.Forms.Label();
      this.lkakunin2 = new System.Windows.Forms.Label();
      this.lkakunin1 = new System.Windows.Forms.Label();
      this.lkakunin = new System.Windows.Forms.Label();
      this.tBxNewMeter = new System.Windows.Forms.TextBox();
      this.tBxOldMeter = new System.Windows.Forms.TextBox();
      this.tBxMCdate = new System.Windows.Forms.TextBox();
      this.lnewMeter = new System.Windows.Forms.Label();
      this.lsyohi = new System.Windows.Forms.Label();
      this.lOldMeter = new System.Windows.Forms.Label();
      this.lmcdate = new System.Windows.Forms.Label();
      this.lcstminfo = new System.Windows.Forms.Label();
      this.lrometerNew = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.labelHint1 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // btnReadData
      this.btnReadData.Location = new System.Drawing.Point(606, 5);
      this.btnReadData.Name = "btnReadData";
      this.btnReadData.Size = new System.Drawing.Size(81, 29);
      this.btnReadData.TabIndex = 6;
      this.btnReadData.TabStop = false;
      this.btnReadData.Text = "読込";
      this.btnReadData.UseVisualStyleBackColor = true;
      this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
      // comboBox1
      this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(110, 9);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(488, 24);
      this.comboBox1.TabIndex = 0;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
      this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
      // btnCls
      this.btnCls.Location = new System.Drawing.Point(9, 5);
      this.btnCls.Name = "btnCls";
      this.btnCls.Size = new System.Drawing.Size(75, 29);
      this.btnCls.TabIndex = 4;
      this.btnCls.TabStop = false;
      this.btnCls.Text = "閉じる";
      this.btnCls.UseVisualStyleBackColor = true;
      this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
      // dataGridView1
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
      this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point(0, 65);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowTemplate.Height = 24;
      this.dataGridView1.Size = new System.Drawing.Size(892, 386);
      this.dataGridView1.TabIndex = 7;
      // tBxNext
      this.tBxNext.Location = new System.Drawing.Point(211, 173);
      this.tBxNext.Name = "tBxNext";
      this.tBxNext.Size = new System.Drawing.Size(91, 23);
      this.tBxNext.TabIndex = 4;
      this.tBxNext.Text = "123456789";
      this.tBxNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNext_KeyDown);
      this.tBxNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxNext_KeyPress);
      // lnext2
      this.lnext2.AutoSize = true;
      this.lnext2.Location = new System.Drawing.Point(79, 176);
      this.lnext2.Name = "lnext2";
      this.lnext2.Size = new System.Drawing.Size(127, 16);
      this.lnext2.TabIndex = 103;
      this.lnext2.Text = "顧客番号を入力";
      this.lnext2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lnext1
      this.lnext1.AutoSize = true;
      this.lnext1.Location = new System.Drawing.Point(128, 130);
      this.lnext1.Name = "lnext1";
      this.lnext1.Size = new System.Drawing.Size(110, 16);
      this.lnext1.TabIndex = 102;
      this.lnext1.Text = "保存しました";
      this.lnext1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // tBxKakunin
      this.tBxKakunin.Location = new System.Drawing.Point(230, 95);
      this.tBxKakunin.Name = "tBxKakunin";
      this.tBxKakunin.Size = new System.Drawing.Size(72, 23);
      this.tBxKakunin.TabIndex = 3;
      this.tBxKakunin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxKakunin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxKakunin_KeyDown);
      this.tBxKakunin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKakunin_KeyPress);
      // lkakunin3
      this.lkakunin3.AutoSize = true;
      this.lkakunin3.Location = new System.Drawing.Point(94, 98);
      this.lkakunin3.Name = "lkakunin3";
      this.lkakunin3.Size = new System.Drawing.Size(129, 16);
      this.lkakunin3.TabIndex = 100;
      this.lkakunin3.Text = "(3) キャンセル";
      this.lkakunin3.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lkakunin2
      this.lkakunin2.AutoSize = true;
      this.lkakunin2.Location = new System.Drawing.Point(94, 72);
      this.lkakunin2.Name = "lkakunin2";
      this.lkakunin2.Size = new System.Drawing.Size(95, 16);
      this.lkakunin2.TabIndex = 99;
      this.lkakunin2.Text = "(2) いいえ";
      this.lkakunin2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lkakunin1
      this.lkakunin1.AutoSize = true;
      this.lkakunin1.Location = new System.Drawing.Point(94, 45);
      this.lkakunin1.Name = "lkakunin1";
      this.lkakunin1.Size = new System.Drawing.Size(78, 16);
      this.lkakunin1.TabIndex = 98;
      this.lkakunin1.Text = "(1) はい";
      this.lkakunin1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lkakunin
      this.lkakunin.AutoSize = true;
      this.lkakunin.Location = new System.Drawing.Point(52, 17);
      this.lkakunin.Name = "lkakunin";
      this.lkakunin.Size = new System.Drawing.Size(178, 16);
      this.lkakunin.TabIndex = 97;
      this.lkakunin.Text = "以上でよろしいですか";
      this.lkakunin.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // tBxNewMeter
      this.tBxNewMeter.Location = new System.Drawing.Point(475, 67);
      this.tBxNewMeter.Name = "tBxNewMeter";
      this.tBxNewMeter.Size = new System.Drawing.Size(105, 23);
      this.tBxNewMeter.TabIndex = 2;
      this.tBxNewMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxNewMeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNewMeter_KeyDown);
      this.tBxNewMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxNewMeter_KeyPress);
      // tBxOldMeter
      this.tBxOldMeter.Location = new System.Drawing.Point(475, 40);
      this.tBxOldMeter.Name = "tBxOldMeter";
      this.tBxOldMeter.Size = new System.Drawing.Size(105, 23);
      this.tBxOldMeter.TabIndex = 1;
      this.tBxOldMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxOldMeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxOldMeter_KeyDown);
      this.tBxOldMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxOldMeter_KeyPress);
      // tBxMCdate
      this.tBxMCdate.Location = new System.Drawing.Point(475, 13);
      this.tBxMCdate.Name = "tBxMCdate";
      this.tBxMCdate.Size = new System.Drawing.Size(105, 23);
      this.tBxMCdate.TabIndex = 0;
      this.tBxMCdate.Text = "2012/12/20";
      this.tBxMCdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tBxMCdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxMCdate_KeyDown);
      this.tBxMCdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxMCdate_KeyPress);
      // lnewMeter
      this.lnewMeter.AutoSize = true;
      this.lnewMeter.Location = new System.Drawing.Point(362, 70);
      this.lnewMeter.Name = "lnewMeter";
      this.lnewMeter.Size = new System.Drawing.Size(110, 16);
      this.lnewMeter.TabIndex = 88;
      this.lnewMeter.Text = "新メータ指針";
      this.lnewMeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lsyohi
      this.lsyohi.AutoSize = true;
      this.lsyohi.Location = new System.Drawing.Point(352, 120);
      this.lsyohi.Name = "lsyohi";
      this.lsyohi.Size = new System.Drawing.Size(367, 16);
      this.lsyohi.TabIndex = 86;
      this.lsyohi.Text = "旧メータの消費期間は3日、消費量は0.4　です";
      this.lsyohi.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // lOldMeter
      this.lOldMeter.AutoSize = true;
      this.lOldMeter.Location = new System.Drawing.Point(362, 43);
      this.lOldMeter.Name = "lOldMeter";
      this.lOldMeter.Size = new System.Drawing.Size(110, 16);
      this.lOldMeter.TabIndex = 85;
      this.lOldMeter.Text = "旧メータ指針";
      // lmcdate
      this.lmcdate.AutoSize = true;
      this.lmcdate.Location = new System.Drawing.Point(364, 16);
      this.lmcdate.Name = "lmcdate";
      this.lmcdate.Size = new System.Drawing.Size(110, 16);
      this.lmcdate.TabIndex = 82;
      this.lmcdate.Text = "メータ交換日";
      // lcstminfo
      this.lcstminfo.AutoSize = true;
      this.lcstminfo.Location = new System.Drawing.Point(12, 41);
      this.lcstminfo.Name = "lcstminfo";
      this.lcstminfo.Size = new System.Drawing.Size(80, 16);
      this.lcstminfo.TabIndex = 105;
      this.lcstminfo.Text = "cstminfo";
      // lrometerNew
      this.lrometerNew.AutoSize = true;
      this.lrometerNew.Location = new System.Drawing.Point(355, 164);
      this.lrometerNew.Name = "lrometerNew";
      this.lrometerNew.Size = new System.Drawing.Size(207, 16);
      this.lrometerNew.TabIndex = 106;
      this.lrometerNew.Text = "切指針は、1234.5 です。";
      // panel1
      this.panel1.Controls.Add(this.labelHint1);
      this.panel1.Controls.Add(this.lsyohi);
      this.panel1.Controls.Add(this.lmcdate);
      this.panel1.Controls.Add(this.lrometerNew);
      this.panel1.Controls.Add(this.lOldMeter);
      this.panel1.Controls.Add(this.lnewMeter);
      this.panel1.Controls.Add(this.tBxNext);
      this.panel1.Controls.Add(this.tBxMCdate);
      this.panel1.Controls.Add(this.lnext2);
      this.panel1.Controls.Add(this.tBxOldMeter);
      this.panel1.Controls.Add(this.lnext1);
      this.panel1.Controls.Add(this.tBxNewMeter);
      this.panel1.Controls.Add(this.tBxKakunin);
      this.panel1.Controls.Add(this.lkakunin);
      this.panel1.Controls.Add(this.lkakunin3);
      this.panel1.Controls.Add(this.lkakunin1);
      this.panel1.Controls.Add(this.lkakunin2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 451);
      this.panel1.Margin = new System.Windows.Forms.Padding(4);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(892, 235);
      this.panel1.TabIndex = 1;
      // labelHint1
      this.labelHint1.AutoSize = true;
      this.labelHint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.labelHint1.Location = new System.Drawing.Point(585, 16);
      this.labelHint1.Name = "labelHint1";
      this.labelHint1.Size = new System.Drawing.Size(232, 16);
      this.labelHint1.TabIndex = 133;
      this.labelHint1.Text = "Enter で次に進んでいきます";
      this.labelHint1.Visible = false;
      // panel2
      this.panel2.Controls.Add(this.btnCls);
      this.panel2.Controls.Add(this.lcstminfo);
      this.panel2.Controls.Add(this.comboBox1);
      this.panel2.Controls.Add(this.btnReadData);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Margin = new System.Windows.Forms.Padding(4);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(892, 65);
      this.panel2.TabIndex = 0;
      // Column1
      this.Column1.HeaderText = "　　検針日　";
      this.Column1.Name = "Column1";
      // Column2
      this.Column2.HeaderText = "　 指針　 ";
      this.Column2.Name = "Column2";
      // Column3
      this.Column3.HeaderText = "　消費量　";
      this.Column3.Name = "Column3";
      // Column4
      this.Column4.HeaderText = "　日平均　";
      this.Column4.Name = "Column4";
      // Column5
      this.Column5.HeaderText = "　 料金 　";
      this.Column5.Name = "Column5";
      // Column6
      this.Column6.HeaderText = "　切指針　";
      this.Column6.Name = "Column6";
      // Column7
      this.Column7.HeaderText = "　　予想日　";
      this.Column7.Name = "Column7";
      // FormMchng
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(892, 686);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "FormMchng";
      this.Text = "FormMchng";
      this.Load += new System.EventHandler(this.FormMchng_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion
	}
}
