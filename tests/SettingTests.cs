/*
 * Checks two settings readers against the EFT.exe.config in the test base directory, and
 * SettingLib's XML writer. ReadSettings briefly replaces that file and builds the reader in a new
 * AppDomain, which is given that file as its configuration. The shipped text is written back in a
 * finally block, so later tests read the original.
 */
using System;
using System.IO;
using System.Xml;
using SolvoRio.EFTFPX.ApplSetting;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The settings readers on the EFT.exe.config that ships.
	/// </summary>
	public class SettingTests
	{
		[Fact]
		public void SettingLibReadsShippedKeys()
		{
			SettingLib setting = new SettingLib();
			Assert.Equal("AAAAA", setting.SysKey);
			Assert.Equal("BBB", setting.SMKDBType);
			Assert.Equal("MYSQL", setting.DBType);
			Assert.True(setting.K1);
			Assert.False(setting.K2);
		}

		/// <summary>
		/// Builds a SettingLib in a new domain whose settings, running and read as EFT.exe.config,
		/// are xml; returns its SysKey, SMKDBType and DBType.
		/// </summary>
		static string[] ReadSettings(string xml)
		{
			string config = AppDomain.CurrentDomain.BaseDirectory + "EFT.exe.config";
			string shipped = File.ReadAllText(config);
			File.WriteAllText(config, xml);
			// The new domain loads the replaced file as its configuration, which the current
			// domain, already configured, would not.
			AppDomain domain = AppDomain.CreateDomain("Settings", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
			try
			{
				// ReadSettingLib runs inside the new domain and passes its values back through the
				// "Read" data slot as a string array.
				domain.DoCallBack(ReadSettingLib);
				return (string[])domain.GetData("Read");
			}
			finally
			{
				// Unloads before restoring the file, so the domain that read it is gone first.
				AppDomain.Unload(domain);
				File.WriteAllText(config, shipped);
			}
		}

		static void ReadSettingLib()
		{
			SettingLib setting = new SettingLib();
			AppDomain.CurrentDomain.SetData("Read", new[] { setting.SysKey, setting.SMKDBType, setting.DBType });
		}

		[Fact]
		public void SettingLibTakesShortSysKeyAndDefaultsWithoutAppSettings()
		{
			// With SysKey "CD" and SqlConnection "MYSQL", the expected values are SMKDBType
			// "MSSQL" and DBType "MYSQL". With no appSettings at all, DBType is expected to be
			// "MSSQL" too.
			Assert.Equal(new[] { "CD", "MSSQL", "MYSQL" }, ReadSettings("<configuration><appSettings><add key=\"SysKey\" value=\"CD\" /><add key=\"SqlConnection\" value=\"MYSQL\" /></appSettings></configuration>"));
			Assert.Equal(new[] { "CD", "MSSQL", "MSSQL" }, ReadSettings("<configuration></configuration>"));
		}

		[Fact]
		public void SysSettingReadsShippedKeys()
		{
			SolvoRio.EFT.SysSetting.SysSetting setting = new SolvoRio.EFT.SysSetting.SysSetting();
			Assert.Equal("AAAAA-BBB", setting.SysKey);
			Assert.Equal("MYSQL", setting.DBType);
			Assert.True(setting.K1);
			Assert.False(setting.K9);
		}

		[Fact]
		public void SetValueAddsNewKeyAndReplacesExistingOne()
		{
			// Works on a temporary copy, so the shipped config is left unchanged.
			string file = Path.GetTempFileName();
			File.Copy(AppDomain.CurrentDomain.BaseDirectory + "/EFT.exe.config", file, true);
			SettingLib setting = new SettingLib();
			setting.XmlConfigFile = file;
			setting.LoadXmlDoc();
			// K2 already exists in the shipped file, so this must replace its value, and the check
			// below requires exactly one K2 node.
			setting.SetValue("appSettings", "K2", 1);
			setting.SetValue("appSettings", "Station", "ST01");
			setting.SaveXmlDoc();

			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			File.Delete(file);
			Assert.Equal("1", doc.SelectSingleNode("//appSettings/add[@key='K2']/@value").Value);
			Assert.Single(doc.SelectNodes("//appSettings/add[@key='K2']"));
			Assert.Equal("ST01", doc.SelectSingleNode("//appSettings/add[@key='Station']/@value").Value);
		}
	}
}
