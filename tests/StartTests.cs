/*
 * Tests the application start and the database access. Ui.Start with no arguments runs the
 * start-up and hands the opened form to a callback. ApplPara holds connection parameters in static
 * state, so a test that changes them restores them in finally.
 */
using System.Windows.Forms;
using SolvoRio.EFTFPX.ApplSetting;
using SolvoRio.EFTFPX.TableCenter;
using SolvoRio.Library.DBComponents;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartOpensReceiverScreenOnTheConfiguredDatabase()
		{
			Db.Receivers("S1", "S2");
			// Starting at -1 makes the assertion below fail if the callback never runs.
			int rows = -1;
			Ui.Start(new string[0], form =>
			{
				Assert.IsType<ReceiverModule>(form);
				rows = Ui.Grid(form).Rows.Count;
			});
			Assert.Equal(2, rows);
			Assert.Equal("MYSQL", ApplPara.DBType);
			Assert.True(new DBMethods().OpenDBConnection("SystemDB"));
		}

		[Fact]
		public void ReceiverScreenSaysFailToConnectWhenDatabaseRefuses()
		{
			Ui.Settings();
			string password = ApplPara.DB_Password;
			// A wrong password must make the constructor show one message and set its ref flag to
			// false.
			ApplPara.DB_Password = "wrong";
			bool ltrue = true;
			try
			{
				Assert.Equal(new[] { "Fail to connect to database" }, Ui.Messages(() => new ReceiverModule(ref ltrue)));
			}
			finally
			{
				ApplPara.DB_Password = password;
			}
			Assert.False(ltrue);
		}

		[Fact]
		public void CheckDBTableSaysWhichTableIsMissing()
		{
			Ui.Settings();
			DBMethods DBConnect = new DBMethods();
			Assert.True(DBConnect.OpenDBConnection("TableDB"));
			Assert.True(DBConnect.CheckDBTable(new[] { "Receiver", "EFTPara" }));
			bool found = true;
			// A missing table gives false and one message naming that table.
			var shown = Ui.Messages(() => found = DBConnect.CheckDBTable(new[] { "Receiver", "NoSuchTable" }));
			Assert.False(found);
			Assert.Contains("NoSuchTable", Assert.Single(shown));
		}
	}
}
