/*
 * Converts Gregorian DateTime values through System.Globalization.PersianCalendar into numeric,
 * compact and spelled-out Persian dates, month boundaries and year-month codes, and spells numbers
 * as Persian words. For number spelling, SpellNumberGroups pads its input to fifteen digits and
 * passes each three-digit group to SpellUpToThreeDigits, which joins SpellHundredsDigit with
 * SpellUpToTwoDigits; FormatDateInWords and FormatMoneyAmount both build on that chain. Other
 * helpers swap ASCII digits with the 1776–1785 character range, parse and format times and dates,
 * and normalize two letters. Display choices read settings from ValdaLor.Code.Utils.DisplayData,
 * and many literal pieces come from StringLookup.vqFdrXFmhGU. All members are static and keep no
 * state, and each method that needs a calendar creates its own PersianCalendar.
 */
using System;
using Text;

namespace PersianDateUtilities
{
	/// <summary>
	/// Static helper class with no fields, so its calls can run in any order.
	/// </summary>
	class PersianDateHelper
	{
		public static string FormatPersianLongDate(DateTime miladiDate)
		{
            // The day and month are left unpadded, so the month string is "1" to "12", which
            // GetPersianMonthName accepts; the day shows without a leading zero.
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            string sYear = pc.GetYear(miladiDate).ToString();
            string sMonth = pc.GetMonth(miladiDate).ToString();
            string sDay = pc.GetDayOfMonth(miladiDate).ToString();
            return sDay + StringLookup.vqFdrXFmhGU(-1325430007 ^ 1150321737 ^ -194051418) + GetPersianMonthName(sMonth) + StringLookup.vqFdrXFmhGU(-828403423 ^ -828400441) + sYear;
		}
		
		/// <summary>
		/// For 1234 the quotient is 12 and the remainder 34. SpellTwoDigitNumber only matches 1 to
		/// 12, so "34" gives an empty word, and the result is the lookup suffix followed by "12". A
		/// negative price gives a remainder such as "-5", which also spells as empty.
		/// </summary>
		public static string ComposeHundredsWords(int price)
		{
			int millions = price / 100;
			string hezar = SpellTwoDigitNumber((price % 100).ToString()) + StringLookup.vqFdrXFmhGU(-1335488838 ^ -1335491748);
			return hezar + millions.ToString() ;
		}
		
		/// <summary>
		/// The units digit goes through SpellUnitDigit, which only knows "1" to "4", and then the
		/// tens digits are appended as plain numerals. For 23 the result is the word for "3", the
		/// lookup suffix, then "2".
		/// </summary>
		public static string ComposeTensWords(int digit)
		{
			int tens = digit / 10;
			string unit = SpellUnitDigit((digit % 10).ToString()) + StringLookup.vqFdrXFmhGU(-1638785124 ^ -1638788486);
			return unit + tens.ToString();
		}
		
		/// <summary>
		/// Same split as ComposeHundredsWords, but the remainder modulo 100 is looked up as a month
		/// number, so only remainders 1 to 12 produce a word.
		/// </summary>
		public static string  ComposeHundredsWithMonthNames(int price)
		{
			int millions = price / 100;
			string hezar = GetPersianMonthName((price % 100).ToString()) + StringLookup.vqFdrXFmhGU(1394031402 ^ 1394030284);
			return hezar + millions.ToString();
		}
		
		/// <summary>
		/// The units digit is mapped through SpellTensDigit, which only matches "1" to "4"; any
		/// other digit yields an empty word before the suffix and the tens numerals.
		/// </summary>
		public static string ComposeTensWithTensNames(int digit)
		{
			int tens = digit / 10;
			string unit = SpellTensDigit((digit % 10).ToString()) + StringLookup.vqFdrXFmhGU(-189904626 ^ -189905688);
			return unit + tens.ToString();
		}
		
		public static string FormatPersianDateNumeric(DateTime miladiDate)
		{
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            string sYear = pc.GetYear(miladiDate).ToString();
            // Month and day are zero-padded to two digits, but the year is not, giving year/MM/dd
            // with '/' as the separator. FormatDateForDisplay and FormatDateTimeForDisplay both
            // use this form.
            string sMonth = pc.GetMonth(miladiDate).ToString("00");
            string sDay = pc.GetDayOfMonth(miladiDate).ToString("00");
            return sYear  + '/'+ sMonth + '/' + sDay;
		}
		
		public static string SpellTwoDigitNumber(string str)
		{
			// Both the bare and the zero-padded forms of 1 to 9 are accepted, so callers can pass
			// either raw or "00"-formatted month numbers; anything else, including "0" and "13",
			// returns an empty string.
			switch (str)
			{
				case "1":
				case "01":  return (StringLookup.vqFdrXFmhGU(1722768149 ^ 1722597377));
				case "2":
				case "02":  return (StringLookup.vqFdrXFmhGU(unchecked(-(-1815703781)) ^ 1815800771));
				case "3":
				case "03":  return (StringLookup.vqFdrXFmhGU(unchecked(-(-1502632174)) ^ 1502856148));
				case "4":
				case "04":  return (StringLookup.vqFdrXFmhGU(~254451475 ^ -254346332));
				case "5":
				case "05":  return (StringLookup.vqFdrXFmhGU(-265918454 << 4 ^ 40180726));
				case "6":
				case "06":  return (StringLookup.vqFdrXFmhGU(1622349677 ^ 1622182925));
				case "7":
				case "07":  return (StringLookup.vqFdrXFmhGU(unchecked(-16984494 - 1261340383) ^ -1278356449));
				case "8":
				case "08":  return (StringLookup.vqFdrXFmhGU(1801713811 ^ 1801479147));
				case "9":
				case "09":  return (StringLookup.vqFdrXFmhGU(-1326710192 >> 3 ^ -165798974));
				case "10":  return (StringLookup.vqFdrXFmhGU(1750465440 >> 1 ^ 875128398));
				case "11":  return (StringLookup.vqFdrXFmhGU(429002322 ^ 428971490));
				case "12":  return (StringLookup.vqFdrXFmhGU(1531898702 ^ 1219418634 ^ 333687424));
				default:            return ("");
			}
		}
		
