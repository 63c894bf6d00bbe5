/*
 * Static helpers for path handling, file logging, OS detection, text file reading and writing, and
 * fetching a web page. Every WriteToDebugOutput overload resolves the shared config's
 * logFilePathname through GetLegitimatePathname, which anchors relative paths at the executable's
 * folder from GetAppPathname. Each overload then appends its entry and closes the file within the
 * same call. GetOSInfo builds a version label and appends the bitness reported by
 * GetOSArchitecture, while the calendar and relation lookups map 1-based codes onto WelnotecConsts
 * arrays.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Net;

namespace PriroVo.Utils
{
    public class Misc
    {
        #region Class member variables

        /// <summary>
        /// One Settings instance, created when the class is first used and read by every
        /// WriteToDebugOutput overload for its logFilePathname.
        /// </summary>
        static private Settings config = new Settings();

        #endregion

        /// <summary>
        /// Get filename by removing its extension.
        /// </summary>
        /// <param name="pathname">The pathname to be processed.</param>
        /// <returns>Pathname without extension.</returns>
        ///
        public static string RemovePathnameExtension(string pathname)
        {

            // Only the file-name part is tested for a dot, so "C:\v1.2\readme" comes back
            // unchanged. When the name has a dot, the last dot of the whole path lies in that
            // name, so "C:\a\b.tar.gz" gives "C:\a\b.tar".
            string filename = Path.GetFileName(pathname);

            if (filename.Contains("."))
            {
                return pathname.Substring(0, pathname.LastIndexOf("."));
            }
            else
            {
                return pathname;
            }
        }

        /// <summary>
        /// Recursively get filename by removing all its extensions.
        /// </summary>
        /// <param name="pathname">The pathname to be processed.</param>
        /// <returns>Pathname without extension.</returns>
        ///
        public static string RemoveAllPathnameExtensions(string pathname)
        {

            // Strips one extension per pass until the file-name part has no dot: "C:\a\b.tar.gz"
            // becomes "C:\a\b.tar" and then "C:\a\b". A dot-only name such as "C:\a\.cfg" reduces
            // to "C:\a\".
            while (true)
            {
                string filename = Path.GetFileName(pathname);

                if (!filename.Contains("."))
                {
                    break;
                }
                else
                {
                    pathname = pathname.Substring(0, pathname.LastIndexOf("."));
                }
            }

            return pathname;
        }

        /// <summary>
        /// Opens the log in append mode, creating it if absent, and writes "time&gt; pname&gt;
        /// message" with the time in the current culture's format, then a blank separator line.
        /// </summary>
        public static void WriteToDebugOutput(string s, string pname = "PriroVo")
        {
            StreamWriter log = File.AppendText(Misc.GetLegitimatePathname(config.logFilePathname));
            log.WriteLine(DateTime.Now + "> " + pname + "> " + s);
            log.WriteLine();
            log.Close();
        }

        /// <summary>
        /// Writes a header line, then one tab-indented "[index] = value" line per element, with a
        /// null element written as the text null. No blank separator follows, unlike the string
        /// overload.
        /// </summary>
        public static void WriteToDebugOutput(object[] arr, string pname = "PriroVo")
        {
            StreamWriter log = File.AppendText(Misc.GetLegitimatePathname(config.logFilePathname));
            log.WriteLine(DateTime.Now + "> " + pname);
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == null)
                {
                    log.WriteLine("\t[" + i + "] = " + "null");
                }
                else
                {
                    log.WriteLine("\t[" + i + "] = " + arr[i].ToString());
                }
            }
            log.Close();
        }

        /// <summary>
        /// Same layout as the array overload, keyed by each entry's key in the dictionary's
        /// enumeration order.
        /// </summary>
        public static void WriteToDebugOutput(Dictionary<object, object> dict, string pname = "PriroVo")
        {
            StreamWriter log = File.AppendText(Misc.GetLegitimatePathname(config.logFilePathname));

            log.WriteLine(DateTime.Now + "> " + pname);
            foreach (KeyValuePair<object, object> d in dict)
            {
                if (d.Value == null)
                {
                    log.WriteLine("\t[" + d.Key + "] = " + "null");
                }
                else
                {
                    log.WriteLine("\t[" + d.Key + "] = " + d.Value);
                }
            }
            log.Close();
        }

        /// <summary>
        /// Unlike the other overloads, this one writes no timestamp header and puts a blank line
        /// after every entry.
        /// </summary>
        public static void WriteToDebugOutput(Dictionary<string, object> dict, string pname = "PriroVo")
        {
            StreamWriter log = File.AppendText(Misc.GetLegitimatePathname(config.logFilePathname));

            foreach (KeyValuePair<string, object> d in dict)
            {

                if (d.Value == null)
                {
                    log.WriteLine("\t[" + d.Key + "] = " + "null");
                }
                else
                {
                    log.WriteLine("\t[" + d.Key + "] = " + d.Value);
                }
                log.WriteLine();

            }
            log.Close();
        }

        public static string GetAppPathname()
        {
            string appPathname = Application.ExecutablePath;
            // Keeps everything before the last backslash (slash under Mono), without a trailing
            // one: "C:\App\x.exe" gives "C:\App".
            return appPathname.Substring(0, appPathname.LastIndexOfAny(new char[] { '\\', '/' }));
        }

        public static int GetOSArchitecture()
        {
            // A 32-bit process on 64-bit Windows finds the system's architecture in
            // PROCESSOR_ARCHITEW6432. Only the first three characters are compared, ignoring
            // case. An absent variable counts as 32-bit.
            string pa = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432") ?? Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // Only "x86" or a missing value gives 32, so "AMD64" and "IA64" both give 64.
            return ((String.IsNullOrEmpty(pa) || String.Compare(pa, 0, "x86", 0, 3, true) == 0) ? 32 : 64);
        }

        /// <summary>
        /// Win9x versions are told apart by minor number and NT versions by major number. An
        /// unmatched version gives an empty string, and any NT 6.x with a nonzero minor gets the
        /// Win7 label. Example: NT 6.1 with "Service Pack 1" under a 64-bit OS yields "Win7 /
        /// Win2008-R2 Service Pack 1 64-bit".
        /// </summary>
        public static string GetOSInfo()
        {
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;

            string operatingSystem = "";

            if (os.Platform == PlatformID.Win32Windows)
            {
                switch (vs.Minor)
                {
                    case 0:
                        operatingSystem = "Win95";
                        break;
                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                        {
                            operatingSystem = "Win98SE";
                        }
                        else
                        {
                            operatingSystem = "Win98";
                        }
                        break;
                    case 90:
                        operatingSystem = "WinMe";
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                switch (vs.Major)
                {
                    case 3:
                        operatingSystem = "WinNT3.51";
                        break;
                    case 4:
                        operatingSystem = "WinNT4.0";
                        break;
                    case 5:
                        if (vs.Minor == 0)
                            operatingSystem = "Win2000";
                        else if (vs.Minor == 1)
                            operatingSystem = "WinXP";
                        else
                            operatingSystem = "Win2003";
                        break;
                    case 6:
                        if (vs.Minor == 0)
                            operatingSystem = "WinVista / Win2008";
                        else
                            operatingSystem = "Win7 / Win2008-R2";
                        break;
                }
            }
            // Service pack and bitness suffixes are added only when a label was found, so an
            // unrecognized OS returns "" rather than just "64-bit".
            if (operatingSystem != "")
            {
                // Get service pack info
                if (os.ServicePack != "")
                {
                    operatingSystem += " " + os.ServicePack;
                }
                // Get platform architecture info
                operatingSystem += " " + Misc.GetOSArchitecture().ToString() + "-bit";
            }

            return operatingSystem;

        }

        public static bool IsNumber(String s)
        {
            int n;
            // Uses the current culture and accepts surrounding whitespace and a sign, so "-5" is
            // true. "3.5", values beyond Int32 such as "99999999999", and null all give false.
            bool isNumeric = int.TryParse(s, out n);
            if (isNumeric)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsFile(string path)
        {
            // A path naming a directory is rejected before the file test, and a path that does not
            // exist gives false; IsFolder applies the same two checks from the other side.
            if (Directory.Exists(path))
            {
                return false;
            }
            else if (File.Exists(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsFolder(string path)
        {
            if (Directory.Exists(path))
            {
                return true;
            }
            else if (File.Exists(path))
            {
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// With an app folder of "D:\App": "C:\x.log" is returned as is, ".\logs\a.log" and
        /// "\logs\a.log" both become "D:\App\logs\a.log", and "a.log" becomes "D:\App\a.log". Only
        /// backslash forms are recognized, so "C:/x.log" falls to the last branch.
        /// </summary>
        public static string GetLegitimatePathname(string pathname)
        {
            string appPathname = GetAppPathname();

            if (pathname.IndexOf(":\\") == 1)
            {
                return pathname;
            }
            else if (pathname.IndexOf(".\\") == 0)
            {
                // Keeps the text from the first backslash, which is at index 1 here, so only the
                // leading dot is dropped.
                return appPathname + pathname.Substring(pathname.IndexOf("\\"));
            }
            else if (pathname.IndexOf("\\") == 0)
            {
                return appPathname + pathname;
            }
            else
            {
                return appPathname + "\\" + pathname;
            }
        }

        /// <summary>
        /// Retrieve calendar name by type code. (1 or 2, etc.)
        /// </summary>
        /// <param name="calendarType">Calendar type code. (1 or 2, etc.)</param>
        /// <returns>Calendar string. (公历 or 农历, etc.)</returns>
        /// 
        public static string GetCalendarName(int calendarType)
        {
            // Codes 1 to 3 map to indexes 0 to 2, and any "其它" text in the entry is removed; every
            // other code gives an empty string.
            if (calendarType >= 1 && calendarType <= 3)
            {
                return WelnotecConsts.CalendarTypes[calendarType - 1].Replace("其它", "");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Retrieve blood relation name by type code. (1 or 2, etc.)
        /// </summary>
        /// <param name="relationType">Blood relation type code. (1 or 2, etc.)</param>
        /// <returns>Blood relation string. (祖先 or 父母, etc.)</returns>
        /// 
        public static string GetRelationName(int relationType)
        {
            // Codes 1 to 7 map to indexes 0 to 6 of RelationTypes, and any other code gives an
            // empty string.
            if (relationType >= 1 && relationType <= 7)
            {
                return WelnotecConsts.RelationTypes[relationType - 1];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Appends to an existing file or creates a new one, writing content exactly as given with
        /// no added newline. It returns true whenever it completes, and file-access exceptions
        /// reach the caller.
        /// </summary>
        public static bool WriteToTextFile(string fn, string content)
        {
            StreamWriter sw;

            if (File.Exists(fn))
            {
                sw = File.AppendText(fn);
            }
            else
            {
                sw = File.CreateText(fn);
            }

            sw.Write(content);
            sw.Close();

            return true;

        }

        public static string ReadFromTextFile(string fn)
        {
            // A missing file gives the same empty string as an empty file.
            if (!File.Exists(fn))
            {
                return string.Empty;
            }
            else
            {
                StreamReader sr = File.OpenText(fn);
                string sAll = sr.ReadToEnd();
                sr.Close();

                return sAll;
            }
        }

        /// <summary>
        /// Any exception, including a bad URL, a timeout or an error status thrown by GetResponse,
        /// is caught and "0" is returned. A page whose body is exactly "0" therefore looks the same
        /// as a failure.
        /// </summary>
        public static string DownloadWebPage(string urlAddress)
        {
            string stringPage = "";

            try
            {
                // Setup connection with URL
                HttpWebRequest request = (HttpWebRequest) WebRequest.Create(urlAddress);
                // The 2000 ms limit applies to GetResponse; reading the body falls under
                // ReadWriteTimeout, which keeps its default.
                request.Timeout = 2000;

                // Get response and read stream
                WebResponse response = request.GetResponse();
                Stream responseStream = response.GetResponseStream();

                // Convert contents into a string
                StreamReader reader = new StreamReader(responseStream);
                // The reader takes its encoding from a byte-order mark if present, otherwise
                // UTF-8, and ignores any charset the server declares.
                stringPage = reader.ReadToEnd();

                // Close connection
                reader.Close();
                responseStream.Close();
                response.Close();

                return stringPage;

            }
            catch (System.Exception)
            {

                return "0";

            }
        }

    }
}
