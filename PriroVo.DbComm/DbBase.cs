using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Collections;
using PriroVo.Utils;

namespace PriroVo.DbComm
{
    /// <summary>
    /// Holds one connection, the current transaction and the most recently created command; the
    /// type parameters tie it to one ADO.NET provider, and XParameter must be that provider's
    /// parameter type because it goes straight into the command's parameter collection.
    /// </summary>
    public class Db<XConnection, XTransaction, XCommand, XParameter, XDataAdapter, XDataReader>
        where XConnection : DbConnection, new()
        where XTransaction : DbTransaction
        where XCommand : DbCommand, new()
        where XDataAdapter : DbDataAdapter, new()
        where XDataReader : DbDataReader 
    {
        #region private fields

        /// <summary>
        /// Connection string last used to open or adopt m_conn; CloseConnection sets it to empty.
        /// </summary>
        private String m_connstr = null;
        /// <summary>
        /// The one connection shared by every command from this instance, also reachable by
        /// subclasses through GetConnection.
        /// </summary>
        private XConnection m_conn = null;
        /// <summary>
        /// Non-null only between StartTransaction and Commit, StopTransaction or Rollback.
        /// </summary>
        private XTransaction m_tran = null;
        /// <summary>
        /// Most recent command from CreateCommand; each call replaces it, and the reader-based
        /// methods dispose it through this field rather than through a local.
        /// </summary>
        private XCommand m_cmd = null;

        #endregion

        #region constructor

        /// <summary>
        /// Opens a new connection at once, so construction throws the provider's exception if the
        /// string is invalid or the database cannot be opened.
        /// </summary>
        protected Db(String connectionString)
        {
            OpenConnection(connectionString);
        }

        /// <summary>
        /// Adopts a caller's connection as it is, without opening it; a null argument opens a
        /// connection on the default data source string instead, which is how the table classes get
        /// one when none is passed.
        /// </summary>
        protected Db(XConnection existingConnection)
        {
            if (existingConnection == null)
            {
                //default connection
                OpenConnection(WelnotecDbUponStart.GetDataSourceString());
            }
            else
            {
                m_conn = existingConnection;
                m_connstr = m_conn.ConnectionString;
            }
        }

        #endregion

        #region connection operations

        //private
        //open a default database connection
        private XConnection OpenConnection(String connectionString = null)
        {
            // Creates and opens a connection only when none is held; otherwise it reopens a closed
            // connection and returns the same object.
            if (m_conn == null)
            {
                XConnection conn = new XConnection();

                // An empty string means reuse the stored m_connstr; any other value, null
                // included, becomes the new stored string.
                if (connectionString == string.Empty)
                {
                    conn.ConnectionString = m_connstr;
                }
                else
                {
                    conn.ConnectionString = m_connstr = connectionString;
                }

                // Open runs before m_conn is assigned, so a failing Open leaves the instance
                // without a connection rather than holding an unopened one.
                conn.Open();
                m_conn = conn;

                return m_conn;
            }
            else
            {
                if (m_conn.State == ConnectionState.Closed)
                {
                    m_conn.Open();
                }

                return m_conn;
            }
        }

        //protected
        protected XConnection GetConnection()
        {
            // Returns null after CloseConnection.
            return m_conn;
        }

        /// <summary>
        /// Replaces the connection all later commands use; the previous connection is neither
        /// closed nor disposed here, and a null argument throws when its ConnectionString is read.
        /// </summary>
        protected void SetConnection(XConnection conn)
        {
            m_conn = conn;
            m_connstr = m_conn.ConnectionString;
        }

        public void CleanUpDbFile()
        {
            // VACUUM rebuilds the SQLite file to reclaim free pages; SQLite refuses it inside an
            // open transaction, so call this only when no transaction from StartTransaction is
            // pending.
            this.ExecuteNonQuery("vacuum");
        }

        public void CloseConnection()
        {
            // Command, transaction and connection are disposed only while the connection is open;
            // the fields are cleared in every case, so the instance holds no connection
            // afterwards.
            if (m_conn.State == ConnectionState.Open)
            {
                if (m_cmd != null)
                    m_cmd.Dispose();

                if (m_tran != null)
                    m_tran.Dispose();

                if (m_conn != null)
                    m_conn.Dispose();
            }

            m_connstr = String.Empty;
            m_conn = null;
            m_tran = null;
            m_cmd = null;
        }

        #endregion

        #region transaction operations 

        protected void StartTransaction()
        {
            // Every transaction begins at Serializable. CreateCommand attaches m_tran to each
            // later command until the transaction ends.
            m_tran = (XTransaction)m_conn.BeginTransaction(IsolationLevel.Serializable);
        }

        // An ended transaction is dropped, so the commands after it run without one.
        protected void StopTransaction()
        {
            // Needs a transaction from StartTransaction; with m_tran null the call throws.
            this.m_tran.Commit();
            this.m_tran = null;
        }

        /// <summary>
        /// Same effect as StopTransaction; DeleteStory and DeleteStories use this name.
        /// </summary>
        protected void Commit()
        {
            this.m_tran.Commit();
            this.m_tran = null;
        }

        // After a commit there is nothing left to roll back.
        protected void Rollback()
        {
            // The null check lets a catch block call this whether or not the transaction was
            // started or already ended.
            if (this.m_tran != null)
            {
                this.m_tran.Rollback();
                this.m_tran = null;
            }
        }

        #endregion

        #region command operations

        protected XCommand CreateCommand(string cmdText, params XParameter[] parameters)
        {
            // Settings is created on every command, so the running mode is read each time; in
            // debug mode only the SQL text, without parameter values, goes to
            // Misc.WriteToDebugOutput.
            Settings objSettings = new Settings();
            if (objSettings.runningMode == "debug")
            {
                Misc.WriteToDebugOutput(cmdText, "PriroVo");
            }

            // The previous m_cmd is overwritten without disposal; callers that dispose through
            // m_cmd must do so before creating another command.
            m_cmd = new XCommand();

            m_cmd.Connection = m_conn;
            m_cmd.CommandText = cmdText;
            m_cmd.CommandType = System.Data.CommandType.Text;
            // Null when no transaction is running, so the statement runs in SQLite's autocommit
            // mode.
            m_cmd.Transaction = m_tran;
            // Parameter names must match the @names in cmdText; an empty params array adds
            // nothing.
            m_cmd.Parameters.AddRange(parameters);

            return m_cmd;
        }

        protected void DisposeCommand()
        {
            // m_cmd is not cleared afterwards, so it still refers to the disposed command.
            if (m_cmd != null)
            {
                m_cmd.Dispose();
            }
        }

        #endregion

        #region utilities

        private bool IsNull(Object value)
        {
            // Covers both results ExecuteScalar can give for nothing useful: null when no row
            // comes back and DBNull when the value is a database NULL.
            return (value == null || value == System.DBNull.Value);
        }

        #endregion

        #region data query 

        public DataSet GetDataSet(string cmdText, params XParameter[] parameters)
        {
            using (XCommand cmd = this.CreateCommand(cmdText, parameters))
            {
                DataSet ds = new DataSet();
                using (XDataAdapter adapter = new XDataAdapter())
                {
                    adapter.SelectCommand = cmd;
                    // The connection is already open, so Fill leaves it open; each result set of
                    // the command becomes its own table in ds.
                    adapter.Fill(ds);
                }
                cmd.Dispose();

                return ds;
            }
        }

        public XDataReader GetDataReader(string cmdText, params XParameter[] parameters)
        {
            using (XCommand cmd = this.CreateCommand(cmdText, parameters))
            {
                // Runs through m_cmd, which is the command just created; the callers here close
                // the reader and dispose m_cmd once they are done with it.
                XDataReader rdr = (XDataReader)m_cmd.ExecuteReader();
                return rdr;
            }
        }

        public DataTable GetDataTable(String cmdText, params XParameter[] parameters)
        {
            using (XCommand cmd = this.CreateCommand(cmdText, parameters))
            {
                DataTable dt = new DataTable();
                using (XDataAdapter adapter = new XDataAdapter())
                {
                    adapter.SelectCommand = cmd;
                    // Only the first result set is loaded into dt.
                    adapter.Fill(dt);
                }

                cmd.Dispose();

                return dt;
            }
        }

        /// <summary>
        /// Get back an ArrayList with the first record of the DataReader
        /// The record will be an array of objects.
        /// </summary>
        public ArrayList GetDataArrayList(String cmdText, params XParameter[] parameters)
        {
            using (XDataReader rdr = this.GetDataReader(cmdText, parameters))
            {
                //get back ArrayList
                ArrayList result = new ArrayList();
                // Only the first row is read, so the list holds nothing for an empty result or
                // exactly one object[] with every column of that row.
                if (rdr.Read())
                {
                    object[] objAr = new object[rdr.FieldCount];

                    rdr.GetValues(objAr);

                    result.Add(objAr);
                }
                rdr.Close();
                this.m_cmd.Dispose();

                return result;
            }
        }

        public List<T> GetDataList<T>(String cmdText, params XParameter[] parameters)
        {
            List<T> result = new List<T>();
            using (XDataReader rdr = this.GetDataReader(cmdText, parameters))
            {
                while (rdr.Read())
                {
                    // A direct cast unboxes the first column, so T must be the exact runtime type
                    // the reader returns; unlike GetScalarData nothing is converted, and a DBNull
                    // value fails the cast unless T is object.
                    result.Add((T)rdr.GetValue(0));
                }
                rdr.Close();
                this.m_cmd.Dispose();
            }

            return result;
        }

        public T GetScalarData<T>(String cmdText, params XParameter[] parameters)
        {
            Object value = this.ExecuteScalar(cmdText, parameters);

            // Null or DBNull gives default(T), so a query with no rows yields 0 for numeric T,
            // which AdjustEditingOrder uses to detect a missing neighbour; other values go through
            // Convert.ChangeType, so an integer count converts to int for NextEditingOrder.
            if (IsNull(value) == false)
            {
                return (T)Convert.ChangeType(value, typeof(T));  
            }

            return default(T);
        }

        public Object ExecuteScalar(String cmdText, params XParameter[] parameters)
        {
            XCommand cmd = this.CreateCommand(cmdText, parameters);
            object obj = cmd.ExecuteScalar();

            // Any text containing insert in any letter case, for example insert into t (a) values
            // (@a), triggers a second query, and the rowid of the last row inserted on this
            // connection replaces the first result; Insert depends on this to return the new key.
            if (cmdText.ToLower().Contains("insert"))
            {
                cmd = this.CreateCommand("SELECT last_insert_rowid()");
                obj = cmd.ExecuteScalar();
            }

            cmd.Dispose();

            return obj;
        }


        public int ExecuteNonQuery(String cmdText, params XParameter[] parameters)
        {
            using (XCommand cmd = this.CreateCommand(cmdText, parameters))
            {
                // For insert, update and delete statements this is the number of rows changed.
                int obj = cmd.ExecuteNonQuery();
                cmd.Dispose();

                return obj;
            }
        }

        public Boolean IsExist()
        { 
            try
            {
                // sqlite_master lists every table, index, view and trigger, so HasRows is true as
                // soon as the file holds any schema object and false for a file with none.
                XDataReader rdr = this.GetDataReader("SELECT name FROM sqlite_master");

                if (rdr.HasRows == true)
                {
                    rdr.Close();
                    return true;
                }
                else
                {
                    rdr.Close();
                    return false;
                }
            }
            catch
            {
                // Any error, including failure to run the query, is reported as false rather than
                // thrown.
                return false;
            }
            finally
            {
                // Runs on every path and disposes the command created for the query; the reader is
                // closed in the branches above.
                this.m_cmd.Dispose();
            }
        }


        #endregion   
    }//public class DB
    
