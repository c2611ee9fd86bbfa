// Stand-in for the DevExpress layout control (DevExpress.XtraLayout and its namespaces), which no
// registry serves. It holds only what the EFT screens use: a tabbed group shown as a TabControl.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
	/// <summary>
	/// The items of Root are shown, filling the control; HiddenItems are not.
	/// </summary>
	public class LayoutControl : Control, ISupportInitialize
	{
		public LayoutControl()
		{
			HiddenItems = new List<BaseLayoutItem>();
		}

		public List<BaseLayoutItem> HiddenItems { get; private set; }
		public LayoutControlGroup Root { get; set; }

		public void BeginUpdate()
		{
			SuspendLayout();
		}

		public void EndUpdate()
		{
			ResumeLayout(true);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			// Only tabbed groups have a Host, so other items placed straight in Root are never
			// shown in this stub, unlike DevExpress, which lays out all of Root's items.
			foreach (BaseLayoutItem item in Root.Items)
			{
				if (item.Host != null)
					Controls.Add(item.Host);
			}
		}
	}

	public class BaseLayoutItem : Component, ISupportInitialize
	{
		private string text = "";

		public BaseLayoutItem()
		{
			TextVisible = true;
		}

		public string Name { get; set; }
		public string CustomizationFormText { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		public bool TextVisible { get; set; }

		public virtual string Text
		{
			get { return text; }
			set { text = value; }
		}

		internal virtual Control Host
		{
			get { return null; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class LayoutControlItem : BaseLayoutItem
	{
		private Control control;

		internal LayoutControlGroup Owner { get; set; }

		public Control Control
		{
			get { return control; }
			set
			{
				control = value;
				// The control fills its group's page, and the item's Text, Location and Size are
				// ignored in this stub, unlike DevExpress, which lays out a caption beside the
				// control at the item's place.
				value.Dock = DockStyle.Fill;
				Owner.Page.Controls.Add(value);
			}
		}
	}

	/// <summary>
	/// As a tab page of a TabbedControlGroup, the group is shown as a tab titled with its Text.
	/// </summary>
	public class LayoutControlGroup : BaseLayoutItem
	{
		internal readonly TabPage Page = new TabPage();

		public LayoutControlGroup()
		{
			Items = new List<BaseLayoutItem>();
		}

		public List<BaseLayoutItem> Items { get; private set; }
		public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }
		public bool ShowTabPageCloseButton { get; set; }

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				Page.Text = value;
			}
		}

		public BaseLayoutItem this[int index]
		{
			get { return Items[index]; }
		}

		public LayoutControlItem AddItem()
		{
			LayoutControlItem item = new LayoutControlItem();
			item.Owner = this;
			Items.Add(item);
			return item;
		}
	}

	public class TabbedControlGroup : BaseLayoutItem
	{
		private readonly TabControl tabs = new TabControl();
		private LayoutControlGroup selected;

		public TabbedControlGroup()
		{
			TabPages = new List<LayoutControlGroup>();
			tabs.Dock = DockStyle.Fill;
			tabs.SelectedIndexChanged += delegate
			{
				selected = tabs.SelectedIndex < 0 ? null : TabPages[tabs.SelectedIndex];
			};
		}

		public List<LayoutControlGroup> TabPages { get; private set; }

		internal override Control Host
		{
			get { return tabs; }
		}

		public LayoutControlGroup SelectedTabPage
		{
			get { return selected; }
			set
			{
				selected = value;
				if (value != null)
					tabs.SelectedTab = value.Page;
			}
		}

		public int SelectedTabPageIndex
		{
			get { return TabPages.IndexOf(selected); }
			set { SelectedTabPage = value < 0 ? null : TabPages[value]; }
		}

		public void InsertTabPage(int index, LayoutControlGroup page)
		{
			TabPages.Insert(index, page);
			tabs.TabPages.Insert(index, page.Page);
			if (selected == null)
				SelectedTabPage = page;
		}
	}
}

namespace DevExpress.XtraLayout.Utils
{
	public struct Padding
	{
		public Padding(int left, int right, int top, int bottom) : this()
		{
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}

		public int Left { get; private set; }
		public int Right { get; private set; }
		public int Top { get; private set; }
		public int Bottom { get; private set; }
	}
}
