/*
 * Static helpers used across the forms. Some fit text into a weighted width for fixed-size output.
 * Others open the numeric or alphabetic keypad dialogs for a TextBox or ComboBox. Others turn user
 * text into integer, decimal, date or NULL strings, or insert slashes into all-digit date text. No
 * method keeps state. The keypad methods block until the dialog closes and then write its result
 * back into the control.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace csRalrotro
{
    class MySub
    {
        //文字の幅を揃える関数
        public static string centerStr(string str, double limitLen)
        {
            if (str == null) return "";
            //文字が指定バイト数に足りない分を半分にし、左側にスペース
            //文字のバイト数を調べる
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // In Shift_JIS each character takes one or two bytes, so byteCount minus the length
            // counts the two-byte characters (halfCount) and the rest are one-byte (allCount).
            // These counts are weighted 3.15 and 1.77, so "ab" weighs 2 × 1.77 = 3.54.
            int byteCount = enc.GetByteCount(str);
            int strLen = str.Length;
            int halfCount = byteCount - strLen;
            int allCount = strLen - halfCount;
            double calCount = halfCount * 3.15 + allCount * 1.77;

            if (calCount > limitLen)
            {
                // When the text is too wide, the last character is dropped and the weight measured
                // again until it fits; this branch adds no padding.
                while (calCount > limitLen)
                {
                    str = str.Remove(str.Length - 1);
                    byteCount = enc.GetByteCount(str);
                    strLen = str.Length;
                    halfCount = byteCount - strLen;
                    allCount = strLen - halfCount;
                    calCount = halfCount * 3.15 + allCount * 1.77;
                }
            }
            else
            {
                int loop;
                // Pads on the left with spaces for half the spare width, rounded down. For "ab"
                // with limit 10, the spare width is 6.46, and 6.46 / 2 / 1.77 ≈ 1.82 gives one
                // space.
                loop = (int)((float)(limitLen - calCount) / 2 / 1.77);
                for (int i = 0; i < loop; i++)
                {
                    str = " " + str;
                }
            }

            return str;
        }

        //文字の幅を指定幅に収める関数
        public static string adjustStr(string str, double limitLen)
        {
            if (str == null) return "";
            //文字のバイト数を調べる
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            int byteCount = enc.GetByteCount(str);
            int strLen = str.Length;
            int halfCount = byteCount - strLen;
            int allCount = strLen - halfCount;
            double calCount = halfCount * 3.15 + allCount * 1.77;

            // Only trims and never pads. "abcdef" with limit 8 weighs 10.62, then 8.85 after
            // dropping f, then 7.08 after dropping e, giving "abcd".
            while (calCount > limitLen)
            {
                str = str.Remove(str.Length - 1);
                byteCount = enc.GetByteCount(str);
                strLen = str.Length;
                halfCount = byteCount - strLen;
                allCount = strLen - halfCount;
                calCount = halfCount * 3.15 + allCount * 1.77;
            }

            return str;
        }

        /// <summary>
        /// The keypad gets the control's text and font and is shown modally. After it closes, Mdata
        /// is written back into the control and the dialog is disposed.
        /// </summary>
        public static void showTenkey3(TextBox textbox)
        {
            //テンキー入力モードを最初はint
            FormTenKey frmTenKey = new FormTenKey("int");
            frmTenKey.Mdata = textbox.Text;
            frmTenKey.Font = textbox.Font;
            frmTenKey.ShowDialog();
            textbox.Text = frmTenKey.Mdata;
            frmTenKey.Dispose();
        }

        public static void showTenkey3(ComboBox textbox)
        {
            //テンキー入力モードを最初はint
            FormTenKey frmTenKey = new FormTenKey("int");
            frmTenKey.Mdata = textbox.Text;
            frmTenKey.Font = textbox.Font;
            frmTenKey.ShowDialog();
            textbox.Text = frmTenKey.Mdata;
            frmTenKey.Dispose();
        }

        public static void showTenkey2(TextBox textbox)
        {
            //テンキー入力モードを最初はfloat
            FormTenKey frmTenKey = new FormTenKey("float");
            frmTenKey.Mdata = textbox.Text;
            frmTenKey.Font = textbox.Font;
            frmTenKey.ShowDialog();
            textbox.Text = frmTenKey.Mdata;
            frmTenKey.Dispose();
        }

        public static void showTenkey2(ComboBox textbox)
        {
            //テンキー入力モードを最初はfloat
            FormTenKey frmTenKey = new FormTenKey("float");
            frmTenKey.Mdata = textbox.Text;
            frmTenKey.Font = textbox.Font;
            frmTenKey.ShowDialog();
            textbox.Text = frmTenKey.Mdata;
            frmTenKey.Dispose();
        }

        public static void showTenkey(TextBox textbox)
        {
            // Uses the keypad's parameterless constructor, so no input mode is passed, unlike the
            // "int" and "float" variants above.
            FormTenKey frmTenKey = new FormTenKey();
            frmTenKey.Mdata = textbox.Text;
            frmTenKey.Font = textbox.Font;
            frmTenKey.ShowDialog();
            textbox.Text = frmTenKey.Mdata;
            frmTenKey.Dispose();
        }

        public static void showTenkey(ComboBox textbox)
        {
            FormTenKey frmTenKey = new FormTenKey();
            frmTenKey.Mdata = textbox.Text;
            frmTenKey.Font = textbox.Font;
            frmTenKey.ShowDialog();
            textbox.Text = frmTenKey.Mdata;
            frmTenKey.Dispose();
        }

        public static void showTenkeyAlp(TextBox textbox)
        {
            // Same copy-in, modal show and copy-back sequence with the alphabetic keypad; this one
            // exists only for TextBox.
            FormTenKeyAlp frmTenKeyAlp = new FormTenKeyAlp();
            frmTenKeyAlp.Mdata = textbox.Text;
            frmTenKeyAlp.Font = textbox.Font;
            frmTenKeyAlp.ShowDialog();
            textbox.Text = frmTenKeyAlp.Mdata;
            frmTenKeyAlp.Dispose();
        }


        public static string non4date(string s)
        {
            DateTime d;
            // A parsable date is reduced to its short date text and passed through DbFunc.dbdate.
            // Anything else yields the literal text NULL.
            if (DateTime.TryParse(s, out d))
            {
                s = DbFunc.dbdate(d.ToShortDateString());
            }
            else
            {
                s = "NULL";
            }
            return s;
        }

        public static string non4int(string s)
        {
            int n;
            // int.TryParse accepts surrounding whitespace and a sign, so " 007" becomes "7". Null,
            // empty, non-integer text and values beyond the int range all become "0".
            if (int.TryParse(s, out n))
            {
                s = n.ToString();
            }
            else
            {
                s = "0";
            }
            return s;
        }

        public static string non4int(string s, int psi)
        {
            int n;
            if (int.TryParse(s, out n))
            {
                s = n.ToString();
            }
            else
            {
                // Same as non4int but falls back to the caller's value, so ("x", 5) gives "5".
                s = psi.ToString();
            }
            return s;
        }

        public static string non4intNull(string s)
        {
            int n;
            if (int.TryParse(s, out n))
            {
                s = n.ToString();
            }
            else
            {
                // Falls back to the text NULL instead of a number, so ("abc") gives "NULL".
                s = "NULL";
            }
            return s;
        }

        public static string non4double(string s, int i)
        {
            double d;
            string dDigit = "{0:F1}";
            // Only i == 2 selects two decimals and any other value gives one. So ("3.456", 2) is
            // "3.46" and ("3.456", 0) is "3.5".
            if (i == 2)
            {
                dDigit = "{0:F2}";
            }

            if (double.TryParse(s, out d))
            {
                s = string.Format(dDigit, d);
            }
            else
            {
                // Unparsable input returns "0" with no decimals, not "0.0" or "0.00".
                s = "0";
            }
            return s;
        }

        public static string dateAddSlash2(string tmp)
        {
            // Eight digits become a 4/2/2 split, so "12345678" becomes "1234/56/78". The result is
            // ten characters long, so the six-digit check below cannot also fire on it.
            if (tmp.Length == 8 && System.Text.RegularExpressions.Regex.IsMatch(tmp, @"\A\d+\z"))
            {
                tmp = string.Format("{0}/{1}/{2}", tmp.Substring(0, 4), tmp.Substring(4, 2), tmp.Substring(6, 2));
            }

            // Six digits become a 4/2 split, so "123456" becomes "1234/56". Any other text is
            // returned unchanged. \d also matches non-ASCII digits such as full-width ones.
            if (tmp.Length == 6 && System.Text.RegularExpressions.Regex.IsMatch(tmp, @"\A\d+\z"))
            {
                tmp = string.Format("{0}/{1}", tmp.Substring(0, 4), tmp.Substring(4, 2));
            }

            return tmp;
        }
    }
}
