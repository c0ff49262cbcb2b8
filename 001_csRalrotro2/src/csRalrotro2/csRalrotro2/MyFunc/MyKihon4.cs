namespace csRalrotro
{
	class MyKihon4
	{ 
		public static string[][] selKihon4(string cstm)
		{
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			DbFunc.cmd2.CommandText = "select count(*) from kihon4 where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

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

				string sf = "";
				string ryeo = "";
				string wng = "";
				string sff = "";
				string ei = "";
				string done = "";

				int ss_n;
				if (int.TryParse(DbFunc.reader2["保安距離"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out sf);
				if (int.TryParse(DbFunc.reader2["換気口"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out ryeo);
				if (int.TryParse(DbFunc.reader2["柵へい"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out wng);
				if (int.TryParse(DbFunc.reader2["警戒標"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out sff);
				if (int.TryParse(DbFunc.reader2["消火器"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out ei);
				if (int.TryParse(DbFunc.reader2["屋根"].ToString(), out ss_n))
					MyHash.myCode.TryGetValue(ss_n.ToString(), out done);


				ss[0] = sf;
				ss[1] = ryeo;
				ss[2] = wng;
				ss[3] = sff;
				ss[4] = ei;
				ss[5] = done;

				ret[i] = ss;
				i++;
			}

			DbFunc.reader2.Close();
			return ret;
		}
	}
}
