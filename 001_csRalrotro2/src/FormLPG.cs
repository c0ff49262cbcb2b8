/*
 * Copies customer data between this program's own database and up to three external customer
 * databases, each chosen by connection string. The import handlers open a source connection
 * through DbFunc and read cstminfo or the pre_jusyo tables. They then write the rows into local
 * tables inside a transaction on DbFunc.cn, using the shared commands cmd4lpg and cmd2 and the
 * shared reader4lpg. The copy handlers go the other way: they read local kihon rows and update
 * cstminfo in the chosen target over a separate OleDb connection. Each range-based action first
 * passes preCheck on the two customer-number boxes, and the csLPG2 and csLPG4 imports temporarily
 * repoint CnStr.cnStr4lpg1 so that open4lpg reaches the other source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace csRalrotro
{
	/// <summary>
	/// Window with a customer-number range at the top, import buttons in the middle and copy
	/// buttons in a bottom panel; the csLPG2 buttons are disabled in MySQL mode.
	/// </summary>
	public class FormLPG : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button buttonImportCstm;
		private System.Windows.Forms.Button buttonImportAddr;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Lower bound of the customer range; once preCheck accepts it, its raw text, not a parsed
		/// number, is spliced into every range query.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Upper bound, used the same way; the range goes to SQL BETWEEN, so a lower bound above
		/// the upper one matches no rows and ends in the no-data message.
		/// </summary>
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonImport2;
		private System.Windows.Forms.Button buttonImport4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonCopy4;
		private System.Windows.Forms.Button buttonCopy2;
		private System.Windows.Forms.Button buttonCopy1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4mysql;

		public FormLPG()
		{
			//
			// 必要なデザイナ変数をサポートします
			//
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the contents of the local pre_jusyo1 and pre_jusyo2 tables with rows from
		/// csLPG1. Each table is read fully into arrays first, then deleted and refilled in its own
		/// transaction, so a failure rolls back only that table and a failed pre_jusyo1 import
		/// still lets pre_jusyo2 proceed.
		/// </summary>
		private void buttonImportAddr_Click(object sender, EventArgs e)
		{
			if (DbFunc.open4lpg() == false)
			{
				MessageBox.Show("検針配送管理のデータベースに接続できません");
				return;
			}
			// 住所
			DbFunc.cmd4lpg.CommandText = "select  count(*)  from  pre_jusyo1";
			// The row count sizes the arrays below; with sum 3, sql and jusyo each get three
			// slots, which the read loop fills.
			int sum = int.Parse(DbFunc.cmd4lpg.ExecuteScalar().ToString());
			if (sum == 0)
			{
				MessageBox.Show("取り込む住所１データがありませんでした");
				return;
			}
			string[] sql = new string[sum];
			string[] jusyo = new string[sum];
			DbFunc.cmd4lpg.CommandText = "select code,jusyo from pre_jusyo1";
			//pre_jusyo1
			DbFunc.reader4lpg = DbFunc.cmd4lpg.ExecuteReader();
			int i = 0;
			while (DbFunc.reader4lpg.Read())
			{
				// The numeric code is written into the SQL text, while the address text is bound
				// through the @jusyo parameter.
				sql[i] = string.Format("insert into pre_jusyo1 (code,jusyo) values({0},@jusyo)", DbFunc.reader4lpg["code"]);
				jusyo[i] = DbFunc.reader4lpg["jusyo"].ToString();
				i++;
			}
			// The reader is closed before cmd4lpg runs its next query, and writing starts only
			// after all source rows are buffered.
			DbFunc.reader4lpg.Close();

			// The delete and the inserts share one transaction, so the old rows come back if any
			// insert throws.
			DbFunc.sTrans = DbFunc.cn.BeginTransaction();
			DbFunc.cmd2.Transaction = DbFunc.sTrans;
			try
			{
				DbFunc.cmd2.CommandText = "delete from pre_jusyo1";
				DbFunc.cmd2.ExecuteNonQuery();
				for (i = 0; i < sql.Length; i++)
				{
					DbFunc.cmd2.CommandText = sql[i];
					// cmd2 is reused for every row, so without this clear each iteration would add
					// one more @jusyo parameter.
					DbFunc.cmd2.Parameters.Clear();
					addParam(DbFunc.cmd2, "@jusyo", jusyo[i]);
					DbFunc.cmd2.ExecuteNonQuery();
				}
				DbFunc.cmd2.Parameters.Clear();

				DbFunc.sTrans.Commit();
			}
			catch (Exception ex)
			{
				DbFunc.cmd2.Parameters.Clear();
				DbFunc.sTrans.Rollback();
				MessageBox.Show(ex.Message);
				MessageBox.Show("住所１の取り込みに失敗しました");
			}

			// 2
			DbFunc.cmd4lpg.CommandText = "select  count(*)  from  pre_jusyo2";
			sum = int.Parse(DbFunc.cmd4lpg.ExecuteScalar().ToString());
			if (sum == 0)
			{
				MessageBox.Show("取り込む住所２データがありませんでした");
				return;
			}
			sql = new string[sum];
			jusyo = new string[sum];
			DbFunc.cmd4lpg.CommandText = "select city,code,jusyo from pre_jusyo2";
			DbFunc.reader4lpg = DbFunc.cmd4lpg.ExecuteReader();
			i = 0;
			while (DbFunc.reader4lpg.Read())
			{
				sql[i] = string.Format("insert into pre_jusyo2 (city,code,jusyo) values({0},{1},@jusyo)"
					, DbFunc.reader4lpg["city"]
					, DbFunc.reader4lpg["code"]);
				jusyo[i] = DbFunc.reader4lpg["jusyo"].ToString();
				i++;
			}
			DbFunc.reader4lpg.Close();
			// The source connection can close here, before the second write, because every
			// pre_jusyo2 row is already buffered.
			DbFunc.close4lpg();

			DbFunc.sTrans = DbFunc.cn.BeginTransaction();
			DbFunc.cmd2.Transaction = DbFunc.sTrans;
			try
			{
				DbFunc.cmd2.CommandText = "delete from pre_jusyo2";
				DbFunc.cmd2.ExecuteNonQuery();
				for (i = 0; i < sql.Length; i++)
				{
					DbFunc.cmd2.CommandText = sql[i];
					DbFunc.cmd2.Parameters.Clear();
					addParam(DbFunc.cmd2, "@jusyo", jusyo[i]);
					DbFunc.cmd2.ExecuteNonQuery();
				}
				DbFunc.cmd2.Parameters.Clear();

				DbFunc.sTrans.Commit();
				MessageBox.Show("csLPG の住所を取り込みました");
			}
			catch (Exception ex)
			{
				DbFunc.cmd2.Parameters.Clear();
				DbFunc.sTrans.Rollback();
				MessageBox.Show(ex.Message);
				MessageBox.Show("住所２の取り込みに失敗しました");
			}
		}

		/// <summary>
		/// Checks that both range boxes hold integers and rejects negatives; zero passes. On the
		/// first failure it shows a message, focuses the offending box and returns false, so
		/// callers simply stop; for "10" and "abc", textBox2 gets focus.
		/// </summary>
		private bool preCheck()
		{
			int i1 = 0;
			if (int.TryParse(textBox1.Text, out i1) == false)
			{
				MessageBox.Show("顧客番号の未入力または入力ミスです");
				textBox1.Focus();
				return(false);
			}
			if (i1 < 0)
			{
				MessageBox.Show("顧客番号は 0 より大きくなければなりません");
				textBox1.Focus();
				return(false);
			}
			if (int.TryParse(textBox2.Text, out i1) == false)
			{
				MessageBox.Show("顧客番号の未入力または入力ミスです");
				textBox2.Focus();
				return(false);
			}
			if (i1 < 0)
			{
				MessageBox.Show("顧客番号は 0 より大きくなければなりません");
				textBox2.Focus();
				return(false);
			}
			return (true);
		}
		/// <summary>
		/// Creates the parameter through the command itself, so it works with whatever IDbCommand
		/// is passed; the value is stored as given, DBNull included.
		/// </summary>
		private static void addParam(System.Data.IDbCommand cmd, string name, object value)
		{
			System.Data.IDbDataParameter p = cmd.CreateParameter();
			p.ParameterName = name;
			p.Value = value;
			cmd.Parameters.Add(p);
		}
		/// <summary>
		/// Binds the current reader4lpg row to the placeholders of the kihon UPDATE, so the reader
		/// must be on a row. The Add order follows the order of the SET clause; keep the two
		/// aligned when editing either. heisen, addr1 and addr2 keep the source value as is, while
		/// the others go through ToString, which turns DBNull into an empty string.
		/// </summary>
		private void setKihonParams()
		{
			DbFunc.cmd2.Parameters.Clear();
			addParam(DbFunc.cmd2, "@heisen", DbFunc.reader4lpg["heisen"]);
			addParam(DbFunc.cmd2, "@name", DbFunc.reader4lpg["name"].ToString());
			addParam(DbFunc.cmd2, "@tel", DbFunc.reader4lpg["tel"].ToString());
			addParam(DbFunc.cmd2, "@jzip", DbFunc.reader4lpg["jzip"].ToString());
			addParam(DbFunc.cmd2, "@addr1", DbFunc.reader4lpg["addr1"]);
			addParam(DbFunc.cmd2, "@addr2", DbFunc.reader4lpg["addr2"]);
			addParam(DbFunc.cmd2, "@addr3", DbFunc.reader4lpg["addr3"].ToString());
			addParam(DbFunc.cmd2, "@addr12", DbFunc.reader4lpg["addr12"].ToString());
			addParam(DbFunc.cmd2, "@mapnum", DbFunc.reader4lpg["mapnum"].ToString());
		}
		/// <summary>
		/// Imports the customers in the range from csLPG1 into kihon. The count query gives an
		/// early exit; after it, cstminfo is read on the source connection while cmd2 writes
		/// locally in one transaction, so the whole range commits or rolls back together.
		/// </summary>
		private void buttonImportCstm_Click(object sender, EventArgs e)
		{
			if (preCheck() == false) return;
			if (DbFunc.open4lpg() == false)
			{
				MessageBox.Show("検針配送管理のデータベースに接続できません");
				return;
			}

			DbFunc.cmd4lpg.CommandText = string.Format("select count(*) from cstminfo where cstmid between {0} and {1}", textBox1.Text, textBox2.Text);

			int i = int.Parse(DbFunc.cmd4lpg.ExecuteScalar().ToString());
			if (i == 0)
			{
				MessageBox.Show("取り込むデータがありませんでした");
				return;
			}

			DbFunc.sTrans = DbFunc.cn.BeginTransaction();
			DbFunc.cmd2.Transaction = DbFunc.sTrans;
			try
			{
				DbFunc.cmd4lpg.CommandText = string.Format("select *  from  cstminfo where cstmid between {0} and {1} order by cstmid", textBox1.Text, textBox2.Text);

				DbFunc.reader4lpg = DbFunc.cmd4lpg.ExecuteReader();
				while (DbFunc.reader4lpg.Read())
				{
					string cstmid = DbFunc.reader4lpg["cstmid"].ToString();
					// Upsert in two steps: when cstmid is missing, a bare row is inserted, so the
					// UPDATE that follows always has a row to fill.
					DbFunc.cmd2.CommandText = "select count(*) from kihon where cstmid=" + cstmid;
					i = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());
					if (i == 0)
					{
						DbFunc.cmd2.CommandText = string.Format("insert into kihon (cstmid) values({0})", cstmid);
						DbFunc.cmd2.ExecuteNonQuery();
					}

					DbFunc.cmd2.CommandText = string.Format(
						@"update kihon 
							set 閉栓=@heisen
							,氏名=@name
							,電話番号=@tel
							,郵便番号=@jzip
							,住所1=@addr1
							,住所2=@addr2
							,住所3=@addr3
							,addr12=@addr12
							,地図番号=@mapnum
							 where cstmid={0}"
						, cstmid);
					setKihonParams();
					DbFunc.cmd2.ExecuteNonQuery();
					DbFunc.cmd2.Parameters.Clear();
				}
				DbFunc.reader4lpg.Close();
				// The source connection is closed before Commit, so the local commit is the last
				// database step.
				DbFunc.close4lpg();
				DbFunc.sTrans.Commit();
				MessageBox.Show("データを取り込みました\nデータを反映するために\ncsRalrotro2を終了してください");
				// Reached only after a successful commit.
				ConfOpt.confNumCstm();
			}
			catch (Exception ex)
			{
				DbFunc.cmd2.Parameters.Clear();
				DbFunc.sTrans.Rollback();
				MessageBox.Show(ex.Message);
				MessageBox.Show("データの取り込みに失敗しました");
			}
		}
		/// <summary>
		/// Runs the same upsert as the csLPG1 import, but reads csLPG2 and takes only rows where
		/// noLpgCstm and oilMeterCstm are both false. open4lpg reads CnStr.cnStr4lpg1, so that
		/// setting is swapped to the csLPG2 string and put back on each early return and after the
		/// try/catch.
		/// </summary>
		private void buttonImport2_Click(object sender, EventArgs e)
		{
			if (preCheck() == false) return;
			// Saved so it can be restored; until then, open4lpg and anything else that reads
			// cnStr4lpg1 get the csLPG2 string.
			string tmpCstr1 = CnStr.cnStr4lpg1;
			CnStr.cnStr4lpg1 = CnStr.cnStr4lpg2;

			if (DbFunc.open4lpg() == false)
			{
				MessageBox.Show("ガス灯油検針のデータベースに接続できません");
				CnStr.cnStr4lpg1 = tmpCstr1;
				return;
			}

			DbFunc.cmd4lpg.CommandText = string.Format("select count(*) from cstminfo where (cstmid between {0} and {1}) and noLpgCstm=false and oilMeterCstm=false"
				, textBox1.Text, textBox2.Text);

			int i = int.Parse(DbFunc.cmd4lpg.ExecuteScalar().ToString());
			if (i == 0)
			{
				MessageBox.Show("取り込むデータがありませんでした");
				CnStr.cnStr4lpg1 = tmpCstr1;
				return;
			}

			DbFunc.sTrans = DbFunc.cn.BeginTransaction();
			DbFunc.cmd2.Transaction = DbFunc.sTrans;

			try
			{
				DbFunc.cmd4lpg.CommandText = string.Format("select *  from  cstminfo where (cstmid between {0} and {1}) and noLpgCstm=false and oilMeterCstm=false", textBox1.Text, textBox2.Text);

				DbFunc.reader4lpg = DbFunc.cmd4lpg.ExecuteReader();
				while (DbFunc.reader4lpg.Read())
				{
					string cstmid = DbFunc.reader4lpg["cstmid"].ToString();
					DbFunc.cmd2.CommandText = "select count(*) from kihon where cstmid=" + cstmid;
					i = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());
					if (i == 0)
					{
						DbFunc.cmd2.CommandText = string.Format("insert into kihon (cstmid) values({0})", cstmid);
						DbFunc.cmd2.ExecuteNonQuery();
					}

					DbFunc.cmd2.CommandText = string.Format(
						@"update kihon 
							set 閉栓=@heisen
							,氏名=@name
							,電話番号=@tel
							,郵便番号=@jzip
							,住所1=@addr1
							,住所2=@addr2
							,住所3=@addr3
							,addr12=@addr12
							,地図番号=@mapnum
							 where cstmid={0}"
						, cstmid);
					setKihonParams();
					DbFunc.cmd2.ExecuteNonQuery();
					DbFunc.cmd2.Parameters.Clear();
				}
				DbFunc.reader4lpg.Close();
				DbFunc.close4lpg();
				DbFunc.sTrans.Commit();
				MessageBox.Show("データを取り込みました\nデータを反映するために\ncsRalrotro2を終了してください");
				ConfOpt.confNumCstm();
			}
			catch (Exception ex)
			{
				DbFunc.cmd2.Parameters.Clear();
				DbFunc.sTrans.Rollback();
				MessageBox.Show(ex.Message);
				MessageBox.Show("データの取り込みに失敗しました");
			}
			// Runs after both the commit and the rollback path and returns cnStr4lpg1 to its saved
			// value.
			CnStr.cnStr4lpg1 = tmpCstr1;
		}
		/// <summary>
		/// Variant for csLPG4 that selects rows with LpgCstm=1 and restores cnStr4lpg1 in the same
		/// way.
		/// </summary>
		private void buttonImport4_Click(object sender, EventArgs e)
		{
			if (preCheck() == false) return;
			string tmpCstr1 = CnStr.cnStr4lpg1;
			CnStr.cnStr4lpg1 = CnStr.cnStr4lpg4;

			if (DbFunc.open4lpg() == false)
			{
				MessageBox.Show("検針販売管理のデータベースに接続できません");
				CnStr.cnStr4lpg1 = tmpCstr1;
				return;
			}

			DbFunc.cmd4lpg.CommandText = string.Format("select count(*) from cstminfo where (cstmid between {0} and {1}) and LpgCstm=1 "
	, textBox1.Text, textBox2.Text);

			int i = int.Parse(DbFunc.cmd4lpg.ExecuteScalar().ToString());
			if (i == 0)
			{
				MessageBox.Show("取り込むデータがありませんでした");
				CnStr.cnStr4lpg1 = tmpCstr1;
				return;
			}

			DbFunc.sTrans = DbFunc.cn.BeginTransaction();
			DbFunc.cmd2.Transaction = DbFunc.sTrans;

			try
			{
				DbFunc.cmd4lpg.CommandText = string.Format("select *  from  cstminfo where (cstmid between {0} and {1}) and LpgCstm=1", textBox1.Text, textBox2.Text);

				DbFunc.reader4lpg = DbFunc.cmd4lpg.ExecuteReader();
				while (DbFunc.reader4lpg.Read())
				{
					string cstmid = DbFunc.reader4lpg["cstmid"].ToString();
					DbFunc.cmd2.CommandText = "select count(*) from kihon where cstmid=" + cstmid;
					i = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());
					if (i == 0)
					{
						DbFunc.cmd2.CommandText = string.Format("insert into kihon (cstmid) values({0})", cstmid);
						DbFunc.cmd2.ExecuteNonQuery();
					}

					DbFunc.cmd2.CommandText = string.Format(
						@"update kihon 
							set 閉栓=@heisen
							,氏名=@name
							,電話番号=@tel
							,郵便番号=@jzip
							,住所1=@addr1
							,住所2=@addr2
							,住所3=@addr3
							,addr12=@addr12
							,地図番号=@mapnum
							 where cstmid={0}"
						, cstmid);
					setKihonParams();
					DbFunc.cmd2.ExecuteNonQuery();
					DbFunc.cmd2.Parameters.Clear();
				}
				DbFunc.reader4lpg.Close();
				DbFunc.close4lpg();
				DbFunc.sTrans.Commit();
				MessageBox.Show("データを取り込みました\nデータを反映するために\ncsRalrotro2を終了してください");
				ConfOpt.confNumCstm();
			}
			catch (Exception ex)
			{
				DbFunc.cmd2.Parameters.Clear();
				DbFunc.sTrans.Rollback();
				MessageBox.Show(ex.Message);
				MessageBox.Show("データの取り込みに失敗しました");
			}
			CnStr.cnStr4lpg1 = tmpCstr1;
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shared by both range boxes: Enter moves focus to the next tab stop, wrapping around at
		/// the end.
		/// </summary>
		private void textBox1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.SelectNextControl(this.ActiveControl, true /*=forward*/, true/*=tabstopOnly*/, true /*=whapped*/, true /*=nested*/);
			}
		}

		/// <summary>
		/// Marks the carriage-return character as handled, so the box does not process it after
		/// KeyDown has already moved focus.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{ e.Handled = true; }
		}

		/// <summary>
		/// In MySQL mode the csLPG2 copy and import buttons are disabled and the notice label is
		/// shown.
		/// </summary>
		private void FormLPG_Load(object sender, EventArgs e)
		{
			textBox1.Focus();
			if (ConfOpt.mysqlmode)
			{
				label4mysql.Visible = true;
				buttonCopy2.Enabled = false;
				buttonImport2.Enabled = false;
			}
		}
		private void buttonCopy1_Click(object sender, EventArgs e)
		{
			this.makeSQLs(1);
		}
		private void buttonCopy2_Click(object sender, EventArgs e)
		{
			this.makeSQLs(2);
		}
		private void buttonCopy4_Click(object sender, EventArgs e)
		{
			this.makeSQLs(4);
		}
		/// <summary>
		/// Copies phone, postal code, addr12 and address 3 for the range from local kihon into
		/// cstminfo of the selected csLPG database. num 2 and 4 pick those connection strings; any
		/// other value keeps csLPG1. All kihon rows are buffered before the target is written, and
		/// the updates run one by one without a transaction.
		/// </summary>
		private void makeSQLs(int num)
		{
			if (preCheck() == false) return;
			string cstr1 = CnStr.cnStr4lpg1;
			if (num == 2)
			{
				cstr1 = CnStr.cnStr4lpg2;
			}
			if (num == 4)
			{
				cstr1 = CnStr.cnStr4lpg4;
			}
			// A test open and close confirms the target is reachable before any local reading
			// starts.
			System.Data.OleDb.OleDbConnection cn = new OleDbConnection(cstr1);
			try
			{
				cn.Open();
				cn.Close();
			}
			catch
			{
				MessageBox.Show("csLPG" + num.ToString() + " のデータベースに接続できません");
				return;
			}

			// Reads through the shared DbFunc.cmd and DbFunc.reader, against this program's own
			// database rather than the target.
			DbFunc.cmd.CommandText = string.Format("select * from kihon where cstmid between {0} and {1}", textBox1.Text, textBox2.Text);
			List<string> sqls = new List<string>();
			List<string[]> values = new List<string[]>();
			int i = 0;
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while (DbFunc.reader.Read())
			{
				string cstmid = DbFunc.reader["cstmid"].ToString();
				string tel = DbFunc.reader["電話番号"].ToString();
				string jzip = DbFunc.reader["郵便番号"].ToString();
				string addr12 = DbFunc.reader["addr12"].ToString();

				string addr3 = DbFunc.reader["住所3"].ToString();

				// OleDb binds ? placeholders by position, so the values array must stay in tel,
				// jzip, addr12, addr3 order. A cstmid absent from the target updates zero rows and
				// raises no error.
				string sql = string.Format("update cstminfo set tel=?, jzip=?, addr12=?, addr3=? where cstmid={0}", cstmid);
				sqls.Add(sql);
				values.Add(new string[] { tel, jzip, addr12, addr3 });
				i++;
			}
			DbFunc.reader.Close();
			// With no kihon rows in the range, nothing is written and no message appears; for
			// range 100–102 with two matching rows, two updates run.
			if (i > 0)
			{
				cn.Open();
				OleDbCommand cmd = cn.CreateCommand();
				for (int j = 0; j < sqls.Count; j++)
				{
					cmd.CommandText = sqls[j];
					cmd.Parameters.Clear();
					foreach (string value in values[j])
					{
						// The name "?" carries no meaning; only the Add order counts.
						cmd.Parameters.AddWithValue("?", value);
					}
					cmd.ExecuteNonQuery();
				}
				cn.Close();
				MessageBox.Show("コピーしました");
			}
		}

		/// <summary>
		/// Releases the designer container if one exists, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: panel2 docks at the top with the range boxes and close button, panel1
		/// docks at the bottom with the copy buttons, and the import buttons sit between them; both
		/// range boxes share the Enter-key handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonImportCstm = new System.Windows.Forms.Button();
			this.buttonImportAddr = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonImport2 = new System.Windows.Forms.Button();
			this.buttonImport4 = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCopy4 = new System.Windows.Forms.Button();
			this.buttonCopy2 = new System.Windows.Forms.Button();
			this.buttonCopy1 = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label4mysql = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonImportCstm
			// 
			this.buttonImportCstm.AutoSize = true;
			this.buttonImportCstm.Location = new System.Drawing.Point(342, 154);
			this.buttonImportCstm.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonImportCstm.Name = "buttonImportCstm";
			this.buttonImportCstm.Size = new System.Drawing.Size(229, 35);
			this.buttonImportCstm.TabIndex = 1;
			this.buttonImportCstm.TabStop = false;
			this.buttonImportCstm.Text = "csLPG1 から取込";
			this.buttonImportCstm.UseVisualStyleBackColor = true;
			this.buttonImportCstm.Click += new System.EventHandler(this.buttonImportCstm_Click);
			// 
			// buttonImportAddr
			// 
			this.buttonImportAddr.AutoSize = true;
			this.buttonImportAddr.Location = new System.Drawing.Point(59, 154);
			this.buttonImportAddr.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonImportAddr.Name = "buttonImportAddr";
			this.buttonImportAddr.Size = new System.Drawing.Size(229, 35);
			this.buttonImportAddr.TabIndex = 22;
			this.buttonImportAddr.TabStop = false;
			this.buttonImportAddr.Text = "csLPG1 の住所を取込";
			this.buttonImportAddr.UseVisualStyleBackColor = true;
			this.buttonImportAddr.Click += new System.EventHandler(this.buttonImportAddr_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(59, 101);
			this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(934, 24);
			this.label2.TabIndex = 3;
			this.label2.Text = "csLPGx から保安管理に顧客番号、氏名、郵便番号、住所、電話番号を取り込みます。";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(270, 14);
			this.textBox1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(132, 31);
			this.textBox1.TabIndex = 0;
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(480, 14);
			this.textBox2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(132, 31);
			this.textBox2.TabIndex = 1;
			this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(424, 17);
			this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 24);
			this.label3.TabIndex = 6;
			this.label3.Text = "～";
			// 
			// buttonClose
			// 
			this.buttonClose.AutoSize = true;
			this.buttonClose.Location = new System.Drawing.Point(932, 6);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(106, 46);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.label5.Location = new System.Drawing.Point(644, 154);
			this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label5.Name = "label5";
			this.label5.Padding = new System.Windows.Forms.Padding(3);
			this.label5.Size = new System.Drawing.Size(340, 78);
			this.label5.TabIndex = 10;
			this.label5.Text = "csLPG1 は 検針配送管理\r\ncsLPG2 は ガス灯油検針\r\ncsLPG4 は LPG4PC のことです";
			// 
			// buttonImport2
			// 
			this.buttonImport2.AutoSize = true;
			this.buttonImport2.Location = new System.Drawing.Point(342, 211);
			this.buttonImport2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonImport2.Name = "buttonImport2";
			this.buttonImport2.Size = new System.Drawing.Size(232, 35);
			this.buttonImport2.TabIndex = 13;
			this.buttonImport2.TabStop = false;
			this.buttonImport2.Text = "csLPG2 から取込";
			this.buttonImport2.UseVisualStyleBackColor = true;
			this.buttonImport2.Click += new System.EventHandler(this.buttonImport2_Click);
			// 
			// buttonImport4
			// 
			this.buttonImport4.AutoSize = true;
			this.buttonImport4.Location = new System.Drawing.Point(342, 268);
			this.buttonImport4.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonImport4.Name = "buttonImport4";
			this.buttonImport4.Size = new System.Drawing.Size(232, 35);
			this.buttonImport4.TabIndex = 16;
			this.buttonImport4.TabStop = false;
			this.buttonImport4.Text = "csLPG4 から取込";
			this.buttonImport4.UseVisualStyleBackColor = true;
			this.buttonImport4.Click += new System.EventHandler(this.buttonImport4_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(107, 24);
			this.label10.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(862, 24);
			this.label10.TabIndex = 17;
			this.label10.Text = "保安管理から csLPGx に 顧客番号、郵便番号、住所、電話番号をコピーします";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(118, 17);
			this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(130, 24);
			this.label6.TabIndex = 18;
			this.label6.Text = "顧客の範囲";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.buttonCopy4);
			this.panel1.Controls.Add(this.buttonCopy2);
			this.panel1.Controls.Add(this.buttonCopy1);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 339);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1052, 308);
			this.panel1.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(276, 52);
			this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(406, 24);
			this.label1.TabIndex = 21;
			this.label1.Text = "csLPGx に存在しない顧客は除きます";
			// 
			// buttonCopy4
			// 
			this.buttonCopy4.AutoSize = true;
			this.buttonCopy4.Location = new System.Drawing.Point(345, 233);
			this.buttonCopy4.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonCopy4.Name = "buttonCopy4";
			this.buttonCopy4.Size = new System.Drawing.Size(229, 35);
			this.buttonCopy4.TabIndex = 20;
			this.buttonCopy4.TabStop = false;
			this.buttonCopy4.Text = "csLPG4 にコピー";
			this.buttonCopy4.UseVisualStyleBackColor = true;
			this.buttonCopy4.Click += new System.EventHandler(this.buttonCopy4_Click);
			// 
			// buttonCopy2
			// 
			this.buttonCopy2.AutoSize = true;
			this.buttonCopy2.Location = new System.Drawing.Point(345, 168);
			this.buttonCopy2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonCopy2.Name = "buttonCopy2";
			this.buttonCopy2.Size = new System.Drawing.Size(229, 35);
			this.buttonCopy2.TabIndex = 19;
			this.buttonCopy2.TabStop = false;
			this.buttonCopy2.Text = "csLPG2 にコピー";
			this.buttonCopy2.UseVisualStyleBackColor = true;
			this.buttonCopy2.Click += new System.EventHandler(this.buttonCopy2_Click);
			// 
			// buttonCopy1
			// 
			this.buttonCopy1.AutoSize = true;
			this.buttonCopy1.Location = new System.Drawing.Point(345, 103);
			this.buttonCopy1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.buttonCopy1.Name = "buttonCopy1";
			this.buttonCopy1.Size = new System.Drawing.Size(229, 35);
			this.buttonCopy1.TabIndex = 18;
			this.buttonCopy1.TabStop = false;
			this.buttonCopy1.Text = "csLPG1 にコピー";
			this.buttonCopy1.UseVisualStyleBackColor = true;
			this.buttonCopy1.Click += new System.EventHandler(this.buttonCopy1_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.panel2.Controls.Add(this.buttonClose);
			this.panel2.Controls.Add(this.textBox1);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.textBox2);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1052, 63);
			this.panel2.TabIndex = 20;
			// 
			// label4mysql
			// 
			this.label4mysql.AutoSize = true;
			this.label4mysql.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.label4mysql.Location = new System.Drawing.Point(611, 268);
			this.label4mysql.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label4mysql.Name = "label4mysql";
			this.label4mysql.Padding = new System.Windows.Forms.Padding(3);
			this.label4mysql.Size = new System.Drawing.Size(400, 30);
			this.label4mysql.TabIndex = 21;
			this.label4mysql.Text = "MySQL 版には csLPG2 はありません";
			this.label4mysql.Visible = false;
			// 
			// FormLPG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(1052, 647);
			this.Controls.Add(this.label4mysql);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonImport4);
			this.Controls.Add(this.buttonImport2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonImportCstm);
			this.Controls.Add(this.buttonImportAddr);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.Name = "FormLPG";
			this.Text = "FormLPG";
			this.Load += new System.EventHandler(this.FormLPG_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
