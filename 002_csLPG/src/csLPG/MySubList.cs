using System;
using System.Data;
using System.Windows.Forms;

namespace csLPG
{
	/// <summary>
	/// 一覧を出して印刷する画面 (FormAtena, FormPointPrint, FormOilCstmListPrint, FormPrintData4HCenter, Form4AutoKen) の共通の処理
	/// </summary>
	class MySubList
	{
		// 読んだ表を読むだけの一覧に出す (1 列目は顧客番号で、見出しは No)
		public static void dispTable(DataGridView dataGridView1, DataTable dtbl)
		{
			dataGridView1.DataSource = dtbl;
			dataGridView1.Columns[0].HeaderText = "No";
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.ReadOnly = true;
			dataGridView1.RowHeadersWidth = 5;
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
		}
	}
}