    //class SQLiteDB
    public class SQLiteDb : Db<SQLiteConnection, SQLiteTransaction, SQLiteCommand, SQLiteParameter, SQLiteDataAdapter, SQLiteDataReader>
    {
        #region constructor
        public SQLiteDb(String connectionString)
                : base(connectionString)
            {
            }

            /// <summary>
            /// A null connection is passed on unchanged, so the base opens the default data source.
            /// </summary>
            public SQLiteDb(SQLiteConnection existingConnection)
                : base(existingConnection)
            {
            }

            /// <summary>
            /// Opens a fresh connection on the default data source string.
            /// </summary>
            public SQLiteDb()
                : base(WelnotecDbUponStart.GetDataSourceString()) 
            {
            }
        #endregion
    }
    
    // 说明：该类实现对具体业务表的增删改查功能
    // 每一个数据表都对应该类创建一个实例，实现该数据表
    // 所有的增删改查功能。
    public class SQLiteDbObject : SQLiteDb
    {
        #region protected fields

        //first arrary for fields
        //second arrary for fields types
        protected String[][] schemaArrays;

        //table's name
        protected String tableName = String.Empty;
        
        //the first pk column's name
        protected String pkName = String.Empty;

        //the non pk columns and types in the table
        public Dictionary<String, String> dictNonPkTypes = new Dictionary<string, string>();

