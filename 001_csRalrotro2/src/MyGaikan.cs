/*
 * Loads one customer's gaikan rows in id order and returns them as string arrays whose fields are
 * the code columns translated to text through MyHash.myCode. Like the other loaders it counts rows
 * first on the shared DbFunc.cmd2 to size the result, then reads through reader2 and closes it, so
 * it cannot run while another reader is open on that command. With no rows it returns three
 * placeholder rows numbered 0, 1 and 2.
 */
using System.Data.OleDb;

namespace csRalrotro {
	//----------------------------------------
	// 外観点検失敗時の対策器具の定義
	//----------------------------------------
	class MyGaikan {

		//---------------
		// 外観点検を配列で返す
		//---------------
		public static string[][] selGaikan( string cstm ) 
		{
			// Parsing as long throws on a non-numeric id before it is concatenated into the query.
			cstm = long.Parse( cstm ).ToString();
			// 定義する
			DbFunc.cmd2.CommandText = "select count(*) from gaikan where cstmid=" + cstm;
			int totalrow2 = int.Parse( DbFunc.cmd2.ExecuteScalar().ToString() ) ;
			// 無い場合は空行を３行入れる
			if( totalrow2 == 0 ) {
				string[][] retstr = new string[3][];
				string[] t = new string[]{"0","","","","","","","","","" };
				retstr[0] = t;
				string[] t2 = new string[]{"1","","","","","","","","","" };
				retstr[1] = t2;
				string[] t3 = new string[]{"2","","","","","","","","","" };
				retstr[2] = t3;
				return retstr;
			}
	        
	        string[][] ret = new string[totalrow2][];
	        
	        // リーダで引っ張ってくる
	        DbFunc.cmd2.CommandText = "select * from gaikan where cstmid=" + cstm + " order by id" ;
	        DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
			
	        int cnt = 0;
	        
	        while( DbFunc.reader2.Read() ){
	        	string[] t = new string[9];
	        	string wari = "";
	        	string huec = "";
	        	string pusehu = "";
	        	string boushe = "";
	        	string valve = "";
	        	string kotei = "";
	        	string hanket = "";
	        	string gaskan = "";
	        	
	        	int rid = 0;
	        	// Unlike the id parse in the alarm loader, a non-integer id does not throw here;
	        	// the row is simply numbered 0.
	        	int.TryParse( DbFunc.reader2["id"].ToString() , out rid );
				
	        	int ratecod;
	        	// Each code column becomes text only when it parses as an integer; the dictionary
	        	// lookup sets the field to null for a code it does not hold.
	        	if( int.TryParse( DbFunc.reader2["割れ"].ToString() , out ratecod ) ) {
					MyHash.myCode.TryGetValue( ratecod.ToString() , out wari );
				}
	        	if( int.TryParse( DbFunc.reader2["腐食"].ToString() , out ratecod ) ) {
				 	MyHash.myCode.TryGetValue( ratecod.ToString() , out huec );
				}
				if( int.TryParse( DbFunc.reader2["つぶれ"].ToString() , out ratecod ) ) {
					MyHash.myCode.TryGetValue( ratecod.ToString() , out pusehu ) ;
				}
	        	if( int.TryParse( DbFunc.reader2["防食"].ToString() , out ratecod ) ) {
					MyHash.myCode.TryGetValue( ratecod.ToString() , out boushe );
				}
	        	if( int.TryParse( DbFunc.reader2["バルブ"].ToString() , out ratecod ) ) {
					MyHash.myCode.TryGetValue( ratecod.ToString() , out valve );
				}
	        	if( int.TryParse( DbFunc.reader2["固定"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out kotei );
	        	}
	        	if( int.TryParse( DbFunc.reader2["判定"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out hanket );
	        	}
	        	if( int.TryParse( DbFunc.reader2["ガス管"].ToString() , out ratecod ) ) {
	        		MyHash.myCode.TryGetValue( ratecod.ToString() , out gaskan );
	        	}
	        	
				t[0] = rid.ToString() ;

				// Output positions do not follow the read order: huec (腐食) goes in slot 1 ahead of
				// wari (割れ), so callers depend on these indices rather than on column order.
				t[1] = huec ;
				t[2] = wari ;
				t[3] = pusehu ;
				t[4] = boushe ;
				t[5] = valve ;
				t[6] = kotei ;
				t[7] = hanket ;
				t[8] = gaskan ;
				
				ret[cnt] = t;
	       		cnt++;
	        }
	        DbFunc.reader2.Close() ;
	        
	        return ret;
		}
	}
}
