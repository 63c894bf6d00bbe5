using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Data.SQLite;
using PriroVo.Utils;
using System.Windows.Forms;

using System.Data; //2021/11/08: added for CombineDataTables() and AddDataTables().

namespace PriroVo.DbComm
{
    //2023/09/28: Create class to replace static public functions in PriroVo.Dbcomm.WelnotecDbUtils.cs;
    public class WelnotecDbUtils
    {
		//2018/10/30: From datatype in database to onboard application's string content;
		//2016/04/05: From a generic value to the value that is formatted to be stored in the SQLite database;
		public static object FormattedOutDatabase(object value, string type)
		{
			try
			{
				if (type.Contains("varchar") || type.Contains("text")) //we now use type 'text', and before 2016/04/05: 'varchar';
				{
					// Null and DBNull text both come out as an empty string, so the caller cannot
					// tell a missing value from an empty one.
					if(value == DBNull.Value || value == null)
					{
						value="";
					}
					else
					{
						value=Strings.MakeStringForTextBox((string)value);
					}
					return value;
				}
				else if(type.Contains("datetime"))
				{
					if(value == null || value == DBNull.Value)
					{
						return null;
					}
					else if(value.GetType().ToString()=="System.DateTime")
					{
						return Timestamp.GetStandardTimestamp(Convert.ToDateTime(value));
					}
					else
					{
						return Timestamp.GetStandardTimestamp((string)value);
					}
				}
				else if(type.Contains("integer"))
				{
					return value;
				}
				else if(type.Contains("blob"))
				{
					// Blob columns are read as base64 bytes and decoded here; FormattedInDatabase
					// encodes them on the way in.
					return Encodings.ToBase64DecodedBytes((byte[])value);
				}
				else
				{
					return value;
				}
			}
			catch(Exception)
			{
				// A conversion failure goes on to the caller, never in place of the value.
				throw;
			}
		}

		//2018/10/30: From onboard application's string content to the format for datatype in database;
		//2016/04/05: From a generic value to the value that is formatted to be stored in the SQLite database.
		public static object FormattedInDatabase(object value, string type)
		{
			try
			{
				if (type.Contains("varchar") || type.Contains("text")) //we now use type 'text', and before 2016/04/05: 'varchar';
				{
					if(value == DBNull.Value || value == null)
					{
						value="";
					}
					else
					{
						value=Strings.MakeStringDatabaseStorable((string)value);
					}
					return value;
				}
				else if(type.Contains("datetime"))
				{
					if(value == null || value == DBNull.Value)
					{
						// A null datetime is stored as DBNull rather than an empty string.
						return DBNull.Value;
					}
					else if(value.GetType().ToString()=="System.DateTime")
					{
						return Timestamp.GetStandardTimestamp(Convert.ToDateTime(value));
					}
					else
					{
						return Timestamp.GetStandardTimestamp((string)value);
					}
				}
				else if(type.Contains("integer"))
				{
					return value;
				}
				else if(type.Contains("blob"))
				{
					return Encodings.ToBase64EncodedString((byte[])value);
				}
				else
				{
					return value;
				}
			}
			catch(Exception)
			{
				// A conversion failure goes on to the caller, so nothing is written in its place.
				throw;
			}
		}

		public static void CreateDbFile(string fileName = null)
		{
			Settings s = new Settings();
			// The new path is saved to settings only when it differs, so later calls without a
			// name reuse it.
			if(fileName!= null && s.databasePathname!=fileName)
			{
				s.databasePathname = fileName;
				s.Save();
			}

			string file = Misc.GetLegitimatePathname(s.databasePathname);
			// An existing file is never recreated or truncated.
			if(!File.Exists(file))
			{
				SQLiteConnection.CreateFile(file);
			}
		}