        #endregion

        #region constructor
        public SQLiteDbObject(String tn, SQLiteConnection conn = null)
            : base(conn)
        {
            tableName = tn;
            SQLiteDataReader rdr = this.GetDataReader("pragma table_info(" + tableName + ")");

            List<String> colNames = new List<string>();
            List<String> colTypes = new List<string>();

            try
            {
                // SQLite returns no rows rather than an error for an unknown table, so an empty
                // result is turned into an exception here; the catch below shows it in a message
                // box and rethrows it.
                if (!rdr.HasRows)
                {
                    throw new Exception("对不起，在您的数据库中没有找到表" + tableName);
                }

                while (rdr.Read())
                {
                    // table_info reports pk as the 1-based position within the primary key, so
                    // only the first key column becomes pkName; with a composite key the later key
                    // columns land in the non-key lists, and a table without a declared key leaves
                    // pkName empty.
                    if (rdr["pk"].ToString() == "1")
                    {
                        pkName = rdr["name"].ToString();
                    }
                    else
                    {
                        dictNonPkTypes.Add(rdr["name"].ToString(), rdr["type"].ToString());
                        colNames.Add(rdr["name"].ToString());
                        colTypes.Add(rdr["type"].ToString());
                    }
                }

                rdr.Close();
                this.DisposeCommand();

                // The two arrays are parallel: index i of each holds the name and declared type of
                // the same non-key column, in table_info order.
                this.schemaArrays = new String[2][];
                this.schemaArrays[0] = colNames.ToArray();
                this.schemaArrays[1] = colTypes.ToArray();
            }
            catch (Exception ex)
            {
                rdr.Close();
                this.DisposeCommand();
                // The inner exception's message is preferred when present; the dialog is modal, so
                // construction waits until it is dismissed, and the exception still propagates.
                MessageBox.Show(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                throw ex;
            }
        }
        #endregion

        #region public properties

        //table name
        public String TableName
        {
            get
            {
                return this.tableName;
            }
        }

        //schema for all the fields within the DataTable, Content;Type
        public String[][] SchemaArrays
        {
            set
            {
                // Replaces the arrays only; dictNonPkTypes, which Select, Insert and Update read,
                // stays unchanged.
                this.schemaArrays = value;
            }
            get
            {
                return this.schemaArrays;
            }
        }

        //pk name of the table
        public String PkName
        {
            get
            {
                return this.pkName;
            }
        }

        public Dictionary<String, String> GetNonPkTypesDict()
        {
            // Returns the live dictionary, so a caller's changes alter the SQL Select builds and
            // the types Insert and Update pass on.
            return this.dictNonPkTypes;
        }

        #endregion

        #region public data operation methods

        public System.Data.DataTable Select(String whereClause)
        {
            string cmdText = "select ";

            // Columns come out in dictionary order followed by the key; with columns a INTEGER and
            // d datetime and key k the text is select a,strftime('%Y-%m-%d', d) as d,k from the
            // table followed by whereClause.
            foreach(KeyValuePair<String, String> kvp in dictNonPkTypes)
            {
                // Only a declared type of exactly lowercase datetime matches, and those values
                // come back as date-only text with the time of day dropped.
                if (kvp.Value == "datetime")
                {
                    cmdText += "strftime('%Y-%m-%d', "+ kvp.Key + ") as "+kvp.Key+",";
                }else
                {
                    cmdText += kvp.Key + ",";
                }
            }

            cmdText += pkName;


            // whereClause is appended verbatim, must carry its own where keyword, and may be empty
            // to return all rows.
            cmdText = cmdText + " from " + tableName + " " + whereClause;

            return this.GetDataTable(cmdText);
        }          

        /// <summary>
        /// 说明：把传入的记录插入到该数据表中
        /// </summary>
        /// <param name="values">key是column的名称，value是column的值</param>
        /// <returns>返回的值，就是新insert的这条记录的pk值。</returns>
        public Int64 Insert(Dictionary<String, Object> values)
        {
            // An empty dictionary returns 0 without touching the database, the same value
            // GetScalarData gives when no rowid comes back.
            if (values.Count == 0)
            {
                return 0;
            }

            String cmdText = "insert into " + this.tableName + " (";

            int paramCount = values.Count;

            SQLiteParameter[] parameters = new SQLiteParameter[paramCount];
                    
            // Keys and pairs enumerate the same unchanged dictionary in the same order, so the
            // column list and the @ placeholders line up.
            foreach (String key in values.Keys)
            {
                cmdText = cmdText + key;
                cmdText = cmdText + ",";
            }

            cmdText = cmdText.Substring(0, cmdText.Length - ",".Length);

            cmdText = cmdText + ") values (";

            int i = 0;
            foreach (KeyValuePair<String, Object> kvp in values)
            {
                cmdText = cmdText + "@" + kvp.Key;
                parameters[i] = new SQLiteParameter();
                parameters[i].ParameterName = "@" + kvp.Key;
                parameters[i].Direction = System.Data.ParameterDirection.Input;

                string dbType = string.Empty;
                // For a key that is not a non-key column, such as an explicitly supplied primary
                // key, TryGetValue leaves dbType null and that null is what FormattedInDatabase
                // receives.
                this.dictNonPkTypes.TryGetValue(kvp.Key, out dbType);

                parameters[i++].Value = WelnotecDbUtils.FormattedInDatabase(kvp.Value, dbType);

                cmdText = cmdText + ",";
            }
            // For two columns a and b the finished text is insert into the table (a,b) values
            // (@a,@b).
            cmdText = cmdText.Substring(0, cmdText.Length - ",".Length);
            cmdText = cmdText + ")";

            // Goes through ExecuteScalar, whose insert check swaps the statement's result for
            // last_insert_rowid, so the new row's rowid is returned as Int64.
            return GetScalarData<Int64>(cmdText, parameters);
        }

        /// <summary>
        /// 说明：删除一条或多条符合特定条件的记录
        /// </summary>
        /// <param name="whereClause">条件语句，若是为null，则会删除整张数据表。</param>
        /// <returns>是整数，表示操作而影响的行数。</returns>
        public int Delete(String whereClause)
        {
            // A null or empty whereClause concatenates to nothing and deletes every row.
            String cmdText = "delete from " + this.tableName + " " + whereClause;
            return this.ExecuteNonQuery(cmdText);
        }

        /// <summary>
        /// 说明：更新一条或多条符合特定条件的记录
        /// </summary>
        /// <returns>是整数，表示操作而影响的行数。</returns>
        public int Update(Dictionary<String, Object> values, String whereClause)
        {
            // Empty values return 0 without touching the database.
            if (values.Count == 0)
            {
                return 0;
            }

            String cmdText = "update " + this.tableName + " set ";

            int paramCount = values.Count;
            SQLiteParameter[] parameters = new SQLiteParameter[paramCount];
            
            int i = 0;
            foreach (KeyValuePair<String, Object> kvp in values)
            {
                cmdText = cmdText + kvp.Key + " = " + "@" + kvp.Key;
                parameters[i] = new SQLiteParameter();
                parameters[i].ParameterName = "@" + kvp.Key;
                parameters[i].Direction = System.Data.ParameterDirection.Input;

                string dbType = string.Empty;
                this.dictNonPkTypes.TryGetValue(kvp.Key, out dbType);

                parameters[i++].Value = WelnotecDbUtils.FormattedInDatabase(kvp.Value, dbType);

                cmdText = cmdText + ",";
            }
            // For a and b the text becomes update the table set a = @a,b = @b followed by the
            // where clause; as with Delete, a null or empty clause updates every row.
            cmdText = cmdText.Substring(0, cmdText.Length - ",".Length);

            cmdText = cmdText + " " + whereClause;
            return this.ExecuteNonQuery(cmdText, parameters);
        }

        #endregion
    }

