/*
 * Calls the data-layer classes directly on a family that StartWithFamily creates through the main
 * window, which it closes before returning. The tests check several things: one object can run a
 * second operation after its first; delete failures surface as SQLiteException with rows intact;
 * direct relationships compare whole ids; a year-month birthday is formatted; and the value
 * converters handle DBNull and wrong types.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;
using PriroVo.DbComm;
using Xunit;

namespace PriroVo.Tests
{
    /// <summary>
    /// The data layer's transactions, failures and lookups, on a family made through the main window.
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// The window is closed before returning, so later steps act only through the data classes.
        /// head receives the id of the family's member row.
        /// </summary>
        private static long StartWithFamily(out long head)
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            long fid = Ui.CreateFamily(main, "王氏家谱");
            main.Close();
            head = Db.Scalar("select member_id from welnotec_members where family_id=" + fid);
            return fid;
        }

        [Fact]
        public void AnObjectWorksOnAfterItsOwnTransactionEnds()
        {
            long head;
            StartWithFamily(out head);
            // One stories object creates a story and then deletes it, checking that it still works
            // after the create's own transaction has ended.
            WelnotecMemberStories stories = new WelnotecMemberStories(null);
            long id = 0;
            TestEnv.Collect(() => id = stories.CreateStory(new Dictionary<string, object> { { "member_id", head }, { "story_calendar", 1 }, { "story_time", "1950年" }, { "story_content", "甲" }, { "editing_order", 1 } }));
            // The delete yields exactly one success message, and the member's content count drops
            // back to zero.
            Assert.Equal(new[] { "恭贺您！您删除事记的操作已经成功完成。" }, TestEnv.Collect(() => stories.DeleteStory(id, false)));
            Assert.Equal(0, stories.GetContentCount(head));
        }

        [Fact]
        public void DeleteFailuresReachTheCaller()
        {
            long head;
            long fid = StartWithFamily(out head);
            TestEnv.Collect(() => new WelnotecMemberSpouse().CreateSpouse(new Dictionary<string, object> { { "member_id", head }, { "given_name", "李梅" }, { "gender", 1 } }));
            // With deletes blocked on the spouse table, the delete must throw SQLiteException to
            // the caller, and the spouse row count stays at 1.
            Db.BlockDeletes("welnotec_member_spouse");
            Assert.Throws<SQLiteException>(() => new WelnotecMemberSpouse(null).DeleteSpouses(head, false));
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_member_spouse"));

            // The family content stored here is the ASCII bytes of a Base64 string, with type 2.
            TestEnv.Collect(() => new WelnotecFamilyContentCatalogs(null).CreateContent(fid, 2, Encoding.ASCII.GetBytes(Convert.ToBase64String(new byte[] { 1, 2 }))));
            long photo = Db.Scalar("select family_content_id from welnotec_family_contents");
            Db.BlockDeletes("welnotec_family_contents");
            // The same check for a family content row that is deleted by its id.
            Assert.Throws<SQLiteException>(() => new WelnotecFamilyContents(null).DeleteContentById(photo, true));
            Assert.Equal(1L, Db.Scalar("select count(*) from welnotec_family_contents"));
        }

        [Fact]
        public void RelationshipsByWholeIdsAndAYearMonthBirthday()
        {
            long head;
            long fid = StartWithFamily(out head);
            // Two children of the head with ids 2 and 12.
            Db.Run("create temp table t as select * from welnotec_members where member_id=" + head + ";"
                + " update t set member_id=2, level=2, parent_member_id=" + head + "; insert into welnotec_members select * from t;"
                + " update t set member_id=12; insert into welnotec_members select * from t;");
            WelnotecMembers members = new WelnotecMembers(null);
            // Ids 2 and 12 share a digit, so the false result for these siblings shows that whole
            // ids are compared. The head is the direct parent of 12.
            Assert.False(members.hasDirectRelationship(fid, 2, 12));
            Assert.True(members.hasDirectRelationship(fid, head, 12));

            // The birthday holds only a year and a month, with birthday_calendar 1. The
            // oldest-birthday text must end with that year and month rendered.
            Db.Run("update welnotec_members set birthday='1920-5', birthday_calendar=1 where member_id=" + head);
            Assert.EndsWith("1920年5月", members.GetOldestBirthday(fid));
        }

        [Fact]
        public void ValueConversionsKeepNullsAndRaiseFailures()
        {
            // DBNull passes through both converters, out as null and in as DBNull. An int given
            // with type text raises InvalidCastException either way instead of being converted.
            Assert.Null(WelnotecDbUtils.FormattedOutDatabase(DBNull.Value, "datetime"));
            Assert.Equal(DBNull.Value, WelnotecDbUtils.FormattedInDatabase(DBNull.Value, "datetime"));
            Assert.Throws<InvalidCastException>(() => WelnotecDbUtils.FormattedInDatabase(5, "text"));
            Assert.Throws<InvalidCastException>(() => WelnotecDbUtils.FormattedOutDatabase(5, "text"));
        }
    }
}
