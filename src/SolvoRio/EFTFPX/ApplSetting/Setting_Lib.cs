/*
 * Reads a few application flags from EFT.exe.config and lets a caller load, edit and save a second
 * XML file named by XmlConfigFile. The SettingLib constructor checks each key with IsKeyExist,
 * which reloads EFT.exe.config into doc, and only then reads the key through
 * ConfigurationManager.AppSettings, so a missing key keeps its field default. Editing the second
 * file needs LoadXmlDoc first, then any SetValue calls, then SaveXmlDoc. EFTPara.Get_EFTPara and
 * SettingLib.SetVariable copy columns of the first EFTPara row, into a value object or into
 * SysPara's process-wide static fields. The remaining classes only hold static fields.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using CoreLab.MySql;
using System.Data.OleDb;
using System.Configuration;
using System.Data.Common;
using SolvoRio.EFTFPX.TableCenter;

namespace SolvoRio.EFTFPX.ApplSetting
{
	public class SettingLib
	{
		public 	System.Data.Common.DbDataAdapter ad;
		private DataSet ds = new DataSet();

		/// <summary>
		/// Document edited by SetValue; LoadXmlDoc fills it from XmlConfigFile and SaveXmlDoc
		/// writes it back.
		/// </summary>
		private System.Xml.XmlDocument XmlDoc = new XmlDocument();
		/// <summary>
		/// Scratch document that IsKeyExist overwrites with EFT.exe.config on every call.
		/// </summary>
		private System.Xml.XmlDocument doc  = new XmlDocument();
		/// <summary>
		/// An empty path turns LoadXmlDoc and SaveXmlDoc into no-ops, so XmlDoc is neither read nor
		/// written.
		/// </summary>
		public string XmlConfigFile = "";

		/// <summary>
		/// These defaults stay in effect when the matching appSettings key is absent.
		/// </summary>
		internal string _SysKey = "CD";
		internal string _DBType = "MSSQL";
		internal string _SMKDBType = "MSSQL";
		internal bool _K1 = false;
		internal bool _K2 = false;
		internal bool _K9 = false;

		private static SolvoRio.Library.DBComponents.DBMethods DBConnect = new SolvoRio.Library.DBComponents.DBMethods();
		private SolvoRio.Library_Resources.DB_String DBCommand_String;

		private SqlDataAdapter MSSQL_DBAdapter = new SqlDataAdapter();
		private MySqlDataAdapter MySQL_DBAdapter = new MySqlDataAdapter();
		private OleDbDataAdapter Access_DBAdapter = new OleDbDataAdapter();
		

		public string DBTableName = SolvoRio.EFTFPX.TableCenter.TableName.EFTPara;
		public string errMsg = "";

        public SettingLib()
        {
			// SysKey is the first five characters; a shorter value is taken whole.
			bool exists = IsKeyExist("appSettings", "SysKey");
			if(exists == true)
				_SysKey = System.Configuration.ConfigurationManager.AppSettings["SysKey"].PadRight(5).Substring(0,5).Trim();


			// K1, K2 and K9 become true only for the exact string "1"; values such as "true" or "
			// 1" give false.
			exists = IsKeyExist("appSettings", "K1");
			if(exists == true)
				_K1 = System.Configuration.ConfigurationManager.AppSettings["K1"].Equals("1");

			exists = IsKeyExist("appSettings", "K2");
			if(exists == true)
				_K2 = System.Configuration.ConfigurationManager.AppSettings["K2"].Equals("1");

			exists = IsKeyExist("appSettings", "K9");
			if(exists == true)
				_K9 = System.Configuration.ConfigurationManager.AppSettings["K9"].Equals("1");

			// The trimmed SqlConnection value becomes the database type.
			exists = IsKeyExist("appSettings", "SqlConnection");
			if(exists == true)
				_DBType = System.Configuration.ConfigurationManager.AppSettings["SqlConnection"].Trim();

			exists = IsKeyExist("appSettings", "SysKey");
			if(exists == true)
			{
				// The length test uses the trimmed value, but Substring indexes the raw one. A
				// trimmed length over 8 guarantees the raw string reaches index 8. Example:
				// "ABCDE-XYZ" gives SysKey "ABCDE" and SMKDBType "XYZ". Leading spaces in the raw
				// value shift which characters are picked.
				if(System.Configuration.ConfigurationManager.AppSettings["SysKey"].Trim().Length > 8)
					_SMKDBType = System.Configuration.ConfigurationManager.AppSettings["SysKey"].Substring(6,3).Trim();			
			}

        }

		/// <summary>
		/// Replaces XmlDoc's content with XmlConfigFile, discarding earlier edits. It must run
		/// before SetValue, because SetValue's root lookup needs a loaded document.
		/// </summary>
		public void LoadXmlDoc()
		{
			if(XmlConfigFile != "")
				XmlDoc.Load(XmlConfigFile);
		}

		/// <summary>
		/// Writes XmlDoc, with all SetValue edits, back to XmlConfigFile.
		/// </summary>
		public void SaveXmlDoc()
		{
			if(XmlConfigFile != "")
				XmlDoc.Save(XmlConfigFile);
		}

		/// <summary>
		/// Finds or creates the section element under the root, then finds or creates its add child
		/// whose key attribute equals entry, then sets a value attribute to value.ToString().
		/// Appending the new value attribute replaces an existing one of the same name, so repeated
		/// calls overwrite. Example: SetValue("appSettings", "K1", 1) leaves an add element with
		/// key K1 and value 1. A null value throws, and an entry containing a double quote breaks
		/// the XPath.
		/// </summary>
		public void SetValue(string section, string entry, object value) 
		{
			XmlElement root = XmlDoc.DocumentElement;
			XmlNode parent = root;
			XmlNode node = null;
			XmlAttribute attr = null;
			

			// section is an XPath relative to the root element, so a plain name matches only a
			// direct child.
			node = parent.SelectSingleNode(section);
 
			if (node == null)
				node = parent.AppendChild(XmlDoc.CreateElement(section));

			XmlNode child = node.SelectSingleNode("add[@key=\"" + entry + "\"]");
			if (child == null)
			{
				XmlElement item = XmlDoc.CreateElement("add");
				attr = XmlDoc.CreateAttribute("key");
				attr.Value = entry;
				item.Attributes.Append(attr);
				// AppendChild returns the appended node, so child now refers to the new add
				// element.
				child = node.AppendChild(item);
			}

			attr = XmlDoc.CreateAttribute("value");
			attr.Value = value.ToString();
			child.Attributes.Append(attr);
		}

		/// <summary>
		/// Reloads EFT.exe.config from the application base directory on every call, so a missing
		/// file throws. A missing section returns false. The entry sits inside a double-quoted
		/// XPath literal, so it must not contain a double quote.
		/// </summary>
		private bool IsKeyExist(string section, string entry) 
		{
			string Path= System.AppDomain.CurrentDomain.BaseDirectory + @"EFT.exe.config";
			doc.Load(Path);
		


			XmlElement root = doc.DocumentElement;
			XmlNode parent = root;
			XmlNode node = null;


			bool result = true;
			
			node = parent.SelectSingleNode(section);
			if (node == null)
				return false;
			
			XmlNode child = node.SelectSingleNode("add[@key=\"" + entry + "\"]");
			if (child == null)
			{
				result = false;
			}

			return result;
		}			
		#region Version
		/// <summary>
		/// Read-only views of the values the constructor read; no code in this class changes them
		/// afterwards.
		/// </summary>
		public string SysKey
		{
			get{ return _SysKey;}
		}

		public string DBType
		{
			get{ return _DBType;}
		}

		public string SMKDBType
		{
			get{ return _SMKDBType;}
		}

		public bool K1
		{
			get{ return _K1;}
		}

		public bool K2
		{
			get{ return _K2;}
		}

		public bool K9
		{
			get{ return _K9;}
		}

		#endregion
		/// <summary>
		/// Copies BRANCH and APRV_URL of the first EFTPara row in ds into SysPara. The EFTPara
		/// table must already exist in ds: a missing table makes the indexer return null and the
		/// row count throw. An empty table changes nothing.
		/// </summary>
		private void SetVariable()
		{
            if (ds.Tables[TableName.EFTPara].Rows.Count > 0)
            {
                // Select with no filter returns every row, and dr[0] is the first.
                DataRow[] dr = ds.Tables[TableName.EFTPara].Select();
                SysPara.Branch = dr[0]["BRANCH"].ToString();
                SysPara.APRV_URL = dr[0]["APRV_URL"].ToString();
            }
		}

	}

    /// <summary>
    /// Combines an instance reader, Get_EFTPara, with static fields that have one copy for the
    /// whole process rather than one per instance.
    /// </summary>
    public class EFTPara
    {
        public EFTPara() { }

        /// <summary>
        /// Appv_URL comes from APRV_URL of the first EFTPara row. With no row the defaults of
        /// EFT_TableInfo.Init_EFTPara stay.
        /// </summary>
        public EFT_TableInfo.EFTPara_Value Get_EFTPara(SolvoRio.Library.DBComponents.DBMethods DBConnect)
        {
            EFT_TableInfo.EFTPara_Value EFTPara_Value = EFT_TableInfo.Init_EFTPara();
            DataSet ds = new DataSet();
            try
            {
                DBConnect.GetTableRecords(TableName.EFTPara, "Select * from " + TableName.EFTPara, ref ds);
                if (ds.Tables[TableName.EFTPara].Rows.Count > 0)
                    EFTPara_Value.Appv_URL = ds.Tables[TableName.EFTPara].Rows[0]["APRV_URL"].ToString();
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box, and the value built by Init_EFTPara is
                // still returned, so callers get a value instead of an exception.
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Get EFT Parameter");
            }
            return EFTPara_Value;
        }

        public static string Branch = "";
        public static string Sys_Id = "";
        public static string Desc1 = "";
        public static string Pg_Len = "";
        public static bool CPI_Default = false;
        public static string CPI_12 = "";
        public static string CPI_15 = "";
        public static string CPI_17 = "";
        public static string Header_CPI = "";
        public static string Item_CPI = "";
        public static string Footer_CPI = "";
        public static string Set_Century = "";
        public static bool R_Rep = false;
        public static string Curr = "";
        public static float P_Charge = 0;
        public static string Station = "";
        public static float EX_Rate = 0;
        public static bool Billing = false;
        public static string Bizlink = "";
        public static string Bizlink_Rec = "";
        public static string Bizlink_SW = "";
        public static string Bizlink_Local = "";
        public static string Bizlink_Nework = "";
        public static string Bizlink_Connect = "";
        public static string BIZLINK_TRAN = "";
        public static bool Connect = false;
        public static string Database = "";
        public static string Download_Database = "";
        public static string Reposity_Path = "";
        public static string Flat_File = "";
        public static string Message_Type = "";
        public static string Special_Code = "";
        public static float Payord_Counter = 0;
        public static string EDI_Mailbox = "";
        public static string Database_Type = "";
        public static string HIS_SERVERNAME = "";
        public static string HIS_DBNAME = "";
        public static string HIS_USER = "";
        public static string HIS_PSWD = "";
        public static string BACKUP_DB_PATH = "";
        public static string APRV_URL = "";
    }
   
    /// <summary>
    /// SettingLib.SetVariable fills Branch and APRV_URL here; every field is static, so one copy
    /// serves the whole process.
    /// </summary>
    public class SysPara
    {
        public SysPara() { }

        public static string Branch = "";
        public static string Sys_Id = "";
        public static string Desc1 = "";
        public static bool R_Rep = false;
        public static string Station = "";
        public static bool Connect = false;
        public static string Database = "";
        public static string Reposity_Path = "";
        public static string Flat_File = "";
        public static string Message_Type = "";
        public static float Payord_Counter = 0;
        public static string APRV_URL = "";
    }

    public class Printer
    {
        public Printer() { }

        public static string Pg_Len = "" ;
        public static bool CPI_Default = false;
        public static string CPI_12 = "";
        public static string CPI_15 = "";
        public static string CPI_17 = "";
        public static string Header_CPI = "" ;
        public static string Item_CPI = "";
        public static string Footer_CPI = "" ;

        
    }

    public class History
    {
        public History() { }
        public static string Database_Type = "";
        public static string HIS_SERVERNAME = "";
        public static string HIS_DBNAME = "";
        public static string HIS_USER = "";
        public static string HIS_PSWD = "";
        public static string BACKUP_DB_PATH = "";

    }

    /// <summary>
    /// Static connection settings, grouped by name prefix into a main set, a History_ set and a
    /// Backup_ set.
    /// </summary>
    public class ApplPara
    {
        public ApplPara() { }

        public static string SQL_Server = "";
        public static string DB_UserID = "";
        public static string DB_Password = "";
        public static string SystemDB = "";
        public static string  TableDB = "";
        public static string DBType = "";

        public static string History_SQL_Server = "";
        public static string History_DB_UserID = "";
        public static string History_DB_Password = "";
        public static string History_SystemDB = "";

        public static string Backup_SQL_Server = "";
        public static string Backup_DB_UserID = "";
        public static string Backup_DB_Password = "";
        public static string Backup_SystemDB = "";
    }
}