		public static string SpellUnitDigit(string str)
		{
			// Only "1" to "4" are recognised. Every other input, including "0", returns an empty
			// string.
			switch (str)
			{
				case "1":    return(StringLookup.vqFdrXFmhGU(1722768149 ^ 1722597581));
				case "2":   return (StringLookup.vqFdrXFmhGU(unchecked(-(-1670250742)) ^ 1670224662));
				case "3":   return (StringLookup.vqFdrXFmhGU(429002322 ^ 428971450));
				case "4":   return (StringLookup.vqFdrXFmhGU(unchecked(-190568579 - -1656167632) ^ 1465442237));
				default:            return ("");
			}
		}
		
		public static string SpellHundredsDigit(string str)
		{
			string hundred ="";
			
			// A value that is not a single digit "0" to "9" falls through the switch and leaves
			// the empty string. Only "1" comes from the lookup; "2" to "9" are literal words.
			switch (str)
			{
				case "0":    hundred = "";  break;
				case "1":    hundred = StringLookup.vqFdrXFmhGU(unchecked(-(-978731021)) ^ 978702507);  break;
				case "2":    hundred ="دویست";  break;
				case "3":    hundred ="سیصد";  break;
				case "4":    hundred ="چهارصد";  break;
				case "5":    hundred ="پانصد";  break;
				case "6":    hundred ="ششصد";  break;
				case "7":    hundred ="هفتصد";  break;
				case "8":    hundred ="هشتصد";  break;
				case "9":    hundred ="نهصد";  break;
			}
			
			return hundred;
		}
		
		public static string SpellTensDigit(string str)
		{
			// Only "1" to "4" produce a word; any other input returns an empty string.
			switch (str)
			{
				case"1":    return(StringLookup.vqFdrXFmhGU(-707932361 ^ -707898161));
				case"2":    return(StringLookup.vqFdrXFmhGU(-1327549744 ^ -1327714604));
				case"3":    return(StringLookup.vqFdrXFmhGU(1494599660 ^ 1494637562));
				case"4":   return (StringLookup.vqFdrXFmhGU(1017472506 ^ 1017575902));
				default:            return("");
			}
		}
		
