/*
 * Returns the kigu2 rows of one customer, ordered by id, as nine-field string arrays. The fields
 * are the id, the 種別 name from MyHash.myKigu2, the myCode names of six code columns, and coVal to
 * three decimals. The rows are counted first to size the result. A customer with no rows gets one
 * placeholder row instead. Queries use DbFunc.cmd2 and reader2 so that the caller's reader on
 * DbFunc.reader can stay open.
 */
using System.Data.OleDb;

namespace csRalrotro {
	//----------------------------------------
	// 設置排ガス試験の定義
	//----------------------------------------
	class MyKigu2 {

		//---------------
		// 排ガス試験を配列で返す
		//---------------
		public static string[][] selKigu2( string cstm ) 
		{
			cstm = long.Parse( cstm ).ToString();
			// 定義する
			DbFunc.cmd2.CommandText = "select count(*) from kigu2 where cstmid=" + cstm;
			// totalrow sizes ret, so the select below must not return more rows than this count
			// does.
			int totalrow = int.Parse( DbFunc.cmd2.ExecuteScalar().ToString() ) ;
			// 一行も無い時は空で埋める
			if( totalrow == 0 ) {
				string[][] retstr = new string[1][];
				// The placeholder row is "0" followed by eight empty strings.
				string[] t = new string[]{"0","","","","","","","",""};
				retstr[0] = t;
				return retstr;
			}
	        
	        string[][] ret = new string[totalrow][];
	        
	        // リーダで引っ張ってくる
	        DbFunc.cmd2.CommandText = "select * from kigu2 where cstmid=" + cstm + " order by id" ;
	        DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
			
	        int no=1;
	        int cnt = 0;
	        
	        while( DbFunc.reader2.Read() ){
	        	string[] t = new string[9];
	        	string syubetu = "";
	        	string hanada = "";
	        	string haikiton = "";
	        	string kankiakie = "";
	        	string kyuhai = "";
	        	string rabel = "";
	        	string code10 = "";
	        	string value = "";
	        	
	        	double coVal = 0.0 ;
	        	
	        	// The row's own id is used as t[0].
	        	no = int.Parse( DbFunc.reader2["id"].ToString() );
				
	        	int ratecod;
				if( int.TryParse( DbFunc.reader2["種別"].ToString() , out ratecod ) ) {
					// A non-integer value leaves "". An integer with no entry in the dictionary
					// sets the variable to null, because TryGetValue writes its default on a miss.
					// The same holds for the myCode lookups below.
					MyHash.myKigu2.TryGetValue( ratecod.ToString() , out syubetu ) ;
				}
	        	if( int.TryParse( DbFunc.reader2["コード10"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out code10 );
	        	}
	        	if( int.TryParse( DbFunc.reader2["排気筒"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out haikiton );
	        	}
	        	if( int.TryParse( DbFunc.reader2["換気扇"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out kankiakie );
	        	}
	        	
		        if( int.TryParse( DbFunc.reader2["給排気開口部"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out kyuhai );
	        	}
		        
		        if( int.TryParse( DbFunc.reader2["判定"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out hanada );
	        	}
	        	
		        if( int.TryParse( DbFunc.reader2["ラベル表示"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out rabel );
	        	}
	        	
	        	// 数値記録
	        	if( double.TryParse( DbFunc.reader2["coVal"].ToString() , out coVal ) ) {
	        		// Formatted with three decimals in the current culture, so 12.5 becomes
	        		// "12.500". A value that does not parse leaves "".
	        		value = coVal.ToString( "0.000" ) ;
				}
				
				t[0] = no.ToString() ;

				t[1] = syubetu ; 
				t[2] = code10 ; 
				t[3] = haikiton;
				t[4] = kankiakie ;
				// The output order differs from the read order: ラベル表示 goes in t[6] and 判定 in t[7].
				t[5] = kyuhai ;
				t[6] = rabel ;
				t[7] = hanada ;
				t[8] = value;
				
				ret[cnt] = t;
	       		cnt++;
	        }
	        DbFunc.reader2.Close() ;
	        
	        return ret;
		}
	}
}
