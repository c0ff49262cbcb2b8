/*
 * Works with a separate Jet database, jzip.mdb under CnStr.workdir, which holds a postal-code
 * address table and an mset settings table. Each method opens its own connection, runs its command
 * and closes the connection, sharing the static cmd and reader fields. savePref and noPrefec do
 * nothing and return early when ConfOpt.jzip is false; searchAddr12 does not check that flag.
 */
using System;
using System.Data.OleDb;

namespace csRalrotro 
{
	//----------------------------
	// 住所録郵便番号からの住所検索
	//----------------------------
	class MyAddr
	{

        //--------------
        // DB文字列は全部ここで指示してる。
        //--------------
        static string cnStr4addr = "Provider=Microsoft.Jet.OLEDB.4.0;" +"Data Source=" + CnStr.workdir + @"\data\jzip.mdb;";
        
    	 static OleDbConnection cn4addr;
        static OleDbCommand cmd;
        static OleDbDataReader reader;
        
        //---------------------
        // 郵便番号データベースをとじこめる
        //---------------------
        public static void savePref( bool noPref )  // true:県名除き false:除かない
        {
        	if( ConfOpt.jzip==false ) return;
        	int param = 0;
			// true is stored as pref=1 and false as pref=0, in the mset row with id 0.
			if( noPref == true ) param = 1 ;
        	
			cn4addr = new OleDbConnection(cnStr4addr);
        	cn4addr.Open();
        	
        	cmd = cn4addr.CreateCommand();
   			cmd.CommandText = string.Format( "update mset set pref={0} where id=0" , param );
   			cmd.ExecuteNonQuery();
   			
   			cn4addr.Close();
        }
        
        public static bool noPrefec()
        {
        	bool ret = false;
        	if( ConfOpt.jzip==false ) return ret;
        	
        	cn4addr = new OleDbConnection(cnStr4addr);
        	cn4addr.Open();
        	
        	cmd = cn4addr.CreateCommand();
   			cmd.CommandText = string.Format( "select * from mset" );
   			reader = cmd.ExecuteReader();
   			while( reader.Read() ) {
   				// Column index 1 of each mset row is compared with "1". Any row at all with that
   				// value makes the result true, whatever its id.
   				if( reader[1].ToString() == "1" ) {
   					ret = true;
   				}
   			}
   			reader.Close();
   			
   			cn4addr.Close();

   			return ret;
        }
        
        //----------
        // 郵便番号から都道府県＋市区町村を返す
        //----------
        public static string searchAddr12( string jzip , bool pref )
        {
        	string retrst = "";

        	cn4addr = new OleDbConnection(cnStr4addr);
        	cn4addr.Open();
        	
        	cmd = cn4addr.CreateCommand();
   			cmd.CommandText = "select * from jzip where jzip=?";
   			// Hyphens are removed and the value is passed as a parameter, so "123-4567" is looked
   			// up as "1234567".
   			cmd.Parameters.AddWithValue( "?" , jzip.Replace( "-" , "" ) );
   			reader = cmd.ExecuteReader();
   			while( reader.Read() ) {
   				string cpref = reader[2].ToString(); // 都道府県
   				// The pref argument set to true blanks the prefecture part.
   				if( pref ) cpref = ""; // 都道府県を消す物
   				
   				// The address is columns 2, 3 and 4 joined together. If several rows match, only
   				// the last one is kept; with no match the result is "".
   				retrst =  cpref + reader[3].ToString() + reader[4].ToString();   // 都道府県＋市区町村＋町域
   			}
   			reader.Close();
   			
   			cn4addr.Close();
   			
   			return retrst;
        }
	}
}