		public static string SpellUpToTwoDigits(string str)
		{
			string temp = "";
			// An empty string gives an empty result, and a single digit is padded to two so that
			// "5" and "05" hit the same case.
			if (str.Length == 0)
			{
				return "";
			}
			else if (str.Length == 1)
			{
				str = "0" + str;
			}
			
			// Covers every two-digit string from "00" to "99". "00" spells as empty, and input
			// longer than two characters falls to the default and also gives an empty string.
			switch (str)
			{
				case "00": temp = "";break;
				case "01": temp = StringLookup.vqFdrXFmhGU(-512776921 ^ -513002439);break;
				case "02": temp = StringLookup.vqFdrXFmhGU(-1341781401 >> 1 ^ -671050731);break;
				case "03": temp = StringLookup.vqFdrXFmhGU(-1384585556 ^ -1384417406);break;
				case "04": temp = StringLookup.vqFdrXFmhGU(850469979 ^ 850572653);break;
				case "05": temp = StringLookup.vqFdrXFmhGU(-1327549744 ^ -1327717486);break;
				case "06": temp = StringLookup.vqFdrXFmhGU(1470878370 ^ 1470645230);break;
				case "07": temp = StringLookup.vqFdrXFmhGU(1696946486 ^ 1697040482);break;
				case "08": temp = StringLookup.vqFdrXFmhGU(-1355232062 ^ -1355063908);break;
				case "09": temp = StringLookup.vqFdrXFmhGU(unchecked(1841772997 - 749196080) ^ 1092417533);break;
				case "10": temp = StringLookup.vqFdrXFmhGU(507757513 ^ 507531961);break;
				case "11": temp = StringLookup.vqFdrXFmhGU(507757513 ^ 507531953);break;
				case "12": temp = StringLookup.vqFdrXFmhGU(-1332250725 ^ -1332419043);break;
				case "13": temp = StringLookup.vqFdrXFmhGU(~254451475 ^ -254348934);break;
				case "14": temp = StringLookup.vqFdrXFmhGU(unchecked(606583132 + 547333229) ^ 1153748077);break;
				case "15": temp = StringLookup.vqFdrXFmhGU(-1243482170 ^ -1243453838);break;
				case "16": temp = StringLookup.vqFdrXFmhGU(-2036450802 ^ -2036487222);break;
				case "17": temp = StringLookup.vqFdrXFmhGU(327039515 ^ 383014813 ^ 95026258);break;
				case "18": temp = StringLookup.vqFdrXFmhGU(unchecked(-1432489595 - -473477049) ^ -959106850);break;
				case "19": temp = StringLookup.vqFdrXFmhGU(1531898702 ^ 1219418634 ^ 333684904);break;
				case "20": temp = StringLookup.vqFdrXFmhGU(~2114867159 ^ -2114838062);break;
				case "21": temp = StringLookup.vqFdrXFmhGU(-1325430007 ^ 1150321737 ^ -194208442);break;
				case "22": temp = StringLookup.vqFdrXFmhGU(-1335488838 ^ -1335518042);break;
				case "23": temp = StringLookup.vqFdrXFmhGU(unchecked(-797743947 - 87685294) ^ -885326283);break;
				case "24": temp = StringLookup.vqFdrXFmhGU(2050615552 >> 4 ^ 127929560);break;
				case "25": temp = StringLookup.vqFdrXFmhGU(404350807 ^ 404387125);break;
				case "26": temp = StringLookup.vqFdrXFmhGU(-610965619 ^ -610863625);break;
				case "27": temp = StringLookup.vqFdrXFmhGU(-1378548437 << 2 ^ -1219000772);break;
				case "28": temp = StringLookup.vqFdrXFmhGU(-1091887596 ^ -1092055876);break;
				case "29": temp = StringLookup.vqFdrXFmhGU(206931996 ^ 206969564);break;
				case "30": temp = StringLookup.vqFdrXFmhGU(1494599660 ^ 1494635834);break;
				case "31": temp = StringLookup.vqFdrXFmhGU(-644132811 ^ -644300053);break;
				case "32": temp = StringLookup.vqFdrXFmhGU(-1341781401 >> 1 ^ -671049789);break;
				case "33": temp = StringLookup.vqFdrXFmhGU(1484400855 ^ 1484372949);break;
				case "34": temp = StringLookup.vqFdrXFmhGU(-707932361 ^ -707896285);break;
				case "35": temp = StringLookup.vqFdrXFmhGU(1683739455 << 4 ^ 1170120922);break;
				case "36": temp = StringLookup.vqFdrXFmhGU(-1417165390 ^ -1417390452);break;
				case "37": temp = StringLookup.vqFdrXFmhGU(466404801 << 5 ^ 2040212336);break;
				case "38": temp = StringLookup.vqFdrXFmhGU(1882929956 >> 3 ^ 235205632);break;
				case "39": temp = StringLookup.vqFdrXFmhGU(~124742699 ^ -124583764);break;
				case "40": temp = StringLookup.vqFdrXFmhGU(unchecked(-(-1670250742)) ^ 1670222716);break;
				case "41": temp = StringLookup.vqFdrXFmhGU(139880735 ^ 139852427);break;
				case "42": temp = StringLookup.vqFdrXFmhGU(-728168169 ^ -728065345);break;
				case "43": temp = StringLookup.vqFdrXFmhGU(1605144485 ^ 1605311513);break;
				case "44": temp = StringLookup.vqFdrXFmhGU(-1868415733 << 1 ^ 558361030);break;
				case "45": temp = StringLookup.vqFdrXFmhGU(1484400855 ^ 1484372799);break;
				case "46": temp = StringLookup.vqFdrXFmhGU(404350807 ^ 404386985);break;
				case "47": temp = StringLookup.vqFdrXFmhGU(unchecked(-1301199253 - -815067829) ^ -486167246);break;
				case "48": temp = StringLookup.vqFdrXFmhGU(80099087 ^ 80061223);break;
				case "49": temp = StringLookup.vqFdrXFmhGU(-1785716340 ^ -1785481806);break;
				case "50": temp = StringLookup.vqFdrXFmhGU(-610965619 ^ -610864161);break;
				case "51": temp = StringLookup.vqFdrXFmhGU(~1043248190 ^ -1043144799);break;
				case "52": temp = StringLookup.vqFdrXFmhGU(-1819094596 ^ -127203629 ^ 1811563287);break;
				case "53": temp = StringLookup.vqFdrXFmhGU(unchecked(-1301199253 - -815067829) ^ -486167120);break;
				case "54": temp = StringLookup.vqFdrXFmhGU(unchecked(-(2065133665)) ^ -2064966857);break;
				case "55": temp = StringLookup.vqFdrXFmhGU(923852036 << 4 ^ 1896760452);break;
				case "56": temp = StringLookup.vqFdrXFmhGU(-1786928747 ^ -1786890933);break;
				case "57": temp = StringLookup.vqFdrXFmhGU(-1868415733 << 1 ^ 558362336);break;
				case "58": temp = StringLookup.vqFdrXFmhGU(-1815001155 ^ -1814900051);break;
				case "59": temp = StringLookup.vqFdrXFmhGU(2050615552 >> 4 ^ 127929274);break;
				case "60": temp = StringLookup.vqFdrXFmhGU(-512776921 ^ -513003419);break;
				case "61": temp = StringLookup.vqFdrXFmhGU(-58963600 ^ -58729412);break;
				case "62": temp = StringLookup.vqFdrXFmhGU(~-1973430476 ^ 1973665195);break;
				case "63": temp = StringLookup.vqFdrXFmhGU(-189904626 ^ -189932422);break;
				case "64": temp = StringLookup.vqFdrXFmhGU(unchecked(1027386209 - -1047389861) ^ 2074675086);break;
				case "65": temp = StringLookup.vqFdrXFmhGU(~448427206 ^ -448389479);break;
				case "66": temp = StringLookup.vqFdrXFmhGU(-1378548437 << 2 ^ -1219002086);break;
				case "67": temp = StringLookup.vqFdrXFmhGU(367463778 ^ -2138001147 ^ -1787549267);break;
				case "68": temp = StringLookup.vqFdrXFmhGU(-237149060 ^ -237047396);break;
				case "69": temp = StringLookup.vqFdrXFmhGU(1141731361 ^ 1141827031);break;
				case "70": temp = StringLookup.vqFdrXFmhGU(-1326710192 >> 3 ^ -165800384);break;
				case "71": temp = StringLookup.vqFdrXFmhGU(850469979 ^ 850571843);break;
				case "72": temp = StringLookup.vqFdrXFmhGU(-1836598370 ^ -1836831314);break;
				case "73": temp = StringLookup.vqFdrXFmhGU(1394031402 ^ 1393864034);break;
				case "74": temp = StringLookup.vqFdrXFmhGU(1470878370 ^ 1470645442);break;
				case "75": temp = StringLookup.vqFdrXFmhGU(1717743642 ^ 1717642854);break;
				case "76": temp = StringLookup.vqFdrXFmhGU(-2036450802 ^ -2036487016);break;
				case "77": temp = StringLookup.vqFdrXFmhGU(1683739455 << 4 ^ 1170122078);break;
				case "78": temp = StringLookup.vqFdrXFmhGU(-1208520783 ^ -1208682119);break;
				case "79": temp = StringLookup.vqFdrXFmhGU(1562058373 ^ 1561888871);break;
				case "80": temp = StringLookup.vqFdrXFmhGU(80099087 ^ 80060917);break;
				case "81": temp = StringLookup.vqFdrXFmhGU(-189904626 ^ -189932026);break;
				case "82": temp = StringLookup.vqFdrXFmhGU(unchecked(-(-978731021)) ^ 978704173);break;
				case "83": temp = StringLookup.vqFdrXFmhGU(-1493269874 ^ -1493363274);break;
				case "84": temp = StringLookup.vqFdrXFmhGU(1522225482 >> 3 ^ 190119289);break;
				case "85": temp = StringLookup.vqFdrXFmhGU(-1341781401 >> 1 ^ -671051169);break;
				case "86": temp = StringLookup.vqFdrXFmhGU(unchecked(-1602102957 + 1822790039) ^ 220527980);break;
				case "87": temp = StringLookup.vqFdrXFmhGU(-707932361 ^ -707897175);break;
				case "88": temp = StringLookup.vqFdrXFmhGU(1503827659 ^ -1094106704 ^ -412598077);break;
				case "89": temp = StringLookup.vqFdrXFmhGU(850469979 ^ 850572169);break;
				case "90": temp = StringLookup.vqFdrXFmhGU(1394031402 ^ 1393863872);break;
				case "91": temp = StringLookup.vqFdrXFmhGU(1503827659 ^ -1094106704 ^ -412598129);break;
				case "92": temp = StringLookup.vqFdrXFmhGU(404350807 ^ 404389727);break;
				case "93": temp = StringLookup.vqFdrXFmhGU(~-1880987299 ^ 1881018046);break;
				case "94": temp = StringLookup.vqFdrXFmhGU(-1652225852 ^ -1652125452);break;
				case "95": temp = StringLookup.vqFdrXFmhGU(unchecked(-(-1424404418)) ^ 1424308106);break;
				case "96": temp = StringLookup.vqFdrXFmhGU(unchecked(-(-1502632174)) ^ 1502855344);break;
				case "97": temp = StringLookup.vqFdrXFmhGU(-791161165 ^ 1226345375 ^ -1714633378);break;
				case "98": temp = StringLookup.vqFdrXFmhGU(-1786928747 ^ -1786889955);break;
				case "99": temp = StringLookup.vqFdrXFmhGU(-1384585556 ^ -1384415694);break;
				default: return("");
			}
			return temp;
		}

