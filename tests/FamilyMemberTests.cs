/*
 * Drives family and member editing end to end through the main window's menus and forms, then
 * checks the outcome both in the SQLite tables and in the window's tree view. Each test begins
 * with TestEnv.FreshStart, which points the program at a new database folder, then opens FormMain
 * and builds data with the Ui helpers CreateFamily and AddChild. Checks on the forms' fields are
 * run twice: Hover fires the OK button's mouse-enter check and Press clicks it, and both return
 * the texts of the message boxes closed meanwhile. The delete and renumber dialogs finish in the
 * background, so tests pump the message loop until a button of theirs becomes enabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriroVo.DbComm;
using Xunit;

namespace PriroVo.Tests
{
    public class FamilyTests
    {
        [Fact]
        public void CreateFamilyMakesTheFamilyItsAncestorAndTheOwnersRights()
        {
            // FreshStart must come first: it gives this test its own database, so counts below see
            // no rows from earlier tests.
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            // CreateFamily finds the id by family name, so families made in one test need
            // different names.
            long fid = Ui.CreateFamily(main, "王氏家谱");
            // The family's first member is made with it, at level 1 and marked as head; the
            // surname comes from the form and the given name is one the test never entered.
            Assert.Equal("王某", Db.Text("select surname||given_name from welnotec_members where level=1 and is_defacto_head=1 and family_id=" + fid));
            // Exactly one rights row with role_id 2 is written for the new family: none or a
            // duplicate both fail this count.
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_user_rights where role_id=2 and family_id=" + fid));
            // Family nodes are named "family" plus the id, and Find with false searches only the
            // top level, where families sit.
            Assert.Single(Ui.Tree(main).Nodes.Find("family" + fid, false));
            main.Close();
        }

        [Fact]
        public void FamilyFormRefusesANonChineseName()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            // Open clicks the menu item, then returns the last open form of that type, which is
            // the one just opened.
            FormEditFamily f = Ui.Open<FormEditFamily>(main, "家谱", "新建家谱");
            // With the name still empty, the empty-name message is the one raised.
            Assert.Equal(new[] { "对不起，您应该输入一个家谱的名称。" }, Ui.Hover(f, "editFamilyOkBtn"));
            Ui.Set(f, "editFamilyNameTextBox", "Wang");
            Assert.Equal(new[] { "对不起，您输入的名称应该仅是中文字字符。" }, Ui.Hover(f, "editFamilyOkBtn"));
            // OK pressed by keyboard, or after the warning, saves nothing either.
            Assert.Equal(new[] { "对不起，您输入的名称应该仅是中文字字符。" }, Ui.Press(f, "editFamilyOkBtn"));
            // Zero rows prove the refused OK saved nothing, since the database started empty.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_families"));
            f.Dispose();
            main.Close();
        }

        [Fact]
        public void EditFamilyAndViewItsDetails()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            // The edit and detail items act on the highlighted tree node, so the family is
            // highlighted before the menu is used.
            main.HighlightTreeNode("family", fid.ToString());
            FormEditFamily f = Ui.Open<FormEditFamily>(main, "家谱", "编辑家谱");
            // The edit form is filled from the stored row: the origin entered by CreateFamily
            // comes back.
            Assert.Equal("山东", TestEnv.Field<TextBox>(f, "editFamilyOriginalPlaceTextBox").Text);
            Ui.Set(f, "editFamilyNameTextBox", "李氏家谱");
            Ui.Set(f, "editFamilyBranchNameTextBox", "长房");
            Ui.Press(f, "editFamilyOkBtn");
            Assert.Equal("长房", Db.Text("select branch_name from welnotec_families where family_id=" + fid));
            // The family's node stays selected and already shows the new name after saving.
            Assert.Equal("李氏家谱", Ui.Tree(main).SelectedNode.Text);
            FormEditFamily detail = Ui.Open<FormEditFamily>(main, "家谱", "家谱详情");
            Assert.Equal("李氏家谱", TestEnv.Field<TextBox>(detail, "editFamilyNameTextBox").Text);
            // The detail item opens the same form with OK disabled, so it can show the row but not
            // save it.
            Assert.False(TestEnv.Field<Button>(detail, "editFamilyOkBtn").Enabled);
            detail.Dispose();
            main.Close();
        }

        [Fact]
        public void DeleteFamilyRemovesEverythingUnderIt()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            // A second family proves the delete touches only the selected one.
            long keep = Ui.CreateFamily(main, "李氏家谱");
            long fid = Ui.CreateFamily(main, "王氏家谱");
            long head = Db.Scalar("select member_id from welnotec_members where family_id=" + fid);
            // The child adds a second member row, so the delete must remove more than the head.
            Ui.AddChild(main, head, "大");
            main.HighlightTreeNode("family", fid.ToString());
            DialogDeleteFamily d = Ui.Open<DialogDeleteFamily>(main, "家谱", "删除家谱");
            // The close button is enabled only when the background delete ends; PumpUntil fails
            // the test after 60 seconds.
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "deleteFamilyCloseBtn").Enabled);
            Assert.Contains("恭贺您！您删除家谱的操作已经成功完成。", TestEnv.Messages);
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_members where family_id=" + fid));
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_user_rights where family_id=" + fid));
            // Only the kept family remains, both as the single families row and as the only
            // top-level tree node.
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_families"));
            Assert.Equal(new[] { "family" + keep }, Ui.Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Name));
            main.Close();
        }
    }

    public class MemberTests
    {
        /// <summary>
        /// Reads the level-1 member afresh on every call, because adding an ancestor puts a new
        /// member at level 1.
        /// </summary>
        private static long Head(long fid)
        {
            return Db.Scalar("select member_id from welnotec_members where level=1 and family_id=" + fid);
        }

        [Fact]
        public void AddChildFollowsTheParentAndOffersTheParentsSpouses()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            long son = Ui.AddChild(main, Head(fid), "大");
            // A child of the head gets level 2, the second-generation name and the head as parent,
            // joined into one string with SQLite's || so one comparison checks all three.
            Assert.Equal("2 第二世 " + Head(fid), Db.Text("select level||' '||shihao||' '||parent_member_id from welnotec_members where member_id=" + son));
            Assert.Equal("member" + son, Ui.Tree(main).SelectedNode.Name);

            // A daughter's spouse is offered as the father of her child.
            main.HighlightTreeNode("member", Head(fid).ToString());
            // AddChild sets no gender, so this daughter is added by hand with the female radio
            // button checked.
            FormEditMember f = Ui.Open<FormEditMember>(main, "成员", "添加子女");
            Ui.Set(f, "editMemberNameTextBox", "二");
            TestEnv.Field<RadioButton>(f, "editMemberGenderFemaleRadioBtn").Checked = true;
            Ui.Press(f, "editMemberOkBtn");
            // The newest member has the highest id; AddChild finds its row the same way.
            long daughter = Db.Scalar("select max(member_id) from welnotec_members");
            // The spouse is written straight through WelnotecMemberSpouse, inside Collect so any
            // message box it opens is closed.
            TestEnv.Collect(() => new WelnotecMemberSpouse().CreateSpouse(new Dictionary<string, object> { { "member_id", daughter }, { "given_name", "张三" }, { "gender", 0 } }));
            main.HighlightTreeNode("member", daughter.ToString());
            FormEditMember g = Ui.Open<FormEditMember>(main, "成员", "添加子女");
            // For a daughter's child the parent label reads 父亲, so the label follows the
            // highlighted member's gender.
            Assert.Equal("父亲", TestEnv.Field<Label>(g, "editMemberBioParentLabel").Text);
            ComboBox bio = TestEnv.Field<ComboBox>(g, "editMemberBioParentCombo");
            // The daughter's spouse is offered by name among the parent choices.
            Assert.Contains(bio.Items.Cast<object>(), i => i.ToString().EndsWith("张三"));
            // The generation name is one past the daughter's second generation.
            Assert.Equal("第三世", TestEnv.Field<TextBox>(g, "editMemberShihaoTextBox").Text);
            g.Dispose();
            main.Close();
        }

        [Fact]
        public void AddAncestorMovesTheOldHeadAndDescendantsDown()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            long oldHead = Head(fid);
            long son = Ui.AddChild(main, oldHead, "大");
            // The son is highlighted, yet the ancestor is added above the family's head.
            main.HighlightTreeNode("member", son.ToString());
            FormEditMember f = Ui.Open<FormEditMember>(main, "成员", "添加先祖");
            Ui.Set(f, "editMemberNameTextBox", "祖");
            Ui.Press(f, "editMemberOkBtn");
            long ancestor = Head(fid);
            Assert.NotEqual(oldHead, ancestor);
            // The old head now has the ancestor as parent and moves to level 2, and the son moves
            // from 2 to 3: every descendant drops one level.
            Assert.Equal(ancestor, Db.Scalar("select parent_member_id from welnotec_members where member_id=" + oldHead));
            Assert.Equal(2L, Db.Scalar("select level from welnotec_members where member_id=" + oldHead));
            Assert.Equal(3L, Db.Scalar("select level from welnotec_members where member_id=" + son));
            // The first child node of the family is now the ancestor; its text begins with surname
            // plus given name before a space.
            Assert.Equal("王祖", Ui.Tree(main).Nodes[0].Nodes[0].Text.Split(' ')[0]);
            main.Close();
        }

        [Fact]
        public void EditMemberStoresIsAliveAndRefusesABadDateOrEmail()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            long son = Ui.AddChild(main, Head(fid), "大");
            // A new member is stored as alive, with is_alive 1.
            Assert.Equal(1L, Db.Scalar("select is_alive from welnotec_members where member_id=" + son));

            // No highlight is set because AddChild left the new son selected.
            FormEditMember f = Ui.Open<FormEditMember>(main, "成员", "编辑成员");
            Ui.Set(f, "editMemberBirthdayTextBox", "三月");
            // A birthday without a year is refused as soon as the pointer enters OK.
            Assert.Equal(new[] { "对不起，您所输入成员的公历出生时间格式不正确。" }, Ui.Hover(f, "editMemberOkBtn"));
            Ui.Set(f, "editMemberBirthdayTextBox", "1950年3月");
            Ui.Set(f, "editMemberEmailTextBox", "a@b");
            // With the birthday now valid, the email check is the one reached.
            Assert.Equal(new[] { "对不起，您所输入成员的邮件地址格式不正确。" }, Ui.Hover(f, "editMemberOkBtn"));
            Assert.Equal(new[] { "对不起，您所输入成员的邮件地址格式不正确。" }, Ui.Press(f, "editMemberOkBtn"));
            // The refused address is not in any row, so the press saved nothing.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_members where email_address='a@b'"));
            Ui.Set(f, "editMemberEmailTextBox", "wang@x.com");
            ComboBox alive = TestEnv.Field<ComboBox>(f, "editMemberIsAliveCombo");
            // Choosing the item 是 results in is_alive 0 once saved, together with the death date
            // below.
            alive.SelectedItem = alive.Items.Cast<object>().First(i => i.ToString() == "是");
            Ui.Set(f, "editMemberDeathdayTextBox", "2001年5月");
            Ui.Press(f, "editMemberOkBtn");
            Assert.Equal("0 1950年3月 2001年5月 wang@x.com", Db.Text("select is_alive||' '||birthday||' '||deathday||' '||email_address from welnotec_members where member_id=" + son));

            FormEditMember detail = Ui.Open<FormEditMember>(main, "成员", "成员详情");
            Assert.Equal("1950年3月", TestEnv.Field<TextBox>(detail, "editMemberBirthdayTextBox").Text);
            Assert.False(TestEnv.Field<Button>(detail, "editMemberOkBtn").Enabled);
            detail.Dispose();
            main.Close();
        }

        [Fact]
        public void DeleteMemberRemovesItsDescendants()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            long son = Ui.AddChild(main, Head(fid), "大");
            // The grandchild is the descendant that must be deleted with the son.
            Ui.AddChild(main, son, "小");
            main.HighlightTreeNode("member", son.ToString());
            DialogDeleteMembers d = Ui.Open<DialogDeleteMembers>(main, "成员", "删除成员");
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "deleteMembersCloseBtn").Enabled);
            // Only the head remains, so the son's whole subtree is gone.
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_members where family_id=" + fid));
            // Find with true searches the whole tree, not just the top level.
            Assert.Empty(Ui.Tree(main).Nodes.Find("member" + son, true));

            // A deletion that fails is told as a failure, and the dialog can still be closed.
            long other = Ui.AddChild(main, Head(fid), "二");
            // The trigger aborts every delete on the members table, so this second deletion fails
            // inside the database.
            Db.BlockDeletes("welnotec_members");
            d = Ui.Open<DialogDeleteMembers>(main, "成员", "删除成员");
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "deleteMembersCloseBtn").Enabled);
            // Messages was cleared when Open clicked the menu, so only this deletion's boxes are
            // searched.
            Assert.Contains(TestEnv.Messages, m => m.StartsWith("对不起，您删除成员的操作未能成功完成。"));
            Assert.DoesNotContain(TestEnv.Messages, m => m.StartsWith("恭贺您"));
            // The row survives because the trigger aborted the delete.
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_members where member_id=" + other));
            main.Close();
        }

        [Fact]
        public void ReorgShihaoFromAChosenMember()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            long son = Ui.AddChild(main, Head(fid), "大");
            long grandson = Ui.AddChild(main, son, "小");
            // Generation names counted from a chosen ancestor are a family setting.
            main.HighlightTreeNode("family", fid.ToString());
            FormEditFamily f = Ui.Open<FormEditFamily>(main, "家谱", "编辑家谱");
            // Saving the family with the selective option set is what makes renumbering start from
            // a chosen member here.
            TestEnv.Field<RadioButton>(f, "shihaoSelectiveRadioBtn").Checked = true;
            Ui.Press(f, "editFamilyOkBtn");
            main.HighlightTreeNode("member", son.ToString());
            DialogReorgShihao d = Ui.Open<DialogReorgShihao>(main, "成员", "重排世号");
            Ui.Set(d, "reorgShihaoTextBox", "0");
            // Zero is refused as not a positive integer, on hover and on press alike.
            Assert.Equal(new[] { "对不起，您需要输入一个正整数为先祖基准的世号。" }, Ui.Hover(d, "reorgShihaoOkBtn"));
            Assert.Equal(new[] { "对不起，您需要输入一个正整数为先祖基准的世号。" }, Ui.Press(d, "reorgShihaoOkBtn"));
            Ui.Set(d, "reorgShihaoTextBox", "10");
            Ui.Press(d, "reorgShihaoOkBtn");
            // The renumbering runs in the background; the cancel button becomes enabled when it
            // ends.
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "reorgShihaoCancelBtn").Enabled);
            Assert.Equal("第十世", Db.Text("select shihao from welnotec_members where member_id=" + son));
            // The chosen son gets generation ten and his child eleven, counted from the son and
            // not from the head.
            Assert.Equal("第十一世", Db.Text("select shihao from welnotec_members where member_id=" + grandson));
            main.Close();
        }
    }
}