		public static void CreateDbSchema(SQLiteDb outsideDb=null)
		{
			Settings s = new Settings();
			SQLiteDb db=outsideDb;
			try
			{
                //modified on 5/4/2016 for external parameter (database)
				if(db==null)
				{
                    string sourceString = WelnotecDbUponStart.GetDataSourceString();
					db = new SQLiteDb(sourceString);
				}
				// An existing schema is left untouched, so running this on an opened database
				// never re-runs the creation scripts.
				if(db.IsExist())
				{
					return;
				}

				//Read the main Database Table Creation SQL, then create the database tables;
				// The script setting may hold several script paths separated by ';'; each file is
				// checked and run in list order, so tables that others depend on must come first.
				string[] scriptPathnames = s.tableCreationScriptPathname.Split(';');
				foreach(string scriptPathname in scriptPathnames)
				{
					string file = Misc.GetLegitimatePathname(scriptPathname);
					if(!File.Exists(file))
					{
						throw new Exception("对不起，文件" + file + "不存在。");
					}
					FileInfo f = new FileInfo(file);
					string sql;
					using(StreamReader reader = f.OpenText())
					{
						sql = reader.ReadToEnd();
					}
					db.ExecuteNonQuery(sql);
				}
			}
			catch(Exception ex)
			{
				throw new Exception("对不起，您创建数据库schema的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
			}
			finally
			{
                // A caller-supplied connection is left open for the caller; only a connection made
                // here is closed.
                if(outsideDb==null)
                {
				    db.CloseConnection();
                }
			}
		}

		public static Dictionary<string, string> PrintTableSchema(string tableName, SQLiteDb outsideDb=null)
		{
			SQLiteDb db=outsideDb;
            //modified on 5/4/2016 for external parameter (database)
			if(db==null)
			{
                string sourceString = WelnotecDbUponStart.GetDataSourceString();
				db = new SQLiteDb(sourceString);
			}

			Dictionary<string, string> cs = new Dictionary<string, string>();
			using (SQLiteDataReader r = db.GetDataReader("pragma table_info("+tableName+")"))
			{
				while (r.Read())
				{
					// Adding a duplicate column name to the dictionary would throw.
					cs.Add(r["name"].ToString(), r["type"].ToString());
				}
			}
			foreach(KeyValuePair<string, string> c in cs)
			{
				Console.WriteLine("{0}: {1}", c.Key, c.Value);
			}

			//2016/04/28
			if(outsideDb==null)
			{
				db.CloseConnection();
			}
			return cs;
		}

        public static bool dataFieldExists(string dataFieldName, string tableName, SQLiteDb outsideDb=null)
		{
			SQLiteDb db=outsideDb;
            //modified on 5/4/2016 for external parameter (database)
			if(db==null)
			{
                string sourceString = WelnotecDbUponStart.GetDataSourceString();
				db = new SQLiteDb(sourceString);
			}

			DataTable dt = db.GetDataTable("select * from (" + tableName + ") limit 1");
			// The columns are known even when the table has no row.
			for (int j = 0; j < dt.Columns.Count; j++)
			{
				string dataFieldColumnName=dt.Columns[j].ColumnName;
				if(dataFieldColumnName == dataFieldName)
				{
					if(outsideDb==null)
					{
						db.CloseConnection();
					}
					return true;
				}
			}

			//2016/04/28
			if(outsideDb==null)
			{
				db.CloseConnection();
			}
			return false;
		}

		public static void PrintTable(string tableName, SQLiteDb outsideDb=null)
		{
			SQLiteDb db=outsideDb;
            //modified on 5/4/2016 for external parameter (database)
			if(db==null)
			{
                string sourceString = WelnotecDbUponStart.GetDataSourceString();
				db = new SQLiteDb(sourceString);
			}

			// Only one row is printed because the query is limited to one, though the label says
			// total.
			DataTable dt = db.GetDataTable("select * from (" + tableName + ") limit 1");
			Console.WriteLine("Total record of " + tableName + ": " + dt.Rows.Count);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				for (int j = 0; j < dt.Columns.Count; j++)
				{
					Type type=dt.Rows[i][j].GetType();
					string propertyValue=dt.Rows[i][j].ToString();
					Console.WriteLine(dt.Columns[j].ColumnName + " (" + type.FullName + "): " + propertyValue);
				}
			}

			//2016/04/28
			if(outsideDb==null)
			{
				db.CloseConnection();
			}
		}

		//2016/02/27: works to get a member's default content from the database.
        public static Tuple<string, Image, string, long> GetMemberDefaultContent(long fid, long mid, int mtype=1, long sfid=0)
		{
			WelnotecMemberContentCatalogs  ysmcc =new WelnotecMemberContentCatalogs (null);
			DataTable dt;
			// Lookup order: the member's own default, then the family's member default, then the
			// built-in image with id 0.
			dt=ysmcc.GetDefaultContent(mid, mtype, sfid);
			if(dt.Rows.Count>0)
			{
				byte[] img = (byte [])dt.Rows[0]["content_data"];
				return Tuple.Create<string, Image, string, long>(dt.Rows[0]["description"].ToString(), Encodings.ToImageFromBase64EncodedBytes(img), "member_default", long.Parse(dt.Rows[0]["member_content_id"].ToString()));
			}
			else
			{
				WelnotecFamilyContentCatalogs  ysfcc =new WelnotecFamilyContentCatalogs (null);
				dt=ysfcc.GetMemberDefaultContent(fid);
				if(dt.Rows.Count>0)
				{
					byte[] img = (byte [])dt.Rows[0]["content_data"];
					return Tuple.Create<string, Image, string, long>(dt.Rows[0]["description"].ToString(), Encodings.ToImageFromBase64EncodedBytes(img), "family_member_default", long.Parse(dt.Rows[0]["family_content_id"].ToString()));
				}
				else
				{
					// The text is the caption shown for the built-in image.
					string text="系统省缺图片";
					Image img=PriroVo.Utils.Properties.Resources.default_member;
					return Tuple.Create<string, Image, string, long>(text, img, "system_member_default", 0);
				}
			}
		}

