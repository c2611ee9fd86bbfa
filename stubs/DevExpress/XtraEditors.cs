// Stand-in for the DevExpress editors (DevExpress.XtraEditors and its namespaces), which no
// registry serves. It holds only what the EFT screens use, built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class LabelControl : Label
	{
		public LabelControl()
		{
			AutoSize = true;
		}
	}

	public class SimpleButton : Button
	{
	}

	/// <summary>
	/// With a Simple mask the text shows and reads through the mask, and an empty box reads "".
	/// </summary>
	public class TextEdit : TextBox
	{
		private MaskedTextProvider provider;

		public TextEdit()
		{
			Properties = new RepositoryItemTextEdit(this);
		}

		public RepositoryItemTextEdit Properties { get; private set; }

		public bool EnterMoveNextControl { get; set; }

		public object EditValue
		{
			// EditValue reads back as the text, so an assigned number comes back as a string in
			// this stub, unlike DevExpress, where EditValue keeps the object assigned.
			get { return Text; }
			set { Text = value == null ? "" : value.ToString(); }
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				MaskedTextProvider mask = MaskProvider();
				if (mask == null)
				{
					base.Text = value;
					return;
				}
				mask.Clear();
				base.Text = mask.Set(value ?? "") ? MaskedText(mask) : "";
			}
		}

		private MaskedTextProvider MaskProvider()
		{
			if (Properties == null || Properties.Mask.MaskType != MaskType.Simple || string.IsNullOrEmpty(Properties.Mask.EditMask))
				return null;
			if (provider == null || provider.Mask != Properties.Mask.EditMask)
				provider = new MaskedTextProvider(Properties.Mask.EditMask);
			return provider;
		}

		private static string MaskedText(MaskedTextProvider mask)
		{
			if (mask.AssignedEditPositionCount == 0)
				return "";
			return mask.ToString(false, true, 0, mask.LastAssignedPosition + 1);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			MaskedTextProvider mask = MaskProvider();
			if (mask == null || e.Handled)
				return;
			mask.Clear();
			mask.Set(base.Text);
			if (e.KeyChar == '\b')
			{
				if (mask.LastAssignedPosition >= 0)
					mask.RemoveAt(mask.LastAssignedPosition);
			}
			else if (!char.IsControl(e.KeyChar))
			{
				mask.Add(e.KeyChar);
			}
			base.Text = MaskedText(mask);
			SelectionStart = TextLength;
			e.Handled = true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (EnterMoveNextControl && e.KeyCode == Keys.Enter)
			{
				e.SuppressKeyPress = true;
				Form form = FindForm();
				if (form != null)
					form.SelectNextControl(this, true, true, true, true);
			}
		}
	}

	/// <summary>
	/// A drop-down of the DataSource rows that lists the Columns; the chosen row gives EditValue
	/// from ValueMember and shows its DisplayMember.
	/// </summary>
	public class LookUpEdit : ComboBox
	{
		public LookUpEdit()
		{
			Properties = new RepositoryItemLookUpEdit(this);
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		public RepositoryItemLookUpEdit Properties { get; private set; }

		public object EditValue
		{
			get { return SelectedValue; }
			set { SelectedValue = value; }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				object item = Items[e.Index];
				int total = 0;
				// The drop-down shows no row of column Captions in this stub, unlike DevExpress,
				// which shows a header above the columns by default.
				foreach (LookUpColumnInfo column in Properties.Columns)
					total += column.Width;
				if ((e.State & DrawItemState.ComboBoxEdit) != 0 || total == 0)
				{
					TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
				}
				else
				{
					int x = e.Bounds.X;
					foreach (LookUpColumnInfo column in Properties.Columns)
					{
						int width = e.Bounds.Width * column.Width / total;
						Rectangle cell = new Rectangle(x, e.Bounds.Y, width, e.Bounds.Height);
						TextRenderer.DrawText(e.Graphics, Convert.ToString(FilterItemOnProperty(item, column.FieldName)), e.Font, cell, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
						x += width;
					}
				}
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles
	{
		Office2003
	}

	public enum StyleIndeterminate
	{
		Unchecked
	}

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, string caption, int width)
		{
			FieldName = fieldName;
			Caption = caption;
			Width = width;
		}

		public string FieldName { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
	}

	public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
	{
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType
	{
		Simple
	}

	public class MaskProperties
	{
		public bool BeepOnError { get; set; }
		public string EditMask { get; set; }
		public MaskType MaskType { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }

		public event EventHandler Click;

		internal void RaiseClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public bool AutoHeight { get; set; }
		public StyleIndeterminate NullStyle { get; set; }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private readonly TextBox owner;

		internal RepositoryItemTextEdit(TextBox owner)
		{
			this.owner = owner;
			Mask = new MaskProperties();
			Appearance = new AppearanceObject(owner);
		}

		/// <summary>
		/// BorderStyle is stored but never drawn in this stub, unlike DevExpress, where it sets the
		/// editor's border.
		/// </summary>
		public BorderStyles BorderStyle { get; set; }
		public MaskProperties Mask { get; private set; }
		public AppearanceObject Appearance { get; private set; }

		public CharacterCasing CharacterCasing
		{
			get { return owner.CharacterCasing; }
			set { owner.CharacterCasing = value; }
		}

		public int MaxLength
		{
			get { return owner.MaxLength; }
			set { owner.MaxLength = value; }
		}
	}

	public class RepositoryItemLookUpEdit : RepositoryItem
	{
		private readonly ComboBox owner;

		internal RepositoryItemLookUpEdit(ComboBox owner)
		{
			this.owner = owner;
			Columns = new LookUpColumnInfoCollection();
		}

		public LookUpColumnInfoCollection Columns { get; private set; }
		/// <summary>
		/// CloseUpKey is stored but never read in this stub, unlike DevExpress, where that key
		/// closes the drop-down.
		/// </summary>
		public KeyShortcut CloseUpKey { get; set; }

		public object DataSource
		{
			get { return owner.DataSource; }
			set { owner.DataSource = value; }
		}

		public string ValueMember
		{
			get { return owner.ValueMember; }
			set { owner.ValueMember = value; }
		}

		public string DisplayMember
		{
			get { return owner.DisplayMember; }
			set { owner.DisplayMember = value; }
		}

		public int PopupWidth
		{
			get { return owner.DropDownWidth; }
			set { owner.DropDownWidth = value; }
		}
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ValidationMode
	{
		Auto
	}

	public enum ConditionOperator
	{
		IsNotBlank
	}

	public class ConditionValidationRule
	{
		public ConditionOperator ConditionOperator { get; set; }
		public string ErrorText { get; set; }

		internal bool Validate(Control control)
		{
			return control.Text.Trim() != "";
		}
	}

	/// <summary>
	/// Validate checks every control that has a rule and marks each blank one with its ErrorText.
	/// </summary>
	public class DXValidationProvider : Component, ISupportInitialize
	{
		private readonly Dictionary<Control, ConditionValidationRule> rules = new Dictionary<Control, ConditionValidationRule>();
		private readonly ErrorProvider errorProvider = new ErrorProvider();

		public DXValidationProvider(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// ValidationMode is stored but ignored, so rules run only when Validate is called, unlike
		/// DevExpress, where Auto also validates an editor as it loses focus.
		/// </summary>
		public ValidationMode ValidationMode { get; set; }

		public void SetValidationRule(Control control, ConditionValidationRule rule)
		{
			rules[control] = rule;
		}

		public bool Validate()
		{
			bool valid = true;
			foreach (KeyValuePair<Control, ConditionValidationRule> pair in rules)
			{
				bool passed = pair.Value.Validate(pair.Key);
				errorProvider.SetError(pair.Key, passed ? "" : pair.Value.ErrorText);
				valid = valid && passed;
			}
			return valid;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				errorProvider.Dispose();
			base.Dispose(disposing);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
