/*
 * Loads gas rate tables from the database into static fields and turns a usage in cubic metres
 * into a charge in yen. confRate reads each rank's basic charge, rounding flags, adjustment flag
 * and name from Mryokinsyubetu. It then reads each rank's tier boundaries and unit prices from
 * Tryokin into rateAry and tankaAry, indexed by rank and tier index. confKani fills the three-band
 * fields from MkaniGas. calcRate prices tier by tier, adds the raw-material adjustment and tax
 * according to ConfOpt, then rounds; rank 100 goes to calcRate4kani instead. confRate must run
 * before calcRate, since the arrays stay null until then, and both loaders share DbFunc's command
 * and reader.
 */
using System;
using System.Linq;

namespace csLPG
{
    class CalcRate
    {
        // ★latanka.mdbのMryokinsyubet,Tryokinテーブルからデータを取得する
        static System.Data.DataTable dtbl; // SELECT文の結果格納用DataTableオブジェクト
        static String sqlStr;              // SQL文格納用
        static int rowNum = 0;                   // レコード件数
        /// <summary>
        /// Set from ConfOpt.tax when the type initialises and refreshed by each calcRate call; it
        /// multiplies the total, so it is a factor rather than a percentage, and calcRate4kani uses
        /// whatever value it last received.
        /// </summary>
        public   static double tax = ConfOpt.tax; //消費税 
        public static double[] kihon;            // 基本料金  [11]
        /// <summary>
        /// Column 0 is only set if Tryokin has index 0, otherwise it stays 0 and acts as the lower
        /// boundary for tier 1; a value of -1 marks the open-ended last tier.
        /// </summary>
        public static double[,] rateAry;         // 料金率    [11,21]
        public static double[,] tankaAry;        // 料金単価  [11,21]  
        public static int[] round10;             // 十円単位  [11]
        public static int[] round2;              // 四捨五入  [11]
        public static int[] tyosei_each;         // 原料調整単位 [11]

