/*
 * Opens a SQL Server, MySQL or Access connection from the ApplPara settings and reads query
 * results into DataSets over it. ApplPara.DBType picks the provider both when the connection is
 * opened and when it is read, so OpenDBConnection must succeed first with the same type.
 * CheckDBTable and FetchRecord read through GetTableRecords and turn its exceptions into message
 * boxes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CoreLab.MySql;
using System.Data.OleDb;
using SolvoRio.EFTFPX.ApplSetting;

namespace SolvoRio.Library.DBComponents
{
	public class DBMethods
	{
		/// <summary>
		/// OpenDBConnection sets only the field for ApplPara.DBType.
		/// </summary>
		public SqlConnection MSSQLConnection;
		public MySqlConnection MySQLConnection;
		public OleDbConnection AccessConnection;

		public DBMethods()
		{
		}

		/// <summary>
		/// DBName is "SystemDB" or "TableDB" and picks that ApplPara database. For ACCESS the
		/// database is the .mdb file.
		/// </summary>
		public bool OpenDBConnection(string DBName)
		{
			bool lreturn = false;
			// Any name but "SystemDB", lower-case "systemdb" included, opens ApplPara.TableDB.
			string Database = DBName == "SystemDB" ? ApplPara.SystemDB : ApplPara.TableDB;
			try
			{
				switch (ApplPara.DBType)
				{
					case "MSSQL":
						MSSQLConnection = new SqlConnection("Data Source=" + ApplPara.SQL_Server + ";Initial Catalog=" + Database +
							";User ID=" + ApplPara.DB_UserID + ";Password=" + ApplPara.DB_Password);
						MSSQLConnection.Open();
						lreturn = true;
						break;
					case "MYSQL":
						MySQLConnection = new MySqlConnection("Host=" + ApplPara.SQL_Server + ";Database=" + Database +
							";User Id=" + ApplPara.DB_UserID + ";Password=" + ApplPara.DB_Password);
						MySQLConnection.Open();
						lreturn = true;
						break;
					case "ACCESS":
						AccessConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Database +
							";Jet OLEDB:Database Password=" + ApplPara.DB_Password);
						AccessConnection.Open();
						lreturn = true;
						break;
					// An unknown DBType connects to nothing and gives false.
					default:
						break;
				}
			}
			catch (Exception)
			{
				lreturn = false;
			}
			return lreturn;
		}

		public bool CheckDBTable(string[] TableTobeChecked)
		{
			DataSet DBDataset = new DataSet();
			foreach (string DBTableName in TableTobeChecked)
			{
				try
				{
					// The where 1=0 clause returns no rows, so only whether the table can be
					// selected from is tested. The first missing table stops the loop with a
					// message and false.
					GetTableRecords(DBTableName, "Select * from " + DBTableName + " where 1=0", ref DBDataset);
				}
				catch (Exception)
				{
					MessageBox.Show("Table " + DBTableName + " is missing from the database", "Check Table");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Exceptions are not caught here; they go to the caller.
		/// </summary>
		public bool GetTableRecords(string DBTableName, string sqlstr, ref DataSet DBDataset)
		{
			bool bReturn = false;
			// A connection that was never opened is null here and makes Fill throw. A DataSet that
			// already holds a table of this name gets the new rows added to that table.
			switch (ApplPara.DBType)
			{
				case "MSSQL":
					new SqlDataAdapter(sqlstr, MSSQLConnection).Fill(DBDataset, DBTableName);
					bReturn = true;
					break;
				case "MYSQL":
					new MySqlDataAdapter(sqlstr, MySQLConnection).Fill(DBDataset, DBTableName);
					bReturn = true;
					break;
				case "ACCESS":
					new OleDbDataAdapter(sqlstr, AccessConnection).Fill(DBDataset, DBTableName);
					bReturn = true;
					break;
				default:
					break;
			}
			return bReturn;
		}

		/// <summary>
		/// True when the first value of the query is there and is not 0.
		/// </summary>
		public bool FetchRecord(string sqlstr)
		{
			bool bReturn = false;
			DataSet DBDataset = new DataSet();
			try
			{
				GetTableRecords("Record", sqlstr, ref DBDataset);
				DataTable dt = DBDataset.Tables["Record"];
				// A count of 3 gives "3" and true; 0, no rows or a NULL first value give false; a
				// decimal 0.00 reads "0.00" and gives true.
				bReturn = dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value && Convert.ToString(dt.Rows[0][0]) != "0";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Source + "\n" + ex.Message, "Fetch Record");
			}
			return bReturn;
		}
	}
}
