/*
 * Reads every kihon3 row for one customer id and turns each row into a fixed 26-slot string array.
 * A count query sizes the result first. A second query on the shared DbFunc.cmd2 and reader2 then
 * fills the array row by row. Code columns are turned into text through MyHash.myCode, and numeric
 * columns are reparsed as integers. The reader is closed before the array is returned.
 */
namespace csRalrotro
{
	class MyKihon3
	{
		public static string[][] selKihon3(string cstm)
		{
			// The id is reparsed as a long, so the text put into the SQL is always the digits of
			// an integer. For example, "00123" becomes "123", and input that does not parse
			// becomes "0" because TryParse writes 0 on failure.
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			DbFunc.cmd2.CommandText = "select count(*) from kihon3 where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

			// When there are no rows, one placeholder row is returned instead of an empty array.
			// It has the same 26 slots as a real row, so it can be indexed the same way.
			if (cnt == 0)
			{
				ret = new string[1][];
				string[] ss = new string[] { "容器", "　 ", "　 ", "　 ", "　 ", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
				ret[0] = ss;
				return ret;
			}
			else
			{
				ret = new string[cnt][];
			}

			DbFunc.cmd2.CommandText = "select * from kihon3 where cstmid=" + cstm;
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();

			int i = 0;
			while (DbFunc.reader2.Read())
			{
				string[] ss = new string[26];

				string senninbi = "";
				string yokisyu = "";
				string horen = "";
				string syutyu = "";
				string setti = "";
				string kakuheki = "";
				string syunou = "";
				string jobu = "";
				string mgasusen = "";
				string tgasusen = "";
				string kika = "";
				string fusyoku = "";
				string tentou = "";
				string doren = "";
				string tyudan = "";
				string hyosiki = "";
				string kaki = "";
				string kyokyu = "";

				int kn1 = 0;
				int kn2 = 0;
				int kns1 = 0;
				int kns2 = 0;
				int syuti = 2;
				int tenken = 4;
				int kakikyori = 0;



				senninbi = DbFunc.reader2["選任日"].ToString();

				// A code column is mapped only when its value parses as an int. Otherwise the
				// variable keeps its "" default.
				int he;
				if (int.TryParse(DbFunc.reader2["容器種別"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out yokisyu);
				horen = DbFunc.reader2["保連担当"].ToString();
				if (int.TryParse(DbFunc.reader2["集中監視"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out syutyu);
				if (int.TryParse(DbFunc.reader2["設置場所"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out setti);
				if (int.TryParse(DbFunc.reader2["隔壁"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out kakuheki);
				if (int.TryParse(DbFunc.reader2["収納覆"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out syunou);
				if (int.TryParse(DbFunc.reader2["上部覆"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out jobu);
				if (int.TryParse(DbFunc.reader2["Mガス栓"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out mgasusen);
				if (int.TryParse(DbFunc.reader2["Tガス栓"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out tgasusen);
				if (int.TryParse(DbFunc.reader2["気化"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out kika);
				if (int.TryParse(DbFunc.reader2["腐食"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out fusyoku);
				if (int.TryParse(DbFunc.reader2["転倒"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out tentou);
				if (int.TryParse(DbFunc.reader2["ドレン"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out doren);
				if (int.TryParse(DbFunc.reader2["中断設備"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out tyudan);
				if (int.TryParse(DbFunc.reader2["標識"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out hyosiki);
				if (int.TryParse(DbFunc.reader2["火気"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out kaki);
				if (int.TryParse(DbFunc.reader2["供給能力"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out kyokyu);



				// TryParse writes 0 when a column is empty or not numeric, so these slots come out
				// as "0" unless a later line blanks them.
				int.TryParse(DbFunc.reader2["火気距離"].ToString(), out kakikyori);
				int.TryParse(DbFunc.reader2["容器1"].ToString(), out kn1);
				int.TryParse(DbFunc.reader2["容器2"].ToString(), out kn2);
				int.TryParse(DbFunc.reader2["容器1数"].ToString(), out kns1);
				int.TryParse(DbFunc.reader2["容器2数"].ToString(), out kns2);
				int.TryParse(DbFunc.reader2["周知年"].ToString(), out syuti);
				int.TryParse(DbFunc.reader2["点検年"].ToString(), out tenken);
				string jugyoin = DbFunc.reader2["従業員"].ToString();

				// The row is defined by slot position, not by the order the columns were read. For
				// example, 火気 goes to slot 20, ahead of ドレン in slot 21.
				ss[0] = yokisyu;
				ss[1] = kn1.ToString();
				ss[2] = kns1.ToString();
				ss[3] = kn2.ToString();
				ss[4] = kns2.ToString();
				ss[5] = horen;
				ss[6] = senninbi;
				// A 従業員 value of "0" is shown blank. Any other value passes through unchanged,
				// including an empty column.
				ss[7] = jugyoin == "0" ? "" : jugyoin;
				ss[8] = syuti.ToString();
				ss[9] = tenken.ToString();
				ss[10] = syutyu;
				ss[11] = setti;
				ss[12] = kakuheki;
				ss[13] = syunou;
				ss[14] = jobu;
				ss[15] = mgasusen;
				ss[16] = tgasusen;
				ss[17] = kika;
				ss[18] = fusyoku;
				ss[19] = tentou;
				ss[20] = kaki;
				ss[21] = doren;
				ss[22] = tyudan;
				ss[23] = hyosiki;
				// A 火気距離 of 0 is shown blank instead of "0". A value that fails to parse also ends
				// up here as 0.
				ss[24] = kakikyori == 0 ? "" : kakikyori.ToString();
				ss[25] = kyokyu;

				ret[i] = ss;
				i++;
			}

			// The shared reader2 is closed before returning, because every method in these files
			// reuses the same DbFunc.cmd2 for its next query.
			DbFunc.reader2.Close();

			return ret;
		}
	}
}
