/*
 * Loads rows from koji for one customer and formats each one as a 19-slot string array with units
 * and readable names. The op argument picks which rows are read and in what order, and the count
 * query is built with the same filter so the array size matches. Before koji is read, material
 * names are refreshed from Mcodetbl. Bit-flag columns are then expanded into slash-joined name
 * lists, code columns go through the MyHash lookups, and numbers and dates are formatted as text.
 */
using System;
namespace csRalrotro
{
	class MyKoji
	{
		/// <summary>
		/// The one-argument form passes op 0, which lists every row ordered by id.
		/// </summary>
		public static string[][] selKoji(string cstm)
		{
			return selKoji(cstm, 0);
		}

		public static string[][] selKoji(string cstm, int op)
		{
			long cstmNo;
			long.TryParse(cstm, out cstmNo);
			cstm = cstmNo.ToString();

			//工事データの数をカウント
			DbFunc.cmd2.CommandText = "select count(*) from koji where cstmid=" + cstm;

			// The count and the select must use the same filter, because ret is sized from this
			// count and then filled by index from the select. op 0 and 1 count all rows, while 3
			// and 4 count only the row with that id.
			if (op == 0 || op == 1)
			{
				DbFunc.cmd2.CommandText = "select count(*) from koji where cstmid=" + cstm;
			}
			if (op == 3)
			{
				DbFunc.cmd2.CommandText = "select count(*) from koji where cstmid=" + cstm + " and id=3";
			}
			if (op == 4)
			{
				DbFunc.cmd2.CommandText = "select count(*) from koji where cstmid=" + cstm + " and id=4";
			}

			int cnt = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());
			string[][] ret;

