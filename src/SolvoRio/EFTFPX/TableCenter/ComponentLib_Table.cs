/*
 * Keeps table and key names as static strings, plus helpers that load Receiver rows into a DataSet
 * and bind them to a LookUpEdit. LoadRecords.Receiver adds a computed column, named by
 * ReturnValue.Receiver, that joins CODE and NAME. LookupTable.Receiver uses that column as both
 * value and display member, so the table it binds must come from LoadRecords rather than
 * FetchTableRecords.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CoreLab.MySql;
using System.Data.OleDb;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SolvoRio.EFTFPX.TableCenter
{
	public class TableName
	{
		public TableName(){	}
		public static string Receiver = "Receiver";
		public static string EFTPara = "EFTPara";
        public static string OtherPara = "OtherPara";
        public static string Paychr = "PAYCHR";
	}

	public class FieldKey_Name
	{
		public FieldKey_Name(){}
		public static string Receiver = "Code";
	}

	public class FieldKey_Size
	{
		public FieldKey_Size(){}
		public static int Receiver = 10;
	}

	public class FetchTableRecords
	{
		/// <summary>
		/// Loads every Receiver row; any exception is shown in a message box and reported as false.
		/// </summary>
		public static bool ReceiverDetail(ref DataSet DBDataset, SolvoRio.Library.DBComponents.DBMethods DBConnect)
		{
			bool badd = false;
			try
			{
				string sqlstr = "Select * from " + TableName.Receiver ;
				badd = DBConnect.GetTableRecords(TableName.Receiver, sqlstr, ref DBDataset);
					
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Source + "\n" + ex.Message + "Get Receiver Detail Records");
				badd = false;
			}
			return badd;
		}
	}

	public class LoadRecords
	{
		public static bool Receiver(ref DataSet DBDataset, SolvoRio.Library.DBComponents.DBMethods DBAccess)
		{
			bool badd = false;
            string sqlstr = "";
			// The added column joins code and name: CODE R01 and NAME North give "R01 - North".
			sqlstr = "SELECT *, CODE+' - '+ NAME as " + ReturnValue.Receiver  + " from " + TableName.Receiver;

			badd = DBAccess.GetTableRecords(TableName.Receiver, sqlstr, ref DBDataset);

			return badd;
		}
	}
	public class LookupTable
	{
		/// <summary>
		/// Each call appends CODE and NAME popup columns, so a second call on the same editor lists
		/// them twice; F1 closes the popup.
		/// </summary>
		public static void Receiver(LookUpEdit mInputText, DataTable DBTable)
		{
			mInputText.Properties.DataSource = DBTable;
			mInputText.Properties.ValueMember = ReturnValue.Receiver;
			mInputText.Properties.DisplayMember = ReturnValue.Receiver;

			DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection coll = mInputText.Properties.Columns;
			coll.Add(new LookUpColumnInfo("CODE", "Code", 10));
			coll.Add(new LookUpColumnInfo("NAME", "Name", 35));

			mInputText.Properties.PopupWidth =400;


			mInputText.Properties.CloseUpKey = new KeyShortcut(Keys.F1);
		}

	}

	public class ReturnValue
	{
		public ReturnValue(){}
		public static string Receiver = "ReturnValue";
	}	
}
