/*
 * Pads strings to Shift_JIS byte widths, reformats and computes dates, rounds numbers, and reads
 * or writes customer, group, cylinder and delivery rows for a Windows Forms program. All database
 * work goes through the shared DbFunc.cmd command and DbFunc.reader. Each helper closes that
 * reader before it issues the next statement, so calls must run one at a time on the same
 * connection. MySub4ExeSql and MySubNyukin hold lists of SQL strings and run them all in one
 * transaction on DbFunc.cn; on failure they roll back and show message boxes. MySubNyukin fills
 * its list through per-customer payment calls, and MySub4Vps fills dictionaries of display names
 * and usage averages keyed by customer id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace csLPG
{
    /// <summary>
    /// Has only static members and keeps no state of its own; all persistence goes through DbFunc's
    /// shared command and reader.
    /// </summary>
    class MySub
    {
        /// <summary>
        /// Each float is cast to int, which truncates toward zero, so rct(1.9f, 2.5f, 10.7f, 4f)
        /// gives a rectangle at (1,2) with size 10 by 4.
        /// </summary>
        public static Rectangle rct(float x1, float y1, float len, float hgh)
        {
            return new Rectangle((int)x1, (int)y1, (int)len, (int)hgh);
        }

        /// <summary>
        /// Fits str to exactly len bytes of Shift_JIS, where multi-byte characters count as more
        /// than one byte. It drops trailing characters until the byte count is at most len, then
        /// pads with one-byte spaces up to len. Example: three two-byte characters (6 bytes) with
        /// len 5 lose the last character to reach 4 bytes, and then get one space.
        /// </summary>
        public static string adjustString(string str, int len)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            int blen = enc.GetByteCount(str);
            // When the byte count already equals len, the input is returned unchanged and no
            // builder is created.
            if (blen == len) return str;
            if (blen > len)
            {
                // Removes one char per pass and recounts the bytes, so the loop stops as soon as
                // the count drops to len or below.
                while (blen > len)
                {
                    str = str.Substring(0, str.Length - 1);
                    enc = Encoding.GetEncoding("Shift_JIS");
                    blen = enc.GetByteCount(str);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(str);
            // After truncation blen can be one byte under len when the removed character was wide,
            // and the spaces fill that gap.
            if (blen < len)
            {
                for (int kk = 0; kk < (len - blen); kk++)
                {
                    sb.Append(" ");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fits strings the same way as adjustString, except that an empty string comes back empty
        /// instead of being padded to len spaces.
        /// </summary>
        public static string adjustString4and(string str, int len)
        {
            if (str == "") return str;
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            int blen = enc.GetByteCount(str);
            if (blen == len) return str;
            if (blen > len)
            {
                while (blen > len)
                {
                    str = str.Substring(0, str.Length - 1);
                    enc = Encoding.GetEncoding("Shift_JIS");
                    blen = enc.GetByteCount(str);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(str);
            if (blen < len)
            {
                for (int kk = 0; kk < (len - blen); kk++)
                {
                    sb.Append(" ");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the siyo, yobi and yobizan columns of customer cstm's yobi row as strings. Each
        /// defaults to "0" when no row exists, and when several rows match, the last one read wins.
        /// cstm goes into the query text unquoted, so it must be a numeric id.
        /// </summary>
        public static string[] get_yobi(string cstm)
        {
            string[] y = { "0", "0", "0" };
            DbFunc.cmd.CommandText = "select siyo,yobi,yobizan from yobi where cstmid=" + cstm; DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                y[0] = DbFunc.reader[0].ToString(); y[1] = DbFunc.reader[1].ToString(); y[2] = DbFunc.reader[2].ToString();
            }
            DbFunc.reader.Close();
            return y;
        }
    

        /// <summary>
        /// Builds a syugoinfo for group id sid. Every field is assigned first, so the struct is
        /// fully set even when no syugo row matches; the row's columns then overwrite the defaults.
        /// When several rows match, the last one read wins.
        /// </summary>
        public static syugoinfo get_syugo_info(string sid)
        {
            syugoinfo syg;
            syg.syugoID = 0;syg.name = "";syg.name2 = "";syg.cstm1 = 0;syg.cstm2 = 0;
            syg.syohiVol = 0;syg.yobiVol = 0;syg.guess = 0;
            syg.hdate = "";syg.rodate = "";
            syg.siyoB = "";syg.yobiB = "";
            DbFunc.cmd.CommandText = "select * from syugo where syugoID=" + sid;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                syg.syugoID = int.Parse(DbFunc.reader["syugoID"].ToString());
                syg.name = DbFunc.reader["name"].ToString();
                syg.cstm1 = int.Parse(DbFunc.reader["cstm1"].ToString());
                syg.cstm2 = int.Parse(DbFunc.reader["cstm2"].ToString());
                // Keeps the first 10 characters of the date text, so a yyyy/MM/dd value followed
                // by a time part becomes just yyyy/MM/dd; text shorter than 10 characters makes
                // Substring throw.
                syg.hdate = DbFunc.reader["hdate"].ToString().Substring(0, 10);
                syg.guess = double.Parse(DbFunc.reader["guess"].ToString());
                syg.syohiVol = double.Parse(DbFunc.reader["syohiVol"].ToString());
                syg.yobiVol = double.Parse(DbFunc.reader["yobiVol"].ToString());
                syg.rodate = DbFunc.reader["rodate"].ToString().Substring(0, 10);
                syg.name2 = DbFunc.reader["name2"].ToString();
            }
            DbFunc.reader.Close();

            syg.siyoB = "";
            syg.yobiB = "";
            // Counts the yobi rows whose cstmid equals sid, so the reader is opened only when at
            // least one exists. The last row read sets siyoB and yobiB; otherwise both stay empty.
            DbFunc.cmd.CommandText = "select count(*) from yobi where cstmid=" + sid;
            int yc = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            if(yc > 0)
            {
                DbFunc.cmd.CommandText = "select * from yobi where cstmid=" + sid;
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                while (DbFunc.reader.Read())
                {
                    syg.siyoB = DbFunc.reader["siyo"].ToString();
                    syg.yobiB =  DbFunc.reader["yobi"].ToString();
                }
                DbFunc.reader.Close();
            }

            return syg;
        }

        /// <summary>
        /// Value type filled by get_syugo_info; hdate and rodate hold 10-character date text.
        /// </summary>
        public struct syugoinfo
        {
            public int syugoID;
            public string name;
            public string name2;
            public int cstm1, cstm2;
            public double syohiVol, yobiVol;
            public double guess;
            public string hdate, rodate;
            public string siyoB, yobiB; 
        }

        /// <summary>
        /// Assembles a cstminfo in sequence from cstminfo, otheritem, yobi, aggregates over data,
        /// and a rank lookup in Mryokinsyubetu. Each step closes the shared reader before the next
        /// command runs. Defaults are set up front so the struct is definitely assigned and keeps
        /// them wherever no row is read.
        /// </summary>
        public static cstminfo get_cstm_info(string cstm)
        {
            cstminfo cs;
            cs.cstmid = int.Parse(cstm);cs.name = "";cs.bomb = 2;cs.tel = "";cs.memo1 = "";cs.noday = 0;
            cs.k_name = "";cs.kana = "";cs.k_num = "";cs.koza = 0;cs.rank = 0;cs.each_prn_pt = 0;
            cs.nyukinNextMonth = 0;cs.rankchk = true;
            cs.ofix1=0;cs.ofix2=0;cs.ofix3=0;cs.ofix4=0;
            cs.oitem1="";cs.oitem2="";cs.oitem3="";cs.oitem4="";
            cs.avg_avg = 0.1f; cs.avg_max = 0.5;
            DbFunc.cmd.CommandText = "select * from cstminfo where cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // TryParse writes 0 to its out field on failure, so an empty or non-numeric column
                // replaces the default (for bomb, 2) with 0 rather than keeping it.
                Int32.TryParse(DbFunc.reader["bomb"].ToString(),out cs.bomb);
                Int32.TryParse(DbFunc.reader["noday"].ToString(),out cs.noday);
                Int32.TryParse(DbFunc.reader["koza"].ToString(),out cs.koza);
                Int32.TryParse(DbFunc.reader["rank"].ToString(),out cs.rank);
                Int32.TryParse(DbFunc.reader["each_prn_point"].ToString(),out cs.each_prn_pt);
                Int32.TryParse(DbFunc.reader["nyukin_plan_month"].ToString(), out cs.nyukinNextMonth);
                // Unlike the TryParse fields around it, int.Parse throws if the stored cstmid is
                // not numeric.
                cs.cstmid = int.Parse(DbFunc.reader["cstmid"].ToString());
                cs.name = DbFunc.reader["name"].ToString(); cs.tel = DbFunc.reader["tel"].ToString();
                cs.memo1 = DbFunc.reader["memo1"].ToString();
                cs.k_name = DbFunc.reader["k_name"].ToString();
                cs.kana = DbFunc.reader["kana"].ToString();
                cs.k_num = DbFunc.reader["k_num"].ToString();
                Int32.TryParse(DbFunc.reader["ofix1"].ToString(), out cs.ofix1);
                Int32.TryParse(DbFunc.reader["ofix2"].ToString(), out cs.ofix2);
                Int32.TryParse(DbFunc.reader["ofix3"].ToString(), out cs.ofix3);
                Int32.TryParse(DbFunc.reader["ofix4"].ToString(), out cs.ofix4);
            }
            DbFunc.reader.Close();

            DbFunc.cmd.CommandText = "select * from otheritem where cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int k = 0;
            while (DbFunc.reader.Read())
            {
                cs.oitem1 = DbFunc.reader["oitem1"].ToString();
                cs.oitem2 = DbFunc.reader["oitem2"].ToString();
                cs.oitem3 = DbFunc.reader["oitem3"].ToString();
                cs.oitem4 = DbFunc.reader["oitem4"].ToString();
                k++;
            }
            DbFunc.reader.Close();
            // When the customer has no otheritem row, one is inserted with four empty items so the
            // row exists for later reads; oitem1 to oitem4 stay empty in the returned struct.
            if (k == 0)
            {
                DbFunc.cmd.CommandText = string.Format("insert into otheritem values({0},'','','','')", cstm);
                DbFunc.cmd.ExecuteNonQuery();
            }
            

            cs.siyobomb = ""; cs.yobibomb = ""; cs.yobizan = 0;
            DbFunc.cmd.CommandText = "select siyo,yobi,yobizan from yobi where cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                cs.siyobomb = DbFunc.reader[0].ToString();
                cs.yobibomb = DbFunc.reader[1].ToString();
                
                double.TryParse(DbFunc.reader[2].ToString(), out cs.yobizan);
            }
            DbFunc.reader.Close();

            // Average and maximum of the 平均 column in data for this customer; the defaults 0.1 and
            // 0.5 remain only when no row is read.
            DbFunc.cmd.CommandText = "select avg(平均), max(平均) from data where cstmid="+cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                cs.avg_avg = double.Parse(DbFunc.reader[0].ToString());
                cs.avg_max = double.Parse(DbFunc.reader[1].ToString());
            }
            DbFunc.reader.Close();
            

            // Rank 100 skips the check. Any other rank must appear in Mryokinsyubetu; if it does
            // not, rank is reset to 0 and rankchk becomes false so callers can tell the stored
            // rank was not found.
            if (cs.rank != 100) {
                DbFunc.cmd.CommandText = "select 料金種別 from Mryokinsyubetu where rank=" + cs.rank.ToString();
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                // Only the number of matching rows matters here; the 料金種別 values are read past and
                // not kept.
                int rc = 0;
                while (DbFunc.reader.Read())
                {
                    rc++;
                }
                DbFunc.reader.Close();
                if (rc != 0) { cs.rankchk = true; }
                else {
                    cs.rankchk = false;
                    cs.rank = 0;
                }
            }
            
            return cs;
        }

        /// <summary>
        /// Value type returned by get_cstm_info. oitem1 to oitem4 come from otheritem; siyobomb,
        /// yobibomb and yobizan come from yobi; avg_avg and avg_max come from data. rankchk records
        /// whether rank was found.
        /// </summary>
        public struct cstminfo
        {
            public int cstmid;
            public string name;
            public int bomb;
            public string tel;
            public string memo1;
            public int noday, koza;
            public string k_name;
            public string kana;
            public string k_num;
            public int rank;
            public bool rankchk;
            public int each_prn_pt;
            public int nyukinNextMonth;
            public string siyobomb;
            public string yobibomb;
            public double yobizan;
            public int ofix1;
            public int ofix2;
            public int ofix3;
            public int ofix4;
            public string oitem1;
            public string oitem2;
            public string oitem3;
            public string oitem4;
            public double avg_max;
            public double avg_avg;
        }


        /// <summary>
        /// Reads name, vol and yobi from cstminfo4oil, then the average and maximum of heikin from
        /// data4oil, for one customer. vol and yobi are held as text and parsed after the reader
        /// closes. A missing or unparsable value gives 0 because TryParse writes 0 on failure.
        /// </summary>
        public static cstminfo4oil get_cstm_info4oil(string cstm)
        {
            cstminfo4oil cs;
            cs.cstmid = cstm; cs.name = ""; cs.vol = 0;cs.yobi = 0;
            cs.avgavg = 0;cs.avgmax = 0;
            DbFunc.cmd.CommandText = "select * from cstminfo4oil where cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            string sk = "";
            string yk = "";
            while (DbFunc.reader.Read())
            {
                cs.name = DbFunc.reader["name"].ToString();
                sk = DbFunc.reader["vol"].ToString();
                yk = DbFunc.reader["yobi"].ToString();
            }
            DbFunc.reader.Close();
            double zk;
            double.TryParse(sk, out zk);
            cs.vol = zk;
            double.TryParse(yk, out zk);
            cs.yobi = zk;

            DbFunc.cmd.CommandText = "select avg(heikin), max(heikin) from data4oil where cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                cs.avgavg = double.Parse(DbFunc.reader[0].ToString());
                cs.avgmax = double.Parse(DbFunc.reader[1].ToString());
            }
            DbFunc.reader.Close();

            return cs;
        }

        /// <summary>
        /// Value type for get_cstm_info4oil; cstmid keeps the caller's id string as passed.
        /// </summary>
        public struct cstminfo4oil
        {
            public string cstmid;
            public string name;
            public double vol;
            public double yobi;
            public double avgavg, avgmax;
        }

        /// <summary>
        /// The pattern is unanchored, so any text containing eight consecutive digits matches, and
        /// then the first eight characters are sliced wherever the digits are. For example,
        /// "12345678" becomes "1234/56/78"; other input comes back unchanged.
        /// </summary>
        public static string dateAddSlash(string tmp)
        {
            if(System.Text.RegularExpressions.Regex.IsMatch(tmp,@"\d\d\d\d\d\d\d\d"))
            {
                tmp = String.Format("{0}/{1}/{2}", tmp.Substring(0, 4), tmp.Substring(4, 2), tmp.Substring(6, 2));
            }
            return tmp;
        }

        /// <summary>
        /// Requires an exact length: 8 digits become yyyy/MM/dd form and 6 digits become yyyy/MM
        /// form, so "123456" becomes "1234/56". The two checks cannot both apply, because the first
        /// one's output is 10 characters long.
        /// </summary>
        public static string dateAddSlash2(string tmp)
        {
            if (tmp.Length == 8 && System.Text.RegularExpressions.Regex.IsMatch(tmp, @"\d\d\d\d\d\d\d\d"))
            {
                tmp = String.Format("{0}/{1}/{2}", tmp.Substring(0, 4), tmp.Substring(4, 2), tmp.Substring(6, 2));
            }
            if (tmp.Length == 6 && System.Text.RegularExpressions.Regex.IsMatch(tmp, @"\d\d\d\d\d\d"))
            {
                tmp = String.Format("{0}/{1}", tmp.Substring(0, 4), tmp.Substring(4, 2));
            }
            return tmp;
        }

        /// <summary>
        /// Reports whether DateTime.TryParse accepts the text under the current culture; the parsed
        /// value is discarded.
        /// </summary>
        public static bool dateCheck(string date)
        {
            DateTime dt;
            if(DateTime.TryParse(date, out dt))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clamps days to the range -15000 to 18000 before adding them. The result is the current
        /// culture's short date text, and DateTime.Parse throws on unreadable input.
        /// </summary>
        public static string date_calc(string date, int days)
        {
            if (days > 18000) days = 18000;
            if (days < -15000) days = -15000;
            DateTime dt = DateTime.Parse(date);
            string cc = dt.Add(new TimeSpan(days, 0, 0, 0)).ToShortDateString();
            return cc;
        }

        /// <summary>
        /// Passes both inputs through DbFunc.rmSharp before parsing, then returns the whole days of
        /// date1 minus date2. The result is positive when date1 is later, and TimeSpan.Days
        /// truncates partial days toward zero.
        /// </summary>
        public static int date_diff(string date1, string date2)
        {
            date1 = DbFunc.rmSharp(date1);
            date2 = DbFunc.rmSharp(date2);
            DateTime dt1 = DateTime.Parse(date1);
            DateTime dt2 = DateTime.Parse(date2);
            TimeSpan dts = dt1 - dt2;
            int idates = dts.Days;
            return idates;
        }

        #region ToHalfAdjust

        /// <summary>
        /// Rounds half away from zero at iDigits decimals. With 1 digit, 1.25 gives
        /// floor(12.5+0.5)/10 = 1.3 and -1.25 gives ceiling(-12.5-0.5)/10 = -1.3. A negative
        /// iDigits rounds to tens and above, so 15 with -1 gives 20. Because doubles are binary, a
        /// scaled value can fall just under .5 and round down.
        /// </summary>
        public static double ToHalfAdjust(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            return dValue > 0 ? System.Math.Floor((dValue * dCoef) + 0.5) / dCoef :
            System.Math.Ceiling((dValue * dCoef) - 0.5) / dCoef;
        }


        public static double ToHalfAdjust(string tmp, int iDigits)
        {
            double dValue = System.Convert.ToDouble(tmp);
            return ToHalfAdjust(dValue, iDigits);
        }
        #endregion

        /// <summary>
        /// Returns the 容量 of the bomb row with this 整理番号, or 0 when none exists. bc first holds the
        /// row count and is then overwritten by the parsed 容量; if that value does not parse,
        /// TryParse leaves 0. Single quotes are doubled before the number goes into the query.
        /// </summary>
        public static int bombKg(string bomb)
        {
            string eb = bomb.Replace("'", "''");
            DbFunc.cmd.CommandText = "select count(*) from bomb where 整理番号='" + eb + "'";
            int bc = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            if (bc != 0)
            {
                DbFunc.cmd.CommandText = "select 容量 from bomb where 整理番号='" + eb + "'";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                while (DbFunc.reader.Read())
                {
                    Int32.TryParse(DbFunc.reader[0].ToString(), out bc);
                }
                DbFunc.reader.Close();
            }
            return bc;
        }

        /// <summary>
        /// Records each cylinder number in bary as located at num. Numbers not yet in bomb are
        /// inserted with a size looked up in ConfOpt.hash_kg by their first character, or 20 when
        /// that lookup or parse fails. Known numbers get their location updated. Every processed
        /// number also gets a bomb_his row with hdate and name. Empty strings and "0" are skipped.
        /// </summary>
        public static void passbomb(string num, string name, string hdate, string[] bary)
        {
            if (name.Length > 15)
                name = name.Substring(0, 14);

            foreach (string bb in bary)
            {
                if (bb != "" && bb != "0")
                {
                    string s = ""; 
                    string eb = bb.Replace("'", "''");

                    // bombKg returns 0 both when no row exists and when the stored 容量 reads as 0;
                    // either way this branch inserts.
                    if (bombKg(bb) == 0)
                    {
                        
                        int kg;
                        try
                        {
                            kg = int.Parse(ConfOpt.hash_kg[bb.Substring(0, 1)].ToString()); 
                        }
                        catch (Exception)
                        {
                            kg = 20;
                        }
                        s = string.Format("insert into bomb (整理番号,容量,location) values('{0}',{1},{2})",eb,kg,num);
                        
                    }
                    else
                    {
                        s = "update bomb set location=" + num + " where 整理番号='" + eb + "'";
                    }
                    
                    DbFunc.cmd.CommandText = s;
                    DbFunc.cmd.ExecuteNonQuery();

                    DbFunc.cmd.CommandText = string.Format("insert into bomb_his (bomb,hdate,name) values('{0}','{1}','{2}')", eb, hdate.Replace("'", "''"), name.Replace("'", "''"));
                    DbFunc.cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deleting the row for this customer and date before inserting makes the pair act as a
        /// replace, so two calls with the same cstm and hdate leave one row. Dates go through
        /// DbFunc.dbdate, text columns have single quotes doubled, and cstm, hmeter and rometer are
        /// written as bare numbers.
        /// </summary>
        public static void ins_haiso(string cstm,string hdate,string pbomb,string rbomb,double hmeter,double rometer,string rodate)
        {
            DbFunc.cmd.CommandText = string.Format("delete from haiso where cstmid={0} and hdate={1}",cstm,DbFunc.dbdate(hdate));
            DbFunc.cmd.ExecuteNonQuery();

            DbFunc.cmd.CommandText = string.Format("insert into haiso (cstmid,hdate,pbomb,rbomb,hmeter,rometer,rodate) values({0},{1},'{2}','{3}',{4},{5},{6})",
                cstm,DbFunc.dbdate(hdate),pbomb.Replace("'", "''"),rbomb.Replace("'", "''"),hmeter,rometer,DbFunc.dbdate(rodate));
            DbFunc.cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Converts a year/month pair by adding ConfOpt.nengo_kanzan to the year, and returns
        /// year/month with the month zero-padded to two digits. The input is checked first by
        /// appending "/15" and calling DateTime.TryParse; an empty string is returned when that
        /// fails. '-' and '.' are then turned into '/' before splitting, and only the first two
        /// parts are used.
        /// </summary>
        public static string nengoToSeireki(string ym)
        {
            DateTime dt;
            if (DateTime.TryParse( ym + "/15" , out dt) == false)
            {
                return "";
            }

            ym = ym.Replace('-', '/');
            ym = ym.Replace('.', '/');
            string[] ymv = ym.Split('/');
            int y = int.Parse(ymv[0]);
            int m = int.Parse(ymv[1]);

            y += ConfOpt.nengo_kanzan;

            return string.Format("{0}/{1:D2}",y,m);
        }
    }





    /// <summary>
    /// Runs the SQL strings in listSql4exe as one transaction; the caller must assign the list
    /// before calling ExeSqls.
    /// </summary>
    class MySub4ExeSql
    {
        public List<string> listSql4exe;

        /// <summary>
        /// Runs each statement in list order on the shared command inside one transaction on
        /// DbFunc.cn, then commits and returns true. The first exception rolls everything back,
        /// shows a save-failed notice and the exception text in two message boxes, and returns
        /// false.
        /// </summary>
        public bool ExeSqls()
        {
            try
            {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                for(int i = 0;i < listSql4exe.Count;i++)
                {
                    DbFunc.cmd.CommandText = listSql4exe[i];
                    DbFunc.cmd.ExecuteNonQuery();
                }
                DbFunc.sTrans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                DbFunc.sTrans.Rollback();
                MessageBox.Show("保存できませんでした", "通知");
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
        }

    }



    /// <summary>
    /// Collects payment updates for each customer's data row with lastflag=1 and runs them in one
    /// transaction. InitializeList4exe must run before any MkList call, and InitializeList before
    /// MkList4exeVps, because the lists start out null.
    /// </summary>
    class MySubNyukin
    {
        List<string> listSql4exe;
        List<string> listCstm,listNyukin,listNewZan2;

        /// <summary>
        /// Builds one UPDATE per customer. "koza" writes the transfer date and amount columns, and
        /// any other value writes the collection date and amount columns. Both set 差引残 and
        /// nyukin_plan to pZan2 minus pNyukingaku, so 5000 owed and 3000 paid stores 2000. i is not
        /// used here.
        /// </summary>
        public void MkList4exeAccess(int i,string cstm,int pNyukingaku,int pZan2,string pDate,string pKoza)
        {
            string s;
            if (pKoza == "koza")
            {
                s = "update data set 振替日=" + DbFunc.dbdate(pDate) + ",振替額=" + pNyukingaku.ToString() + ",差引残=" + (pZan2 - pNyukingaku) + ",nyukin_plan=" + (pZan2 - pNyukingaku) + " where lastflag=1 AND cstmid=" + cstm;
            }
            else
            {
                s = "update data set 集金日=" + DbFunc.dbdate(pDate) + ",集金額=" + pNyukingaku.ToString() + ",差引残=" + (pZan2 - pNyukingaku) + ",nyukin_plan=" + (pZan2 - pNyukingaku) + " where lastflag=1 AND cstmid=" + cstm;
            }
            this.listSql4exe.Add(s);
            
        }


        /// <summary>
        /// Batches customers into one multi-row UPDATE that picks each customer's amount and
        /// remainder by position in the id list. A batch is flushed when i is a positive multiple
        /// of CnStr.newloop or equals CnStr.loopend; the current customer is appended only after
        /// that. With newloop 100, calls with i 0 to 99 accumulate, and the call with i 100 flushes
        /// those 100 and then starts the next batch. pDate goes in quoted as given, not through
        /// DbFunc.dbdate.
        /// </summary>
        public void MkList4exeVps(int i, string cstm, int pNyukingaku, int pZan2, string pDate, string pKoza)
        {
            string s;
            if (i % CnStr.newloop == 0 && i > 0 || i == CnStr.loopend)
            {
                if (this.listCstm.Count > 0)
                {
                    // With pending ids 7 and 9 and payments 300 and 500, the text becomes
                    // ELT(FIELD(cstmid,7,9),300,500); for cstmid 9, FIELD returns 2 and ELT
                    // returns 500. The three lists stay aligned because every call appends to all
                    // three together.
                    string c = String.Join(",", this.listCstm);
                    string n = String.Join(",", this.listNyukin);
                    string z = String.Join(",", this.listNewZan2);

                    if (pKoza == "koza")
                    {
                        s = "update data set 振替日='" + pDate + "',振替額=ELT(FIELD(cstmid," + c + ")," + n + "),差引残=ELT(FIELD(cstmid," + c + ")," + z + "),nyukin_plan=ELT(FIELD(cstmid," + c + ")," + z + ") where lastflag=1 and cstmid IN (" + c + ");";
                    }
                    else
                    {
                        s = "update data set 集金日='" + pDate + "',集金額=ELT(FIELD(cstmid," + c + ")," + n + "),差引残=ELT(FIELD(cstmid," + c + ")," + z + "),nyukin_plan=ELT(FIELD(cstmid," + c + ")," + z + ") where lastflag=1 and cstmid IN (" + c + ");";
                    }

                    this.listSql4exe.Add(s);
                    this.InitializeList();
                }
            }

            this.listCstm.Add(cstm);
            this.listNyukin.Add(pNyukingaku.ToString());
            this.listNewZan2.Add((pZan2 - pNyukingaku).ToString());
        }


        /// <summary>
        /// Starts a new, empty statement list; any statements collected earlier are dropped.
        /// </summary>
        public void InitializeList4exe()
        {
            this.listSql4exe = new List<string>();
        }

        /// <summary>
        /// Replaces all three pending lists together so their positions keep lining up in the FIELD
        /// and ELT lists.
        /// </summary>
        public void InitializeList()
        {
            this.listCstm = new List<string>();
            this.listNyukin = new List<string>();
            this.listNewZan2 = new List<string>();
        }

        /// <summary>
        /// Runs this instance's collected statements the same way as MySub4ExeSql.ExeSqls: one
        /// transaction, rollback and two message boxes on the first error.
        /// </summary>
        public bool ExeSqls()
        {
            try
            {
                DbFunc.sTrans = DbFunc.cn.BeginTransaction();
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                for (int i = 0; i < this.listSql4exe.Count; i++)
                {
                    DbFunc.cmd.CommandText = this.listSql4exe[i];
                    DbFunc.cmd.ExecuteNonQuery();
                }
                DbFunc.sTrans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                DbFunc.sTrans.Rollback();
                MessageBox.Show("保存できませんでした", "通知");
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
        }
    }



    /// <summary>
    /// Caches per-customer data in dictionaries keyed by cstmid; each Mk method builds a new
    /// dictionary instead of adding to the old one.
    /// </summary>
    class MySub4Vps
    {
        public Dictionary<int, string> dicName;
        public Dictionary<int, double[]> dicAvg;

        /// <summary>
        /// When cstmrange is non-empty, it is appended after "and" as an extra condition. Each name
        /// comes from name2 when that is non-empty, otherwise from name. lpg_oil is not used here,
        /// and Dictionary.Add throws on a repeated id.
        /// </summary>
        public void MkDicName(string cstmrange, string lpg_oil)
        {
            if (cstmrange.Length > 0)
                cstmrange = "and " + cstmrange;

            this.dicName = new Dictionary<int, string>();

            DbFunc.cmd.CommandText = "select cstmid,name ,name2 from cstminfo where cstmid>0  " + cstmrange;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int ii;
                int.TryParse(DbFunc.reader[0].ToString(), out ii);
                string ss = DbFunc.reader[1].ToString();
                if (DbFunc.reader[2].ToString().Length > 0)
                {
                    ss = DbFunc.reader[2].ToString();
                }
                dicName.Add(ii, ss);
            }
            DbFunc.reader.Close();


        }

        /// <summary>
        /// Groups the 平均 column of data, or heikin of data4oil when lpg_oil is "oil", per customer.
        /// cstmrange follows WHERE directly, so it must be a non-empty condition. Zero averages
        /// become 0.01 and zero maxima become 0.02, so no stored value is 0. Each value is stored
        /// as {average, maximum}.
        /// </summary>
        public void MkDicAvg(string cstmrange,string lpg_oil)
        {
            string s = "select cstmid,avg(平均), max(平均) from data WHERE " + cstmrange + " GROUP BY cstmid;";
            if (lpg_oil == "oil")
            {
                s = "select cstmid,avg(heikin), max(heikin) from data4oil WHERE " + cstmrange + " GROUP BY cstmid;";
            }

            dicAvg = new Dictionary<int, double[]>();

            DbFunc.cmd.CommandText = s;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int ii;
                int.TryParse(DbFunc.reader[0].ToString(), out ii);

                double db1,db2;
                double.TryParse(DbFunc.reader[1].ToString(),out db1);
                double.TryParse(DbFunc.reader[2].ToString(), out db2);

                if(db1 == 0)
                {
                    db1 = 0.01;
                }
                if(db2 == 0)
                {
                    db2 = 0.02;
                }

                dicAvg.Add(ii, new double[] { db1 , db2 });
            }
            DbFunc.reader.Close();
        }

        /// <summary>
        /// Works like MkDicAvg for the data table, but joins cstminfo on cstmid and keeps only
        /// customers with autokensin above 0 and a positive id.
        /// </summary>
        public void MkDicAvgAuto()
        {
            dicAvg = new Dictionary<int, double[]>();

            DbFunc.cmd.CommandText = "select c.cstmid,avg(平均), max(平均) from data as d , cstminfo as c WHERE c.cstmid=d.cstmid and c.autokensin> 0 and c.cstmid > 0 GROUP BY c.cstmid;";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int ii;
                int.TryParse(DbFunc.reader[0].ToString(), out ii);

                double db1, db2;
                double.TryParse(DbFunc.reader[1].ToString(), out db1);
                double.TryParse(DbFunc.reader[2].ToString(), out db2);

                if (db1 == 0)
                {
                    db1 = 0.01;
                }
                if (db2 == 0)
                {
                    db2 = 0.02;
                }

                dicAvg.Add(ii, new double[] { db1, db2 });
            }
            DbFunc.reader.Close();
        }

    }
}