			// When nothing matches, four placeholder rows with ids "1" to "4" and 18 blank slots
			// are returned. They have the same 19-slot shape as real rows.
			if (cnt == 0)
			{
				ret = new string[4][];
				string[] ss;
				ss = new string[] { "1", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", }; ret[0] = ss;
				ss = new string[] { "2", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", }; ret[1] = ss;
				ss = new string[] { "3", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", }; ret[2] = ss;
				ss = new string[] { "4", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", }; ret[3] = ss;

				return ret;
			}

			//配管材料 $配管種別(張り付けML 1101～ 
			string[] zairyo = new string[] { "配管用炭素鋼鋼管", "圧力配管用炭素鋼鋼管", "プラスチック被覆鋼管", "ポリエチレン管", "配管用フレキ管", "その他" };

			// Names are taken by position in code order, not matched by code: the first row fills
			// slot 0, the next fills slot 1, and so on. At most six rows are used, and any slot
			// without a row keeps the built-in name above.
			DbFunc.cmd2.CommandText = "select * from Mcodetbl where code between 1101 and 1106 order by code";
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
			int qs = 0;
			while (DbFunc.reader2.Read())
			{
				if (qs >= 6)
				{
					break;
				}
				zairyo[qs] = DbFunc.reader2["name"].ToString();
				qs++;
			}

			// The Mcodetbl reader is closed before reader2 is reused for the koji query.
			DbFunc.reader2.Close();

			//試験対象
			string[] testtar = new string[] { "集合装置", "気化装置", "供給管", "配管" };


			ret = new string[cnt][];

			//工事
			if (op == 0)
			{
				DbFunc.cmd2.CommandText = "select * from koji where cstmid=" + cstm + " order by id";
			}
			// 検査年月日順でならべかえる by 20161109
			if (op == 1)
			{
				// op 1 puts the newest 検査年月日 first.
				DbFunc.cmd2.CommandText = "select * from koji where cstmid=" + cstm + " order by 検査年月日 desc";
			}
			if (op == 3)
			{
				DbFunc.cmd2.CommandText = "select * from koji where cstmid=" + cstm + " and id=3";
			}
			if (op == 4)
			{
				DbFunc.cmd2.CommandText = "select * from koji where cstmid=" + cstm + " and id=4";
			}
			DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();

			int irc = 1;
			int i = 0;

			while (DbFunc.reader2.Read())
			{
				string[] ss = new string[19];
				string more = "";
				string kyokyukan = "";
				string haikan = "";

				string naiyo = "";
				string hyoji = "";
				string kigu = "";

				string hantei = "";

				string company = "";
				string sekoymd = "";
				string kensaymd = "";
				string taisyo = "";

				string setubisi = "";

				double mkyokyu = 0;
				double mhaikan = 0;



				double sikenatu = 0;

				double diffp = 0;
				double syuryoatu = 0;


				int time = 0;
				int akyokyu = 0;
				int ahaikan = 0;

				//ID
				irc = int.Parse(DbFunc.reader2["id"].ToString());

				int int_cd;
				//施工会社
				if (int.TryParse(DbFunc.reader2["施工会社"].ToString(), out int_cd))
					MyHash.myCenter.TryGetValue(int_cd.ToString(), out company);

				//施工後の表示
				if (int.TryParse(DbFunc.reader2["施工後の表示"].ToString(), out int_cd))
					MyHash.myCode.TryGetValue(int_cd.ToString(), out hyoji);

				//漏れ
				if (int.TryParse(DbFunc.reader2["漏れ"].ToString(), out int_cd))
					MyHash.myCode.TryGetValue(int_cd.ToString(), out more);

				//判定
				if (int.TryParse(DbFunc.reader2["判定"].ToString(), out int_cd))
					MyHash.myCode.TryGetValue(int_cd.ToString(), out hantei);

				//試験内容
				if (int.TryParse(DbFunc.reader2["試験内容"].ToString(), out int_cd))
					MyHash.myCode.TryGetValue(int_cd.ToString(), out naiyo);

				//試験器具
				if (int.TryParse(DbFunc.reader2["試験器具"].ToString(), out int_cd))
					MyHash.myCode.TryGetValue(int_cd.ToString(), out kigu);

				int cd;
				//供給管使用材料
				cd = 0;
				// The material column is a bit set in which bit n selects zairyo[n]. For 5, the
				// binary text is "101", and the loop walks it from the right. Bit 0 adds
				// zairyo[0], bit 1 is skipped, and bit 2 adds zairyo[2]. After the leading space
				// is trimmed and spaces become slashes, the result is "zairyo[0]/zairyo[2]". A
				// value of 0 gives "0" and an empty list.
				int.TryParse(DbFunc.reader2["供給管使用材料"].ToString(), out cd);
				string xs = System.Convert.ToString(cd, 2);
				int xv = 0;
				for (int  cc= xs.Length - 1; cc >= 0; cc--)
				{
					if (xs.Substring(cc, 1) == "1")
					{
						kyokyukan = kyokyukan + " " + zairyo[xv];
					}
					xv++;
				}
				kyokyukan = kyokyukan.Trim().Replace(" ", "/");

				//配管使用材料
				cd = 0;
				// Uses the same bit-set expansion as above, against the same zairyo names.
				int.TryParse(DbFunc.reader2["配管使用材料"].ToString(), out cd);
				xs = System.Convert.ToString(cd, 2);
				xv = 0;
				for (int dd = xs.Length - 1; dd >= 0; dd--)
				{
					if (xs.Substring(dd, 1) == "1")
					{
						haikan = haikan + " " + zairyo[xv];
					}
					xv++;
				}
				haikan = haikan.Trim().Replace(" ", "/");


				//試験対象

				cd = 0;
				// Uses the same expansion against testtar, so only bits 0 to 3 have names. For
				// example, 3 gives "集合装置/気化装置".
				int.TryParse(DbFunc.reader2["試験対象"].ToString(), out cd);
				xs = System.Convert.ToString(cd, 2);
				xv = 0;
				for (int ed =xs.Length - 1; ed >= 0; ed--)
				{
					if (xs.Substring(ed, 1) == "1")
					{
						taisyo = taisyo + " " + testtar[xv];
					}
					xv++;
				}
				taisyo = taisyo.Trim().Replace(" ", "/");

				int.TryParse(DbFunc.reader2["A供給管"].ToString(), out akyokyu);
				double.TryParse(DbFunc.reader2["M供給管"].ToString(), out mkyokyu);
				int.TryParse(DbFunc.reader2["A配管"].ToString(), out ahaikan);
				double.TryParse(DbFunc.reader2["M配管"].ToString(), out mhaikan);


				int.TryParse(DbFunc.reader2["保持時間"].ToString(), out time);
				double.TryParse(DbFunc.reader2["試験圧力"].ToString(), out sikenatu);
				double.TryParse(DbFunc.reader2["終了圧力"].ToString(), out syuryoatu);
				double.TryParse(DbFunc.reader2["差圧力"].ToString(), out diffp);


				// A date that fails to parse leaves its field blank. ToLongDateString follows the
				// current culture's long date pattern.
				DateTime date;
				//工事年月日
				if (DateTime.TryParse(DbFunc.reader2["施工年月日"].ToString(), out date))
					sekoymd = date.ToLongDateString();

				//検査年月日
				if (DateTime.TryParse(DbFunc.reader2["検査年月日"].ToString(), out date))
					kensaymd = date.ToLongDateString();

				// 設備士 is looked up in MyHash.mySetubisi and 施工会社 in MyHash.myCenter. Every other
				// code column uses MyHash.myCode.
				if (int.TryParse(DbFunc.reader2["設備士"].ToString(), out cd))
					MyHash.mySetubisi.TryGetValue(cd.ToString(), out setubisi);

				ss[0] = irc.ToString();
				ss[1] = hyoji;
				ss[2] = kyokyukan;
				ss[3] = haikan;


				// Size and length are shown only when both are nonzero. For 25 and 12.34 the
				// format gives "25 A 12.3 ｍ": the length is rounded to one decimal and
				// right-aligned in five characters.
				if (akyokyu != 0 && mkyokyu != 0)
				{
					ss[4] = string.Format("{0} A{1,5:F1} ｍ", akyokyu, mkyokyu);
				}
				else
				{
					ss[4] = "";
				}

				if (ahaikan != 0 && mhaikan != 0)
				{
					ss[5] = string.Format("{0} A{1,5:F1} ｍ", ahaikan, mhaikan);
				}
				else
				{
					ss[5] = "";
				}

				ss[6] = naiyo;
				ss[7] = kigu;
				// A zero pressure or time is shown blank. For example, 4.2 becomes "4.20 kPa".
				ss[8] = sikenatu == 0 ? "" : sikenatu.ToString("0.00") + " kPa";
				ss[9] = time == 0 ? "" : time.ToString() + " 分"; //for OCR  分　は必須


				ss[10] = more;
				ss[11] = hantei;
				ss[12] = company;
				ss[13] = sekoymd;
				ss[14] = kensaymd;
				ss[15] = setubisi;
				ss[16] = taisyo;
				ss[17] = syuryoatu == 0 ? "" : syuryoatu.ToString("0.00") + " kPa";//終了圧力
				// Unlike 試験圧力 and 終了圧力, this value has no zero check, so 0 is written as "0.00
				// kPa".
				ss[18] = diffp.ToString("0.00") + " kPa"; //差圧力必須OCR対応

				ret[i] = ss;
				i++;
			}

			DbFunc.reader2.Close();

			return ret;
		}
	}
}
