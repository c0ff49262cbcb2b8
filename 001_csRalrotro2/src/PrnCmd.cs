/*
 * Holds the printer command byte sequences for one printer profile at a time, and prints a
 * three-page inspection result form through a Packet. A set method picks the profile: it first
 * calls setNon to clear every sequence field, then assigns the arrays that profile uses, so any
 * field it does not assign stays null. The two print methods read the business-name row from the
 * database and begin with syokika110. For each of three pages they then send a page-select
 * sequence, the page-mode and template sequences, setTmpltData calls that fill numbered fields,
 * and a form feed. One of the set methods must run before printing, because syokika110 is null
 * until one does.
 */
using System;
using System.Windows.Forms;

namespace csRalrotro
{
	/// <summary>
	/// All members are static, so the profile chosen by the last set method is shared by every
	/// caller in the process until another set method replaces it.
	/// </summary>
	public class PrnCmd
	{
		/// <summary>
		/// Profile with the widest set of sequences, including the space-width, margin and
		/// x1bg/x1bm fields. It assigns line_inch0 twice, and the two-byte array assigned last is
		/// the value that stays.
		/// </summary>
		public static void setPD110()
		{
			PrnCmd.setNon();
			PrnCmd.fontM = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.fontL = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.bold = new byte[]
			{
				27,
				69
			};
			PrnCmd.bolde = new byte[]
			{
				27,
				70
			};
			PrnCmd.by4 = new byte[]
			{
				28,
				33,
				12
			};
			PrnCmd.by4e = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.center = new byte[]
			{
				27,
				97,
				1
			};
			PrnCmd.han_spc = new byte[]
			{
				28,
				84,
				0,
				1
			};
			PrnCmd.left = new byte[]
			{
				27,
				97,
				0
			};
			PrnCmd.line_inch_ksyukei = new byte[]
			{
				27,
				51,
				19
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				51,
				24
			};
			PrnCmd.line_inch1 = new byte[]
			{
				27,
				51,
				28
			};
			PrnCmd.line_inch2 = new byte[]
			{
				27,
				51,
				30
			};
			PrnCmd.line_inch22 = new byte[]
			{
				27,
				51,
				33
			};
			PrnCmd.ank2by = new byte[]
			{
				27,
				119,
				1
			};
			PrnCmd.ank2bye = new byte[]
			{
				27,
				119,
				0
			};
			PrnCmd.name2by = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.name2bye = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.right = new byte[]
			{
				27,
				97,
				2
			};
			PrnCmd.right_margin = new byte[]
			{
				27,
				81,
				45
			};
			PrnCmd.sje = new byte[]
			{
				28,
				46
			};
			PrnCmd.sjs = new byte[]
			{
				28,
				42
			};
			PrnCmd.syokika = new byte[]
			{
				27,
				64
			};
			PrnCmd.syokika110 = new byte[]
			{
				27,
				64
			};
			PrnCmd.x1bg = new byte[]
			{
				27,
				103
			};
			PrnCmd.x1bj = new byte[]
			{
				27,
				74,
				8
			};
			PrnCmd.x1bm = new byte[]
			{
				27,
				77
			};
			PrnCmd.zen_spc = new byte[]
			{
				28,
				83,
				0,
				0
			};
			PrnCmd.zen_spc_3 = new byte[]
			{
				28,
				83,
				3,
				3
			};
			// This later assignment replaces the three-byte line_inch0 set above, so callers of
			// this profile get the two-byte form.
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				50
			};
		}

