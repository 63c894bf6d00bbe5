/*
 * Exercises the lists shown for the selected member and family in the main window: spouses,
 * friends, stories, children, member and family photos, celebrities and search results. Each test
 * starts with a fresh family whose head is highlighted. It adds items through the add buttons and
 * editors, acts on cards through their context menus, and checks both the database rows and the
 * cards in the named panels. Cards are read again after each action, because acting on a card
 * rebuilds its panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PriroVo.Tests
{
    /// <summary>
    /// The lists of the selected member and family, their add buttons and their cards' menus.
    /// </summary>
    public class DetailListTests
    {
        /// <summary>
        /// Returns the head's id and passes the opened main window out. The head is highlighted so
        /// that later adds attach to it.
        /// </summary>
        private static long StartWithFamily(out FormMain main)
        {
            TestEnv.FreshStart();
            main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            long head = Db.Scalar("select member_id from welnotec_members where family_id=" + fid);
            main.HighlightTreeNode("member", head.ToString());
            return head;
        }

        private static List<T> Cards<T>(FormMain main, string panel) where T : Control
        {
            // Keeps only the direct children of the named panel that are of type T, in the panel's
            // control order.
            return TestEnv.Field<Panel>(main, panel).Controls.OfType<T>().ToList();
        }

        /// <summary>
        /// Opens the story editor and sends Enter to the calendar combo before filling in the time
        /// and text. It returns the messages from pressing OK so callers can check a refusal.
        /// </summary>
        private static List<string> AddStory(FormMain main, string time, string text)
        {
            Ui.AddButton(main, "事记");
            FormEditStory f = Application.OpenForms.OfType<FormEditStory>().Last();
            Ui.Key(f, "editStoryTimeCalendarCombo", Keys.Enter);
            Ui.Set(f, "editStoryTimeTextBox", time);
            Ui.Set(f, "editStoryIntroTextBox", text);
            return Ui.Press(f, "editStoryOkBtn");
        }

        [Fact]
        public void SpouseAddedEditedGivenAPhotoAndDeleted()
        {
            FormMain main;
            long head = StartWithFamily(out main);
            // OK pressed by keyboard, or after the warning, saves nothing while a field fails.
            Assert.Equal(new[] { "对不起，您需要对是否辞世做出选择。" }, Ui.AddPerson(main, "配偶", "李梅", false));
            // No spouse row was written while the field failed. The editor that is still open is
            // closed before the real add.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_spouse"));
            Application.OpenForms.OfType<FormEditSpouse>().Last().Close();
            Ui.AddPerson(main, "配偶", "李梅");
            ucMember card = Cards<ucMember>(main, "spousePanel").Single();
            long sid = Db.Scalar("select spouse_id from welnotec_member_spouse where member_id=" + head);
            // The spouse card's MemberId holds the spouse_id, not the member's id.
            Assert.Equal(sid, card.MemberId);
            Assert.Contains("李梅", Ui.Tree(main).SelectedNode.Text);
            // The detail view opens modally and is cancelled from inside it. The main window must
            // still respond afterwards.
            Ui.WithModal<FormEditSpouse>(() => Ui.CardMenu(card, "详细"), d => TestEnv.Click(d, "editSpouseCancelBtn"));
            Assert.True(Ui.Responds(main));

            Ui.CardMenu(card, "编辑");
            FormEditSpouse edit = Application.OpenForms.OfType<FormEditSpouse>().Last();
            Ui.Set(edit, "editSpouseNameTextBox", "李兰");
            Ui.Press(edit, "editSpouseOkBtn");
            Assert.Equal("李兰", Db.Text("select given_name from welnotec_member_spouse where spouse_id=" + sid));
            // The rename reaches both the row and the selected tree node's text.
            Assert.Contains("李兰", Ui.Tree(main).SelectedNode.Text);
            // The edit rebuilt the list, so the card is fetched again before its photo menu is
            // used.
            card = Cards<ucMember>(main, "spousePanel").Single();

            Ui.CardMenu(card, "编辑图片");
            Ui.AddImage(Color.Red);
            // A spouse photo is catalogued under the member, with member_type 2 and the spouse_id
            // in ref_locale_key.
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_member_content_catalogs where member_type=2 and member_id=" + head + " and ref_locale_key=" + sid));
            Ui.CardMenu(Cards<ucMember>(main, "spousePanel").Single(), "删除");
            // Deleting the spouse also removes its photo catalog row, which leaves no catalog rows
            // at all.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_spouse"));
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_content_catalogs"));
            Assert.Empty(Cards<ucMember>(main, "spousePanel"));
            main.Close();
        }

        [Fact]
        public void FriendsAddedAndReordered()
        {
            FormMain main;
            long head = StartWithFamily(out main);
            // As with spouses, a refused friend add writes no row, and the open editor is closed.
            Assert.Equal(new[] { "对不起，您需要对是否辞世做出选择。" }, Ui.AddPerson(main, "好友", "张甲", false));
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_friends"));
            Application.OpenForms.OfType<FormEditFriend>().Last().Close();
            Ui.AddPerson(main, "好友", "张甲");
            Ui.AddPerson(main, "好友", "张乙");
            List<ucMember> cards = Cards<ucMember>(main, "friendsPanel");
            Assert.Equal(2, cards.Count);
            // Moving the second card up gives the second friend editing_order 1, and the list
            // still holds two cards.
            Ui.CardMenu(cards.First(c => c.Order == 2), "排序上移");
            Assert.Equal("张乙", Db.Text("select given_name from welnotec_member_friends where editing_order=1 and member_id=" + head));
            Assert.Equal(2, Cards<ucMember>(main, "friendsPanel").Count);

            // An edit window stays open while another card is moved, which rebuilds the list.
            cards = Cards<ucMember>(main, "friendsPanel");
            // The editor is opened from the card with Order 1 before the card with Order 2 is
            // moved. So the save happens after the list it came from has been rebuilt.
            Ui.CardMenu(cards.First(c => c.Order == 1), "编辑");
            FormEditFriend edit = Application.OpenForms.OfType<FormEditFriend>().Last();
            Ui.CardMenu(cards.First(c => c.Order == 2), "排序上移");
            Ui.Set(edit, "editFriendNameTextBox", "张丙");
            Ui.Press(edit, "editFriendOkBtn");
            // The save lands on exactly one row and appears on a rebuilt card.
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_member_friends where given_name='张丙'"));
            Assert.Contains(Cards<ucMember>(main, "friendsPanel"), c => c.TextualContentData.Contains("张丙"));
            main.Close();
        }

        [Fact]
        public void StoryAddedEditedOnceAndDeleted()
        {
            FormMain main;
            long head = StartWithFamily(out main);
            // An empty time is refused with one message and no row is written. The open editor is
            // then closed.
            Assert.Equal(new[] { "对不起，您需要输入事记的时间。" }, AddStory(main, "", "迁居济南"));
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_stories"));
            Application.OpenForms.OfType<FormEditStory>().Last().Close();
            // The space inside the text is stored and shown unchanged.
            AddStory(main, "1950年", "迁居 济南");
            Assert.Equal("迁居 济南", Db.Text("select story_content from welnotec_member_stories where member_id=" + head));
            ucStory card = Cards<ucStory>(main, "storiesPanel").Single();
            Assert.Contains("迁居 济南", card.TextualContentData);

            Ui.CardMenu(card, "编辑");
            FormEditStory edit = Application.OpenForms.OfType<FormEditStory>().Last();
            Ui.Set(edit, "editStoryIntroTextBox", "迁居青岛");
            // Saving an edit returns exactly one message.
            Assert.Single(Ui.Press(edit, "editStoryOkBtn"));
            Assert.Equal("迁居青岛", Db.Text("select story_content from welnotec_member_stories where member_id=" + head));
            Assert.Contains("迁居青岛", Cards<ucStory>(main, "storiesPanel").Single().TextualContentData);

            Ui.CardMenu(Cards<ucStory>(main, "storiesPanel").Single(), "删除");
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_stories"));
            Assert.Empty(Cards<ucStory>(main, "storiesPanel"));

            // Two edit windows save in turn; the first save rebuilt the list.
            AddStory(main, "1951年", "甲");
            AddStory(main, "1952年", "乙");
            List<ucStory> two = Cards<ucStory>(main, "storiesPanel");
            // Both editors come from cards of the same rebuild. The first save rebuilds the list
            // while the second editor is still open.
            Ui.CardMenu(two[0], "编辑");
            FormEditStory first = Application.OpenForms.OfType<FormEditStory>().Last();
            Ui.CardMenu(two[1], "编辑");
            FormEditStory second = Application.OpenForms.OfType<FormEditStory>().Last();
            Ui.Set(first, "editStoryIntroTextBox", "丙");
            Ui.Press(first, "editStoryOkBtn");
            Ui.Set(second, "editStoryIntroTextBox", "丁");
            Ui.Press(second, "editStoryOkBtn");
            List<string> texts = Cards<ucStory>(main, "storiesPanel").Select(c => c.TextualContentData).ToList();
            // Each card's text ends with a space and the story content, so both edits are found by
            // suffix.
            Assert.Contains(texts, t => t.EndsWith(" 丙"));
            Assert.Contains(texts, t => t.EndsWith(" 丁"));
            main.Close();
        }

        [Fact]
        public void ChildrenReorderedFromTheirCards()
        {
            FormMain main;
            long head = StartWithFamily(out main);
            long first = Ui.AddChild(main, head, "大");
            long second = Ui.AddChild(main, head, "二");
            // The head is highlighted again before its children's cards are read.
            main.HighlightTreeNode("member", head.ToString());
            List<ucMember> cards = Cards<ucMember>(main, "childrenPanel");
            // Display order is read from each card's Top.
            Assert.Equal(new[] { first, second }, cards.OrderBy(c => c.Top).Select(c => c.MemberId));
            // Moving the second child up reverses both the card order and the child nodes under
            // the head. The head's node stays selected and expanded.
            Ui.CardMenu(cards.Single(c => c.MemberId == second), "排序上移");
            Assert.Equal(new[] { second, first }, Cards<ucMember>(main, "childrenPanel").OrderBy(c => c.Top).Select(c => c.MemberId));
            TreeNode node = Ui.Tree(main).SelectedNode;
            Assert.Equal("member" + head, node.Name);
            Assert.True(node.IsExpanded);
            Assert.Equal(new[] { "member" + second, "member" + first }, node.Nodes.Cast<TreeNode>().Select(n => n.Name));
            main.Close();
        }

        [Fact]
        public void MemberPhotoAddedMadeDefaultCaptionedAndDeleted()
        {
            FormMain main;
            long head = StartWithFamily(out main);
            Ui.AddButton(main, "成员图片");
            Ui.AddImage(Color.Blue, null, 96);
            ucPhoto card = Cards<ucPhoto>(main, "memberPhotosPanel").Single();
            // Pixel (1,1) of the stored data must be the solid color that was added.
            Assert.Equal(Color.Blue.ToArgb(), new Bitmap(card.PhotoData).GetPixel(1, 1).ToArgb());
            // A wide picture is shrunk to fit its box both ways.
            PictureBox box = card.Controls.OfType<PictureBox>().Single();
            Assert.True(box.Image.Width <= box.Width && box.Image.Height <= box.Height);

            // Each photo-type menu rebuilds the list, so the card is read again. The default menu
            // gives PhotoType 3 and the album menu gives 2.
            Ui.CardMenu(card, "设为省缺图片");
            card = Cards<ucPhoto>(main, "memberPhotosPanel").Single();
            Assert.Equal(3, card.PhotoType);
            Ui.CardMenu(card, "设为影集图片");
            card = Cards<ucPhoto>(main, "memberPhotosPanel").Single();
            Assert.Equal(2, card.PhotoType);

            Ui.WithModal<FormPhotoDetail>(() => Ui.CardMenu(card, "查看图片"), d =>
            {
                // The edit button is pressed before and after the caption is set. The caption must
                // then reach the rebuilt card.
                TestEnv.Click(d, "photoDetailEditBtn");
                TestEnv.Field<TextBox>(d, "photoDetailDescTextBox").Text = "全家福";
                TestEnv.Click(d, "photoDetailEditBtn");
                TestEnv.Click(d, "photoDetailCloseBtn");
            });
            card = Cards<ucPhoto>(main, "memberPhotosPanel").Single();
            Assert.Equal("全家福", card.PhotoDescData);
            Assert.True(Ui.Responds(main));

            Ui.CardMenu(card, "删除图片");
            // Deleting the photo removes both its content row and its catalog row.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_contents"));
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_member_content_catalogs where member_id=" + head));
            Assert.Empty(Cards<ucPhoto>(main, "memberPhotosPanel"));
            main.Close();
        }

        [Fact]
        public void FamilyGifPhotoAddedShownAndDeleted()
        {
            FormMain main;
            StartWithFamily(out main);
            Ui.AddButton(main, "家谱图片");
            // A GIF is accepted with the single success message and decodes back to its color.
            Assert.Equal(new[] { "恭贺您！您为家谱添加图片的操作已经成功完成。" }, Ui.AddImage(Color.Black, System.Drawing.Imaging.ImageFormat.Gif));
            ucPhoto card = Cards<ucPhoto>(main, "familyPhotosPanel").Single();
            Assert.Equal(Color.Black.ToArgb(), new Bitmap(card.PhotoData).GetPixel(1, 1).ToArgb());
            Assert.NotNull(card.Controls.OfType<PictureBox>().Single().Image);
            Ui.CardMenu(card, "删除图片");
            // Deleting removes both the family content row and its catalog row.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_family_contents"));
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_family_content_catalogs"));
            Assert.Empty(Cards<ucPhoto>(main, "familyPhotosPanel"));
            main.Close();
        }

        [Fact]
        public void CelebrityListedAndHighlighted()
        {
            FormMain main;
            long head = StartWithFamily(out main);
            long son = Ui.AddChild(main, head, "大");
            // The member editor acts on the member selected after AddChild. The celebrity card
            // being the son shows that the edit went to him.
            FormEditMember f = Ui.Open<FormEditMember>(main, "成员", "编辑成员");
            TestEnv.Field<RadioButton>(f, "editMemberAllowCelebrityYesRadioBtn").Checked = true;
            Ui.Press(f, "editMemberOkBtn");
            main.HighlightTreeNode("member", head.ToString());
            // With the head highlighted, its celebrities panel lists the son as its only card.
            ucMember card = Cards<ucMember>(main, "celebritiesPanel").Single();
            Assert.Equal(son, card.MemberId);
            // The locate menu selects the card's member in the tree.
            Ui.CardMenu(card, "世图定位");
            Assert.Equal("member" + son, Ui.Tree(main).SelectedNode.Name);
            main.Close();
        }

        [Fact]
        public void SearchFindsMembersSpousesAndFriends()
        {
            FormMain main;
            long head = StartWithFamily(out main);
            long son = Ui.AddChild(main, head, "德明");
            main.HighlightTreeNode("member", head.ToString());
            Ui.AddPerson(main, "好友", "赵德");
            Ui.AddPerson(main, "好友", "钱多");
            // The search text occurs in the son's given name and the first friend's name, but not
            // the second friend's, so two cards are expected.
            TestEnv.Field<TextBox>(main, "searchTextBox").Text = "德";
            Ui.AddButton(main, "搜索");
            List<ucMember> cards = Cards<ucMember>(main, "searchedPanel");
            Assert.Equal(2, cards.Count);
            // Two spaces between words leave no empty word that would match everyone.
            TestEnv.Field<TextBox>(main, "searchTextBox").Text = "德  明";
            Ui.AddButton(main, "搜索");
            cards = Cards<ucMember>(main, "searchedPanel");
            // The double space still gives the same two matches.
            Assert.Equal(2, cards.Count);
            // The son's card locates his node in the tree.
            Ui.CardMenu(cards.Single(c => c.MemberId == son), "世图定位");
            Assert.Equal("member" + son, Ui.Tree(main).SelectedNode.Name);
            main.Close();
        }
    }
}
