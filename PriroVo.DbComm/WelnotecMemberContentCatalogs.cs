/*
 * Reads and writes rows of welnotec_member_content_catalogs, each joined to
 * welnotec_member_contents rows by member_content_cata_id, to count, list, add and remove a
 * member's pictures. Creating content inserts a catalog row first, then hands the value returned
 * for that insert to WelnotecMemberContents.CreateContent on the same connection, inside one
 * transaction that is committed or rolled back. The user is told the outcome in a message box
 * rather than by an exception. Deleting removes the contents rows before each catalog row, either
 * in its own transaction or inside one the caller already holds, and CreateSfContent chains that
 * delete with a create.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using PriroVo.Utils;

namespace PriroVo.DbComm
{
    public class WelnotecMemberContentCatalogs : SQLiteDbObject
    {
        /// <summary>
        /// Other classes build this object with GetConnection() so its statements run on the same
        /// connection as theirs.
        /// </summary>
        public WelnotecMemberContentCatalogs(SQLiteConnection conn = null) : base("welnotec_member_content_catalogs", conn)
        {
        }

        public int GetContentCount(long memberId, bool exceptDefault = true)
        {
            // With exceptDefault true only contents of attribute types 1, 2 and 3 are counted; for
            // a member whose contents have types 0, 1 and 3 the result is 2, and with false it is
            // 3.
            string subQuery1 = (exceptDefault) ? "and mc.content_attr_type in (1,2,3)" : "";
            // Rows are counted after the join, so a catalog row with no contents adds nothing, and
            // one with two contents adds two.
            string sql =
            "select count(*) from " + tableName + " mcc, welnotec_member_contents mc on (mcc.member_content_cata_id=mc.member_content_cata_id) " +
            "where mcc.member_id = " + memberId + " and mcc.member_content_cata_id=mc.member_content_cata_id " + subQuery1;
            return GetScalarData<int>(sql);
        }

        public void CreateContent(long memberId, int dataType, byte[] photo)
        {
            StartTransaction();
            try 
            {
                // Every catalog row made here gets member_type 1, ref_locale_key 0, an empty
                // description, content_type 2, cata_type 1 and approved 1; only member_id varies.
                string sql = "insert into " + tableName +
                              "(member_id, member_type, ref_locale_key, description, content_type, cata_type, approved) values (" +
                              memberId + ", 1, 0, '', 2, 1, 1)";
                
                // The value returned for the insert is taken as the new catalog row's id and links
                // the contents row to it.
                long memberContentCatalogId = GetScalarData<long>(sql);
                WelnotecMemberContents memberContents = new WelnotecMemberContents(GetConnection());
                memberContents.CreateContent(memberContentCatalogId, dataType, photo);
                // The commit comes before the success message, so the message is only shown once
                // both inserts are kept.
                Commit();
                System.Windows.Forms.MessageBox.Show("恭贺您！您为成员添加图片的操作已经成功完成。");
            }
            catch (Exception e)
            {
                // The rollback also undoes the catalog insert when the contents insert fails; the
                // exception is not rethrown, so callers get no signal beyond the message box.
                Rollback();
                System.Windows.Forms.MessageBox.Show(
                    "对不起，您为成员添加图片的操作未能成功完成。\r\n\r\n(" + e.Message.RemoveLinefeeds() + ")");
            }
        }

        /// <summary>
        /// Only member_type 1 catalogs are read, with contents of every attribute type.
        /// </summary>
        public DataTable GetContents(long memberId)
        {
            string sql = 
                "select mc.member_content_id, mc.content_data, mc.description, mc.content_attr_type from " 
                + tableName + " mcc, welnotec_member_contents mc on (mcc.member_content_cata_id=mc.member_content_cata_id) where " +
                "mcc.member_id=" + memberId + " and mcc.member_type=1";
            
            return GetDataTable(sql);
        }

        /// <summary>
        /// Type 1 ignores sfId and returns contents of attribute types 1 and 3; types 2 and 3
        /// filter by ref_locale_key = sfId, so GetDefaultContent(5, 3, 12) reads member 5's type 3
        /// rows with key 12. Any other type returns null, which callers must check.
        /// </summary>
        public DataTable GetDefaultContent(long memberId, int memberType = 1, long sfId = 0)
        {
            if (memberType == 1)
            {
                string sql =
                   "select mc.content_data, mc.description, mc.member_content_id from "
                   + tableName + " mcc, welnotec_member_contents mc on (mcc.member_content_cata_id=mc.member_content_cata_id) where " +
                   "mcc.member_id=" + memberId + " and mcc.member_type=" + memberType + " and mc.content_attr_type in (1,3)";

                return GetDataTable(sql); 
            }
            else if (memberType == 2)
            {
                string sql =
                   "select mc.content_data, mc.description, mc.member_content_id from "
                   + tableName + " mcc, welnotec_member_contents mc on (mcc.member_content_cata_id=mc.member_content_cata_id) where " +
                   "mcc.member_id=" + memberId + " and mcc.member_type=" + memberType + " and mcc.ref_locale_key=" + sfId;

                return GetDataTable(sql);
            }
            else if (memberType == 3)
            {
                string sql =
                   "select mc.content_data, mc.description, mc.member_content_id from "
                   + tableName + " mcc, welnotec_member_contents mc on (mcc.member_content_cata_id=mc.member_content_cata_id) where " +
                   "mcc.member_id=" + memberId + " and mcc.member_type=" + memberType + " and mcc.ref_locale_key=" + sfId;

                return GetDataTable(sql);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// With containerTransactional true the caller owns the transaction, and an exception here
        /// goes on to it without a rollback.
        /// </summary>
        public void DeleteContents(long memberId, int memberType = 1, long sfId = 0, bool containerTransactional = true)
        {
            string subQuery1 = string.Empty;
            // For type 1 no filter is added, so every catalog row of the member is selected,
            // whatever its member_type or ref_locale_key.
            if (memberType == 1)
            {
                subQuery1 = "";
            }
            else
            {
                subQuery1 = " and member_type = " + memberType + " and ref_locale_key = " + sfId;
            }
            string sql =
                "select member_content_cata_id from " + tableName + " " +
                "where member_id=" + memberId + subQuery1;
            // The ids are read before any transaction this method starts.
            DataTable dt = GetDataTable(sql);
            
            if (!containerTransactional)
            {
                StartTransaction();
            }
            try
            {
                WelnotecMemberContents memberContent = new WelnotecMemberContents(GetConnection());
                foreach (DataRow dr in dt.Rows)
                {
                    // Each catalog id has its contents deleted before the catalog row itself.
                    ExecuteNonQuery("delete from welnotec_member_contents where member_content_cata_id=" + long.Parse(dr["member_content_cata_id"].ToString()));
                    Delete("where member_content_cata_id=" + long.Parse(dr["member_content_cata_id"].ToString()));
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
                // The error is rethrown in both modes, after a rollback only when this method owns
                // the transaction.
                throw e;
            }
        }

        public void CreateSfContent(long memberId, int memberType, long sfId, byte[] photo)
        {
            StartTransaction();
            try
            {
                // DeleteContents runs with its default containerTransactional true, so it joins
                // this transaction; if it throws, the rollback below also skips the insert.
                DeleteContents(memberId, memberType, sfId);

                string sql = "insert into " + tableName +
                              "(member_id, member_type, ref_locale_key, description, content_type, cata_type, approved) values (" +
                              memberId + ", " + memberType + "," + sfId + ", '', 2, 1, 1)";

                long memberContentCatalogId = GetScalarData<long>(sql);
                WelnotecMemberContents memberContents = new WelnotecMemberContents(GetConnection());
                // The data type passed on is always 1 here, unlike CreateContent where the caller
                // chooses it.
                memberContents.CreateContent(memberContentCatalogId, 1, photo);
                Commit();
                System.Windows.Forms.MessageBox.Show("恭贺您！您为成员添加图片的操作已经成功完成。");
            }
            catch (Exception e)
            {
                Rollback();
                System.Windows.Forms.MessageBox.Show(
                    "对不起，您为成员添加图片的操作未能成功完成。\r\n\r\n(" + e.Message.RemoveLinefeeds() + ")");
            }
        }

    }
}