		/// <summary>
		/// Same sequences as setPD110 except the right_margin byte and a two-byte fontL. It is the
		/// only profile that assigns left_margin and left_margin_bill. As in setPD110, line_inch0
		/// is assigned a second time at the end, and that last value wins.
		/// </summary>
		public static void setPD80()
		{
			PrnCmd.setNon();
			PrnCmd.fontM = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.fontL = new byte[]
			{
				28,
				33
			};
			PrnCmd.bold = new byte[]
			{
				27,
				69
			};
			PrnCmd.bolde = new byte[]
			{
				27,
				70
			};
			PrnCmd.by4 = new byte[]
			{
				28,
				33,
				12
			};
			PrnCmd.by4e = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.center = new byte[]
			{
				27,
				97,
				1
			};
			PrnCmd.han_spc = new byte[]
			{
				28,
				84,
				0,
				1
			};
			PrnCmd.left = new byte[]
			{
				27,
				97,
				0
			};
			PrnCmd.left_margin = new byte[]
			{
				27,
				108,
				9
			};
			PrnCmd.left_margin_bill = new byte[]
			{
				27,
				108,
				10
			};
			PrnCmd.line_inch_ksyukei = new byte[]
			{
				27,
				51,
				19
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				51,
				24
			};
			PrnCmd.line_inch1 = new byte[]
			{
				27,
				51,
				28
			};
			PrnCmd.line_inch2 = new byte[]
			{
				27,
				51,
				30
			};
			PrnCmd.line_inch22 = new byte[]
			{
				27,
				51,
				33
			};
			PrnCmd.ank2by = new byte[]
			{
				27,
				119,
				1
			};
			PrnCmd.ank2bye = new byte[]
			{
				27,
				119,
				0
			};
			PrnCmd.name2by = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.name2bye = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.right = new byte[]
			{
				27,
				97,
				2
			};
			PrnCmd.right_margin = new byte[]
			{
				27,
				81,
				9
			};
			PrnCmd.sje = new byte[]
			{
				28,
				46
			};
			PrnCmd.sjs = new byte[]
			{
				28,
				42
			};
			PrnCmd.syokika = new byte[]
			{
				27,
				64
			};
			PrnCmd.syokika110 = new byte[]
			{
				27,
				64
			};
			PrnCmd.x1bg = new byte[]
			{
				27,
				103
			};
			PrnCmd.x1bj = new byte[]
			{
				27,
				74,
				8
			};
			PrnCmd.x1bm = new byte[]
			{
				27,
				77
			};
			PrnCmd.zen_spc = new byte[]
			{
				28,
				83,
				0,
				0
			};
			PrnCmd.zen_spc_3 = new byte[]
			{
				28,
				83,
				3,
				3
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				50
			};
		}

