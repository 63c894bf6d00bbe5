using System;
using System.Data.SQLite;
using System.Windows.Forms;
using PriroVo.Utils;

namespace PriroVo.DbComm
{
    public class WelnotecDbUponStart
    {
        /// <summary>
        /// 程序启动时调用。根据设定文件组合出数据库连接字符串、供程序运行期间用。
        /// </summary>
        /// <returns></returns>
        public static string GetDataSourceString()
        {
            Settings settings = new Settings();
   
            // The configured path is normalised before use so the connection string gets a usable
            // file path; the native library does not map backslashes under Mono.
            string dbPathname = Misc.GetLegitimatePathname(settings.databasePathname).Replace('\\', System.IO.Path.DirectorySeparatorChar);
            string sqliteVersion = "3";
            // Pooling is off, so Max Pool Size below has no effect.
            bool pooling = false;
            bool openReadOnly = false;
            bool utf8Encoding = true;
            int maxPoolSize = 100;

            // Booleans format as "True"/"False", which the SQLite connection string parser
            // accepts.
            return string.Format(
                "Data Source={0};Version={1};Pooling={2};Read Only={3};UTF8Encoding={4};Max Pool Size={5};",
                dbPathname, sqliteVersion, pooling, openReadOnly,
                utf8Encoding, maxPoolSize);
        }

        /// <summary>
        /// 创建数据库文件
        /// </summary>
        public static void CreateDbFile()
        {
            WelnotecDbUtils.CreateDbFile(null);
        }

        /// <summary>
        /// 升级数据库中的表及字段
        /// </summary>
        public static void AlterDbSchema()
        {
        }

        /// <summary>
        /// 删除垃圾数据
        /// </summary>
        public static void CleanCorruptedDbData()
        {
        }
    }
}
