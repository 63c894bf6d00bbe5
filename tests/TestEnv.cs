using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriroVo.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriroVo.Tests
{
    /// <summary>
    /// Test helpers: a fresh program folder in the temp folder for every test, message boxes closed
    /// and recorded, and the message loop pumped while a dialog's background worker runs.
    /// </summary>
    public static class TestEnv
    {
        public static readonly List<string> Messages = new List<string>();
        public static string Folder;

        /// <summary>
        /// The settings name files under the program's folder; under the test host that is the
        /// SDK's folder, so each path climbs to the root and down into the temp folder.
        /// </summary>
        public static string UnderApp(string absolute)
        {
            int depth = Misc.GetAppPathname().Split('/').Length - 1;
            return string.Concat(Enumerable.Repeat("\\..", depth)) + absolute.Replace('/', '\\');
        }

        /// <summary>
        /// Points every path setting at a new temp folder and runs the program's start-up on it.
        /// </summary>
        public static void FreshStart()
        {
            Folder = Path.Combine(Path.GetTempPath(), "priro-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Settings s = new Settings();
            s.databasePathname = UnderApp(Folder + "/db/PriroVo.db");
            s.tableCreationScriptPathname = UnderApp(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/db/PriroVo.sql");
            s.logFilePathname = UnderApp(Folder + "/log/PriroVo.log");
            s.xmlFilePathname = UnderApp(Folder + "/xml/");
            s.tempFilePathname = UnderApp(Folder + "/temp/");
            s.cachePathname = UnderApp(Folder + "/cache/");
            s.updateUrl = "http://127.0.0.1:9/PriroVoSetup.txt";
            s.databaseUpdated = 0;
            s.Save();
            Collect(() => Program.Start());
        }

        /// <summary>
        /// Runs an action; every message box opened meanwhile is closed and its text recorded.
        /// </summary>
        public static List<string> Collect(Action action)
        {
            Messages.Clear();
            Timer timer = new Timer();
            timer.Interval = 30;
            timer.Tick += delegate { CloseMessageBoxes(); };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return new List<string>(Messages);
        }

        /// <summary>
        /// Pumps messages, closing message boxes, until the condition holds (at most 60 seconds).
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                CloseMessageBoxes();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null && f.Visible)
                {
                    Messages.Add((string)text.GetValue(f));
                    f.Close();
                }
            }
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(object form, string buttonName)
        {
            Field<Button>(form, buttonName).PerformClick();
        }
    }
}
