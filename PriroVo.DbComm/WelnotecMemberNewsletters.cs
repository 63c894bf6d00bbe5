/*
 * Removes every newsletter row of one member through the inherited Delete with a member_id
 * condition, passing any failure on to the caller.
 */
using System;
using PriroVo.Utils;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PriroVo.DbComm
{
    /// <summary>
    /// 家族SQLite数据平台 - 成员消息表类
    /// </summary>
    public class WelnotecMemberNewsletters : SQLiteDbObject
    {
        public WelnotecMemberNewsletters(SQLiteConnection conn = null) : base("welnotec_member_newsletters", conn) { }

        /// <summary>
        /// 删除指定成员的消息记录
        /// </summary>
        /// <param name="memberId">成员ID</param>
        public void DeleteNewsletters(Int64 memberId)
        {
            try
            {
                Delete("where member_id = " + memberId);
            }
            catch (Exception e)
            {
                // No message box is shown here, unlike the other table classes.
                throw e;
            }
        }
    }
}
