/*
 * Static helpers wrap an Access database reached through OLE DB, and all of them share one lazily
 * opened connection. Every query, command and save first calls getCN, so the connection opens on
 * first use and stays open for later calls. The overloads that take values go through getCommand,
 * which binds them positionally; the string-only overloads run the SQL text as given. SaveObject
 * copies an object into a row through CBO and writes it back with generated commands.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.Common;

namespace DALVILIN.Class
{
	public class DataAccess
	{
		private static string getConnectionString()
		{
			// The data file path is DALVILINApp.DALVILINPath with "data\\DALVILIN.mdb" appended,
			// so that path value needs to end in a separator.
			return "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password='DB_PASSWORD';Data Source='" + DALVILINApp.DALVILINPath+"data\\DALVILIN.mdb" + "';Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider='Microsoft.Jet.OLEDB.4.0';Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
		}
		private static OleDbConnection _cn;

		public static OleDbConnection getCN()
		{
			
				// Only null is checked, so once opened, the same connection object is handed to
				// every later caller.
				if (_cn == null)
				{
					_cn = new OleDbConnection(getConnectionString());
					try
					{
						_cn.Open();
					}
					catch(Exception ae)
					{
						Console.WriteLine(ae.Message);
						// An unopened connection is not kept, so the next call tries again.
						_cn = null;
						throw;
					}
				}
				return _cn;
		}
		public static void ExecuteNonQuery(string sql)
		{
			OleDbCommand  cmd = new OleDbCommand(sql, getCN());
			cmd.ExecuteNonQuery();
		}
		/// <summary>
		/// Runs SQL whose values stand as positional "?" parameters.
		/// </summary>
		public static void ExecuteNonQuery(string sql, params object[] values)
		{
			getCommand(sql, values).ExecuteNonQuery();
		}
		public static DataSet getDataSet(string sql, object[] values)
		{
			DataSet ds = new DataSet();
			OleDbDataAdapter adapter = new OleDbDataAdapter();
			adapter.SelectCommand = getCommand(sql, values);
			adapter.Fill(ds, "table1");
			return ds;
		}
		private static OleDbCommand getCommand(string sql, object[] values)
		{
			OleDbCommand cmd = new OleDbCommand(sql, getCN());
			// OLE DB binds "?" placeholders by position, not by name, so values must come in the
			// order the placeholders appear in the SQL; an empty array adds none.
			foreach (object value in values)
				cmd.Parameters.AddWithValue("?", value);
			return cmd;
		}
		public static object ExecuteScalar(string sql)
		{
			OleDbCommand  cmd =new OleDbCommand(sql, getCN());
			return cmd.ExecuteScalar();

		}
		public static DataSet getDataSet(string sql)
		{
			
			return getDataSet(sql, "table1");
					
		}

		public static DataSet getDataSet(string sql, string tablename)
		{
			DataSet ds = new DataSet();
			fillDataSet (ds, tablename, sql);	
			return ds;
		}

		public static void fillDataSet(DataSet ds, string tablename, string sql)
		{
			OleDbDataAdapter adapter = new OleDbDataAdapter(sql, getCN());
			adapter.Fill(ds, tablename);
		}
        /// <summary>
        /// Save DataRow to database
        /// </summary>
		public static void SaveObject(string sql, bool ifAddnew, object obj)
		{
			//create a dataadapter of object
			OleDbDataAdapter myada = new OleDbDataAdapter();

			// fill data of the object to a dataset
			OleDbCommand mycmd = new OleDbCommand(sql, getCN()); 
			myada.SelectCommand  = mycmd;
			OleDbCommandBuilder mycmdbu = new OleDbCommandBuilder(myada);
			// The command builder derives insert and update SQL from the select's table and
			// columns; generating the update needs the select to return a key column.
			myada.InsertCommand  = mycmdbu.GetInsertCommand();
			myada.UpdateCommand  = mycmdbu.GetUpdateCommand();
						
			//fill data of the object to the data set
			DataSet myds = new DataSet();
			myada.Fill(myds);
			DataRow dr;
			if (ifAddnew)
			{
				dr = myds.Tables[0].NewRow();
				CBO.SaveObject(dr,obj);
				myds.Tables[0].Rows.Add(dr);
			}
			else
			{
				// An update takes the first returned row, so the select must return the target
				// row; with no rows this index throws.
				dr=myds.Tables[0].Rows[0];
				CBO.SaveObject(dr,obj);
			}
			myada.Update(myds);			
			mycmd.Dispose();
			myds.Dispose();
			myada.Dispose();
			mycmdbu.Dispose();			
		}	

	}//class
}//namespace