        public static String[] rankname;         // 名称 [11]
        public static String[] rankymd;          // 改定年月日 [11]
        //---------------------------------------------------------------
        // 簡易ガス簡易計算用のデータ
        public static double kihon1kani;     // 011 簡易1基本料金
        public static double kihon2kani;     // 012 簡易2基本料金
        public static double kihon3kani;     // 013 簡易3基本料金
        public static double tanka1kani;     // 014 簡易1料金単価
        public static double tanka2kani;     // 015 簡易2料金単価
        public static double tanka3kani;     // 016 簡易3料金単価
        public static double tyosei4kani;     // 017 原料調整単位
        public static String ymd4kani;       // 018 改定年月日
        public static double fromto1;        // 019 簡易 0～fromto1未満
        public static double fromto2;        // 020 簡易 fromto1～fromto2未満
        //-------------------------------------------------------------------
        public static void confKani()
        {
            DbFunc.cmd.CommandText = "select * from MkaniGas where id=1";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // Every matching row overwrites the fields, so the last one wins; with no row the
            // fields keep their previous values, which are 0 before the first load.
            while (DbFunc.reader.Read())
            {
                kihon1kani = double.Parse(DbFunc.reader["kihon1"].ToString());
                kihon2kani = double.Parse(DbFunc.reader["kihon2"].ToString());
                kihon3kani = double.Parse(DbFunc.reader["kihon3"].ToString());
                tanka1kani = double.Parse(DbFunc.reader["tanka1"].ToString());
                tanka2kani = double.Parse(DbFunc.reader["tanka2"].ToString());
                tanka3kani = double.Parse(DbFunc.reader["tanka3"].ToString());
                tyosei4kani = double.Parse(DbFunc.reader["tyosei"].ToString());
                // Substring(0, 10) throws if the stored text is shorter than ten characters.
                ymd4kani = DbFunc.reader["改定年月日"].ToString().Substring(0, 10);
                fromto1 = double.Parse(DbFunc.reader["fromto1"].ToString());
                fromto2 = double.Parse(DbFunc.reader["fromto2"].ToString());
            }
            DbFunc.reader.Close();
        }
        //-------------------------------------------------------------------
        public static void confRate()
        {
            // Mryokinsyubetからrank,料金種別，十円単位，四捨五入，基本料金を読み込む
            sqlStr = "select rank,料金種別,十円単位,四捨五入,基本料金,tyosei_each,改定年月日 from Mryokinsyubetu order by rank";
            DbFunc.createAdapter(sqlStr);
            dtbl = new System.Data.DataTable();
            DbFunc.adpt.Fill(dtbl);
            // The arrays are sized by row count but indexed by rank, so ranks must run from 0 to
            // rowNum-1; a larger rank throws, and a duplicate rank overwrites the earlier row.
            rowNum = dtbl.Rows.Count;
            kihon = new double[rowNum];
            rateAry = new double[rowNum, 21];
            tankaAry = new double[rowNum, 21];

            round10 = new int[rowNum];
            round2 = new int[rowNum];
            tyosei_each = new int[rowNum];

            rankname = new String[rowNum];
            rankymd = new String[rowNum];

            int rank = 0;
            for( int i = 0; i < dtbl.Rows.Count; i++)
            {
                rank = int.Parse(dtbl.Rows[i]["rank"].ToString());
                rankname[rank] = dtbl.Rows[i]["料金種別"].ToString();
                round10[rank] = int.Parse(dtbl.Rows[i]["十円単位"].ToString());
                round2[rank] = int.Parse(dtbl.Rows[i]["四捨五入"].ToString());
                kihon[rank] = double.Parse(dtbl.Rows[i]["基本料金"].ToString());
                tyosei_each[rank] = int.Parse(dtbl.Rows[i]["tyosei_each"].ToString());
                rankymd[rank] = dtbl.Rows[i]["改定年月日"].ToString().Substring(0, 10);
            }
            // Tryokinから各ランクの料金率明細を読み込む
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                rank = int.Parse(dtbl.Rows[i]["rank"].ToString());
                if (ConfOpt.mysqlmode)
                {
                    // The index column name depends on ConfOpt.mysqlmode; the rank comes from the
                    // table just read and is concatenated into the SQL.
                    DbFunc.cmd.CommandText = "select indx,rateAry,tanka from Tryokin  where rank=" + rank + " order by indx";
                }
                else
                {
                    DbFunc.cmd.CommandText = "select index,rateAry,tanka from Tryokin  where rank=" + rank + " order by index";
                }
                // Each rank opens a new reader on the shared command, so it is closed before the
                // next iteration reuses the field.
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                int j = 0;
                while (DbFunc.reader.Read())
                {
                    // j is the tier index from the first column and must be below 21, the second
                    // dimension of both arrays.
                    j = System.Convert.ToInt16(DbFunc.reader[0]);
                    rateAry[rank,j] = System.Convert.ToDouble(DbFunc.reader[1]);
                    tankaAry[rank,j] = System.Convert.ToDouble(DbFunc.reader[2]);
                }
                DbFunc.reader.Close();
            } // end of for
        } // end fo confRate

        //------------------------
        public static int calcRate(string rank, double m)
        {
            tax = ConfOpt.tax;

            if (rank == "100") // 旧簡易ガスの場合
            {
                return calcRate4kani(m); // 旧簡易ガスの料金計算
            }
            //-------------------------------------
            // 今後rateAryとtankaArryの配列を使って一般的な計算
            //-------------------------------------
            int rankInt = int.Parse(rank);
            // The int overload checks for 100 again, so a string such as "0100" still reaches the
            // simple calculation.
            return calcRate(rankInt, m);
            
        }