        public static string FormatDateInWords(DateTime miladiDate)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            string sYear = pc.GetYear(miladiDate).ToString();
            string sMonth = pc.GetMonth(miladiDate).ToString();
            string sDay = pc.GetDayOfMonth(miladiDate).ToString();

            // The year is spelled as a full number, then "یک هزار" is replaced by "هزار". The
            // leading word is dropped only when that exact phrase appears in the spelled year.
            sYear = SpellNumberGroups(sYear).Replace("یک هزار", "هزار");
            sDay = SpellNumberGroups(sDay);
            // The month is named instead of spelled as a number; the unpadded month string matches
            // the "1" to "12" cases of GetPersianMonthName.
            sMonth = GetPersianMonthName(sMonth);

            return sDay + StringLookup.vqFdrXFmhGU(-1836598370 ^ -1836599688) + sMonth + StringLookup.vqFdrXFmhGU(429002322 ^ 428999604) + sYear;
        }
		
		public static string FormatMoneyAmount(double amount)
		{
            // When the FormatMoney setting is zero or positive, the amount is rounded to a whole
            // number first, so only a negative setting keeps a fractional part. Math.Round uses
            // banker's rounding by default, so 2.5 becomes 2.
            if (ValdaLor.Code.Utils.DisplayData.FormatMoney >= 0)
                amount = (long)Math.Round(amount);
            long hezar;
            string noDigit = "";

            // The setting is truncated to an int. A negative value gives the number of decimal
            // places to keep, and a positive one gives the power of ten to round to.
            int fup = (int)ValdaLor.Code.Utils.DisplayData.FormatMoney;
            // The sign is removed before spelling, and a lookup prefix is placed at the start of
            // the output so that the word spelling works only on the magnitude.
            if (amount < 0)
            {
                amount *= -1;
                noDigit = StringLookup.vqFdrXFmhGU(unchecked(1292153236 - 1166796351) ^ 125523897);
            }

            if (fup < 0)
            {
                hezar = (long)Math.Floor(amount);
                // For a setting of -2 and an amount of 12.50, hezar is 12 and r is round(0.50 *
                // 100) = 50.
                long r = (long)Math.Round((amount - Math.Floor(amount)) * Math.Pow(10, fup * -1), 0);
                
                // Trailing zeros are removed from the fraction digits, so 50 becomes 5. The suffix
                // chosen below then follows the trimmed digit count, and 12.50 is read as twelve
                // point five tenths.
                while(r%10==0 && r != 0){r /= 10; fup++;}
                
                noDigit += SpellNumberGroups(hezar.ToString());
                if(r > 0)
                {
                    noDigit += " ممیز " + SpellNumberGroups(r.ToString());
                    
                    // The suffix depends on how many fraction digits remain, from one up to five.
                    // With six or more digits, no suffix is added.
                    switch(r.ToString().Length)
                    {
                        case 1 : noDigit += " دهم"; break;
                        case 2 : noDigit += " صدم"; break;
                        case 3 : noDigit += " هزارم"; break;
                        case 4 : noDigit += " ده هزارم"; break;
                        case 5 : noDigit += StringLookup.vqFdrXFmhGU(unchecked(-768690654 - 1418297139) ^ 2108074919); break;
                    }
                }
		    }
            else
            {
                // The amount is rounded to a multiple of 10^fup. For a setting of 3 and 12345, the
                // amount becomes round(12.345) * 1000 = 12000; with 0 it stays whole.
                hezar = (long)(Math.Round(amount / Math.Pow(10, fup), 0) * Math.Pow(10, fup));
                noDigit += SpellNumberGroups(hezar.ToString());
            }

            return noDigit;
		}
		
