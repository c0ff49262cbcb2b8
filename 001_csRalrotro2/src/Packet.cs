using System.IO;
using System.Text;

namespace csRalrotro
{
	// プリンタへ送るパケット。PrnCmd がコマンドのバイト列、Shift_JIS の文字、
	// テンプレートの欄 (欄番号と文字) を順に書き込む
	public class Packet
	{
		public MemoryStream buf = new MemoryStream();

		static Encoding sjis = Encoding.GetEncoding("Shift_JIS");

		public void mywrite(byte[] data)
		{
			buf.Write(data, 0, data.Length);
		}

		public void mywriteSJIS(string s)
		{
			mywrite(sjis.GetBytes(s));
		}

		// 欄 fieldNo に value を入れる: DC2 'T' 欄番号(2バイト) 長さ(2バイト) 文字
		public void setTmpltData(string value, int fieldNo)
		{
			byte[] data = sjis.GetBytes(value ?? "");
			mywrite(new byte[] { 18, 84, (byte)(fieldNo & 255), (byte)(fieldNo >> 8), (byte)(data.Length & 255), (byte)(data.Length >> 8) });
			mywrite(data);
		}
	}
}
