/*
 * Shows a web page inside a tabbed layout. frmBrowser opens the SystemDB connection when it is
 * constructed. Its Load handler reads the approval URL from the EFTPara table through that
 * connection and adds one closable tab page holding a WebBrowser. It then navigates to that URL,
 * or to the browser home page when the URL is empty. ReceiverFields is a set of static receiver
 * values shared process-wide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CoreLab.MySql;
using System.Data.OleDb;
using System.Resources;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using SolvoRio.EFTFPX.ApplSetting;

namespace SolvoRio.EFTFPX.TableCenter
{
	public class ReceiverFields
	{		public ReceiverFields()
		{		}
		public static string Code = "";
		public static string Name = "";
		public static string Address1 = "";
		public static string Address2 = "";
		public static string Address3 = "";	
		public static string Contact = "";
		public static string Tel_No = "";
		public static string Fax_No = "";
		public static string Bank_Name = "";
		public static string Bank_Place = "";
		public static string Branch_No = "";	
		public static string Bank_Acct = "";
		public static string Ctrl_Code = "";
		public static string TP_Name = "";
		public static string EDI_No = "";
	}

	public partial class frmBrowser : DevExpress.XtraEditors.XtraForm
	{
		private DataSet  DBDataset= new DataSet();
		private SolvoRio.Library.DBComponents.DBMethods DBConnect = new SolvoRio.Library.DBComponents.DBMethods();
		private EFT_TableInfo.EFTPara_Value EFTPara_Value;
		private string url = "";
        private EFTPara EFTPara_Setting = new EFTPara();

		public frmBrowser()
		{
			InitializeComponent();
			// Opened here because the Load handler reads EFTPara through this connection.
			DBConnect.OpenDBConnection("SystemDB");
		}

		private void frmBrowser_Load(object sender, System.EventArgs e)
		{
			EFTPara_Value = EFTPara_Setting.Get_EFTPara(DBConnect);
			url = EFTPara_Value.Appv_URL;

			// BeginUpdate and EndUpdate batch the layout changes, so the control lays out once at
			// the end.
			layoutControl1.BeginUpdate();
			LayoutControlGroup page = new LayoutControlGroup();
			tabbedControlGroup1.InsertTabPage(tabbedControlGroup1.TabPages.Count, page);
			page.ShowTabPageCloseButton = true;

			LayoutControlItem browserWrapper = page.AddItem();
			browserWrapper.TextVisible = false;

			browserWrapper.BeginInit();
			WebBrowser browser = new WebBrowser();
			// Empty bounds leave sizing to the layout item hosting the browser.
			browser.Bounds = Rectangle.Empty;
			browser.Name = Guid.NewGuid().ToString();
			browserWrapper.Control = browser;
			browserWrapper.EndInit();

			SetUrlInSelectedTabPage(url);
			page.Text = url != "" ? url : "New Page";
			layoutControl1.EndUpdate();
		}

		/// <summary>
		/// Navigates the browser in the first item of the selected tab page; that item must be a
		/// LayoutControlItem wrapping a WebBrowser, or the casts throw. Null or empty goes to the
		/// home page. Otherwise new Uri needs an absolute URL and throws UriFormatException on a
		/// relative or malformed string.
		/// </summary>
		protected void SetUrlInSelectedTabPage(string url)
		{
			if(url == "" || url == null)
				((WebBrowser)((LayoutControlItem)tabbedControlGroup1.SelectedTabPage[0]).Control).GoHome();
			else
				((WebBrowser)((LayoutControlItem)tabbedControlGroup1.SelectedTabPage[0]).Control).Url = new System.Uri(url);
		}
	}
}
