/*
 * Reads a whole file into a byte array, and writes a byte array to a file, replacing any file of
 * that name.
 */
using System.IO;

namespace csRalrotro {
	public class MyFileIO {
		//***************
		// ファイルをまるまるバイトで読み込んでしまう
		//***************
		public static byte[] ReadFile(string filename) {
			FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);

			byte[] buffer = new byte[fs.Length];
			
			int offset = 0;
			int remaining = buffer.Length;
			// Read may return fewer bytes than asked for, so the loop moves offset forward until
			// the buffer is full.
			while (remaining > 0) {
				int read = fs.Read(buffer, offset, remaining);
				remaining -= read;
				offset += read;
			}
			fs.Close();

			return buffer;
		}

		//***************
		// バイトで作成する
		//***************
		public static void WriteFile(string filename, byte[] data){
			FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
			fs.Write(data, 0, data.Length);
			fs.Flush();
			fs.Close();
		}

	}
}