    /// <summary>
    /// Story records of members, each tied to a member_id and ordered within its member by
    /// editing_order; construction reads welnotec_member_stories through the table_info step of
    /// SQLiteDbObject.
    /// </summary>
    public class WelnotecMemberStories : SQLiteDbObject
    {
        #region constructor

        public WelnotecMemberStories(SQLiteConnection conn = null)
            :base("welnotec_member_stories", conn)
        {

        }

        #endregion

        #region schema related methods

        //create table welnotec_member_stories(
        //					story_id INTEGER PRIMARY KEY autoincrement,
        //					member_id INTEGER NOT NULL,
        //					story_calendar VARCHAR(20) NOT NULL,
        //					story_time VARCHAR(20) NOT NULL,
        //					story_content TEXT NULL,
        //                    editing_order integer NULL)

        #endregion

        #region business specific methods

        public Int64 CreateStory(Dictionary<String, Object> values)
        {
            try
            {
                // Success and failure both end in a message box; a failure is swallowed and
                // returns 0, the same value Insert gives for empty input.
                Int64 rowid = Insert(values);

                MessageBox.Show("恭贺您！您添加事记的操作已经成功完成。");
                return rowid;
            }catch (Exception ex)
            {
                MessageBox.Show("对不起，您添加事记的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message)
                    + ")");

                return 0;
            }
        }

