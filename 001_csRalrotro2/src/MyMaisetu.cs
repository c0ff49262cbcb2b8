/*
 * Reads the maisetu rows and the leaktest rows for one customer. Each method counts the rows on
 * the shared DbFunc.cmd2, sizes its result, then fills one string array per row through reader2.
 * Code columns map through MyHash.myCode, and dates use the current culture's short date format.
 * The 状態 column is a bit set that is expanded into slash-joined names from mstb.
 */
using System;
namespace csRalrotro
{
	class MyMaisetu
	{
		public static string[][] selMaisetu(string cstm)
		{
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			// Each position is one bit of 状態: index n is used when bit n is set.
			string[] mstb = new string[]{ "土中", "基礎", "床下", "隠ぺい", "犬走り", "その他" };

			//埋設管
			DbFunc.cmd2.CommandText = "select count(*) from maisetu where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

			// When there are no rows, one blank nine-slot row is returned, with the same shape as
			// a real row.
			if (cnt == 0)
			{
				ret = new string[1][];
				string[] ss = new string[]{ "", "", "", "", "", "", "", "", "" };
				ret[0] = ss;
				return ret;
			}
			else
			{
				ret = new string[cnt][]; 
			}

			DbFunc.cmd2.CommandText = "select * from maisetu where cstmid=" + cstm;
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();

			int i = 0;
			while (DbFunc.reader2.Read())
			{
				string[] ss = new string[9];

				string kubun = "";
				string zairyo = "";
				string jotai = "";
				string kojiymd = "";
				string kozo = "";
				string safe = "";
				string settiymd = "";
				DateTime date;

				int n;
				if (int.TryParse(DbFunc.reader2["区分"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out kubun);

				// The loop reads the binary text from its rightmost digit. For 6 ("110"), bit 0 is
				// skipped, and bits 1 and 2 add mstb[1] and mstb[2], giving "基礎/床下". A value of 0
				// or an unparseable value leaves the field empty.
				n = 0;
				int.TryParse(DbFunc.reader2["状態"].ToString(),out n);
				string yy = System.Convert.ToString(n, 2);
				int mos = 0;
				for (int k = yy.Length - 1; k >= 0; k--)
				{
					if (yy.Substring(k, 1) == "1")
					{
						jotai = jotai + " " + mstb[mos];
					}

					mos++;

				}
				jotai = jotai.Trim().Replace(" ", "/");

				if (int.TryParse(DbFunc.reader2["材料"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out zairyo);


				if (int.TryParse(DbFunc.reader2["建築物構造"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out kozo);
				if (int.TryParse(DbFunc.reader2["安全器具"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out safe);

				// A date that fails to parse leaves its field blank.
				if (DateTime.TryParse(DbFunc.reader2["設置日"].ToString(), out date))
					settiymd = date.ToShortDateString();
				if (DateTime.TryParse(DbFunc.reader2["工事年月日"].ToString(), out date))
					kojiymd = date.ToShortDateString();

				// prt falls back to 0 when it is empty or not numeric, so slot 8 is never blank.
				int prt;
				prt = 0;
				int.TryParse(DbFunc.reader2["prt"].ToString(), out prt);

				ss[0] = kubun;
				ss[1] = zairyo;
				ss[2] = jotai;
				ss[3] = kozo;
				ss[4] = safe;
				ss[5] = settiymd;
				ss[6] = kojiymd;
				// 図面番号 is passed through as text without parsing.
				ss[7] = DbFunc.reader2["図面番号"].ToString();
				ss[8] = prt.ToString();

				ret[i] = ss;
				i++;
			}

			DbFunc.reader2.Close();

			return ret;
		}

		//漏えい検査
		public static string[][] selLeakTest(string cstm)
		{
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			//漏えい検査
			DbFunc.cmd2.CommandText = "select count(*) from leaktest where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

			// When there are no test rows, one row is returned with "0" in the id slot and the
			// other slots blank.
			if (cnt == 0)
			{
				ret = new string[1][];
				string[] ss = new string[]{  "0", "","", "" };
				ret[0] = ss;
				return ret;
			}
			else
			{
				ret = new string[cnt][]; 
			}

			// Rows are ordered by 検査日 ascending, so the oldest test comes first in the result.
			DbFunc.cmd2.CommandText = "select * from leaktest where cstmid=" + cstm+ " order by 検査日";
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();

			int irc=1;
			int i = 0;
			while (DbFunc.reader2.Read())
			{
				string[] ss = new string[4];

				string kensabi = "";
				string kekka  ="";
				string houhou = "";

				DateTime date;

				// int.Parse throws on a missing or non-numeric id.
				irc = int.Parse(DbFunc.reader2["id"].ToString());

				if (DateTime.TryParse(DbFunc.reader2["検査日"].ToString(), out date))
					kensabi = date.ToShortDateString();

				int n;
				if (int.TryParse(DbFunc.reader2["検査方法"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out houhou);
				if (int.TryParse(DbFunc.reader2["結果"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out kekka);

				ss[0] = irc.ToString();
				ss[1] = kensabi;
				ss[2] = houhou;
				ss[3] = kekka;

				ret[i] = ss;
				i++;
			}

			DbFunc.reader2.Close();

			return ret;
		}
	}
}
