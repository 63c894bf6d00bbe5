/*
 * Stores and queries the members of family trees in one SQLite table, where each row points to its
 * parent through parent_member_id and carries a generation level and a shihao label. The create,
 * update, delete and renumbering methods write rows, and the tree, search, count and birthday
 * methods read them back as DataTables or formatted strings. Deletion runs from
 * DeleteMembersByMemberId or DeleteMembersByFamilyId into DeleteMember, which first clears the
 * member's rows in related tables. The containerTransactional and addingDir arguments decide
 * whether a method opens its own transaction or runs inside the caller's. The progress field is
 * shared by every method that reports to a BackgroundWorker, and several methods report failures
 * in a message box and return 0, while the deletion methods and AdjustMembersForNewRoot rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

using PriroVo.Utils;

namespace PriroVo.DbComm
{
    public class WelnotecMembers : SQLiteDbObject
    {
        /// <summary>
        /// Only ever incremented and never reset, so successive operations on the same instance
        /// keep counting upward from where the last one stopped.
        /// </summary>
        private int progress;

        /// <summary>
        /// The table name is fixed, and the optional connection is passed to the base class as
        /// given.
        /// </summary>
        public WelnotecMembers(SQLiteConnection conn = null) : base("welnotec_members", conn) { }

        /// <summary>
        /// 创建成员。
        /// </summary>
        public long CreateMember(long familyId, long memberId, Dictionary<string, object> values, string addingDir = "upward")
        {
            // Builds one named parameter per entry of values, so column names come from the
            // dictionary keys and values are bound rather than spliced into the SQL. addingDir
            // selects the mode. "init" inserts with no transaction, reparenting or success message
            // of its own. "upward" pushes the existing top member and its descendants one level
            // down and makes the new row their parent. Any other value inserts inside a fresh
            // transaction without reparenting. The result is the new id, or 0 after a failure that
            // was shown in a message box.
            SQLiteParameter[] sqliteParams = new SQLiteParameter[values.Count];
            string insertedCols = string.Empty;
            string insertedVals = string.Empty;
            object val;
            int i = 0;
            string dbColType;
            foreach (KeyValuePair<string, object> entry in values)
            {
                dbColType = string.Empty;
                // For a key missing from dictNonPkTypes, TryGetValue sets dbColType to null, so
                // the empty string assigned just above is lost and FormattedInDatabase receives
                // null.
                dictNonPkTypes.TryGetValue(entry.Key, out dbColType);
                val = WelnotecDbUtils.FormattedInDatabase(entry.Value, dbColType);
                insertedCols += entry.Key + ",";
                insertedVals += "@" + entry.Key + ",";
                sqliteParams[i] = new SQLiteParameter();
                sqliteParams[i].ParameterName = "@" + entry.Key;
                sqliteParams[i].Direction = ParameterDirection.Input;
                // A formatted value whose string form is empty is bound as null rather than as an
                // empty string. For example, "" becomes null, while 0 or false are bound
                // unchanged.
                sqliteParams[i++].Value = val != null && val.ToString() == "" ? null : val;
            }

            // Drops the trailing comma. An empty values dictionary makes the length -1 here, so
            // Substring throws before the try block and no message is shown.
            insertedCols = insertedCols.Substring(0, insertedCols.Length - ",".Length);
            insertedVals = insertedVals.Substring(0, insertedVals.Length - ",".Length);

            // In "init" mode the insert runs under whatever transaction the caller holds, if any,
            // and the caller decides when to commit.
            if (addingDir != "init")
                StartTransaction();
            try
            {

                if (addingDir == "upward")
                {
                    // Runs before the insert, so the current top member and all its descendants
                    // are already one level deeper when the new member is placed above them.
                    AdjustMembersForNewRoot(familyId, memberId);
                }

                string insert = "insert into " + tableName + "(" + insertedCols + ") values (" + insertedVals + ")";

                if (addingDir != "init")
                {
                    // The scalar result of the insert is taken as the new member id and is used to
                    // reparent the old top member.
                    long newId = GetScalarData<long>(insert, sqliteParams);
                    //向上添加时，新成员作为原成员的父亲。
                    if (addingDir == "upward")
                    {
                        // memberId is the member the new one is added above, and its parent link
                        // now points at the new row.
                        ExecuteNonQuery("update " + tableName + " set parent_member_id = " + newId + " where member_id = " + memberId.ToString());
                    }
                    // The level shift, the insert and the reparenting share one transaction, so a
                    // failure in any of them rolls all of them back.
                    Commit();
                    MessageBox.Show("恭贺您！您添加成员的操作已经成功完成。");
                    return newId;
                }
                else
                {
                    // In "init" mode there is no commit and no success message; the caller owns
                    // both.
                    return GetScalarData<long>(insert, sqliteParams);
                }


            }
            catch (Exception ex)
            {
                // Rolls back only when this method opened the transaction. In "init" mode the
                // caller's transaction is left alone, although the message is still shown and 0
                // returned.
                if (addingDir != "init")
                {
                    Rollback();
                }

                MessageBox.Show("对不起，您添加成员的操作未能成功完成。\r\n\r\n(" + PriroVo.Utils.Strings.RemoveLinefeeds(ex.Message) + ")");
                return 0;
            }
        }

        public int UpdateMember(long memberId, Dictionary<string, object> values)
        {
            try
            {
                // Returns whatever the base Update returns, or 0 after an exception. A message box
                // reports success or failure in either case.
                int result = Update(values, "where member_id=" + memberId);
                MessageBox.Show("恭贺您！您修改成员的操作已经成功完成。");
                return result;
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您修改成员的操作未能成功完成。\r\n\r\n(" + PriroVo.Utils.Strings.RemoveLinefeeds(ex.Message) + ")");
                return 0;
            }
        }

        /// <summary>
        /// 获取根元素。
        /// </summary>
        public DataTable GetHeadMember(long familyId)
        {
            // A root is a level-1 member whose parent_member_id is 0 or null, and more than one
            // such row can come back. A call with familyId alone binds to this overload.
            return GetDataTable("select member_id, parent_member_id, surname||given_name as member_name, gender, level, is_defacto_head, is_alive from "
           + tableName + " where (parent_member_id=0 or parent_member_id is null) and level=1 and family_id="
           + familyId);
        }

        public DataTable GetDefactoHeadMember(long familyId)
        {

            // A family must have exactly one member flagged is_defacto_head. With none or several,
            // MakeMemberDefactoHead moves the flag to the level-1 member and the query runs again.
            DataTable dt = GetDataTable("select member_id, level, surname||given_name as member_name, shihao, gender from "
                + tableName + " where is_defacto_head=1 and family_id="
                + familyId);
            if (dt.Rows.Count == 0 || dt.Rows.Count > 1)
            {
                MakeMemberDefactoHead(familyId);
                return GetDataTable("select member_id, level, surname||given_name as member_name, shihao, gender from "
                + tableName + " where is_defacto_head=1 and family_id="
                + familyId);
            }

            return dt;
        }

        public void MakeMemberDefactoHead(long familyId, long memberId = 0, int initShihaoNum = 1)
        {
            string strSql = string.Empty;

            try
            {

                DataTable dt;
                // With memberId 0 the first level-1 member of the family becomes the head;
                // otherwise the given member does. The steps run in order: every head flag in the
                // family is cleared, the chosen member is flagged and given the shihao computed
                // from initShihaoNum, and its direct children get its level plus one. Nothing here
                // opens a transaction, and failures are shown in a message box rather than
                // rethrown.
                if (memberId == 0)
                {
                    dt = GetDataTable("select member_id, level from " + tableName + " where family_id=" + familyId + " and level=1");
                }
                else
                {
                    dt = GetDataTable("select member_id, level from " + tableName + " where family_id=" + familyId + " and member_id=" + memberId);
                }
                // If the lookup found no row, Rows[0] throws and the catch below reports it before
                // any update has run.
                long default_head_memberId = long.Parse(dt.Rows[0]["member_id"].ToString());
                int default_head_memberLevel = int.Parse(dt.Rows[0]["level"].ToString());

                //清除原有的先祖基准。
                strSql = "update " + tableName + " set is_defacto_head='0' where family_id=" + familyId + " and is_defacto_head=1";
                // Clearing first leaves the member flagged next as the only head in the family.
                ExecuteNonQuery(strSql);

                //命名“一世”。
                strSql = "update " + tableName + " set is_defacto_head='1', shihao='" + PriroVo.Utils.Strings.GetShihaoFromLevel(initShihaoNum, 1, "第一世") + "' where family_id=" + familyId + " and member_id=" + default_head_memberId;
                ExecuteNonQuery(strSql);

                //其子成员的辈份为该成员的辈份加一。
                strSql = "update " + tableName + " set level=" + (default_head_memberLevel + 1) + " where family_id=" + familyId + " and parent_member_id=" + default_head_memberId;
                // Only rows whose parent is the head are relevelled. Grandchildren and deeper
                // members keep their stored levels.
                ExecuteNonQuery(strSql);
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您重置先祖基准的操作未能成功完成。\r\n\r\n(" + PriroVo.Utils.Strings.RemoveLinefeeds(ex.Message) + ")");
            }

        }


        public bool hasDirectRelationship(long familyId, long memberId1, long memberId2)
        {
            // Each string is a comma-separated chain of ids from the member up through its
            // parents; whole ids are compared, so 2 is not found in 12.
            string ancestors1 = "," + GetAllAncestorIds(familyId, memberId1) + ",";
            string ancestors2 = "," + GetAllAncestorIds(familyId, memberId2) + ",";
            // Each chain starts with the member's own id, so equal ids return true. Example: the
            // chains ",9,5,1,0," and ",5,1,0," give true because ",5," occurs in the first.
            if (ancestors1.IndexOf("," + memberId2 + ",") != -1 || ancestors2.IndexOf("," + memberId1 + ",") != -1)
                return true;
            return false;
        }

        /// <summary>
        /// Reached by calls that pass both arguments. A call with familyId alone binds to the
        /// single-parameter GetHeadMember above.
        /// </summary>
        public DataTable GetHeadMember(long familyId, long memberId = 0)
        {
            WelnotecFamilies yf = new WelnotecFamilies(GetConnection());
            int shihao_type = yf.GetFamilyShihaoType(familyId);
            // A shihao type of 1 returns null. ReorgMemberShihao and AdjustMembersForNewRoot read
            // null as "number shihao by level alone". Any other type returns the de facto head
            // row, and those methods number shihao from that row.
            if (shihao_type == 1)
                return null;
            return GetDefactoHeadMember(familyId);


        }

        public void ReorgMemberLevels(long familyId)
        {
            // Sorting ascending with limit 1 gives the member at the smallest level. An empty
            // family leaves no row, and Rows[0] throws outside the try.
            DataTable dt = GetDataTable("select member_id, level from "
                + tableName + " where family_id='" + familyId + "' order by level asc limit 1");

            long memberId = long.Parse(dt.Rows[0]["member_id"].ToString());
            long memberLevelMin = long.Parse(dt.Rows[0]["level"].ToString());
            // Shifting every level by the minimum minus one makes the shallowest generation level
            // 1. Example: a minimum of 3 gives an offset of 2, so levels 3, 4 and 6 become 1, 2
            // and 4. A minimum of 1 gives 0, and nothing changes.
            int levelOffset = (int)memberLevelMin - 1;

            dt = GetDataTable("select member_id, level from " + tableName + " where family_id=" + familyId);

            try
            {
                // One statement moves every member of the family, so the gaps between generations
                // are kept.
                ExecuteNonQuery("update " + tableName + " set level = level - " + levelOffset + " where family_id=" + familyId);
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，调整辈份的操作未能成功完成。\r\n\r\n(" + ex.Message + ")");
            }

        }
        /// <summary>
        /// 重新刷新家族中所有成员世号。
        /// </summary>
        public void ReorgMemberShihao(BackgroundWorker worker, long familyId)
        {
            // Recomputes every member's shihao from the level in dt_all, which is read once before
            // the loop. The first failure ends the loop, and the message asks the user to set the
            // head again.
            DataTable dt_all = null;
            DataTable dt_source = null;

            dt_all = GetDataTable("select member_id, level from " + tableName + " where family_id=" + familyId);

            try
            {
                foreach (DataRow r_all in dt_all.Rows)
                {
                    // The head lookup is repeated for each member. GetDefactoHeadMember can itself
                    // reset the head flag when the family has no head or several.
                    dt_source = GetHeadMember(familyId, long.Parse(r_all["member_id"].ToString()));

                    if (dt_source == null)
                    {
                        // Level-based numbering: the shihao is computed from the member's own
                        // level, counted from 1.
                        ExecuteNonQuery("update " + tableName + " set shihao= '"
                               + PriroVo.Utils.Strings.GetShihaoFromLevel(int.Parse(r_all["level"].ToString()), 1, "第一世")
                               + "' where member_id=" + r_all["member_id"]);
                    }
                    else
                    {
                        // Head-based numbering: the shihao is derived from the member's level, the
                        // head's level and the head's shihao.
                        ExecuteNonQuery("update " + tableName + " set shihao= @shihao where member_id=" + r_all["member_id"],
                               new SQLiteParameter[] { new SQLiteParameter("@shihao",
                                   PriroVo.Utils.Strings.GetShihaoFromLevel(int.Parse(r_all["level"].ToString()),
                                    int.Parse(dt_source.Rows[0]["level"].ToString()), dt_source.Rows[0]["shihao"].ToString())) });
                    }

                    // Advances one progress step per member.
                    if (worker != null)
                        worker.ReportProgress(progress++);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("请您在此操作后，就“始祖”成员启用“以此为先祖基准”，以调整世号。\r\n\r\n("
                          + PriroVo.Utils.Strings.RemoveLinefeeds(ex.Message) + ")");
            }
        }

        public void CleanChildrenBioData(long memberId)
        {
            string cleanChildrenStatements = string.Empty;
            try
            {
                // Applies only to direct children of memberId, which get fixed bio_parent and
                // parent_relation values. Failures are reported, not rethrown.
                cleanChildrenStatements = "update " + tableName
                    + " set bio_parent='-1', parent_relation='1' where parent_member_id=" + memberId;
                ExecuteNonQuery(cleanChildrenStatements);
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您清理“与父母血缘关系”以及“父母亲”数据的操作未能成功完成。\r\n\r\n("
                    + PriroVo.Utils.Strings.RemoveLinefeeds(ex.Message) + ")");
            }
        }

        public DataTable GetMemberForEditing(long memberId)
        {
            // The self left join keeps members with no parent, whose parent columns come back
            // null. parent_type is a label chosen by the parent's gender '0' or '1', and is null
            // for any other value.
            return GetDataTable("select m.*"
                + ", pm.surname||pm.given_name as parent_member_name"
                + ", pm.level as parent_level, pm.gender as parent_gender"
                + ", case pm.gender when '0' then '生父' when '1' then '生母' end as parent_type"
                + " from "
                + tableName + " m left join " + tableName + " pm on (m.parent_member_id=pm.member_id)"
                + " where m.member_id=" + memberId);
        }

        public DataTable GetMemberForTreeview(long memberId)
        {
            // Returns one row for the member, or an empty table when the id is unknown. The
            // columns match those of GetChildrenMembersForTreeview, so rows from both have the
            // same shape.
            string selectCommand = "select member_id, parent_member_id, surname||given_name as member_name, gender, level, shihao, sibling_order"
                + ", editing_order, is_defacto_head, is_alive"
                + ", birthday, birthday_calendar"
                + ", deathday, deathday_calendar "
                + " from "
                + tableName + " "
                + " where member_id = " + memberId;

            return GetDataTable(selectCommand);
        }

        public DataTable GetChildrenMembersForListing(long memberId)
        {

            // When there are several children, their editing_order is rewritten to 1, 2, 3 in its
            // current order before the children are read, so AdjustEditingOrder can find a
            // neighbour at order ± 1. Example: stored orders 2, 5 and 9 become 1, 2 and 3.
            DataTable dt = GetDataTable("select member_id from "
                + tableName + " where parent_member_id=" + memberId + " order by editing_order asc");
            //重新连续编排子成员的编辑次序。
            if (dt.Rows.Count > 1)
            {
                for (int i = 1; i <= dt.Rows.Count; i++)
                {
                    ExecuteNonQuery("update "
                        + tableName + " set editing_order = " + i + " where member_id = " + dt.Rows[i - 1]["member_id"]);
                }
            }

            dt = new DataTable();
            // A levelSpan of 1 returns only the direct children, ordered by editing_order
            // descending.
            GetChildrenMembersForTreeview(memberId, 1, ref dt);

            return dt;
        }

        //levelSpan为1时只获取直接子成员，否则递归获取所有子孙成员。
        public void GetChildrenMembersForTreeview(long memberId, int levelSpan, ref DataTable parents)
        {
            // Children come back in descending editing_order.
            string selectCommand = "select member_id"
                + ", parent_member_id"
                + ", surname||given_name as member_name"
                + ", gender"
                + ", level"
                + ", shihao"
                + ", sibling_order"
                + ", editing_order"
                + ", is_defacto_head"
                + ", is_alive"
                + ", birthday"
                + ", birthday_calendar"
                + ", deathday"
                + ", deathday_calendar "
                + " from "
                + tableName + " "
                + " where parent_member_id = " + memberId
                + " order by editing_order desc";

            DataTable dt = GetDataTable(selectCommand);

            // With levelSpan 1 the query result is the answer, and no recursion happens.
            if (levelSpan == 1)
            {
                parents = dt;
                return;
            }

            // Results go into a copy because merging into dt while its Rows are being enumerated
            // would change the collection under the loop.
            parents = dt.Copy();

            DataTable sub_members;
            foreach (DataRow r in dt.Rows)
            {
                sub_members = new DataTable();
                // The same levelSpan is passed down, so any value other than 1 descends the whole
                // subtree. Each child's descendants are added after all of that child's siblings.
                // A parent link that loops back to an ancestor would recurse without end.
                GetChildrenMembersForTreeview(long.Parse(r["member_id"].ToString()), levelSpan, ref sub_members);

                if (sub_members.Rows.Count != 0)
                {
                    parents.Merge(sub_members);
                }

            }
        }

        /// <summary>
        /// 删除单个成员以及与该成员密切关系的所有数据。
        /// </summary>
        public int DeleteMember(BackgroundWorker worker, long memberId, bool containerTransactional = true)
        {
            // containerTransactional true means the caller already holds a transaction: none is
            // opened here, and errors propagate. false means this method opens, commits or rolls
            // back its own transaction and returns 0 on failure.
            if (!containerTransactional)
            {
                StartTransaction();
            }

            try
            {
                // Related rows go first, in the spouse, friend, story, content catalog and
                // newsletter tables, and the member row goes last. The member's children are not
                // touched, and progress advances six steps per member.
                WelnotecMemberSpouse yms = new WelnotecMemberSpouse(GetConnection());
                yms.DeleteSpouses(memberId, true);
                if (worker != null) worker.ReportProgress(progress++);

                WelnotecMemberFriends ymf = new WelnotecMemberFriends(GetConnection());
                ymf.DeleteFriends(memberId, true);
                if (worker != null) worker.ReportProgress(progress++);

                WelnotecMemberStories yms2 = new WelnotecMemberStories(GetConnection());
                yms2.DeleteStories(memberId, true);
                if (worker != null) worker.ReportProgress(progress++);

                WelnotecMemberContentCatalogs ymcc = new WelnotecMemberContentCatalogs(GetConnection());
                ymcc.DeleteContents(memberId, 1, 0, true);
                if (worker != null) worker.ReportProgress(progress++);

                WelnotecMemberNewsletters ymn = new WelnotecMemberNewsletters(GetConnection());
                ymn.DeleteNewsletters(memberId);
                if (worker != null) worker.ReportProgress(progress++);

                // The return value is the base Delete result for the member row.
                int result = Delete("where member_id=" + memberId);
                if (worker != null) worker.ReportProgress(progress++);


                if (!containerTransactional)
                {
                    Commit();
                }
                return result;
            }
            catch (Exception ex)
            {
                if (!containerTransactional)
                {
                    Rollback();
                    return 0;
                }
                else
                {
                    // Rethrowing lets the caller's transaction roll back every deletion made so
                    // far.
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 删除该成员的所有子孙成员；子孙中没有第二辈成员时，一并删除该成员本身。
        /// </summary>
        public int DeleteMembersByMemberId(BackgroundWorker worker, long memberId)
        {
            // A level span of 0 collects every descendant, and they are read before the
            // transaction starts.
            DataTable dt = new DataTable();
            GetChildrenMembersForTreeview(memberId, 0, ref dt);

            bool isHead = false;
            int overall = dt.Rows.Count;

            // One transaction covers all deletions. Each DeleteMember call uses its default
            // container mode, so any failure reaches the catch below and everything is rolled
            // back.
            StartTransaction();

            try
            {
                foreach (DataRow r in dt.Rows)
                {
                    DeleteMember(worker, long.Parse(r["member_id"].ToString()));
                    // A descendant at level 2 marks memberId as a top-level member. Such a member
                    // is kept, and only its descendants are deleted.
                    if (int.Parse(r["level"].ToString()) == 2 && !isHead)
                    {
                        isHead = true;
                    }
                }

                if (!isHead)
                {
                    DeleteMember(worker, memberId);
                    // Counts the member itself. Example: with 3 descendants and none at level 2,
                    // the result is 4. A level-1 member with no children has no level-2
                    // descendant, so it is deleted itself and 1 is returned.
                    overall++;
                }
                else
                {
                    MessageBox.Show("对不起，“始祖”成员只能在删除整个家谱时被删除。");
                }

                // Commits in both branches, so the descendants stay deleted even when the head is
                // kept.
                Commit();



                return overall;
            }
            catch (Exception ex)
            {
                Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 删除某家谱中的所有成员。
        /// </summary>
        public void DeleteMembersByFamilyId(BackgroundWorker worker, long familyId, bool containerTransactional = true)
        {
            // Ids are read before any transaction. Each member, with its related rows, is deleted
            // through DeleteMember in container mode, so a failure is rethrown from here in both
            // modes.
            DataTable dt = GetDataTable("select member_id from " + tableName + " where family_id = " + familyId);

            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                foreach (DataRow r in dt.Rows)
                {
                    DeleteMember(worker, long.Parse(r["member_id"].ToString()));
                }
                if (!containerTransactional)
                {
                    Commit();
                }
            }
            catch (Exception ex)
            {
                // In self-managed mode a failure is rolled back first; in both modes it is
                // rethrown.
                if (!containerTransactional)
                {
                    Rollback();
                }
                throw ex;
            }
        }

        //在原顶端成员之上添加新成员前，将原顶端成员及其所有子孙成员的辈份加一。
        private void AdjustMembersForNewRoot(long familyId, long currentTopMemberId)
        {
            // null means shihao is numbered by level. In that case the old top member's shihao is
            // computed for level 2, the level a level-1 top takes under the new member. Under
            // head-based numbering the top's shihao is left as stored.
            DataTable dt = GetHeadMember(familyId, currentTopMemberId);
            DataTable dt_subMembers = new DataTable();

            string setSubMemberShihao = string.Empty;
            if (dt == null) //按辈份起世号
            {
                setSubMemberShihao = ",shihao = '" + PriroVo.Utils.Strings.GetShihaoFromLevel(2, 1, "第一世") + "'";
            }
            else
            {
                setSubMemberShihao = "";
            }

            ExecuteNonQuery("update " + tableName + " set level = (level+1)" + setSubMemberShihao + " where member_id = " + currentTopMemberId);

            // Descendants are read with their levels from before the shift. Each is then set to
            // that snapshot level plus one.
            GetChildrenMembersForTreeview(currentTopMemberId, 0, ref dt_subMembers);

            try
            {
                foreach (DataRow r in dt_subMembers.Rows)
                {

                    dt = GetHeadMember(familyId, long.Parse(r["member_id"].ToString()));
                    string shihao;
                    if (dt == null) //按辈份起世号
                    {
                        // Computed for the level the row is about to take. Example: a level-3 row
                        // gets the shihao for level 4.
                        shihao = PriroVo.Utils.Strings.GetShihaoFromLevel(int.Parse(r["level"].ToString())+1, 1, "第一世");
                    }
                    else
                    {
                        // Under head-based numbering the stored shihao is written back unchanged.
                        shihao = r["shihao"].ToString();
                    }
                    ExecuteNonQuery("update " + tableName + " set level = " + (long.Parse(r["level"].ToString()) + 1) + ", shihao = @shihao"
                        + " where member_id = " + r["member_id"].ToString(),
                        new SQLiteParameter[] { new SQLiteParameter("@shihao", shihao) });
                }
            }
            catch (Exception ex)
            {
                // Rethrowing lets CreateMember roll back the whole upward addition.
                throw ex;
            }
        }

        public int GetChildrenMemberCount(long memberId, int levelSpan = 1)
        {
            DataTable dt = new DataTable();
            // A levelSpan of 1 counts direct children, and any other value counts all descendants.
            GetChildrenMembersForTreeview(memberId, levelSpan, ref dt);
            return dt.Rows.Count;
        }

        public long GetAncestorMemberId(long memberId, long levelNumUpward = 1)
        {
            // Decrements first and then recurses, so 1 returns the parent, 2 the grandparent, and
            // 0 or less the member itself. Trace for 2: the count becomes 1, the parent P is
            // fetched and the call recurses; the count becomes 0 and P's parent is fetched; the
            // count becomes -1 and that id is returned.
            levelNumUpward--;
            if (levelNumUpward >= 0)
            {
                string selectParentId = "select parent_member_id from " + tableName + " where member_id = " + memberId;
                long parentId = GetScalarData<long>(selectParentId);
                return GetAncestorMemberId(parentId, levelNumUpward);
            }


            return memberId;

        }

        private string GetAllAncestorIds(long familyId, long memberId)
        {
            string sql = string.Empty;
            string fullResult = memberId.ToString();
            // Fetches family members at the member's level or shallower, deepest first.
            sql = "select m.member_id, m.parent_member_id, m.surname||m.given_name as member_name from " + tableName
                + " m where m.family_id = '" + familyId + "' and m.level <= (select level from " + tableName + " where member_id='" + memberId + "') order by m.level desc";
            DataTable dt_all = GetDataTable(sql);
            // Makes one pass that follows the chain: each time the current id is met, its parent
            // becomes the current id and is appended. This needs every parent at a smaller level
            // than its child, so that the parent appears later in descending order. Example: 7 at
            // level 3, with parent 4 at level 2 whose parent is null, gives "7,4,0".
            foreach (DataRow r in dt_all.Rows)
            {
                if (memberId == long.Parse(r["member_id"].ToString()))
                {
                    // A null parent reads as an empty string and ends the chain with 0.
                    if (r["parent_member_id"].ToString() != string.Empty)
                    {
                        memberId = long.Parse(r["parent_member_id"].ToString());

                    }
                    else
                    {
                        memberId = 0;
                    }
                    fullResult += "," + memberId.ToString();

                }
            }
            return fullResult;
        }

        public DataTable GetAllCelebrities(long familyId)
        {
            // Returns the family's rows flagged is_celebrity=1.
            return GetDataTable("select member_id, surname||given_name as member_name, shihao, sibling_order, level, gender"
                + ", birthday, birthday_calendar, deathday, deathday_calendar, occupation from "
                + tableName + " where family_id=" + familyId + " and is_celebrity=1");
        }

        public string GetOldestBirthday(long familyId)
        {
            // Considers up to 50 members that have a birthday, shallowest generations first.
            DataTable dtMostOld = GetDataTable("select level, birthday, birthday_calendar from "
                + tableName + " where family_id=" + familyId
                + " and (birthday!='' and birthday is not null) order by level asc, editing_order asc limit 50");

            if (dtMostOld.Rows.Count == 0)
            {
                return "";
            }

            Dictionary<string, Object[]> dictionaryWithMoreThanOnePeriodString = null;
            string gregorianTimestamp = string.Empty;
            int birthday_calendar = 0;
            int generation = 0;

            dictionaryWithMoreThanOnePeriodString = new Dictionary<string, Object[]>();
            gregorianTimestamp = string.Empty;
            birthday_calendar = 0;
            // The first row seeds the answer whatever its calendar, so a family with no calendar-1
            // rows gets that row's birthday.
            generation = int.Parse(dtMostOld.Rows[0]["level"].ToString());
            birthday_calendar = int.Parse(dtMostOld.Rows[0]["birthday_calendar"].ToString());
            gregorianTimestamp = PriroVo.Utils.Timestamp.GetGregorianDatestampByReplacingChinese(dtMostOld.Rows[0]["birthday"].ToString());

            foreach (DataRow role in dtMostOld.Rows)
            {
                // Only rows with birthday_calendar 1 compete. The loop stops at the first such row
                // more than two levels below the seed. Example: with the seed at level 1, a
                // calendar-1 row at level 4 ends the search.
                if (int.Parse(role["birthday_calendar"].ToString()) == 1)
                {
                    if (int.Parse(role["level"].ToString()) > generation + 2)
                    {
                        break;
                    }

                    string birthday = role["birthday"].ToString();

                    // Only the part before the first space is validated and converted.
                    string[] timestampParts = birthday.Split(' ');
                    if (PriroVo.Utils.Timestamp.IsValidTimestamp(timestampParts[0]))
                    {
                        birthday = PriroVo.Utils.Timestamp.GetGregorianDatestampByReplacingChinese(timestampParts[0]);
                        if (birthday.IndexOf(" ") != -1) {
                            birthday = birthday.Substring(0, birthday.IndexOf(" "));
                        }
                        // The first calendar-1 date replaces a seed of another calendar outright.
                        // After that, dates compete through GetMinDatestamp.
                        if (birthday_calendar != 1 && int.Parse(role["birthday_calendar"].ToString()) == 1)
                        {
                            gregorianTimestamp = birthday;
                            birthday_calendar = int.Parse(role["birthday_calendar"].ToString());
                            dictionaryWithMoreThanOnePeriodString[gregorianTimestamp] = new object[] { birthday, birthday_calendar };
                        }
                        else if (birthday_calendar == 1 && int.Parse(role["birthday_calendar"].ToString()) == 1)
                        {
                            gregorianTimestamp = PriroVo.Utils.Timestamp.GetMinDatestamp(birthday, gregorianTimestamp);
                            if (gregorianTimestamp == birthday)
                            {
                                birthday_calendar = int.Parse(role["birthday_calendar"].ToString());
                                dictionaryWithMoreThanOnePeriodString[gregorianTimestamp] = new object[] { birthday, birthday_calendar };
                            }
                        }
                    }
                }
            }

            // The dictionary maps the chosen date to the birthday and calendar recorded with it.
            // When the seed was never replaced, no key matches and the seed's values stand.
            if (dictionaryWithMoreThanOnePeriodString.ContainsKey(gregorianTimestamp))
            {
                birthday_calendar = int.Parse(dictionaryWithMoreThanOnePeriodString[gregorianTimestamp][1].ToString());
                gregorianTimestamp = dictionaryWithMoreThanOnePeriodString[gregorianTimestamp][0].ToString();
            }

            return getFormattedBirthday(gregorianTimestamp, birthday_calendar);
        }

        public string GetYoungestBirthday(long familyId)
        {
            // Works like GetOldestBirthday with the deepest generations first. It stops at a
            // calendar-1 row more than two levels above the seed and keeps the later date through
            // GetMaxDatestamp. Example: with the seed at level 9, a row at level 6 stops the
            // search.
            DataTable dtMostYoung = GetDataTable("select level, birthday, birthday_calendar from "
               + tableName + " where family_id=" + familyId
               + " and (birthday!='' and birthday is not null) order by level desc limit 50");

            if (dtMostYoung.Rows.Count == 0)
            {
                return "";
            }

            Dictionary<string, Object[]> dictionaryWithMoreThanOnePeriodString = null;
            string gregorianTimestamp = string.Empty;
            int birthday_calendar = 0;
            int generation = 0;

            dictionaryWithMoreThanOnePeriodString = new Dictionary<string, Object[]>();
            gregorianTimestamp = string.Empty;
            birthday_calendar = 0;
            generation = int.Parse(dtMostYoung.Rows[0]["level"].ToString());
            birthday_calendar = int.Parse(dtMostYoung.Rows[0]["birthday_calendar"].ToString());
            gregorianTimestamp = PriroVo.Utils.Timestamp.GetGregorianDatestampByReplacingChinese(dtMostYoung.Rows[0]["birthday"].ToString());


            foreach (DataRow role in dtMostYoung.Rows)
            {
                if (int.Parse(role["birthday_calendar"].ToString()) == 1)
                {
                    if (int.Parse(role["level"].ToString()) < generation - 2)
                    {
                        break;
                    }

                    string birthday = role["birthday"].ToString();
                    string[] timestampParts = birthday.Split(' ');
                    if (PriroVo.Utils.Timestamp.IsValidTimestamp(timestampParts[0]))
                    {
                        birthday = PriroVo.Utils.Timestamp.GetGregorianDatestampByReplacingChinese(timestampParts[0]);
                        if (birthday.IndexOf(" ") != -1)
                        {
                            birthday = birthday.Substring(0, birthday.IndexOf(" "));
                        }
                        if (birthday_calendar != 1 && int.Parse(role["birthday_calendar"].ToString()) == 1)
                        {
                            gregorianTimestamp = birthday;
                            birthday_calendar = int.Parse(role["birthday_calendar"].ToString());
                            dictionaryWithMoreThanOnePeriodString[gregorianTimestamp] = new object[] { birthday, birthday_calendar };
                        }
                        else if (birthday_calendar == 1 && int.Parse(role["birthday_calendar"].ToString()) == 1)
                        {
                            gregorianTimestamp = PriroVo.Utils.Timestamp.GetMaxDatestamp(birthday, gregorianTimestamp);
                            if (gregorianTimestamp == birthday)
                            {
                                birthday_calendar = int.Parse(role["birthday_calendar"].ToString());
                                dictionaryWithMoreThanOnePeriodString[gregorianTimestamp] = new object[] { birthday, birthday_calendar };
                            }
                        }
                    }
                }
            }
            if (dictionaryWithMoreThanOnePeriodString.ContainsKey(gregorianTimestamp))
            {
                birthday_calendar = int.Parse(dictionaryWithMoreThanOnePeriodString[gregorianTimestamp][1].ToString());
                gregorianTimestamp = dictionaryWithMoreThanOnePeriodString[gregorianTimestamp][0].ToString();
            }

            return getFormattedBirthday(gregorianTimestamp, birthday_calendar);
        }

        private string getFormattedBirthday(string timestampString, int day_calendar)
        {
            string calendarString = string.Empty;

            // Only calendar 1 gets the 公元 prefix. Calendars 2 and 3, and any other value, get
            // none.
            if (day_calendar == 1)
            {
                calendarString = "公元";
            }
            else if (day_calendar == 2)
            {
                calendarString = "";
            }
            else if (day_calendar == 3)
            {
                calendarString = "";
            }
            else
            {
                calendarString = "";
            }

            // The first element is a prefix placed before the date, and the second is the date
            // text.
            string[] bcAndDate = PriroVo.Utils.Timestamp.GetWelnotecTimestamp(timestampString);
            string bc = bcAndDate[0];
            string birthday = bcAndDate[1];

            // A standard timestamp is cut to its first ten characters and split on '-', so
            // 1850-03-07 becomes 1850年03月07日 behind the calendar and bc prefixes.
            if (PriroVo.Utils.Timestamp.IsStandardTimestamp(birthday))
            {
                birthday = PriroVo.Utils.Timestamp.GetFormattedStandardTimestamp(birthday);
                birthday = birthday.Substring(0, "yyyy-mm-dd".Length);
                string[] dateParts = birthday.Split('-');
                if (dateParts[0].Length == 0)
                {
                    return "";
                }
                else if (dateParts.Length == 1)
                {
                    return calendarString + bc + dateParts[0] + '年';
                }
                else if (dateParts.Length == 2 && dateParts[1].Length != 0)
                {
                    return calendarString + bc + dateParts[0] + '年' + dateParts[1] + '月';
                }
                else if (dateParts.Length == 3)
                {
                    return calendarString + bc + dateParts[0] + '年' + dateParts[1] + '月' + dateParts[2] + '日';
                }
                else
                {
                    return calendarString + bc + birthday;
                }
            }
            else if (new Regex("^([0-9]{1,4}-[0-9]{1,2})$").IsMatch(birthday))
            {
                // A year-month value such as 1850-3 gives 1850年3月.
                birthday = birthday.Substring(0, Math.Min(birthday.Length, "yyyy-mm".Length));
                string[] dateParts = birthday.Split('-');
                if (dateParts[0].Length == 0)
                {
                    return "";
                }
                else if (dateParts.Length == 1)
                {
                    return calendarString + bc + dateParts[0] + '年';
                }
                else if (dateParts.Length == 2 && dateParts[1].Length != 0)
                {
                    return calendarString + bc + dateParts[0] + '年' + dateParts[1] + '月';
                }
                else
                {
                    return calendarString + bc + birthday;
                }
            }
            else if (new Regex("^([0-9]{1,4})$").IsMatch(birthday))
            {
                // A bare year of up to four digits, such as 1850, gets 年 appended.
                return calendarString + bc + birthday + '年';
            }
            else
            {
                // Anything else is returned as given, behind the prefixes.
                return calendarString + bc + birthday;
            }
        }

        public DataTable SearchMembersByKeywords(long familyId, string wordString)
        {
            string[] wordArray = { "member_name", "surname", "given_name", "zi_name", "hao_name", "old_name", "nickname" };

            // Keywords may be separated by ASCII commas, spaces or full-width commas. Runs of
            // separators leave no empty keyword, whose "%%" pattern would match every row.
            wordString = wordString.Replace(", ", ",");
            char[] chr = { ',', ' ', '，' };
            String[] keywordArray = wordString.Split(chr, StringSplitOptions.RemoveEmptyEntries);

            string wherePerKeyword = string.Empty;
            // Creates one parameter per keyword and column. j runs across both loops, so parameter
            // names stay unique. Example: "wang li" gives 2 keywords × 7 columns = 14 parameters,
            // from :member_name0 to :nickname13.
            SQLiteParameter[] param = new SQLiteParameter[wordArray.Length * keywordArray.Length];
            int j = 0;
            foreach (String keyword in keywordArray)
            {
                foreach (String word in wordArray)
                {
                    if (word == "member_name")
                    {
                        // member_name is matched through the concatenated name expression instead
                        // of a stored column.
                        wherePerKeyword += "surname||given_name LIKE :" + word + j + " or ";
                        param[j] = new SQLiteParameter(":" + word + j, System.Data.DbType.String);
                        param[j].Direction = ParameterDirection.Input;
                        param[j].Value = string.Format("%{0}%", keyword);
                    }
                    else
                    {
                        wherePerKeyword += word + " LIKE :" + word + j + " or ";
                        param[j] = new SQLiteParameter(":" + word + j, System.Data.DbType.String);
                        param[j].Direction = ParameterDirection.Input;
                        param[j].Value = string.Format("%{0}%", keyword);
                    }

                    j++;
                }
            }
            // Trims the final " or ". Input with no keywords leaves the clause empty, and
            // Substring throws here.
            wherePerKeyword = wherePerKeyword.Substring(0, wherePerKeyword.Length - " or ".Length);

            // The conditions are joined by or, so a row matching any keyword in any column is
            // returned. Constant sf_name and member_type columns are added to every row.
            string selectCommand = "select member_id, surname||given_name as member_name, level, shihao, '' as sf_name"
                 + ", '1' as member_type, gender, birthday, birthday_calendar, deathday, deathday_calendar from " + tableName
                 + " where family_id=" + familyId + " and (" + wherePerKeyword + ") order by level asc";
            return GetDataTable(selectCommand, param);
        }


        public DataTable GetCounts(long familyId)
        {
            // Six single-row subqueries are cross-joined into one row. Rows with a null is_alive
            // fall into neither the alive nor the dead count, and generation_count is null for a
            // family with no members.
            string selectCommand = "select * from "
                + "(select count(*) as member_count from " + tableName + " where family_id = " + familyId + ") a, "
                + "(select count(*) as male_count from " + tableName + " where family_id = " + familyId + " and gender=0) b, "
                + "(select count(*) as female_count from " + tableName + " where family_id = " + familyId + " and gender=1) c, "
                + "(select count(*) as alive_count from " + tableName + " where family_id = " + familyId + " and is_alive!=0) d, "
                + "(select count(*) as dead_count from " + tableName + " where family_id = " + familyId + " and is_alive=0) e, "
                + "(select max(level) as generation_count from " + tableName + " where family_id = " + familyId + ") f";

            return GetDataTable(selectCommand);
        }

        public int GetMemberCount(long familyId)
        {
            DataTable dt = GetCounts(familyId);
            // Reads member_count from that single row.
            return int.Parse(dt.Rows[0]["member_count"].ToString());
        }


        /// <summary>
        /// 与同一父成员下编辑次序相邻的成员交换编辑次序。
        /// </summary>
        public void AdjustEditingOrder(long parentMemberId, long memberId, int order, bool up = true)
        {
            // up swaps the member with the neighbour at order - 1, and down swaps it with the
            // neighbour at order + 1. order must be the member's current editing_order. Example:
            // moving order 3 up gives the member 2, and the former 2 becomes 3.
            int targetOrder;
            if (up)
            {
                targetOrder = order - 1;
            }
            else
            {
                targetOrder = order + 1;
            }

            long targetMemberId = GetScalarData<long>("select member_id from " + tableName
                + " where parent_member_id = " + parentMemberId + " and editing_order = " + targetOrder);
            // A result of 0 is treated as having no neighbour, as when moving the first child up,
            // and nothing changes.
            if (targetMemberId == 0)
            {
                return;
            }

            try
            {
                ExecuteNonQuery("update " + tableName + " set editing_order = " + targetOrder
                        + " where member_id = " + memberId);
                ExecuteNonQuery("update " + tableName + " set editing_order = " + order
                    + " where member_id = " + targetMemberId);
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您调整排行次序的操作未能成功完成。\r\n\r\n("
                    + PriroVo.Utils.Strings.RemoveLinefeeds(ex.Message) + ")");
            }
        }

    }
}
