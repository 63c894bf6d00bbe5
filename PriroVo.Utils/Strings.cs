/*
 * Static text helpers: turning a level number into Chinese ordinal wording such as 第三世 and back,
 * testing whether text is Chinese by code point, byte length or encoding range, checking input
 * against patterns kept in WelnotecConsts.RegEx, and moving text between stored, text-box and list
 * forms. GetShihaoFromLevel calls GetShihaoFromString to turn its base wording into an offset, and
 * OnlyContainsChinese combines the GB2312 and GBK checks. The methods keep no state, and the
 * pattern checks build a new Regex on every call.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;


namespace PriroVo.Utils
{
	public static class Strings
	{
		/// <summary>
		/// Worked example with the defaults: level 12 becomes 11, plus 1 from "第一世", gives 12; the
		/// digits yield "一十二世", which becomes "第一十二世" and then "第十二世". Levels below baseLevel get
		/// the prefix 前 instead, so level 0 gives "前一世".
		/// </summary>
		public static string GetShihaoFromLevel(int level, int baseLevel = 1, string baseShihaoString = "第一世")
		{
			level -= baseLevel;
			string prefix;
			if (level >= 0)
			{
				level += GetShihaoFromString(baseShihaoString);
				prefix = "第";
			}
			else
			{
				level =  Math.Abs(level);
				prefix = "前";
			}
			
			// The index is the digit's place counted from the right, so 世 marks the units digit. A
			// number of six or more digits indexes past the end and throws.
			string[] lowPlaces = { "", "世", "十", "百", "千", "万" };
			string levelString = level.ToString();
			string shihao = "";
			
			for(int i=0;i<levelString.Length;i++)
			{
				int place = levelString.Length-i;
				string placeName = lowPlaces[place];
								
				// A trailing zero adds nothing. For 20 this leaves "二十", and the 世 suffix is added
				// below.
				if(levelString[i]=='0' && i==levelString.Length-1)
					break;
				
				if(levelString[i]=='1')
					shihao += "一" + placeName;
				else if(levelString[i]=='2')
					shihao += "二" + placeName;
				else if(levelString[i]=='3')
					shihao += "三" + placeName;
				else if(levelString[i]=='4')
					shihao += "四" + placeName;
				else if(levelString[i]=='5')
					shihao += "五" + placeName;
				else if(levelString[i]=='6')
					shihao += "六" + placeName;
				else if(levelString[i]=='7')
					shihao += "七" + placeName;
				else if(levelString[i]=='8')
					shihao += "八" + placeName;
				else if(levelString[i]=='9')
					shihao += "九" + placeName;
				else if(levelString[i]=='0')
					shihao += "零";
			}
			
			// The suffix is needed when the units digit was zero, because the loop then never
			// wrote 世.
			if(shihao.LastIndexOf("世")>=0)
				shihao = prefix + shihao;
			else
				shihao = prefix + shihao + "世";
			
			// Only a leading 一十 is said 十: 10 is 第十世, but 110 stays 第一百一十世.
			shihao = shihao.Replace(prefix + "一十", prefix + "十");
			
			// Inner zeros each add 零, so 1001 first gives "一千零零一世"; collapsing the pairs leaves
			// "一千零一世".
			while(true)
			{
				if(shihao.IndexOf("零零")<0)
					break;
				shihao = shihao.Replace("零零", "零");
			}
			// A trailing 零 comes from zero digits before a zero units digit. For 100 the text is
			// "第一百零世", which becomes "第一百世".
			shihao = shihao.Replace("零世", "世");
			
			return shihao;
		}
		
		/// <summary>
		/// Each unit character multiplies only the single digit just before it, and the last digit
		/// is added at the end. For "第一百零五世" the stripped text "一百五" gives 100 + 5 = 105. The
		/// prefix 前 is dropped, so the result is never negative. Any character not in the map
		/// throws KeyNotFoundException.
		/// </summary>
		public static int GetShihaoFromString(string shihaoStr)
		{
			Dictionary<string, int> numberMap = new Dictionary<string, int>();
			
			numberMap.Add("万", 10000);
			numberMap.Add("千", 1000);
			numberMap.Add("百", 100);
			numberMap.Add("十", 10);
			numberMap.Add("九", 9);
			numberMap.Add("八", 8);
			numberMap.Add("七", 7);
			numberMap.Add("六", 6);
			numberMap.Add("五", 5);
			numberMap.Add("四", 4);
			numberMap.Add("三", 3);
			numberMap.Add("二", 2);
			numberMap.Add("一", 1);
			
			// The brackets form a character class, so this also strips any '|' along with 前, 零, 第
			// and 世.
			shihaoStr = System.Text.RegularExpressions.Regex.Replace(shihaoStr, @"([前|零|第|世])", "");
			// A leading 十 means one ten, so "十二" is rewritten as "一十二" to give the unit a digit to
			// multiply.
			shihaoStr = System.Text.RegularExpressions.Regex.Replace(shihaoStr, @"^十", "一十");
			
			int digit = 0;
			int shihao = 0;
			
			for(int i=0;i<shihaoStr.Length;i++)
			{
				string numeral = shihaoStr.Substring(i,1);
				Match unit = System.Text.RegularExpressions.Regex.Match(numeral, @"([万|千|百|十])");
				
				if(unit.Length>0)
				{
					shihao += digit * numberMap[numeral];
					digit = 0;
				}
				else
				{
					digit = numberMap[numeral];
				}
			}
			
			shihao += digit;
			
			return shihao;
		}

		public static string GetGenderName(string s)
		{
			// Non-numeric text throws from int.Parse; every number other than 0 or 1 falls back to
			// entry 0.
			int gender = int.Parse(s);
			
			if(gender==0 || gender==1)
				return WelnotecConsts.GenderTypes[gender];
			
			return WelnotecConsts.GenderTypes[0];
		}

		/// <summary>
		/// Whitespace-only input returns 0. Otherwise the decoded text is cut at its first '.', and
		/// the part after the last '_' is parsed. For example "abc_42.x" gives 42, and a
		/// non-numeric tail throws.
		/// </summary>
		public static long GetFamilyIdByEncodedUrl(string str)
		{
			if(str.Trim()==string.Empty)
				return 0;
			str = Encodings.ToBase64DecodedString(str);
			return long.Parse(str.Split(new char[]{'.'})[0].Split(new char[]{'_'})[str.Split(new char[]{'.'})[0].Split(new char[]{'_'}).Length-1]);
		}
		
		public static bool IsChineseAtIndexOf(string input, int index) 
		{ 
			int codePoint = 0; 
			int firstCjk = 0x4e00;
			int lastCjk = 0x9fff;
			
			// Only the empty string is caught here. An index outside the string, or a lone
			// surrogate at it, throws from ConvertToUtf32.
			if (input == "") 
			{ 
				return false; 
			} 
			codePoint = Char.ConvertToUtf32(input, index); 
			if (codePoint >= firstCjk && codePoint <= lastCjk) 
			{ 
				return true; 
			} 
			return false; 
		}

		/// <summary>
		/// Any character below 128 makes the result false; the loop does not stop early. An empty
		/// string returns true.
		/// </summary>
		public static bool IsChineseByChar(string str)
		{
			bool result=true;
			for (int i=0;i<str.Length;i++)
			{
				//判断是否为汉字
				if (str[i] < 128)
				{
					result=false;
				}
				else
				{
					result=result&&true;
				}
			}
			return result;
		}
		
		public static bool IsChineseByEncoding(string str)
		{
			bool result=true;
			// A character counts only if GB2312 encodes it as exactly two bytes. An empty string
			// returns true.
			for (int i=0;i<str.Length;i++)
			{
				string strEach=str.Substring(i,1);
				byte[] bytes=System.Text.Encoding.GetEncoding("gb2312").GetBytes(strEach);
				if (bytes.Length==2)
				{
					result=result && true;
				}
				else
				{
					result=false;
				}
			}
			return result;
		}
		
		public static bool IsChineseByRegex(string str)
		{
			Regex regex = new Regex(WelnotecConsts.RegEx["allChinese"]);
			if(regex.IsMatch(str))
			{
				return true;
			}
			return false;
		}
		
		public static bool HasChinesePunctuations(string str)
		{
			Regex regex = new Regex(WelnotecConsts.RegEx["chinesePunctuations"]);
			if(regex.IsMatch(str))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Each UTF-16 char is tested separately and must pass either the GB2312 or the GBK range
		/// check; an empty string returns true.
		/// </summary>
		public static bool OnlyContainsChinese(string str)
		{
			char[] chars = str.ToCharArray();
			foreach(char c in chars)
			{
				if(IsGb2312Encoded(c.ToString())==false && IsGbkEncoded(c.ToString())==false)
					return false;
			}
			return true;
		}
		
		public static bool IsGb2312Encoded(string oneChar)
		{
			byte[] bytes = System.Text.Encoding.GetEncoding("GB2312").GetBytes(oneChar); 
			if (bytes.Length <= 1) // if there is only one byte, it is ANSI
				return false; 
			byte byte1 = bytes[0]; 
			byte byte2 = bytes[1]; 
			if (byte1 >= 176 && byte1 <= 247 && byte2 >= 160 && byte2 <= 254)  
				return true; 
			return false;
		}

		public static bool IsGbkEncoded(string oneChar)
		{
			byte[] bytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(oneChar); 
			if (bytes.Length <= 1)
				return false; 
			byte byte1 = bytes[0]; 
			byte byte2 = bytes[1]; 
			if (byte1 >= 129 && byte1 <= 254 && byte2 >= 64 && byte2 <= 254) 
				return true; 
			return false;
		}

		/// <summary>
		/// Keeps the first occurrence of each value in input order, at the cost of a linear
		/// Contains for every item.
		/// </summary>
		public static string[] GetUniqueStringArrayByComparison(string[] values)
		{
			List<string> finalValues = new List<string>();
			 
			foreach (string strValue in values)
			{
			    if (!finalValues.Contains(strValue))
			        finalValues.Add(strValue);
			}
			
			return finalValues.ToArray();
		}
		
		/// <summary>
		/// A HashSet drops duplicates in a single pass, but its enumeration order is not guaranteed
		/// to follow the input.
		/// </summary>
		public static string[] GetUniqueStringArrayByHashing(string[] values)
		{
			HashSet<string> hs = new HashSet<string>();
			 
			foreach (string strValue in values)
			{
			    hs.Add(strValue);
			}
			
			return hs.ToArray();
		}

		/// <summary>
		/// Sorts items in place and returns, for each sorted item, its index before sorting.
		/// </summary>
		public static int[] SortStringArray(ref string[] items, IComparer<string> comparer)
		{
			// The original array is captured first, so both lambdas keep reading it after items is
			// replaced. OrderBy is stable, and a null comparer falls back to the current culture.
			// Example: {"b","a","c"} returns {1,0,2} and leaves items as {"a","b","c"}.
			string[] source = items;
			int[] orders = Enumerable.Range(0, source.Length).OrderBy(i => source[i], comparer ?? StringComparer.CurrentCulture).ToArray();
			items = orders.Select(i => source[i]).ToArray();
			return orders;
		}

		public static bool IsAlpha(string s)
		{
			Regex regex = new Regex(WelnotecConsts.RegEx["alphaString"]);
			return regex.IsMatch(s);
		}
		
		public static bool IsAlphaNumeric(string s)
		{
			Regex regex = new Regex(WelnotecConsts.RegEx["alphaNumeric"]);
			return regex.IsMatch(s);
		}
		
		public static bool IsNaturalNumber(string s)
		{
			Regex regex = new Regex(WelnotecConsts.RegEx["naturalNumber"]);
			return regex.IsMatch(s);
		}

		public static bool IsValidTimestamp(string s)
		{
			// Full-width hyphens and digits are turned into ASCII first, so the pattern only needs
			// to accept ASCII forms.
			s = Regex.Replace(s, @"－", "-");
			s = Regex.Replace(s, @"０", "0");
			s = Regex.Replace(s, @"１", "1");
			s = Regex.Replace(s, @"２", "2");
			s = Regex.Replace(s, @"３", "3");
			s = Regex.Replace(s, @"４", "4");
			s = Regex.Replace(s, @"５", "5");
			s = Regex.Replace(s, @"６", "6");
			s = Regex.Replace(s, @"７", "7");
			s = Regex.Replace(s, @"８", "8");
			s = Regex.Replace(s, @"９", "9");
			
			if(Regex.IsMatch(s, WelnotecConsts.RegEx["validTimestamp"]))
			{
				return true;
			}
			return false;
		}
		
		public static bool IsValidEmailAddress(string s)
		{
			// Surrounding whitespace is ignored for the match, but the caller's string itself is
			// not changed.
			if(Regex.IsMatch(s.Trim(), WelnotecConsts.RegEx["emailAddress"]))
			{
				return true;
			}
			return false;
		}

		public static string MakeStringDatabaseStorable(string s)
		{
			// CRLF must become <br> before the whitespace pass, or the \s+ step would fold line
			// breaks into spaces. Lone \r or \n still collapse to a space: "a\r\n\r\nb" gives
			// "a<br><br>b".
			s = Regex.Replace(s, @"(\r\n)", "<br>");
			s = Regex.Replace(s, @"(\s+)", " ");
			
			return s;
		}

		public static string RemoveInvalidStrings(string s)
		{
			s = Regex.Replace(s, @"<\?php", "");
			s = Regex.Replace(s, @"\?>", "");
			// The lazy match stops at the first '>', so an anchor's opening and closing tags are
			// removed and its link text stays.
			s = Regex.Replace(s, @"<a href=.*?>", "");
			s = Regex.Replace(s, @"</a>", "");			
			
			return s;
		}

		public static string RemoveLinefeeds(this string s)
		{
			// The pair is replaced first, so a CRLF gives one space rather than two.
			s = Regex.Replace(s, @"\r\n", " ");
			s = Regex.Replace(s, @"\n", " ");
			s = Regex.Replace(s, @"\r", " ");
			
			return s;
		}
		
		public static string MakeStringForTextBox(string s)
		{
			// This reverses the <br> storage form into CRLF and also removes every backslash.
			s = Regex.Replace(s, @"<br>", "\r\n");
			s = s.Replace("\\", "");
			
			return s;
		}

		public static string GetListedTextString(string s)
		{
			Settings settings = new Settings();
			// Each whitespace run or <br> tag is replaced on its own, so "a<br><br>b" becomes "a
			// b" with two spaces.
			s = Regex.Replace(s, @"(\s+|<br>+)", " ");
			s = s.Replace("\\", "");
			 
			// Text longer than the configured length keeps that many characters plus "...". With a
			// limit of 8, a 10-character text returns its first 8 characters followed by "...".
			if(settings.descListedStringLength < s.Length)
			{
				s = s.Substring(0, Math.Min(s.Length, settings.descListedStringLength))+"...";
			}
			
			return s;
		}
	}
}
