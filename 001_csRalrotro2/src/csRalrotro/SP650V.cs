/*
 * Prints a customer's three-page inspection report on an SP650V or SP650F printer through
 * PrintLib. MakePrnData loads the customer's rows from the My* data classes and the Myago table
 * into static fields. EditPage01, EditPage02 and EditPage03 each clear the print data, select a
 * format and write strings into numbered format slots, converting every string with
 * MBString.UNICODEtoSJIS. printSP650V opens the serial port, registers the overlay, loads the data
 * and then, for each page, edits it, sends it with PrintSP and polls the printer status.
 * PrintInitialize sets up the library with the printer type and parameters, and PrintDeInitialize
 * ends the session.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace csRalrotro {
    class SP650V {
        /// <summary>
        /// Scratch row shared by every EditPage method. Each table loop reassigns it, so after a
        /// method returns it holds whichever row was drawn last.
        /// </summary>
        private static string[] ary;
        /// <summary>
        /// Row sets filled by MakePrnData: one string array of fields per row. The EditPage methods
        /// read fields from index 1 upward, and index 0 is never read in this class.
        /// </summary>
        private static string[][] dat4kihon;
        private static string[][] dat4kihon3;
        private static string[][] dat4itaku;
        private static string[][] dat4reg;
        private static string[][] dat4stzk;
        private static string[][] dat4safe;
        private static string[][] dat4meter;
        private static string[][] dat4alarm;
        private static string[][] dat4sen;
        private static string[][] dat4kigu;
        private static string[][] dat4kigu2;
        private static string[][] dat4aturyoku;
        private static string[][] dat4gaikan;
        private static string[][] dat4maisetu;
        private static string[][] dat4sogo;
        /// <summary>
        /// Six slots, but only indices 2, 4 and 5 are filled and printed.
        /// </summary>
        private static string[] yago;
        /// <summary>
        /// Customer id from the last MakePrnData call. It is printed as-is at slot 501 on pages 2
        /// and 3 and at slot 20 on page 1.
        /// </summary>
        private static string cstm;
        /// <summary>
        /// Must run before any EditPage method, because those methods read only the static fields
        /// set here. Each call overwrites every row set, so a second customer's data fully replaces
        /// the first.
        /// </summary>
        private static void MakePrnData(string cstmid) {
            cstm = cstmid;
            int OkoshiTanni = 4;

            yago = new string[6];
            // The query is fixed to id=0, so the same three names are printed at slots 201 to 203
            // on page 1 for every customer.
            DbFunc.cmd.CommandText = "select id, yago2,yago4,yago5 from Myago where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.reader.Read();
            yago[2] = DbFunc.reader["yago2"].ToString();
            yago[4] = DbFunc.reader["yago4"].ToString();
            yago[5] = DbFunc.reader["yago5"].ToString();
            DbFunc.reader.Close();

            // Each selector is given the same customer id. The EditPage methods index row [0] of
            // dat4kihon, dat4kihon3, dat4aturyoku and dat4sogo directly, so those results need at
            // least one row.
            dat4alarm = MyAlarm.selAlarm(cstmid);
            dat4itaku = MyItaku.selItaku(cstmid);
            dat4kigu = MyKigu.selKigu(cstmid);
            dat4kigu2 = MyKigu2.selKigu2(cstmid);
            dat4kihon = MyKihon.selKihon(cstmid);
            dat4kihon3 = MyKihon3.selKihon3(cstmid);
            dat4meter = MyMeter.selMeter(cstmid);
            dat4reg = MyReg.selReg(cstmid);
            dat4safe = MySafe.selSafe(cstmid);
            dat4sen = MySen.selSen(cstmid);
            dat4stzk = MyStzk.selStzk(cstmid);
            dat4aturyoku = MyKoji.selKoji(cstmid, OkoshiTanni);
            dat4gaikan = MyGaikan.selGaikan(cstmid);
            dat4maisetu = MyMaisetu2.selMaisetu2(cstmid);
            dat4sogo = MySogoHantei.selSogoHantei(cstmid);
        }//MakePrnData(id)

        /// <summary>
        /// Fills the page 3 format "070809". It writes up to 10 equipment rows in 20-slot blocks
        /// from slot 0 and up to 5 continuation rows in 10-slot blocks from slot 200. It also
        /// writes the mLabel[13] text at 500, the overall judgment lines at 300 and 400 to 402, and
        /// the customer id at 501.
        /// </summary>
        private static void EditPage03() {
            //検査報告書 P.3の印刷フォーマット
            string FormatName = "070809";
            string fld = "";
            int ext_idx;

            // Any earlier page's drawn data is cleared before the format is selected, and every
            // slot number used below refers to the selected format.
            PrintLib.ClearData();
            PrintLib.SelectFormat(MBString.UNICODEtoSJIS(FormatName), 0);

            fld = cstm;
            PrintLib.DrawVCharacter(501, MBString.UNICODEtoSJIS(fld), 0);

            //機器明細
            for(int idx = 0; idx < dat4kigu.Length; idx++) {
                // Caps the table at 10 rows (idx 0 to 9). The last row uses ext_idx 180, so its
                // slots run from 181 to 196.
                if( idx > 9 ) { break; }
                ary = dat4kigu[idx];

                //最初のレコードはセット
                //セット-貯槽-配管-附属-圧力容器-安全弁-警報-止弁★OR/ガスボイラ
                ext_idx = 20*idx;
                fld = ary[1];
                PrintLib.DrawVCharacter(1+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                //タグ番号
                fld = ary[2];
                fld = MySub.adjustStr(fld, 16);
                PrintLib.DrawVCharacter(2+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                //名称
                fld = ary[3];
                fld = MySub.adjustStr(fld, 29);
                PrintLib.DrawVCharacter(3+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                //材料
                PrintLib.DrawVCharacter(4+ext_idx, MBString.UNICODEtoSJIS(ary[4]), 0);
                //使用番号
                fld = ary[5];
                PrintLib.DrawVCharacter(5+ext_idx, MBString.UNICODEtoSJIS(ary[5]), 0);
                //検査年月
                PrintLib.DrawVCharacter(6+ext_idx, MBString.UNICODEtoSJIS(ary[6]), 0);
                //内部
                PrintLib.DrawVCharacter(7+ext_idx, MBString.UNICODEtoSJIS(ary[7]), 0);
                //胴外径
                PrintLib.DrawVCharacter(9+ext_idx-1, MBString.UNICODEtoSJIS(ary[9]), 0);
                //長さ
                PrintLib.DrawVCharacter(10+ext_idx-1, MBString.UNICODEtoSJIS(ary[10]), 0);
                //製造検査番号
                PrintLib.DrawVCharacter(11+ext_idx-1, MBString.UNICODEtoSJIS(ary[11]), 0);
                //口径
                if (ary[12] != "") {
                    // "{0,5}" right-aligns the value in five characters: "50" becomes "   50", and
                    // longer values are left unchanged. An empty value stays empty rather than
                    // becoming five spaces.
                    fld = string.Format("{0,5}", ary[12]);
                } else {
                    fld = "";
                }
                PrintLib.DrawVCharacter(12+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //付属機器
                PrintLib.DrawVCharacter(14+ext_idx-2, MBString.UNICODEtoSJIS(ary[14]), 0);
                //常用
                PrintLib.DrawVCharacter(15+ext_idx-2, MBString.UNICODEtoSJIS(ary[15]), 0);
                //検査
                PrintLib.DrawVCharacter(16+ext_idx-2, MBString.UNICODEtoSJIS(ary[16]), 0);
                //3年以下
                PrintLib.DrawVCharacter(17+ext_idx-2, MBString.UNICODEtoSJIS(ary[17]), 0);
                //次回検査予定年月
                PrintLib.DrawVCharacter(18+ext_idx-2, MBString.UNICODEtoSJIS(ary[18]), 0);
            }

            //機器明細（続き）
            for(int idx = 0; idx < dat4kigu2.Length; idx++) {
                // Caps the continuation table at 5 rows. Because each slot is 1+ext_idx-1, fields
                // 1 to 8 land on ext_idx to ext_idx+7, so row 4 (ext_idx 240) uses slots 240 to
                // 247.
                if( idx > (5-1) ) { break; }
                ary = dat4kigu2[idx];
                //セット-コック★OR~180
                ext_idx = 200 + 10*idx;
                //最初のレコードはセット
                fld = ary[1];
                PrintLib.DrawVCharacter(1+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //タグ番号
                fld = ary[2];
                fld = MySub.centerStr(fld, 20);
                PrintLib.DrawVCharacter(2+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //名称
                fld = ary[3];
                fld = MySub.centerStr(fld, 17);
                PrintLib.DrawVCharacter(3+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //使用番号
                fld = ary[4];
                fld = MySub.centerStr(fld, 17);
                PrintLib.DrawVCharacter(4+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //対象容器等名
                fld = ary[5];
                fld = MySub.centerStr(fld, 19);
                PrintLib.DrawVCharacter(5+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //最高
                fld = ary[6];
                fld = MySub.centerStr(fld, 16);
                PrintLib.DrawVCharacter(6+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //常用
                PrintLib.DrawVCharacter(7+ext_idx-1, MBString.UNICODEtoSJIS(ary[7]), 0);
                //検査
                fld = ary[8];
                fld = MySub.centerStr(fld, 16);
                PrintLib.DrawVCharacter(8+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
            }

            //外部検査者・実施金融機関指示
            PrintLib.DrawVCharacter(500, MBString.UNICODEtoSJIS(ConfOpt.mLabel[13]), 0);

            //31.総合判定(1)
            ary = dat4sogo[0];
            fld = ary[2];
            fld = MySub.adjustStr(fld, 172);
            PrintLib.DrawVCharacter(300, MBString.UNICODEtoSJIS(fld), 0);
            //32.総合判定(2)
            fld = ary[3];
            fld = MySub.adjustStr(fld, 172);
            PrintLib.DrawVCharacter(400, MBString.UNICODEtoSJIS(fld), 0);
            //33.総合判定(3)
            if(ary[4] != "") {
                fld = ary[4];
                fld = MySub.adjustStr(fld, 172);
                PrintLib.DrawVCharacter(401, MBString.UNICODEtoSJIS(fld), 0);
            }//34.総合判定(4)
            if(ary[5] != "") {
                fld = ary[5];
                fld = MySub.adjustStr(fld, 172);
                PrintLib.DrawVCharacter(402, MBString.UNICODEtoSJIS(fld), 0);
            }
        }//EditPage03

        /// <summary>
        /// Fills the page 2 format "040506" from six row sets, each capped at a fixed row count.
        /// The row sets are: regulations (3 rows, base 0, step 20), earthquake shut-off valves (5
        /// rows, base 40, step 10), safety devices (4 rows, base 80, step 10), meters (3 rows, base
        /// 110, step 20), alarms (3 rows, base 150, step 20) and emergency shut-off valves (5 rows,
        /// base 300, step 20).
        /// </summary>
        private static void EditPage02() {
            //検査報告書 P.2の印刷フォーマット
            string FormatName = "040506";
            string fld = "";
            int ext_idx;

            PrintLib.ClearData();
            PrintLib.SelectFormat(MBString.UNICODEtoSJIS(FormatName), 0);

            //全体
            //19.製造者(1)
            fld = cstm;
            PrintLib.DrawVCharacter(501, MBString.UNICODEtoSJIS(fld), 0);
            
            //適用規格等
            for (int idx = 0; idx < dat4reg.Length; idx++) {
                if (idx > (3-1)) { break; }
                ary = dat4reg[idx];

                //最初のレコードはセット
                //セット-配管-附属-圧力容器
                ext_idx = 20 * idx;
                fld = ary[1];
                PrintLib.DrawVCharacter(1 + ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                //高圧ガス保安法適用規格
                fld = ary[2];
                fld = MySub.adjustStr(fld, 15);
                PrintLib.DrawVCharacter(2 + ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                //設計指針
                fld = ary[3];
                fld = MySub.adjustStr(fld, 20);
                PrintLib.DrawVCharacter(3 + ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                // Fields 4 to 7 are right-aligned in five characters when non-empty, in the same
                // way as the bore size on page 3. Empty fields stay empty.
                for (int idx2 = 4; idx2 <= 7; idx2++) {
                    if (ary[idx2] != "") {
                        fld = string.Format("{0,5}", ary[idx2]);
                    } else {
                        fld = "";
                    }
                    PrintLib.DrawVCharacter(idx2 + ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                }
                //配管の識別表示
                PrintLib.DrawVCharacter(8 + ext_idx, MBString.UNICODEtoSJIS(ary[8]), 0);
                PrintLib.DrawVCharacter(9 + ext_idx, MBString.UNICODEtoSJIS(ary[9]), 0);
                PrintLib.DrawVCharacter(10 + ext_idx, MBString.UNICODEtoSJIS(ary[10]), 0);
                PrintLib.DrawVCharacter(11 + ext_idx, MBString.UNICODEtoSJIS(ary[11]), 0);
                PrintLib.DrawVCharacter(12 + ext_idx, MBString.UNICODEtoSJIS(ary[12]), 0);
                //温度補正用液面系有無
                PrintLib.DrawVCharacter(13 + ext_idx, MBString.UNICODEtoSJIS(ary[13]), 0);
                //備考
                PrintLib.DrawVCharacter(14 + ext_idx, MBString.UNICODEtoSJIS(ary[14]), 0);
                //適合
                PrintLib.DrawVCharacter(15 + ext_idx , MBString.UNICODEtoSJIS(ary[16]), 0);
            }

            //地震防災遮断弁
            for (int idx = 0; idx < dat4stzk.Length; idx++) {
                if (idx > (5-1)) { break; }
                ary = dat4stzk[idx];

                // Fields 1 to 10 land on ext_idx to ext_idx+9. Row 1 (ext_idx 50) uses slots 50 to
                // 59. All fields are printed without width adjustment.
                ext_idx = 10 * idx + 40;
                for (int idx2 = 1; idx2 <= 10; idx2++) {
                    fld = ary[idx2];
                    PrintLib.DrawVCharacter(idx2 + ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                }
            }

            //安全装置機能検査表
            for (int idx = 0; idx < dat4safe.Length; idx++) {
                if (idx > (4-1)) { break; }
                ary = dat4safe[idx];

                //最初のレコードはセット
                //セット-圧力容器-配管-貯槽
                ext_idx = 10 * idx + 80;
                fld = ary[1];
                PrintLib.DrawVCharacter(1 + ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                //安全弁号数
                fld = ary[2];
                fld = MySub.adjustStr(fld, 35);
                PrintLib.DrawVCharacter(2+ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                for (int idx2 = 3; idx2 <= 9; idx2++) {
                    PrintLib.DrawVCharacter(idx2 + ext_idx-1, MBString.UNICODEtoSJIS(ary[idx2]), 0);
                }
            }

            //液面計等   
            for (int idx = 0; idx < dat4meter.Length; idx++) {
                if (idx > (3-1)) { break; }
                ary = dat4meter[idx];

                //最初のレコードはセット
                //セット-液面計方式-流量計方式-温度計-圧力計-ｱﾝｲﾛｰﾀﾞｰ-ｶｳﾝﾀｰ-呼量-許容誤差
                ext_idx = 20 * idx + 110;
                //液面計方式/流量計方式
                fld = ary[1];
                fld = MySub.centerStr(fld, 16);
                PrintLib.DrawVCharacter(1 + ext_idx -1, MBString.UNICODEtoSJIS(fld), 0);
                //温度計
                fld = ary[2];
                fld = MySub.adjustStr(fld, 27);
                PrintLib.DrawVCharacter(2 + ext_idx -1, MBString.UNICODEtoSJIS(fld), 0);
                //圧力計
                //圧力計(21-22)はひとつのパラメータで識別されている
                PrintLib.DrawVCharacter(3 + ext_idx -1, MBString.UNICODEtoSJIS(ary[3]), 0);
                //アンイローダ
                fld = ary[4];
                fld = MySub.adjustStr(fld, 17);
                PrintLib.DrawVCharacter(4 + ext_idx -1, MBString.UNICODEtoSJIS(fld), 0);
                //カウンタ
                PrintLib.DrawVCharacter(5 + ext_idx -1, MBString.UNICODEtoSJIS(ary[5]), 0);
                //呼量
                PrintLib.DrawVCharacter(6 + ext_idx -1, MBString.UNICODEtoSJIS(ary[6]), 0);
                //許容誤差
                PrintLib.DrawVCharacter(7 + ext_idx -1, MBString.UNICODEtoSJIS(ary[7]), 0);
                //守秘検査実施
                PrintLib.DrawVCharacter(8 + ext_idx -1, MBString.UNICODEtoSJIS(ary[8]), 0);
                //実施日
                PrintLib.DrawVCharacter(9 + ext_idx -1, MBString.UNICODEtoSJIS(ary[9]), 0);
                //備考
                PrintLib.DrawVCharacter(10 + ext_idx -1, MBString.UNICODEtoSJIS(ary[10]), 0);
                //初度標準装置検定証(1)
                PrintLib.DrawVCharacter(11 + ext_idx -1, MBString.UNICODEtoSJIS(ary[11]), 0);
                //初度標準装置検定証(2)
                PrintLib.DrawVCharacter(12 + ext_idx -1, MBString.UNICODEtoSJIS(ary[12]), 0);
                //初度標準装置検定証(3)
                PrintLib.DrawVCharacter(13 + ext_idx -1, MBString.UNICODEtoSJIS(ary[13]), 0);
            }

            //警報表示装置
            for (int idx = 0; idx < dat4alarm.Length; idx++) {
                if (idx > (3-1)) { break; }
                ary = dat4alarm[idx];

                //最初のレコードはセット
                //セット-符号-液面上限-液面下限-温度上限-温度下限-圧力上限-圧力下限-流量上限-流量下限-濃度上限-濃度下限
                ext_idx = 20 * idx + 150;
                fld = ary[1];
                PrintLib.DrawVCharacter(1 + ext_idx -1, MBString.UNICODEtoSJIS(fld), 0);
                //符号
                fld = ary[2];
                PrintLib.DrawVCharacter(2 + ext_idx -1, MBString.UNICODEtoSJIS(fld), 0);
                //液面上限
                fld = ary[3];
                fld = MySub.adjustStr(fld, 14);
                PrintLib.DrawVCharacter(3 + ext_idx -1, MBString.UNICODEtoSJIS(fld), 0);
                // Within this loop only field 4 is width-adjusted (to 12). Fields 5 to 13 are
                // drawn as stored.
                for (int idx2 = 4; idx2 <= 13; idx2++) {
                    fld = ary[idx2];
                    if (idx2 == 4) {
                        fld = MySub.adjustStr(fld, 12);
                    }
                    PrintLib.DrawVCharacter(idx2 + ext_idx -1, MBString.UNICODEtoSJIS(fld), 0);
                }
            }

            //緊急遮断弁
            for (int idx = 0; idx < dat4sen.Length; idx++) {
                if (idx > (5-1)) { break; }
                ary = dat4sen[idx];

                // Fields 1 to 11 land on ext_idx to ext_idx+10. Row 4 (ext_idx 380) uses slots 380
                // to 390. Fields 4 and 5 go through adjustStr, fields 8 to 10 go through
                // centerStr, and the rest are drawn raw.
                ext_idx = 20*idx + 300;
                for (int idx2 = 1; idx2 <= 11; idx2++) {
                    fld = ary[idx2];
                    if (idx2 == 4) {
                        fld = MySub.adjustStr(fld, 16);
                    }
                    if (idx2 == 5) {
                        fld = MySub.adjustStr(fld, 15);
                    }
                    if (idx2 == 8) {
                        fld = MySub.centerStr(fld, 16);
                    }
                    if (idx2 == 9) {
                        fld = MySub.centerStr(fld, 16);
                    }
                    if (idx2 == 10) {
                        fld = MySub.centerStr(fld, 13);
                    }
                    PrintLib.DrawVCharacter(idx2 + ext_idx-1, MBString.UNICODEtoSJIS(fld), 0);
                }
            }
        }//EditPage02

        /// <summary>
        /// Fills the page 1 format "010203". It writes the basic record at slots 20 to 34 and the
        /// second basic record at 35 to 54. Pressure data goes to 60 to 69, the visual-check rows
        /// to 70 onward and the buried-pipe rows to 100 onward. It also writes the trial mark at
        /// 200, the names from Myago at 201 to 203, the responsible person at 210 and labels 1 to
        /// 12 at 427 to 438.
        /// </summary>
        private static void EditPage01() {
            //検査報告書 P1の印刷フォーマット
            string FormatName = "010203";
            string fld = "";
            int ext_idx;

            PrintLib.ClearData();
            PrintLib.SelectFormat(MBString.UNICODEtoSJIS(FormatName), 0);

            // ToShortDateString formats with the current culture, so the printed date follows the
            // machine's regional settings rather than any stored inspection date.
            string today = System.DateTime.Today.ToShortDateString();

            //基本 m
            ary = dat4kihon[0];

            //19.製造者(1)
            fld = cstm;
            PrintLib.DrawVCharacter(20, MBString.UNICODEtoSJIS(fld), 0);
            //20.検査年月日
            fld = today;
            PrintLib.DrawVCharacter(21, MBString.UNICODEtoSJIS(fld), 0);
            //21.設置場所(1)
            fld = ary[3];
            fld = MySub.adjustStr(fld, 86);
            PrintLib.DrawVCharacter(22, MBString.UNICODEtoSJIS(fld), 0);

            // A number of 12 or more characters is right-aligned in 13 after "TEL ", so a
            // 12-character value gets one leading space. Shorter values follow "TEL " directly. An
            // empty field leaves slot 23 unwritten.
            if (ary[5] != "") {
                if (ary[5].Length >= 12) {
                    fld = string.Format("TEL {0,13}",ary[5]);
                } else {
                    fld = string.Format("TEL {0}",ary[5]);
                }
                fld = MySub.adjustStr(fld, 37);
                PrintLib.DrawVCharacter(23, MBString.UNICODEtoSJIS(fld), 0);
            }
            // Field 6 is separated from field 7 by one space, while fields 7, 8 and 9 are joined
            // with no separator. The line is printed when at least one of the four is non-empty.
            if( ary[6] != "" || ary[7] != "" || ary[8] != "" || ary[9] != "") {
                fld = ary[6] + " " + ary[7] + ary[8] + ary[9];
                fld = MySub.adjustStr(fld, 125);
                PrintLib.DrawVCharacter(24, MBString.UNICODEtoSJIS(fld), 0);
            }
            // An empty distance still prints the unit, preceded by four spaces. The minutes field
            // below works the same way.
            if(ary[10] == "") {
                fld = "    km";
            } else { 
                fld = ary[10] + " km"; 
            }
            PrintLib.DrawVCharacter(25, MBString.UNICODEtoSJIS(fld), 0);

            if(ary[11] == "") {
                fld = "    分";
            } else { 
                fld = ary[11] + " 分"; 
            }
            PrintLib.DrawVCharacter(26, MBString.UNICODEtoSJIS(fld), 0);

            fld = ary[1];
            // Slots 27 to 34 alternate between widths 22.5 and 48 and do not follow field order.
            // For example, field 13 goes to 28, field 2 to 29 and field 12 to 30.
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(27, MBString.UNICODEtoSJIS(fld), 0);
            fld = ary[13];
            fld = MySub.adjustStr(fld, 48);
            PrintLib.DrawVCharacter(28, MBString.UNICODEtoSJIS(fld), 0);
            fld = ary[2];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(29, MBString.UNICODEtoSJIS(fld), 0);
            fld = ary[12];
            fld = MySub.adjustStr(fld, 48);
            PrintLib.DrawVCharacter(30, MBString.UNICODEtoSJIS(fld), 0);
            fld = ary[15];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(31, MBString.UNICODEtoSJIS(fld), 0);
            fld = ary[16] + " " + ary[17];
            fld = MySub.adjustStr(fld, 48);
            PrintLib.DrawVCharacter(32, MBString.UNICODEtoSJIS(fld), 0);
            fld = ary[18];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(33, MBString.UNICODEtoSJIS(fld), 0);
            fld = ary[19];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(34, MBString.UNICODEtoSJIS(fld), 0);
            
            //28.設置場所(2)
            ary = dat4kihon3[0];

            // Total container weight computed as field1 times field2 plus field3 times field4.
            // TryParse leaves 0 for blank or non-numeric text, so a missing pair adds nothing.
            // Example: 50 and 2 with 20 and 1 gives 120. A total of 0 prints as three spaces.
            int kGas = 0;
            int val1 = 0;
            int val2 = 0;
            int val3 = 0;
            int val4 = 0;
            int.TryParse(ary[1], out val1);
            int.TryParse(ary[2], out val2);
            int.TryParse(ary[3], out val3);
            int.TryParse(ary[4], out val4);
            kGas = val1 * val2 + val3 * val4;
            string vsum = "   ";
            if (kGas != 0) { vsum = kGas.ToString(); }
            //29
            fld = ary[5];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(35, MBString.UNICODEtoSJIS(fld), 0);
            //30
            fld = ary[6];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(36, MBString.UNICODEtoSJIS(fld), 0);
            //31
            fld = ary[7];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(37, MBString.UNICODEtoSJIS(fld), 0);
            //32
            fld = ary[10];
            fld = MySub.adjustStr(fld, 22.5);
            PrintLib.DrawVCharacter(38, MBString.UNICODEtoSJIS(fld), 0);
            //33 最上段
            if (ary[8] == "") {
                fld = "　年に1回以上";
            } else {
                fld = ary[8] + "年に1回以上";
            }
            PrintLib.DrawVCharacter(39, MBString.UNICODEtoSJIS(fld), 0);
            //34 最下段
            if (ary[9] == "") {
                fld = "　年に1回以上";
            } else {
                fld = ary[9] + "年に1回以上";
            }
            PrintLib.DrawVCharacter(40, MBString.UNICODEtoSJIS(fld), 0);
            // The raw fields are printed, not the parsed numbers, so non-numeric entries appear as
            // typed even though they count as 0 in the total.
            fld = "容器：" + ary[1] + " kg " + ary[2] + " 本 " + ary[3] + " kg " + ary[4] + " 本 合計 " + vsum + " kg";
            PrintLib.DrawVCharacter(41, MBString.UNICODEtoSJIS(fld), 0);
            //外観更新項目
            for(int idx = 11; idx <= 17; idx++) {
                fld = ary[idx];
                fld = MySub.centerStr(fld, 14);
                PrintLib.DrawVCharacter(idx + 31, MBString.UNICODEtoSJIS(fld), 0);
            }
            for (int idx = 18; idx <= 23; idx++) {
                fld = ary[idx];
                fld = MySub.centerStr(fld, 17);
                PrintLib.DrawVCharacter(idx + 31, MBString.UNICODEtoSJIS(fld), 0);
            }

            // The pressure fields have spaces removed. Fields 4 and 5 also have the full-width "ｍ"
            // replaced by ASCII "m". Fields 17 and 18 are written to slots 65 and 66, ahead of
            // fields 9 to 11 at slots 67 to 69.
            ary = dat4aturyoku[0];
            //本体
            //38.本体(使用時)最高
            fld = ary[4].Replace(" ", "").Replace("ｍ", "m");
            PrintLib.DrawVCharacter(60, MBString.UNICODEtoSJIS(fld), 0);
            //39.本体(使用時)常用
            fld = ary[5].Replace(" ", "").Replace("ｍ", "m");
            PrintLib.DrawVCharacter(61, MBString.UNICODEtoSJIS(fld), 0);
            //40.本体(使用時)液速度
            fld = ary[6];
            PrintLib.DrawVCharacter(62, MBString.UNICODEtoSJIS(fld), 0);
            //41.本体(試験時) 液速度
            fld = MySub.centerStr(ary[7],39);
            PrintLib.DrawVCharacter(63, MBString.UNICODEtoSJIS(fld), 0);
            //42.本体(試験時) 空車時最高
            fld = ary[8].Replace(" ", "");
            PrintLib.DrawVCharacter(64, MBString.UNICODEtoSJIS(fld), 0);
            //安全弁
            //46.安全弁設定圧力 常用
            fld = ary[17].Replace(" ", "");
            PrintLib.DrawVCharacter(65, MBString.UNICODEtoSJIS(fld), 0);
            //47.噴出圧力
            fld = ary[18].Replace(" ", "");
            PrintLib.DrawVCharacter(66, MBString.UNICODEtoSJIS(fld), 0);
            //基礎ボルト
            //43.
            fld = ary[9];
            PrintLib.DrawVCharacter(67, MBString.UNICODEtoSJIS(fld), 0);
            //44.
            fld = ary[10];
            PrintLib.DrawVCharacter(68, MBString.UNICODEtoSJIS(fld), 0);
            //45.
            fld = ary[11];
            PrintLib.DrawVCharacter(69, MBString.UNICODEtoSJIS(fld), 0);

            // This loop has no row cap. Fields 1 to 7 go to ext_idx+1 to ext_idx+7, so row 0 uses
            // 71 to 77. Field 8 is drawn at ext_idx itself only for rows 1 and 2 (slots 80 and
            // 90).
            for (int idx = 0; idx < dat4gaikan.Length; idx++) {
                ary = dat4gaikan[idx];

                ext_idx = 10 * idx + 70;
                //フィールド1-7
                for (int idx2 = 1; idx2 <= 7; idx2++) {
                    PrintLib.DrawVCharacter(idx2 + ext_idx, MBString.UNICODEtoSJIS(ary[idx2]), 0);
                }
                if (idx == 1 || idx == 2) {
                    fld = ary[8];
                    fld = MySub.adjustStr(fld, 32);
                    PrintLib.DrawVCharacter(0 + ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                }
            }

            for (int idx = 0; idx < dat4maisetu.Length; idx++) {
                ary = dat4maisetu[idx];

                // Field 9 goes to ext_idx and fields 1 to 8 to ext_idx+1 to ext_idx+8. Row 1
                // (ext_idx 110) puts field 9 at 110 and field 8 at 118. This loop also has no row
                // cap.
                ext_idx = 10 * idx + 100;
                fld = ary[9];
                fld = MySub.adjustStr(fld, 32);
                PrintLib.DrawVCharacter(0+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                fld = ary[1];
                fld = MySub.adjustStr(fld, 27);
                PrintLib.DrawVCharacter(1+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                fld = ary[2];
                fld = MySub.centerStr(fld, 15);
                PrintLib.DrawVCharacter(2+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                fld = ary[3];
                fld = MySub.centerStr(fld, 17.5);
                PrintLib.DrawVCharacter(3+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                fld = ary[4];
                fld = MySub.centerStr(fld, 16.5);
                PrintLib.DrawVCharacter(4+ext_idx, MBString.UNICODEtoSJIS(fld), 0);
                for (int idx2 = 5; idx2 <= 8; idx2++) {
                    PrintLib.DrawVCharacter(idx2+ext_idx, MBString.UNICODEtoSJIS(ary[idx2]), 0);
                }
            }
            //体験版
            if(!LicenseCheck.ok ) {
                PrintLib.DrawVCharacter(200, MBString.UNICODEtoSJIS("体験版"), 0);
            }
            //屋号表示
            fld = yago[2];
            fld = MySub.centerStr(fld, 37);
            PrintLib.DrawVCharacter(201, MBString.UNICODEtoSJIS(fld), 0);
            fld = yago[4];
            fld = MySub.centerStr(fld, 37);
            PrintLib.DrawVCharacter(202, MBString.UNICODEtoSJIS(fld), 0);
            fld = yago[5];
            fld = MySub.centerStr(fld, 37);
            PrintLib.DrawVCharacter(203, MBString.UNICODEtoSJIS(fld), 0);
            //24.総合責任者
            ary = dat4sogo[0];
            fld = ary[1];
            fld = MySub.centerStr(fld, 37);
            PrintLib.DrawVCharacter(210, MBString.UNICODEtoSJIS(fld), 0);

            // Labels 1 to 12 go to slots 427 to 438 (label index plus 426).
            for (int idx = 1; idx <= 12; idx++) {
                fld = ConfOpt.mLabel[idx];
                PrintLib.DrawVCharacter(idx + 426, MBString.UNICODEtoSJIS(fld), 0);
            }

        }//EditPage01

        /// <summary>
        /// Prepares the print library from the configured printer name. It returns false after the
        /// first failing step, showing the log in a message box, and the later steps are not run.
        /// It returns true only when PrnInit, SetPrinterType and SetSPParameterEx all return 0.
        /// </summary>
        public static bool PrintInitialize() {
            string filenm = null;
            int _PrinterType = PrintLib._SP650V_;
            int size = 2; //0=半角 1=倍角 欧文文字 Size4=全角/ Size2=半角

            string btp = ConfOpt.btptName[ConfOpt.btprinter];
            //設定シートの選択にもとづき正しいプリンタ名称を生成
            filenm = CnStr.workdir + "\\tmp\\sp650v";
            // Any name starting with "SP650F" switches both the printer type and the file path.
            // Both "1マーク" variants set size to 0.
            if (btp.StartsWith("SP650F")) {
                _PrinterType = PrintLib._SP650F_;
                filenm = CnStr.workdir + "\\tmp\\sp650f";
            }
            if (btp == "SP650V 1マーク" || btp == "SP650F 1マーク") {
                size = 0;
            }
            int _EuroSize = 2066; //欧文文字サイズ
            int _VP850Enb = 3;
            int _TranSpeed = 47;
            int _Density = 12500;
            int _SenseSpeed = 5500;
            int ret = 0;
            string log = null;
            //Print Initial
            ret = PrintLib.PrnInit(MBString.UNICODEtoSJIS(filenm));
            log = string.Format("[{0}]=PrnInit({1})\n", ret, filenm);
            if (ret != 0) {
                log += string.Format("Error:{0}\n", PrintLib.GetErrInfo());
                MessageBox.Show(log);
                return false;
            }
            ret = PrintLib.SetPrinterType(_PrinterType);
            // This line assigns the log instead of appending to it, so a failure here or in
            // SetSPParameterEx shows a log without the PrnInit line.
            log = string.Format("[{0}]=SetPrinterType({1})\n", ret, _PrinterType);
            if (ret != 0) {
                log += string.Format("Error:{0}\n", PrintLib.GetErrInfo());
                MessageBox.Show(log);
                return false;
            }
            ret = PrintLib.SetSPParameterEx(_EuroSize, size, _VP850Enb, _TranSpeed, _Density, _SenseSpeed);
            log += string.Format("[{0}]=SetSPParameterEx({1},{2},{3},{4},{5},{6})\n", ret, _EuroSize, size, _VP850Enb, _TranSpeed, _Density, _SenseSpeed);
            if (ret != 0) {
                log += string.Format("Error:{0}\n", PrintLib.GetErrInfo());
                MessageBox.Show(log);
                return false;
            }
            return true;
        }//PrintInitialize

        public static void PrintDeInitialize() {
            int ret = 0;
            //Print Terminate
            ret = PrintLib.PrnDeInit();

        }//PrintDeInitialize

        public static void printSP650Vtest(string comNum, string cid) {
            MakePrnData(cid);

            ary = dat4kihon[0];

            for (int i = 0; i < ary.Length; i++) {
            }

        }

        /// <summary>
        /// Prints the three pages for one customer over the given COM port. A port-open failure
        /// shows "COM Open fail" and returns before anything is sent. A failing PrintSP closes the
        /// port and returns without a message. Otherwise the port is closed and either a mapped
        /// error message or a success message is shown.
        /// </summary>
        public static void printSP650V(string comNum, string cid, bool ovlForce) {
            //シリアル通信設定
            string port = null;
            string baud = "115200";
            string parity = "";
            int stopbit = 1;
            //ページ情報
            //現在のページ番号
            int i = 0;
            //総ページ数
            int n = 0;
            //次の操作 0=停止 1=次へ
            int next_flag = 0;
            int ret = 0;
            //プリンタのステータス判定用
            int PRLibStatus = 0;
            int PRLibStatus2 = 0;
            int PRLibStatus3 = 0;
            string log = null;
            int errInfo = 0;

            port = comNum;
            // The baud rate is parsed from a fixed string, the parity is passed as an empty string
            // and one stop bit is used.
            ret = PrintLib.OpenComEx(MBString.UNICODEtoSJIS(port), uint.Parse(baud), MBString.UNICODEtoSJIS(parity), stopbit);
            log = string.Format("[{0}]=OpenComEx({1},{2},{3},{4})\n", ret, port, baud, parity, stopbit);
            if (ret != 0) {
                log += string.Format("Error:{0}\n", PrintLib.GetErrInfo());
            }
            if (ret != 0) {
                MessageBox.Show("COM Open fail", "PrintLib", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Overlay Regist
            int OvlFlag = 0;
            // The ovlForce value is turned into the 0/1 flag that RegistOverlay takes.
            if (ovlForce) { OvlFlag = 1; }
            ret = PrintLib.ClearData();
            ret = PrintLib.RegistOverlay(OvlFlag);
            // The status is polled every 250 ms until the status call itself returns non-zero or
            // the status is 0 or 3. Status 0 saves the library's error code. Printing continues
            // after this wait whatever the overlay result, and the page loop's polling later
            // overwrites PRLibStatus.
            if (ret == 0) {
                do {
                    Thread.Sleep(250);
                    ret = PrintLib.GetPRLibStatus(ref PRLibStatus, ref PRLibStatus2, ref PRLibStatus3);
                    if (PRLibStatus == 0) {
                        errInfo = PrintLib.GetErrInfo();
                        break;
                    }
                } while (!(ret != 0 | PRLibStatus == 0 | PRLibStatus == 3));
            }
            //印刷
            MakePrnData(cid);
            // next_flag is 1 for pages 1 and 2 and 0 for page 3. For example, i=3 equals n, so the
            // last PrintSP call passes 0.
            n = 3;
            for (i = 1; i <= n; i++) {
                //ページ印刷処理 Start
                switch (i) {
                    case 1:
                        EditPage01();
                        break;
                    case 2:
                        EditPage02();
                        break;
                    case 3:
                        EditPage03();
                        break;
                }
                if (i != n) {
                    next_flag = 1;
                } else {
                    next_flag = 0;
                }
                // A non-zero return closes the port and leaves the method. The accumulated log is
                // not shown.
                ret = PrintLib.PrintSP(next_flag);
                log += string.Format("[{0}]=PrintSP({1})\n", ret, next_flag);
                if (ret != 0) {
                    log += string.Format("Error:{0}\n", PrintLib.GetErrInfo());
                    ret = PrintLib.CloseCom();
                    return;
                }
                //印刷ステータスの確認
                do {
                    Thread.Sleep(250);
                    ret = PrintLib.GetPRLibStatus(ref PRLibStatus, ref PRLibStatus2, ref PRLibStatus3);
                } while (!(ret != 0 | PRLibStatus == 0 | PRLibStatus == 3));
                //ページ印刷処理 End
                if (PRLibStatus == 0) {
                    errInfo = PrintLib.GetErrInfo();
                    break;
                }
            }
            //通信ポートのCLOSE
            ret = PrintLib.CloseCom();
            log += string.Format("[{0}]=CloseCom()\n", ret);
            // The outcome depends on the status from the last poll. A status of 3, or a status
            // call that returned non-zero, reports success.
            if (PRLibStatus == 0) {
                ShowErrorMessage(errInfo);
            } else {
                MessageBox.Show("正常終了", "PrintLib", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }//printSP650V

        /// <summary>
        /// Maps known PrintLib error codes to Japanese warning dialogs. The three eye-mark codes
        /// share one message. Any other code is shown as its number.
        /// </summary>
        private static void ShowErrorMessage(int iErrInfo) {
            switch (iErrInfo) {
                case PrintLib.ERR_SP_PAPER:
                    MessageBox.Show("ロール紙を入れてください。", "用紙無し", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case PrintLib.ERR_COMM_TIMEOUT:
                    MessageBox.Show("通信がタイムアウトしました。", "通信タイムアウト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case PrintLib.ERR_SP_IM:
                case PrintLib.ERR_SP_IM2:
                case PrintLib.ERR_CC_IM:
                    MessageBox.Show("再度印刷を行ってください。", "アイマークエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case PrintLib.ERR_SP_LOWPOWER:
                    MessageBox.Show("バッテリを交換してください。", "バッテリ残量警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case PrintLib.ERR_SP_FONT_AREA:
                    MessageBox.Show("プリンタを交換してください。", "ハードウェア故障", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case PrintLib.ERR_PR_FC00010:
                    MessageBox.Show("オーバーレイを再登録してください。", "フォーマット破損", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                default:
                    MessageBox.Show("ErrorCD : " + iErrInfo.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

    }//class SP650V
}//namespace
