/*
 * Inserts, edits and deletes single picture rows in welnotec_family_contents, addressed by
 * family_content_id, each under a row of welnotec_family_content_catalogs. A new row always starts
 * with content_attr_type 2; SetDefaultContent sets a row to 3 and UnsetDefaultContent sets it back
 * to 2, the values the catalog class filters on. The update methods show a message box on failure
 * and then rethrow. DeleteContentById removes a row and its catalog entry, either in its own
 * transaction or in one the caller holds.
 */
using System;
using PriroVo.Utils;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PriroVo.DbComm
{
    /// <summary>
    /// 家族SQLite数据平台 - 家谱图片表类
    /// </summary>
    public class WelnotecFamilyContents : SQLiteDbObject
    {
        public WelnotecFamilyContents(SQLiteConnection conn = null) : base("welnotec_family_contents", conn) { }

        /// <summary>
        /// 插入新图片数据
        /// </summary>
        /// <param name="fccId">图片种类ID</param>
        /// <param name="dataType">数据类型（1为本地，2为数据库）</param>
        /// <param name="photo">图片二进制数据</param>
        public long CreateContent(long fccId, Int32 dataType, Byte[] photo)
        {
            // Only the IDs and data_type are concatenated into the statement; the picture itself
            // goes in as the @content_data parameter.
            String sql = "insert into " + tableName + "(family_content_cata_id, data_type, content_attr_type, content_data) values (" +
                fccId + ", " + dataType + ", 2, @content_data)";
            SQLiteParameter param = new SQLiteParameter("@content_data", DbType.String);
            // The bytes are decoded as UTF-8 and bound as a string parameter, so the column
            // receives text, not a blob.
            param.Value = System.Text.Encoding.UTF8.GetString(photo);

            // WelnotecFamilyContentCatalogs.CreateContent calls this inside its own transaction,
            // with a catalog ID it has just inserted.
            return GetScalarData<long>(sql, new SQLiteParameter[] { param });
        }

        /// <summary>
        /// 将指定的家谱图片设定为省缺显示
        /// </summary>
        /// <param name="familyContentId">家谱图片ID</param>
        public void SetDefaultContent(long familyContentId)
        {
            String sql;

            sql = "update " + tableName + " set content_attr_type=3 where family_content_id=" + familyContentId;
            try
            {
                ExecuteNonQuery(sql);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您为家谱设定省缺图片的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                // The bare throw passes the original exception on after the message, so callers
                // see both the message box and the exception.
                throw;
            }
        }

        /// <summary>
        /// 将指定的家谱图片设定为影集显示
        /// </summary>
        /// <param name="familyContentId">家谱图片ID</param>
        public void UnsetDefaultContent(long familyContentId)
        {
            String sql;

            sql = "update " + tableName + " set content_attr_type=2 where family_content_id=" + familyContentId;
            try
            {
                ExecuteNonQuery(sql);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您为家谱设定影集图片的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                throw;
            }
        }

        /// <summary>
        /// 删除指定家谱图片记录
        /// </summary>
        /// <param name="fcId">家谱图片ID</param>
        /// <param name="containerTransactional">是否已经开始交易</param>
        public void DeleteContentById(Int64 fcId, Boolean containerTransactional = true)
        {
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                // The catalog entry is deleted first because its ID is looked up through the
                // content row; deleting the content row first would leave the subquery nothing to
                // find and the catalog row in place.
                ExecuteNonQuery("delete from welnotec_family_content_catalogs where family_content_cata_id=(select family_content_cata_id from " + tableName + " where family_content_id=" + fcId + ")");
                Delete("where family_content_id=" + fcId);
                if (!containerTransactional)
                {
                    Commit();
                    // In container mode there is neither a commit nor a success message; the
                    // caller's transaction decides the outcome.
                    MessageBox.Show("恭贺您！您删除家谱图片的操作已经成功完成。");
                }
            }
            catch (Exception e)
            {
                // In container mode the exception goes on to the caller, whose transaction can then
                // roll back.
                if (!containerTransactional)
                {
                    // In own-transaction mode the failure is rolled back and shown, and is not
                    // rethrown.
                    Rollback();
                    MessageBox.Show("对不起，您删除家谱图片的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 修改指定的家谱说明
        /// </summary>
        /// <param name="contentId">图片ID</param>
        /// <param name="contentDescData">图片说明</param>
        public void UpdateContentDescription(Int64 contentId, String contentDescData)
        {
            String sql;

            // The description is bound as a parameter while the ID is concatenated.
            sql = "update " + tableName + " set description= @description where family_content_id=" + contentId;
            SQLiteParameter param = new SQLiteParameter("@description", DbType.String);
            param.Value = contentDescData;
            try
            {
                ExecuteNonQuery(sql, new SQLiteParameter[] { param });
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("对不起，您编辑家谱图片说明的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
                throw;
            }
        }
    }
}
