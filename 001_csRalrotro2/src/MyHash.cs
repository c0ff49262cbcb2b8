/*
 * Caches six code-to-name lookup tables from master tables into static dictionaries, and
 * confmyMaker rebuilds all of them each time it runs. Keys are the text of each table's code
 * column and values are the names. MyItaku reads myCenter, and MyKigu2 reads myKigu2 and myCode,
 * through TryGetValue, so confmyMaker must run before they do. Every table is read through
 * DbFunc.cmd and DbFunc.reader, and each reader is closed before the next query starts.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace csRalrotro {
	public class MyHash 
	{
		// メーカー寄せ
		public static Dictionary<string, string> myMaker;
		// コード寄せ
		public static Dictionary<string, string> myCode;
		
		// 器具種別寄せ
		public static Dictionary<string, string> myKigu;
		// 器具種別２寄せ
		public static Dictionary<string, string> myKigu2;
		// センター寄せ
		public static Dictionary<string, string> myCenter;
		// 設備区分寄せ
		public static Dictionary<string, string> mySetubisi;
		//==================================
		// 共通設定項目のコードリストを予め汲み取っておく
		// 今現在会社で使われている、 メーカーリスト、 判定リスト等々
		//==================================
		public static void confmyMaker()
		{
			//===========================
			// メーカーコードをとる
			//===========================
			myMaker = new Dictionary<string, string>();
			// All six dictionaries are replaced before any query runs. If a later query throws,
			// the dictionaries for the tables after it are left empty.
			myCode = new Dictionary<string, string>();
			myKigu = new Dictionary<string, string>();
			myKigu2 = new Dictionary<string, string>();
			myCenter = new Dictionary<string, string>();
			mySetubisi = new Dictionary<string, string>();
			
			
			DbFunc.cmd.CommandText = "select code , name from Mmaker";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while( DbFunc.reader.Read() ) {
				// Add throws an ArgumentException on a repeated code, so each master table needs
				// unique codes. Keys keep the code's text as read. Callers look up int-parsed
				// text, so a stored "07" would not match a lookup of "7".
				myMaker.Add( DbFunc.reader[0].ToString() , DbFunc.reader[1].ToString() ) ;
			}
			DbFunc.reader.Close();

			//===========================
			// コードをとる
			//===========================
			DbFunc.cmd.CommandText = "select code , name from Mcodetbl";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while( DbFunc.reader.Read() ) {
				myCode.Add( DbFunc.reader[0].ToString() , DbFunc.reader[1].ToString() ) ;
			}
			DbFunc.reader.Close();
			
			//===========================
			// 器具種別をとる
			//===========================
			DbFunc.cmd.CommandText = "select code , name from Mkigusyubetu";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while( DbFunc.reader.Read() ) {
				myKigu.Add( DbFunc.reader[0].ToString() , DbFunc.reader[1].ToString() ) ;
			}
			DbFunc.reader.Close();

			//===========================
			// 器具種別２をとる
			//===========================
			DbFunc.cmd.CommandText = "select code , name from Mkigusyubetu2";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while( DbFunc.reader.Read() ) {
				myKigu2.Add( DbFunc.reader[0].ToString() , DbFunc.reader[1].ToString() ) ;
			}
			DbFunc.reader.Close();

			//===========================
			// センターをとる
			//===========================
			DbFunc.cmd.CommandText = "select code , name from Mcenter";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while( DbFunc.reader.Read() ) {
				myCenter.Add( DbFunc.reader[0].ToString() , DbFunc.reader[1].ToString() ) ;
			}
			DbFunc.reader.Close();
			
			
			//===========================
			// 設備区分をとる
			//===========================
			DbFunc.cmd.CommandText = "select code , name from Msetubisi";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			while( DbFunc.reader.Read() ) {
				mySetubisi.Add( DbFunc.reader[0].ToString() , DbFunc.reader[1].ToString() ) ;
			}
			DbFunc.reader.Close();
		}
	}
}
