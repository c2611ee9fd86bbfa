// Stand-in for DevExpress.Utils, which no registry serves: the small types that the EFT screens use.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public class KeyShortcut
	{
		public KeyShortcut(Keys key)
		{
			Key = key;
		}

		public Keys Key { get; private set; }
	}

	public class AppearanceObject
	{
		private readonly Control owner;

		internal AppearanceObject(Control owner)
		{
			this.owner = owner;
		}

		public Color ForeColor
		{
			get { return owner.ForeColor; }
			set { owner.ForeColor = value; }
		}
	}
}
