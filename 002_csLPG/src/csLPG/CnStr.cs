/*
 * Holds static, process-wide settings: loop counts, connection fields that other code fills in,
 * and Jet OLE DB connection strings for two Access files in the data folder under the working
 * folder.
 */
namespace csLPG
{
    public class CnStr
    {
        public static int loopend = 9090909; //指示書No8 ログインループ回数
        public static int newloop = 1000;    //指示書No8 ログインループ回数(LPG用)
        public static string mIPaddr = "";
        public static string mPswd   = "";
        public static string mPort   = "";
        /// <summary>
        /// Copied once when the class is initialised, so later changes to ConfOpt.workdir reach
        /// neither this field nor the strings below.
        /// </summary>
        public static string workdir = ConfOpt.workdir;
        //-------------------------------------------------------------
        public  static string cnStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                      "Data Source=" + ConfOpt.workdir + "\\data\\cslpg.mdb;" +
                                      "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// Same text as cnStr, and so the same database file.
        /// </summary>
        public static string cnStr4lpg = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                         "Data Source=" + ConfOpt.workdir + "\\data\\cslpg.mdb;" +
                                         "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// Points at a second database file in the same data folder.
        /// </summary>
        public static string cnStr4hoan = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                          "Data Source=" + ConfOpt.workdir + "\\data\\cshoan2.mdb;" +
                                          "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        //-------------------------------------------------
        public static void selectPC()
        {
        }
    }
}
