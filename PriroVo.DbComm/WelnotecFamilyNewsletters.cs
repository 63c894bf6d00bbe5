using System;
using System.Data.SQLite;

namespace PriroVo.DbComm
{
    /// <summary>
    /// Family notices stored per family in welnotec_family_newsletters.
    /// </summary>
    public class WelnotecFamilyNewsletters : SQLiteDbObject
    {
        public WelnotecFamilyNewsletters(SQLiteConnection conn = null)
            : base("welnotec_family_newsletters", conn)
        {
        }

        #region 公开函数

        /// <summary>
        /// 删除某个家谱中的所有家谱通告
        /// </summary>
        /// <param name="familyId"></param>
        /// <returns></returns>
        public int DeleteNewsletters(long familyId)
        {
            try
            {
                // Errors go on to the caller, so DeleteFamily rolls back instead of committing.
                int rows = Delete("where family_id = " + familyId);
                return rows;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion 公开函数
    }
}
