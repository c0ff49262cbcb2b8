/*
 * Holds the program's settings as static fields that the rest of the program reads directly.
 * setDefaultOptions fills built-in values, and setOptions and the conf* methods overwrite them
 * from Access tables through the shared DbFunc.cmd and DbFunc.reader, so DbFunc.open must have
 * succeeded first. Each reader loop closes DbFunc.reader after it finishes, so the next method can
 * reuse the same command. decideCstmFmt turns cstm_keta into the format strings that confNumCstm
 * and confNumCstm4oil use to build the customer lists, so setOptions should load cstm_keta before
 * those run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace csLPG
{
    public class ConfOpt
    {
        /// <summary>
        /// A value-type struct, so banks[i].field = ... changes the array element in place; copying
        /// an element into a local variable and changing that local leaves the array unchanged.
        /// </summary>
        public struct ginko
        {
            public string bank_name;
            public string bank_num;
            public string bank_kana;
            public string koza_name;
            public string koza_kana;
            public string koza_num;
            public string jigyo_nusi_num;
            public string syokai;
            public string syubetu;
            public string mark;
            public string trnsDate;
            public string fd_file;
            public string kouiki;
            public string nokouiki;
            public string kaigyo;
            public string endoffile;
            public string siteiCode;
        };

        public static string[] tnknItem = new string[] {
            "0","容器設置場所(屋内,屋外)","火気保安距離(2m以上)","腐食防止措置",
            "温度上昇防止(40度以下)","容器転倒転落防止","バルブ,集合装置(腐食,割れ)",
            "供給管,ガス栓(腐食,割れ)","調整器(腐食,割れ)","","マイコンメータ漏洩,警報表示"
        };

        public static bool gasOil = false;

        public static bool sqlMSmode = false;

        public static int winfontsize = 12;

        /// <summary>
        /// Number of digits used to zero-pad customer ids; decideCstmFmt handles only 5 to 9, and
        /// any other value falls back to four digits.
        /// </summary>
        public static int cstm_keta = 5;

        public static int genryo_tyosei = 0;

        public static int tyosei_prn = 0;

        public static double tyosei_gaku = 0;

        public static double tyosei_yokoku = 0;

        public static int holdDataYear = 2;
        public static int holdHisYear = 5;

        public static string bu_drive = "G";

        public static string zdrive = "F";

        /// <summary>
        /// Maps each distinct four-digit bank number to the Mginko id of the first row that carries
        /// it; stays null until confBanks runs.
        /// </summary>
        public static Dictionary<string, string> BankNumDic;

        public static int ryokin_multi = 4;

        public static int round10 = 2;

        public static int round2 = 2;

        public static double tax = 1.1;

        public static int bill_trns_omit = 0;

        public static int hold_trns_date = 1;

        public static int next_mon_opt = 0;

        public static int hikae = 0;

        public static int no_zan_koza = 2;

        public static int jpost = 17;

        public static int syokai = 0;

        public static int tansyuku = 0;

        public static int holiday = 1;

        public static int nyukin_plan_month = 2;

        public static int suspend_person = 999;

        public static int suspend_sec = 2;

        public static int print_point = 1;

        public static int calc_point = 0;

        public static int per_point = 100;

        public static int days_limit = 50;

        /// <summary>
        /// Set by decideCstmFmt to whether workdir\data\jzip.mdb exists.
        /// </summary>
        public static bool jzip;

        /// <summary>
        /// Keyed by the kg value as a string and giving a letter code, for example "10" gives "A"
        /// in the defaults.
        /// </summary>
        public static System.Collections.Hashtable hash_alp = new System.Collections.Hashtable();

        /// <summary>
        /// Reverse of hash_alp: letter code to kg. Values are boxed int, so read them with an (int)
        /// cast.
        /// </summary>
        public static System.Collections.Hashtable hash_kg = new System.Collections.Hashtable();

        /// <summary>
        /// Letter code to the m3 value, stored as boxed float in both setDefaultOptions and
        /// confYoki, so cast to float before widening to double; a direct (double) cast throws
        /// InvalidCastException.
        /// </summary>
        public static System.Collections.Hashtable hash_m3 = new System.Collections.Hashtable();

        public static double yobi_zan_of_ippon = 2;

        public static int plan_days = 10;

        public static int nengo_kanzan = 1988;

        public static int enable4other = 4;

        public static int pre_syohi_prn = 1;

        public static int print_other = 0;

        public static int sotoZei = 0;

        /// <summary>
        /// confYagoOthItem overwrites only indices 1 to 6, so index 0 keeps its default.
        /// </summary>
        public static string[] yago = new string[]{
        "","米穀・食料品・プロパンガス","山　田　燃　料","代表者 山田 太郎","見本市見本町","（000）00-0000",""};
        public static string[] tanto = new string[]{" ","山田一郎","","","","","","","","",""};
        /// <summary>
        /// confAreaTantoHCenter writes these ten slots in place without resizing the array.
        /// </summary>
        public static string[] area = new string[]{"0000番台","1000番台","2000番台","3000番台","4000番台","5000番台",
        "6000番台","7000番台","8000番台","9000番台"};
        /// <summary>
        /// These two-entry defaults, together with haiso_center_file and hanbaiten_code, are
        /// replaced by 11-slot arrays when confAreaTantoHCenter runs.
        /// </summary>
        public static string[] haiso_center = new string[] { "自家配送", "配送センタ１" };
        public static string[] haiso_center_file = new string[] { "dataFile0", "dataFile1" };
        public static string[] hanbaiten_code = new string[] { "0", "0" };
        public static string[] oth4item = new string[] { "", "その他", "器具代金", "分割払", "リース料" };

        public static int bankNum = 21;
        /// <summary>
        /// Five default entries; confBanks resizes this to the Mginko row count.
        /// </summary>
        public static ginko[] banks = new ginko[5];

        /// <summary>
        /// Built by decideCstmFmt, and null until it has run.
        /// </summary>
        public static string orderByPlanFmt;
        public static string orderByPlanFmt4oil;
        /// <summary>
        /// SQL select fragment that expects the customer table to be aliased as c.
        /// </summary>
        public static string cstmIdSql;
        public static string cstmidFmt;
        public static string numNameFmt;

        /// <summary>
        /// Paired arrays: cstmNums[i] holds the padded id, and numCstms[i] holds the same id
        /// followed by ":" and the name. The 4kjun, All and 4oil pairs follow the same pattern.
        /// </summary>
        public static string [] numCstms;
        public static string [] cstmNums;
        public static string[] numCstms4kjun;
        public static string[] cstmNums4kjun;
        /// <summary>
        /// Has no id-only partner; each entry is already "id:name" for the negative ids.
        /// </summary>
        public static string[] numCstms4restore;
        public static string [] numCstmsAll;
        public static string [] cstmNumsAll;
        public static string[] numCstms4oil;
        public static string[] cstmNums4oil;

        public static string[] hCenterList;

        public static bool mysqlmode = false;
        public static bool vpsmode = false;

        /// <summary>
        /// Base folder that decideCstmFmt checks for data\jzip.mdb.
        /// </summary>
        public static string workdir = "C:\\0csLpg";

        /// <summary>
        /// Replaces banks with a new five-entry array; entry 0 gets only a name. The three hash
        /// tables are assigned key by key and never cleared, so any other keys already in them
        /// survive.
        /// </summary>
        public static void setDefaultOptions(){
            banks = new ginko[5];
            banks[0].bank_name = "集金";

            banks[1].bank_name = "郵便局";
            banks[1].koza_name = "山 田　太郎";
            banks[1].koza_num = "00000-0-000000";
            banks[1].jigyo_nusi_num = "00000000";
            banks[1].koza_kana = "ﾔﾏﾀﾞﾀﾛｳ";
            banks[1].bank_num = "9900";
            banks[1].bank_kana = "ﾕｳﾋﾞﾝｷｮｸ";
            banks[1].syokai = "1";
            banks[1].syubetu = "21";
            banks[1].mark = "〒";
            banks[1].trnsDate = "28";
            banks[1].fd_file = "fddata.txt";
            banks[1].kouiki = "0";
            banks[1].nokouiki = "0";
            banks[1].kaigyo = "0";
            banks[1].endoffile = "0";
            banks[1].siteiCode = "";

            banks[2].bank_name = "大分県農協";
            banks[2].koza_name = "山 田　太郎";
            banks[2].koza_num = "000-0-0000000";
            banks[2].jigyo_nusi_num = "1234567890";
            banks[2].koza_kana = "ﾔﾏﾀﾞ ﾀﾛｳ";
            banks[2].bank_num = "9104";
            banks[2].bank_kana = "ｵｵｲﾀﾉｳｷｮｳ";
            banks[2].syokai = "0";
            banks[2].syubetu = "91";
            banks[2].mark = "JA";
            banks[2].trnsDate = "28";
            banks[2].fd_file = "ja.txt";
            banks[2].kouiki = "0";
            banks[2].nokouiki = "0";
            banks[2].kaigyo = "0";
            banks[2].endoffile = "0";
            banks[2].siteiCode = "";

            banks[3].bank_name = "大分信用金庫";
            banks[3].koza_name = "山田 太郎";
            banks[3].koza_num = "000-0-0000001";
            banks[3].jigyo_nusi_num = "9876543210";
            banks[3].koza_kana = "ﾔﾏﾀﾞ ﾀﾛｳ";
            banks[3].bank_num = "1960";
            banks[3].bank_kana = "ｵｵｲﾀｼﾝｷﾝ";
            banks[3].syokai = "0";
            banks[3].syubetu = "91";
            banks[3].mark = "DS";
            banks[3].trnsDate = "26";
            banks[3].fd_file = "daisin.txt";
            banks[3].kouiki = "0";
            banks[3].nokouiki = "0";
            banks[3].kaigyo = "0";
            banks[3].endoffile = "0";
            banks[3].siteiCode = "";

            banks[4].bank_name = "大分";
            banks[4].koza_name = "山田　太郎";
            banks[4].koza_num = "000-0-0000002";
            banks[4].jigyo_nusi_num = "0987654321";
            banks[4].koza_kana = "ﾔﾏﾀﾞﾀﾛｳ";
            banks[4].bank_num = "0183";
            banks[4].bank_kana = "ｵｵｲﾀ";
            banks[4].syokai = "";
            banks[4].syubetu = "";
            banks[4].mark = "";
            banks[4].trnsDate = "07";
            banks[4].fd_file = "oita.txt";
            banks[4].kouiki = "0";
            banks[4].nokouiki = "0";
            banks[4].kaigyo = "0";
            banks[4].endoffile = "0";
            banks[4].siteiCode = "";

            // Each kg key maps to a letter, and hash_kg and hash_m3 are keyed by that letter. For
            // example, "20" maps to "B", hash_kg["B"] is 20, and hash_m3["B"] is 10.0f.
            hash_alp["2"] = "G";
            hash_alp["5"] = "F";
            hash_alp["8"] = "E";
            hash_alp["10"] = "A";
            hash_alp["20"] = "B";
            hash_alp["30"] = "D";
            hash_alp["50"] = "C";

            hash_kg[hash_alp["2"]] = 2;
            hash_kg[hash_alp["5"]] = 5;
            hash_kg[hash_alp["8"]] = 8;
            hash_kg[hash_alp["10"]] = 10;
            hash_kg[hash_alp["20"]] = 20;
            hash_kg[hash_alp["30"]] = 30;
            hash_kg[hash_alp["50"]] = 50;

            hash_m3[hash_alp["2"]] = 1.0f;
            hash_m3[hash_alp["5"]] = 2.5f;
            hash_m3[hash_alp["8"]] = 4.0f;
            hash_m3[hash_alp["10"]] = 5.0f;
            hash_m3[hash_alp["20"]] = 10.0f;
            hash_m3[hash_alp["30"]] = 15.0f;
            hash_m3[hash_alp["50"]] = 25.0f;
        }

        // mdbから大部分のオプションを読み込む
        public static void setOptions()
        {

            // Reads the single settings row id=0. If that row is missing, the loop never runs and
            // every field keeps its current value.
            DbFunc.cmd.CommandText = "select * from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                cstm_keta = int.Parse(DbFunc.reader["cstm_keta"].ToString());

                bu_drive = DbFunc.reader["bu_drive"].ToString();
                zdrive = DbFunc.reader["zdrive"].ToString();
                tax = double.Parse(DbFunc.reader["tax"].ToString());
                // Only the first character is parsed, so a stored "1..." yields 1. An empty value
                // makes Substring throw ArgumentOutOfRangeException, and a non-digit makes
                // int.Parse throw FormatException.
                bill_trns_omit = int.Parse(DbFunc.reader["bill_trns_omit"].ToString().Substring(0, 1));
                jpost = int.Parse(DbFunc.reader["jpost"].ToString());
                print_point = int.Parse(DbFunc.reader["print_point"].ToString().Substring(0, 1));
                calc_point = int.Parse(DbFunc.reader["calc_point"].ToString().Substring(0, 1));
                per_point = int.Parse(DbFunc.reader["per_point"].ToString());
                nyukin_plan_month = int.Parse(DbFunc.reader["nyukin_plan_month"].ToString().Substring(0, 1));
                yobi_zan_of_ippon = double.Parse(DbFunc.reader["yobi_zan_of_ippon"].ToString());
                plan_days = int.Parse(DbFunc.reader["plan_days"].ToString());
                nengo_kanzan = int.Parse(DbFunc.reader["nengo_kanzan"].ToString());
                pre_syohi_prn = int.Parse(DbFunc.reader["pre_syohi_prn"].ToString().Substring(0, 1));
                print_other = int.Parse(DbFunc.reader["print_other"].ToString().Substring(0, 1));

                holdDataYear = int.Parse(DbFunc.reader["holdDataYear"].ToString());
                holdHisYear = int.Parse(DbFunc.reader["holdHisYear"].ToString());
                genryo_tyosei = int.Parse(DbFunc.reader["genryo_tyosei"].ToString());
                tyosei_prn = int.Parse(DbFunc.reader["tyosei_prn"].ToString());
                tyosei_gaku = double.Parse(DbFunc.reader["tyosei_gaku"].ToString());
                tyosei_yokoku = double.Parse(DbFunc.reader["tyosei_yokoku"].ToString());

                // TryParse writes 0 into the field when the text is empty or not a number, so
                // these four fields never throw but can silently become 0.
                int.TryParse(DbFunc.reader["syokai"].ToString(), out syokai);
                int.TryParse(DbFunc.reader["tansyuku"].ToString(), out tansyuku);
                int.TryParse(DbFunc.reader["holiday"].ToString(), out holiday);
                int.TryParse(DbFunc.reader["sotoZei"].ToString(), out sotoZei);
            }
            DbFunc.reader.Close();
        }

        //21/7/7追加
        public static int getTansyuku()
        {
            // Returns 0 when the row is missing or the value does not parse; if several rows
            // match, the last one read wins.
            int value = 0;

            DbFunc.cmd.CommandText = "select tansyuku from Moptions " + "where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int.TryParse(DbFunc.reader["tansyuku"].ToString(), out value);
            }
            DbFunc.reader.Close();

            return value;
        }

        //21/7/7追加
        public static void saveTansyuku(int n)
        {
            // Updates zero rows when there is no id=0 row; unlike saveKihonJuryo, it does not
            // insert one.
            DbFunc.cmd.CommandText = string.Format("update Moptions set tansyuku={0} where id=0", n);
            DbFunc.cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads kihonJuryo from the Moptions row with the given id, returning 0 when that row does
        /// not exist.
        /// </summary>
        public static int getKihonJuryo(int id)
        {
            int value = 0;

            DbFunc.cmd.CommandText = string.Format("select kihonJuryo from Moptions where id={0}", id);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int.TryParse(DbFunc.reader["kihonJuryo"].ToString(), out value);
            }
            DbFunc.reader.Close();

            return value;
        }
        /// <summary>
        /// Works as an upsert: if the update touches no row, it inserts a row holding only the id
        /// and then runs the same update again.
        /// </summary>
        public static void saveKihonJuryo(int id, int n)
        {
            DbFunc.cmd.CommandText = string.Format("update Moptions set kihonJuryo={0} where id={1}", n, id);
            int cc = DbFunc.cmd.ExecuteNonQuery();
            if (cc == 0)
            {
                DbFunc.cmd.CommandText = string.Format("insert into  Moptions (id) values({0})", id);
                DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = string.Format("update Moptions set kihonJuryo={0} where id={1}", n, id);
                DbFunc.cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Returns 0 when the id=0 row is missing or its value does not parse.
        /// </summary>
        public static int getOrderByPos()
        {
            int value = 0;

            DbFunc.cmd.CommandText = "select orderByPos from Moptions " + "where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int.TryParse(DbFunc.reader["orderByPos"].ToString(), out value);
            }
            DbFunc.reader.Close();

            return value;
        }

        public static void saveOrderByPos(int n)
        {
            DbFunc.cmd.CommandText = string.Format("update Moptions set orderByPos={0} where id=0", n);
            DbFunc.cmd.ExecuteNonQuery();
        }

        public static void confAreaTantoHCenter()
        {
            // These arrays are reallocated before reading, so if MareaTanto lacks an id 2, 4 or 6
            // row, the matching array holds 11 nulls and the earlier defaults are gone.
            haiso_center = new string[11];
            haiso_center_file = new string[11];
            hanbaiten_code = new string[11];

            DbFunc.cmd.CommandText = "select * from MareaTanto order by id";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                //MareaTantoのレコード id=0にはエリア名が入っている
                if (DbFunc.reader["id"].ToString() == "0")
                {
                    // Fills area[0..9] from ordinals 1 to 10, skipping ordinal 0.
                    for (int i = 0; i < 10; i++)
                    {
                        area[i] = DbFunc.reader[i + 1].ToString();
                    }
                }
                if (DbFunc.reader["id"].ToString() == "1")
                {
                    // Starts at index 1, so tanto[0] keeps its default; ordinals 2 to 11 fill
                    // tanto[1..10].
                    for (int i = 1; i <= 10; i++)
                    {
                        tanto[i] = DbFunc.reader[i + 1].ToString();
                    }
                }
                if (DbFunc.reader["id"].ToString() == "2")
                {
                    // Ordinals 1 to 11 fill indices 0 to 10, so the table needs at least 12
                    // columns. Rows with ids 3 and 5, or any id not tested here, are ignored.
                    for (int i = 0; i <= 10; i++)
                    {
                        haiso_center[i] = DbFunc.reader[i + 1].ToString();
                    }
                }
                if (DbFunc.reader["id"].ToString() == "4")
                {
                    for (int i = 0; i <= 10; i++)
                    {
                        haiso_center_file[i] = DbFunc.reader[i + 1].ToString();
                    }
                }
                if (DbFunc.reader["id"].ToString() == "6")
                {
                    for (int i = 0; i <= 10; i++)
                    {
                        hanbaiten_code[i] = DbFunc.reader[i + 1].ToString();
                    }
                }
            }
            DbFunc.reader.Close();
        }

        public static void confNumCstm4oil()
        {
            // Does not call decideCstmFmt itself, so cstmidFmt must already be set, for example by
            // an earlier confNumCstm; otherwise string.Format receives a null format. The arrays
            // are sized by this count and filled by the query that follows.
            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo4oil where cstmid>0";
            int cc = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

            cstmNums4oil = new string[cc];
            numCstms4oil = new string[cc];

            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo4oil where cstmid>0 order by cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;
            while (DbFunc.reader.Read())
            {
                cstmNums4oil[i] = string.Format(cstmidFmt, DbFunc.reader["cstmid"]);
                numCstms4oil[i] = cstmNums4oil[i] + ":" + DbFunc.reader["name"].ToString();
                i++;
            }
            DbFunc.reader.Close();
        }
        /// <summary>
        /// Builds four customer lists, each excluding rows whose syugoflag is not 0: active
        /// customers (heisen=0) by id, the same set in reading order, all customers by id, and
        /// negative-id customers for restore.
        /// </summary>
        public static void confNumCstm()
        {
            decideCstmFmt();

            string sstr = " and syugoflag = 0  ";

            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid > 0 and heisen=0" + sstr;
            int cc = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

            // Without a valid license, the array size is capped at 50, and each read loop below
            // stops at 50 to match, so the index never passes the array length.
            if(!LicenseCheck.ok && cc > 50)
            {
                cc = 50;
            }

            cstmNums = new string[cc];
            numCstms = new string[cc];

            cstmNums4kjun = new string[cc];
            numCstms4kjun = new string[cc];

            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid" + " > 0 and heisen=0 "
                + sstr + " order by cstmid;";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;
            while (DbFunc.reader.Read())
            {
                // For example, with cstm_keta 5, a cstmid of 42 and name X, this gives "00042" and
                // then "00042:X".
                cstmNums[i] = string.Format(cstmidFmt, DbFunc.reader["cstmid"]);
                numCstms[i] = cstmNums[i] + ":" + DbFunc.reader["name"].ToString();
                i++;

                if(!LicenseCheck.ok && i == 50)
                {
                    break;
                }
            }
            DbFunc.reader.Close();

            //検針順で検針一覧，一括請求書作成時のコンボボックスに表示される値
            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid" + " > 0 and heisen=0 "
                + sstr + " order by kensinjun,cstmid;";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            i = 0;
            while (DbFunc.reader.Read())
            {
                cstmNums4kjun[i] = string.Format(cstmidFmt, DbFunc.reader["cstmid"]);
                numCstms4kjun[i] = cstmNums4kjun[i] + ":" + DbFunc.reader["name"].ToString();
                i++;

                if (!LicenseCheck.ok && i == 50)
                {
                    break;
                }
            }
            DbFunc.reader.Close();

            // Drops the heisen filter, so this count and list also include customers with heisen
            // other than 0, still capped at 50 without a license.
            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid > 0 " + sstr;
            cc = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

            if(!LicenseCheck.ok && cc > 50)
            {
                cc = 50;
            }

            cstmNumsAll = new string[cc];
            numCstmsAll = new string[cc];

            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid" + " > 0 " + sstr + " order by cstmid";

            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            i = 0;
            while (DbFunc.reader.Read())
            {
                cstmNumsAll[i] = string.Format(cstmidFmt, DbFunc.reader["cstmid"]);
                numCstmsAll[i] = cstmNumsAll[i] + ":" + DbFunc.reader["name"].ToString();
                i++;

                if (!LicenseCheck.ok && i == 50)
                {
                    break;
                }
            }
            DbFunc.reader.Close();

            // Negative ids are listed in descending order (-1, -2, ...), with no license cap and
            // no syugoflag filter. With D5 formatting, -42 becomes "-00042:name".
            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid<0";
            int nn = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

            numCstms4restore = new string[nn];

            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid" + " < 0 order by cstmid desc";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            i = 0;
            while (DbFunc.reader.Read())
            {
                numCstms4restore[i] = string.Format(cstmidFmt, DbFunc.reader["cstmid"]) + ":" + DbFunc.reader["name"].ToString();
                i++;
            }
            DbFunc.reader.Close();
        }

        //銀行情報
        public static void confBanks()
        {
            // Rebuilds banks and BankNumDic from Mginko ordered by id; the first row lands in
            // banks[0] and overwrites the name set just below.
            BankNumDic = new Dictionary<string, string>();

            DbFunc.cmd.CommandText = "select count(*) from Mginko";
            int cc = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            // An empty Mginko table gives a zero-length array, and the banks[0] assignment below
            // then throws IndexOutOfRangeException.
            banks = new ginko[cc];
            banks[0].bank_name = "集金";

            DbFunc.cmd.CommandText = "select * from Mginko order by id";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;

            List<string> bans = new List<string>();

            while (DbFunc.reader.Read())
            {
                banks[i].jigyo_nusi_num = DbFunc.reader["事業主番号"].ToString();
                banks[i].koza_kana = DbFunc.reader["口座名半角カナ"].ToString();
                banks[i].koza_name = DbFunc.reader["口座名"].ToString();
                banks[i].koza_num = DbFunc.reader["口座番号"].ToString();

                banks[i].trnsDate = DbFunc.reader["振替日"].ToString();
                banks[i].bank_kana = DbFunc.reader["銀行名半角カナ"].ToString();
                banks[i].bank_name = DbFunc.reader["銀行名"].ToString();
                // The D4 format pads an integer column value, so 183 becomes "0183"; a text value
                // is not IFormattable and passes through unchanged.
                banks[i].bank_num = string.Format("{0:D4}", DbFunc.reader["銀行番号"]);
                banks[i].fd_file = DbFunc.reader["FDFile名"].ToString();

                banks[i].kouiki = DbFunc.reader["kouiki"].ToString();
                banks[i].nokouiki = DbFunc.reader["nokouiki"].ToString();
                banks[i].kaigyo = DbFunc.reader["kaigyo"].ToString();
                banks[i].endoffile = DbFunc.reader["endoffile"].ToString();
                banks[i].siteiCode = DbFunc.reader["siteiCode"].ToString();

                // The bans check keeps only the first id for a repeated bank number, because
                // Dictionary.Add throws ArgumentException on a duplicate key.
                if (!bans.Contains(banks[i].bank_num))
                {
                    BankNumDic.Add(banks[i].bank_num, DbFunc.reader["id"].ToString());
                }
                bans.Add(banks[i].bank_num);

                i++;
            }
            DbFunc.reader.Close();

        }

        public static void confYoki()
        {
            // Adds or overwrites entries for each Myoki row without clearing the tables, so
            // default kg sizes that are not in Myoki remain.
            DbFunc.cmd.CommandText = "select * from Myoki order by kg";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                hash_alp[DbFunc.reader["kg"].ToString()] = DbFunc.reader["alp"].ToString();
                hash_kg[DbFunc.reader["alp"].ToString()] = int.Parse(DbFunc.reader["kg"].ToString());
                // Uses the letter just stored in hash_alp for this kg as the key, so all three
                // tables stay consistent for each row.
                hash_m3[hash_alp[DbFunc.reader["kg"].ToString()]] = float.Parse(DbFunc.reader["m3"].ToString());
            }
            DbFunc.reader.Close();
        }

        public static void confYagoOthItem()
        {
            // Only indices 1 to 6 of yago and 1 to 4 of oth4item are overwritten; index 0 of each
            // keeps its value.
            DbFunc.cmd.CommandText = "select * from MyagoOthItem where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                yago[1] = DbFunc.reader["yago1"].ToString();
                yago[2] = DbFunc.reader["yago2"].ToString();
                yago[3] = DbFunc.reader["yago3"].ToString();
                yago[4] = DbFunc.reader["yago4"].ToString();
                yago[5] = DbFunc.reader["yago5"].ToString();
                yago[6] = DbFunc.reader["yago6"].ToString();

                oth4item[1] = DbFunc.reader["oth1"].ToString();
                oth4item[2] = DbFunc.reader["oth2"].ToString();
                oth4item[3] = DbFunc.reader["oth3"].ToString();
                oth4item[4] = DbFunc.reader["oth4"].ToString();
            }
            DbFunc.reader.Close();
        }

        public static void decideCstmFmt()
        {
            if (File.Exists(workdir + "\\data\\jzip.mdb"))
            {
                jzip = true;
            }
            else
            {
                jzip = false;
            }

            // The zero mask is used in the ORDER BY clauses at the end. Padding the id to
            // cstm_keta digits before taking its first character makes customers sort by leading
            // digit; with 5 digits, 42 becomes "00042" and sorts under "0", while 12345 sorts
            // under "1".
            string zerostr = "'0000'";

            // Four-digit formats apply unless one of the checks below matches cstm_keta.
            cstmidFmt = "{0:D4}";
            numNameFmt = "{0:D4}:{1}";
            cstmIdSql = "format$(c.cstmid,'0000') as cid ";

            if (cstm_keta == 5)
            {// 設定画面の顧客番号の桁数
                cstmidFmt = "{0:D5}";
                numNameFmt = "{0:D5}:{1}";
                cstmIdSql = "format$(c.cstmid,'00000') as cid ";
                
                zerostr = "'00000'";
            }
            if (cstm_keta == 6)
            {
                cstmidFmt = "{0:D6}";
                numNameFmt = "{0:D6}:{1}";
                cstmIdSql = "format$(c.cstmid,'000000') as cid ";
                
                zerostr = "'000000'";
            }
            if (cstm_keta == 7)
            {
                cstmidFmt = "{0:D7}";
                numNameFmt = "{0:D7}:{1}";
                cstmIdSql = "format$(c.cstmid,'0000000') as cid ";
                
                zerostr = "'0000000'";
            }
            if (cstm_keta == 8)
            {
                cstmidFmt = "{0:D8}";
                numNameFmt = "{0:D8}:{1}";
                cstmIdSql = "format$(c.cstmid,'00000000') as cid ";
                
                zerostr = "'00000000'";
            }
            if (cstm_keta == 9)
            {
                cstmidFmt = "{0:D9}";
                numNameFmt = "{0:D9}:{1}";
                cstmIdSql = "format$(c.cstmid,'000000000') as cid ";
                
                zerostr = "'000000000'";
            }

            //20210223追加
            orderByPlanFmt = string.Format("order by left$(format$(c.cstmid,{0}),1),d.予想日",zerostr);
            // Same leading-digit grouping as orderByPlanFmt, but the second sort key is d.rodate,
            // so queries using either string must alias the customer table as c and the data table
            // as d.
            orderByPlanFmt4oil = string.Format("order by left$(format$(c.cstmid,{0}),1),d.rodate", zerostr);
        }
    }
}
