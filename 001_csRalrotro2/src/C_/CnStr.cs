/*
 * Holds the OLE DB connection strings for the Jet .mdb files the program opens: the main database
 * and three LPG databases. The first two are built from ConfOpt.workdir and the last two use fixed
 * paths.
 */
namespace csRalrotro
{
    public class CnStr
    {
        /// <summary>
        /// Copied from ConfOpt.workdir when this class is initialized, as are the two paths below.
        /// A later change to ConfOpt.workdir does not reach these strings.
        /// </summary>
        public static string workdir = ConfOpt.workdir;
        //-------------------------------------------------------------
        // 保安管理
        public static string cnStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                     "Data Source=" + ConfOpt.workdir + "\\data\\cshoan2.mdb;" +
                                     "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        // csLPG1 検針配送管理。open4lpg はこれを開く (呼び出し側が 2, 4 に差し替える)
        public static string cnStr4lpg1 = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                          "Data Source=" + ConfOpt.workdir + "\\data\\cslpg.mdb;" +
                                          "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        // csLPG2 ガス灯油検針
        public static string cnStr4lpg2 = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                          "Data Source=C:\\0csLpg2\\data\\cslpg2.mdb;" +
                                          "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        // csLPG4 LPG4PC
        public static string cnStr4lpg4 = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                          "Data Source=C:\\0csLpg4\\data\\cslpg4.mdb;" +
                                          "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
    }
}