		//2016/02/27: works to get a family's default content from the database.
        public static Tuple<Image, string, long> GetFamilyDefaultContent(long fid)
		{
			WelnotecFamilyContentCatalogs  ysfcc =new WelnotecFamilyContentCatalogs (null);
			DataTable dt=ysfcc.GetDefaultContent(fid);
			if(dt.Rows.Count>0)
			{
				byte[] img = (byte [])dt.Rows[0]["content_data"];
				return Tuple.Create<Image, string, long>(Encodings.ToImageFromBase64EncodedBytes(img), "family_default", long.Parse(dt.Rows[0]["family_content_id"].ToString()));
			}
			else
			{
				// Id 0 marks the built-in image, which has no database row.
				Image img=PriroVo.Utils.Properties.Resources.default_family;
				return Tuple.Create<Image, string, long>(img, "system_family_default", 0);
			}
		}

		public static DataTable CombineDataTables(DataTable dtFirst, DataTable dtSecond)
		{
			//////////////////////这里比较小心///////////////////////
			//////为了以防得到的两个表的内容有重叠可能性，//////////
			//////下述做法可以确保得到两个表的合并可靠，///////////
			//////而不必确保原表列的命名互相毫不重合//////////////
			if(dtFirst.Rows.Count!=dtSecond.Rows.Count)
			{
				return new DataTable();
			}
			DataTable dtSource=dtFirst.Clone();
			int newColumnCount=0;
			for(int i=0;i<dtSecond.Columns.Count;i++)
			{
				// Columns whose names already exist in the first table keep the first table's
				// values; the second table's copy is dropped.
				if(!dtFirst.Columns.Contains(dtSecond.Columns[i].ColumnName))
				{
					dtSource.Columns.Add(dtSecond.Columns[i].ColumnName, dtSecond.Columns[i].DataType);
					newColumnCount++;
				}
			}
			DataColumn[] addColumnArray=new DataColumn[newColumnCount];
			int p=0;
			for(int i=0;i<dtSecond.Columns.Count;i++)
			{
				if(!dtFirst.Columns.Contains(dtSecond.Columns[i].ColumnName))
				{
					addColumnArray[p++]=new DataColumn(dtSecond.Columns[i].ColumnName, dtSecond.Columns[i].DataType);
				}
			}
			dtSource.BeginLoadData();
			// The first table's rows are copied in first so the added columns can then be filled
			// row by row from the second table.
			foreach(DataRow dr in dtFirst.Rows)
			{
				dtSource.Rows.Add(dr.ItemArray);
			}
			for(int i=0;i<dtSource.Rows.Count;i++)
			{
				DataRow dr1=dtSource.Rows[i];
				DataRow dr2=dtSecond.Rows[i];
				foreach(DataColumn dc in addColumnArray)
				{
					dr1[dc.ColumnName]=dr2[dc.ColumnName];
				}
			}
			dtSource.EndLoadData();

			return dtSource;
		}

		public static DataTable AddDataTables(DataTable dtFirst, DataTable dtSecond)
		{
			// Only the column counts are compared; rows are copied by position, so columns must be
			// in the same order with compatible types.
			if(dtFirst.Columns.Count!=dtSecond.Columns.Count)
			{
				return new DataTable();
			}
			DataTable dtSource=dtFirst.Clone();
			// One buffer is reused for every row; Rows.Add copies the values, so overwriting it on
			// the next row does not change earlier ones.
			object[] obj =new object[dtSource.Columns.Count];
			for(int i=0;i<dtFirst.Rows.Count;i++)
			{
				dtFirst.Rows[i].ItemArray.CopyTo(obj,0);
				dtSource.Rows.Add(obj);
			}
			for(int j=0;j<dtSecond.Rows.Count;j++)
			{
				dtSecond.Rows[j].ItemArray.CopyTo(obj,0);
				dtSource.Rows.Add(obj);
			}
			return dtSource;
		}

		//2021/11/22: update a batch of sql statements in application start phase;
		public static void UpdateDatabaseInBatch(string[] sqlStrings)
		{
            string sourceString = WelnotecDbUponStart.GetDataSourceString();
            SQLiteDb db = new SQLiteDb(sourceString);
			try
			{
				// Statements run one at a time with no transaction, so a failure leaves the
				// earlier statements applied and skips the rest.
				foreach(string sql in sqlStrings)
				{
					db.ExecuteNonQuery(sql);
				}
			}
			catch(Exception ex)
			{
				throw new Exception("对不起，您更新升级数据库的操作未能成功完成。\r\n\r\n(" + Strings.RemoveLinefeeds(ex.Message) + ")");
            }
            finally
            {
				db.CloseConnection();
			}
		}

	}
}
