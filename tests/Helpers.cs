using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using SolvoRio.EFTFPX.ApplSetting;
using SolvoRio.EFTFPX.TableCenter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Runs the program's start, answers its message boxes and reaches the screens' controls.
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// Runs EFT.exe's Main with args; inspect gets the first form it shows, which is then closed.
		/// </summary>
		public static void Start(string[] args, Action<Form> inspect)
		{
			Exception failure = null;
			bool seen = false;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (!form.Visible || seen)
						continue;
					seen = true;
					try { inspect(form); }
					catch (Exception ex) { failure = ex; }
					form.Close();
					break;
				}
			};
			timer.Start();
			try { typeof(ReceiverModule).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
			finally { timer.Dispose(); }
			Assert.True(seen, "the start showed no form");
			if (failure != null)
				throw failure;
		}

		/// <summary>
		/// Fills ApplPara as the start does, once.
		/// </summary>
		public static void Settings()
		{
			if (ApplPara.DBType == "")
				Start(new string[0], form => { });
		}

		public static ReceiverModule OpenReceiver()
		{
			Settings();
			bool ltrue = false;
			ReceiverModule form = new ReceiverModule(ref ltrue);
			Assert.True(ltrue);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Runs action, answering each message box with answer; returns the messages shown.
		/// </summary>
		static List<string> Answer(DialogResult answer, Action action)
		{
			List<string> shown = new List<string>();
			FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (form.GetType().Name == "MessageBoxForm" && form.Visible && form.DialogResult == DialogResult.None)
					{
						shown.Add((string)text.GetValue(form));
						form.DialogResult = answer;
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			return shown;
		}

		public static List<string> Messages(Action action)
		{
			return Answer(DialogResult.OK, action);
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Clicks the button, answering each message box with answer; returns the messages shown.
		/// </summary>
		public static List<string> Click(Form form, string button, DialogResult answer = DialogResult.OK)
		{
			return Answer(answer, () =>
			{
				Find<Button>(form, button).PerformClick();
				Application.DoEvents();
			});
		}

		public static DataGridView Grid(Form form)
		{
			return Find<DataGridView>(form, "gridReceiverListing");
		}

		/// <summary>
		/// A left click in the middle of the grid's cell.
		/// </summary>
		public static void ClickCell(Form form, int row, string column)
		{
			DataGridView grid = Grid(form);
			Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
			try { typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e }); }
			catch (TargetInvocationException ex) { throw ex.InnerException; }
			Application.DoEvents();
		}

		public static void Fill(Form form, params string[] boxesAndValues)
		{
			for (int i = 0; i < boxesAndValues.Length; i += 2)
				Find<Control>(form, boxesAndValues[i]).Text = boxesAndValues[i + 1];
		}
	}

	/// <summary>
	/// Reads and seeds the MariaDB tables that ApplPara names.
	/// </summary>
	static class Db
	{
		static MySqlConnection Connect()
		{
			Ui.Settings();
			MySqlConnection conn = new MySqlConnection("Server=" + ApplPara.SQL_Server + ";Database=" + ApplPara.TableDB + ";User Id=" + ApplPara.DB_UserID + ";Password=" + ApplPara.DB_Password);
			conn.Open();
			return conn;
		}

		static MySqlCommand Command(MySqlConnection conn, string sql, object[] values)
		{
			MySqlCommand cmd = new MySqlCommand(sql, conn);
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, values[i]);
			return cmd;
		}

		public static void Exec(string sql, params object[] values)
		{
			using (MySqlConnection conn = Connect())
				Command(conn, sql, values).ExecuteNonQuery();
		}

		public static DataTable Query(string sql, params object[] values)
		{
			using (MySqlConnection conn = Connect())
			{
				DataTable table = new DataTable();
				table.Load(Command(conn, sql, values).ExecuteReader());
				return table;
			}
		}

		/// <summary>
		/// Leaves table Receiver holding one receiver for each code, in that order.
		/// </summary>
		public static void Receivers(params string[] codes)
		{
			Exec("DELETE FROM Receiver");
			foreach (string code in codes)
				Exec("INSERT INTO Receiver (CODE, NAME, ADDRESS1, ADDRESS2, TEL_NO, EDI_NO, BANK_NAME, BANK_PLACE, BRANCH_NO, BANK_ACCT, CTRL_CODE, TP_NAME) " +
					"VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
					code, "Name " + code, "Street " + code, "Town", "065123456789", "EDI" + code, "Bank", "Place", "001", "12345", "ABC", "Partner " + code);
		}
	}
}
