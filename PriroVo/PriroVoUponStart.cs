/*
 * Startup routines that share one static Settings instance: each method reads paths, flags or
 * timestamps from it, and those that change it call Save right away. CreateFolders turns the
 * configured file paths into folders and creates any that are missing. CleanFiles deletes leftover
 * XML files. UpdateDatabase tidies member rows and adds missing columns, then records completion
 * in the settings. CheckUpdate compares a downloaded timestamp with the stored one.
 */
using System;
using System.IO;
using System.Windows.Forms;

using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    public class PriroVoUponStart
    {
        /// <summary>
        /// Shared by every method here; a change to a setting is persisted only when Save is called
        /// after it.
        /// </summary>
        private static Settings config = new Settings();

        /*
         * Clear running environment
         */
        public static void ResetConfig()
        {
            config.userRegistrationInfo = "";
            config.Save();
        }

        public static void CheckOS()
        {
            string osInfo = Misc.GetOSInfo();
            // The warning is skipped only when the string names WinXP or Win7 and also contains
            // "32-bit"; for example, "Win7 64-bit" still warns. The check only shows a message and
            // never stops startup.
            if ((osInfo.IndexOf("WinXP") == -1 && osInfo.IndexOf("Win7") == -1) || osInfo.IndexOf("32-bit") == -1)
            {
                MessageBox.Show("您目前的微软操作系统是 " + osInfo + "。\r\n\r\n而“族脉家谱”目前只在32位 WinXP/Win7 环境里经过严格的测试。\r\n\r\n故我们不建议您在本电脑环境里运行本程序。");
            }
        }

        public static void SetRunningMode(string modeStr)
        {
            config.runningMode = modeStr;
            config.Save();
        }

        public static void CreateFolders()
        {
            string[] pathArr = { config.cachePathname, config.databasePathname, config.logFilePathname, 
                                 config.tempFilePathname, config.xmlFilePathname };
            for (int i = 0; i < pathArr.Length; ++i)
            {
                // A drive prefix is dropped only when the colon is the second character:
                // "C:\\PriroVo\\db\\a.mdb" becomes "\\PriroVo\\db\\a.mdb".
                if (pathArr[i].IndexOf(":") == 1) pathArr[i] = pathArr[i].Substring(pathArr[i].IndexOf(":") + 1);
                int j = pathArr[i].LastIndexOf("\\");
                // A path whose last backslash is at index 0, such as "\\cache", is kept whole;
                // otherwise the last segment is cut, so "\\PriroVo\\db\\a.mdb" becomes
                // "\\PriroVo\\db".
                if (pathArr[i].Substring(0, j).Length == 0)
                    pathArr[i] = pathArr[i].Substring(j);
                else
                    pathArr[i] = pathArr[i].Substring(0, j);
            }
            // These are declared outside the try so the catch can report the path being handled
            // when the failure happened.
            String partialName = String.Empty, fullName = String.Empty;
            try
            {
                // Several settings can share a parent folder, so duplicates are removed and each
                // folder is resolved and checked only once.
                pathArr = Strings.GetUniqueStringArrayByHashing(pathArr);
                // This is set when any folder had to be created, so the advice message after the
                // loop appears at most once.
                bool bCreateFolder = false;
                foreach (string curPath in pathArr)
                {
                    partialName = curPath;
                    fullName = Misc.GetLegitimatePathname(curPath);
                    // If the resolved path contains "Program Files\\PriroVo" twice, everything
                    // between the first and the last occurrence is cut: "C:\\Program
                    // Files\\PriroVo\\Program Files\\PriroVo\\cache" becomes "C:\\Program
                    // Files\\PriroVo\\cache".
                    if (fullName.IndexOf("Program Files\\PriroVo") != fullName.LastIndexOf("Program Files\\PriroVo"))
                    {
                        int start = fullName.IndexOf("\\Program Files\\PriroVo");
                        int end = fullName.LastIndexOf("\\Program Files\\PriroVo");
                        string newPartialPath = fullName.Substring(end);
                        fullName = fullName.Substring(0, start) + newPartialPath;
                    }
                    if (!System.IO.Directory.Exists(fullName))
                    {
                        bCreateFolder = true;
                        System.IO.Directory.CreateDirectory(fullName);
                    }
                }
                if (bCreateFolder)
                {
                    MessageBox.Show("请您确认在“族脉网”上获取最新版本“族脉家谱”，并下载安装。");
                }
            }
            catch (Exception)
            {
                // Any failure in de-duplication, path resolution or creation ends the loop, so the
                // remaining folders are not created.
                MessageBox.Show("对不起，“族脉家谱”启动时，它所在的文件系统被查有问题：\r\n\r\n" +
                                "ExecutablePath: " + Application.ExecutablePath + "\r\n" +
                                "partialName: " + partialName + "\r\n" +
                                "fullName: " + fullName + "\r\n\r\n" +
                                "为此，您将无法正常操作某些软件功能。");
            }
        }

        /// <summary>
        /// Objective: to clean all those files created during last time
        /// running of software that might be left stalled and became useless.
        /// </summary>
        public static void CleanFiles()
        {
            string path = config.xmlFilePathname;
            // Only .xml files directly in the resolved folder are removed; subfolders are left
            // alone. There is no catch, so an exception goes to the caller.
            string[] files = System.IO.Directory.GetFiles(Misc.GetLegitimatePathname(path), "*.xml");
            foreach(string file in files) {
                System.IO.FileInfo fi = new System.IO.FileInfo(file);
                fi.Delete();
            }
        }

        /// <summary>
        /// Tidies up the native database (removes orphaned members, fills empty
        /// fields) and adds the columns that older databases lack.
        /// </summary>
        /// <returns>true if all updates succeeded, otherwise false.</returns>
        public static bool UpdateDatabase()
        {
            try
            {
                // This one-slot array is reused, so each batch call runs just the statement last
                // written into it.
                String[] queryArr = { String.Empty };
                // Members above level 1 whose parent id matches no member are deleted. Their own
                // children are checked against the table as it was before this delete, so they are
                // caught on a later run.
                queryArr[queryArr.Length - 1] =
                    "delete from welnotec_members where member_id in (select m.member_id from welnotec_members m where m.level>1 and m.parent_member_id not in (select member_id from welnotec_members))";
                WelnotecDbUtils.UpdateDatabaseInBatch(queryArr);
                queryArr[queryArr.Length - 1] = "update welnotec_members set is_alive='' where is_alive is null";
                WelnotecDbUtils.UpdateDatabaseInBatch(queryArr);
                queryArr[queryArr.Length - 1] = "update welnotec_members set sibling_order='' where sibling_order is null";
                WelnotecDbUtils.UpdateDatabaseInBatch(queryArr);

                // Each column is added only when it is missing, so no statement runs twice.
                if (!WelnotecDbUtils.dataFieldExists("is_hotspot", "welnotec_members"))
                {
                    queryArr[queryArr.Length - 1] = "alter table welnotec_members add is_hotspot int default 0 not null";
                    WelnotecDbUtils.UpdateDatabaseInBatch(queryArr);
                }

                if (!WelnotecDbUtils.dataFieldExists("branch_name", "welnotec_families"))
                {
                    queryArr[queryArr.Length - 1] = "alter table welnotec_families add branch_name varchar(255)";
                    WelnotecDbUtils.UpdateDatabaseInBatch(queryArr);
                }

                // At last, set finish updating db flag
                config.databaseUpdated = 1;
                config.Save();

                return true;
            }
            catch (Exception ex)
            {
                // On any failure, databaseUpdated is not set, because the flag is written only
                // after every statement has run.
                MessageBox.Show("对不起，您升级数据库的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
                return false;
            }
        }

        public static bool CheckUpdate()
        {
            // The page must be a bare integer, or long.Parse throws. Neither the download nor the
            // parse is caught here.
            string latestLastUpdateTime = Misc.DownloadWebPage(config.updateUrl);
            long latestLastUpdateTimeL = long.Parse(latestLastUpdateTime);
            long nativeLastUpdateTimeL = config.lastUpdateTime;
            // A stored value of zero only records the server time and reports no update. With 100
            // stored, a server value of 150 is saved and returns true, while 100 or 90 returns
            // false and leaves the setting unchanged.
            if (nativeLastUpdateTimeL == 0) {
                config.lastUpdateTime = latestLastUpdateTimeL;
                config.Save();
                return false;
            } else if (latestLastUpdateTimeL > nativeLastUpdateTimeL) {
                config.lastUpdateTime = latestLastUpdateTimeL;
                config.Save();
                return true;
            }
            return false;
        }

    }
}