		public static int GetPersianMonthDayCount(int year, int month)
		{
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            // The DateTime constructor that takes a calendar throws ArgumentOutOfRangeException
            // when the year or month is out of range for that calendar.
            DateTime currentStartMonth = new DateTime(year, month, 1, pc);
            // Month 12 rolls over to month 1 of the next year. The day count is the gap between
            // the two month starts, so the last month of a Persian leap year yields 30.
            DateTime start = month>=12?new DateTime(year+1, 1, 1, pc):new DateTime(year, month + 1, 1, pc);
            int countDay = (int)(start.Subtract(currentStartMonth).TotalDays);
            return countDay;			
		}
		
		public static DateTime GetPersianMonthStartDate(int year, int month)
		{
			System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
			
			// Returns midnight on the first day of the month. It gives the same value as
			// CreatePersianDate, built through pc.ToDateTime instead of the DateTime constructor.
			DateTime firstDayOfMonth = pc.ToDateTime(year, month, 1, 0, 0, 0, 0);
			return firstDayOfMonth;
		}
		
        public static void GetPersianMonthRange(int year, int month, out DateTime? dBegin, out DateTime? dEnd)
		{
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            
            dBegin = new DateTime(year, month, 1, pc);
            dEnd = month >= 12 ? new DateTime(year + 1, 1, 1, pc) : new DateTime(year, month + 1, 1, pc);
            // dEnd is midnight at the start of the last day, not its final moment. Range checks
            // that compare full timestamps will therefore leave out most of that day.
            dEnd = dEnd.Value.AddDays(-1);
		}
		
        public static bool IsHolidayText(string s)
        {
            // Matches "0" or one of three exact lookup strings, with no trimming or case folding.
            if (s == "0" || s == StringLookup.vqFdrXFmhGU(1722768149 ^ 1722598987) || s == StringLookup.vqFdrXFmhGU(1394031402 ^ 1393862222) || s == StringLookup.vqFdrXFmhGU(-276525401 << 6 ^ -517983052))
                return true;
            else
                return false;
        }

		public static string GetPersianMonthName(string str)
		{
			// Accepts "1" to "9" with or without a leading zero, plus "10" to "12". Anything else
			// returns an empty string.
			switch (str)
			{
				case "1":
				case "01":    return("فروردين");
				case "2":
				case "02":   return ("ارديبهشت");
				case "3":
				case "03":   return ("خرداد");
				case "4":
				case "04":   return ("تير");
				case "5":
				case "05":   return ("مرداد");
				case "6":
				case "06":   return ("شهريور");
				case "7":
				case "07":   return ("مهر");
				case "8":
				case "08":   return ("آبان");
				case "9":
				case "09":   return ("آذر");
				case "10":  return ("دي");
				case "11":  return ("بهمن");
				case "12":  return ("اسفند");
			}
			return ("");
		}

