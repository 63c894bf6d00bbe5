/*
 * Drives the main window and its family and branch dialogs to check that a backed-up family and a
 * copied branch come back intact. BuildFamily makes one three-level family with a friend, spouses,
 * a story and two photos. Backup, Copy and Import each fill a dialog's file field, press OK, call
 * PumpUntil on the dialog's cancel button being enabled, and then dispose the dialog. Contents
 * renders a family as text keyed by names, so a family written back with new ids can be compared
 * with its source. Each test starts with FreshStart and closes the main window at its end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PriroVo.Tests
{
    /// <summary>
    /// Back up, import, copy and paste, through the dialogs as the main window opens them.
    /// </summary>
    public class BackupCopyTests
    {
        /// <summary>
        /// A family over three levels: the head with a friend; a son with a spouse, a story and a
        /// photo; a grandson whose spouse has a photo. Returns the family id.
        /// </summary>
        private static long BuildFamily(FormMain main, string name)
        {
            long fid = Ui.CreateFamily(main, name);
            // Right after CreateFamily, the member row read here for the new family is taken as
            // its head.
            long head = Db.Scalar("select member_id from welnotec_members where family_id=" + fid);
            long son = Ui.AddChild(main, head, "大");
            long grandson = Ui.AddChild(main, son, "孙");
            // Highlighting picks the member that the following adds attach to. The head is
            // highlighted before its friend is added, and the son before his spouse, story and
            // photo.
            main.HighlightTreeNode("member", head.ToString());
            Ui.AddPerson(main, "好友", "张友");
            main.HighlightTreeNode("member", son.ToString());
            Ui.AddPerson(main, "配偶", "李梅");
            Ui.AddButton(main, "事记");
            // The story editor opened by the add button is taken as the last open FormEditStory.
            FormEditStory story = Application.OpenForms.OfType<FormEditStory>().Last();
            Ui.Set(story, "editStoryTimeTextBox", "1950年");
            Ui.Set(story, "editStoryIntroTextBox", "迁居济南");
            Ui.Press(story, "editStoryOkBtn");
            Ui.AddButton(main, "成员图片");
            Ui.AddImage(Color.Blue);
            // The grandson is highlighted so his spouse is added to him, not to the son.
            main.HighlightTreeNode("member", grandson.ToString());
            Ui.AddPerson(main, "配偶", "赵兰");
            // The grandson's spouse photo is added through the first card in spousePanel. Contents
            // later shows it as a catalog row of member_type 2 tied to that spouse.
            Ui.CardMenu(TestEnv.Field<Panel>(main, "spousePanel").Controls[0], "编辑图片");
            Ui.AddImage(Color.Red);
            return fid;
        }

        /// <summary>Everything of a family that must survive a round trip, by names instead of ids.</summary>
        private static string Contents(long fid)
        {
            // Shared FROM and WHERE clause for the member query, limited to the given family.
            string members = "from welnotec_members m where m.family_id=" + fid;
            // Each query folds one table into a single string with group_concat. Members are named
            // by surname and given name, and parents by given name, with '-' for none. For photos,
            // member_type 2 looks up ref_locale_key as a spouse_id to get the spouse's name, and
            // content_data is compared as hex.
            return string.Join("\n", new[]
            {
                "select group_concat(m.surname||m.given_name||' '||m.level||' '||m.shihao||' '||ifnull((select p.given_name from welnotec_members p where p.member_id=m.parent_member_id),'-'), ';') " + members + " order by m.level",
                "select group_concat(m.given_name||':'||s.given_name, ';') from welnotec_member_spouse s join welnotec_members m on m.member_id=s.member_id where m.family_id=" + fid,
                "select group_concat(m.given_name||':'||s.given_name, ';') from welnotec_member_friends s join welnotec_members m on m.member_id=s.member_id where m.family_id=" + fid,
                "select group_concat(m.given_name||':'||s.story_content, ';') from welnotec_member_stories s join welnotec_members m on m.member_id=s.member_id where m.family_id=" + fid,
                "select group_concat(m.given_name||':'||c.member_type||':'||ifnull((select given_name from welnotec_member_spouse where spouse_id=c.ref_locale_key and c.member_type=2),'')||':'||hex(d.content_data), ';') from welnotec_member_content_catalogs c join welnotec_member_contents d on d.member_content_cata_id=c.member_content_cata_id join welnotec_members m on m.member_id=c.member_id where m.family_id=" + fid,
            }.Select(Db.Text));
        }

        private static string File(string name)
        {
            // Puts a fresh GUID in N format (32 hex digits, no dashes) before the name, inside
            // TestEnv.Folder, so files from earlier tests or runs are not reused.
            return Path.Combine(TestEnv.Folder, Guid.NewGuid().ToString("N") + name);
        }

        /// <summary>
        /// Returns the typed name with .xml.gz added. BackupImportsAgainAsAnEqualFamily asserts
        /// that this file exists once the dialog has finished.
        /// </summary>
        private static string Backup(FormMain main, long fid, string file)
        {
            main.HighlightTreeNode("family", fid.ToString());
            DialogFamilyExport d = Ui.Open<DialogFamilyExport>(main, "家谱", "备份家谱");
            Ui.Set(d, "exportFamilyFileNameTextBox", file);
            Ui.Press(d, "exportFamilyOkBtn");
            // The condition given to PumpUntil is the cancel button's Enabled state, and the
            // dialog is disposed only after that call returns.
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "exportFamilyCancelBtn").Enabled);
            d.Dispose();
            return file + ".xml.gz";
        }

        /// <summary>
        /// Returns what Press returned followed by TestEnv.Messages, so callers can look for a
        /// result message in either.
        /// </summary>
        private static List<string> Import(FormMain main, string file, string name)
        {
            DialogFamilyImport d = Ui.Open<DialogFamilyImport>(main, "家谱", "导入家谱");
            Ui.Set(d, "importFamilyFileNameTextBox", file);
            Ui.Set(d, "importFamilyFamilyNameTextBox", name);
            List<string> messages = Ui.Press(d, "importFamilyOkBtn");
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "importFamilyCancelBtn").Enabled);
            d.Dispose();
            return messages.Concat(TestEnv.Messages).ToList();
        }

        /// <summary>
        /// Writes the branch headed by the given member to a new copy file, the same way Backup
        /// handles a whole family, and returns the same .xml.gz path form.
        /// </summary>
        private static string Copy(FormMain main, long mid)
        {
            string file = File("copy");
            main.HighlightTreeNode("member", mid.ToString());
            DialogSubtreeCopy d = Ui.Open<DialogSubtreeCopy>(main, "成员", "拷贝分支");
            Ui.Set(d, "copySubtreeFileNameTextBox", file);
            Ui.Press(d, "copySubtreeOkBtn");
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "copySubtreeCancelBtn").Enabled);
            d.Dispose();
            return file + ".xml.gz";
        }

        private static long Member(string givenName)
        {
            // Takes max(member_id), so if several members share the given name, the highest id is
            // returned. The name is placed between single quotes in the SQL.
            return Db.Scalar("select max(member_id) from welnotec_members where given_name='" + givenName + "'");
        }

        [Fact]
        public void BackupImportsAgainAsAnEqualFamily()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = BuildFamily(main, "王氏家谱");

            main.HighlightTreeNode("family", fid.ToString());
            DialogFamilyExport export = Ui.Open<DialogFamilyExport>(main, "家谱", "备份家谱");
            // Before the real backup, the dialog is given an empty name and then the folder
            // itself. Each press must return exactly one message, which is checked by a fragment.
            Ui.Set(export, "exportFamilyFileNameTextBox", "");
            Assert.Contains("尚未指明", Ui.Press(export, "exportFamilyOkBtn").Single());
            Ui.Set(export, "exportFamilyFileNameTextBox", TestEnv.Folder);
            Assert.Contains("文件夹", Ui.Press(export, "exportFamilyOkBtn").Single());
            export.Dispose();
            // The dialog used for the checks above is already disposed, so Backup opens a fresh
            // one.
            string file = Backup(main, fid, File("backup"));
            Assert.True(System.IO.File.Exists(file));

            DialogFamilyImport import = Ui.Open<DialogFamilyImport>(main, "家谱", "导入家谱");
            Ui.Set(import, "importFamilyFileNameTextBox", file);
            // A family name in Latin letters is refused with a single message before Import is
            // called with an accepted name.
            Ui.Set(import, "importFamilyFamilyNameTextBox", "Wang");
            Assert.Contains("中文字", Ui.Press(import, "importFamilyOkBtn").Single());
            import.Dispose();
            // The success message may come from Press or from TestEnv.Messages, because Import
            // returns both.
            Assert.Contains("恭贺您！您导入家谱的操作已经成功完成。", Import(main, file, "张氏家谱"));
            long copy = Db.Scalar("select family_id from welnotec_families where family_name='张氏家谱'");
            Assert.NotEqual(0L, copy);
            // The two rendered texts must match once ids are replaced by names. This covers
            // members, spouses, friends, stories and photos in one comparison.
            Assert.Equal(Contents(fid), Contents(copy));
            // The equality alone would still pass if both sides lost the spouse link. So the
            // grandson's spouse photo row is checked by name as well.
            Assert.Contains("孙:2:赵兰:", Contents(copy));
            // After the import, the tree selects the new family's node.
            Assert.Equal("张氏家谱", Ui.Tree(main).SelectedNode.Text);
            main.Close();
        }

        [Fact]
        public void BranchPastedUnderAMemberOfAnotherFamily()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            BuildFamily(main, "王氏家谱");
            // The original grandson's id is kept to compare photo bytes after the paste.
            long original = Member("孙");
            // The branch starts at the son, so it holds the son and the grandson below him.
            string file = Copy(main, Member("大"));
            Assert.True(System.IO.File.Exists(file));

            long other = Ui.CreateFamily(main, "李氏家谱");
            long head = Db.Scalar("select member_id from welnotec_members where family_id=" + other);
            // The target is a child of the other family's head. It gets a child of its own, which
            // the paste must remove.
            long target = Ui.AddChild(main, head, "甲");
            Ui.AddChild(main, target, "旧");
            main.HighlightTreeNode("member", target.ToString());
            DialogSubtreePaste d = Ui.Open<DialogSubtreePaste>(main, "成员", "粘贴分支");
            Ui.Set(d, "pasteSubtreeFileNameTextBox", file);
            Ui.Press(d, "pasteSubtreeOkBtn");
            TestEnv.PumpUntil(() => TestEnv.Field<Button>(d, "pasteSubtreeCancelBtn").Enabled);
            // The success message is looked for in TestEnv.Messages by its prefix.
            Assert.Contains(TestEnv.Messages, m => m.StartsWith("恭贺您！您粘贴家谱拷贝数据的操作已经成功完成。"));

            // The branch's head stands for the chosen member; its children replace the old ones.
            Assert.Equal(0L, Db.Scalar("select count(*) from welnotec_members where given_name='旧'"));
            long pasted = Db.Scalar("select member_id from welnotec_members where given_name='孙' and family_id=" + other);
            // The son maps onto the target. So the grandson gets the target as parent, with level
            // 3 and the matching shihao text, one below the target.
            Assert.Equal(target + " 3 第三世", Db.Text("select parent_member_id||' '||level||' '||shihao from welnotec_members where member_id=" + pasted));
            Assert.Equal("赵兰", Db.Text("select given_name from welnotec_member_spouse where member_id=" + pasted));
            // The catalog rows under the original and the pasted grandson hold his spouse's photo,
            // and both must carry the same bytes.
            Assert.Equal(
                Db.Text("select hex(content_data) from welnotec_member_contents d join welnotec_member_content_catalogs c using (member_content_cata_id) where c.member_id=" + original),
                Db.Text("select hex(content_data) from welnotec_member_contents d join welnotec_member_content_catalogs c using (member_content_cata_id) where c.member_id=" + pasted));
            // Searching all tree levels finds exactly one node named for the pasted member.
            Assert.Single(Ui.Tree(main).Nodes.Find("member" + pasted, true));
            main.Close();
        }

        [Fact]
        public void CopyFileImportedAsANewFamily()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            BuildFamily(main, "王氏家谱");
            string file = Copy(main, Member("大"));
            Assert.Contains("恭贺您！您导入家谱的操作已经成功完成。", Import(main, file, "大房家谱"));
            long fid = Db.Scalar("select family_id from welnotec_families where family_name='大房家谱'");
            // Importing a branch copy as a family makes the son its head: level 1 with no parent
            // ('-'), and the grandson at level 2 under him. The surname comes out as in the source
            // family.
            Assert.Equal("王大 1 第一世 -;王孙 2 第二世 大", Db.Text("select group_concat(surname||given_name||' '||level||' '||shihao||' '||ifnull((select p.given_name from welnotec_members p where p.member_id=m.parent_member_id),'-'), ';') from welnotec_members m where family_id=" + fid + " order by level"));
            // The son's spouse stays attached to the member that is now at level 1.
            Assert.Equal("李梅", Db.Text("select s.given_name from welnotec_member_spouse s join welnotec_members m using (member_id) where m.level=1 and m.family_id=" + fid));
            main.Close();
        }

        [Fact]
        public void FileFromElsewhereIsRefused()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            // A family with only its head is backed up, and the file is then edited by hand.
            string file = Backup(main, fid, File("backup"));
            string xml;
            // The backup is gzip-compressed XML and is read whole as text.
            using (StreamReader r = new StreamReader(new GZipStream(System.IO.File.OpenRead(file), CompressionMode.Decompress)))
            {
                xml = r.ReadToEnd();
            }
            // The element must be present before it is replaced. Otherwise the Replace below would
            // change nothing, and the test could pass without the file being altered.
            Assert.Matches("<data_source>[^<]+</data_source>", xml);
            // The element's content is replaced with Base64 of different ASCII text, which marks
            // the file as coming from elsewhere.
            xml = Regex.Replace(xml, "<data_source>[^<]+</data_source>", "<data_source>" + Convert.ToBase64String(Encoding.ASCII.GetBytes("other")) + "</data_source>");
            // File.Create truncates the existing backup, and the XML is written back as UTF-8
            // through a new gzip stream.
            using (GZipStream w = new GZipStream(System.IO.File.Create(file), CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                w.Write(bytes, 0, bytes.Length);
            }
            // The member count is taken before the import, so the refused import can be shown to
            // add no rows.
            long members = Db.Scalar("select count(*) from welnotec_members");
            Assert.Contains(Import(main, file, "张氏家谱"), m => m.Contains("文件来源不正确"));
            // Only the one family made here exists, so the refused file added no family.
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_families"));
            Assert.Equal(members, Db.Scalar("select count(*) from welnotec_members"));
            main.Close();
        }
    }
}
