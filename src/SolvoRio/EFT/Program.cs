/*
 * Starts the program: copies the database type and the connection settings from the application
 * configuration into ApplPara, where DBMethods reads them. It then runs the browser form when the
 * first argument is "Browser" and the receiver form otherwise.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using SolvoRio.EFTFPX.ApplSetting;
using SolvoRio.EFTFPX.TableCenter;

namespace SolvoRio.EFT
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			ApplPara.DBType = new SettingLib().DBType;
			ApplPara.SQL_Server = ConfigurationManager.AppSettings["SQL_Server"];
			ApplPara.DB_UserID = ConfigurationManager.AppSettings["DB_UserID"];
			ApplPara.DB_Password = ConfigurationManager.AppSettings["DB_Password"];
			ApplPara.SystemDB = ConfigurationManager.AppSettings["SystemDB"];
			ApplPara.TableDB = ConfigurationManager.AppSettings["TableDB"];

			if (args.Length > 0 && args[0] == "Browser")
			{
				Application.Run(new frmBrowser());
			}
			else
			{
				Boolean ltrue = false;
				// The constructor sets ltrue; if it stays false, Main returns without running the
				// form.
				ReceiverModule frmReceiver = new ReceiverModule(ref ltrue);
				if (ltrue == true)
					Application.Run(frmReceiver);
			}
		}
	}
}