		public static int GetPersianMonthNumber(string monthName)
		{
			// Matching is exact on these spellings, which use the letter ي. Text run through
			// NormalizePersianLetters turns ي into ی, so it no longer matches. Every name that
			// does not match, including empty input, returns 1.
			switch (monthName)
			{
				case "فروردين":   return 1;
				case "ارديبهشت":  return 2;
				case "خرداد":     return 3;
				case "تير":       return 4;
				case "مرداد":     return 5;
				case "شهريور":    return 6;
				case "مهر":       return 7;
				case "آبان":      return 8;
				case "آذر":       return 9;
				case "دي":        return 10;
				case "بهمن":      return 11;
				case "اسفند":     return 12;
			}
			return 1;
		}

		public static string ToPersianDigits(string _input)
		{
			if (string.IsNullOrEmpty(_input))
				return "";
			string result = "";
			foreach(char c in _input)
			{
				// Each ASCII digit from 48 to 57 is shifted by 1728 into 1776 to 1785, so '5' (53)
				// becomes 1781; all other characters are copied unchanged. Null or empty input
				// returns an empty string.
				if (c >= '0' && c <= '9')
				{
					result += (char)((int)c+1728);
				}
				else
					result += c;
			}
			return result;
		}
		
		public static char ToPersianDigit(char c)
		{
			if (c >= '0' && c <= '9')
			{
				return (char)((int)c + 1728);
			}
			else
			{
				return c;
			}		
		}
		
		public static string ToLatinDigits(string _input)
		{
			if (string.IsNullOrEmpty(_input))
				return "";
			string result = "";
			foreach(char c in _input)
			{
				// This reverses ToPersianDigits: characters from 1776 to 1785 move back by 1728 to
				// '0' to '9', and ASCII digits already present stay as they are.
				if (c >= (char)1776 && c <= (char)1785)
					result += (char)((int)c-1728);
				else
					result += c;
			}
			
			return result; 
		}
		
		public static char ToLatinDigit(char c)
		{
			if (c >= (char)1776 && c <= (char)1785)
			{
				return (char)((int)c - 1728);
			}
			else
			{
				return c;
			}
		}

		public static string ConvertDigitsForDisplayDotted(string _input)
		{
			// A NumberLanguage of 1 shows ASCII digits with '.' separators, and any other value
			// shows shifted digits with '/'. The separator swap keeps each style consistent when a
			// date string is shown.
			if (ValdaLor.Code.Utils.DisplayData.NumberLanguage == 1)
				return ToLatinDigits(_input).Replace('/', '.');
			return ToPersianDigits(_input).Replace('.', '/');
		}

		public static string ConvertDigitsForDisplay(string _input)
		{
			if (ValdaLor.Code.Utils.DisplayData.NumberLanguage == 1)
				return ToLatinDigits(_input);
			return ToPersianDigits(_input);
		}

		public static string FormatDateForDisplay(DateTime date)
		{
			// A DateLanguage of 1 formats the Gregorian date with a lookup format string under the
			// current culture. Any other value gives the Persian year/MM/dd form.
			if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
				return date.ToString(StringLookup.vqFdrXFmhGU(-1652225852 ^ -1652195970));
			return FormatPersianDateNumeric(date);
		}

		public static string FormatDateTimeForDisplay(DateTime date)
		{
			// When DateLanguage is not 1, the result is a time part formatted from a lookup
			// string, a lookup separator, and then the Persian numeric date. When it is 1, a
			// single Gregorian format string is used.
			if (ValdaLor.Code.Utils.DisplayData.DateLanguage != 1)
				return date.ToString(StringLookup.vqFdrXFmhGU(-1493269874 ^ -1493238242)) + StringLookup.vqFdrXFmhGU(-1810701452 ^ -1810698606) + FormatPersianDateNumeric(date);
			return date.ToString(StringLookup.vqFdrXFmhGU(-1335488838 ^ -1335520738));
		}

		public static string FormatTimeOfDay(DateTime date)
		{
			return date.ToString(StringLookup.vqFdrXFmhGU(1017472506 ^ 1017452906));
		}
		
		public static int ParseTimeToMinutes(string _time)
		{
			// Expects "H:M" text. "08:30" gives 8 * 60 + 30 = 510. A string without a colon throws
			// IndexOutOfRangeException, and non-numeric parts throw FormatException.
			string[] st = _time.Split(':');
			int h = int.Parse(st[0]), m = int.Parse(st[1]);
			return h*60 + m;
		}
		
		public static string FormatMinutesAsTime(int _time)
		{
			// This is the inverse of ParseTimeToMinutes: 510 becomes "08:30". Values of 1440 or
			// more do not wrap, so 1500 becomes "25:00".
			int hours = _time/60;
			int minutes = _time%60;
			return hours.ToString("00") + ":" + minutes.ToString("00");
		}
		
		public static string FormatPersianCompactDate(DateTime miladiDate)
		{
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            string sYear = pc.GetYear(miladiDate).ToString();
            string sMonth = pc.GetMonth(miladiDate).ToString("00");
            string sDay = pc.GetDayOfMonth(miladiDate).ToString("00");
            // Month and day are padded and there are no separators, so for four-digit years the
            // string sorts in date order.
            return sYear + sMonth + sDay;
		}
		
