/*
 * Reads and writes the catalog rows that tie a family to its picture rows, always joining
 * welnotec_family_contents on family_content_cata_id. The read methods differ in which
 * content_attr_type values they keep: the count uses 1, 2 and 3, GetDefaultContent uses 1 and 3,
 * GetMemberDefaultContent uses only 5, and GetContents uses everything but 5. CreateContent
 * inserts a catalog row and then a content row through WelnotecFamilyContents on the same
 * connection, inside one transaction. DeleteContents runs in its own transaction or in the
 * caller's, as containerTransactional chooses.
 */
using System;
using PriroVo.Utils;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PriroVo.DbComm
{
    /// <summary>
    /// 家族SQLite数据平台 - 家谱图片索引表类
    /// </summary>
    public class WelnotecFamilyContentCatalogs : SQLiteDbObject
    {
        /// <summary>
        /// Catalog rows link a family to its picture rows in welnotec_family_contents through
        /// family_content_cata_id.
        /// </summary>
        public WelnotecFamilyContentCatalogs(SQLiteConnection conn = null) : base("welnotec_family_content_catalogs", conn) { }

        /// <summary>
        /// 获取家谱图片数
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <param name="exceptDefault">不包括省缺图片（不供显示的图片除外）</param>
        /// <returns></returns>
        public Int32 GetContentCount(Int64 familyId, Boolean exceptDefault = true)
        {
            String sql;
            String _exceptDefault;

            // With exceptDefault true the count keeps only content_attr_type 1, 2 and 3, so rows
            // with 5, for example, are not counted; with false every joined content row of the
            // family is counted.
            if (exceptDefault)
            {
                _exceptDefault = "and fc.content_attr_type in (1,2,3)";
            }
            else
            {
                _exceptDefault = "";
            }
            sql = "select count(*) from " + tableName + " fcc, welnotec_family_contents fc on (fcc.family_content_cata_id=fc.family_content_cata_id) " +
                " where fcc.family_id = " + familyId + " and fcc.family_content_cata_id=fc.family_content_cata_id " + _exceptDefault;

            return GetScalarData<Int32>(sql);
        }

        /// <summary>
        /// 为家谱添加图片
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <param name="dataType">数据类型（1为本地，2为数据库）</param>
        /// <param name="photo">图片二进制数据</param>
        public void CreateContent(Int64 familyId, Int32 dataType, Byte[] photo)
        {
            // The transaction spans both inserts, so a failure in the content insert also removes
            // the new catalog row.
            StartTransaction();
            try
            {
                String sql;
                long _newId;
                WelnotecFamilyContents _fc;

                // The new catalog row gets an empty description and fixed content_type, cata_type
                // and approved values; the value GetScalarData returns for this insert is used as
                // the catalog ID for the content row.
                sql = "insert into " + tableName + "(family_id, description, content_type, cata_type, approved) values (" +
                    familyId + ", '', 2, 1, 1)";

                // 插入家谱图片信息
                _newId = GetScalarData<Int64>(sql);
                // 插入家谱图片数据
                _fc = new WelnotecFamilyContents(GetConnection());
                // The content object is given this object's connection so that its insert belongs
                // to the transaction opened above.
                _fc.CreateContent(_newId, dataType, photo);

                Commit();
                MessageBox.Show("恭贺您！您为家谱添加图片的操作已经成功完成。");
            }
            catch (Exception e)
            {
                // Failure is reported only by the message box and the exception is not rethrown,
                // so a caller gets no sign that nothing was saved.
                Rollback();
                MessageBox.Show("对不起，您为家谱添加图片的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(e.Message) + ")");
            }
        }

        /// <summary>
        /// 获取家谱图片
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <returns>数据表（content_data/description/content_attr_type/family_content_id）</returns>
        public DataTable GetContents(Int64 familyId)
        {
            String sql;
            // Returns every picture of the family whose content_attr_type is not 5; the rows with
            // 5 are the ones GetMemberDefaultContent returns.
            sql = "select fc.content_data, fc.description, fc.content_attr_type, fc.family_content_id from " + tableName + " fcc, welnotec_family_contents fc on (fcc.family_content_cata_id=fc.family_content_cata_id) " +
                "where fcc.family_id=" + familyId + " and fc.content_attr_type!=5";
            return GetDataTable(sql);
        }

        /// <summary>
        /// 获取可用于默认显示的家谱图片
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <returns>数据表</returns>
        public DataTable GetDefaultContent(Int64 familyId)
        {
            return GetDataTable("select fc.family_content_id, fc.description, fc.content_data from " + tableName + " fcc, " +
                "welnotec_family_contents fc on (fcc.family_content_cata_id=fc.family_content_cata_id) where fcc.family_id=" + familyId +
                " and fc.content_attr_type in (1,3)");
        }

        /// <summary>
        /// 获取家谱成员默认图片
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <returns>数据表</returns>
        public DataTable GetMemberDefaultContent(Int64 familyId)
        {
            String sql;
            sql = "select fc.family_content_id, fc.content_data, fc.description, fc.content_attr_type from " + tableName + " fcc, " +
                "welnotec_family_contents fc on (fcc.family_content_cata_id=fc.family_content_cata_id) where fcc.family_id=" + familyId + " and fc.content_attr_type=5";
            return GetDataTable(sql);
        }

        /// <summary>
        /// 删除指定家谱的图片记录
        /// </summary>
        /// <param name="familyId">家谱ID</param>
        /// <param name="containerTransactional">是否已经开始交易</param>
        public void DeleteContents(Int64 familyId, Boolean containerTransactional = true)
        {
            DataTable dt;
            dt = GetDataTable("select family_content_cata_id from " + tableName + " where family_id=" + familyId);

            // With containerTransactional true, the default, the caller is expected to hold the
            // transaction, and this method neither starts, commits nor rolls back.
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                WelnotecFamilyContents _fcs = new WelnotecFamilyContents(GetConnection());
                foreach (DataRow row in dt.Rows)
                {
                    // Each catalog's content rows are deleted before the catalog row itself. A
                    // family with no catalog rows runs no deletes, and in own-transaction mode
                    // commits an empty transaction.
                    ExecuteNonQuery("delete from welnotec_family_contents where family_content_cata_id=" + long.Parse(row["family_content_cata_id"].ToString()));
                    Delete("where family_content_cata_id=" + long.Parse(row["family_content_cata_id"].ToString()));
                }
                if (!containerTransactional)
                {
                    Commit();
                }
            }
            catch (Exception e)
            {
                // The exception is rethrown in both modes, after a rollback only when this method
                // started the transaction.
                if (!containerTransactional)
                {
                    Rollback();
                }
                throw e;
            }
        }
    }
}
