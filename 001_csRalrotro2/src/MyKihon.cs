/*
 * Loads the basic record rows for one customer id from the kihon table and turns each row into a
 * positional string array. It shares the static DbFunc.cmd2 command and DbFunc.reader2 reader, so
 * each reader is closed before the command is used again. Rows are first read through a join that
 * turns the two address codes into text. If that join returns nothing, the rows are read again
 * straight from kihon, with the address slots left empty. Code columns are turned into display
 * text through the MyHash lookup tables.
 */
namespace csRalrotro
{
	class MyKihon
	{
		public static string[][] selKihon(string cstm)
		{
			// Non-numeric input leaves cstmNo at 0. The id is then rewritten as plain digits
			// before it goes into the SQL text, so "0012" becomes "12" and "abc" becomes "0".
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			//変なデータ対策
			DbFunc.cmd2.CommandText = "update  kihon  set  住所2=0  where  住所2=-1";
			// This update changes every kihon row, not only this customer's rows.
			DbFunc.cmd2.ExecuteNonQuery();

			DbFunc.cmd2.CommandText = "select count(*) from kihon where cstmid=" + cstm;
			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

			string[][] ret;

			// A one-element array holding "-1" tells the caller that this customer has no record
			// yet.
			if (cnt == 0)
			{
				//まだデータは無い場合は消さない
				ret = new string[1][];
				string[] ss = new string[] { "-1" };
				ret[0] = ss;
				return ret;
			}
			else
			{
				// The array is sized from the count, but the join below can match fewer rows,
				// which leaves the trailing entries null.
				ret = new string[cnt][];
			}

			// The inner join drops rows whose 住所1 or 住所2 code has no match in the address tables,
			// and rows whose 住所2 entry belongs to a different city.
			DbFunc.cmd2.CommandText = string.Format(@"SELECT k.*, ad1.jusyo as addr1, ad2.jusyo as addr2 
				from kihon k , pre_jusyo1 ad1, pre_jusyo2 ad2 
				where cstmid={0} 
				and k.住所1=ad1.code
				and k.住所2=ad2.code and ad2.city=ad1.code;", cstm);
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();


			int i = 0;//戻り値０からスタート
			while (DbFunc.reader2.Read())
			{
				// Each row fills 23 slots in a fixed order. Slots 21 and 22 are filled only on
				// this joined path.
				string[] ss = new string[23];

				int opn = 0;
				int cd = 0;
				int ts = 0;
				int ec;

				string cd1 = "";
				string cd12 = "";

				string ka1 = "";
				string ka2 = "";
				string kan = "";


				string home = "";
				string tenke = "";

				string cstm_c;
				string chizu = "";
				string nam = "";
				string nam2 = "";
				string ten = "";
				string post = "";

				string em = "";
				string em2 = "";
				string manage = "";

				string kaona = "";
				string kaoned = "";

				string c3wd = "";

				double dshot = 0;


				opn = int.Parse(DbFunc.reader2["閉栓"].ToString());

				cstm_c = DbFunc.reader2["顧客コード"].ToString();

				chizu = DbFunc.reader2["地図番号"].ToString();


				nam = DbFunc.reader2["氏名"].ToString();
				nam2 = DbFunc.reader2["氏名2"].ToString();
				ten = DbFunc.reader2["電話番号"].ToString();
				post = DbFunc.reader2["郵便番号"].ToString();
				em = DbFunc.reader2["緊急連絡先"].ToString();

				em2 = DbFunc.reader2["緊急連絡先"].ToString();
				manage = DbFunc.reader2["大家または管理会社"].ToString();

				tenke = DbFunc.reader2["点検調査日"].ToString();
				// Keeps only the first 10 characters of the inspection date text.
				if (tenke.Length > 10)
				{
					tenke = tenke.Substring(0, 10);
				}


				ka1 = DbFunc.reader2["addr1"].ToString();
				ka2 = DbFunc.reader2["addr2"].ToString();
				c3wd = DbFunc.reader2["住所3"].ToString();
				kan = DbFunc.reader2["addr12"].ToString();

				double.TryParse(DbFunc.reader2["販売店からの距離"].ToString(), out dshot);
				int.TryParse(DbFunc.reader2["緊急出動時間"].ToString(), out ts);

				// cd is reused for each code column. A lookup runs only when the column parses as
				// an integer; otherwise the field stays "".
				if (int.TryParse(DbFunc.reader2["コード1"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out cd1);
				if (int.TryParse(DbFunc.reader2["コード1_2"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out cd12);
				int.TryParse(DbFunc.reader2["コード1_3"].ToString(), out ec);

				if (int.TryParse(DbFunc.reader2["家屋区分1"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out kaona);
				if (int.TryParse(DbFunc.reader2["家屋区分2"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out kaoned);

				if (int.TryParse(DbFunc.reader2["保安業務実施者"].ToString(), out cd))
					MyHash.mySetubisi.TryGetValue(cd.ToString(), out home);


				ss[0] = opn.ToString();
				ss[1] = cstm_c;
				ss[2] = chizu;
				ss[3] = nam;
				ss[4] = nam2;

				ss[5] = ten;
				ss[6] = post;

				// When ConfOpt.jzip is set, slot 7 holds the addr12 text and slot 8 is blank.
				// Otherwise slots 7 and 8 hold the two resolved address names.
				if (ConfOpt.jzip)
				{
					ss[7] = kan;
					ss[8] = "";
				}
				else
				{
					ss[7] = ka1.ToString();
					ss[8] = ka2.ToString();

				}

				ss[9] = c3wd;



				// Zero counts as not set and becomes "". For example, a distance of 3.14 becomes
				// "3.1" and a dispatch time of 0 becomes "".
				ss[10] = dshot == 0 ? "" : dshot.ToString("0.0");
				ss[11] = ts == 0 ? "" : ts.ToString();

				ss[12] = manage;

				ss[13] = em;
				ss[14] = em2;

				ss[15] = cd1;
				ss[16] = cd12;
				ss[17] = ec == 0 ? "" : ec.ToString();

				ss[18] = kaona;
				ss[19] = kaoned;

				// int.Parse throws if cstmid is not an integer. The number is then formatted with
				// ConfOpt.cstmidFmt.
				ss[20] = string.Format(ConfOpt.cstmidFmt, int.Parse(DbFunc.reader2["cstmid"].ToString()));

				ss[21] = tenke;

				ss[22] = home;



				ret[i] = ss;

				i++;
			}

			DbFunc.reader2.Close();

			// If the join matched at least one row, that result is returned and the plain query
			// below never runs.
			if (ret[0] != null)
			{
				return ret;
			}

			DbFunc.cmd2.CommandText = string.Format(@"SELECT * from kihon where cstmid={0}", cstm);
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();


			i = 0;//戻り値０からスタート
			while (DbFunc.reader2.Read())
			{
				// Fallback rows have only 21 slots and carry no inspection date or 保安業務実施者.
				// Address slots 7 and 8 stay "".
				string[] ss = new string[21];
				int opn = 0;
				int cd = 0;
				int ts = 0;
				int ec = 1;

				string cd1 = "";
				string cd12 = "";

				string ka1 = "";
				string ka2 = "";


				string cstm_c;
				string chizu = "";
				string nam = "";
				string nam2 = "";
				string ten = "";
				string post = "";

				string em = "";
				string em2 = "";
				string manage = "";

				string kaona = "";
				string kaoned = "";

				string c3wd = "";

				double dshot = 0;


				// Here 閉栓 falls back to 0 when it does not parse, whereas the joined path would
				// throw.
				if (int.TryParse(DbFunc.reader2["閉栓"].ToString(), out cd))
					opn = cd;

				cstm_c = DbFunc.reader2["顧客コード"].ToString();

				chizu = DbFunc.reader2["地図番号"].ToString();


				nam = DbFunc.reader2["氏名"].ToString();
				nam2 = DbFunc.reader2["氏名2"].ToString();
				ten = DbFunc.reader2["電話番号"].ToString();
				post = DbFunc.reader2["郵便番号"].ToString();

				c3wd = DbFunc.reader2["住所3"].ToString();

				em = DbFunc.reader2["緊急連絡先"].ToString();
				em2 = DbFunc.reader2["緊急連絡先"].ToString();
				manage = DbFunc.reader2["大家または管理会社"].ToString();

				double.TryParse(DbFunc.reader2["販売店からの距離"].ToString(), out dshot);
				int.TryParse(DbFunc.reader2["緊急出動時間"].ToString(), out ts);

				if (int.TryParse(DbFunc.reader2["コード1"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out cd1);
				if (int.TryParse(DbFunc.reader2["コード1_2"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out cd12);
				// A failed parse sets ec to 0, replacing its starting value of 1, so slot 17
				// becomes "".
				int.TryParse(DbFunc.reader2["コード1_3"].ToString(), out ec);

				if (int.TryParse(DbFunc.reader2["家屋区分1"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out kaona);
				if (int.TryParse(DbFunc.reader2["家屋区分2"].ToString(), out cd))
					MyHash.myCode.TryGetValue(cd.ToString(), out kaoned);


				ss[0] = opn.ToString();
				ss[1] = cstm_c;
				ss[2] = chizu;
				ss[3] = nam;
				ss[4] = nam2;

				ss[5] = ten;
				ss[6] = post;

				ss[7] = ka1.ToString();
				ss[8] = ka2.ToString();

				ss[9] = c3wd;

				ss[10] = dshot == 0 ? "" : dshot.ToString("0.0");
				ss[11] = ts == 0 ? "" : ts.ToString();

				ss[12] = manage;

				ss[13] = em;
				ss[14] = em2;

				ss[15] = cd1;
				ss[16] = cd12;
				ss[17] = ec == 0 ? "" : ec.ToString();

				ss[18] = kaona;
				ss[19] = kaoned;

				ss[20] = string.Format(ConfOpt.cstmidFmt, int.Parse(DbFunc.reader2["cstmid"].ToString()));



				ret[i] = ss;

				i++;
			}

			DbFunc.reader2.Close();

			return ret;
		}
	}
}
