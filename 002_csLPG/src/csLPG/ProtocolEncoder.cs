namespace csLPG
{
    /// <summary>
    /// プロトコル エンコーダ
    /// </summary>
    public class ProtocolEncoder
    {
        /// <summary>
        /// ファイル名とデータと区切る文字
        /// </summary>
        private const char Separator = '?';

        /// <summary>
        /// 送られてきたストリームのファイル名を取得する
        /// </summary>
        /// <param name="data">ストリーム テキスト</param>
        /// <returns>ファイル名</returns>
        public static string GetFileNameFromStreamText(string data)
        {
            string[] items = data.Split(Separator);
            return items[0];
        }

        /// <summary>
        /// 送られてきたストリームの Base64 でエンコードされたデータを バイナリ に戻す
        /// </summary>
        /// <param name="data">ストリーム テキスト</param>
        /// <returns>ファイル データ</returns>
        public static byte[] GetDataFromStreamText(string data)
        {
            string[] items = data.Split(Separator);
            return System.Convert.FromBase64String(items[1]);
        }

        /// <summary>
        /// ファイル名とファイルデータを取るように Base64でエンコード
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <param name="data">ファイルデータ</param>
        /// <returns>Base64で変換後の文字列</returns>
        public static string ToBase64EncodedData(string filename, byte[] data)
        {
            return filename + Separator + System.Convert.ToBase64String(data);
        }
    }
}