		public static string SpellNumberGroups(string input)
		{
			string output = "";
			// Empty input returns a fixed lookup string. Inputs of 1 to 14 characters are
			// left-padded with zeros to exactly 15, which gives five three-digit groups at offsets
			// 0, 3, 6, 9 and 12.
			if(input.Length == 0)
			    return StringLookup.vqFdrXFmhGU(unchecked(1841772997 - 749196080) ^ 1092419113);
			else if(input.Length == 1)
			    input = "00000000000000" + input;
			else if(input.Length == 2)
				input = "0000000000000" + input;
			else if(input.Length == 3)
				input = "000000000000" + input;
			else if(input.Length == 4)
				input = "00000000000" + input;
			else if(input.Length == 5)
				input = "0000000000" + input;
			else if(input.Length == 6)
				input = "000000000" + input;
			else if(input.Length == 7)
				input = "00000000" + input;
			else if(input.Length == 8)
				input = "0000000" + input;
			else if(input.Length == 9)
				input = "000000" + input;
			else if(input.Length == 10)
				input = "00000" + input;
			else if(input.Length == 11)
				input = "0000" + input;
			else if(input.Length == 12)
				input = "000" + input;
			else if(input.Length == 13)
				input = "00" + input;
			else if(input.Length == 14)
				input = "0" + input;
			
			// An all-zero input returns its own lookup string, since no group below would add
			// anything.
			if(input == "000000000000000")
				return StringLookup.vqFdrXFmhGU(unchecked(34056644 + 1930502111) ^ 1964724291);
			
			// Each nonzero group is spelled by SpellUpToThreeDigits and followed by that group's
			// scale suffix. A connector is appended only when some lower group is also nonzero.
			// For "2025", padded to 000000000002025, only the groups "002" and "025" are spelled,
			// with one connector between them.
			if(input.Substring(0,3) != "000")
			{
				output += SpellUpToThreeDigits(input.Substring(0,3)) + StringLookup.vqFdrXFmhGU(-1341781401 >> 1 ^ -671048487);
				if(input.Substring(3, 12) != "000000000000" && input.Substring(3, 3) != "000")
					output += StringLookup.vqFdrXFmhGU(unchecked(-(-1815703781)) ^ 1815681709);
			}
			
			if(input.Substring(3, 3) != "000")
			{
				output += SpellUpToThreeDigits(input.Substring(3,3)) + StringLookup.vqFdrXFmhGU(unchecked(-(1269990732)) ^ -1269899084);
				if(input.Substring(6, 9) != "000000000")
					output += StringLookup.vqFdrXFmhGU(unchecked(-(-1813255795)) ^ 1813281851);
			}
			else if(input.Substring(0,3) != "000")
				output += StringLookup.vqFdrXFmhGU(-1493269874 ^ -1493362534);
			
			if(input.Substring(6, 3) != "000")
			{
				output += SpellUpToThreeDigits(input.Substring(6,3)) + StringLookup.vqFdrXFmhGU(683138511 ^ 682903523);
				if(input.Substring(9, 6) != "000000")
					output += StringLookup.vqFdrXFmhGU(-2036450802 ^ -2036445114);
			}
			
			if(input.Substring(9, 3) != "000")
			{
				output += SpellUpToThreeDigits(input.Substring(9,3)) + StringLookup.vqFdrXFmhGU(unchecked(-(356741646)) ^ -356576232);
				if(input.Substring(12, 3) != "000")
					output += StringLookup.vqFdrXFmhGU(682367257 ^ 682390353);
			}
			
			if(input.Substring(12, 3) != "000")
				output += SpellUpToThreeDigits(input.Substring(12, 3));
			
			// If the built text ends with this lookup string, its last three characters are
			// removed.
			if(output.EndsWith(StringLookup.vqFdrXFmhGU(unchecked(-(2065133665)) ^ -2065111593)))
				return output.Substring(0,output.Length -3);
			
			return output;
		}
		
		
		public static string SpellUpToThreeDigits(string input)
		{
			// Pads to three digits so that "5", "05" and "005" are treated alike; "000" spells as
			// empty.
			if(input.Length == 0)
			    return "";
			else if(input.Length == 1)
			    input = "00" + input;
			else if(input.Length == 2)
				input = "0" + input;
			
			if(input == "000")
				return "";
			
			string nul = "";
			
			// The connector is inserted only when both the hundreds digit and the last two digits
			// are nonzero. "105" gets it, while "100" and "005" do not.
			if(input.Substring(1,2) != "00" && input.Substring(0,1) != "0")
				nul = StringLookup.vqFdrXFmhGU(-2029983380 >> 1 ^ -1015013634);

			return SpellHundredsDigit(input.Substring(0,1)) + nul + SpellUpToTwoDigits(input.Substring(1,2));
		}
		
		public static DateTime ParsePersianDate(string _tarikh)
		{
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // Expects year/month/day in Persian-calendar numbers. A missing part, non-numeric text
            // or an out-of-range value throws rather than returning a default.
            string[] dates = _tarikh.Split('/');
            DateTime tar = new DateTime(int.Parse(dates[0]), int.Parse(dates[1]), int.Parse(dates[2]),pc);
            return tar;
		}

        public static bool IsValidPersianDate(string _tarikh)
        {
            // This runs the same parse as ParsePersianDate, and any exception, including one from
            // null input, is reported as false.
            try
            {
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                string[] dates = _tarikh.Split('/');
                DateTime tar = new DateTime(int.Parse(dates[0]), int.Parse(dates[1]), int.Parse(dates[2]), pc);
                return true;
            }
            catch
            {
                return false;
            }
        }

