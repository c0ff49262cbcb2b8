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

			string[] arrst = new string[]{ "土中", "基礎", "床下", "隠ぺい", "犬走り", "その他" };

			//埋設管
			DbFunc.cmd2.CommandText = "select count(*) from maisetu where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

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

				string ted = "";
				string miouzai = "";
				string bounds = "";
				string soutical = "";
				string deta = "";
				string edv = "";
				string tot = "";
				DateTime date;

				int n;
				if (int.TryParse(DbFunc.reader2["区分"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out ted);

				n = 0;
				int.TryParse(DbFunc.reader2["状態"].ToString(),out n);
				string yy = System.Convert.ToString(n, 2);
				int mos = 0;
				for (int k = yy.Length - 1; k >= 0; k--)
				{
					if (yy.Substring(k, 1) == "1")
					{
						bounds = bounds + " " + arrst[mos];
					}

					mos++;

				}
				bounds = bounds.Trim().Replace(" ", "/");

				if (int.TryParse(DbFunc.reader2["材料"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out miouzai);


				if (int.TryParse(DbFunc.reader2["建築物構造"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out deta);
				if (int.TryParse(DbFunc.reader2["安全器具"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out edv);

				if (DateTime.TryParse(DbFunc.reader2["設置日"].ToString(), out date))
					tot = date.ToShortDateString();
				if (DateTime.TryParse(DbFunc.reader2["工事年月日"].ToString(), out date))
					soutical = date.ToShortDateString();

				int prt;
				prt = 0;
				int.TryParse(DbFunc.reader2["prt"].ToString(), out prt);

				ss[0] = ted;
				ss[1] = miouzai;
				ss[2] = bounds;
				ss[3] = deta;
				ss[4] = edv;
				ss[5] = tot;
				ss[6] = soutical;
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

			DbFunc.cmd2.CommandText = "select * from leaktest where cstmid=" + cstm+ " order by 検査日";
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();

			int irc=1;
			int i = 0;
			while (DbFunc.reader2.Read())
			{
				string[] ss = new string[4];

				string kid = "";
				string ost  ="";
				string nobuta = "";

				DateTime date;

				irc = int.Parse(DbFunc.reader2["id"].ToString());

				if (DateTime.TryParse(DbFunc.reader2["検査日"].ToString(), out date))
					kid = date.ToShortDateString();

				int n;
				if (int.TryParse(DbFunc.reader2["検査方法"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out nobuta);
				if (int.TryParse(DbFunc.reader2["結果"].ToString(), out n))
					MyHash.myCode.TryGetValue(n.ToString(), out ost);

				ss[0] = irc.ToString();
				ss[1] = kid;
				ss[2] = nobuta;
				ss[3] = ost;

				ret[i] = ss;
				i++;
			}

			DbFunc.reader2.Close();

			return ret;
		}
	}
}
