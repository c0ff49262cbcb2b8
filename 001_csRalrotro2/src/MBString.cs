/*
 * Converts a string to code page 932 bytes and adds one zero byte at the end, so a null or empty
 * input gives a one-byte array.
 */
using System;
using System.Text;

namespace csRalrotro
{
    static class MBString
    {
        public static byte[] UNICODEtoSJIS(string strUnicode)
        {
            if( strUnicode == null )
            {
                strUnicode = "";
            }
            
            byte[] bufIn = Encoding.GetEncoding(932).GetBytes(strUnicode);
            
            byte[] bufOut = new byte[bufIn.Length + 1]; 
            
            Buffer.BlockCopy(bufIn, 0, bufOut, 0, bufIn.Length);
            bufOut[bufIn.Length] = 0;
            
            return bufOut;
        }
    }
}