        public Int32 UpdateStory(long memberStoryId, Dictionary<String, Object> values)
        {
            try
            {
                // A count of 0 also results from an error.
                Int32 rowCount = Update(values, "where story_id=" + memberStoryId);

                MessageBox.Show("恭贺您！您修改事记的操作已经成功完成。");
                return rowCount;
            }
            catch (Exception ex)
            {
                MessageBox.Show("对不起，您修改事记的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message)
                    + ")");

                return 0;
            }
        }

        public DataTable GetStoryForEditing(long storyId)
        {
            // Joins welnotec_members to add the member's surname and given name, concatenated
            // without a separator, as member_name.
            return this.GetDataTable("select ms.*, m.surname||m.given_name as member_name from " + this.tableName
                   + " ms, welnotec_members m where ms.member_id=m.member_id and story_id = " + storyId);
        }

        public DataTable GetStoriesForListing(long memberId)
        {
            DataTable dt = this.GetDataTable("select story_id from " + this.tableName
                 + " where member_id=" + memberId + " order by editing_order asc");

            // With more than one story, editing_order is rewritten to 1 through n in the current
            // order, one update per story and outside any transaction unless the caller started
            // one; for example orders 2, 5, 9 become 1, 2, 3, while a single story keeps its
            // value.
            if (dt.Rows.Count > 1)
            {
                for (int i = 1; i <= dt.Rows.Count; i++)
                {
                    this.ExecuteNonQuery("update " + this.tableName
                     + " set editing_order = "+i+" where story_id = " + dt.Rows[i - 1]["story_id"]);
                }
            }

            // story_calendar codes 1, 2 and 3 map to display names; any other value gives NULL in
            // story_calendar_name because the CASE has no ELSE.
            String cmdText = "select story_id, case story_calendar when '1' then '公历' "
                   + " when '2' then '农历' when '3' then '其它' end as story_calendar_name, "
                   + "editing_order, story_time, "
                   + "story_content from " + this.tableName + " where member_id = " + memberId + " order by editing_order asc";

            return this.GetDataTable(cmdText);
        }

