/*
 * Tests the browser start and the receiver helpers against the MariaDB tables that ApplPara names.
 * Each test seeds its tables through Db, which needs ApplPara filled; Ui.Settings does that by
 * running Main once. The browser tests run Main again with "Browser" and inspect the first form it
 * shows.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.EFTFPX.TableCenter;
using SolvoRio.Library.DBComponents;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The approval browser and the receiver helpers, called as the start and other screens call them.
	/// </summary>
	public class HelperTests
	{
		static DBMethods TableDB()
		{
			// OpenDBConnection reads ApplPara, so the settings must be loaded before the
			// connection is opened.
			Ui.Settings();
			DBMethods DBConnect = new DBMethods();
			Assert.True(DBConnect.OpenDBConnection("TableDB"));
			return DBConnect;
		}

		static TabControl Tabs(Form form)
		{
			// Relies on the form's first control holding the TabControl as its own first control.
			return (TabControl)form.Controls[0].Controls[0];
		}

		[Fact]
		public void BrowserTabShowsApprovalAddress()
		{
			Ui.Settings();
			// Emptying EFTPara first makes the inserted row the only one the browser can read.
			Db.Exec("DELETE FROM EFTPara");
			Db.Exec("INSERT INTO EFTPara (BRANCH, APRV_URL) VALUES (@p0, @p1)", "HQ", "http://127.0.0.1/approve");
			Ui.Start(new[] { "Browser" }, form =>
			{
				TabPage page = (TabPage)Assert.Single(Tabs(form).TabPages);
				Assert.Equal("http://127.0.0.1/approve", page.Text);
				Assert.IsType<WebBrowser>(Assert.Single(page.Controls));
			});
		}

		[Fact]
		public void BrowserWithoutEFTParaRowOpensNewPage()
		{
			Ui.Settings();
			Db.Exec("DELETE FROM EFTPara");
			Ui.Start(new[] { "Browser" }, form =>
			{
				Assert.Equal("New Page", ((TabPage)Assert.Single(Tabs(form).TabPages)).Text);
			});
		}

		[Fact]
		public void ReceiverDetailFillsTableOrSaysWhyNot()
		{
			Db.Receivers("H1", "H2");
			DataSet DBDataset = new DataSet();
			Assert.True(FetchTableRecords.ReceiverDetail(ref DBDataset, TableDB()));
			Assert.Equal(2, DBDataset.Tables["Receiver"].Rows.Count);

			// done starts true, so Assert.False proves the call returned false. The new DBMethods
			// was never opened, which must give exactly one message.
			bool done = true;
			DataSet failed = new DataSet();
			Assert.Single(Ui.Messages(() => done = FetchTableRecords.ReceiverDetail(ref failed, new DBMethods())));
			Assert.False(done);
		}

		[Fact]
		public void LookupTableListsReceiversLoadedWithReturnValue()
		{
			Db.Receivers("H1", "H2");
			DataSet DBDataset = new DataSet();
			Assert.True(LoadRecords.Receiver(ref DBDataset, TableDB()));
			DataTable table = DBDataset.Tables["Receiver"];
			Assert.Equal(2, table.Rows.Count);
			// The loaded table must hold a ReturnValue column, which the lookup below uses as its
			// ValueMember.
			Assert.True(table.Columns.Contains("ReturnValue"));

			using (LookUpEdit edit = new LookUpEdit())
			{
				LookupTable.Receiver(edit, table);
				Assert.Same(table, edit.Properties.DataSource);
				Assert.Equal("ReturnValue", edit.Properties.ValueMember);
				Assert.Equal(new[] { "CODE", "NAME" }, new[] { edit.Properties.Columns[0].FieldName, edit.Properties.Columns[1].FieldName });
			}
		}

		[Fact]
		public void FetchReceiverCopiesFirstMatchOrSaysFalse()
		{
			Db.Receivers("H1", "H2");
			DataSet DBDataset = new DataSet();
			FetchTableRecords.ReceiverDetail(ref DBDataset, TableDB());

			// H2 is the second seeded row, so this checks a match beyond the first. Its name and
			// telephone number come from the values Db.Receivers writes.
			Assert.True(ReceiverModule.FetchReceiver(DBDataset, "CODE = 'H2'"));
			Assert.Equal("Name H2", ReceiverFields.Name);
			Assert.Equal("065123456789", ReceiverFields.Tel_No);
			Assert.False(ReceiverModule.FetchReceiver(DBDataset, "CODE = 'NONE'"));
		}

		[Fact]
		public void GetFieldNameReceiverGivesMatchOrEmptyFields()
		{
			Db.Receivers("H1", "H2");
			DataSet DBDataset = new DataSet();
			FetchTableRecords.ReceiverDetail(ref DBDataset, TableDB());
			ReceiverModule module = new ReceiverModule();

			FieldName_Receiver found = module.GetFieldName_Receiver(DBDataset, "CODE = 'H1'");
			Assert.Equal("Name H1", found.Name);
			Assert.Equal("Partner H1", found.Partner_NAME);
			Assert.Equal("12345", found.Bank_AcctNo);

			FieldName_Receiver none = module.GetFieldName_Receiver(DBDataset, "CODE = 'NONE'");
			// With no match the fields read as empty strings, not null.
			Assert.Equal("", none.Code);
			Assert.Equal("", none.Partner_NAME);
		}
	}
}
