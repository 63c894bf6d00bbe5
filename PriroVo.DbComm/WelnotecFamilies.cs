/*
 * Provides data access for the welnotec_families table in a WinForms app and reports most outcomes
 * to the user in message boxes. CreateFamily inserts the family row, then seeds a first-generation
 * head member through WelnotecMembers and gives the creating user role 2 through
 * WelnotecUserRights. DeleteFamily removes the family's members, content catalogs, newsletters and
 * user rights and then the family row, all inside one transaction on the shared connection,
 * reporting each step to an optional BackgroundWorker. The create, update, recount and rename
 * methods catch errors, show them and return 0 where they return a value, while DeleteFamily rolls
 * back and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.ComponentModel;
using PriroVo.Utils;

namespace PriroVo.DbComm
{
    /// <summary>
    /// Data access for the welnotec_families table; creating or deleting a family also touches
    /// members, user rights, content catalogs and newsletters.
    /// </summary>
    public class WelnotecFamilies : SQLiteDbObject
    {
        /// <summary>
        /// The table name goes to SQLiteDbObject, which supplies tableName, Select, Update and
        /// Delete. DeleteFamily passes its own GetConnection() to the dependent objects so that
        /// their deletions run on this connection.
        /// </summary>
        public WelnotecFamilies(SQLiteConnection conn = null)
            : base("welnotec_families", conn)
        {
        }

        #region 成员

        /// <summary>
        /// 删除家谱时的进度
        /// </summary>
        private int progress;

        #endregion 成员

        #region 公开函数

        /// <summary>
        /// 新增一个家谱。
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public long CreateFamily(Dictionary<string, object> values)
        {
            // Each dictionary key is used as both a column name and a parameter name, so keys must
            // match real columns. An empty dictionary makes the Substring calls below throw before
            // the try block, so the caller gets that exception instead of a message box.
            var parameters = new SQLiteParameter[values.Count];
            var columnNames = string.Empty;
            var columnValues = string.Empty;
            object formattedValue;
            var iParam = 0;

            foreach (var pair in values)
            {
                string type = string.Empty;
                // If the key is not in dictNonPkTypes, TryGetValue sets type to null rather than
                // leaving the empty string.
                dictNonPkTypes.TryGetValue(pair.Key, out type);

                formattedValue = WelnotecDbUtils.FormattedInDatabase(pair.Value, type);
                columnNames += pair.Key + ",";
                columnValues += "@" + pair.Key + ",";
                parameters[iParam] = new SQLiteParameter();
                parameters[iParam].ParameterName = "@" + pair.Key;
                parameters[iParam].Direction = System.Data.ParameterDirection.Input;
                // A value that formats to null or to an empty string is sent as a null parameter,
                // so the column is stored as NULL.
                parameters[iParam++].Value = (formattedValue == null || formattedValue.ToString() == "") ? null : formattedValue;
            }
            // This drops the trailing comma. For example, keys family_name and family_surname
            // build "family_name,family_surname,", which becomes "family_name,family_surname".
            columnNames = columnNames.Substring(0, columnNames.Length - ",".Length);
            columnValues = columnValues.Substring(0, columnValues.Length - ",".Length);

            try
            {
                string sql = "insert into " + tableName + "(" + columnNames + ") values (" + columnValues + ")";
                // The returned id becomes the family_id of the seeded head member and of the
                // creator's right below.
                var familyId = GetScalarData<long>(sql, parameters);

                #region 初始化家谱中的家长

                // values must contain family_surname and create_user_id. If either is missing, the
                // lookup throws after the family row is already inserted, and the catch reports
                // failure and returns 0.
                var newValues = new Dictionary<string, object>();
                newValues["level"] = 1;
                newValues["is_defacto_head"] = 1;
                newValues["is_alive"] = -1;
                newValues["is_celebrity"] = 0;
                newValues["has_children"] = 0;
                newValues["has_friends"] = 0;
                newValues["has_spouse"] = 0;
                newValues["surname"] = values["family_surname"];
                newValues["given_name"] = "某";
                newValues["shihao"] = Strings.GetShihaoFromLevel(1, 1, "第一世");
                newValues["zibei"] = "";
                newValues["parent_member_id"] = 0;
                newValues["parent_relation"] = 1;
                newValues["bio_parent"] = -1;
                newValues["sf_member_id"] = 0;
                newValues["link_family_id"] = 0;
                newValues["member_type"] = 1;
                newValues["family_id"] = familyId;
                newValues["gender"] = 0;
                newValues["birthday_calendar"] = 1;
                newValues["deathday_calendar"] = 1;
                newValues["province_id"] = -1;
                newValues["hit_rates"] = 0;
                newValues["sibling_order"] = "";
                newValues["editing_order"] = 1;
                newValues["allow_pay_tribute"] = 1;
                newValues["allow_post_article"] = 1;
                newValues["allow_member_edit"] = 1;
                newValues["allow_tribute_by"] = 1;
                newValues["admin_edit_time"] = Timestamp.GetStandardLocalTimestamp();
                newValues["openness"] = 1;
                newValues["ethnic_id"] = -1;
                newValues["ethnic_name"] = "";
                newValues["description"] = "";
                newValues["nickname"] = "";
                newValues["old_name"] = "";
                newValues["zi_name"] = "";
                newValues["hao_name"] = "";
                newValues["birthday"] = "";
                newValues["birth_place"] = "";
                newValues["deathday"] = "";
                newValues["death_place"] = "";
                newValues["religion"] = "";
                newValues["occupation"] = "";
                newValues["city_name"] = "";
                newValues["telephone_num"] = "";
                newValues["blog_address"] = "";
                newValues["im_address"] = "";
                newValues["email_address"] = "";
                newValues["mobile_num"] = "";
                newValues["province_name"] = "";
                newValues["monument_id"] = null;
                newValues["member_edit_time"] = null;

                // Nothing in this method opens a transaction. If seeding the member or the right
                // throws, the inserted family row stays, and the method still returns 0.
                var members = new WelnotecMembers(null);
                members.CreateMember(familyId, 0, newValues, "init");

                // Clear everything!
                newValues.Clear();

                #endregion 初始化家谱中的家长

                #region 将此家谱的创建者设为管理员

                // This grants the creating user role_id 2 with status 1 on the new family.
                // member_id is null, so the right is not linked to any member row.
                newValues["user_id"] = values["create_user_id"];
                newValues["role_id"] = 2;
                newValues["family_id"] = familyId;
                newValues["status"] = 1;
                newValues["create_time"] = Timestamp.GetStandardLocalTimestamp();
                newValues["member_id"] = null;
                newValues["validating_string"] = null;
                newValues["expiration_time"] = null;

                var rights = new WelnotecUserRights(null);
                rights.CreateUserRights(newValues);

                #endregion 将此家谱的创建者设为管理员

                MessageBox.Show("恭贺您！您添加家谱的操作已经成功完成。");
                return familyId;
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您添加家谱的操作未能成功完成。" +
                    "\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
                // 0 signals failure to the caller, and the user has already seen the error text.
                return 0;
            }
        }

        /// <summary>
        /// 读取家谱中需要修改的字段。
        /// </summary>
        /// <param name="familyId"></param>
        /// <returns></returns>
        public DataTable GetFamilyForEditing(long familyId)
        {
            // familyId is a long, so concatenating it into the clause needs no quoting or
            // parameter.
            return Select("where family_id = " + familyId);
        }

        /// <summary>
        /// 读取家谱表中的家谱。由表现层调用。
        /// </summary>
        /// <returns></returns>
        public DataTable GetFamiliesForTreeview(long fid = 0)
        {
            string whereClause = string.Empty;

            // fid 0 means no filter, so every family is listed with only its id and name.
            if (fid != 0)
            {
                whereClause = " where family_id = " + fid;
            }
            else
            {
                whereClause = string.Empty;
            }

            var sql = "select family_id, family_name from " + tableName + whereClause;
            return GetDataTable(sql, new SQLiteParameter[0]);
        }

        /// <summary>
        /// 修改家谱信息
        /// </summary>
        /// <param name="familyId"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public int UpdateFamily(long familyId, Dictionary<string, object> values)
        {
            try
            {
                // Update returns the number of affected rows. A family id that matches nothing
                // also yields 0, the same value the catch returns on error.
                var rows = Update(values, "where family_id=" + familyId);
                MessageBox.Show("恭贺您！您修改家谱的操作已经成功完成。");
                return rows;
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您修改家谱的操作未能成功完成。" +
                    "\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
                return 0;
            }
        }

        /// <summary>
        /// 重新计算家谱中的人数
        /// </summary>
        /// <param name="familyId"></param>
        /// <returns></returns>
        public void UpdateMemberCount(long familyId)
        {
            try
            {
                // Recounts only rows in welnotec_members; spouses are not included here, unlike
                // GetMemberCount below.
                var sql = "update " + tableName + " set member_count = " +
                    "(select count(*) from welnotec_members " +
                    "where family_id=" + familyId +
                    ") where family_id = " + familyId;
                // The subquery counts welnotec_members rows with the same family id. A failure is
                // only shown to the user and nothing is returned.
                ExecuteNonQuery(sql, new SQLiteParameter[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您刷新成员人数的操作未能成功完成。" +
                    "\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
            }
        }

        /// <summary>
        /// 删除家谱
        /// </summary>
        /// <param name="familyId"></param>
        /// <returns></returns>
        public int DeleteFamily(BackgroundWorker worker, long familyId)
        {
            // Execute all these steps as in a transaction.
            StartTransaction();

            try
            {
                WelnotecMembers members = new WelnotecMembers(GetConnection());
                members.DeleteMembersByFamilyId(worker, familyId, true);
                // progress is an instance field that is never reset. A first run reports 0 through
                // 5 over its six calls, and a second run on the same instance continues from 6. If
                // the worker was not set to report progress, ReportProgress throws, which rolls
                // everything back.
                if (worker != null) worker.ReportProgress(progress++);

                WelnotecFamilyContentCatalogs items = new WelnotecFamilyContentCatalogs(GetConnection());
                items.DeleteContents(familyId, true);
                if (worker != null) worker.ReportProgress(progress++);

                WelnotecFamilyNewsletters newsletters = new WelnotecFamilyNewsletters(GetConnection());
                newsletters.DeleteNewsletters(familyId);
                if (worker != null) worker.ReportProgress(progress++);

                WelnotecUserRights rights = new WelnotecUserRights(GetConnection());
                rights.DeleteUserRights(familyId);
                if (worker != null) worker.ReportProgress(progress++);

                // The family row is deleted only after all its dependent rows.
                int nAffected = Delete("where family_id=" + familyId);
                if (worker != null) worker.ReportProgress(progress++);

                // The commit happens before CleanUpDbFile, so that cleanup runs outside the
                // transaction. If it throws, the Rollback in the catch comes after the commit.
                Commit();

                SQLiteDb sqdb = new SQLiteDb(GetConnection());
                sqdb.CleanUpDbFile();
                sqdb.CloseConnection();
                if (worker != null) worker.ReportProgress(progress++);

                return nAffected;
            }
            catch (Exception)
            {
                // Any failing step undoes all earlier deletions (a rollback after the commit does
                // nothing), and the error goes on to the caller.
                Rollback();
                // A bare throw keeps the original stack trace for the caller, for example a
                // BackgroundWorker whose RunWorkerCompleted sees the error.
                throw;
            }
        }

        /// <summary>
        /// 修改家谱名称
        /// </summary>
        /// <param name="familyId"></param>
        /// <param name="newName"></param>
        public void ChangeFamilyName(long familyId, string newName)
        {
            try
            {
                // The new name goes in as a parameter, while the id is inlined like elsewhere in
                // this class.
                string sql = "update " + tableName + " set family_name = @family_name" +
                    " where family_id = " + familyId;
                ExecuteNonQuery(sql, new SQLiteParameter[] { new SQLiteParameter("@family_name", newName) });
                MessageBox.Show("恭贺您！您修改家谱名称的操作已经成功完成。");
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您修改家谱名称的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
                return;
            }
        }

        /// <summary>
        /// The single column is read through GetScalarData with the id inlined, so an empty
        /// parameter array is passed.
        /// </summary>
        public string GetFamilySurname(long familyId)
        {
            return GetScalarData<string>("select family_surname from " +
                tableName + " where family_id=" + familyId, new SQLiteParameter[0]);
        }

        public int GetFamilyShihaoType(long familyId)
        {
            return GetScalarData<int>("select shihao_type from " +
                tableName + " where family_id=" + familyId, new SQLiteParameter[0]);
        }

        /// <summary>
        /// This count includes spouses, unlike the stored member_count. For example, 10 member rows
        /// and 3 spouses give 13 here, while UpdateMemberCount stores 10.
        /// </summary>
        public int GetMemberCount(long familyId)
        {
            var members = new WelnotecMembers(GetConnection());
            var spouses = new WelnotecMemberSpouse(GetConnection());

            // Both helpers run on this object's connection, passed through GetConnection().
            var memberCount = members.GetMemberCount(familyId);
            var spouseCount = spouses.GetSpouseCount(familyId, 0);
            return memberCount + spouseCount;
        }

        #endregion 公开函数
    }
}
