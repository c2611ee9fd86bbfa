/*
 * Declares value types that hold parameter strings and receiver details, with a factory that
 * returns the parameter struct with most of its fields blanked.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.Library.DBComponents;

namespace SolvoRio.EFTFPX.TableCenter
{
    public class EFT_TableInfo
    {
        public struct EFTPara_Value
        {
            public string AgentCode;
            public string Appv_URL;
            public string EDI_MailBox;
            public string EFT_MODE;
        }

        public static EFTPara_Value Init_EFTPara()
        {
            // AgentCode, Appv_URL and EDI_MailBox start as empty strings, while EFT_MODE is not
            // set and keeps the struct default of null.
            var EFTPara = new EFTPara_Value {AgentCode = "", Appv_URL = "", EDI_MailBox = ""};

            return EFTPara;
        }
    }

    class TableCenter_DBAccess
    {
        public TableCenter_DBAccess()
        {
        }
    }

    /// <summary>
    /// Every field starts as null until the caller assigns it, because nothing initializes this
    /// struct.
    /// </summary>
    public struct FieldName_Receiver
    {
        public string Code;
        public string Name;
        public string Address1;
        public string Address2;
        public string Address3;
        public string TelNo;
        public string FaxNo;
        public string Contact;
        public string Bank_Name;
        public string Bank_Place;
        public string Branch_No;
        public string Bank_AcctNo;
        public string CTRL_CODE;
        public string Partner_NAME;
        public string EDI_No;
    }
}
