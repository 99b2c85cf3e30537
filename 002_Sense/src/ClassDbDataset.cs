/*
 * Presents one SQL Server Compact table as a record set with a cursor, stored in the shared
 * GlobalsDb.mydataset under TableName. Fields describes the columns in order, and TestTable
 * creates the table from that schema if it is missing, adding an identity_id key. Reset or ExecSql
 * builds a data adapter, fills the DataTable and places index on the first row, or at -1 when the
 * table is empty. Read copies the current row into the Fields values, and SaveDs writes them back,
 * either over the current row or as a new row when at Eof, then sends the change through the
 * adapter commands. TableName and Fields must be set before Reset, because every operation uses
 * fieldcount, the adapter and the shared GlobalsDb.conn.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Xml.Serialization;
using System.Threading;

namespace Sense
{
	/// <summary>
	/// Summary for ClassDbDataset.
	/// </summary>
	public class ClassDbDataset
	{
		/// <summary>
		/// Does nothing, so TableName and Fields must be assigned before any other call.
		/// </summary>
		public ClassDbDataset()
		{
		}

		// OK
		private string tablename;
		/// <summary>
		/// Names both the database table and the DataTable in GlobalsDb.mydataset, and is
		/// concatenated directly into SQL text.
		/// </summary>
		public  string TableName
		{
			get {return tablename;}
			set {tablename = value;}
		}

		private int fieldcount;
		private ClassDbField[] fields;
		/// <summary>
		/// The order of Fields fixes column positions: row[i] is addressed by index and matches the
		/// CREATE TABLE order, where identity_id comes after all fields.
		/// </summary>
		public ClassDbField[] Fields
		{
			get {return fields;}
			set
			{
				fields = value;
				// Caches the length that every loop in the class uses, so Fields must be replaced
				// as a whole array rather than resized in place.
				fieldcount = fields.Length;
			}
		}

		// OK
		private int index = 0;					// aktuelle Position im Dataset!!!
		/// <summary>
		/// Only values from 0 to RecordCount inclusive are accepted, so RecordCount (one past the
		/// last row) puts the cursor on Eof; other values are silently ignored.
		/// </summary>
		public  int Index
		{
			get {return index;}
			set
			{
				if (value >= 0 && value <= RecordCount)
				{
					index = value;
				}
			}
		}

		private bool eof;
		private bool bof;
		private int  recordcount;
		private Nullable<long> identity;

		/// <summary>
		/// Rebuilt by Reset and ExecSql, and disposed by Release.
		/// </summary>
		private SqlCeDataAdapter       adapter;
		private SqlCeCommandBuilder    builder;

		// OK
		private void FillTable()
		{
			// Clears the old rows first so the fill replaces the table contents instead of adding
			// to them; errors are shown here and not rethrown, so callers' catch blocks around
			// FillTable do not see them.
			if (GlobalsDb.mydataset.Tables[TableName] != null)
			{
				GlobalsDb.mydataset.Tables[TableName].Clear();
			}
			try
			{
				adapter.Fill(GlobalsDb.mydataset, TableName);
			}
			catch(Exception e)
			{
				MessageBoxAttention.Show("FillTable: Table " + TableName + " error!" + "\n" + e.Message, "Error");
			}
		}

		// OK
		private void TryOpen()
		{
			try
			{
				// Acts only when the connection is closed: it opens it, waits 500 ms and, if it is
				// still closed, shows a waiting message for 3 seconds. DoEvents lets the message
				// paint before the thread blocks. It returns whatever the final state is.
				if (GlobalsDb.conn.State == ConnectionState.Closed)
				{
					GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! Warte auf Datenbankzugriff...");
					GlobalsDb.conn.Open();
					Thread.Sleep(500);
					if (GlobalsDb.conn.State == ConnectionState.Closed)
					{
						if (GlobalsDb.theApp.activeForm != null)
						{
							ClassAppBase.formFullMessage = new FormFullMessage(GlobalsDb.theApp);
							ClassAppBase.formFullMessage.Show(GlobalsDb.theApp.activeForm, "Warte auf Datenbankzugriff...");
							System.Windows.Forms.Application.DoEvents();
							Thread.Sleep(3000);
							ClassAppBase.formFullMessage.HideFullMessage();
						}
						else
						{
							Thread.Sleep(3000);
						}
					}
				}
			}
			catch (Exception e)
			{
				// A failed first attempt gets a second open with a 10 second wait; a failure there
				// is shown and logged.
				GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! " + e.Message);
				try
				{
					if (GlobalsDb.conn.State == ConnectionState.Closed)
					{
						GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! Warte auf Datenbankzugriff...");
						GlobalsDb.conn.Open();
						Thread.Sleep(10000);
						if (GlobalsDb.conn.State == ConnectionState.Closed)
						{
							if (GlobalsDb.theApp.activeForm != null)
							{
								ClassAppBase.formFullMessage = new FormFullMessage(GlobalsDb.theApp);
								ClassAppBase.formFullMessage.Show(GlobalsDb.theApp.activeForm, "Warte auf Datenbankzugriff...");
								System.Windows.Forms.Application.DoEvents();
								Thread.Sleep(3000);
								ClassAppBase.formFullMessage.HideFullMessage();
							}
							else
							{
								Thread.Sleep(3000);
							}
						}
					}
				}
				catch (Exception ee)
				{
					MessageBoxAttention.Show("TryOpen: Table " + TableName + " error!" + "\n" + ee.Message, "Error");
					GlobalsDb.theApp.WriteLog("TryOpen: Table " + TableName + " error! " + ee.Message);
				}
			}
		}

		// OK
		public bool TableExists()
		{
			bool result = false;

			try
			{
				TryOpen();
 				using (SqlCeCommand cmdExists = GlobalsDb.conn.CreateCommand())
				{
					cmdExists.CommandType = CommandType.Text;
					cmdExists.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tablename";
					// A null TableName is sent as an empty string, which the count then reports as
					// not existing.
					cmdExists.Parameters.AddWithValue("@tablename", TableName ?? "");
					if (System.Convert.ToInt32(cmdExists.ExecuteScalar()) == 0)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}	// using
			}
			catch(Exception e)
			{
				MessageBoxAttention.Show("TableExists: Table " + TableName + " error!" + "\n" + e.Message, "Error");
				GlobalsDb.theApp.WriteLog("TableExists: Table " + TableName + " error! " + e.Message);
				// A failure reports false, which TestTable treats as a missing table and tries to
				// create.
				return false;
			}

			return result;
		}

		// OK
		private bool TestTable()
		{
			try
			{
				if (TableExists() == false)
				{
					#region init creation string
					// Builds CREATE TABLE from Fields. For example, a numeric field with Before 5
					// and After 2 (sum 7) becomes INT, while Before 6 and After 2 (sum 8) becomes
					// BIGINT; a type other than the three handled gets no type keyword.
					string commandStr = @"CREATE TABLE " + TableName + " (";

					for (int i = 0; i < fieldcount; i++)
					{
						if (i > 0)
						{
							commandStr += ", ";
						}
						commandStr += Fields[i].Name;
						if (Fields[i].Type == ValidationType.Text)
						{
							commandStr += " NVARCHAR(" + Fields[i].Length + ")";
						}
						if (Fields[i].Type == ValidationType.Numeric)
						{
							if (Fields[i].Before + Fields[i].After < 8)
							{
								commandStr += " INT";
							}
							else
							{
								commandStr += " BIGINT";
							}
						}
						if (Fields[i].Type == ValidationType.DateTime)
						{
							commandStr += " DATETIME";
						}
					} // for

					// identity_id is added last as an auto-incrementing key; the UPDATE and DELETE
					// commands and Identity all locate rows by it.
					commandStr += ", identity_id BIGINT IDENTITY(1, 1) PRIMARY KEY)";
					#endregion init creation string

					// create new table
					using (SqlCeCommand comCreate = GlobalsDb.conn.CreateCommand())
					{
						comCreate.CommandText = commandStr;
						comCreate.ExecuteNonQuery();
					}	// using
				}
			}
			catch (Exception e)
			{
				MessageBoxAttention.Show("Test: Table " + TableName + " error!" + "\n" + e.Message, "Error");
				GlobalsDb.theApp.WriteLog("Test: Table " + TableName + " error! " + e.Message);
				return false;
			}
			return true;
		}

		// ganze Tabelle neu laden
		public void Reset()
		{
			Reset(null);
		}

		// OK
		public void Reset(string condition)
		{
			// The condition is raw SQL appended after WHERE; null selects every row.
			if (TestTable() == false)
			{
				return;
			}

			#region init comStr
			string comStr = "SELECT * FROM " + TableName;

			if (condition != null)
			{
				comStr += " WHERE " + condition;
			}

			bool orderby = false;
			// Orders by every field with Flags bit 1 set, in Fields order: key fields A and C give
			// "ORDER BY A, C". With no key field, rows come back in identity_id order.
			for (int i = 0; i < fieldcount; i++)
			{
				if ((Fields[i].Flags & 1) != 0)			// Key
				{
					if (orderby)
					{
						comStr += ", ";
					}
					else
					{
						comStr += " ORDER BY ";
					}
					comStr += Fields[i].Name;
					orderby = true;
				}
			}
			if (orderby == false)
			{
				comStr += " ORDER BY identity_id";
			}
			#endregion init comStr

			// Disposes the previous adapter and empties the DataTable before the new adapter
			// replaces it.
			Release();

			adapter  = new SqlCeDataAdapter(comStr,  GlobalsDb.conn);
			
			// Must follow the adapter creation, because it assigns that adapter's insert, update
			// and delete commands.
			SetCommands();

			builder  = new SqlCeCommandBuilder(adapter);

			try
			{
				FillTable();
			}
			catch (Exception e)
			{
				MessageBoxAttention.Show("Reset: Table " + TableName + " error!" + "\n" + e.Message, "Error");
				GlobalsDb.theApp.WriteLog("Reset: Table " + TableName + " error! " + e.Message);
				return;
			}

			// -1 on an empty table makes Eof true, so Read, Load and DeleteDs refuse to act.
			if (RecordCount == 0)
			{
				index = -1;
			}
			else
			{
				index = 0;
			}
		}

		/// <summary>
		/// Builds parameterized INSERT, UPDATE and DELETE commands whose parameters are bound to
		/// source columns by name, so adapter.Update takes the values from each changed DataRow.
		/// </summary>
		private void SetCommands()
		{
			// insert cmd
			SqlCeCommand cmdAdd    = new SqlCeCommand("", GlobalsDb.conn);
			// update cmd
			SqlCeCommand cmdModify = new SqlCeCommand("", GlobalsDb.conn);
			// delete cmd
			SqlCeCommand cmdDelete = new SqlCeCommand("", GlobalsDb.conn);

			string valuesField, valuesValue, valuePair;
			valuesField = "";
			valuesValue = "";
			valuePair = "";
			// Becomes true after the first field so that later fields get a separator: fields A
			// and B give "A, B", "@A, @B" and "A = @A, B = @B".
			bool first = false;

			for (int i = 0; i < fieldcount; i++)
			{
				if (first)
				{
					valuesField += ", ";
					valuesValue += ", ";
					valuePair   += ", ";
				}
				valuesField +=          Fields[i].Name;
				valuesValue += "@" + Fields[i].Name;
				valuePair   +=          Fields[i].Name + " = @" + Fields[i].Name;
				first = true;

				SqlDbType dbType;
				int length;
				if (Fields[i].Type == ValidationType.Text)
				{
					dbType = SqlDbType.NVarChar;
					length = Fields[i].Length;
				}
				else if (Fields[i].Type == ValidationType.DateTime)
				{
					dbType = SqlDbType.DateTime;
					length = 8;
				}
				else if (Fields[i].Before + Fields[i].After >= 8)
				{
					dbType = SqlDbType.BigInt;
					length = 8;
				}
				else
				{
					dbType = SqlDbType.Int;
					length = 4;
				}

				// The SqlDbType mapping matches the column types chosen in TestTable for Text,
				// DateTime and the two numeric sizes.
				cmdAdd.Parameters.Add   ("@" + Fields[i].Name, dbType, length, Fields[i].Name);
				cmdModify.Parameters.Add("@" + Fields[i].Name, dbType, length, Fields[i].Name);
			}

			// insert
			cmdAdd.CommandText = "INSERT INTO " + TableName + " (" + valuesField + ") VALUES (" + valuesValue + ")";
			// INSERT leaves out identity_id, so the database generates it.
			adapter.InsertCommand = cmdAdd;

			// update
			cmdModify.Parameters.Add("@identity_id", SqlDbType.BigInt, 0, "identity_id");
			cmdModify.CommandText = "UPDATE " + TableName + " SET " + valuePair + " WHERE identity_id = @identity_id";
			adapter.UpdateCommand = cmdModify;

			// delete
			cmdDelete.Parameters.Add("@identity_id", SqlDbType.BigInt, 0, "identity_id");
			cmdDelete.CommandText = "DELETE FROM " + TableName + " WHERE identity_id = @identity_id";
			adapter.DeleteCommand = cmdDelete;
		}

		// OK
		public void ExecSql(string command)
		{
			if (TestTable() == false)
			{
				return;
			}

			Release();

			// The caller's command is used as the full SELECT, and unlike Reset, no explicit write
			// commands are set here.
			adapter  = new SqlCeDataAdapter(command, GlobalsDb.conn);
			builder  = new SqlCeCommandBuilder(adapter);

			try
			{
				FillTable();
			}
			catch (Exception e)
			{
				MessageBoxAttention.Show("ExecSql: Table " + TableName + " error!" + "\n" + e.Message, "Error");
				GlobalsDb.theApp.WriteLog("ExecSql: Table " + TableName + " error! " + e.Message);
				return;
			}

			if (RecordCount == 0)
			{
				index = -1;
			}
			else
			{
				index = 0;
			}
		}

		// OK
		public void ClearTable(string condition)
		{
			// Deletes only in the database; rows already loaded in the DataTable stay, but index
			// -1 puts the cursor on Eof. Errors are silently ignored.
			string commandStr = @"DELETE FROM " + TableName;

			if (condition != null)
			{
				commandStr = commandStr + " WHERE " + condition;
			}

 			using (SqlCeCommand com = GlobalsDb.conn.CreateCommand())
			{
				com.CommandText = commandStr;
				try
				{
					com.ExecuteNonQuery();
				}
				catch (Exception e)
				{
				}
			}	// using
			index = -1;
		}

		// OK
		public void DeleteTable()
		{
			string commandStr = @"DROP TABLE " + TableName;

 			using (SqlCeCommand com = GlobalsDb.conn.CreateCommand())
			{
				com.CommandText = commandStr;
				try
				{
					com.ExecuteNonQuery();
					// Removes the DataTable only if DROP succeeded; errors are silently ignored.
					GlobalsDb.mydataset.Tables.Remove(TableName);
				}
				catch (Exception e)
				{
				}
			}	// using			
		}

		// OK
		public void Update()
		{
			// Update() and Insert() both call Update(false), which reloads the table after saving.
			Update(false);
		}

		// OK
		public void Insert()
		{
			Update(false);
		}

		// OK
		public void Update(bool last)
		{
			try
			{
				// Sends pending added, changed and deleted rows. With last true, the new row's
				// generated key is read through @@IDENTITY and written into the row at index,
				// without reloading; otherwise FillTable reloads every row.
				adapter.Update(GlobalsDb.mydataset, TableName);
				if (last)
				{
					// hole AutoID
					if (GlobalsDb.mydataset.Tables[TableName].Rows[index]["identity_id"] == DBNull.Value)
					{
						SqlCeCommand comAuto = new SqlCeCommand("SELECT @@IDENTITY AS TEMPVALUE", GlobalsDb.conn);
						comAuto.CommandType = CommandType.Text;
						int identity = System.Convert.ToInt32(comAuto.ExecuteScalar());
						GlobalsDb.mydataset.Tables[TableName].Rows[index]["identity_id"] = identity;
					}
				}
				else
				{
					FillTable();
				}
			}
			catch(Exception e)
			{
				MessageBoxAttention.Show("Update: Table " + TableName + " error!" + "\n" + e.Message, "Error");
				GlobalsDb.theApp.WriteLog("Update: Table " + TableName + " error! " + e.Message);
			}
		}

		// OK
		public bool Eof
		{
			get
			{
				// True when index is -1 or past the last row: with 3 rows, index 3 is Eof. The
				// result is also cached in eof, which SaveDs reads.
				if (index == -1)
				{
					eof = true;
				}
				else
				{
					eof = (index > RecordCount - 1);
				}
				return eof;
			}
		}

		// OK
		public bool Bof
		{
			get
			{
				// True on the first row and on -1.
				bof = (index < 1);
				return bof;
			}
		}

		// OK
		public void SaveDsNoUpdate()
		{
			// At Eof a new row is built; otherwise the current row is overwritten. Values are
			// copied by position, and null values become DBNull.
			TryOpen();

			try
			{
				DataRow row;

				if (Eof)
				{
					row = GlobalsDb.mydataset.Tables[TableName].NewRow();
				}
				else
				{
					row = GlobalsDb.mydataset.Tables[TableName].Rows[index];
				}
	
				for (int i = 0; i < fieldcount; i++)
				{
					if (Fields[i].Type == ValidationType.Text)
					{
						if (Fields[i].strVal == null)
						{
							row[i] = DBNull.Value;
						}
						else
						{
							// Text is stored through GetNoSpacesValue rather than strVal directly.
							row[i] = Fields[i].GetNoSpacesValue();
						}
					}
					if (Fields[i].Type == ValidationType.Numeric)
					{
						if (Fields[i].lVal == null)
						{
							row[i] = DBNull.Value;
						}
						else
						{
							row[i] = Fields[i].lVal;
						}
					}
					if (Fields[i].Type == ValidationType.DateTime)
					{
						if (Fields[i].dtVal == null)
						{
							row[i] = DBNull.Value;
						}
						else
						{
							row[i] = Fields[i].dtVal;
						}
					}
				}

				// The row is added only at Eof. On an empty table index moves from -1 to 0. When
				// index was RecordCount (for example 3 with three rows), the added row becomes row
				// 3, so the cursor lands on it.
				if (Eof)
				{
					if (RecordCount == 0)
					{
						index = 0;
					}
					GlobalsDb.mydataset.Tables[TableName].Rows.Add(row);
				}
			}
			catch(Exception e)
			{
				// Errors are only logged; no message is shown.
				GlobalsDb.theApp.WriteLog("SaveDsNoUpdate: Table " + TableName + " error! " + e.Message);
			}
		}

		// OK
		public bool InsertDs()
		{
			// At Eof this is a plain SaveDs. Otherwise the table is rebuilt so that the current
			// record appears twice. With ids 1 to 7 and the current row at 5, ids 1 to 5 are
			// copied unchanged and ids 5 to 7 are copied as 6 to 8.
			if (Eof)
			{
				SaveDs();
				return true;
			}

			string          backupCommand = adapter.SelectCommand.CommandText;
			int             tempIndex     = index;
			Nullable<long>	identityLast  = Identity;

			// rename
			if (!ExecuteNonQuery("sp_rename '" + TableName + "', 'TempInsert'"))
			{
				return false;
			}
			// create
			Reset(null);
			// copy values
			ExecuteNonQuery("SET IDENTITY_INSERT " + TableName + " ON");
			string qry = "";
			for (int i = 0; i < fieldcount; i++)
			{
				if (i > 0)
				{
					qry += ", ";
				}
				qry += Fields[i].Name;
			}
			// Shifts each copied key up by one while keeping the field columns in order.
			qry += ", (identity_id + 1) AS identity_id";

			bool copied = ExecuteNonQuery("INSERT INTO " + TableName + " SELECT * FROM TempInsert WHERE identity_id <= " + identityLast)
				&& ExecuteNonQuery("INSERT INTO " + TableName + " SELECT " + qry + " FROM TempInsert WHERE identity_id >= " + identityLast);

			// force identity ++
			ExecuteNonQuery("SET IDENTITY_INSERT " + TableName + " OFF");
			if (copied)
			{
				ExecuteNonQuery("DROP TABLE TempInsert");
				Reset(null);
				MoveLast();
				// After MoveLast, Identity is the identity_id of the last row in the Reset sort
				// order; the seed becomes that value plus one, e.g. 9 after 8.
				ExecuteNonQuery("ALTER TABLE " + TableName + " ALTER COLUMN identity_id IDENTITY (" + (Identity + 1) + ", 1)");
			}
			else
			{	// copy failed: restore the old table
				// Drops the partly filled new table and renames TempInsert back.
				ExecuteNonQuery("DROP TABLE " + TableName);
				ExecuteNonQuery("sp_rename 'TempInsert', '" + TableName + "'");
			}

			// Restores the SELECT and the cursor position that were in use before the call.
			Release();
			adapter = new SqlCeDataAdapter(backupCommand,  GlobalsDb.conn);
			builder = new SqlCeCommandBuilder(adapter);
			FillTable();
			index = tempIndex;
			return copied;
		}

		// OK
		public void SaveDs()
		{
			// Reads the cached eof from the most recent Eof check before SaveDsNoUpdate adds a
			// row, so Update(true) fetches the generated key for the new row.
			bool lastrecord = eof;
			SaveDsNoUpdate();
			Update(lastrecord);
		}

		// OK
		public void DeleteDs()
		{
			if (!Eof)
			{
				// Reloads first so that index addresses fresh rows; after Update(false), index
				// stays the same and may point at the next row or at Eof.
				FillTable();
				GlobalsDb.mydataset.Tables[TableName].Rows[index].Delete();
				Update(false);
			}
			else
			{
				MessageBoxAttention.Show("Delete on Eof!!!", "Error");
			}
		}

		// OK
		public void Read()
		{
			// Copies the row at index into Fields by position. Numbers and dates are parsed from
			// their string forms.
			try
			{
				if (!Eof)
				{
					DataRow row = GlobalsDb.mydataset.Tables[TableName].Rows[index];
					for (int i = 0; i < fieldcount; i++)
					{
						if (Fields[i].Type == ValidationType.Text)
						{
							if (row[i] == DBNull.Value)
							{
								Fields[i].strVal = null;
							}
							else
							{
								Fields[i].strVal = row[i].ToString();
							}
						}
						if (Fields[i].Type == ValidationType.Numeric)
						{
							if (row[i] == DBNull.Value)
							{
								Fields[i].lVal = null;
							}
							else
							{
								Fields[i].lVal = long.Parse(row[i].ToString());
							}
						}
						if (Fields[i].Type == ValidationType.DateTime)
						{
							if (row[i] == DBNull.Value)
							{
								Fields[i].dtVal = null;
							}
							else
							{
								Fields[i].dtVal = DateTime.Parse(row[i].ToString());
							}
						}
					}
				}
				else
				{
					MessageBoxAttention.Show("Read on Eof!!!", "Error");
				}
			}
			catch
			{
			}
		}

		// OK
		public void ClearFields()
		{
			// Sets every value to null, so a following SaveDs writes DBNull to each column.
			for (int i = 0; i < fieldcount; i++)
			{
				if (Fields[i].Type == ValidationType.Text)
				{
					Fields[i].strVal = null;
				}
				if (Fields[i].Type == ValidationType.Numeric)
				{
					Fields[i].lVal = null;
				}
				if (Fields[i].Type == ValidationType.DateTime)
				{
					Fields[i].dtVal = null;
				}
			}
		}

		// OK
		public ClassDbField Field(string name)
		{
			// Case-sensitive linear search; on a miss it shows a message and returns null.
			for (int i = 0; i < fieldcount; i++)
			{
				if (Fields[i].Name == name)
				{
					return Fields[i];
				}
			}
			MessageBoxAttention.Show("Invalid FieldName!", "Error");
			return null;
		}

		// OK
		public ClassDbField Load(string name)
		{
			// Returns a new ClassDbField built from the current row, leaving Fields unchanged. The
			// constructor overload depends on the type: Length for text, Before and After for
			// numeric. It returns null at Eof or for an unknown name.
			if (!Eof)
			{
				DataRow row = GlobalsDb.mydataset.Tables[TableName].Rows[index];
				for (int i = 0; i < fieldcount; i++)
				{
					if (Fields[i].Name == name)
					{
						if (Fields[i].Type == ValidationType.Text)
						{
							ClassDbField newfield = new ClassDbField(Fields[i].Name, Fields[i].Type, Fields[i].Length, Fields[i].Flags);
							if (row[i] == DBNull.Value)
							{
								newfield.strVal = null;
							}
							else
							{
								newfield.strVal = row[i].ToString();
							}
							return newfield;
						}
						if (Fields[i].Type == ValidationType.Numeric)
						{
							ClassDbField newfield = new ClassDbField(Fields[i].Name, Fields[i].Type, Fields[i].Before, Fields[i].After, Fields[i].Flags);
							if (row[i] == DBNull.Value)
							{
								newfield.lVal = null;
							}
							else
							{
								newfield.lVal = long.Parse(row[i].ToString());
							}
							return newfield;
						}
						if (Fields[i].Type == ValidationType.DateTime)
						{
							ClassDbField newfield = new ClassDbField(Fields[i].Name, Fields[i].Type, Fields[i].Flags);
							if (row[i] == DBNull.Value)
							{
								newfield.dtVal = null;
							}
							else
							{
								newfield.dtVal = DateTime.Parse(row[i].ToString());
							}
							return newfield;
						}
					}
				}
				MessageBoxAttention.Show("Invalid FieldName!", "Error");
				return null;
			}
			else
			{
				MessageBoxAttention.Show("Load on Eof!!!", "Error");
				return null;
			}
		}

		// Last Record number
		public int RecordCount
		{
			get
			{
				// 0 when the DataTable has not been created yet.
				if (GlobalsDb.mydataset.Tables[TableName] != null)
				{
					recordcount = GlobalsDb.mydataset.Tables[TableName].Rows.Count;
				}
				else
				{
					recordcount = 0;
				}
				return recordcount;
			}
		}

		// OK
		public void MoveNext()
		{
			// Can advance index up to RecordCount, which is Eof.
			if (!Eof)
			{
				index++;
			}
		}

		// OK
		public void MoveLast()
		{
			// An empty table gives -1, which is Eof.
			index = RecordCount - 1;
		}

		// OK
		public void MovePrev()
		{
			// Stops at 0; from -1, index stays -1.
			if (!Bof)
			{
				index--;
			}
		}

		// OK
		public void MoveFirst()
		{
			// Sets 0 even on an empty table, where Eof still holds because 0 is greater than
			// RecordCount - 1.
			index = 0;
		}

		// OK
		public Nullable<long> Identity
		{
			get
			{
				try
				{
					// Returns null when there is no row at index, or when identity_id is DBNull,
					// because parsing its empty string form throws.
					identity = long.Parse(GlobalsDb.mydataset.Tables[TableName].Rows[index]["identity_id"].ToString());
					return identity;
				}
				catch
				{
					return null;
				}
			}
		}

		// OK
		public void WriteXml(string strFile)
		{
			// Writes the DataTable as UTF-8 XML; the second argument also asks for descendant
			// tables.
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			settings.Encoding = System.Text.Encoding.UTF8;
			using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(strFile, settings))
			{
				GlobalsDb.mydataset.Tables[TableName].WriteXml(writer, true);
				writer.Close();
			}
		}

		// OK
		public void Release()
		{
			// Disposes the adapter and builder and empties the DataTable; the fields keep
			// referring to the disposed objects until Reset or ExecSql replaces them.
			if (builder != null)
			{
				builder.Dispose();
			}
			if (adapter != null)
			{
				adapter.Dispose();
			}
			if (GlobalsDb.mydataset.Tables[TableName] != null)
			{
				GlobalsDb.mydataset.Tables[TableName].Clear();
			}
		}

		// OK
		public bool ExecuteNonQuery(string sqlCommand)
		{
			// Runs raw SQL, shows any error in a message box and returns false; InsertDs decides
			// whether to continue or restore based on this result.
			using (SqlCeCommand sa = GlobalsDb.conn.CreateCommand())
			{
				sa.CommandText = sqlCommand;
				try
				{
                    sa.ExecuteNonQuery();
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);
					return false;
				}
			}
			return true;
		}
	}
}