		/// <summary>
		/// Uses three-byte sjs/sje forms that end in 1 and 0, and a different bold/bolde pair from
		/// the PD profiles. It sets no space-width, margin, x1bg or x1bm fields, so those stay null
		/// after setNon.
		/// </summary>
		public static void setBLM80()
		{
			PrnCmd.setNon();
            PrnCmd.fontM = new byte[] { 0x1C, 0x21, 0 };
            PrnCmd.fontL = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.bold = new byte[]
			{
				27,
				71
			};
			PrnCmd.bolde = new byte[]
			{
				27,
				69
			};
            PrnCmd.by4 = new byte[]
			{
				28,
				87,
				1
			};
			PrnCmd.by4e = new byte[]
			{
				28,
				87,
				0
			};
			PrnCmd.center = new byte[]
			{
				27,
				97,
				1
			};
			// c4blm is assigned only by this profile and carries the same bytes as center, so code
			// that writes c4blm under another profile sends null.
			PrnCmd.c4blm = new byte[]
			{
				27,
				97,
				1
			};
			PrnCmd.left = new byte[]
			{
				27,
				97,
				0
			};
			PrnCmd.line_inch_ksyukei = new byte[]
			{
				27,
				51,
				19
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				51,
				24
			};
			PrnCmd.line_inch1 = new byte[]
			{
				27,
				50
			};
			PrnCmd.line_inch2 = new byte[]
			{
				27,
				51,
				27
			};
			PrnCmd.line_inch22 = new byte[]
			{
				27,
				51,
				63
			};
			PrnCmd.ank2by = new byte[]
			{
				27,
				33,
				16
			};
			PrnCmd.ank2bye = new byte[]
			{
				27,
				33,
				0
			};
			PrnCmd.name2by = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.name2bye = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.right = new byte[]
			{
				27,
				97,
				2
			};
			PrnCmd.sje = new byte[]
			{
				28,
				67,
				0
			};
			PrnCmd.sjs = new byte[]
			{
				28,
				67,
				1
			};
			PrnCmd.syokika = new byte[]
			{
				27,
				64
			};
			PrnCmd.syokika110 = new byte[]
			{
				27,
				64
			};
			PrnCmd.x1bj = new byte[]
			{
				27,
				74,
				11
			};
			// Overrides the earlier line_inch0, so the two-byte sequence is the one kept.
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				50
			};
		}

		/// <summary>
		/// The only profile that assigns fontS and fontSby4. Its line spacing values in the 27,51
		/// sequences are larger than those of the PD and BLM profiles.
		/// </summary>
		public static void setMPU465()
		{
			PrnCmd.setNon();
			PrnCmd.fontSby4 = new byte[]
			{
				28,
				33,
				13
			};
			PrnCmd.fontS = new byte[]
			{
				28,
				33,
				1
			};
			PrnCmd.fontM = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.fontL = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.bold = new byte[]
			{
				27,
				71
			};
			PrnCmd.bolde = new byte[]
			{
				27,
				69
			};
			PrnCmd.by4 = new byte[]
			{
				28,
				87,
				1
			};
			PrnCmd.by4e = new byte[]
			{
				28,
				87,
				0
			};
			PrnCmd.center = new byte[]
			{
				27,
				97,
				1
			};
			PrnCmd.left = new byte[]
			{
				27,
				97,
				0
			};
			PrnCmd.line_inch_ksyukei = new byte[]
			{
				27,
				51,
				19
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				51,
				38
			};
			PrnCmd.line_inch1 = new byte[]
			{
				27,
				51,
				43
			};
			PrnCmd.line_inch2 = new byte[]
			{
				27,
				51,
				48
			};
			PrnCmd.line_inch22 = new byte[]
			{
				27,
				51,
				88
			};
			PrnCmd.ank2by = new byte[]
			{
				27,
				33,
				16
			};
			PrnCmd.ank2bye = new byte[]
			{
				27,
				33,
				0
			};
			PrnCmd.name2by = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.name2bye = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.right = new byte[]
			{
				27,
				97,
				2
			};
			PrnCmd.sje = new byte[]
			{
				28,
				67,
				0
			};
			PrnCmd.sjs = new byte[]
			{
				28,
				67,
				1
			};
			// Unlike the other profiles, syokika and syokika110 here are six bytes and differ only
			// in their last two bytes. The print methods in this class send syokika110.
			PrnCmd.syokika = new byte[]
			{
				27,
				64,
				18,
				75,
				108,
				3
			};
			PrnCmd.syokika110 = new byte[]
			{
				27,
				64,
				18,
				75,
				0,
				5
			};
			PrnCmd.x1bj = new byte[]
			{
				27,
				74,
				11
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				50
			};
		}

		/// <summary>
		/// Sets no fontS/fontM/fontL and no x1bj, so those remain null. Alignment, bold, size and
		/// line sequences are assigned as in the other profiles.
		/// </summary>
		public static void setCMP30()
		{
			PrnCmd.setNon();
			// cmp30 is set only here.
			PrnCmd.cmp30 = true;
			PrnCmd.bold = new byte[]
			{
				27,
				69,
				1
			};
			PrnCmd.bolde = new byte[]
			{
				27,
				69,
				0
			};
			PrnCmd.by4 = new byte[]
			{
				29,
				33,
				17
			};
			PrnCmd.by4e = new byte[]
			{
				29,
				33,
				0
			};
			PrnCmd.center = new byte[]
			{
				27,
				97,
				1
			};
			PrnCmd.left = new byte[]
			{
				27,
				97,
				0
			};
			PrnCmd.line_inch_ksyukei = new byte[]
			{
				27,
				51,
				19
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				51,
				50
			};
			PrnCmd.line_inch1 = new byte[]
			{
				27,
				51,
				60
			};
			PrnCmd.line_inch2 = new byte[]
			{
				27,
				51,
				65
			};
			PrnCmd.line_inch22 = new byte[]
			{
				27,
				51,
				110
			};
			PrnCmd.ank2by = new byte[]
			{
				27,
				33,
				16
			};
			PrnCmd.ank2bye = new byte[]
            {
                27,
                33,
                0
            };
			PrnCmd.name2by = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.name2bye = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.right = new byte[]
			{
				27,
				97,
				2
			};
			PrnCmd.sje = new byte[]
			{
				28,
				67,
				0
			};
			PrnCmd.sjs = new byte[]
			{
				28,
				67,
				1
			};
			PrnCmd.syokika = new byte[]
			{
				27,
				64
			};
			PrnCmd.syokika110 = new byte[]
			{
				27,
				64
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				50
			};
		}

		/// <summary>
		/// by4/by4e and name2by/name2bye both use the 27,33 form here, rather than 28,33 or 28,87.
		/// </summary>
		public static void setSMT300()
		{
			PrnCmd.setNon();
			PrnCmd.fontM = new byte[]
			{
				28,
				33,
				0
			};
			PrnCmd.fontL = new byte[]
			{
				28,
				33,
				8
			};
			PrnCmd.bold = new byte[]
			{
				27,
				71
			};
			PrnCmd.bolde = new byte[]
			{
				27,
				69
			};
			PrnCmd.by4 = new byte[]
			{
				27,
				33,
				48
			};
			PrnCmd.by4e = new byte[]
			{
				27,
				33,
				0
			};
			PrnCmd.center = new byte[]
			{
				27,
				97,
				1
			};
			PrnCmd.left = new byte[]
			{
				27,
				97,
				0
			};
			PrnCmd.line_inch_ksyukei = new byte[]
			{
				27,
				51,
				19
			};
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				51,
				25
			};
			PrnCmd.line_inch1 = new byte[]
			{
				27,
				51,
				32
			};
			PrnCmd.line_inch2 = new byte[]
			{
				27,
				51,
				27
			};
			PrnCmd.line_inch22 = new byte[]
			{
				27,
				51,
				35
			};
			PrnCmd.name2by = new byte[]
			{
				27,
				33,
				16
			};
			PrnCmd.name2bye = new byte[]
			{
				27,
				33,
				0
			};
			PrnCmd.right = new byte[]
			{
				27,
				97,
				2
			};
			PrnCmd.sje = new byte[]
			{
				28,
				67,
				0
			};
			PrnCmd.sjs = new byte[]
			{
				28,
				67,
				1
			};
			PrnCmd.syokika = new byte[]
			{
				27,
				64
			};
			PrnCmd.syokika110 = new byte[]
			{
				27,
				64
			};
			PrnCmd.x1bj = new byte[]
			{
				27,
				74,
				11
			};
			// The final line_inch0 ends up with the same bytes as line_inch1, replacing the 25
			// value assigned above.
			PrnCmd.line_inch0 = new byte[]
			{
				27,
				51,
				32
			};
		}

		/// <summary>
		/// Resets every byte-sequence field to null so that a profile switch leaves no sequence
		/// from the previous profile behind. cmp30 is not touched here.
		/// </summary>
		public static void setNon()
		{
			PrnCmd.syokika = null;
			PrnCmd.syokika110 = null;
			PrnCmd.sjs = null;
			PrnCmd.sje = null;
			PrnCmd.left = null;
			PrnCmd.center = null;
			PrnCmd.c4blm = null;
			PrnCmd.right = null;
			PrnCmd.line_inch0 = null;
			PrnCmd.line_inch1 = null;
			PrnCmd.line_inch2 = null;
			PrnCmd.line_inch22 = null;
			PrnCmd.line_inch_ksyukei = null;
			PrnCmd.x1bj = null;
			PrnCmd.x1bg = null;
			PrnCmd.x1bm = null;
			PrnCmd.bold = null;
			PrnCmd.bolde = null;
			PrnCmd.by4 = null;
			PrnCmd.by4e = null;
			PrnCmd.left_margin = null;
			PrnCmd.left_margin_bill = null;
			PrnCmd.right_margin = null;
			PrnCmd.zen_spc = null;
			PrnCmd.zen_spc_3 = null;
			PrnCmd.han_spc = null;
			PrnCmd.ank2by = null;
			PrnCmd.ank2bye = null;
			PrnCmd.name2by = null;
			PrnCmd.name2bye = null;
			PrnCmd.fontS = null;
			PrnCmd.fontSby4 = null;
			PrnCmd.fontM = null;
			PrnCmd.fontL = null;
		}

		/// <summary>
		/// Prints the form with labels, the business name lines and unit placeholders, but no
		/// customer data. Pages two and three are sent with no fields set, and the method always
		/// returns true.
		/// </summary>
		public static bool printResultTemplateWhiteRoll(Packet mpkt)
		{
			// Only indexes 2, 4 and 5 are filled, matching the yago2/yago4/yago5 columns, so the
			// array positions line up with the column names.
			string[] yago = new string[6];
			DbFunc.cmd.CommandText = "select id, yago2,yago4,yago5 from Myago where id=0";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			// Needs the Myago row with id 0 to exist, because the three columns are read right
			// after this call.
			DbFunc.reader.Read();
			yago[2] = DbFunc.reader["yago2"].ToString();
			yago[4] = DbFunc.reader["yago4"].ToString();
			yago[5] = DbFunc.reader["yago5"].ToString();
			// The reader is a shared static on DbFunc, so it is closed before anything else uses
			// that command.
			DbFunc.reader.Close();
			// The three page selectors differ only in their last byte (1, 2, 3), and each page of
			// the form is addressed by one of them.
			byte[] selPage1 = new byte[]
			{
				18,
				45,
				4,
				1
			};
			byte[] selPage2 = new byte[]
			{
				18,
				45,
				4,
				2
			};
			byte[] selPage3 = new byte[]
			{
				18,
				45,
				4,
				3
			};
			byte[] pageMode = new byte[]
			{
				27,
				76
			};
			byte[] tmpltCmd = new byte[]
			{
				18,
				41,
				49
			};
			byte[] formFeed = new byte[]
			{
				12
			};
			// Required order per page: initialisation (first page only), page select, page mode,
			// template command, field data, then form feed.
			mpkt.mywrite(PrnCmd.syokika110);
			mpkt.mywrite(selPage1);
			mpkt.mywrite(pageMode);
			mpkt.mywrite(tmpltCmd);
			// Template fields 1 to 12 take ConfOpt.mLabel[1] to [12]; index 0 of mLabel is not
			// used.
			for (int i = 1; i <= 12; i++)
			{
				mpkt.setTmpltData(ConfOpt.mLabel[i], i);
			}
			// The blank form prints fixed unit text in the same field numbers that
			// printResultTemplate fills with values, such as 20, 21, 34 to 36, 50, 51 and 54 to
			// 56.
			mpkt.setTmpltData("No.          ", 15);
			mpkt.setTmpltData("年　　月　　日", 16);
			mpkt.setTmpltData("    km", 20);
			mpkt.setTmpltData("    分", 21);
			mpkt.setTmpltData("   年に１回以上", 34);
			mpkt.setTmpltData("   年に１回以上", 35);
			mpkt.setTmpltData("容器：     kg   本     kg   本 合計      kg", 36);
			mpkt.setTmpltData("    A     m", 50);
			mpkt.setTmpltData("    A     m", 51);
			mpkt.setTmpltData("     kPa", 54);
			mpkt.setTmpltData("     分", 14);
			mpkt.setTmpltData("     kPa", 55);
			mpkt.setTmpltData("     kPa", 56);
			mpkt.setTmpltData(yago[2], 101);
			mpkt.setTmpltData(yago[4], 102);
			mpkt.setTmpltData(yago[5], 103);
			mpkt.setTmpltData("保安点検調査員", 105);
			// When the license check has not passed, field 200 on page one gets an extra marking
			// text.
			if (!LicenseCheck.ok)
			{
				mpkt.setTmpltData("体験版", 200);
			}
			// Each page is closed by a form feed plus a newline before the next page selector is
			// sent.
			mpkt.mywrite(formFeed);
			mpkt.mywriteSJIS("\n");
			mpkt.mywrite(selPage2);
			mpkt.mywrite(pageMode);
			mpkt.mywrite(tmpltCmd);
			mpkt.mywrite(formFeed);
			mpkt.mywriteSJIS("\n");
			mpkt.mywrite(selPage3);
			mpkt.mywrite(pageMode);
			mpkt.mywrite(tmpltCmd);
			mpkt.mywrite(formFeed);
			// Five trailing newlines follow the last page, as in printResultTemplate.
			mpkt.mywriteSJIS("\n\n\n\n\n");
			return true;
		}

		/// <summary>
		/// Fills the same three-page template with one customer's data, where cstmid is the key
		/// passed to every sel call. kihon, kihon3, koji and sogoHantei must each return at least
		/// one row, with enough columns for the highest index read (19, 23, 18 and 5), or an
		/// IndexOutOfRangeException is thrown. The other row sets may be empty.
		/// </summary>
		public static bool printResultTemplate(Packet mpkt, string cstmid)
		{
			// The fixed kind value 4 is passed to selKoji to choose which rows it returns.
			int kojiKind = 4;
			string[] yago = new string[6];
			DbFunc.cmd.CommandText = "select id, yago2,yago4,yago5 from Myago where id=0";
			DbFunc.reader = DbFunc.cmd.ExecuteReader();
			DbFunc.reader.Read();
			yago[2] = DbFunc.reader["yago2"].ToString();
			yago[4] = DbFunc.reader["yago4"].ToString();
			yago[5] = DbFunc.reader["yago5"].ToString();
			DbFunc.reader.Close();
			string[][] alarms = MyAlarm.selAlarm(cstmid);
			MyItaku.selItaku(cstmid);
			string[][] kigu = MyKigu.selKigu(cstmid);
			string[][] kigu2 = MyKigu2.selKigu2(cstmid);
			string[][] kihon = MyKihon.selKihon(cstmid);
			string[][] kihon3 = MyKihon3.selKihon3(cstmid);
			string[][] meters = MyMeter.selMeter(cstmid);
			string[][] regs = MyReg.selReg(cstmid);
			string[][] safes = MySafe.selSafe(cstmid);
			string[][] sens = MySen.selSen(cstmid);
			string[][] stzk = MyStzk.selStzk(cstmid);
			string[][] koji = MyKoji.selKoji(cstmid, kojiKind);
			string[][] gaikan = MyGaikan.selGaikan(cstmid);
			string[][] maisetu2 = MyMaisetu2.selMaisetu2(cstmid);
			string[][] sogoHantei = MySogoHantei.selSogoHantei(cstmid);
			// This first assignment is replaced before row is read again, since kihonRow is used
			// for the kihon fields.
			string[] row = kihon[0];
			int totalKg = 0;
			int kg1 = 0;
			int count1 = 0;
			int kg2 = 0;
			int count2 = 0;
			byte[] selPage1 = new byte[]
			{
				18,
				45,
				4,
				1
			};
			byte[] selPage2 = new byte[]
			{
				18,
				45,
				4,
				2
			};
			byte[] selPage3 = new byte[]
			{
				18,
				45,
				4,
				3
			};
			byte[] pageMode = new byte[]
			{
				27,
				76
			};
			byte[] tmpltCmd = new byte[]
			{
				18,
				41,
				49
			};
			byte[] formFeed = new byte[]
			{
				12
			};
			mpkt.mywrite(PrnCmd.syokika110);
			mpkt.mywrite(selPage1);
			mpkt.mywrite(pageMode);
			mpkt.mywrite(tmpltCmd);
			for (int i = 1; i <= 12; i++)
			{
				mpkt.setTmpltData(ConfOpt.mLabel[i], i);
			}
			mpkt.setTmpltData(cstmid, 15);
			// Uses the current culture's short date format, so the printed date layout depends on
			// the machine settings.
			string dateTime = DateTime.Now.ToShortDateString();
			mpkt.setTmpltData(dateTime, 16);
			string[] kihonRow = kihon[0];
			mpkt.setTmpltData(kihonRow[3], 17);
			mpkt.setTmpltData(kihonRow[5], 18);
			// Field 19 joins column 6, a space, then columns 7 to 9 with no separators between
			// them.
			mpkt.setTmpltData(kihonRow[6] + " " + kihonRow[7] + kihonRow[8] + kihonRow[9], 19);
			mpkt.setTmpltData(kihonRow[10] + " km", 20);
			mpkt.setTmpltData(kihonRow[11] + " 分", 21);
			mpkt.setTmpltData(kihonRow[1], 22);
			mpkt.setTmpltData(kihonRow[13], 23);
			mpkt.setTmpltData(kihonRow[2], 24);
			mpkt.setTmpltData(kihonRow[12], 25);
			mpkt.setTmpltData(kihonRow[15], 26);
			mpkt.setTmpltData(kihonRow[16] + " " + kihonRow[17], 27);
			mpkt.setTmpltData(kihonRow[18], 28);
			mpkt.setTmpltData(kihonRow[19], 29);
			row = kihon3[0];
			// A column that does not parse leaves its value at 0, so it adds nothing to the total
			// and the line still prints.
			int.TryParse(row[1], out kg1);
			int.TryParse(row[2], out count1);
			int.TryParse(row[3], out kg2);
			int.TryParse(row[4], out count2);
			// Example: 50 kg × 2 plus 20 kg × 1 gives totalKg 120, which is printed at the end of
			// field 36.
			totalKg = kg1 * count1 + kg2 * count2;
			mpkt.setTmpltData(row[5], 30);
			mpkt.setTmpltData(row[6], 31);
			mpkt.setTmpltData(row[7], 32);
			mpkt.setTmpltData(row[10], 33);
			mpkt.setTmpltData(row[8] + " 年に１回以上", 34);
			mpkt.setTmpltData(row[9] + " 年に１回以上", 35);
			mpkt.setTmpltData(string.Concat(new string[]
			{
				"容器：",
				row[1],
				" kg ",
				row[2],
				" 本 ",
				row[3],
				" kg ",
				row[4],
				" 本 合計 ",
				totalKg.ToString(),
				" kg"
			}), 36);
			// Columns 11 to 23 of kihon3 go to fields 37 to 49, filling the gap between field 36
			// and the koji fields that start at 50.
			for (int j = 11; j < 24; j++)
			{
				mpkt.setTmpltData(row[j], j + 26);
			}
			row = koji[0];
			// Removes the space before "A" and turns " ｍ" (full-width m) into "m", so a value like
			// "30 A 5 ｍ" prints as "30A 5m".
			mpkt.setTmpltData(row[4].Replace(" A", "A").Replace(" ｍ", "m"), 50);
			mpkt.setTmpltData(row[5].Replace(" A", "A").Replace(" ｍ", "m"), 51);
			mpkt.setTmpltData(row[6], 52);
			mpkt.setTmpltData(row[7], 53);
			mpkt.setTmpltData(row[8].Replace(" ", ""), 54);
			mpkt.setTmpltData(row[9], 14);
			mpkt.setTmpltData(row[10], 57);
			mpkt.setTmpltData(row[11], 58);
			mpkt.setTmpltData(row[17].Replace(" ", ""), 55);
			mpkt.setTmpltData(row[18].Replace(" ", ""), 56);
			// Column 0 picks the block: "0" sends columns 1 to 7 to fields 59 to 65; "1" sends
			// column 8 to 66 and columns 1 to 7 to 67 to 73; "2" sends column 8 to 74 and columns
			// 1 to 7 to 75 to 81. Any other value is skipped, and a repeated value writes the same
			// fields again.
			for (int k = 0; k < gaikan.Length; k++)
			{
				row = gaikan[k];
				if (row[0] == "0")
				{
					for (int l = 1; l < 8; l++)
					{
						mpkt.setTmpltData(row[l], 58 + l);
					}
				}
				else if (row[0] == "1")
				{
					mpkt.setTmpltData(row[8], 66);
					for (int m = 1; m < 8; m++)
					{
						mpkt.setTmpltData(row[m], 66 + m);
					}
				}
				else if (row[0] == "2")
				{
					mpkt.setTmpltData(row[8], 74);
					for (int n = 1; n < 8; n++)
					{
						mpkt.setTmpltData(row[n], 74 + n);
					}
				}
			}
			// Block "1" uses fields 82, 83 (column 9) and 84 to 90. Block "2" uses 91, 92 (column
			// 9) and 93 to 99. Rows with other keys are ignored.
			for (int r = 0; r < maisetu2.Length; r++)
			{
				row = maisetu2[r];
				if (row[0] == "1")
				{
					mpkt.setTmpltData(row[1], 82);
					mpkt.setTmpltData(row[9], 83);
					for (int c = 2; c < 9; c++)
					{
						mpkt.setTmpltData(row[c], 82 + c);
					}
				}
				else if (row[0] == "2")
				{
					mpkt.setTmpltData(row[1], 91);
					mpkt.setTmpltData(row[9], 92);
					for (int c = 2; c < 9; c++)
					{
						mpkt.setTmpltData(row[c], 91 + c);
					}
				}
			}
			// Column 1 of the overall result goes to field 106 on page one. Columns 2 to 5 are
			// used on page three.
			row = sogoHantei[0];
			mpkt.setTmpltData(yago[2], 101);
			mpkt.setTmpltData(yago[4], 102);
			mpkt.setTmpltData(yago[5], 103);
			mpkt.setTmpltData("保安点検調査員", 105);
			mpkt.setTmpltData(row[1], 106);
			if (!LicenseCheck.ok)
			{
				mpkt.setTmpltData("体験版", 200);
			}
			mpkt.mywrite(formFeed);
			mpkt.mywriteSJIS("\n");
			mpkt.mywrite(selPage2);
			mpkt.mywrite(pageMode);
			mpkt.mywrite(tmpltCmd);
			// At most two rows. Row 0 fills fields 2 to 15 from columns 1 to 14 and field 16 from
			// column 16. Row 1 fills 17 to 30 and 31. Column 15 is never printed.
			for (int r = 0; r < regs.Length; r++)
			{
				if (r > 1)
				{
					break;
				}
				row = regs[r];
				int offset = 0;
				if (r == 0)
				{
					offset = 1;
				}
				if (r == 1)
				{
					offset = 16;
				}
				for (int c = 1; c < 15; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
				mpkt.setTmpltData(row[16], offset + 15);
			}
			// Up to four rows of ten columns each, at offsets 31 to 61. Row 0 covers fields 32 to
			// 41 and row 3 covers 62 to 71.
			for (int r = 0; r < stzk.Length; r++)
			{
				if (r > 3)
				{
					break;
				}
				row = stzk[r];
				int offset = 0;
				if (r == 0)
				{
					offset = 31;
				}
				if (r == 1)
				{
					offset = 41;
				}
				if (r == 2)
				{
					offset = 51;
				}
				if (r == 3)
				{
					offset = 61;
				}
				for (int c = 1; c < 11; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
			}
			// Up to three rows of nine columns. The offsets 71, 81 and 91 give fields 72 to 80, 82
			// to 90 and 92 to 100.
			for (int r = 0; r < safes.Length; r++)
			{
				if (r > 2)
				{
					break;
				}
				row = safes[r];
				int offset = 0;
				if (r == 0)
				{
					offset = 71;
				}
				if (r == 1)
				{
					offset = 81;
				}
				if (r == 2)
				{
					offset = 91;
				}
				for (int c = 1; c < 10; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
			}
			// Up to two rows of thirteen columns, giving fields 101 to 113 and 114 to 126.
			for (int r = 0; r < meters.Length; r++)
			{
				if (r > 1)
				{
					break;
				}
				row = meters[r];
				int offset = 0;
				if (r == 0)
				{
					offset = 100;
				}
				if (r == 1)
				{
					offset = 113;
				}
				for (int c = 1; c < 14; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
			}
			// Up to three rows of thirteen columns at offsets 129, 149 and 169, giving fields 130
			// to 142, 150 to 162 and 170 to 182.
			for (int r = 0; r < alarms.Length; r++)
			{
				if (r > 2)
				{
					break;
				}
				row = alarms[r];
				int offset = 0;
				if (r == 0)
				{
					offset = 129;
				}
				if (r == 1)
				{
					offset = 149;
				}
				if (r == 2)
				{
					offset = 169;
				}
				for (int c = 1; c < 14; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
			}
			// Up to four rows of eleven columns. The offset r*11+189 gives fields 190 to 200 for
			// row 0 and 223 to 233 for row 3.
			for (int r = 0; r < sens.Length; r++)
			{
				if (r > 3)
				{
					break;
				}
				row = sens[r];
				int offset = r * 11 + 189;
				for (int c = 1; c < 12; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
			}
			mpkt.mywrite(formFeed);
			mpkt.mywriteSJIS("\n");
			mpkt.mywrite(selPage3);
			mpkt.mywrite(pageMode);
			mpkt.mywrite(tmpltCmd);
			// Up to ten rows with 16 fields each at offset 16r+1. Columns 8 and 13 are skipped,
			// and the -1 and -2 shifts close those gaps. Row 0 fills fields 2 to 17, and row 9
			// fills 146 to 161.
			for (int r = 0; r < kigu.Length; r++)
			{
				if (r > 9)
				{
					break;
				}
				row = kigu[r];
				int offset = 16 * r + 1;
				for (int c = 1; c < 8; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
				for (int c = 9; c < 13; c++)
				{
					mpkt.setTmpltData(row[c], c + offset - 1);
				}
				for (int c = 14; c < 19; c++)
				{
					mpkt.setTmpltData(row[c], c + offset - 2);
				}
			}
			// Up to four rows of eight columns at offsets 169 to 199, so row 0 fills fields 170 to
			// 177 and row 3 fills 200 to 207.
			for (int r = 0; r < kigu2.Length; r++)
			{
				if (r > 3)
				{
					break;
				}
				row = kigu2[r];
				int offset = 0;
				if (r == 0)
				{
					offset = 169;
				}
				if (r == 1)
				{
					offset = 179;
				}
				if (r == 2)
				{
					offset = 189;
				}
				if (r == 3)
				{
					offset = 199;
				}
				for (int c = 1; c < 9; c++)
				{
					mpkt.setTmpltData(row[c], c + offset);
				}
			}
			row = sogoHantei[0];
			mpkt.setTmpltData(row[2], 210);
			mpkt.setTmpltData(ConfOpt.mLabel[13], 250);
			mpkt.setTmpltData(row[3], 220);
			// Fields 221 and 222 are sent only when their column is non-empty. Empty columns leave
			// the template's own content in place.
			if (row[4] != "")
			{
				mpkt.setTmpltData(row[4], 221);
			}
			if (row[5] != "")
			{
				mpkt.setTmpltData(row[5], 222);
			}
			mpkt.mywrite(formFeed);
			mpkt.mywriteSJIS("\n\n\n\n\n");
			return true;
		}

		/// <summary>
		/// Pads to five characters using the two-argument overload.
		/// </summary>
		private static string addSpace(string s)
		{
			return PrnCmd.addSpace(s, 5);
		}

		/// <summary>
		/// Converts ASCII parentheses, digits and "kW" to full-width forms, then pads with
		/// ideographic spaces and cuts the result to n characters. A negative n makes Substring
		/// throw.
		/// </summary>
		private static string addSpace(string s, int n)
		{
			// The padding is twenty characters long, so n is capped at 20 to keep Substring within
			// range for a null or empty input.
			if (n > 20)
			{
				n = 20;
			}
			if (s != null)
			{
				s = s.Replace("(", "（");
				s = s.Replace(")", "）");
				s = s.Replace("0", "０");
				s = s.Replace("1", "１");
				s = s.Replace("2", "２");
				s = s.Replace("3", "３");
				s = s.Replace("4", "４");
				s = s.Replace("5", "５");
				s = s.Replace("6", "６");
				s = s.Replace("7", "７");
				s = s.Replace("8", "８");
				s = s.Replace("9", "９");
				s = s.Replace("kW", "ｋＷ");
				// Example: s "12", n 5 gives "１２" plus three ideographic spaces. A converted
				// string longer than n is cut to its first n characters.
				return (s + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000").Substring(0, n);
			}
			// A null input yields n ideographic spaces.
			return "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000".Substring(0, n);
		}

		/// <summary>
		/// Each sequence field below holds the bytes that the current profile assigned, or null
		/// when that profile leaves it unset.
		/// </summary>
		private static byte[] syokika;

		private static byte[] syokika110;

		private static byte[] sjs;

		private static byte[] sje;

		private static byte[] left;

		private static byte[] center;

		private static byte[] c4blm;

		private static byte[] right;

		private static byte[] line_inch0;

		private static byte[] line_inch1;

		private static byte[] line_inch2;

		private static byte[] line_inch22;

		private static byte[] line_inch_ksyukei;

		private static byte[] x1bj;

		private static byte[] x1bg;

		private static byte[] x1bm;

		private static byte[] bold;

		private static byte[] bolde;

		private static byte[] by4;

		private static byte[] by4e;

		private static byte[] left_margin;

		private static byte[] left_margin_bill;

		private static byte[] right_margin;

		private static byte[] zen_spc;

		private static byte[] zen_spc_3;

		private static byte[] han_spc;

		private static byte[] ank2by;

		private static byte[] ank2bye;

		private static byte[] name2by;

		private static byte[] name2bye;

		private static byte[] fontS;

		private static byte[] fontSby4;

		private static byte[] fontM;

		private static byte[] fontL;

		/// <summary>
		/// Public flag that becomes true when setCMP30 runs. Nothing in this class sets it back to
		/// false.
		/// </summary>
		public static bool cmp30;
	}
}
