/*
 * Drives the Receiver form through the Ui helpers and checks both its controls and the Receiver
 * table, which each test first seeds with Db.Receivers. Every test opens the form inside a using
 * block, so it is disposed even when an assertion fails. Ui.Click returns the texts of the message
 * boxes raised by the click, so Assert.Empty means none appeared. An optional DialogResult answers
 * a confirmation. Clicks, fills and cell clicks go in the order a user would make them, because
 * each button changes which controls are enabled for the next step.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Receiver screen, driven through its buttons and grid, with the rows checked in MariaDB.
	/// </summary>
	public class ReceiverTests
	{
		/// <summary>
		/// Returns alternating control name and value pairs for Ui.Fill, so only the code varies:
		/// "N1" gives the name "Name N1" and the EDI number "EDIN1". The telephone is given as bare
		/// digits so tests can check both its displayed and its stored form.
		/// </summary>
		static string[] NewReceiver(string code)
		{
			return new[] { "txtReceiver", code, "txtName", "Name " + code, "txtAddr1", "Street", "txtAddr2", "Town",
				"txtTelNo", "065987654321", "txtEDINo", "EDI" + code, "txtBankName", "Bank", "txtBankPlace", "Place",
				"txtBranchNo", "002", "txtAcctNo", "777" };
		}

		static DataTable Row(string code)
		{
			return Db.Query("SELECT * FROM Receiver WHERE CODE = @p0", code);
		}

		/// <summary>
		/// Filters the grid's bound DataTable, not its displayed rows, so the count is the same
		/// however the grid is sorted.
		/// </summary>
		static int Ticked(DataGridView grid)
		{
			return ((DataTable)grid.DataSource).Select("SELECT ='true'").Length;
		}

		[Fact]
		public void ListShowsEveryRowWithInputLocked()
		{
			Db.Receivers("A1", "A2", "A3");
			using (Form form = Ui.OpenReceiver())
			{
				Assert.Equal(3, Ui.Grid(form).Rows.Count);
				// Before New or Edit, the input group is locked and only New, Edit and Delete are
				// active; Save and Cancel stay off.
				Assert.False(Ui.Find<Control>(form, "groupReceiverInput").Enabled);
				foreach (string button in new[] { "btnNew", "btnEdit", "btnDelete" })
					Assert.True(Ui.Find<Control>(form, button).Enabled);
				Assert.False(Ui.Find<Control>(form, "btnSave").Enabled);
				Assert.False(Ui.Find<Control>(form, "CancelBtn").Enabled);
			}
		}

		[Fact]
		public void NewSavesRowWithTelephoneDigits()
		{
			Db.Receivers("A1");
			using (Form form = Ui.OpenReceiver())
			{
				Ui.Click(form, "btnNew");
				Ui.Fill(form, NewReceiver("N1"));
				// The box shows "065987654321" as "(065)-987654321", while the check below expects
				// the bare digits in TEL_NO.
				Assert.Equal("(065)-987654321", Ui.Find<Control>(form, "txtTelNo").Text);
				Assert.Empty(Ui.Click(form, "btnSave"));

				DataTable saved = Row("N1");
				Assert.Equal("Name N1", saved.Rows[0]["NAME"]);
				Assert.Equal("065987654321", saved.Rows[0]["TEL_NO"]);
				// A box left unfilled is stored as an empty string, not as null.
				Assert.Equal("", saved.Rows[0]["FAX_NO"]);
				// The grid reloads after saving: one seeded row plus the new one.
				Assert.Equal(2, Ui.Grid(form).Rows.Count);
				Assert.False(Ui.Find<Control>(form, "groupReceiverInput").Enabled);
			}
		}

		[Fact]
		public void NewWithEmptyRequiredBoxSavesNothing()
		{
			Db.Receivers();
			using (Form form = Ui.OpenReceiver())
			{
				Ui.Click(form, "btnNew");
				Ui.Fill(form, NewReceiver("N2"));
				// Blanks the name after a full fill, so the name check is the only one that can
				// fail.
				Ui.Fill(form, "txtName", "");
				Assert.Equal(new[] { "Full Name is Mandatory" }, Ui.Click(form, "btnSave"));
				Assert.Equal(0, Row("N2").Rows.Count);
				// Save stays enabled after the rejection, so the entry can be corrected and saved
				// again.
				Assert.True(Ui.Find<Control>(form, "btnSave").Enabled);
			}
		}

		[Fact]
		public void NewWithCodeOnFileSavesNothing()
		{
			Db.Receivers("A1");
			using (Form form = Ui.OpenReceiver())
			{
				Ui.Click(form, "btnNew");
				Ui.Fill(form, NewReceiver("A1"));
				Assert.Equal(new[] { "Receiver Code already exits." }, Ui.Click(form, "btnSave"));
				// The rejected save must not overwrite the existing A1 row.
				Assert.Equal("Name A1", Row("A1").Rows[0]["NAME"]);
				Assert.Equal(1, Ui.Grid(form).Rows.Count);
			}
		}

		[Fact]
		public void ClickShowsRowAndTickingUnticksThePrevious()
		{
			Db.Receivers("A1", "A2", "A3");
			using (Form form = Ui.OpenReceiver())
			{
				// Clicking a Code cell in displayed row 1 loads A2 into the input boxes, with its
				// stored telephone shown formatted.
				Ui.ClickCell(form, 1, "Code");
				Assert.Equal("A2", Ui.Find<Control>(form, "txtReceiver").Text);
				Assert.Equal("(065)-123456789", Ui.Find<Control>(form, "txtTelNo").Text);

				Ui.ClickCell(form, 2, "Select");
				// Ticking row 0 after row 2 must untick row 2 and load A1, so at most one row is
				// ticked at a time.
				Ui.ClickCell(form, 0, "Select");
				Assert.Equal(1, Ticked(Ui.Grid(form)));
				Assert.Equal(true, ((DataRowView)Ui.Grid(form).Rows[0].DataBoundItem)["SELECT"]);
				Assert.Equal("A1", Ui.Find<Control>(form, "txtReceiver").Text);
			}
		}

		[Fact]
		public void EditUpdatesTickedRowThenNewAddsAnother()
		{
			Db.Receivers("A1", "A2");
			using (Form form = Ui.OpenReceiver())
			{
				Ui.ClickCell(form, 1, "Select");
				Ui.Click(form, "btnEdit");
				// Edit locks the code box, so the key of the ticked row cannot change.
				Assert.False(Ui.Find<Control>(form, "txtReceiver").Enabled);
				Ui.Fill(form, "txtName", "Renamed", "txtBankName", "Other Bank");
				Assert.Empty(Ui.Click(form, "btnSave"));
				Assert.Equal("Renamed", Row("A2").Rows[0]["NAME"]);
				Assert.Equal("Other Bank", Row("A2").Rows[0]["BANK_NAME"]);
				// A successful save clears the tick.
				Assert.Equal(0, Ticked(Ui.Grid(form)));

				// New after an Edit must insert a row; the final check proves A2 was not updated
				// again.
				Ui.Click(form, "btnNew");
				Assert.True(Ui.Find<Control>(form, "txtReceiver").Enabled);
				Ui.Fill(form, NewReceiver("N3"));
				Assert.Empty(Ui.Click(form, "btnSave"));
				Assert.Equal(1, Row("N3").Rows.Count);
				Assert.Equal("Renamed", Row("A2").Rows[0]["NAME"]);
			}
		}

		[Fact]
		public void SortedGridTicksAndEditsTheRowsShown()
		{
			Db.Receivers("A1", "A2", "A3");
			using (Form form = Ui.OpenReceiver())
			{
				DataGridView grid = Ui.Grid(form);
				// With the codes descending, displayed row 0 is A3 and row 2 is A1. Ticks and Edit
				// must follow the displayed order, not the table order.
				grid.Sort(grid.Columns["Code"], ListSortDirection.Descending);
				Ui.ClickCell(form, 2, "Select");
				Ui.ClickCell(form, 0, "Select");
				Assert.Equal(1, Ticked(grid));
				Assert.Equal(true, ((DataRowView)grid.Rows[0].DataBoundItem)["SELECT"]);

				Ui.Click(form, "btnEdit");
				Assert.Equal("A3", Ui.Find<Control>(form, "txtReceiver").Text);
				Ui.Fill(form, "txtName", "Renamed");
				Assert.Empty(Ui.Click(form, "btnSave"));
				Assert.Equal("Renamed", Row("A3").Rows[0]["NAME"]);
				Assert.Equal(0, Ticked(grid));
			}
		}

		[Fact]
		public void EditAndDeleteWithNothingTickedSayNoRecordSelected()
		{
			Db.Receivers("A1");
			using (Form form = Ui.OpenReceiver())
			{
				// With nothing ticked, both buttons show one message and leave the row and the
				// locked input group as they were.
				Assert.Equal(new[] { "No Record Selected" }, Ui.Click(form, "btnEdit"));
				Assert.Equal(new[] { "No Record Selected" }, Ui.Click(form, "btnDelete"));
				Assert.Equal(1, Row("A1").Rows.Count);
				Assert.False(Ui.Find<Control>(form, "groupReceiverInput").Enabled);
			}
		}

		[Fact]
		public void DeleteYesRemovesRowAndTickingGoesOn()
		{
			Db.Receivers("A1", "A2", "A3");
			using (Form form = Ui.OpenReceiver())
			{
				Ui.ClickCell(form, 2, "Select");
				// Answers the confirmation with Yes; both the question and the success message are
				// returned in the order shown.
				var shown = Ui.Click(form, "btnDelete", DialogResult.Yes);
				Assert.Equal(new[] { "Are you sure you want to delete this record?", "Delete successfully." }, shown);
				Assert.Equal(0, Row("A3").Rows.Count);
				Assert.Equal(2, Ui.Grid(form).Rows.Count);

				// After the grid reloads without A3, ticking still works on the remaining rows.
				Ui.ClickCell(form, 0, "Select");
				Assert.Equal(1, Ticked(Ui.Grid(form)));
			}
		}

		[Fact]
		public void DeleteNoKeepsRow()
		{
			Db.Receivers("A1", "A2");
			using (Form form = Ui.OpenReceiver())
			{
				Ui.ClickCell(form, 0, "Select");
				// Answering No shows only the confirmation.
				Assert.Single(Ui.Click(form, "btnDelete", DialogResult.No));
				Assert.Equal(1, Row("A1").Rows.Count);
				Assert.Equal(2, Ui.Grid(form).Rows.Count);
			}
		}

		[Fact]
		public void CancelLeavesEntryUnsavedAndExitCloses()
		{
			Db.Receivers();
			using (Form form = Ui.OpenReceiver())
			{
				Ui.Click(form, "btnNew");
				Ui.Fill(form, NewReceiver("N4"));
				Ui.Click(form, "CancelBtn");
				Assert.Equal(0, Row("N4").Rows.Count);
				Assert.Equal("", Ui.Find<Control>(form, "txtReceiver").Text);
				Assert.False(Ui.Find<Control>(form, "groupReceiverInput").Enabled);

				// Exit closes and disposes the form.
				Ui.Click(form, "btnExit");
				Assert.True(form.IsDisposed);
			}
		}
	}
}
