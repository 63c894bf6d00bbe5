/*
 * Inserts permission rows into welnotec_user_rights from a column-to-value map and deletes a
 * family's rows. CreateUserRights builds the column list and a matching @-parameter for each key,
 * formats each value for its column type, and reports failure with a message box and a 0 result,
 * while DeleteUserRights leaves failures to its caller.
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
    /// 家族SQLite数据平台 - 成员权限表类
    /// </summary>
    public class WelnotecUserRights : SQLiteDbObject
    {
        public WelnotecUserRights(SQLiteConnection conn = null) : base("welnotec_user_rights", conn) { }

        /// <summary>
        /// 创建权限信息
        /// </summary>
        /// <param name="values">权限数据集</param>
        /// <returns></returns>
        public Int64 CreateUserRights(Dictionary<String, Object> values)
        {
            SQLiteParameter[] param = new SQLiteParameter[values.Count];
            String names = string.Empty;
            String spaces = string.Empty;
            Object formattedValue;
            String formattedType;
            Int32 i = 0;
            try
            {
                foreach (KeyValuePair<String, Object> kvp in values)
                {
                    formattedType = string.Empty;
                    // The column's type string comes from the inherited dictNonPkTypes and guides
                    // WelnotecDbUtils.FormattedInDatabase in converting the value.
                    dictNonPkTypes.TryGetValue(kvp.Key, out formattedType);
                    formattedValue = WelnotecDbUtils.FormattedInDatabase(kvp.Value, formattedType);

                    names = names + kvp.Key + ",";
                    spaces = spaces + "@" + kvp.Key + ",";

                    param[i] = new SQLiteParameter();
                    // i is advanced on this line, so the next two lines address the same parameter
                    // as i - 1.
                    param[i++].ParameterName = "@" + kvp.Key;
                    param[i - 1].Direction = ParameterDirection.Input;
                    // A formatted value whose text is empty is bound as null: "" becomes null,
                    // while "0" is kept.
                    param[i - 1].Value = ((formattedValue != null) && (formattedValue.ToString() == "")) ? null : formattedValue;
                }
                // The trailing commas are cut off; an empty map leaves nothing to cut, so
                // Substring throws and the catch returns 0.
                names = names.Substring(0, names.Length - ",".Length);
                spaces = spaces.Substring(0, spaces.Length - ",".Length);
                String sql;
                sql = "insert into " + tableName + "(" + names + ") values (" + spaces + ")";
                long newId = GetScalarData<Int64>(sql, param);
                return newId;
            }
            catch (Exception e)
            {
                MessageBox.Show("对不起，您添加成员权限的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                return 0;
            }
        }

        /// <summary>
        /// 删除指定家谱的权限记录
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        public Int32 DeleteUserRights(Int64 familyId)
        {
            // Any failure goes on to the caller, whose transaction can then roll back.
            try
            {
                // Delete's return value is passed back to the caller.
                Int32 recs = Delete("where family_id = " + familyId);
                return recs;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
