/*
 * Tests for SQLite schema creation, encoding helpers and string utilities. In the schema test,
 * TestEnv.FreshStart runs first. The settings for a second database are saved before the
 * parameterless CreateDbFile and CreateDbSchema calls, which are expected to read them. Each
 * encoding test feeds a helper's output back into its inverse and compares the result with the
 * input.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using PriroVo.DbComm;
using PriroVo.Utils;
using Xunit;

namespace PriroVo.Tests
{
    public class SchemaTests
    {
        /// <summary>
        /// The twelve table names that the schema step must produce; the count of 12 asserted below
        /// matches this list.
        /// </summary>
        private static readonly string[] tables = {
            "welnotec_families", "welnotec_user_rights", "welnotec_family_content_catalogs", "welnotec_family_contents",
            "welnotec_family_newsletters", "welnotec_members", "welnotec_member_spouse", "welnotec_member_friends",
            "welnotec_member_stories", "welnotec_member_newsletters", "welnotec_member_content_catalogs", "welnotec_member_contents" };

        [Fact]
        public void CreateDbSchemaMakesEveryTableOnceAndTheDataClassesOpenThem()
        {
            TestEnv.FreshStart();
            SQLiteDb db = new SQLiteDb();
            // This row goes in before CreateDbSchema runs, so the count of 1 afterwards shows that
            // the schema step keeps existing tables and their data.
            db.ExecuteNonQuery("insert into welnotec_families (family_name) values ('王氏')");
            WelnotecDbUtils.CreateDbSchema();
            Assert.Equal(1L, db.GetScalarData<long>("select count(*) from welnotec_families"));
            Assert.Equal(12L, db.GetScalarData<long>("select count(*) from sqlite_master where type='table' and name like 'welnotec_%'"));
            foreach (string t in tables)
            {
                // Each data class, opened by table name alone, must report that same name back.
                Assert.Equal(t, new SQLiteDbObject(t).TableName);
            }
            // UpdateDatabase adds its columns on the first start only, also to empty tables.
            Assert.True(WelnotecDbUtils.dataFieldExists("is_hotspot", "welnotec_members"));
            Assert.True(WelnotecDbUtils.dataFieldExists("branch_name", "welnotec_families"));
            Assert.False(WelnotecDbUtils.dataFieldExists("no_such_column", "welnotec_members"));

            // The setting may name several scripts, separated by ';'; each is checked and run in turn.
            string extra = Path.Combine(TestEnv.Folder, Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(extra, "create table extra_notes (note text);");
            Settings s = new Settings();
            // Replace changes the path only where it contains PriroVo.db; this points the rerun at
            // a fresh file.
            s.databasePathname = s.databasePathname.Replace("PriroVo.db", "Second.db");
            // The extra script is appended after a ';' separator, in the form TestEnv.UnderApp
            // gives it.
            s.tableCreationScriptPathname += ";" + TestEnv.UnderApp(extra);
            s.Save();
            WelnotecDbUtils.CreateDbFile();
            WelnotecDbUtils.CreateDbSchema();
            // 13 is the twelve welnotec tables plus extra_notes from the appended script.
            Assert.Equal(13L, new SQLiteDb().GetScalarData<long>("select count(*) from sqlite_master where type='table' and (name like 'welnotec_%' or name='extra_notes')"));
        }
    }

    public class EncodingsTests
    {
        [Fact]
        public void Base64AndXorRoundTrip()
        {
            // The text mixes Chinese and ASCII, so the round trip checks that the encoding
            // preserves multibyte characters.
            Assert.Equal("族脉 family", Encodings.ToBase64DecodedString(Encodings.ToBase64EncodedString("族脉 family")));
            byte[] bytes = { 0, 1, 254, 255 };
            Assert.Equal(bytes, Encodings.ToBase64DecodedBytes(Encodings.ToBase64EncodedString(bytes)));
            // The decoder also accepts the Base64 text as ASCII bytes.
            Assert.Equal(bytes, Encodings.ToBase64DecodedBytes(Encoding.ASCII.GetBytes(Encodings.ToBase64EncodedString(bytes))));
            // Input that is not Base64 gives null rather than an exception.
            Assert.Null(Encodings.ToBase64DecodedString("not base64!"));
            Assert.NotEqual("torteno", Encodings.XorCodedAsciiString("torteno"));
            // Applying the XOR coding twice restores the input.
            Assert.Equal("torteno", Encodings.XorCodedAsciiString(Encodings.XorCodedAsciiString("torteno")));
            Assert.Equal("王", Encodings.UrlDecodingByGb2312(Encodings.UrlEncodingByGb2312("王")));
        }

        [Fact]
        public void GzipFileAndBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, "<a>家谱</a>");
            // CreateGzipFile writes file + ".gz"; deleting the source forces the next call to
            // rebuild it from the archive alone.
            Encodings.CreateGzipFile(file);
            File.Delete(file);
            Encodings.CreateUnGzipFile(file + ".gz");
            Assert.Equal("<a>家谱</a>", File.ReadAllText(file));
        }

        [Fact]
        public void ImageFromBase64Bytes()
        {
            MemoryStream ms = new MemoryStream();
            new Bitmap(3, 2).Save(ms, ImageFormat.Png);
            // A 3×2 PNG arrives as Base64 text in ASCII bytes; its size must survive decoding.
            Image img = Encodings.ToImageFromBase64EncodedBytes(Encoding.ASCII.GetBytes(Convert.ToBase64String(ms.ToArray())));
            Assert.Equal(new Size(3, 2), img.Size);
        }
    }

    public class StringsTests
    {
        [Fact]
        public void SortStringArrayReturnsOriginalIndexes()
        {
            string[] items = { "c", "a", "b", "a" };
            // The array is sorted in place, and the returned array holds original positions:
            // "c","a","b","a" gives a(1), a(3), b(2), c(0), with equal items kept in their first
            // order.
            int[] orders = Strings.SortStringArray(ref items, null);
            Assert.Equal(new[] { "a", "a", "b", "c" }, items);
            Assert.Equal(new[] { 1, 3, 2, 0 }, orders);
        }

        [Fact]
        public void ValidatorsTheFormsUse()
        {
            Assert.True(Strings.IsValidTimestamp("1950年3月5日"));
            // Full-width digits and dash are accepted, and so is a bare year.
            Assert.True(Strings.IsValidTimestamp("１９８８－３－５"));
            Assert.True(Strings.IsValidTimestamp("１９２０年"));
            Assert.False(Strings.IsValidTimestamp("三月"));
            Assert.True(Strings.IsValidEmailAddress(" a_b@x-y.com "));
            // Surrounding spaces pass, but an uppercase letter fails.
            Assert.False(Strings.IsValidEmailAddress("A@b.com"));
            Assert.True(Strings.IsChineseByRegex("王家"));
            Assert.False(Strings.IsChineseByRegex("王a"));
            Assert.True(Strings.HasChinesePunctuations("王（家）"));
            // A CRLF pair becomes a single space.
            Assert.Equal("a b", "a\r\nb".RemoveLinefeeds());
        }

        [Fact]
        public void ShihaoFromLevel()
        {
            Assert.Equal("第一世", Strings.GetShihaoFromLevel(1));
            Assert.Equal("第十二世", Strings.GetShihaoFromLevel(12));
            // 101 needs the zero marker: 一百零一.
            Assert.Equal("第一百零一世", Strings.GetShihaoFromLevel(101));
            // Level -1 reads as 前二世.
            Assert.Equal("前二世", Strings.GetShihaoFromLevel(-1));
            Assert.Equal(12, Strings.GetShihaoFromString("第十二世"));
        }

        [Fact]
        public void UniqueStringsTimeDifferencesAndComboItems()
        {
            // First occurrences are kept in order, null counts as a value, and later duplicates
            // are dropped.
            Assert.Equal(new[] { "甲", null, "乙" }, Strings.GetUniqueStringArrayByComparison(new[] { "甲", null, "乙", "甲", null }));
            // The first date minus the second: 36524 days × 86400 = 3155673600 seconds.
            Assert.Equal(3155673600L, Timestamp.GetTimeDiffInSec(new DateTime(2000, 1, 1), new DateTime(1900, 1, 1)));
            Assert.Equal(-3155673600L, Timestamp.GetTimeDiffInSec(new DateTime(1900, 1, 1), new DateTime(2000, 1, 1)));
            // A default text that is not among the items adds no empty entry.
            System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();
            PriroVoUtils.placeComboBox(cb, PriroVoUtils.makeComboItems(new[] { "甲", "乙" }, "请选择 ...", "丙"));
            // Two items give three entries, so makeComboItems adds exactly one entry beside them.
            Assert.Equal(3, cb.Items.Count);
        }
    }
}
