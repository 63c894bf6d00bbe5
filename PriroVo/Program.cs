using System;
using System.Windows.Forms;

using PriroVo.DbComm;
using PriroVo.Utils;

namespace PriroVo
{
    public static class Program
    {
        /// <summary>
        /// Arguments: "debug" or "release" sets the running mode (debug logs every SQL command),
        /// "reset" clears the saved registration.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg == "debug" || arg == "release")
                {
                    PriroVoUponStart.SetRunningMode(arg);
                }
                else if (arg == "reset")
                {
                    PriroVoUponStart.ResetConfig();
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Prepares folders and the database on every start; the database is upgraded until an
        /// upgrade has succeeded once.
        /// </summary>
        public static void Start()
        {
            PriroVoUponStart.CheckOS();
            PriroVoUponStart.CreateFolders();
            PriroVoUponStart.CleanFiles();
            WelnotecDbUponStart.CreateDbFile();
            WelnotecDbUtils.CreateDbSchema();
            if (new Settings().databaseUpdated == 0)
            {
                PriroVoUponStart.UpdateDatabase();
            }
            if (PriroVoUponStart.CheckUpdate())
            {
                MessageBox.Show("“族脉家谱”已有新版本，请您在“族脉网”上获取并下载安装。");
            }
        }
    }
}
