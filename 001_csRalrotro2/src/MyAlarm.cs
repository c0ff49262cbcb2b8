/*
 * Reads one customer's alarm rows in id order and turns each into a fixed-position string array,
 * translating coded columns into text through the MyHash dictionaries. A count query and then a
 * reader both run on the shared DbFunc.cmd2, so the command must be bound to an open connection
 * and have no other open reader. A customer without rows gets one placeholder row with id 0.
 */
using System.Data.OleDb;

namespace csRalrotro {
	//----------------------------------------
	// 警報器の定義
	//----------------------------------------
	class MyAlarm {

		//---------------
		// 警報器を配列で返す
		//---------------
		public static string[][] selAlarm( string cstm ) 
		{
			// Round-tripping through long throws on any non-numeric id before it reaches the SQL
			// text, and strips leading zeros, e.g. "00042" becomes "42".
			cstm = long.Parse( cstm ).ToString();
			// 定義する
			DbFunc.cmd2.CommandText = "select count(*) from alarm where cstmid=" + cstm;
			int totalrow = int.Parse( DbFunc.cmd2.ExecuteScalar().ToString() ) ;
			// 一行も無い時は空で埋める
			if( totalrow == 0 ) {
				string[][] retstr = new string[1][];
				string[] t = new string[]{"0","","","","","","","","","","","","",""};
				retstr[0] = t;
				return retstr;
			}
	        
	        // Sized by the count above; the reader loop fills it in id order through cnt.
	        string[][] ret = new string[totalrow][];
	        
	        // リーダで引っ張ってくる
	        DbFunc.cmd2.CommandText = "select * from alarm where cstmid=" + cstm + " order by id" ;
	        DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
			
	        int no=1;
	        int cnt = 0;
	        
	        while( DbFunc.reader2.Read() ){
	        	string[] t = new string[14];
	        	string sindou = "";
	        	string code4 = "";
	        	string maker = "";
	        	string hantei = "";
	        	string setti = "";
	        	string keitai = "";
	        	string seizo = "";
	        	string yuko = "";
	        	string kikaku = "";
	        	string type = "";
	        	
	        	int suuryou = 0 , hituyou = 0 , fusoku = 0 ;
	        	
	        	no = int.Parse( DbFunc.reader2["id"].ToString() );
				
	        	int ratecod;
	        	// Non-integer text, including the empty text of a database null, leaves the field
	        	// empty; a parsed code missing from myCode makes TryGetValue set it to null.
	        	if( int.TryParse( DbFunc.reader2["指導法定"].ToString() , out ratecod ) ) {
					MyHash.myCode.TryGetValue( ratecod.ToString() , out sindou );
				}
	        	if( int.TryParse( DbFunc.reader2["コード4"].ToString() , out ratecod ) ) {
					MyHash.myCode.TryGetValue( ratecod.ToString() , out code4 );
				}
				if( int.TryParse( DbFunc.reader2["メーカー"].ToString() , out ratecod ) ) {
					MyHash.myMaker.TryGetValue( ratecod.ToString() , out maker ) ;
				}
	        	if( int.TryParse( DbFunc.reader2["判定"].ToString() , out ratecod ) ) {
					MyHash.myCode.TryGetValue( ratecod.ToString() , out hantei );
				}
	        	
	        	int.TryParse( DbFunc.reader2["数量"].ToString() , out suuryou );
	        	int.TryParse( DbFunc.reader2["必要数"].ToString() , out hituyou );
	        	int.TryParse( DbFunc.reader2["不足数"].ToString() , out fusoku );
	        	
	        	if( int.TryParse( DbFunc.reader2["形態"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out keitai );
	        	}
	        	// Only the first seven characters are kept, e.g. text 2010/05/01 0:00:00 becomes
	        	// 2010/05; text of seven characters or fewer is dropped.
	        	if( DbFunc.reader2["製造年月"].ToString().Length > 7 )
		        	seizo = DbFunc.reader2["製造年月"].ToString().Substring(0,7);
		        	
		        if( DbFunc.reader2["有効年月"].ToString().Length > 7 )
		        	yuko = DbFunc.reader2["有効年月"].ToString().Substring(0,7);

	        	if( int.TryParse( DbFunc.reader2["設置場所"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out setti );
	        	}
	
				if( int.TryParse( DbFunc.reader2["規格"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out kikaku );
	        	}
	        	
				if( DbFunc.reader2["型式"].ToString() != "" ) type = DbFunc.reader2["型式"].ToString() ;
				
				t[0] = no.ToString() ;
				
				t[1] = sindou ; 
				t[2] = code4 ; 
				t[3] = maker ;
				t[4] = type ;
				t[5] = keitai ;
				t[6] = seizo ; 
				t[7] = yuko ; 
				t[8] = hituyou.ToString() ; 
				// The count is blanked when zero, while the required and shortfall counts always
				// show a number, including 0.
				t[9] = suuryou == 0 ? "" : suuryou.ToString() ;
				t[10] = fusoku.ToString() ;
				t[11] = setti ;
				t[12] = kikaku ;
				t[13] = hantei ;
				
				ret[cnt] = t;
	       		cnt++;
	        }
	        // Closing frees reader2 for the next query on cmd2.
	        DbFunc.reader2.Close() ;
	        
	        return ret;
		}
	}
}
