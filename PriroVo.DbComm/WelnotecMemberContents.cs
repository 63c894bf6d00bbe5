/*
 * Keeps the picture rows of members in welnotec_member_contents, addressed by member_content_id,
 * in the same way as the family picture table: new rows start with content_attr_type 2,
 * SetDefaultContent writes 3 and UnsetDefaultContent writes 2. Each update shows a message box on
 * failure and rethrows. DeleteContentById removes the row and its catalog entry in
 * welnotec_member_content_catalogs, in its own transaction or in the caller's, and unlike the
 * family version it shows its messages in both modes.
 */
using System;
using PriroVo.Utils;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PriroVo.DbComm
{
    /// <summary>
    /// 家族SQLite数据平台 - 成员图片表类
    /// </summary>
    public class WelnotecMemberContents : SQLiteDbObject
    {
        public WelnotecMemberContents(SQLiteConnection conn = null): base("welnotec_member_contents", conn) { }

        /// <summary>
        /// 插入新图片数据
        /// </summary>
        /// <param name="mccId">图片种类ID</param>
        /// <param name="dataType">数据类型（1为本地，2为数据库）</param>
        /// <param name="photo">图片二进制数据</param>
        public long CreateContent(long mccId, Int32 dataType, Byte[] photo)
        {
            // mccId is written as member_content_cata_id, the link that DeleteContentById follows
            // back to the catalog row.
            String sql = "insert into " + tableName + "(member_content_cata_id, data_type, content_attr_type, content_data) values (" +
                mccId + ", " + dataType + ", 2, @content_data)";
            SQLiteParameter param = new SQLiteParameter("@content_data", DbType.String);
            // The photo bytes are decoded as UTF-8 and stored through a string parameter.
            param.Value = System.Text.Encoding.UTF8.GetString(photo);

            // Whatever GetScalarData yields for this insert is returned unchanged; no message box
            // is shown here on success or failure.
            return GetScalarData<long>(sql, new SQLiteParameter[] { param });
        }

        /// <summary>
        /// 将指定的成员图片设定为省缺显示
        /// </summary>
        /// <param name="memberContentId">成员图片ID</param>
        public void SetDefaultContent(long memberContentId)
        {
            String sql;

            // Only content_attr_type changes; the row keeps its catalog link and data.
            sql = "update " + tableName + " set content_attr_type=3 where member_content_id=" + memberContentId;
            try
            {
                ExecuteNonQuery(sql);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您给成员设定省缺图片的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                throw;
            }
        }

        /// <summary>
        /// 将指定的成员图片设定为影集显示
        /// </summary>
        /// <param name="memberContentId">成员图片ID</param>
        public void UnsetDefaultContent(long memberContentId)
        {
            String sql;

            // Writes 2, the same value CreateContent gives new rows.
            sql = "update " + tableName + " set content_attr_type=2 where member_content_id=" + memberContentId;
            try
            {
                ExecuteNonQuery(sql);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您给成员设定影集图片的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                throw;
            }
        }

        /// <summary>
        /// 删除指定成员图片记录
        /// </summary>
        /// <param name="mcId">成员图片ID</param>
        /// <param name="containerTransactional">是否已经开始交易</param>
        public void DeleteContentById(Int64 mcId, Boolean containerTransactional = true)
        {
            // With containerTransactional true, the default, no transaction is started, committed
            // or rolled back here.
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                // The catalog entry goes first, while the content row still names it, then the
                // content row, all within the same transaction.
                ExecuteNonQuery("delete from welnotec_member_content_catalogs where member_content_cata_id=(select member_content_cata_id from " + tableName + " where member_content_id=" + mcId + ")");
                Delete("where member_content_id=" + mcId);
                if (!containerTransactional)
                {
                    Commit();
                }
                // The success message shows in both modes. A failure is reported, and inside a
                // caller's transaction it is rethrown so that the caller can roll back.
                MessageBox.Show("恭贺您！您删除成员图片的操作已经成功完成。");
            }
            catch (Exception e)
            {
                if (!containerTransactional)
                {
                    // Only a transaction this method started is rolled back, and in that mode the
                    // error ends here after the message box.
                    Rollback();
                }
                MessageBox.Show("对不起，您删除成员图片的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                if (containerTransactional)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 修改指定的图片说明
        /// </summary>
        /// <param name="contentId">图片ID</param>
        /// <param name="contentDescData">图片说明</param>
        public void UpdateContentDescription(Int64 contentId, String contentDescData)
        {
            String sql;

            // The description travels as a parameter, so any text, including quotes, is stored as
            // given.
            sql = "update " + tableName + " set description= @description where member_content_id=" + contentId;
            SQLiteParameter param = new SQLiteParameter("@description", DbType.String);
            param.Value = contentDescData;
            try
            {
                ExecuteNonQuery(sql, new SQLiteParameter[] { param });
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您编辑成员图片说明的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                // The message comes before the rethrow, so the user sees it even if the caller
                // also handles the exception.
                throw;
            }
        }
    }
}