        public int GetContentCount(long memberId)
        {
            // Goes through GetStoriesForListing, so reading the count also renumbers
            // editing_order.
            DataTable dt = this.GetStoriesForListing(memberId);

            return dt.Rows.Count;
        }

        public void DeleteStory(long memberStoryId, bool containerTransactional = true)
        {
            // containerTransactional true, the default, means the caller owns any transaction and
            // no message is shown; false makes this call start, commit or roll back its own
            // transaction and report the result.
            if (!containerTransactional)
            {
                this.StartTransaction();
            }

            try
            {
                this.Delete("where story_id = " + memberStoryId);

                if (!containerTransactional)
                {
                    this.Commit();

                    MessageBox.Show("恭贺您！您删除事记的操作已经成功完成。");
                }
            }
            catch(Exception ex)
            {
                if (!containerTransactional)
                {
                    this.Rollback();

                    MessageBox.Show("对不起，您删除事记的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message)
                    + ")");
                }

                // Rethrown in both modes, so a caller's transaction can roll back the whole batch.
                throw ex;
            }
        }


        public void DeleteStories(long memberId,  bool containerTransactional = true)
        {
            // The ids are read before any transaction starts.
            DataTable dt = this.GetDataTable("select story_id from " + this.tableName 
                + " where member_id = " + memberId);

            if (!containerTransactional)
            {
                this.StartTransaction();
            }

            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each DeleteStory call uses the default true, so no nested transaction starts
                    // and every delete runs inside the transaction begun above, if any.
                    this.DeleteStory(long.Parse(dr["story_id"].ToString()));
                }