		public static string GetPersianWeekdayName(DateTime date)
		{
			string day = "";
			// Every DayOfWeek value is mapped, so the empty default is returned only for values
			// outside the enumeration.
			switch (date.DayOfWeek)
			{
				case DayOfWeek.Thursday: day = "پنجشنبه";
					break;
				case DayOfWeek.Monday: day = "دوشنبه";
					break;
				case DayOfWeek.Saturday: day = "شنبه";
					break;
				case DayOfWeek.Sunday: day = "یکشنبه";
					break;
				case DayOfWeek.Wednesday: day = "چهارشنبه";
					break;
				case DayOfWeek.Tuesday: day = "سه شنبه";
					break;
				case DayOfWeek.Friday: day = "جمعه";
					break;
			}
			return day;
		}

		public static string NormalizePersianLetters(string text)
		{
			// ToLower uses the current culture. The Arabic letters ي and ك are then replaced by
			// their Persian forms ی and ک so that text typed with either keyboard layout compares
			// equal. Null input throws.
			return text.ToLower().Replace('ي', 'ی').Replace('ك', 'ک');
		}

		public static string FormatDateMonthDayYear(DateTime date)
		{
			// Uses Gregorian month and day, padded, in month/day/year order; the year uses a
			// lookup format string. ParseDateOrDefault reads this order back.
			return date.Month.ToString("00") + "/" + date.Day.ToString("00") + "/" + date.Year.ToString(StringLookup.vqFdrXFmhGU(-1332250725 ^ -1332416983));
		}

		public static DateTime ParseDateOrDefault(string _date)
		{
			try
			{
				string[] dates = _date.Split('/');
				// Parts are read as month/day/year in the Gregorian calendar, matching
				// FormatDateMonthDayYear. Any parse or range failure returns a fixed fallback date
				// instead of throwing.
				return new DateTime(int.Parse(dates[2]), int.Parse(dates[0]), int.Parse(dates[1]));
			}
			catch
			{
				return new DateTime(2017, 1, 1);
			}
		}

        public static int GetPersianYear(DateTime date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            return pc.GetYear(date);
        }

        public static int GetPersianMonth(DateTime date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            return pc.GetMonth(date);
        }

        public static int GetPersianYearMonthCode(DateTime date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            string ye = pc.GetYear(date).ToString();
            string mo = pc.GetMonth(date).ToString("00");

            // Joins the year with the two-digit month, so Persian year 1402 month 7 gives 140207.
            // The codes sort in calendar order.
            return int.Parse(ye + mo);
        }

        public static int GetPersianMonthGroupCode(DateTime date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            string ye = pc.GetYear(date).ToString();
            string mo = pc.GetMonth(date).ToString("00");
            string group = "";

            // The padded month is compared with four sets of three lookup strings, and the
            // matching set picks a group string. If nothing matches, group stays empty and only
            // the year is parsed.
            if (mo == StringLookup.vqFdrXFmhGU(-1100447558 ^ -1100376594) || mo == StringLookup.vqFdrXFmhGU(1186925119 ^ 1186864923) || mo == StringLookup.vqFdrXFmhGU(1522225482 >> 3 ^ 190217869))
                group = StringLookup.vqFdrXFmhGU(unchecked(-(510081458)) ^ -510079862);
            else if (mo == StringLookup.vqFdrXFmhGU(-79343571 ^ -79412127) || mo == StringLookup.vqFdrXFmhGU(unchecked(-1602102957 + 1822790039) ^ 220626862) || mo == StringLookup.vqFdrXFmhGU(~448427206 ^ -448487683))
                group = StringLookup.vqFdrXFmhGU(-1335488838 ^ -1335491546);
            else if (mo == StringLookup.vqFdrXFmhGU(1522225482 >> 3 ^ 190216405) || mo == StringLookup.vqFdrXFmhGU(-999999841 ^ -1000069813) || mo == StringLookup.vqFdrXFmhGU(unchecked(1195937440 + -1778432160) ^ -582543050))
                group = StringLookup.vqFdrXFmhGU(~-2113772063 ^ 2113769482);
            else if (mo == StringLookup.vqFdrXFmhGU(-828403423 ^ -828387939) || mo == StringLookup.vqFdrXFmhGU(-999999841 ^ -999986631) || mo == StringLookup.vqFdrXFmhGU(unchecked(-(-978731021)) ^ 978721949))
                group = StringLookup.vqFdrXFmhGU(-1417165390 ^ -1417162810);

            return int.Parse(ye + group);
        }

        public static DateTime GetPersianMonthEndDate(int year, int month)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // As in GetPersianMonthRange, month 12 rolls into the next year, and stepping back one
            // day gives midnight on the month's last day.
            DateTime m1 = month >= 12 ? new DateTime(year + 1, 1, 1, pc) : new DateTime(year, month + 1, 1, pc);
            m1 = m1.AddDays(-1);
            return m1;
        }

        public static DateTime CreatePersianDate(int year, int month)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // Returns midnight on the first day of the given Persian month. Invalid input throws
            // ArgumentOutOfRangeException.
            DateTime m1 = new DateTime(year, month, 1, pc);
            return m1;
        }
	}
}
