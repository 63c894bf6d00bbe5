/*
 * Checks program start-up and the main window: a second start-up on the same database shows no
 * error box, a start-up with the settings flag reset adds back a dropped column, a new family
 * appears in the tree, and each menu item opens exactly one form. Error boxes are recognised by
 * their common opening 对不起.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PriroVo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartUpTwiceShowsNoErrorAndKeepsTheAddedColumns()
        {
            TestEnv.FreshStart();
            Assert.DoesNotContain(TestEnv.Messages, m => m.StartsWith("对不起"));
            // A second start-up on an already prepared database must not show an error, so adding
            // columns that already exist raises no error.
            Assert.DoesNotContain(TestEnv.Collect(() => Program.Start()), m => m.StartsWith("对不起"));
            // These counts only run if both columns exist; zero shows neither holds a value yet.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_members where is_hotspot <> 0"));
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_families where branch_name is not null"));

            // A database that has branch_name but not is_hotspot gets the one column it lacks.
            Db.Run("alter table welnotec_members drop column is_hotspot");
            PriroVo.Utils.Settings s = new PriroVo.Utils.Settings();
            s.databaseUpdated = 0;
            s.Save();
            Assert.DoesNotContain(TestEnv.Restart(), m => m.StartsWith("对不起"));
            // After the update the start-up has set the flag to 1.
            Assert.Equal(1, new PriroVo.Utils.Settings().databaseUpdated);
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_members where is_hotspot <> 0"));
        }

        [Fact]
        public void MainWindowListsANewFamilyAndHighlightsAMember()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            TreeNode family = Ui.Tree(main).Nodes.Find("family" + fid, false).Single();
            Assert.Equal("王氏家谱", family.Text);
            long head = Db.Scalar("select member_id from welnotec_members where family_id=" + fid);
            Assert.StartsWith("王某", family.Nodes[0].Text);
            main.HighlightTreeNode("member", head.ToString());
            Assert.Equal("member" + head, Ui.Tree(main).SelectedNode.Name);
            main.Close();
        }

        [Fact]
        public void EveryMenuItemOpensItsForm()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            // A member is highlighted so the member items have a target.
            main.HighlightTreeNode("member", Db.Scalar("select member_id from welnotec_members").ToString());
            foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    // The delete dialogs start at once; they are left out here.
                    if (item.Text.StartsWith("删除"))
                    {
                        continue;
                    }
                    int before = Application.OpenForms.Count;
                    Ui.Menu(main, menu.Text, item.Text);
                    // Every other item must add exactly one open form; the item text is the
                    // failure message.
                    Assert.True(Application.OpenForms.Count == before + 1, item.Text);
                    // The newest form is disposed so the next count starts from the same base.
                    Application.OpenForms[Application.OpenForms.Count - 1].Dispose();
                }
            }
            main.Close();
        }
    }
}
