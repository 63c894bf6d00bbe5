/*
 * Manages a member's welnotec_member_friends rows: create, update, read for editing, list, delete,
 * keyword search, count, and the editing_order used for listing. Create, update and reordering
 * report failures in a message box and do not throw. Deleting a friend first removes the friend's
 * pictures through WelnotecMemberContentCatalogs with member type 3 and the friend id as
 * ref_locale_key, on the same connection, and DeleteFriends runs DeleteFriend for each friend
 * inside one transaction. editing_order is renumbered 1..n each time the list is read, and
 * AdjustEditingOrder and NextEditingOrder rely on those consecutive values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using PriroVo.Utils;

namespace PriroVo.DbComm
{
    public class WelnotecMemberFriends : SQLiteDbObject
    {
        public WelnotecMemberFriends(SQLiteConnection conn = null) : base("welnotec_member_friends", conn)
        {
        }

        public long CreateFriend(Dictionary<string, object> values)
        {
            try
            {
                // The value returned by Insert is passed back as the new friend's id; 0 tells the
                // caller the insert failed.
                long friendId = Insert(values);
                System.Windows.Forms.MessageBox.Show("恭贺您！您添加好友的操作已经成功完成。");
                return friendId;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您添加好友的操作未能成功完成。\r\n\r\n(" + e.Message.RemoveLinefeeds() + ")");
                return 0;
            }
        }

        public int UpdateFriend(long memberFriendId, Dictionary<string, object> values)
        {
            try
            {
                // On failure 0 is returned, the same value as an update that matched no row.
                int result = Update(values, "where friend_id = " + memberFriendId);
                System.Windows.Forms.MessageBox.Show("恭贺您！您修改好友的操作已经成功完成。");
                return result;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您修改好友的操作未能成功完成。\r\n\r\n(" + e.Message.RemoveLinefeeds() + ")");
                return 0;
            }
        }

        public DataTable GetFriendForEditing(long memberFriendId)
        {
            // member_name is surname and given_name joined with no separator, so surname "A" and
            // given name "B" give "AB".
            string sql = "select ms.*, m.surname||m.given_name as member_name, m.given_name from " +
                tableName + " ms, welnotec_members m where ms.member_id=m.member_id and friend_id = " + memberFriendId;
            return GetDataTable(sql);
        }

        public DataTable GetFriendsForListing(long memberId)
        {
            string sql1 = "select friend_id from " + tableName + " where member_id=" + memberId + " order by editing_order asc";
            DataTable dt = GetDataTable(sql1);
            // With two or more friends, the rows sorted by their current editing_order get 1, 2, 3
            // and so on; orders 2, 5, 5 become 1, 2, 3. A single friend keeps its value.
            if (dt.Rows.Count > 1)
            {
                for (int i = 1; i <= dt.Rows.Count; i++)
                {
                    ExecuteNonQuery("update " + tableName + " set editing_order = " + i + " where friend_id = " + dt.Rows[i - 1]["friend_id"]);
                }
            }

            // The listing is read after the renumbering, so editing_order values come back
            // consecutive from 1.
            string sql = "select friend_id, given_name as friend_name, editing_order, gender, birthday, birthday_calendar, deathday, deathday_calendar, description from ";
            sql += tableName + " where member_id = " + memberId + " order by editing_order asc";
            return GetDataTable(sql);
        }

        public void DeleteFriend(long memberId, long memberFriendId, bool containerTransactional = true)
        {
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                WelnotecMemberContentCatalogs memberContentCatalogs = new WelnotecMemberContentCatalogs(GetConnection());
                // DeleteContents runs with its default containerTransactional true, so it starts
                // no transaction of its own; member type 3 with the friend id selects exactly this
                // friend's pictures.
                memberContentCatalogs.DeleteContents(memberId, 3, memberFriendId);
                Delete("where friend_id = " + memberFriendId);
                if (!containerTransactional)
                {
                    Commit();
                    // The success message is shown only when this call owns the transaction;
                    // nested calls stay silent.
                    System.Windows.Forms.MessageBox.Show("恭贺您！您删除好友的操作已经成功完成。");
                }
            }
            catch (Exception e)
            {
                if (!containerTransactional)
                {
                    Rollback();
                    System.Windows.Forms.MessageBox.Show("对不起，您删除好友的操作未能成功完成。\r\n\r\n(" + e.Message.RemoveLinefeeds() + ")");
                }
                // This rethrows in both modes, so an enclosing transaction sees the failure.
                throw e;
            }
        }

        public void DeleteFriends(long memberId, bool containerTransactional = true)
        {
            string sql = "select friend_id from " + tableName + " where member_id = " + memberId;
            // The friend ids are read before the transaction starts.
            DataTable dt = GetDataTable(sql);
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each DeleteFriend runs in container mode, so it neither commits nor shows a
                    // message, and one failure rolls back every friend deleted so far when this
                    // method owns the transaction.
                    DeleteFriend(memberId, long.Parse(dr["friend_id"].ToString()));
                }
                if (!containerTransactional)
                {
                    Commit();
                }
            }
            catch (Exception e)
            {
                // With containerTransactional false the error is rolled back first; in both modes
                // it is rethrown.
                if (!containerTransactional)
                {
                    Rollback();
                }
                throw e;
            }
        }

        public DataTable SearchFriendsByKeywords(long familyId, string wordString)
        {
            string[] fields = new string[] { "given_name", "old_name", "nickname" };
            // ", " is collapsed first, and runs of delimiters give no empty words, which would
            // match "%%", meaning every row.
            wordString = wordString.Replace(", ", ",");
            char[] delimiters = new[] { ',', ' ', '，' };
            // Splitting on commas, spaces and the full-width comma gives "A, B" the words A and B.
            string[] words = wordString.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            string cdtString = string.Empty;
            // One parameter per word and field pair; two words give six parameters, named
            // :given_name0, :old_name1, :nickname2, :given_name3 and so on, since the index runs
            // across words.
            SQLiteParameter[] paras = new SQLiteParameter[fields.Length * words.Length];
            int initIndex = 0;
            foreach (string word in words)
            {
                foreach (string field in fields)
                {
                    // All conditions are joined by or, so a row matches when any of the three
                    // fields contains any word.
                    cdtString = cdtString + "mf." + field + " LIKE :" + field + initIndex + " or ";
                    paras[initIndex] = new SQLiteParameter(":" + field + initIndex, DbType.String);
                    paras[initIndex].Direction = ParameterDirection.Input;
                    paras[initIndex].Value = string.Format("%{0}%", word);
                    initIndex++;
                }
            }
            // Removes the trailing " or ". The caller passes at least one word, so the string is
            // never empty here.
            cdtString = cdtString.Substring(0, cdtString.Length - 4);

            // Although written as a left join, the family_id condition drops friends with no
            // matching member row; each row carries the constant member_type '3'.
            string sql = "select m.member_id, m.surname||m.given_name as member_name, m.level, m.shihao, mf.given_name as sf_name, '3' as member_type, mf.gender, mf.birthday, mf.birthday_calendar, mf.deathday, mf.deathday_calendar from " +
                this.tableName +" mf  left join welnotec_members m on (m.member_id=mf.member_id)" +
                " where m.family_id=" + familyId + " and (" + cdtString + ") order by m.level asc";

            return GetDataTable(sql, paras);
        }

        public int GetFriendCount(long familyId, long memberId = 0)
        {
            string sql = string.Empty;
            // A memberId of 0 counts the friends of every member in the family instead of one
            // member.
            if (memberId == 0)
            {
                sql = "select count(*) from " + tableName + " where member_id in (select member_id from welnotec_members where family_id = " + familyId + ")";
            }
            else
            {
                sql = "select count(*) from " + tableName + " where member_id = " + memberId;
            }
            return GetScalarData<int>(sql);
        }

        public void AdjustEditingOrder(long memberId, long friendId, int order, bool up = true)
        {
            int adjustedOrder;
            // Moving up swaps with the friend at order - 1, down with order + 1; a friend at 3
            // moved up takes 2 and the friend at 2 takes 3.
            if (up)
            {
                adjustedOrder = order - 1;
            }
            else
            {
                adjustedOrder = order + 1;
            }

            string sql = "select friend_id from " + tableName + " where member_id = " + memberId + " and editing_order = " + adjustedOrder;
            long id = GetScalarData<long>(sql);
            // A lookup result of 0 is taken as no neighbour, and nothing changes.
            if (id == 0)
            {
                return;
            }

            try
            {
                ExecuteNonQuery("update " + tableName + " set editing_order = " + adjustedOrder + " where friend_id = " + friendId);
                ExecuteNonQuery("update " + tableName + " set editing_order = " + order + " where friend_id = " + id);
            }
            catch (Exception e)
            {
                // Errors are shown and not rethrown, so callers cannot see whether the swap
                // happened.
                System.Windows.Forms.MessageBox.Show("对不起，您调整好友次序的操作未能成功完成。\r\n\r\n(" + e.Message.RemoveLinefeeds() + ")");
            }
        }

        public int NextEditingOrder(long memberId)
        {
            string sql = "select count(*) as count from " + tableName + " where member_id = " + memberId;
            // The next order is the count plus one; with 4 friends numbered 1 to 4 it gives 5.
            int increment = GetScalarData<int>(sql) + 1;
            
            return increment;
        }
    }
}
