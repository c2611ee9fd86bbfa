// Stand-in for the DevExpress grid (DevExpress.XtraGrid and its namespaces), which no registry
// serves. It holds only what the EFT screens use: a DataGridView that shows its MainView's columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public class GridControl : DataGridView
	{
		private BaseView mainView;

		public GridControl()
		{
			RepositoryItems = new List<RepositoryItem>();
			ViewCollection = new List<BaseView>();
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			MultiSelect = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		public List<RepositoryItem> RepositoryItems { get; private set; }
		public List<BaseView> ViewCollection { get; private set; }

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				value.GridControl = this;
			}
		}

		/// <summary>
		/// The view's visible columns are laid out, in VisibleIndex order, when rows are bound.
		/// </summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				Columns.Clear();
				List<GridColumn> visible = ((ColumnView)mainView).Columns.FindAll(c => c.Visible);
				visible.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
				foreach (GridColumn column in visible)
				{
					DataGridViewColumn col = column.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
					col.Name = column.Name;
					col.HeaderText = column.Caption;
					col.DataPropertyName = column.FieldName;
					col.Width = column.Width;
					col.ReadOnly = !column.OptionsColumn.AllowEdit || !column.OptionsColumn.AllowFocus || column.ColumnEdit is RepositoryItemCheckEdit;
					col.Tag = column;
					Columns.Add(col);
				}
				base.DataSource = value;
			}
		}

		/// <summary>
		/// A click on a check box cell focuses its row, toggles the value in the data row and raises
		/// the repository item's Click.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			HitTestInfo hit = HitTest(e.X, e.Y);
			if (hit.Type == DataGridViewHitTestType.Cell)
			{
				GridColumn column = (GridColumn)Columns[hit.ColumnIndex].Tag;
				if (column.ColumnEdit is RepositoryItemCheckEdit)
				{
					ColumnView view = (ColumnView)mainView;
					view.FocusedRowHandle = hit.RowIndex;
					DataRow row = view.GetDataRow(hit.RowIndex);
					object value = row[column.FieldName];
					row[column.FieldName] = !(value is bool && (bool)value);
					column.ColumnEdit.RaiseClick();
				}
			}
			base.OnMouseClick(e);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public OptionsColumn()
		{
			AllowEdit = true;
			AllowFocus = true;
		}

		public bool AllowEdit { get; set; }
		public bool AllowFocus { get; set; }
	}

	public class GridColumn
	{
		public GridColumn()
		{
			OptionsColumn = new OptionsColumn();
		}

		public string Caption { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Visible and VisibleIndex are separate in this stub: a column shows only when Visible is
		/// true, and VisibleIndex starts at 0. In DevExpress a new column has VisibleIndex -1, and
		/// setting VisibleIndex to 0 or more also makes the column visible.
		/// </summary>
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
		public int Width { get; set; }
		public OptionsColumn OptionsColumn { get; private set; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : Component, ISupportInitialize
	{
		public GridControl GridControl { get; set; }
		public string Name { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A row handle is the index of the row as the grid shows it.
	/// </summary>
	public class ColumnView : BaseView
	{
		public ColumnView()
		{
			Columns = new List<GridColumn>();
		}

		public List<GridColumn> Columns { get; private set; }

		public int FocusedRowHandle
		{
			get { return GridControl.CurrentCellAddress.Y; }
			set
			{
				if (value >= 0 && value < GridControl.Rows.Count && GridControl.Columns.Count > 0)
					GridControl.CurrentCell = GridControl.Rows[value].Cells[0];
			}
		}

		public DataRow GetDataRow(int rowHandle)
		{
			if (rowHandle < 0 || rowHandle >= GridControl.Rows.Count)
				return null;
			return ((DataRowView)GridControl.Rows[rowHandle].DataBoundItem).Row;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridOptionsView
	{
		/// <summary>
		/// The setting is stored but no filter row is shown in this stub, unlike DevExpress, which
		/// adds an auto filter row above the rows.
		/// </summary>
		public bool ShowAutoFilterRow { get; set; }
	}

	public class GridView : ColumnView
	{
		public GridView()
		{
			OptionsView = new GridOptionsView();
		}

		public GridOptionsView OptionsView { get; private set; }

		public GridHitInfo CalcHitInfo(Point pt)
		{
			return new GridHitInfo(GridControl.HitTest(pt.X, pt.Y).RowIndex);
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo
	{
		internal GridHitInfo(int rowHandle)
		{
			RowHandle = rowHandle;
		}

		public int RowHandle { get; private set; }
	}
}