                if (!containerTransactional)
                {
                    this.Commit();
                }
            }
            catch (Exception ex)
            {
                if (!containerTransactional)
                {
                    this.Rollback();
                }
                throw ex;
            }
        }

        public void AdjustEditingOrder(long memberId, long storyId, int order, Boolean up = true)
        {
            int neighbourOrder = 0;
            // up moves toward smaller editing_order values: a story at order 3 swaps with the one
            // at 2 when up, or with the one at 4 when down.
            if (up)
            {
                neighbourOrder = order - 1;
            }
            else
            {
                neighbourOrder = order + 1;
            }

            long neighbourStoryId = this.GetScalarData<Int64>("select story_id from " + this.tableName + " where member_id = " + memberId +
                        " and editing_order = " + neighbourOrder);

            // GetScalarData returns 0 when no row matches, so the first story moving up or the
            // last moving down leaves everything unchanged.
            if (neighbourStoryId == 0)//根本就没有这个记录
            {
                return;
            }

            try
            {          
                // The two updates swap the orders of the two stories. They run without a
                // transaction here, so if the second update fails, both stories are left holding
                // neighbourOrder.
                this.ExecuteNonQuery("update " + this.tableName + " set editing_order = " + neighbourOrder + " where story_id = " + storyId);
                this.ExecuteNonQuery("update " + this.tableName + " set editing_order = " + order + " where story_id = " + neighbourStoryId);
            }
            catch (Exception ex)
            {
                // Failures are shown and swallowed, not rethrown.
                MessageBox.Show("对不起，您调整事记次序的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message)
                    + ")");
            }
        }

        public int NextEditingOrder(long memberId)
        {
            // Counts stories rather than reading the largest order, so the result is the next
            // value only while orders run 1 through n; for example four stories numbered 1 to 4
            // give 5.
            int storyCount = this.GetScalarData<int>("select count(*) as count from " + this.tableName
                    +" where member_id = " + memberId);

            return storyCount+1;
        }
        #endregion

    }
}
