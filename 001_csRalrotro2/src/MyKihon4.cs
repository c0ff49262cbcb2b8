/*
 * Reads the kihon4 rows for one customer and maps six code columns through MyHash.myCode into
 * six-slot string arrays. It uses the same pattern as the kihon3 reader: count the rows on
 * DbFunc.cmd2, then read them through reader2.
 */
namespace csRalrotro
{
	class MyKihon4
	{ 
		public static string[][] selKihon4(string cstm)
		{
			// Reparsing makes the id text a plain integer, and bad input becomes "0".
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			DbFunc.cmd2.CommandText = "select count(*) from kihon4 where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

			// When there are no rows, one all-blank six-slot row is returned, so the result always
			// has at least one row.
			if (cnt == 0)
			{
				ret = new string[1][];
				string[] ss = new string[]{ "", "", "","","","" };
				ret[0] = ss;
				return ret;
			}
			else
			{
				ret = new string[cnt][];
			}

			DbFunc.cmd2.CommandText = "select * from kihon4 where cstmid=" + cstm;
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();

			int i = 0;
			while (DbFunc.reader2.Read())
			{
				string[] ss = new string[6];

				string hoan = "";
				string kanki = "";
				string sakuhei = "";
				string keikai = "";
				string syoka = "";
				string yane = "";

				// A column that does not parse as an int keeps its "" default. The array slots
				// follow the read order one to one.
				int ss_n;
				if (int.TryParse(DbFunc.reader2["保安距離"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out hoan);
				if (int.TryParse(DbFunc.reader2["換気口"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out kanki);
				if (int.TryParse(DbFunc.reader2["柵へい"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out sakuhei);
				if (int.TryParse(DbFunc.reader2["警戒標"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out keikai);
				if (int.TryParse(DbFunc.reader2["消火器"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out syoka);
				if (int.TryParse(DbFunc.reader2["屋根"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out yane);


				ss[0] = hoan;
				ss[1] = kanki;
				ss[2] = sakuhei;
				ss[3] = keikai;
				ss[4] = syoka;
				ss[5] = yane;

				ret[i] = ss;
				i++;
			}

			// Closes the shared reader before the shared command is used for another query.
			DbFunc.reader2.Close();
			return ret;
		}
	}
}
