/*
 * Loads one customer's kigu rows, joined with an optional manufacturing number, and returns one
 * fixed-position string array per row in id order. Type and maker codes go through MyHash.myKigu
 * and MyHash.myMaker, condition codes through MyHash.myCode, while the コード columns are copied as
 * plain numbers with zero blanked. As in the other loaders, a count query on the shared
 * DbFunc.cmd2 sizes the result before reader2 reads the rows and is closed, and a customer without
 * rows gets a single placeholder row.
 */
using System;
using System.Data.OleDb;

namespace csRalrotro {
	//----------------------------------------
	// 設置器具の定義
	//----------------------------------------
	class MyKigu {

		//---------------
		// 設置器具を配列で返す
		//---------------
		public static string[][] selKigu( string cstm ) 
		{
			// Normalises the id and throws on non-numeric input, so only a number is formatted
			// into both queries.
			cstm = long.Parse( cstm ).ToString();
			// 定義する
			DbFunc.cmd2.CommandText = "select count(*) from kigu where cstmid=" + cstm;
			int totalrow = int.Parse( DbFunc.cmd2.ExecuteScalar().ToString() );
			// 一行も無い時は空で埋める
			if( totalrow == 0 ) {
				string[][] retstr = new string[1][];
				string[] t = new string[]{"0","","","","","","","","","","","","","","","","","","","","" };
				retstr[0] = t;
				return retstr;
			}
			string[][] ret = new string[totalrow][];
	        
	        // リーダで引っ張ってくる
	        // 2015.02.22 IGNが変わったので追加修正
			DbFunc.cmd2.CommandText = string.Format(@"
                        select k.* ,  s.seizoNo
                        from  kigu  as  k
                        left  join  kigu_seizoNo  as   s  
                        on  k.cstmid=s.cstmid  and  k.id=s.id
                        where  k.cstmid={0} 
                        order  by  k.id" , cstm );
	        DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
			
	        int no=1;
	        int cnt = 0;
	        
	        while( DbFunc.reader2.Read() ){
	        	string[] t = new string[20];
	        	string syubetu = "";
	        	string maker = "";	        	
	        	string katasiki = "";

	        	string setuti = "";
	        	string seizo = "";
	        	
	        	string endata = "";
	        	string gasmore = "";
	        	string kikaku = "";
	        	string hanada = "";
				string seizoNo = "";	        	
	        	
	        	double shohi = 0.0 ;
	        	int suu = 0 ;
	        	int kou1 = 0 , kou2 = 0 , kou3 = 0 , kou4 = 0 , kou5 = 0 , kou6 = 0 , kou7 = 0 ;
	        	
	        	// Unlike the TryParse-based fields, int.Parse throws if an id is not an integer.
	        	no = int.Parse( DbFunc.reader2["id"].ToString() );

	        	int ratecod;
	        	if( int.TryParse( DbFunc.reader2["種別"].ToString() , out ratecod ) ) {
	        		MyHash.myKigu.TryGetValue( ratecod.ToString() , out syubetu );
	        	}
	        	if( int.TryParse( DbFunc.reader2["メーカー"].ToString() , out ratecod ) ) {
					MyHash.myMaker.TryGetValue( ratecod.ToString() , out maker ) ;
				}
	        	
	        	// These codes are not translated; a missing or non-integer value leaves 0, which
	        	// later prints as blank.
	        	if( int.TryParse( DbFunc.reader2["コード5"].ToString() , out ratecod ) ) kou1 = ratecod ;
	        	if( int.TryParse( DbFunc.reader2["コード6"].ToString() , out ratecod ) ) {
	        		kou2 = ratecod ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["コード7"].ToString() , out ratecod ) ) {
	        		kou3 = ratecod ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["コード8"].ToString() , out ratecod ) ) {
	        		kou4 = ratecod ;
	        	}
	        	
	        	
	        	if( int.TryParse( DbFunc.reader2["コード91"].ToString() , out ratecod ) ) kou5 = ratecod ;
	        	if( int.TryParse( DbFunc.reader2["コード92"].ToString() , out ratecod ) ) kou6 = ratecod ;
	        	
	        	if( int.TryParse( DbFunc.reader2["コード10"].ToString() , out ratecod ) ) {
	        		kou7 = ratecod ;
	        	}
	        	
	        	if( int.TryParse( DbFunc.reader2["燃焼状態"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out endata );
	        	}
	        	
	        	if( int.TryParse( DbFunc.reader2["ガス漏れ"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out gasmore );
	        	}
	        	
	        	if( int.TryParse( DbFunc.reader2["規格"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out kikaku );
	        	}
	        	if( int.TryParse( DbFunc.reader2["判定"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out hanada );
	        	}

	        	// 数値記録
	        	int.TryParse( DbFunc.reader2["台数"].ToString() , out suu ) ; // 台数
	        	double.TryParse( DbFunc.reader2["消費量"].ToString() , out shohi ) ; // 消費量
	        	if( DbFunc.reader2["製造年月"].ToString().Length > 7 )
		        	seizo = DbFunc.reader2["製造年月"].ToString().Substring(0,7);

		        // A manufacture date whose text starts with 3000 is shown as 不明 instead of a date.
		        if( seizo.StartsWith("3000") ) seizo = "不明";
		        	
		        if( DbFunc.reader2["設置年月"].ToString().Length > 7 )
		        	setuti = DbFunc.reader2["設置年月"].ToString().Substring(0,7);

		        if( DbFunc.reader2["型式"].ToString() != "" ) katasiki = DbFunc.reader2["型式"].ToString() ;
                if( DbFunc.reader2["seizoNo"].ToString() != "" ) seizoNo = DbFunc.reader2["seizoNo"].ToString() ;
		        
				t[0] = no.ToString() ;
				
				t[1] = syubetu ; t[2] = maker ; t[3] = katasiki;
				
				// Zero, whether stored or left by a failed parse, prints as blank so the count and
				// the code columns stay empty.
				t[4] = suu == 0 ? "" : suu.ToString() ;
				
				t[5] = kou1  == 0 ? "" : kou1 .ToString() ;
				t[6] = kou2  == 0 ? "" : kou2 .ToString() ;
				t[7] = kou3  == 0 ? "" : kou3 .ToString() ;
				t[8] = kou4  == 0 ? "" : kou4 .ToString() ;
				t[9] = kou5  == 0 ? "" : kou5 .ToString() ;
				t[10] = kou6  == 0 ? "" : kou6 .ToString() ;
				t[11] = kou7  == 0 ? "" : kou7 .ToString() ;
				
				// Unlike the counts, consumption is never blanked: 0 gives 0.0 and 12.34 gives
				// 12.3.
				t[12] = shohi.ToString("0.0") ;
				t[13] = setuti ;
				t[14] = seizo ;
				t[15] = endata ; t[16] = gasmore ; t[17] = kikaku;
				t[18] = hanada ;
				// Slot 19 holds the joined manufacturing number, empty when no joined row exists.
				t[19] = seizoNo;
				
				ret[cnt] = t;
	       		cnt++;
	        }
	        // Closing releases reader2 so the next loader can execute on cmd2.
	        DbFunc.reader2.Close() ;
	        
	        return ret;
		}
	}
}
