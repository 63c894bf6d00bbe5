using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace PriroVo.Utils
{
    /// <remarks>
    /// 
    /// The date of a gregorian date stamp, standard date stamp, or standard timestamp must be later than 1901-1-1. 
    /// The format “yyyy.m.d” is ambiguous because the “m” can be interpreted as indexes 0 to 11. Use “yyyy-m-d”.
    /// A standard timestamp is in the canonical form of “yyyy-MM-dd hh:mm:ss”. 
    /// UTC is currency timestamp calculated based on a current epoch-time and local timezone.
    /// An epoch-time is in seconds. It is a measurement from 1970-1-1 00:00:00 to now. 
    /// A current epoch-time is measured from 1970-1-1 00:00:00 to the number of second since then till now.
    /// A history epoch-time is measured from 1970-1-1 00:00:00 to a specific moment in the past.
    /// Countdown is calculated based on the time difference between a future epoch-time and the current epoch-time.
    /// If a future epoch-time is less than the current epoch-time, a countdown value cannot be derived.
    /// 昨天=1天前，前天=2天前，大前天=3天前，大大前天=4天前，大大大前天=5天前
    /// </remarks>
    public class Timestamp
    {

        /// <summary>
        /// Tells whether a string is a valid timestamp.
        /// </summary>
        /// <param name="s">The string to be tested using the algorithm.</param>
        /// <returns>Returns true if the string is a valid gregorian date stamp; false otherwise.</returns>
        /// 
        /// <remarks>
        /// 
        /// This method accepts only date stamps in gregorian format.
        /// Examples for a valid timestamp: “2000”, “2000-1” and “2000-1-1”.
        ///
        /// </remarks>
        /// 
        public static bool IsValidTimestamp(String s)
        {
            if (new Regex(WelnotecConsts.RegEx["validTimestamp"]).IsMatch(s))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public static bool IsStandardTimestamp(String s)
        {
            if (new Regex(WelnotecConsts.RegEx["standardTimestamp"]).IsMatch(s))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Turns "2000年1月1日" into "2000-1-1" and "2000年1月" into "2000-1"; the trailing dash left by
        /// a missing day or month is dropped.
        /// </summary>
        public static string GetGregorianDatestampByReplacingChinese(string s)
        {
            s = s.Trim();
            s = s.Replace("年", "-").Replace("月", "-").Replace("日", "");
            if (s.EndsWith("-"))
            {
                s = s.Substring(0, s.Length - 1);
            }
            return s;
        }

        /// <returns>Returns a string array of 2 elements. 
        /// The first element is “前” for B.C. or empty; the second element is the rest of the timestamp.</returns>
        /// 
        public static String[] GetWelnotecTimestamp(String s)
        {
            string[] arr = { "", "" };

            // Get Welnotec B.C.
            if (s.IndexOf("公元前") != -1)
            {
                arr[0] = "前";
                arr[1] = s.Replace("公元前", "");
            }
            else if (s.IndexOf("前") != -1)
            {
                arr[0] = "前";
                arr[1] = s.Replace("前", "");
            }
            else
            {
                arr[0] = "";
                arr[1] = s;
            }

            return arr;
        }

        /// <remarks>
        /// 
        /// The date of a gregorian date stamp, standard date stamp, or standard timestamp must be later than 1753-1-1. 
        /// The format “yyyy.m.d” is ambiguous because the “m” can be interprested as indexes 0 to 11. Use “yyyy-m-d”.
        /// A standard timestamp is in the canonical form of “yyyy-MM-dd hh:mm:ss”. 
        /// UTC is currency timestamp calculated based on a current epoch-time and local timezone.
        /// An epoch-time is in seconds. It is a measurement from 1970-1-1 00:00:00 to now. 
        /// A current epoch-time is measured from 1970-1-1 00:00:00 to the number of second since then till now.
        /// A history epoch-time is measured from 1970-1-1 00:00:00 to a specific moment in the past.
        /// Countdown is calculated based on the time difference between a future epoch-time and the current epoch-time.
        /// If a future epoch-time is less than the current epoch-time, a countdown value cannot be derived.
        /// 昨天=1天前，前天=2天前，大前天=3天前，大大前天=4天前，大大大前天=5天前
        /// 
        /// </remarks>
        /// 
        public static string GetFormattedStandardTimestamp(string s)
        {
            if (s == "" || s == string.Empty)
            {
                return "";
            }

            // Get B.C..
            string[] arr = Timestamp.GetWelnotecTimestamp(s);
            string bc = arr[0];
            s = arr[1];

            // Replace 年  with -
            s = Regex.Replace(s, "年", "-");

            // Replace 月  with -
            s = Regex.Replace(s, "月", "-");

            // Remove 日
            s = Regex.Replace(s, "日", "");

            // Remove '-' in the end
            if (s[s.Length - 1] == '-')
            {
                s = s.Substring(0, s.Length - 1);
            }

            // Complete an incomplete timestamp with day 1
            if (new Regex(WelnotecConsts.RegEx["incompleteStandardTimestamp"]).IsMatch(s))
            {
                string[] ss = s.Split('年');
                s = ss[0] + "-" + ss[1] + "-1";
            }

            // A bare year becomes January 1 of that year.
            if (Strings.IsNaturalNumber(s))
            {
                s = s + "-01-01";
            }

            // Convert to gregorian timestamp
            return bc + (System.Convert.ToDateTime(s)).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Get the latest datestamp from two datestamp.
        /// </summary>
        /// <param name="d1">Input datestamp 1.</param>
        /// <param name="d2">Input datestamp 2.</param>
        /// <returns>An welnotec timestamp.</returns>
        /// 
        /// <remarks>
        /// “前” indicates a date before the Common Era.
        /// The format “yyyy.m.d” is ambiguous because the “m” can be interprested as indexes 0 to 11. Use “yyyy-m-d”.
        /// 昨天=1天前，前天=2天前，大前天=3天前，大大前天=4天前，大大大前天=5天前
        /// </remarks>
        /// 
        public static string GetMaxDatestamp(string d1, string d2)
        {
            double n;
            string[] split;
            string bc1 = "", bc2 = "";
            string[] parts1;
            int[] values1;
            string[] parts2;
            int[] values2;

            split = Timestamp.GetWelnotecTimestamp(d1);
            bc1 = split[0];
            d1 = split[1];

            // Up to three dash-separated parts become year, month and day. A missing, empty or
            // non-numeric part stays 0, so "2000-5" compares as 2000, 5, 0.
            parts1 = (d1.Split('-'));
            values1 = new int[3];
            for (int i = 0; i < Math.Max(values1.Length, parts1.Length); i++)
            {
                if ((parts1.Length > i) && (parts1[i].Length != 0) && (Double.TryParse(parts1[i], out n)))
                {
                    values1[i] = int.Parse(parts1[i]);
                }
            }

            split = Timestamp.GetWelnotecTimestamp(d2);
            bc2 = split[0];
            d2 = split[1];

            parts2 = (d2.Split('-'));
            values2 = new int[3];
            for (int i = 0; i < Math.Max(values2.Length, parts2.Length); i++)
            {
                if ((parts2.Length > i) && (parts2[i].Length != 0) && (Double.TryParse(parts2[i], out n)))
                {
                    values2[i] = int.Parse(parts2[i]);
                }
            }

            // For comparison use: Initially make value true meaning condition is satisifed
            bool bInclusive = true;
            bool bNeg = false;

            // A date with "前" is always earlier than one without, so the other date is the
            // maximum. When both are B.C., bNeg flips the result below, because a larger B.C. year
            // is earlier.
            if ((bc1 == "前") && (bc2 == "前"))
            {
                bNeg = true;
            }
            else if ((bc1 == "前") && (bc2 != "前"))
            {
                // Results are rebuilt from the marker and the remaining text, so "公元前" in the
                // input comes back as "前".
                return bc2 + d2;
            }
            else if ((bc1 != "前") && (bc2 == "前"))
            {
                return bc1 + d1;
            }

            // The first differing part decides. d1 is kept when its part is larger or when d2's
            // part is 0, so at equal leading parts the date with the extra part wins. "2000-5" and
            // "2000-5-3" give "2000-5-3" in either order.
            for (int i = 0; i < values1.Length; i++)
            {
                if (values1[i] != values2[i])
                {
                    if ((values1[i] > values2[i]) || (values2[i] == 0))
                    {
                        break;
                    }
                    else
                    {
                        // If any condition above fails, break out of loop and exit with bInclusive = false
                        bInclusive = false;
                        break;
                    }
                }
            }

            // With both dates B.C., "前200" and "前100" give "前100", the later date. Equal dates
            // give d1, or d2 when both are B.C.
            if (bInclusive && bNeg)
            {
                return bc2 + d2;
            }
            else if (bInclusive && !bNeg)
            {
                return bc1 + d1;
            }
            else if (!bInclusive && bNeg)
            {
                return bc1 + d1;
            }
            else if (!bInclusive && !bNeg)
            {
                return bc2 + d2;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Get the earliest datestamp from two datestamp.
        /// </summary>
        /// <param name="d1">Input gregorian datestamp 1.</param>
        /// <param name="d2">Input gregorian datestamp 2.</param>
        /// <returns>An welnotec timestamp.</returns>
        /// 
        /// <remarks>
        /// “前” indicates a date before the Common Era.
        /// The format “yyyy.m.d” is ambiguous because the “m” can be interprested as indexes 0 to 11. Use “yyyy-m-d”.
        /// 昨天=1天前，前天=2天前，大前天=3天前，大大前天=4天前，大大大前天=5天前
        /// </remarks>
        /// 
        public static string GetMinDatestamp(string d1, string d2)
        {
            double n;

            String[] split;
            String bc1 = "", bc2 = "";
            String[] parts1;
            int[] values1;
            String[] parts2;
            int[] values2;

            split = Timestamp.GetWelnotecTimestamp(d1);
            bc1 = split[0];
            d1 = split[1];
            parts1 = (d1.Split('-'));
            values1 = new int[3];
            for (int i = 0; i < Math.Max(values1.Length, parts1.Length); i++)
            {
                if ((parts1.Length > i) && (parts1[i].Length != 0) && (Double.TryParse(parts1[i], out n)))
                {
                    values1[i] = int.Parse(parts1[i]);
                }
            }

            split = Timestamp.GetWelnotecTimestamp(d2);
            bc2 = split[0];
            d2 = split[1];
            parts2 = (d2.Split('-'));
            values2 = new int[3];
            for (int i = 0; i < Math.Max(values2.Length, parts2.Length); i++)
            {
                if ((parts2.Length > i) && (parts2[i].Length != 0) && (Double.TryParse(parts2[i], out n)))
                {
                    values2[i] = int.Parse(parts2[i]);
                }
            }

            // For comparison use: Initially make value true meaning condition is satisifed
            bool bInclusive = true;
            bool bNeg = false;

            // In a mixed pair the B.C. date is always the earlier one. When both are B.C., bNeg
            // flips the result below.
            if ((bc1 == "前") && (bc2 == "前"))
            {
                bNeg = true;
            }
            else if ((bc1 == "前") && (bc2 != "前"))
            {
                return bc1 + d1;
            }
            else if ((bc1 != "前") && (bc2 == "前"))
            {
                return bc2 + d2;
            }

            // The first differing part decides. d1 is replaced only when its part is larger and
            // d2's part is nonzero, so a part missing on either side keeps d1. "2000-5" against
            // "2000-5-3" gives "2000-5", and the reverse order gives "2000-5-3".
            for (int i = 0; i < values1.Length; i++)
            {
                // If any condition above fails, break out of loop and exit with bInclusive = false
                if (values1[i] != values2[i])
                {
                    if (values1[i] > values2[i])
                    {
                        if (values2[i] != 0)
                        {
                            bInclusive = false;
                        }
                    }
                    break;
                }
            }

            // With both dates B.C., "前200" and "前100" give "前200", the earlier date. Equal dates
            // give d1, or d2 when both are B.C.
            if (bInclusive && bNeg)
            {
                return bc2 + d2;
            }
            else if (bInclusive && !bNeg)
            {
                return bc1 + d1;
            }
            else if (!bInclusive && bNeg)
            {
                return bc1 + d1;
            }
            else if (!bInclusive && !bNeg)
            {
                return bc2 + d2;
            }
            else
            {
                return "";
            }
        }

        public static long GetEpocCurrentTimeInSec()
        {
            DateTime now = DateTime.Now;
            DateTime epoch = Convert.ToDateTime("1/1/1970 00:00:00 AM");
            TimeSpan span = now.Subtract(epoch);

            // Both values are local, so the seconds count from local midnight of 1970-1-1. In a
            // UTC+8 zone the result exceeds Unix time by 28800. Fractions are dropped: 1 day 2 h 3
            // m 4.9 s gives 93784.
            return ((span.Days * 24 + span.Hours) * 60 + span.Minutes) * 60 + span.Seconds;
        }

        public static long GetEpocTimeInSec(string s)
        {
            // Same count as above, for a string parsed with the current culture.
            DateTime time = Convert.ToDateTime(s);
            DateTime epoch = Convert.ToDateTime("1/1/1970 00:00:00 AM");
            TimeSpan span = time.Subtract(epoch);

            return ((span.Days * 24 + span.Hours) * 60 + span.Minutes) * 60 + span.Seconds;
        }

        public static string GetStandardLocalTimestamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
        }

        public static string GetStandardLocalDatestamp()
        {
            // The first ten characters, the yyyy-MM-dd part.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo).Substring(0, "yyyy-MM-dd".Length);
        }

        public static string GetStandardUtcTimestamp()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Convert epoc-time in seconds to date-time in standard timestamp form.
        /// </summary>
        /// <param name="sec">Current time in seconds.</param>
        /// <returns>ISO standard timestamp.</returns>        /// 
        public static string GetStandardTimestamp(long sec)
        {
            DateTime s;
            // Adds seconds to a plain 1970-1-1 with no time-zone shift, so it reverses the local
            // count from GetEpocCurrentTimeInSec.
            s = new DateTime(1970, 1, 1).AddSeconds(sec);
            return s.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
        }

        public static string GetStandardTimestamp(string s)
        {
            // Strings longer than 19 characters come back unchanged and unparsed. Shorter ones
            // pass through GetFormattedStandardTimestamp, which keeps only the date, so the result
            // always ends in 00:00:00.
            if (s.Length > "yyyy-mm-dd hh:mm:ss".Length)
            {
                return s;
            }
            else
            {
                s = s.Replace("年", "-").Replace("月", "-").Replace("日", "");
                return System.Convert.ToDateTime(Timestamp.GetFormattedStandardTimestamp(s)).ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// Convert GregorianCalendar date-time to its standard timestamp form.
        /// </summary>
        /// <param name="dt">Current GregorianCalendar date-time.</param>
        /// <returns>ISO standard timestamp.</returns>        /// 
        public static String GetStandardTimestamp(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
        }

        public static String GetStandardDatestamp(long sec)
        {
            DateTime s;
            s = new DateTime(1970, 1, 1).AddSeconds(sec);
            return s.ToString("yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo);
        }

        public static string GetStandardDatestamp(string s)
        {
            // The same length rule applies: longer strings are returned as given, not cut to a
            // date.
            if (s.Length > "yyyy-mm-dd hh:mm:ss".Length)
            {
                return s;
            }
            else
            {
                s = s.Replace("年", "-").Replace("月", "-").Replace("日", "");
                return System.Convert.ToDateTime(Timestamp.GetFormattedStandardTimestamp(s)).ToString("yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// Convert GregorianCalendar date-time to its datestamp form.
        /// GregorianCalendar (公历, 阳历) are used as an example.
        /// </summary>
        /// <param name="dt">Current GregorianCalendar date-time.</param>
        /// <returns>Datestamp.</returns>        /// 
        public static String GetStandardDatestamp(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Return the time difference between time 1 and time 2 based on timestamps.
        /// </summary>
        /// <param name="dt1">Time 1 in the form of a timestamp.</param>
        /// <param name="dt2">Time 2 in the form of a timestamp.</param>
        /// <returns>Time difference in 天时分秒.</returns>        
        /// 
        /// <remarks>
        /// Time 1 and Time 2 must be in the same form and both are local time or both are UTC time.
        /// </remarks>
        /// 
        public static string GetTimeDiffInTimestamp(DateTime dt1, DateTime dt2)
        {

            TimeSpan s1 = new TimeSpan(dt1.Ticks);
            TimeSpan s2 = new TimeSpan(dt2.Ticks);
            TimeSpan df;
            df = s1.Subtract(s2);
            TimeSpan dif = df.Duration();

            // "正" appears only when dt1 is later, so equal times give "负0天0时0分0秒". The parts come
            // from the absolute difference, e.g. "正1天2时3分4秒". DateTimeKind is not considered.
            if (DateTime.Compare(dt1, dt2) > 0)
            {
                return "正" + dif.Days + "天" + dif.Hours.ToString() + "时" + dif.Minutes.ToString() + "分" + dif.Seconds.ToString() + "秒";
            }
            else
            {
                return "负" + dif.Days + "天" + dif.Hours.ToString() + "时" + dif.Minutes.ToString() + "分" + dif.Seconds.ToString() + "秒";
            }
        }

        /// <summary>
        /// Return the time difference between time 1 and time 2 based on epoc-time in seconds.
        /// </summary>
        /// <param name="s1">Time 1 in epoc seconds.</param>
        /// <param name="s2">Time 2 in epoc seconds.</param>
        /// <returns>Time difference in 天时分秒.</returns>        
        /// 
        public static string GetTimeDiffInTimestamp(long s1, long s2)
        {
            DateTime dt1, dt2;
            // Both counts share the same base, so only their difference matters.
            dt1 = new DateTime(1970, 1, 1).AddSeconds(s1);
            dt2 = new DateTime(1970, 1, 1).AddSeconds(s2);

            return Timestamp.GetTimeDiffInTimestamp(dt1, dt2);
        }

        /// <summary>
        /// Return the time difference between time 1 and time 2.
        /// </summary>
        /// <param name="s1">Time 1 in the form of a timestamp.</param>
        /// <param name="s2">Time 2 in the form of a timestamp.</param>
        /// <returns>Time difference in 天时分秒.</returns>        
        /// 
        public static string GetTimeDiffInTimestamp(string s1, string s2)
        {

            DateTime dt1, dt2;

            // Inputs are reduced to dates first, so the difference is always a whole number of
            // days.
            dt1 = Convert.ToDateTime(Timestamp.GetFormattedStandardTimestamp(s1));
            dt2 = Convert.ToDateTime(Timestamp.GetFormattedStandardTimestamp(s2));

            return Timestamp.GetTimeDiffInTimestamp(dt1, dt2);
        }

        /// <summary>
        /// Return the time difference between time 1 and time 2 in seconds.
        /// </summary>
        /// <param name="dt1">Time 1 as a date-time.</param>
        /// <param name="dt2">Time 2 as a date-time.</param>
        /// <returns>Time difference in 秒.</returns>        
        /// 
        public static long GetTimeDiffInSec(DateTime dt1, DateTime dt2)
        {
            TimeSpan s1,df;
            df = dt1.Subtract(dt2);
            s1 = df.Duration();

            // The result is positive when dt1 is later, negative when it is earlier and 0 when
            // they are equal. Fractional seconds are dropped toward zero, so 1.7 s either way
            // gives 1 or -1.
            if (DateTime.Compare(dt1, dt2) > 0)
            {
                return (long)s1.Days * 24 * 60 * 60 + s1.Hours * 60 * 60 + s1.Minutes * 60 + s1.Seconds;
            }
            else
            {
                return -1 * ((long)s1.Days * 24 * 60 * 60 + s1.Hours * 60 * 60 + s1.Minutes * 60 + s1.Seconds);
            }
        }

        /// <summary>
        /// Return the time difference between time 1 and time 2 in seconds.
        /// </summary>
        /// <param name="s1">Time 1 in epoc seconds.</param>
        /// <param name="s2">Time 2 in epoc seconds.</param>
        /// <returns>Time difference in 秒.</returns>        
        /// 
        public static long GetTimeDiffInSec(long s1, long s2)
        {
            return s1 - s2;
        }

        /// <summary>
        /// Return the time difference between time 1 and time 2 in seconds.
        /// </summary>
        /// <param name="s1">Time 1 in the form of a timestamp.</param>
        /// <param name="s2">Time 2 in the form of a timestamp.</param>
        /// <returns>Time difference in 秒.</returns>        
        /// 
        public static long GetTimeDiffInSec(string s1, string s2)
        {

            DateTime dt1, dt2;

            // Inputs are reduced to dates first, so the result is a multiple of 86400.
            dt1 = Convert.ToDateTime(Timestamp.GetFormattedStandardTimestamp(s1));
            dt2 = Convert.ToDateTime(Timestamp.GetFormattedStandardTimestamp(s2));

            return Timestamp.GetTimeDiffInSec(dt1, dt2);
        }
    }
}