        //-------------------------
        // m[m3]使用料金計算結果[円]を返す
        //     四捨五入、10円単位処理後の料金を返す
        //-------------------------
         public static int calcRate(int rank, double m)
        {
            tax = ConfOpt.tax;

            if (rank == 100) // 旧簡易ガスの場合
            {
                return calcRate4kani(m); // 旧簡易ガスの料金計算
            }
            //-------------------------------------
            // 今後rateAryとtankaArryの配列を使って一般的な計算
            //-------------------------------------
            double cost = m;
            int round_10 = 0;
            int round2 = 0;
            double sum = 0;
            double a = 0;


            // A negative usage returns 0 before any array is touched.
            if (m < 0) { return 0; } // 無い筈だけれど

            round_10 = CalcRate.round10[rank];
            round2 = CalcRate.round2[rank];
            sum = CalcRate.kihon[rank];

            // Example with boundaries 0, 5, 20, -1 and m = 30: tier 1 charges 5 and leaves 25,
            // tier 2 charges 15 and leaves 10, and tier 3 hits -1 and charges the remaining 10.
            // With m = 3, a is -2, so the 3 units go into tier 1 and the loop stops.
            for (int i = 1; i < 20; i++)
            {
                if (rateAry[rank, i] == -1)
                {
                    sum = sum + m * tankaAry[rank, i];
                    break;
                }
                a = m - (rateAry[rank, i] - rateAry[rank, i - 1]);
                // When a is exactly 0 the else branch charges the remaining m at this tier, which
                // equals the full width.
                if (a > 0)
                {
                    sum = sum + (rateAry[rank, i] - rateAry[rank, i - 1]) * tankaAry[rank, i];
                }
                else
                {
                    sum = sum + m * tankaAry[rank, i];
                    break;
                }
                m = a;
            }
              // 小計＋原料調整金
            if ((ConfOpt.genryo_tyosei == 1) && (tyosei_each[rank] == 0)) //調整単位が0以外のランクはここではやらない
            {
                sum += cost * ConfOpt.tyosei_gaku;
            }

            // If sotoZei is 0, the entered prices exclude tax, so the total is multiplied by the
            // tax factor.
            if (ConfOpt.sotoZei == 0) 
            {
                sum = sum * tax; // 入力した料金計算式に消費税が入ってない場合は設定されている消費税で計算
            }
            // 最後に四捨五入、10円単位に変換
            if (round_10 == 1)
            {
                // Example: 1234.6 rounds up to (1239.6/10 → 123) * 10 = 1230, 1235 becomes 1240,
                // and without round2 both are truncated to 1230.
                if(round2 == 1)
                    sum = (int)((sum + 5) / 10);
                else
                    sum = (int)((sum + 0) / 10);

                sum = (int)(sum * 10);
            } else
            {
                if (round2 == 1) 
                    sum = (int)(sum + 0.5); // 四捨五入なので＋１／２すれば小数点以下切り捨てと同じ
                else
                    sum = (int)(sum + 0.00001); // 誤差分を加えて小数点以下切り捨て

            }
            // The cast truncates, but sum is already a whole number after rounding.
            return (int)sum;
        }
        //--------------------------------------------------
        // 簡易ガスの従来の計算方法　改定が無くなるまではこのままで置く
        public static int calcRate4kani(double m) // doulbleだが小数点以下はいらない筈
        {
            if (m < 0) { return 0;}

            double cost = 0;
            // The adjustment per cubic metre is folded into each band's unit price, so it is taxed
            // together with the rest.
            double t1 = CalcRate.tanka1kani + CalcRate.tyosei4kani;
            double t2 = CalcRate.tanka2kani + CalcRate.tyosei4kani;
            double t3 = CalcRate.tanka3kani + CalcRate.tyosei4kani;
            // Bands are exclusive at the top: with fromto1 = 10, a usage of exactly 10 falls in
            // band 2. All usage is priced at the one band's rate; it is not split across bands.
            if (m < CalcRate.fromto1)
            {
                cost = CalcRate.kihon1kani + m * t1;
            }
            else if (CalcRate.fromto1 <= m && m < CalcRate.fromto2)
            {
                cost = CalcRate.kihon2kani + m * t2;
            }
            else
            {
                cost = CalcRate.kihon3kani + m * t3;
            }
            if (ConfOpt.sotoZei == 0)
            {
                // Uses the tax field without refreshing it from ConfOpt, unlike calcRate.
                cost = cost * tax; // 消費税込みの場合は消費税は加算しない
            }
            return (int)(cost + 0.00001); // 小数点以下は切り捨て
        }
    }
}
