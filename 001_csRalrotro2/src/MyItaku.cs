/*
 * Builds the security-contractor center names for one customer from itaku_each. If the customer
 * has no row, it uses the row whose cstmid is 0 instead. The fourteen columns a保業1 to a保業7 and
 * b保業1 to b保業7 are each parsed as an int and looked up in MyHash.myCenter, filling t[1] to t[14].
 * Queries go through DbFunc.cmd2 and reader2 so that they can run while MkKihon's loop on
 * DbFunc.reader is still open.
 */
using System.Data.OleDb;

namespace csRalrotro {
	//--------------
	// 保安業者
	//--------------
	class MyItaku {

		//---------------
		// 保安業者を配列で返す
		//---------------
		public static string[][] selItaku( string cstm ) 
		{
			// The ID is normalized to plain integer text before it is joined into the SQL.
			cstm = long.Parse( cstm ).ToString();
			// 定義する
			DbFunc.cmd2.CommandText = "select count(*) from itaku_each where cstmid=" + cstm;
			// A customer with no itaku_each row falls back to cstmid 0, so the query below reads
			// that shared row.
			if( int.Parse( DbFunc.cmd2.ExecuteScalar().ToString() ) == 0 ) cstm = "0";
			// ret has one slot, filled by the row read at cnt 0. If no row is read even for cstmid
			// 0, ret[0] stays null.
			string[][] ret = new string[1][];
			
	        // リーダで引っ張ってくる
	        DbFunc.cmd2.CommandText = "select * from itaku_each where cstmid=" + cstm;
	        DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
			
	        int cnt = 0;
	        
	        while( DbFunc.reader2.Read() ){
	        	// Fifteen empty strings. Index 0 is never assigned and stays "".
	        	string[] t = new string[]{"","","","","","","","","","","","","","","" };
	        					
				int ratecod;
	        	if( int.TryParse( DbFunc.reader2["a保業1"].ToString() , out ratecod ) ) {
	        		// When the text is not an integer, the slot keeps "". When it is an integer
	        		// missing from myCenter, TryGetValue writes null into the slot. For example,
	        		// "abc" leaves "", while 99 with no center 99 gives null.
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[1] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["a保業2"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[2] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["a保業3"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[3] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["a保業4"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[4] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["a保業5"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[5] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["a保業6"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[6] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["a保業7"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[7] ) ;
	        	}

	        	if( int.TryParse( DbFunc.reader2["b保業1"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[8] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["b保業2"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[9] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["b保業3"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[10] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["b保業4"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[11] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["b保業5"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[12] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["b保業6"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[13] ) ;
	        	}
	        	if( int.TryParse( DbFunc.reader2["b保業7"].ToString() , out ratecod ) ) {
	        		MyHash.myCenter.TryGetValue( ratecod.ToString() , out t[14] ) ;
	        	}
	        	
    
				ret[cnt] = t;
	       		cnt++;
	        }
	        DbFunc.reader2.Close() ;
	        return ret;
		}
	}
}
