/*
 * Loads the data for a range of customer IDs into static dictionaries. getKihonCount counts the
 * kihon rows in that range. mkkihon first reads three yago fields from the Myago row with id 0. It
 * then builds kkk, a map from customer to supply-start date, out of syuti. Last, it walks the
 * kihon IDs in ascending order and calls each sel helper for every customer. Each result is stored
 * under a zero-based sequence number, not under the customer ID. Every query here goes through
 * DbFunc.cmd and DbFunc.reader, so each reader is closed before the next command runs. selItaku
 * and selKigu2 use cmd2 and reader2 instead, which leaves the outer reader open while they run.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;


namespace csRalrotro 
{
	///<summary>
	/// 基本項目を作成の処理をする
	///</summary>
    public class MkKihon
    {
		// 基本情報と他の構造が違うものは一体化したテーブルから取る
		public static Dictionary<int, string[][]> dat4kihon;
		public static Dictionary<int, string[][]> dat4kihon3;
		
		public static Dictionary<int, string[][]> dat4itaku;
		public static Dictionary<int, string[][]> dat4reg;
		public static Dictionary<int, string[][]> dat4stzk;
		public static Dictionary<int, string[][]> dat4safe;
		public static Dictionary<int, string[][]> dat4meter;
		public static Dictionary<int, string[][]> dat4alarm;
		public static Dictionary<int, string[][]> dat4sen;
		public static Dictionary<int, string[][]> dat4kigu;
		public static Dictionary<int, string[][]> dat4kigu2;
		public static Dictionary<int, string[][]> dat4aturyoku; // 気密試験
		public static Dictionary<int, string[][]> dat4gaikan; // 外観漏れ検事
		public static Dictionary<int, string[][]> dat4maisetu; // 配管設置
		public static Dictionary<int, string[][]> dat4sogo;
		// 供給開始日用
		public static Dictionary<int, string > kkk;
		
		// 社名、印章を取る用へ
		public static string[] yago;
		
		//-------------------------------------
		// 得意先数を数える
		// <param name="cstm1">ID From</param>
		// <param name="cstm2">ID To</param>
		// <return>得意先数</return>
		//-------------------------------------	
		public static int getKihonCount(string cstm1 , string cstm2)
		{
			// The IDs are turned into plain integer text before they are formatted into SQL; for
			// example "00123" becomes "123". Non-numeric text throws a FormatException before any
			// query runs.
			cstm1 = long.Parse( cstm1 ).ToString();
			cstm2 = long.Parse( cstm2 ).ToString();
			DbFunc.cmd.CommandText = string.Format("select count(*) from kihon where cstmid between {0} and {1} " ,cstm1 ,cstm2);
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			DbFunc.reader.Read();
			int num = 0;
			// If the count cannot be parsed as an int, the result stays 0.
			int.TryParse( DbFunc.reader[0].ToString() , out num );
			DbFunc.reader.Close();
			return num;
		}
		
		//-------------------------------------
		// たまっている得意先を取ってくる
		// <param 全データ分を一度に持つ>
		//-------------------------------------
		public static int mkkihon( string cstm1 , string cstm2 , int pressType , bool tnknpaper )
		{
			cstm1 = long.Parse( cstm1 ).ToString();
			cstm2 = long.Parse( cstm2 ).ToString();
			// 共通設定項目から,ＳＱＬが遅くてもこっちでＯＫ取得
	       	yago = new string[6];
			// Only slots 2, 4 and 5 of the six-element yago array are filled here; the other slots
			// stay null.
			DbFunc.cmd.CommandText = "select id, yago2,yago4,yago5 from Myago where id=0";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			DbFunc.reader.Read();
			yago[2]= DbFunc.reader["yago2"].ToString(); // 灯油緊急番号
			yago[4]= DbFunc.reader["yago4"].ToString(); // 本社電話番号
			yago[5]= DbFunc.reader["yago5"].ToString(); // 本社ＦＡＸ
			DbFunc.reader.Close();
			
	       	kkk = new Dictionary<int, string>();
	       	// 供給開始を探しに行く
			DbFunc.cmd.CommandText = string.Format(@"select  cstmid, 日付  
								from syuti 
								where 内容 like '%供給開始%' 
								and ( cstmid between {0} and {1} ) 
								order by 日付"
			                                       ,cstm1 , cstm2);
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while( DbFunc.reader.Read() ) {
				// Each row first sets the customer's entry to empty and then overwrites it if its
				// date parses. Rows come in ascending 日付 order, so the last row decides the value.
				// If a customer's rows hold 2020-01-05 and then an unparsable value, kkk ends up
				// "".
				kkk[int.Parse( DbFunc.reader["cstmid"].ToString() )] = "" ; // 変に"0"が入ると印刷が以上になる
				// 一つずつ年月を検索していっても可
				DateTime dt;
				if( DateTime.TryParse( DbFunc.reader["日付"].ToString() , out dt ) ){
					kkk[int.Parse( DbFunc.reader["cstmid"].ToString() )] = dt.ToShortDateString() ;
				}
			}
			DbFunc.reader.Close();
	
			//*************************
			// 一行ずつメモリに置く
			// 得意先数がバカ高くなると処理してられなくなってくるね
			//*************************
			dat4alarm = new Dictionary<int, string[][]>();
			dat4itaku = new Dictionary<int, string[][]>();
			dat4kigu = new Dictionary<int, string[][]>();
			dat4kigu2 = new Dictionary<int, string[][]>();
			dat4kihon = new Dictionary<int, string[][]>();
			dat4kihon3 = new Dictionary<int, string[][]>();
			dat4meter = new Dictionary<int, string[][]>();
			dat4reg = new Dictionary<int, string[][]>();
			dat4safe = new Dictionary<int, string[][]>();
			dat4sen = new Dictionary<int, string[][]>();
			dat4stzk = new Dictionary<int, string[][]>();
			dat4aturyoku = new Dictionary<int, string[][]>();
			dat4gaikan = new Dictionary<int, string[][]>();
			dat4maisetu = new Dictionary<int, string[][]>();
			dat4sogo = new Dictionary<int, string[][]>();
			
			// The range uses the normalized IDs, and the ordering fixes which sequence number each
			// customer gets.
			string vMkSQL = string.Format("select cstmid from kihon where cstmid between {0} and {1} order by cstmid" , cstm1 , cstm2);
			
			DbFunc.cmd.CommandText = vMkSQL;
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			
			//************************
			// 各テーブルを読み込んでいるループ
			//************************
			int dataNum = 0;
			// dataNum is the shared key, so every dat4 dictionary holds the same customer at index
			// 0..n-1 in cstmid order. The return value is n.
			while( DbFunc.reader.Read() ) {
				string vCstmId = DbFunc.reader[0].ToString() ;

				dat4alarm[dataNum] = MyAlarm.selAlarm( vCstmId );
				dat4itaku[dataNum] = MyItaku.selItaku( vCstmId );
				dat4kigu[dataNum] = MyKigu.selKigu( vCstmId );
				dat4kigu2[dataNum] = MyKigu2.selKigu2( vCstmId );
				
				dat4kihon[dataNum] = MyKihon.selKihon( vCstmId );
				dat4kihon3[dataNum] = MyKihon3.selKihon3( vCstmId );
				
				dat4meter[dataNum] = MyMeter.selMeter( vCstmId );
				dat4reg[dataNum] = MyReg.selReg( vCstmId );
				dat4safe[dataNum] = MySafe.selSafe( vCstmId );
				dat4sen[dataNum] = MySen.selSen( vCstmId );
				dat4stzk[dataNum] = MyStzk.selStzk( vCstmId );
				
				// When tnknpaper is true, pressType is ignored and 4 is passed instead.
				if(tnknpaper){
					dat4aturyoku[dataNum] = MyKoji.selKoji( vCstmId , 4 ); // 灯油用
				}else{
					dat4aturyoku[dataNum] = MyKoji.selKoji( vCstmId , pressType );
				}
				dat4gaikan[dataNum] = MyGaikan.selGaikan( vCstmId );
				dat4maisetu[dataNum] = MyMaisetu2.selMaisetu2( vCstmId );
				
				dat4sogo[dataNum] = MySogoHantei.selSogoHantei( vCstmId );
				
				dataNum++;
			}
			DbFunc.reader.Close();
			
			return dataNum;
		}
	}
}
