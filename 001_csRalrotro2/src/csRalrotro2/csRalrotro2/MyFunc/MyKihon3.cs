namespace csRalrotro
{
	class MyKihon3
	{
		public static string[][] selKihon3(string cstm)
		{
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			DbFunc.cmd2.CommandText = "select count(*) from kihon3 where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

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

				string day = "";
				string ky = "";
				string home = "";
				string city = "";
				string sp = "";
				string kyu = "";
				string cov = "";
				string M = "";
				string T = "";
				string ki = "";
				string oz = "";
				string tp = "";
				string dr = "";
				string bar = "";
				string sgs = "";
				string firs = "";
				string emp = "";
				string str = "";

				int kn1 = 0;
				int kn2 = 0;
				int kns1 = 0;
				int kns2 = 0;
				int sx = 2;
				int dh = 4;
				int fi = 0;



				day = DbFunc.reader2["選任日"].ToString();

				int he;
				if (int.TryParse(DbFunc.reader2["容器種別"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out ky);
				home = DbFunc.reader2["保連担当"].ToString();
				if (int.TryParse(DbFunc.reader2["集中監視"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out city);
				if (int.TryParse(DbFunc.reader2["設置場所"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out sp);
				if (int.TryParse(DbFunc.reader2["隔壁"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out kyu);
				if (int.TryParse(DbFunc.reader2["収納覆"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out cov);
				if (int.TryParse(DbFunc.reader2["上部覆"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out M);
				if (int.TryParse(DbFunc.reader2["Mガス栓"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out T);
				if (int.TryParse(DbFunc.reader2["Tガス栓"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out ki);
				if (int.TryParse(DbFunc.reader2["気化"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out oz);
				if (int.TryParse(DbFunc.reader2["腐食"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out tp);
				if (int.TryParse(DbFunc.reader2["転倒"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out dr);
				if (int.TryParse(DbFunc.reader2["ドレン"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out bar);
				if (int.TryParse(DbFunc.reader2["中断設備"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out sgs);
				if (int.TryParse(DbFunc.reader2["標識"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out firs);
				if (int.TryParse(DbFunc.reader2["火気"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out emp);
				if (int.TryParse(DbFunc.reader2["供給能力"].ToString(), out he))
					MyHash.myCode.TryGetValue(he.ToString(), out str);



				int.TryParse(DbFunc.reader2["火気距離"].ToString(), out fi);
				int.TryParse(DbFunc.reader2["容器1"].ToString(), out kn1);
				int.TryParse(DbFunc.reader2["容器2"].ToString(), out kn2);
				int.TryParse(DbFunc.reader2["容器1数"].ToString(), out kns1);
				int.TryParse(DbFunc.reader2["容器2数"].ToString(), out kns2);
				int.TryParse(DbFunc.reader2["周知年"].ToString(), out sx);
				int.TryParse(DbFunc.reader2["点検年"].ToString(), out dh);
				string emp2 = DbFunc.reader2["従業員"].ToString();

				ss[0] = ky;
				ss[1] = kn1.ToString();
				ss[2] = kns1.ToString();
				ss[3] = kn2.ToString();
				ss[4] = kns2.ToString();
				ss[5] = home;
				ss[6] = day;
				ss[7] = emp2 == "0" ? "" : emp2;
				ss[8] = sx.ToString();
				ss[9] = dh.ToString();
				ss[10] = city;
				ss[11] = sp;
				ss[12] = kyu;
				ss[13] = cov;
				ss[14] = M;
				ss[15] = T;
				ss[16] = ki;
				ss[17] = oz;
				ss[18] = tp;
				ss[19] = dr;
				ss[20] = emp;
				ss[21] = bar;
				ss[22] = sgs;
				ss[23] = firs;
				ss[24] = fi == 0 ? "" : fi.ToString();
				ss[25] = str;

				ret[i] = ss;
				i++;
			}

			DbFunc.reader2.Close();

			return ret;
		}
	}
}
