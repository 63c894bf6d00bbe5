using System;
using System.Collections.Generic;
using System.Drawing;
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
            int depth = Path.GetDirectoryName(Application.ExecutablePath).Split('/').Length - 1;
            return string.Concat(Enumerable.Repeat("\\..", depth)) + absolute.Replace('/', '\\');
        }

        /// <summary>
        /// Points every path setting at a new temp folder and runs the program's start-up on it.
        /// </summary>
        public static void FreshStart(string updateUrl = "http://127.0.0.1:9/PriroVoSetup.txt")
        {
            // The program keeps some settings in static instances, so every folder but the
            // database's stays the same for the whole run.
            if (Folder == null)
            {
                Folder = Path.Combine(Path.GetTempPath(), "priro-test-" + Guid.NewGuid().ToString("N"));
            }
            string db = Path.Combine(Folder, "db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(db);
            Settings s = new Settings();
            s.databasePathname = UnderApp(db + "/PriroVo.db");
            s.tableCreationScriptPathname = UnderApp(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/db/PriroVo.sql");
            s.logFilePathname = UnderApp(Folder + "/log/PriroVo.log");
            s.xmlFilePathname = UnderApp(Folder + "/xml/");
            s.tempFilePathname = UnderApp(Folder + "/temp/");
            s.cachePathname = UnderApp(Folder + "/cache/");
            s.updateUrl = updateUrl;
            s.lastUpdateTime = 0;
            s.runningMode = "release";
            s.userRegistrationInfo = "";
            s.databaseUpdated = 0;
            s.Save();
            Restart();
        }

        /// <summary>
        /// Starts the program again, as a new process does: the classes that keep their settings
        /// in static instances read them anew.
        /// </summary>
        public static List<string> Restart()
        {
            foreach (Type t in new[] { typeof(PriroVoUponStart), typeof(Misc) })
            {
                t.GetField("config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Settings());
            }
            return Collect(() => Program.Start());
        }

        /// <summary>
        /// Runs an action; every message box opened meanwhile is closed and its text recorded.
        /// </summary>
        public static List<string> Collect(Action action)
        {
            Messages.Clear();
            ClosingBoxes(action);
            return new List<string>(Messages);
        }

        private static void ClosingBoxes(Action action)
        {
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
        }

        /// <summary>
        /// Pumps messages, closing message boxes, until the condition holds (at most 60 seconds).
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            ClosingBoxes(delegate
            {
                while (!done() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            });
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

namespace PriroVo.Tests
{
    /// <summary>
    /// Drives the main window as a user does: menu items, the tree, and the forms they open.
    /// </summary>
    public static class Ui
    {
        public static FormMain ShowMain()
        {
            FormMain main = new FormMain();
            main.Show();
            return main;
        }

        public static List<string> Menu(FormMain main, string menu, string item)
        {
            ToolStripMenuItem top = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == menu);
            return TestEnv.Collect(() => top.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick());
        }

        public static T Open<T>(FormMain main, string menu, string item) where T : Form
        {
            Menu(main, menu, item);
            return Application.OpenForms.OfType<T>().Last();
        }

        public static TreeView Tree(FormMain main)
        {
            return TestEnv.Field<TreeView>(main, "familyTreeView");
        }

        public static void Set(Form form, string textBox, string text)
        {
            TestEnv.Field<TextBox>(form, textBox).Text = text;
        }

        /// <summary>A key pressed in a control of a form: the key-down, character and key-up messages that X sends it.</summary>
        public static void Key(Form form, string control, Keys key)
        {
            Type xplatUi = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo send = xplatUi.GetMethod("SendMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            Control c = TestEnv.Field<Control>(form, control);
            c.Focus();
            foreach (int m in new[] { 0x100, 0x102, 0x101 })
            {
                // Enter and Backspace have the same number as key and as character.
                send.Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, m), new IntPtr((int)key), IntPtr.Zero });
            }
        }

        public static List<string> Press(Form form, string button)
        {
            return TestEnv.Collect(() => TestEnv.Click(form, button));
        }

        /// <summary>The pointer enters a button: the forms check their fields then.</summary>
        public static List<string> Hover(Form form, string button)
        {
            Button b = TestEnv.Field<Button>(form, button);
            MethodInfo onEnter = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
            return TestEnv.Collect(() => onEnter.Invoke(b, new object[] { EventArgs.Empty }));
        }

        /// <summary>Presses the button above the list of a tab of the main window.</summary>
        public static List<string> AddButton(FormMain main, string tab)
        {
            TabControl tabs = TestEnv.Field<TabControl>(main, "detailTabControl");
            TabPage page = tabs.TabPages.Cast<TabPage>().First(p => p.Text == tab);
            tabs.SelectedTab = page;
            return TestEnv.Collect(() => page.Controls.OfType<Button>().Single().PerformClick());
        }

        /// <summary>Adds a spouse ("配偶") or a friend ("好友") of the selected member by its tab's button and form.</summary>
        public static List<string> AddPerson(FormMain main, string tab, string name, bool chooseAlive = true)
        {
            AddButton(main, tab);
            Form f = Application.OpenForms.Cast<Form>().Last();
            string kind = tab == "配偶" ? "Spouse" : "Friend";
            Set(f, "edit" + kind + "NameTextBox", name);
            if (chooseAlive)
            {
                TestEnv.Field<ComboBox>(f, "edit" + kind + "IsAliveCombo").SelectedIndex = 1;
                Key(f, "edit" + kind + "IsAliveCombo", Keys.Enter);
            }
            return Press(f, "edit" + kind + "OkBtn");
        }

        /// <summary>Right-clicks the control of a card that owns its context menu, and clicks an item.</summary>
        public static List<string> CardMenu(Control card, string item)
        {
            Control owner = card.Controls.Cast<Control>().First(c => c.ContextMenuStrip != null);
            ContextMenuStrip menu = owner.ContextMenuStrip;
            return TestEnv.Collect(() =>
            {
                // Mono's handler of WM_CONTEXTMENU, as a right click sends it.
                object[] msg = { Message.Create(owner.Handle, 0x7B, owner.Handle, new IntPtr(-1)) };
                typeof(Control).GetMethod("WmContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, msg);
                menu.Items.Cast<ToolStripItem>().First(i => i.Text == item && i.Available).PerformClick();
                menu.Close();
            });
        }

        /// <summary>Fills the open DialogAddImage with a new picture of one colour (PNG and 8 wide unless told) and presses OK.</summary>
        public static List<string> AddImage(Color color, System.Drawing.Imaging.ImageFormat format = null, int width = 8)
        {
            DialogAddImage d = Application.OpenForms.OfType<DialogAddImage>().Last();
            format = format ?? System.Drawing.Imaging.ImageFormat.Png;
            string file = Path.Combine(TestEnv.Folder, Guid.NewGuid().ToString("N") + "." + format.ToString().ToLower());
            using (Bitmap b = new Bitmap(width, 8))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(color);
                }
                b.Save(file, format);
            }
            TestEnv.Field<TextBox>(d, "addImageFileNameTextBox").Text = file;
            return TestEnv.Collect(() => TestEnv.Click(d, "addImageOkBtn"));
        }

        /// <summary>Runs an action that shows a modal form of type T, and acts on that form once shown.</summary>
        public static List<string> WithModal<T>(Action open, Action<T> act) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f != null)
                {
                    timer.Stop();
                    act(f);
                }
            };
            timer.Start();
            try
            {
                return TestEnv.Collect(open);
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>Whether the main window takes input: Mono disables its window while a modal form runs.</summary>
        public static bool Responds(FormMain main)
        {
            Type hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
            object h = hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { main.Handle });
            return (bool)hwnd.GetProperty("Enabled").GetValue(h);
        }

        /// <summary>Creates a family through FormEditFamily and returns its id.</summary>
        public static long CreateFamily(FormMain main, string name)
        {
            FormEditFamily f = Open<FormEditFamily>(main, "家谱", "新建家谱");
            Set(f, "editFamilyNameTextBox", name);
            Set(f, "editFamilySurnameTextBox", "王");
            Set(f, "editFamilyOriginalPlaceTextBox", "山东");
            Set(f, "editFamilyIntroTextBox", "耕读传家");
            Key(f, "editFamilyProvinceComboBox", Keys.Enter);
            Assert.Empty(Hover(f, "editFamilyOkBtn"));
            Press(f, "editFamilyOkBtn");
            return Db.Scalar("select family_id from welnotec_families where family_name='" + name + "'");
        }

        /// <summary>Adds a child under the selected member through FormEditMember.</summary>
        public static long AddChild(FormMain main, long parentId, string givenName)
        {
            main.HighlightTreeNode("member", parentId.ToString());
            FormEditMember f = Open<FormEditMember>(main, "成员", "添加子女");
            Set(f, "editMemberNameTextBox", givenName);
            Key(f, "editMemberEthnicCombo", Keys.Back);
            Press(f, "editMemberOkBtn");
            return Db.Scalar("select max(member_id) from welnotec_members");
        }
    }

    public static class Db
    {
        public static long Scalar(string sql)
        {
            return new PriroVo.DbComm.SQLiteDb().GetScalarData<long>(sql);
        }

        public static string Text(string sql)
        {
            return new PriroVo.DbComm.SQLiteDb().GetScalarData<string>(sql);
        }

        public static void Run(string sql)
        {
            new PriroVo.DbComm.SQLiteDb().ExecuteNonQuery(sql);
        }

        /// <summary>Makes every delete from a table fail, as a locked or broken database does.</summary>
        public static void BlockDeletes(string table)
        {
            Run("create trigger block_" + table + " before delete on " + table + " begin select raise(abort, 'blocked'); end");
        }
    }
}
