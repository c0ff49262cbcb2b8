/*
 * Decrypts Base64 DES ciphertext with the given key, which is also used as the IV, and returns the
 * plain text as UTF-8.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace csLPG
{
    //----------------------------------------------------------
    // ライセンスキー (lkeyL) の復号。鍵は 8 バイト (DES)、暗号文は Base64。
    //----------------------------------------------------------
    class Enc
    {
        public static string DecryptText(string cipherText, byte[] key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = key;
            des.IV = key;
            byte[] data = Convert.FromBase64String(cipherText);
            using (MemoryStream ms = new MemoryStream())
            {
                // Disposing the CryptoStream flushes the final block and removes padding, so ms is
                // read only after this using ends; a wrong key or bad padding throws at that
                // point.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
