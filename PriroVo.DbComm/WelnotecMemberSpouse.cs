/*
 * Manages spouse rows in welnotec_member_spouse, each tied to a member by member_id and ordered
 * within that member by editing_order. Listing renumbers editing_order to 1..n, and
 * NextEditingOrder and AdjustEditingOrder build on that: a new spouse gets the count plus one, and
 * a move swaps values with the neighbouring row. Deletion clears bio_parent references, removes
 * the spouse's pictures through WelnotecMemberContentCatalogs and then deletes the spouse row.
 * Other methods search by keyword, list the spouses of a member's parent and count a family's
 * spouses.
 */
using System;
using PriroVo.Utils;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PriroVo.DbComm
{
    /// <summary>
    /// 家族SQLite数据平台 - 成员配偶表类
    /// </summary>
    public class WelnotecMemberSpouse : SQLiteDbObject
    {
        public WelnotecMemberSpouse(SQLiteConnection conn = null) : base("welnotec_member_spouse", conn) { }

        /// <summary>
        /// 创建配偶信息
        /// </summary>
        /// <param name="values">数据集</param>
        /// <returns></returns>
        public Int64 CreateSpouse(Dictionary<String, Object> values)
        {
            try
            {
                // Insert's return value is passed back as the new ID; on failure 0 is returned
                // after the message box, so callers test for 0 rather than catch an exception.
                Int64 newId = Insert(values);
                MessageBox.Show("恭贺您！您添加配偶的操作已经成功完成。");
                return newId;
            }
            catch (Exception e)
            {
                MessageBox.Show("对不起，您添加配偶的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                return 0;
            }
        }

        /// <summary>
        /// 更新配偶信息
        /// </summary>
        /// <param name="memberSpouseId">配偶ID</param>
        /// <param name="values">数据集</param>
        /// <returns></returns>
        public Int32 UpdateSpouse(Int64 memberSpouseId, Dictionary<String, Object> values)
        {
            try
            {
                // Update's return value is passed back; a failure also yields 0, after the message
                // box, instead of an exception.
                Int32 newId = Update(values, "where spouse_id = " + memberSpouseId);
                MessageBox.Show("恭贺您！您修改配偶的操作已经成功完成。");
                return newId;
            }
            catch (Exception e)
            {
                MessageBox.Show("对不起，您修改配偶的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                return 0;
            }
        }

        /// <summary>
        /// 获取用于编辑的配偶资料
        /// </summary>
        /// <param name="memberSpouseId">配偶ID</param>
        /// <returns>数据表</returns>
        public DataTable GetSpouseForEditing(Int64 memberSpouseId)
        {
            return GetDataTable("select ms.*, m.surname||m.given_name as member_name, m.given_name from " + tableName + " ms, welnotec_members m where ms.member_id=m.member_id and spouse_id = " + memberSpouseId);
        }

        /// <summary>
        /// 获取成员指定的配偶资料
        /// </summary>
        /// <param name="memberId">成员ID</param>
        /// <returns>数据表</returns>
        public DataTable GetSpouseForListing(Int64 memberId)
        {
            // Before listing, editing_order is rewritten to 1, 2, 3 and so on in its current
            // order, closing gaps: orders 2, 5, 7 become 1, 2, 3. With one spouse or none nothing
            // is rewritten, so a lone spouse keeps whatever value it has.
            DataTable dt = GetDataTable("select spouse_id from " + tableName + " where member_id=" + memberId + " order by editing_order asc");
            if (dt.Rows.Count > 1)
            {
                for (int i = 1; i <= dt.Rows.Count; i++)
                {
                    ExecuteNonQuery("update " + tableName + " set editing_order = " + i + " where spouse_id = " + dt.Rows[i - 1]["spouse_id"]);
                }
            }
            return GetDataTable("select spouse_id, given_name as spouse_name, sibling_order, sibling_order||'> '||given_name as option_name, editing_order, gender, birthday, birthday_calendar, deathday, deathday_calendar, description from " + tableName + " where member_id = " + memberId + " order by editing_order asc");
        }

        /// <summary>
        /// 获取成员指定的配偶资料
        /// </summary>
        /// <param name="memberId">成员ID</param>
        /// <returns>数据表</returns>
        public String GetSpouseForTreeview(Int64 memberId)
        {
            String sql;
            DataTable sp;
            String str;
            int i;

            sql = "select given_name from " + tableName + " where member_id = " + memberId + " order by editing_order asc";
            sp = GetDataTable(sql);
            str = string.Empty;
            i = 0;
            foreach (DataRow row in sp.Rows)
            {
                str += ", " + row["given_name"];
                i++;
                // The loop stops after the second name; a third or later spouse only adds the
                // "..." suffix.
                if (i == 2)
                {
                    break;
                }
            }
            // Each name adds ", name", so the string starts with a comma that Substring(1)
            // removes, leaving a leading space: names A, B, C give ", A, B" and then "> A, B...".
            // No spouse gives an empty string, and one spouse gives "> A".
            if (0 == sp.Rows.Count)
            {
                return str;
            }
            else if (2 >= sp.Rows.Count)
            {
                return ">" + str.Substring(1);
            }
            else
            {
                return ">" + str.Substring(1) + "...";
            }
        }

        /// <summary>
        /// 删除指定的配偶记录
        /// </summary>
        /// <param name="memberId">成员ID</param>
        /// <param name="memberSpouseId">配偶ID</param>
        public void DeleteSpouse(Int64 memberId, Int64 memberSpouseId, Boolean containerTransactional = true)
        {
            String sql = string.Empty;

            // With containerTransactional true, the default, the caller owns the transaction and
            // this method does no commit, rollback or message box.
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                // 删除对应的生父母
                sql = "update welnotec_members set bio_parent=0 where bio_parent = " + memberSpouseId;
                // Members whose bio_parent names this spouse are reset to 0 before the spouse row
                // goes, so no member keeps that spouse ID.
                ExecuteNonQuery(sql);
                // 删除附属的图片
                WelnotecMemberContentCatalogs _mcc = new WelnotecMemberContentCatalogs(GetConnection());
                // The picture helper runs in container mode on this connection, so its deletes
                // fall inside this method's transaction or the caller's.
                _mcc.DeleteContents(memberId, 2, memberSpouseId, true);
                // 删除相应的配偶
                Delete("where spouse_id = " + memberSpouseId);
                if (!containerTransactional)
                {
                    Commit();
                    MessageBox.Show("恭贺您！您删除配偶的操作已经成功完成。");
                }
            }
            catch (Exception e)
            {
                if (!containerTransactional)
                {
                    Rollback();
                    MessageBox.Show("对不起，您删除配偶的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                }
                else
                {
                    // In container mode the failure goes to the caller without a message, so an
                    // outer rollback can undo all three steps.
                    throw e;
                }
            }
        }

        /// <summary>
        /// 删除指定成员的配偶
        /// </summary>
        /// <param name="memberId">成员ID</param>
        public void DeleteSpouses(Int64 memberId, Boolean containerTransactional = true)
        {
            DataTable dt = GetDataTable("select spouse_id from " + tableName + " where member_id = " + memberId);
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    // DeleteSpouse is called in its default container mode, so it neither commits
                    // nor shows messages and rethrows any failure; in own-transaction mode a
                    // member's spouses are therefore all removed or none are.
                    DeleteSpouse(memberId, long.Parse(row["spouse_id"].ToString()));
                }
                if (!containerTransactional)
                {
                    Commit();
                }
            }
            catch (Exception e)
            {
                if (!containerTransactional)
                {
                    Rollback();
                }
                // The exception is rethrown in both modes, after the rollback when this method
                // owns the transaction.
                throw e;
            }
        }

        /// <summary>
        /// 获取指定成员生父母原始信息
        /// </summary>
        /// <param name="memberId">成员ID</param>
        /// <param name="bioParentId">生父母ID</param>
        /// <returns></returns>
        public DataTable GetBioParents(Int64 memberId, Int64 bioParentId = -1)
        {
            String sql;
            String _condition = string.Empty;
            // The default -1 applies no spouse filter; any other value restricts the result to
            // that spouse_id.
            if (bioParentId == -1)
            {
                _condition = string.Empty;
            }
            else
            {
                _condition = " and ms.spouse_id=" + bioParentId;
            }
            // The join pairs each spouse row with the given member when the spouse's member_id is
            // that member's parent_member_id, and the where clause keeps only paired rows, so the
            // result is the spouses of the member's parent. Gender '0' is labelled 生父 and '1' 生母;
            // any other value gives a null parent_type.
            sql = "select ms.spouse_id, ms.sibling_order, ms.given_name, ms.sibling_order||'> '||ms.given_name as option_name, case ms.gender when '0' then '生父' when '1' then '生母' end as parent_type from " + tableName + " ms " +
                    "left join welnotec_members m on (ms.member_id=m.parent_member_id and m.member_id=" + memberId + ") where m.member_id=" + memberId + _condition;
            return GetDataTable(sql);
        }

        /// <summary>
        /// 根据关键词搜索配偶（带用于查询的数据参数）
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <param name="wordString">搜索关键词列表</param>
        /// <returns></returns>
        public DataTable SearchSpouseByKeywords(Int64 familyId, String wordString)
        {
            String[] _fields = new string[] { "given_name", "old_name", "nickname" };
            // A comma followed by a space is first reduced to a comma. Splitting on an ASCII comma,
            // a space or a full-width comma drops empty words, whose "%%" would match every row.
            wordString = wordString.Replace(", ", ",");
            char[] _splitChars = new char[] { ',', ' ', '，' };
            String[] _words = wordString.Split(_splitChars, StringSplitOptions.RemoveEmptyEntries);
            String condition = string.Empty;
            // There is one parameter per word and field, and idx runs across all words, so the
            // names stay unique: two words give :given_name0, :old_name1, :nickname2,
            // :given_name3, :old_name4 and :nickname5.
            SQLiteParameter[] parameters = new SQLiteParameter[_fields.Length * _words.Length];
            int idx = 0;
            foreach (String word in _words)
            {
                foreach (String field in _fields)
                {
                    condition = condition + "ms." + field + " LIKE :" + field + idx + " or ";
                    parameters[idx] = new SQLiteParameter(":" + field + idx, DbType.String);
                    parameters[idx].Direction = ParameterDirection.Input;
                    // Each word is wrapped in % so it matches anywhere in the field, and all
                    // conditions are joined by or, so a row matching any word in any field is
                    // returned.
                    parameters[idx].Value = String.Format("%{0}%", word);
                    idx = idx + 1;
                }
            }
            // The trailing " or " is removed. The caller passes at least one word, so the
            // condition is never empty.
            condition = condition.Substring(0, condition.Length - " or ".Length);
            String sql;
            sql = "select m.member_id, m.surname||m.given_name as member_name, m.level, m.shihao, ms.given_name as sf_name, " +
                        "'2' as member_type, ms.gender, ms.birthday, ms.birthday_calendar, ms.deathday, ms.deathday_calendar from " + tableName + " ms " +
                        " left join welnotec_members m on (m.member_id=ms.member_id) where m.family_id=" + familyId + " and (" + condition + ") order by m.level asc";
            return GetDataTable(sql, parameters);
        }

        /// <summary>
        /// 获取统计数据（兼容SQLite3.6）
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <returns>数据表（spouse_count/male_count/female_count/alive_count/dead_count）</returns>
        public DataTable GetCounts(Int64 familyId)
        {
            String sql;
            // Five single-row subqueries are cross joined, so the result is exactly one row with
            // one column per count.
            sql = "select * from " +
                "(select count(*) as spouse_count from " + tableName + " ms left join welnotec_members m on (ms.member_id=m.member_id) where m.family_id = " + familyId + ") a, " + // 总配偶数
                "(select count(*) as male_count from " + tableName + " ms left join welnotec_members m on (ms.member_id=m.member_id) where m.family_id = " + familyId + " and ms.gender=0) b, " + // 男性配偶数
                "(select count(*) as female_count from " + tableName + " ms left join welnotec_members m on (ms.member_id=m.member_id) where m.family_id = " + familyId + " and ms.gender=1) c, " + // 女性配偶数
                "(select count(*) as alive_count from " + tableName + " ms left join welnotec_members m on (ms.member_id=m.member_id) where m.family_id = " + familyId + " and ((ms.deathday is null or length(trim(ms.deathday))=0) and (ms.death_place is null or length(trim(ms.death_place))=0)) ) d, " + // 健在配偶数
                "(select count(*) as dead_count from " + tableName + " ms left join welnotec_members m on (ms.member_id=m.member_id) where m.family_id = " + familyId + " and (length(trim(ms.deathday))!=0 or length(trim(ms.death_place))!=0) ) e"; // 去世配偶数
            // A spouse counts as alive when deathday and death_place are both null or blank after
            // trimming, and as dead when either has text; a null in one and a blank in the other
            // counts as alive.
            return GetDataTable(sql);
        }

        /// <summary>
        /// 获取指定成员的配偶数
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <param name="memberId">成员ID（如果为0，则表示所有成员）</param>
        /// <returns>配偶数</returns>
        public Int32 GetSpouseCount(Int64 familyId, Int64 memberId = 0)
        {
            DataTable dt;
            // memberId 0 takes spouse_count from GetCounts, limited to the family; any other value
            // counts that member's spouses and ignores familyId.
            if (memberId == 0)
            {
                dt = GetCounts(familyId);
                return int.Parse(dt.Rows[0]["spouse_count"].ToString());
            }
            else
            {
                String sql;
                sql = "select count(*) from " + tableName + " where member_id = " + memberId;
                return GetScalarData<Int32>(sql);
            }
        }

        /// <summary>
        /// 调整配偶编辑次序
        /// </summary>
        /// <param name="spouseId">配偶ID</param>
        /// <param name="up">向上（否则向下）</param>
        public void AdjustEditingOrder(Int64 memberId, Int64 spouseId, Int32 order, Boolean up = true)
        {
            // The neighbour is the spouse at order - 1 when moving up and at order + 1 when moving
            // down; for order 3 moving up, the spouse at 2 gets 3 and this one gets 2.
            Int32 foundOrder;
            if (up)
            {
                foundOrder = order - 1;
            }
            else
            {
                foundOrder = order + 1;
            }
            Int64 adjSpouseId;
            adjSpouseId = GetScalarData<Int64>("select spouse_id from " + tableName + " where member_id = " + memberId + " and editing_order = " + foundOrder);
            // A result of 0 is taken as no neighbour, as at the top or bottom of the list, and
            // nothing changes.
            if (0 == adjSpouseId)
            {
                return;
            }
            try
            {
                ExecuteNonQuery("update " + tableName + " set editing_order = " + foundOrder + " where spouse_id = " + spouseId);
                ExecuteNonQuery("update " + tableName + " set editing_order = " + order + " where spouse_id = " + adjSpouseId);
            }
            catch (Exception e)
            {
                MessageBox.Show("对不起，您调整配偶次序的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
            }
        }

        /// <summary>
        /// 成员新的配偶的编辑次序值
        /// </summary>
        /// <param name="memberId">成员ID</param>
        /// <returns></returns>
        public Int32 NextEditingOrder(Int64 memberId)
        {
            Int32 maxEditingOrder;
            // The next order is the count plus one, for example 3 for a member with two spouses;
            // this equals the highest order plus one while orders run 1..n, as GetSpouseForListing
            // leaves them.
            maxEditingOrder = GetScalarData<Int32>("select count(*) as count from " + tableName + " where member_id = " + memberId);

            return ++maxEditingOrder;
        }
    }
}
