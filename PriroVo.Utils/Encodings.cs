using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web;

namespace PriroVo.Utils
{
    /// <summary>
    /// Base64, XOR, GB2312 URL and gzip conversions used by the data layer and the dialogs.
    /// </summary>
    public static class Encodings
    {
        private const char xorKey = (char)0x15;

        public static string ToBase64EncodedString(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        public static string ToBase64EncodedString(byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }

        /// <returns>The decoded text, or null when s is not Base64.</returns>
        public static string ToBase64DecodedString(string s)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(s));
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public static byte[] ToBase64DecodedBytes(string s)
        {
            return Convert.FromBase64String(s);
        }

        /// <param name="bytes">Base64 text as ASCII bytes, as a content_data blob holds it.</param>
        public static byte[] ToBase64DecodedBytes(byte[] bytes)
        {
            return Convert.FromBase64String(Encoding.ASCII.GetString(bytes));
        }

        public static Image ToImageFromBase64EncodedBytes(byte[] bytes)
        {
            // GDI+ reads from the stream for the image's lifetime, so it is left open.
            return Image.FromStream(new MemoryStream(ToBase64DecodedBytes(bytes)));
        }

        /// <summary>XORs every character with one key, so coding twice gives the text back.</summary>
        public static string XorCodedAsciiString(string s)
        {
            char[] chars = s.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = (char)(chars[i] ^ xorKey);
            }
            return new string(chars);
        }

        public static string UrlEncodingByGb2312(string s)
        {
            return HttpUtility.UrlEncode(s, Encoding.GetEncoding("gb2312"));
        }

        public static string UrlDecodingByGb2312(string s)
        {
            return HttpUtility.UrlDecode(s, Encoding.GetEncoding("gb2312"));
        }

        /// <summary>Compresses pathname into pathname + ".gz".</summary>
        public static void CreateGzipFile(string pathname)
        {
            using (FileStream input = File.OpenRead(pathname))
            using (FileStream output = File.Create(pathname + ".gz"))
            using (GZipStream gz = new GZipStream(output, CompressionMode.Compress))
            {
                input.CopyTo(gz);
            }
        }

        /// <summary>Decompresses a ".gz" file into the same pathname without ".gz".</summary>
        public static void CreateUnGzipFile(string pathname)
        {
            using (FileStream input = File.OpenRead(pathname))
            using (GZipStream gz = new GZipStream(input, CompressionMode.Decompress))
            using (FileStream output = File.Create(pathname.Substring(0, pathname.Length - ".gz".Length)))
            {
                gz.CopyTo(output);
            }
        }
    }
}
