/*
 * Reads application settings once, when the object is built, and exposes them through read-only
 * properties. For each known key, the constructor first asks IsKeyExist whether an add element
 * with that key is in EFT.exe.config beside the executable. Only then does it read the value
 * through ConfigurationManager; otherwise the field keeps its default.
 */
using System;
using System.Xml;
using System.Configuration;

namespace SolvoRio.EFT.SysSetting
{
	public class SysSetting
	{
		public SysSetting()
		{
			if(IsKeyExist("appSettings","SysKey"))
				_SysKey = ConfigurationManager.AppSettings["SysKey"].Trim();

			if(IsKeyExist("appSettings","K1"))
				_K1 = ConfigurationManager.AppSettings["K1"].Equals("1");

			if(IsKeyExist("appSettings","K2"))
				_K2 = ConfigurationManager.AppSettings["K2"].Equals("1");

			if(IsKeyExist("appSettings","K9"))
				_K9 = ConfigurationManager.AppSettings["K9"].Equals("1");

			if(IsKeyExist("appSettings","SqlConnection"))
				_DBType = ConfigurationManager.AppSettings["SqlConnection"].Trim();
			
		}

		XmlDocument doc=new XmlDocument(); 
        
		internal string _branch="JB";
		/// <summary>
		/// The branch is written through SetBranch and read through GetBranch, both backed by one
		/// field.
		/// </summary>
		public string SetBranch {set { _branch = value;}}
		public string GetBranch {get {return _branch; }}

		internal string _SysKey="CD";
		public string SysKey {get {return _SysKey; }}

		internal string _DBType="MSSQL";
		public string DBType {get {return _DBType; }}

		internal bool _K1=false;
		public bool K1 {get {return _K1; }}

		internal bool _K2=false;
		public bool K2 {get {return _K2; }}	

		internal bool _K9=false;
		public bool K9 {get {return _K9; }}


		private  bool IsKeyExist(string section, string entry)
		{ 
			string xmlPath = System.AppDomain.CurrentDomain.BaseDirectory + @"EFT.exe.config"; 

			doc.XmlResolver = null;
			// The file is reloaded on every call, so the constructor reads it five times. If the
			// file is absent, Load throws.
			doc.Load(xmlPath); 
			XmlElement root=doc.DocumentElement; 
			XmlNode node = root; 
			XmlNode sec = null; 
			bool result=true; 
			sec=node.SelectSingleNode(section); 
			if(sec == null)
				return false;
			// The entry is placed in the XPath between double quotes, so "K1" becomes
			// add[@key="K1"].
			XmlNode xNode = sec.SelectSingleNode(@"add[@key="""+ entry +@"""]"); 
			if(xNode == null){		
				result=false;	
			}	
			return result; 
		}
	}
}
