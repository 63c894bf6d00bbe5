/*
 * Writes a family, or one member with all descendants, from the SQLite database into an XML file,
 * and reads such a file back as a new family, a replacement family or a branch pasted under a
 * chosen member. ExportToXml writes an overview row that carries an encoded source tag and an
 * operation code, then the family-level tables, then WriteThroughTables walks the member tree
 * depth first so each parent row comes before its children. ImportFromXml reads the file in one
 * transaction, checks the overview first, and passes each recognised row element to
 * CreateDbObjectFromXmlElement. That method rewrites foreign keys through old-to-new id maps held
 * in instance fields. Those maps, opCode, fidTargeted and levelDifference are shared state filled
 * in document order, so a referenced row must appear before any row that refers to it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using PriroVo.Utils;

namespace PriroVo.DbComm
{
    /// <summary>
    /// Extends SQLiteDb, so queries, ExecuteNonQuery and the transaction calls work through its
    /// connection. Each nodeClass entry maps a row element name to four values: [0] a class name
    /// created by reflection under PriroVo.DbComm; [1] the comma list of opCode words for which
    /// rows are inserted; [2] the name of the instance field that holds that table's old-to-new id
    /// map, found by reflection, or null; [3] the column whose old value is the map key. Renaming a
    /// map field or a row class therefore breaks import at run time, not at compile time.
    /// </summary>
    public class WelnotecXml : SQLiteDb
    {
        /// <summary>
        /// 用于承载系统配置数据的对象。
        /// </summary>
        Settings config = new Settings();
        /// <summary>
        /// 运算类型，包括：backup/copy/paste/import-create/import-replace/import-paste.
        /// </summary>
        string opCode = string.Empty;
        /// <summary>
        /// 概观数据表的对象，它包含了该备份或拷贝文件的基本信息，诸如：文件类型，
        /// 世系始祖人员信息，家谱成员数，创建日期，输出操作代码等。
        /// </summary>
        DataTable overviewDt = new DataTable("overview");
        /// <summary>
        /// 进程计数器。
        /// </summary>
        int progress = 0;
        /// <summary>
        /// 某字典对象，它包含了导入文件中overview节点上的各项数据描述，诸如：世系始祖人员姓名，
        /// 人员ID，人员所在代际等等。
        /// </summary>
        Dictionary<string, object> overviewDict;
        /// <summary>
        /// 一个通用的数据列对象，用于构造上面提到的数据表。
        /// </summary>
        DataColumn dc;
        /// <summary>
        /// 一个包含了文件中每个节点类名、opCode数组及字段名的节点名称到“{“类名”, “opCode数组”, “相关查找表名/或null”, “相关字段名/或null”}”数组对象的映射关系表。
        /// </summary>
        Dictionary<string, string[]> nodeClass = new Dictionary<string, string[]>()
        {
            {"overview", new string[4]},
            {"welnotec_families", new string[]{"WelnotecFamilies", "import", null, null}},
            {"welnotec_user_rights", new string[]{"WelnotecUserRights", "import", null, null}},
            {"welnotec_family_content_catalogs", new string[]{"WelnotecFamilyContentCatalogs", "import", "fccIdsMap", "family_content_cata_id"}},
            {"welnotec_family_contents", new string[]{"WelnotecFamilyContents", "import", null, null}},
            {"welnotec_family_newsletters", new string[]{"WelnotecFamilyNewsletters", "import", null, null}},
            {"welnotec_members", new string[]{"WelnotecMembers", "paste,import", "memberIdsMap", "member_id"}},
            {"welnotec_member_spouse", new string[]{"WelnotecMemberSpouse", "paste,import", "spouseIdsMap", "spouse_id"}},
            {"welnotec_member_friends", new string[]{"WelnotecMemberFriends", "paste,import", "friendIdsMap", "friend_id"}},
            {"welnotec_member_stories", new string[]{"WelnotecMemberStories", "paste,import", null, null}},
            {"welnotec_member_newsletters", new string[]{"WelnotecMemberNewsletters", "import", null, null}},
            {"welnotec_member_content_catalogs", new string[]{"WelnotecMemberContentCatalogs", "paste,import", "mccIdsMap", "member_content_cata_id"}},
            {"welnotec_member_contents", new string[]{"WelnotecMemberContents", "paste,import", null, null}},
        };
        /// <summary>
        /// 目前的新家谱名称（用于多代复制场景）。无此场景时，它永远是“”。
        /// </summary>
        protected string newFbookName = "";
        /// <summary>
        /// 当成员拷贝时，某指定成员的所有现任当前成员所构成的逗号隔开的字符串。
        /// </summary>
        protected string currentChildrenIds = string.Empty;
        /// <summary>
        /// 新旧家谱成员分类编号的对应关系表。
        /// </summary>
        protected Dictionary<long, long> fccIdsMap = new Dictionary<long, long>();
        /// <summary>
        /// 新旧成员内容分类编号的对应关系表。
        /// </summary>
        protected Dictionary<long, long> mccIdsMap = new Dictionary<long, long>();
        /// <summary>
        /// 新旧成员人员编号的对应关系表。
        /// </summary>
        protected Dictionary<long, long> memberIdsMap = new Dictionary<long, long>();
        /// <summary>
        /// 新旧配偶人员编号的对应关系表。
        /// </summary>
        protected Dictionary<long, long> spouseIdsMap = new Dictionary<long, long>();
        /// <summary>
        /// 新旧友人员编号的对应关系表。
        /// </summary>
        protected Dictionary<long, long> friendIdsMap = new Dictionary<long, long>();
        /// <summary>
        /// 当族脉进行成员插入操作时，某指定成员及其所有现任当前成员与新粘贴的家谱亲子关系链根成员的层级差异数量。
        /// </summary>
        protected long levelDifference = 0;
        /// <summary>
        /// 当族脉进行家谱导入时，实际粘贴或者创建时的目标家谱编号。
        /// </summary>
        protected long fidTargeted = 0;
        #region 当系统进行备份、拷贝或者导出运算操作时导出数据库到XML中的各类服务函数。
        /// <summary>
        /// 把指定家谱，或者指定家谱成员（包括配偶成员）及其所有后代的内容导出为XML文件（memberId为0时为“backup”，否则为“copy”）。
        /// </summary>
        /// <param name="worker">负责此次运算的工作线程，可为null。</param>
        /// <param name="xmlFileName">导出文件保存名。</param>
        /// <param name="familyId">欲备份或拷贝的家谱ID。</param>
        /// <param name="memberId">欲拷贝的家谱成员ID，如果是备份操作则保留为默认值。</param>
        public bool ExportToXml(BackgroundWorker worker, string xmlFileName, long familyId, long memberId = 0)
        {
            // A zero memberId exports the whole family. The opCode set here must be chosen before
            // the overview columns are built, because operation_code takes it as its default value
            // and later branches test it to decide which tables are written.
            if (memberId == 0)
            {
                opCode = "backup";
            }
            else
            {
                opCode = "copy";
            }

            // The writer creates the file at once, with UTF-8 encoding, no indentation and a
            // standalone declaration.
            XmlTextWriter xw = new XmlTextWriter(xmlFileName, Encoding.UTF8);
            xw.Formatting = Formatting.None;
            xw.WriteStartDocument(true);
            // 定义概观节点的数据信息。
            string sqlstrUser = string.Empty;
            // This query returns a row only if the family exists and, when config.checkOwnership
            // is set, was created by the current user. An empty result ends the export below. The
            // row's family_id is what import-replace later reads from the overview to move old
            // link_family_id references.
            sqlstrUser = "Select f.family_name, f.family_id, '" + config.userId + "' as admin_user_id, @adminLoginName as admin_login_name, '' as admin_name from welnotec_families f " + (!config.checkOwnership ? "where f.family_id = " + familyId : ("where f.create_user_id = " + config.userId + " and f.family_id = " + familyId));
            string sqlstrMember = string.Empty;
            if (memberId != 0)
            {
                // For a copy, the head is the chosen member itself, together with its level and
                // the deepest level in the family. ImportFromXml later uses head_member_id and
                // head_member_level to map and shift the pasted branch.
                sqlstrMember = "Select m.surname||m.given_name as head_member_name, m.member_id as head_member_id, m.level as head_member_level, b.max_level as max_level from welnotec_members m, (Select level As member_level From welnotec_members Where member_id=" + memberId +
                ") a, (Select max(level) As max_level From welnotec_members Where family_id=" + familyId + ") b where m.member_id = " + memberId;
            }
            else
            {
                // For a backup, the head is the family's member whose parent_member_id is null or
                // 0.
                sqlstrMember = "Select m.surname||m.given_name as head_member_name, m.member_id as head_member_id, m.level as head_member_level, a.max_level as max_level from welnotec_members m, (Select max(level) As max_level From welnotec_members Where family_id=" + familyId + ") a where (m.parent_member_id is null or m.parent_member_id=0) and m.family_id=" + familyId;
            }
            WelnotecMembers sMbm = new WelnotecMembers(GetConnection());
            WelnotecMemberSpouse sMbs = new WelnotecMemberSpouse(GetConnection());
            DataTable overviewDt = new DataTable("overview");
            // This overview table is a local that hides the field of the same name. Its five
            // columns are built one by one, each marked unique, which holds because the table gets
            // only one row.
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "family_cluster";
            dc.DefaultValue = "1";
            dc.ReadOnly = false;
            dc.Unique = true;
            overviewDt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Int32");
            dc.ColumnName = "total_member_number";
            dc.ReadOnly = false;
            dc.Unique = true;
            overviewDt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.DateTime");
            dc.ColumnName = "creation_time";
            dc.ReadOnly = false;
            dc.Unique = true;
            overviewDt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "data_source";
            // data_source holds the source tag after passing through the two Encodings helpers.
            // ImportFromXml reverses both steps and rejects any file whose result differs from the
            // same literal.
            dc.DefaultValue = Encodings.ToBase64EncodedString(Encodings.XorCodedAsciiString("torteno"));
            dc.ReadOnly = false;
            dc.Unique = true;
            overviewDt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "operation_code";
            dc.DefaultValue = opCode;
            dc.ReadOnly = false;
            dc.Unique = true;
            overviewDt.Columns.Add(dc);

            // 准备概观数据。
            WelnotecFamilies yFamilies = new WelnotecFamilies(GetConnection());
            // A backup counts every member of the family. A copy counts the chosen member's
            // descendants plus one for the member itself, so 4 descendants give 5.
            long totalMemberNumber = opCode == "backup" ? yFamilies.GetMemberCount(familyId) : (sMbm.GetChildrenMemberCount(memberId, 0) + 1);
            // Four values fill family_cluster, total_member_number, creation_time and data_source.
            // operation_code is left out, so it takes its default, the current opCode.
            overviewDt.Rows.Add(new object[] { "1", totalMemberNumber, Timestamp.GetStandardLocalTimestamp(), overviewDt.Columns["data_source"].DefaultValue});
            // The login name is bound as a parameter, and a null login name becomes an empty
            // string.
            DataTable userDt = GetDataTable(sqlstrUser, new SQLiteParameter("@adminLoginName", config.userLoginName ?? string.Empty));
            DataTable memberDt = GetDataTable(sqlstrMember);
            // No user row means the family is missing or not owned by the current user. The writer
            // is closed and false is returned, and the file already created on disk keeps only the
            // XML declaration.
            if (userDt.Rows.Count == 0)
            {
                xw.Close();
                MessageBox.Show("您的“族脉家谱”用户信息和所选家谱版主用户信息不一致。\r\n\r\n为此，您不是本家谱的所有者，也因此无法备份或者拷贝该家谱。");
                return false;
            }
            // The user row and the head-member row are combined into the overview before it is
            // written. ImportFromXml reads family_id, head_member_id and head_member_level from
            // the overview element.
            overviewDt = WelnotecDbUtils.CombineDataTables(overviewDt, userDt);
            overviewDt = WelnotecDbUtils.CombineDataTables(overviewDt, memberDt);

            // 导出概观节点。
            if (memberId != 0)
            {
                // The root element name comes from config and differs for copy and backup.
                // ImportFromXml never checks it and relies on operation_code instead.
                xw.WriteStartElement(config.xmlCopyHeadNodeName);
            }
            else
            {
                xw.WriteStartElement(config.xmlBackupHeadNodeName);
            }
            // progress is an instance counter that increases by one on each report, both here and
            // in the import path.
            overviewDt.WriteXml(xw);
            if (worker != null)
                worker.ReportProgress(progress++);

            // 导出“家谱基本信息”阶层。
            xw.WriteStartElement("family");
            // overviewDt is reused as a scratch table for each block. Setting TableName makes
            // WriteXml name each row element after the database table, and that name is the key
            // ImportFromXml looks up in nodeClass.
            overviewDt = yFamilies.Select("where family_id = " + familyId);
            overviewDt.TableName = yFamilies.TableName;
            overviewDt.WriteXml(xw);
            if (worker != null)
                worker.ReportProgress(progress++);

            WelnotecUserRights yUserRights = new WelnotecUserRights(GetConnection());
            // Only active rights rows with role_id 2 are exported. After an import, the user_id of
            // these rows is reassigned to the current user.
            overviewDt = yUserRights.Select("where role_id=2 and status=1 and family_id = " + familyId);
            overviewDt.TableName = yUserRights.TableName;
            overviewDt.WriteXml(xw);
            if (worker != null)
                worker.ReportProgress(progress++);

            xw.WriteStartElement("family_content_catalogs");
            WelnotecFamilyContentCatalogs yFcCatas = new WelnotecFamilyContentCatalogs(GetConnection());
            // Catalog ids are collected first because the same list selects the family contents
            // below. Each catalog is written by its own query, so every row element carries the
            // table name.
            List<long> fccIds = yFcCatas.GetDataList<long>("select family_content_cata_id from " + yFcCatas.TableName + " where family_id=" + familyId);
            foreach (long item in fccIds)
            {
                overviewDt = yFcCatas.Select("where family_content_cata_id=" + item);
                overviewDt.TableName = yFcCatas.TableName;
                overviewDt.WriteXml(xw);
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            xw.WriteStartElement("family_contents");
            WelnotecFamilyContents yFc = new WelnotecFamilyContents(GetConnection());
            // This block is skipped when there are no catalogs, so the IN list below is never
            // empty.
            if (fccIds.Count > 0)
            {
                List<long> fcIds = yFc.GetDataList<long>("select family_content_id from " + yFc.TableName + " where family_content_cata_id in (" + string.Join(",", fccIds.ToArray()) + ")");
                foreach (long item in fcIds)
                {
                    overviewDt = yFc.Select("where family_content_id=" + item);
                    // A copy of the row's schema is built in which content_data is a string
                    // column, because that value is replaced by text before the row is written.
                    DataTable yFcDt = new DataTable(yFc.TableName);
                    int columnCounter = 0;
                    int indexContentDataBlob = 0;
                    foreach (DataColumn yFcColumn in overviewDt.Columns)
                    {
                        dc = new DataColumn();
                        dc.ColumnName = yFcColumn.ColumnName;
                        if (yFcColumn.ColumnName != "content_data")
                        {
                            dc.DataType = yFcColumn.DataType;
                        }
                        else
                        {
                            // Records the position of content_data so the row loop below can
                            // replace that item.
                            indexContentDataBlob = columnCounter;
                            dc.DataType = Type.GetType("System.String");
                        }
                        dc.ReadOnly = false;
                        dc.Unique = true;
                        yFcDt.Columns.Add(dc);
                        ++columnCounter;
                    }
                    for (int i = 0; i < overviewDt.Rows.Count; ++i)
                    {
                        object[] itemArray = overviewDt.Rows[i].ItemArray;
                        // The blob bytes are written as their UTF-8 text. On import,
                        // CreateDbObjectFromXmlElement turns blob-typed values back into bytes by
                        // Base64 decoding.
                        itemArray[indexContentDataBlob] = Encoding.GetEncoding("utf-8").GetString((byte[])(itemArray[indexContentDataBlob]));
                        yFcDt.Rows.Add(itemArray);
                    }
                    yFcDt.WriteXml(xw);
                }
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            // Family newsletters are written only for a backup, which matches their import-only
            // entry in nodeClass.
            if (opCode == "backup")
            {
                xw.WriteStartElement("family_newsletters");
                WelnotecFamilyNewsletters yFns = new WelnotecFamilyNewsletters(GetConnection());
                overviewDt = yFns.Select("where family_id=" + familyId);
                overviewDt.TableName = yFns.TableName;
                overviewDt.WriteXml(xw);
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            if (opCode == "backup")
            {
                // A backup starts the member walk at the family's head member, so the whole tree
                // is written. A copy starts at the chosen member.
                memberId = long.Parse(sMbm.GetHeadMember(familyId).Rows[0]["member_id"].ToString());
            }

            // WriteThroughTables writes the member subtree into the element that is currently
            // open. It never reassigns xw, even though it takes it by ref.
            WriteThroughTables(worker, memberId, ref xw);
            if (worker != null)
                worker.ReportProgress(progress++);

            xw.WriteEndElement();
            xw.Flush();
            // Closing releases the file. Returning true means the whole tree was written.
            xw.Close();

            return true;
        }
        /// <summary>
        /// 备份或者拷贝方式的导出操作时，导出数据库到XML中的数据表服务函数。
        /// </summary>
        /// <param name="worker">负责此次运算的工作线程，可为null。</param>
        /// <param name="memberId">欲导出的家谱成员ID，其所有后代成员将被一并导出。</param>
        /// <param name="xw">负责此次运算的XmlTextWriter对象。</param>
        private void WriteThroughTables(BackgroundWorker worker, long memberId, ref XmlTextWriter xw)
        {
            // Each member gets a members and a member wrapper, and the recursive call at the end
            // writes its children inside this member element. Nesting follows the tree, and the
            // document order is parent first. ImportFromXml relies on that order: a child's
            // parent_member_id and bio_parent can be remapped only if the parent and its spouses
            // were inserted earlier.
            xw.WriteStartElement("members");
            xw.WriteStartElement("member");

            // This table is local, so each level of recursion keeps its own child list while
            // deeper calls run.
            DataTable overviewDt;
            WelnotecMembers originMbmDb = new WelnotecMembers(GetConnection());
            overviewDt = originMbmDb.Select("where member_id = " + memberId);
            overviewDt.TableName = originMbmDb.TableName;
            overviewDt.WriteXml(xw);

            if (worker != null)
                worker.ReportProgress(progress++);

            xw.WriteStartElement("member_spouses");
            WelnotecMemberSpouse originMbsDb = new WelnotecMemberSpouse(GetConnection());
            // Spouse rows are written before this member's catalogs and children. On import they
            // fill spouseIdsMap, which catalog ref_locale_key values of member_type 2 and the
            // children's bio_parent are remapped through.
            List<long> ysIds = originMbsDb.GetDataList<long>("select spouse_id from welnotec_member_spouse where member_id = " + memberId);
            foreach (long ysId in ysIds)
            {
                overviewDt = originMbsDb.Select("where spouse_id=" + ysId);
                overviewDt.TableName = originMbsDb.TableName;
                overviewDt.WriteXml(xw);
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            xw.WriteStartElement("member_friends");
            WelnotecMemberFriends originMbfDb = new WelnotecMemberFriends(GetConnection());
            // Friend rows follow and fill friendIdsMap, which catalogs of member_type 3 use.
            List<long> yfIds = originMbfDb.GetDataList<long>("select friend_id from welnotec_member_friends where member_id = " + memberId);
            foreach (long yfId in yfIds)
            {
                overviewDt = originMbfDb.Select("where friend_id=" + yfId);
                overviewDt.TableName = originMbfDb.TableName;
                overviewDt.WriteXml(xw);
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            xw.WriteStartElement("member_stories");
            WelnotecMemberStories originMstyDb = new WelnotecMemberStories(GetConnection());
            // Stories have no id map of their own; only their member_id is remapped on import.
            List<long> ystyIds = originMstyDb.GetDataList<long>("select story_id from welnotec_member_stories where member_id = " + memberId);
            foreach (long ystyId in ystyIds)
            {
                overviewDt = originMstyDb.Select("where story_id=" + ystyId);
                overviewDt.TableName = originMstyDb.TableName;
                overviewDt.WriteXml(xw);
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            // Member newsletters are written only for a backup, because their nodeClass entry
            // allows insertion only in import modes.
            if (opCode == "backup")
            {
                xw.WriteStartElement("member_newsletters");
                WelnotecMemberNewsletters originMnsDb = new WelnotecMemberNewsletters(GetConnection());
                List<long> ynsIds = originMnsDb.GetDataList<long>("select member_newsletter_id from welnotec_member_newsletters where member_id = " + memberId);
                foreach (long ynsId in ynsIds)
                {
                    overviewDt = originMnsDb.Select("where member_newsletter_id=" + ynsId);
                    overviewDt.TableName = originMnsDb.TableName;
                    overviewDt.WriteXml(xw);
                }
                xw.WriteEndElement();
                if (worker != null)
                    worker.ReportProgress(progress++);
            }

            xw.WriteStartElement("member_content_catalogs");
            WelnotecMemberContentCatalogs originMcatasDb = new WelnotecMemberContentCatalogs(GetConnection());
            // Catalog ids are gathered first, so they can select this member's contents below and
            // so the catalogs are inserted before the contents on import, which fills mccIdsMap in
            // time.
            List<long> ymccIds = originMcatasDb.GetDataList<long>("select member_content_cata_id from " + originMcatasDb.TableName + " where member_id=" + memberId);
            foreach (long item in ymccIds)
            {
                overviewDt = originMcatasDb.Select("where member_content_cata_id=" + item);
                overviewDt.TableName = originMcatasDb.TableName;
                overviewDt.WriteXml(xw);
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            xw.WriteStartElement("member_contents");
            WelnotecMemberContents originMcDb = new WelnotecMemberContents(GetConnection());
            // This block is skipped when the member has no catalogs. Otherwise it repeats the
            // content_data text conversion used for family contents.
            if (ymccIds.Count > 0)
            {
                List<long> ymcIds = originMcDb.GetDataList<long>("select member_content_id from " + originMcDb.TableName + " where member_content_cata_id in (" + string.Join(",", ymccIds.ToArray()) + ")");
                foreach (long ymcId in ymcIds)
                {
                    overviewDt = originMcDb.Select("where member_content_id=" + ymcId);
                    DataTable copyMcDt = new DataTable(originMcDb.TableName);
                    int columnCounter = 0;
                    int indexContentDataBlob = 0;
                    foreach (DataColumn copyMcColumn in overviewDt.Columns)
                    {
                        dc = new DataColumn();
                        dc.ColumnName = copyMcColumn.ColumnName;
                        if (copyMcColumn.ColumnName != "content_data")
                        {
                            dc.DataType = copyMcColumn.DataType;
                        }
                        else
                        {
                            indexContentDataBlob = columnCounter;
                            dc.DataType = Type.GetType("System.String");
                        }
                        dc.ReadOnly = false;
                        dc.Unique = true;
                        copyMcDt.Columns.Add(dc);
                        ++columnCounter;
                    }
                    for (int i = 0; i < overviewDt.Rows.Count; ++i)
                    {
                        object[] itemArray = overviewDt.Rows[i].ItemArray;
                        itemArray[indexContentDataBlob] = Encoding.GetEncoding("utf-8").GetString((byte[])(itemArray[indexContentDataBlob]));
                        copyMcDt.Rows.Add(itemArray);
                    }
                    copyMcDt.WriteXml(xw);
                }
            }
            xw.WriteEndElement();
            if (worker != null)
                worker.ReportProgress(progress++);

            // 导出以家谱的某个成员为根的所有亲子链关系。
            originMbmDb.GetChildrenMembersForTreeview(memberId, 1, ref overviewDt);
            // GetChildrenMembersForTreeview fills overviewDt, passed by ref, with rows for this
            // member. Each row whose member_id is not empty recurses, so the recursion depth
            // equals the depth of the tree below memberId.
            for (int i = 0; i < overviewDt.Rows.Count; ++i)
            {
                long myMemberId = long.Parse(overviewDt.Rows[i]["member_id"].ToString());
                if (overviewDt.Rows[i]["member_id"].ToString() != string.Empty)
                {
                    WriteThroughTables(worker, myMemberId, ref xw);
                }

            }
            // Closes the member element and then the members element, both opened at the top of
            // this call.
            xw.WriteEndElement();
            xw.WriteEndElement();
        }
        #endregion
        #region 当系统进行备份、拷贝或者导出运算操作时把XML中的数据导入到数据库中的各类服务函数。
        /// <summary>
        /// 把指定XML文件中的内容导入至SQLite数据库对应的数据表（memberId不为0时为“paste”，familyId为0时为“import-create”，否则为“import-replace”）。
        /// </summary>
        /// <param name="worker">负责此次运算的工作线程，可为null。</param>
        /// <param name="xmlFileName">导入文件名。</param>
        /// <param name="fbookName">导入后的新家谱名称；为空时沿用文件中的家谱名称。</param>
        /// <param name="familyId">粘贴时为目标家谱ID；替换导入时为欲被替换的家谱ID；为0时新建家谱。</param>
        /// <param name="memberId">粘贴时的插入点成员ID；导入家谱时为默认值。</param>
        /// <param name="memberLevel">插入点成员的代际；其他操作场景，一律为默认值。</param>
        /// <returns>导入时返回一个大小为1的编号数组，其值为被最终创建的家谱ID；粘贴时返回所有新旧成员对应关系中的新成员ID。</returns>
        public long[] ImportFromXml(BackgroundWorker worker, string xmlFileName, string fbookName, long familyId = 0, long memberId = 0, int memberLevel = 0)
        {
            {
                WelnotecFamilies yFamilies = new WelnotecFamilies(GetConnection());
                WelnotecMembers yMbm = new WelnotecMembers(GetConnection());
                // Stored for CreateDbObjectFromXmlElement, which uses it as family_name only when
                // it is not empty.
                newFbookName = fbookName;
                // The arguments pick the operation. A non-zero memberId means paste. Otherwise a
                // familyId of 0 creates a new family and a non-zero one replaces that family. The
                // overview element may still change import-create into import-paste.
                if (memberId != 0)
                {
                    opCode = "paste";
                }
                else if (familyId == 0)
                {
                    opCode = "import-create";
                }
                else if (familyId != 0)
                {
                    opCode = "import-replace";
                }
                // pasteStep follows the copied head during a paste: 0 before its member row, 1
                // while its own related rows are being skipped, and 2 once the next member row
                // begins.
                int pasteStep = 0;
                // Row classes are created by name from this assembly, and each is constructed with
                // GetConnection() like the table objects above.
                System.Reflection.Assembly execAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                object[] dbArgs = new object[] { GetConnection() };
                XmlTextReader xr = null;
                try
                {
                    // Work done between StartTransaction and Commit is undone by Rollback in the
                    // catch if any step throws, including the validation exceptions thrown for a
                    // bad overview.
                    StartTransaction();

                    xr = new XmlTextReader(xmlFileName);
                    // A null XmlResolver stops the reader from resolving external resources the
                    // file refers to.
                    xr.XmlResolver = null;
                    while (xr.Read())
                    {
                        switch (xr.NodeType)
                        {
                            case XmlNodeType.Element:
                                // Only row elements named in nodeClass are handled. Wrappers such
                                // as members, member, family or the root element are passed over,
                                // so only document order matters, not nesting.
                                if (nodeClass.ContainsKey(xr.Name))
                                {
                                    if (xr.Name != "overview")
                                    {
                                        if (opCode == "paste")
                                        {
                                            // When pasting, the first welnotec_members element is
                                            // the copied branch's head. It is not inserted,
                                            // because it is already mapped to the insertion point
                                            // member, and `continue` skips its fields as separate
                                            // nodes.
                                            if (pasteStep == 0 && xr.Name == "welnotec_members")
                                            {
                                                ++pasteStep;
                                                continue;
                                            }
                                            // The head's own spouse, friend, story and content
                                            // rows are skipped too. Any node name containing
                                            // "member_" matches here, but "welnotec_members" does
                                            // not, so the next member node falls through to the
                                            // check below.
                                            if (pasteStep == 1 && xr.Name.IndexOf("member_") >= 0)
                                            {
                                                continue;
                                            }
                                            if (pasteStep == 1 && xr.Name.IndexOf("welnotec_members") >= 0)
                                            {
                                                ++pasteStep;
                                            }
                                        }

                                        // Reads the row's child elements up to the row's end tag,
                                        // so the outer loop never sees those fields as separate
                                        // nodes.
                                        Dictionary<string, object> xrDict = GetDictionaryFromXml(xr, xr.Name);
                                        if (config.runningMode == "debug")
                                            Misc.WriteToDebugOutput(xrDict, "PriroVo");
                                        // In paste mode a welnotec_families row lists only import,
                                        // so it is skipped and the target family stays as it is.
                                        // In import-create a welnotec_members row matches import
                                        // and is inserted.
                                        if (NeedToCreateDbObject(opCode, nodeClass[xr.Name][1]))
                                        {
                                            Type dbType = execAssembly.GetType("PriroVo.DbComm." + nodeClass[xr.Name][0]);
                                            SQLiteDbObject dbObject = (SQLiteDbObject)Activator.CreateInstance(dbType, dbArgs);
                                            long createdId = CreateDbObjectFromXmlElement(xrDict, dbObject);
                                            if (worker != null)
                                                worker.ReportProgress(progress++);
                                            // In the import modes the family row is inserted
                                            // first, and its new id becomes fidTargeted.
                                            // CreateDbObjectFromXmlElement writes that id into the
                                            // family_id of later rows and refuses to insert while
                                            // it is 0.
                                            if (xr.Name == "welnotec_families")
                                            {
                                                fidTargeted = createdId;
                                            }
                                            else
                                            {
                                                if (nodeClass[xr.Name][2] != null)
                                                {
                                                    try
                                                    {
                                                        // 取得本对象中该节点所对应的新旧编号映射表字段。
                                                        FieldInfo myFieldInfo = execAssembly.GetType("PriroVo.DbComm.WelnotecXml").GetField(nodeClass[xr.Name][2], BindingFlags.NonPublic | BindingFlags.Instance);

                                                        // 取得目前已经存储的oldId/newId对应关系表。
                                                        Dictionary<long, long> currentIdsMap = (Dictionary<long, long>)myFieldInfo.GetValue(this);
                                                        string[] nodeEntry = nodeClass[xr.Name];
                                                        string idColumnName = nodeEntry[3];
                                                        // The key is the row's old id, taken from the column
                                                        // named in nodeClass[3], and the value is the newly
                                                        // created id. A repeated old id makes Add throw,
                                                        // which shows a message and aborts the whole import.
                                                        currentIdsMap.Add(long.Parse(xrDict[idColumnName].ToString()), createdId);
                                                        myFieldInfo.SetValue(this, currentIdsMap);
                                                    }
                                                    catch (Exception e2)
                                                    {
                                                        MessageBox.Show(e2.Message);
                                                        throw;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (xr.Name == "overview")
                                    {
                                        // The overview must be read before any row, because it
                                        // validates the file and, for a paste, seeds the id map
                                        // and level offset that every later insert uses.
                                        overviewDict = GetDictionaryFromXml(xr, xr.Name);
                                        // Reverses the two encoding steps applied on export and
                                        // compares the result with the same literal. A mismatch
                                        // aborts the import and puts the decoded value in the
                                        // message.
                                        string overviewDs = Encodings.XorCodedAsciiString(Encodings.ToBase64DecodedString(overviewDict["data_source"].ToString()));
                                        string overviewOp = overviewDict["operation_code"].ToString();
                                        if (overviewDs != "torteno")
                                        {
                                            throw new Exception("对不起，您的文件来源不正确 (ds=" + overviewDs + ")，故此操作未能成功完成。");
                                        }
                                        // opCode may be dynamicly changed to "import-paste" from "import-create" by "context" of an xml file.
                                        // make some conversions beforehands of opcode and xmlopcode ensure all conditions will match as predicted.
                                        if (opCode == "import-create" && overviewOp == "copy")
                                        {
                                            // A copy file imported as a new family becomes
                                            // import-paste. Its family row is then inserted,
                                            // because "import-paste" contains "import", and member
                                            // rows are inserted through both the paste and import
                                            // entries.
                                            opCode = "import-paste";
                                        }
                                        // Only four pairs are accepted: copy files for paste and
                                        // import-paste, and backup files for import-create and
                                        // import-replace. So a backup cannot be pasted, and a copy
                                        // cannot replace a family.
                                        if ((overviewOp == "copy" && opCode == "paste")
                                            || (overviewOp == "copy" && opCode == "import-paste")
                                            || (overviewOp == "backup" && opCode == "import-create")
                                            || (overviewOp == "backup" && opCode == "import-replace"))
                                        {
                                        }
                                        else
                                        {
                                            throw new Exception("对不起，您的文件来源不正确 (opcode=" + opCode + ", xmlopcode=" + overviewOp + ")，故此操作未能成功完成。");
                                        }
                                        if (opCode == "paste")
                                        {
                                            DataTable overviewDt = new DataTable();
                                            // The insertion point's existing child rows are
                                            // recorded now, before any new rows exist, so that
                                            // they can be deleted after the pasted branch has been
                                            // inserted.
                                            yMbm.GetChildrenMembersForTreeview(memberId, 0, ref overviewDt);
                                            foreach (DataRow dr in overviewDt.Rows)
                                            {
                                                currentChildrenIds += ("," + dr["member_id"]);
                                            }
                                            // The copied head's old id maps to the insertion
                                            // point. Its children therefore get the insertion
                                            // point as their parent_member_id, and the head row
                                            // itself is never inserted.
                                            memberIdsMap.Add(long.Parse(overviewDict["head_member_id"].ToString()), memberId);
                                            // Pasting under a level-5 member a copy whose head was
                                            // at level 2 gives 3, so a child of the head stored at
                                            // level 3 is inserted at level 6.
                                            levelDifference = memberLevel - int.Parse(overviewDict["head_member_level"].ToString());
                                            // A paste never inserts a family row, so the caller's
                                            // familyId becomes the target for family_id values.
                                            fidTargeted = familyId;
                                        }
                                    }
                                }
                                break;
                            case XmlNodeType.EndElement:
                                break;
                        }
                    }
                    // The file is closed before post-processing, so it is released before the
                    // remaining database steps run.
                    xr.Close();
                    
                    string sql = string.Empty;
                    if (opCode == "import-paste")
                    {
                        // The loop stops after the first pair the enumeration yields. That member
                        // becomes a root, with parent_member_id 0, editing_order 0 and bio_parent
                        // -1.
                        if (memberIdsMap.Count > 0)
                        {
                            foreach (KeyValuePair<long, long> pairs in memberIdsMap)
                            {
                                long itemValue = pairs.Value;
                                sql = "update welnotec_members set editing_order='0',parent_member_id='0',bio_parent='-1' where family_id='" + fidTargeted + "' and member_id='" + itemValue + "'";
                                ExecuteNonQuery(sql);
                                break;
                            }
                        }
                        // The new family is stamped with the current time and user, and its
                        // mcount_done and search_done flags are reset to 0. Its active rights rows
                        // with role 2 move to the current user.
                        sql = "update welnotec_families set create_time='" + Timestamp.GetStandardLocalTimestamp() + "',create_user_id='" + config.userId + "',mcount_done=0,search_done=0 where family_id='" + fidTargeted + "'";
                        ExecuteNonQuery(sql);
                        sql = "update welnotec_user_rights set user_id='" + config.userId + "',create_time='" + Timestamp.GetStandardLocalTimestamp() + "' where family_id='" + fidTargeted + "' and role_id='2' and status=1";
                        ExecuteNonQuery(sql);
                        // ReorgMemberLevels, MakeMemberDefactoHead and ReorgMemberShihao run in
                        // this order on the new family, each followed by a progress report.
                        yMbm.ReorgMemberLevels(fidTargeted);
                        if (worker != null)
                            worker.ReportProgress(progress++);
                        yMbm.MakeMemberDefactoHead(fidTargeted);
                        if (worker != null)
                            worker.ReportProgress(progress++);
                        yMbm.ReorgMemberShihao(worker, fidTargeted);
                        if (worker != null)
                            worker.ReportProgress(progress++);
                    }
                    else if (opCode == "import-create")
                    {
                        // A new family from a backup gets the same ownership and time stamping as
                        // import-paste, but its member data is kept as the file gave it.
                        sql = "update welnotec_families set create_time='" + Timestamp.GetStandardLocalTimestamp() + "',create_user_id='" + config.userId + "',mcount_done=0,search_done=0 where family_id='" + fidTargeted + "'";
                        ExecuteNonQuery(sql);
                        sql = "update welnotec_user_rights set user_id='" + config.userId + "',create_time='" + Timestamp.GetStandardLocalTimestamp() + "' where family_id='" + fidTargeted + "' and role_id='2' and status=1";
                        ExecuteNonQuery(sql);
                    }
                    else if (opCode == "import-replace")
                    {
                        // For a replacement, the old family id comes from the overview's
                        // family_id. Every link_family_id that points to it in members, spouses
                        // and friends is moved to the new family.
                        string updateStr = "update welnotec_user_rights set user_id='" + config.userId + "' where family_id='" + fidTargeted + "' and role_id='2' and status=1";
                        ExecuteNonQuery(updateStr);
                        updateStr = "update welnotec_members set link_family_id='" + fidTargeted + "' where link_family_id=@oldFamilyId";
                        ExecuteNonQuery(updateStr, new SQLiteParameter("@oldFamilyId", overviewDict["family_id"]));
                        updateStr = "update welnotec_member_spouse set link_family_id='" + fidTargeted + "' where link_family_id=@oldFamilyId";
                        ExecuteNonQuery(updateStr, new SQLiteParameter("@oldFamilyId", overviewDict["family_id"]));
                        updateStr = "update welnotec_member_friends set link_family_id='" + fidTargeted + "' where link_family_id=@oldFamilyId";
                        ExecuteNonQuery(updateStr, new SQLiteParameter("@oldFamilyId", overviewDict["family_id"]));
                        // hit_rates, mcount_done and search_done are copied from the family being
                        // replaced. This must happen before DeleteFamily removes that family. Each
                        // value comes from its own GetSpecificData query and is placed in the SQL
                        // text.
                        string tmpOutput = "update welnotec_families set create_user_id='" + config.userId + "',hit_rates='" + GetSpecificData("welnotec_families", "hit_rates", "family_id", familyId) + "',mcount_done='" + GetSpecificData("welnotec_families", "mcount_done", "family_id", familyId) + "',search_done='" + GetSpecificData("welnotec_families", "search_done", "family_id", familyId) + "'" + " where family_id='" + fidTargeted + "'";
                        ExecuteNonQuery(tmpOutput);
                        if (worker != null)
                            worker.ReportProgress(progress++);
                        // 把该用户当前家谱中指定的“欲代替家谱”删除掉
                        yFamilies.DeleteFamily(worker, familyId);
                    }
                    else if (opCode == "paste")
                    {
                        // Pasted rows already belong to familyId. That family is processed by
                        // MakeMemberDefactoHead and ReorgMemberShihao, and CleanChildrenBioData
                        // runs for the insertion point. Then the children recorded before the
                        // import are deleted one by one.
                        yMbm.MakeMemberDefactoHead(familyId);
                        if (worker != null)
                            worker.ReportProgress(progress++);
                        yMbm.ReorgMemberShihao(worker, familyId);
                        if (worker != null)
                            worker.ReportProgress(progress++);
                        yMbm.CleanChildrenBioData(memberId);
                        if (worker != null)
                            worker.ReportProgress(progress++);

                        // currentChildrenIds starts empty, and each child adds ",id", giving for
                        // example ",12,15". A length greater than 1 means at least one id is
                        // present, and Substring(1) drops the leading comma to leave "12,15".
                        if (currentChildrenIds.Length > 1)
                        {
                            currentChildrenIds = currentChildrenIds.Substring(1);
                            string[] ids = currentChildrenIds.Split(',');
                            for (int i = 0; i < ids.Length; ++i )
                            {
                                yMbm.DeleteMember(worker, long.Parse(ids[i]), true);
                                if (worker != null)
                                    worker.ReportProgress(progress++);
                            }
                        }
                    }
                    string siblingOrderSql = string.Empty;
                    // This update covers the whole welnotec_member_spouse table, not only the
                    // imported rows.
                    siblingOrderSql = "update welnotec_member_spouse set sibling_order='' where sibling_order is null";
                    ExecuteNonQuery(siblingOrderSql);
                    // The member count of the target family is refreshed in every mode before
                    // Commit.
                    yFamilies.UpdateMemberCount(fidTargeted);
                    if (worker != null)
                        worker.ReportProgress(progress++);
                    Commit();
                }
                catch (Exception e)
                {
                    // The file is released on the error path too.
                    if (xr != null)
                    {
                        xr.Close();
                    }
                    // The transaction is rolled back before the exception is passed on to the
                    // caller, so a failed import leaves no partial rows behind.
                    Rollback();
                    throw e;
                }

                // import-create, import-replace and import-paste all contain "import" and return
                // the single target family id. A paste returns every new id in memberIdsMap, which
                // includes the insertion point mapped from the copied head.
                if (opCode.Contains("import"))
                {
                    return new long[] { fidTargeted };
                }
                long[] newMemberIds = new long[memberIdsMap.Values.Count];
                memberIdsMap.Values.CopyTo(newMemberIds, 0);
                return newMemberIds;
            }
        }
        #endregion
        #region Utility functions.
        /// <summary>
        /// 根据给定的列名及其所在的行，取得相应的数据库对象的某个数据项的值。
        /// </summary>
        /// <param name="tableName">所查找的数据库对象所在的数据表名。</param>
        /// <param name="dataName">所查找的数据项名。</param>
        /// <param name="pkName">指定数据表的主键别名。</param>
        /// <param name="pkValue">指定数据表的主键值。</param>
        /// <returns>返回所查找的数据项的值。</returns>
        private object GetSpecificData(string tableName, string dataName, string pkName, long pkValue)
        {
            // Column names containing "time" come back formatted by strftime as text in the form
            // year-month-day hour-minute-second with dashes. Other columns come back as stored.
            // Names and the key value are joined into the query, and the key is quoted.
            if (!dataName.Contains("time"))
            {
                return GetScalarData<object>("select " + dataName + " from " + tableName + " where " + pkName + "='" + pkValue + "'");
            }
            else
            {
                return GetScalarData<object>("select strftime('%Y-%m-%d %H-%M-%S', " + dataName + ") as " + dataName + " from " + tableName + " where " + pkName + "='" + pkValue + "'");
            }
        }
        /// <summary>
        /// 辅助函数，用于判断当前进入节点的类类型是否包含了正要使用的opCode.
        /// </summary>
        /// <param name="opCode">导入进行时的opCode.</param>
        /// <param name="opCodeStr">某节点类类型所包含的opCode类型.</param>
        /// <returns>如果真包含了则返回true，否则返回false.</returns>
        private bool NeedToCreateDbObject(string opCode, string opCodeStr)
        {
            // Returns true when any comma-separated word appears anywhere in opCode as a
            // substring. "paste,import" with opCode "paste" matches on "paste". "import" with
            // "paste" matches nothing. With "import-paste" both words match.
            if (opCodeStr == string.Empty || opCodeStr == "")
            {
                return false;
            }
            string[] opcodes = opCodeStr.Split(',');
            foreach (string item in opcodes)
            {
                if (opCode.IndexOf(item) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 把XML的节点内容取回到某个字典对象中。
        /// </summary>
        /// <param name="xr">一个XML阅读器对象引用。</param>
        /// <param name="endElementName">终止节点名称。</param>
        /// <returns>返回一个字典对象。</returns>
        private Dictionary<string, object> GetDictionaryFromXml(XmlReader xr, string endElementName)
        {
            // lastName holds the most recent start tag, so the next text node is stored under it.
            // It is then cleared, so that a later end tag is not taken for an empty field.
            string lastName = string.Empty;
            Dictionary<string, object> returnDict = new Dictionary<string, object>();
            while (xr.Read())
            {
                switch (xr.NodeType)
                {
                    case XmlNodeType.Element:
                        lastName = xr.Name;
                        break;
                    case XmlNodeType.Text:
                        // Add throws if the same child name appears twice in one row.
                        returnDict.Add(lastName, xr.Value);
                        lastName = "";
                        break;
                    case XmlNodeType.EndElement:
                        // The dictionary is returned at the first end tag with the given name,
                        // which for a row element is the row's own closing tag.
                        if (xr.Name == endElementName)
                        {
                            return returnDict;
                        }
                        else if (lastName == xr.Name)
                        {
                            // An element written with a start and an end tag but no text is stored
                            // with a null value, which CreateDbObjectFromXmlElement passes on as a
                            // null column.
                            returnDict.Add(lastName, null);
                            lastName = "";
                        }
                        break;
                    case XmlNodeType.Attribute:
                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    case XmlNodeType.SignificantWhitespace:
                        break;
                }
            }
            // Null is returned only when the document ends before the expected end tag.
            return null;
        }
        /// <summary>
        /// 把XML元素中的信息创建为某个数据库对象（比如：添加一个新成员，一个指定的成员家谱档案，或一条新的消息）。
        /// </summary>
        /// <param name="xmlElementAttrs">一个指向XML文件中的某个节点对象的引用。</param>
        /// <param name="dbObject">用于承载XML文件中的某个节点内容的数据库对象引用。</param>
        /// <returns>返回被创建数据库对象的编号。</returns>
        private long CreateDbObjectFromXmlElement(Dictionary<string, object> xmlElementAttrs, SQLiteDbObject dbObject)
        {
            // A member content catalog points at a spouse or friend through ref_locale_key.
            // member_type 2 remaps it through spouseIdsMap and 3 through friendIdsMap. Otherwise,
            // or when no mapping exists, the old value is kept. This works because the member's
            // spouse and friend rows come earlier in the file.
            if (dbObject.TableName == "welnotec_member_content_catalogs")
            {
                    object metObject;
                    object mtyObject;
                    if (
                        xmlElementAttrs.ContainsKey("member_type")
                        && xmlElementAttrs.TryGetValue("ref_locale_key", out metObject)
                        && xmlElementAttrs.TryGetValue("member_type", out mtyObject)
                            )
                    {
                        if (mtyObject.ToString() == "2" && spouseIdsMap.ContainsKey(long.Parse(metObject.ToString())))
                        {
                            xmlElementAttrs["ref_locale_key"] = spouseIdsMap[long.Parse(metObject.ToString())];
                        }
                        else if (mtyObject.ToString() == "3" && friendIdsMap.ContainsKey(long.Parse(metObject.ToString())))
                        {
                            xmlElementAttrs["ref_locale_key"] = friendIdsMap[long.Parse(metObject.ToString())];
                        }
                    }
            }
                try
                {
                    Dictionary<string, object> tmpDict = new Dictionary<string, object>();
                    // The loop walks the object's column-to-type pairs. Only columns the XML row
                    // contains go into tmpDict, so a column missing from the file is left out of
                    // the insert. Type names such as datetime and blob choose the conversions
                    // below.
                    foreach (KeyValuePair<string, string> itemDe in dbObject.GetNonPkTypesDict())
                    {
                        object itemValue;
                        if (xmlElementAttrs.TryGetValue(itemDe.Key, out itemValue))
                        {
                            // Treate some null situations.
                            if (itemValue == null)
                            {
                                tmpDict.Add(itemDe.Key, null);
                                continue;
                            }
                            else if (itemValue.ToString().Length <= 1 && itemDe.Value == "datetime")
                            {
                                tmpDict.Add(itemDe.Key, null);
                                continue;
                            }
                            else if (itemDe.Value == "blob")         // Convert Base64 strings into corresponding blob (in fact a byte array)data.
                            {
                                itemValue = Encodings.ToBase64DecodedBytes((string)itemValue);
                                tmpDict.Add(itemDe.Key, (object)itemValue);
                                continue;
                            }

                            // The family foreign key of these tables always points to fidTargeted.
                            // Zero means no family row and no paste target has been set, so the
                            // insert is refused with an exception.
                            if (
                                (dbObject.TableName == "welnotec_user_rights" && itemDe.Key == "family_id")
                                || (dbObject.TableName == "welnotec_family_content_catalogs" && itemDe.Key == "family_id")
                                || (dbObject.TableName == "welnotec_family_newsletters" && itemDe.Key == "family_id")
                                || (dbObject.TableName == "welnotec_members" && itemDe.Key == "family_id")
                                || (dbObject.TableName == "welnotec_member_newsletters" && itemDe.Key == "family_id")
                            )
                            {
                                if (fidTargeted == 0 )
                                {
                                    throw new Exception("对不起，由于家谱索引号丢失 (" + fidTargeted + ")，您的数据导入操作未能成功完成。");
                                }
                                else
                                {
                                    itemValue = fidTargeted;
                                }
                            }
                            // The caller's new family name replaces the file's name only when it
                            // is not empty.
                            if (dbObject.TableName == "welnotec_families" && itemDe.Key == "family_name")
                            {
                                itemValue = newFbookName.Length != 0 ? newFbookName : itemValue;
                            }
                            if (dbObject.TableName == "welnotec_family_contents" && itemDe.Key == "family_content_cata_id")
                            {
                                // A family content whose catalog has no mapping gets a null
                                // catalog id instead of the old id.
                                if (fccIdsMap.ContainsKey(long.Parse(itemValue.ToString())))
                                {
                                    itemValue = fccIdsMap[long.Parse(itemValue.ToString())];
                                }
                                else
                                {
                                    itemValue = null;
                                }
                            }
                            if (dbObject.TableName == "welnotec_member_contents" && itemDe.Key == "member_content_cata_id")
                            {
                                if (mccIdsMap.ContainsKey(long.Parse(itemValue.ToString())))
                                {
                                    itemValue = mccIdsMap[long.Parse(itemValue.ToString())];
                                }
                                else
                                {
                                    itemValue = null;
                                }
                            }
                            if (
                                (dbObject.TableName == "welnotec_user_rights" && itemDe.Key == "member_id")
                                || (dbObject.TableName == "welnotec_member_spouse" && itemDe.Key == "member_id")
                                || (dbObject.TableName == "welnotec_member_friends" && itemDe.Key == "member_id")
                                || (dbObject.TableName == "welnotec_member_stories" && itemDe.Key == "member_id")
                                || (dbObject.TableName == "welnotec_member_newsletters" && itemDe.Key == "member_id")
                                || (dbObject.TableName == "welnotec_member_content_catalogs" && itemDe.Key == "member_id")
                            )
                            {
                                // An owner member with no mapping gives a null member_id. A mapped
                                // owner gets its new id, and for the pasted head's children that
                                // is the insertion point.
                                if (memberIdsMap.ContainsKey(long.Parse(itemValue.ToString())))
                                {
                                    itemValue = memberIdsMap[long.Parse(itemValue.ToString())];
                                }
                                else
                                {
                                    itemValue = null;
                                }
                            }
                            if (dbObject.TableName == "welnotec_members" && itemDe.Key == "parent_member_id")
                            {
                                // Unlike member_id above, parent_member_id keeps the old value
                                // when no mapping exists. For import-paste, the first mapped
                                // member is afterwards reset to parent 0 in ImportFromXml.
                                if (memberIdsMap.ContainsKey(long.Parse(itemValue.ToString())))
                                {
                                    itemValue = memberIdsMap[long.Parse(itemValue.ToString())];
                                }
                            }
                            if (dbObject.TableName == "welnotec_members" && itemDe.Key == "bio_parent")
                            {
                                // bio_parent holds a spouse id, so it is remapped through
                                // spouseIdsMap, which the parent's spouse rows fill because they
                                // are written earlier. Without a mapping the old value is kept.
                                if (spouseIdsMap.ContainsKey(long.Parse(itemValue.ToString())))
                                {
                                    itemValue = spouseIdsMap[long.Parse(itemValue.ToString())];
                                }
                            }
                            // 粘贴成员时，按插入点的代际调整成员的级别。
                            if (opCode == "paste" && dbObject.TableName == "welnotec_members" && itemDe.Key == "level")
                            {
                                // Only a plain paste shifts levels. import-paste keeps the stored
                                // levels and relies on ReorgMemberLevels afterwards.
                                itemValue = long.Parse(itemValue.ToString()) + levelDifference;
                            }

                            // 粘贴或新建导入时，相关档案编辑时间字段置空。
                            if (opCode.IndexOf("paste") != -1 || opCode == "import-create")
                            {
                                if (
                                    (dbObject.TableName == "welnotec_families" && itemDe.Key == "member_edit_time")
                                    || (dbObject.TableName == "welnotec_members" && itemDe.Key == "member_edit_time")
                                    || (dbObject.TableName == "welnotec_member_friends" && itemDe.Key == "member_edit_time")
                                    || (dbObject.TableName == "welnotec_member_spouse" && itemDe.Key == "member_edit_time")
                                    || (dbObject.TableName == "welnotec_member_stories" && itemDe.Key == "member_edit_time")
                                    )
                                {
                                    itemValue = null;
                                }
                            }
                            // 相关档案管理时间字段设为当前时间。
                            if (
                                (dbObject.TableName == "welnotec_families" && itemDe.Key == "admin_edit_time")
                                || (dbObject.TableName == "welnotec_members" && itemDe.Key == "admin_edit_time")
                                || (dbObject.TableName == "welnotec_member_friends" && itemDe.Key == "admin_edit_time")
                                || (dbObject.TableName == "welnotec_member_spouse" && itemDe.Key == "admin_edit_time")
                                || (dbObject.TableName == "welnotec_member_stories" && itemDe.Key == "admin_edit_time")
                                )
                            {
                                itemValue = Timestamp.GetStandardLocalTimestamp();
                            }

                            // 粘贴或新建导入时，墓地资料置空。
                            if (opCode.IndexOf("paste") != -1 || opCode == "import-create")
                            {
                                // monument_id is cleared under the same three modes as
                                // member_edit_time.
                                if (
                                    (dbObject.TableName == "welnotec_members" && itemDe.Key == "monument_id")
                                    || (dbObject.TableName == "welnotec_member_friends" && itemDe.Key == "monument_id")
                                    || (dbObject.TableName == "welnotec_member_spouse" && itemDe.Key == "monument_id")
                                    )
                                {
                                    itemValue = null;
                                }
                            }
                            // Only paste and import-create reset hit_rates to 0. import-paste
                            // keeps the file's value. import-replace also keeps it at first, but
                            // then overwrites the family's value with that of the replaced family.
                            if (opCode == "paste" || opCode == "import-create")
                            {
                                if ( 
                                    (dbObject.TableName == "welnotec_families" && itemDe.Key == "hit_rates")
                                    || (dbObject.TableName == "welnotec_members" && itemDe.Key == "hit_rates")
                                    )
                                {
                                    itemValue = 0;
                                }
                            }

                            // Any value not matched above is inserted as the string read from the
                            // XML.
                            tmpDict.Add(itemDe.Key, itemValue);
                        }
                    }
                    // Insert receives the column-to-value pairs, and the new id it returns is what
                    // ImportFromXml stores in an id map or in fidTargeted.
                    return dbObject.Insert(tmpDict);
                }
                catch (Exception e)
                {
                    throw e;
                }
        }
        #endregion
    }
}
