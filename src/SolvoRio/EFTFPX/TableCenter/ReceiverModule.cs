/*
 * Maintains receiver records (code, name, address, phone, contact, bank details, EDI number and
 * control code) in one database table through a form with an entry panel, a listing grid and a
 * button column. The constructor opens the connection and checks the table. Load reads all rows
 * into a DataSet and adds a SELECT tick column, and Edit and Delete act on ticked rows. Values
 * pass between a DataRow and the editors through the static ReceiverFields holder. Save writes the
 * editors into the DataSet, then UpdateDBTypeTable builds commands for the configured database
 * type and pushes pending rows through the matching adapter, with FormEntryMode choosing insert or
 * update.
 */
namespace SolvoRio.EFTFPX.TableCenter
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Base;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using CoreLab.MySql;

    using SolvoRio.Library.DBComponents;
    using SolvoRio.EFTFPX.ApplSetting;
    using global::EFTFPX.TableCenter.Properties;

    using System.Collections.Generic;

    /// <summary>
    /// The form has two states, browse (grid plus New, Edit and Delete live, entry panel off) and
    /// entry (Save and Cancel live). SetButtonONoff switches them, together with
    /// groupReceiverInput.Enabled.
    /// </summary>
    public class ReceiverModule : DevExpress.XtraEditors.XtraForm
    {
        #region control declaration
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupReceiverInput;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtCtrlCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtTelNo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtAddr3;
        private DevExpress.XtraEditors.TextEdit txtAddr2;
        private DevExpress.XtraEditors.TextEdit txtAddr1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtFaxNo;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtEDINo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtContact;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit txtBankName;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtAcctNo;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtBranchNo;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtBankPlace;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraGrid.GridControl gridReceiverListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn Select;
        private DevExpress.XtraGrid.Columns.GridColumn Rec_Name;
        private DevExpress.XtraGrid.Columns.GridColumn Code;
        private DevExpress.XtraGrid.Columns.GridColumn CtrlCode;
        private DevExpress.XtraGrid.Columns.GridColumn BankName;
        private DevExpress.XtraGrid.Columns.GridColumn BranchNo;
        private DevExpress.XtraGrid.Columns.GridColumn BankAcct;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.TextEdit txtReceiver;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_EDINo;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton CancelBtn;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        #endregion
        #region Window Forms
        /// <summary>
        /// Releases the designer container, which owns dxValidationProvider1 because that provider
        /// was created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Editor MaxLength values (code 8, name, address and contact 35, bank name and place 70,
        /// branch and account 17, EDI 35, control code 3) match the parameter sizes in
        /// SetCommandParameter_TableColumn, and the receiver code is forced to upper case. Tel and
        /// fax use the mask (999)-000000000, whose punctuation SaveToReceiverValue strips. Leave
        /// handlers are wired on the required editors, and the grid's Select column is bound to the
        /// SELECT tick column that LoadReceiverTable adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupReceiverInput = new DevExpress.XtraEditors.GroupControl();
            this.txtReceiver = new DevExpress.XtraEditors.TextEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.txtAcctNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtBranchNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtBankPlace = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtBankName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtEDINo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtContact = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtFaxNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtTelNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddr3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddr2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddr1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtCtrlCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridReceiverListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Select = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Rec_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_EDINo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CtrlCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BankName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BranchNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BankAcct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReceiverInput)).BeginInit();
            this.groupReceiverInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcctNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBranchNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEDINo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaxNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddr3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddr2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddr1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCtrlCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReceiverListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Location = new System.Drawing.Point(13, 13);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(662, 214);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "groupControl1";
            // 
            // groupReceiverInput
            // 
            this.groupReceiverInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupReceiverInput.Controls.Add(this.txtReceiver);
            this.groupReceiverInput.Controls.Add(this.groupControl3);
            this.groupReceiverInput.Controls.Add(this.txtEDINo);
            this.groupReceiverInput.Controls.Add(this.labelControl8);
            this.groupReceiverInput.Controls.Add(this.txtContact);
            this.groupReceiverInput.Controls.Add(this.labelControl7);
            this.groupReceiverInput.Controls.Add(this.txtFaxNo);
            this.groupReceiverInput.Controls.Add(this.labelControl6);
            this.groupReceiverInput.Controls.Add(this.txtTelNo);
            this.groupReceiverInput.Controls.Add(this.labelControl5);
            this.groupReceiverInput.Controls.Add(this.txtAddr3);
            this.groupReceiverInput.Controls.Add(this.txtAddr2);
            this.groupReceiverInput.Controls.Add(this.txtAddr1);
            this.groupReceiverInput.Controls.Add(this.labelControl4);
            this.groupReceiverInput.Controls.Add(this.txtCtrlCode);
            this.groupReceiverInput.Controls.Add(this.labelControl3);
            this.groupReceiverInput.Controls.Add(this.txtName);
            this.groupReceiverInput.Controls.Add(this.labelControl2);
            this.groupReceiverInput.Controls.Add(this.labelControl1);
            this.groupReceiverInput.Location = new System.Drawing.Point(12, 8);
            this.groupReceiverInput.Name = "groupReceiverInput";
            this.groupReceiverInput.Size = new System.Drawing.Size(891, 243);
            this.groupReceiverInput.TabIndex = 0;
            this.groupReceiverInput.Text = "Receiver Detail";
            // 
            // txtReceiver
            // 
            this.txtReceiver.EditValue = "";
            this.txtReceiver.EnterMoveNextControl = true;
            this.txtReceiver.Location = new System.Drawing.Point(102, 34);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtReceiver.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReceiver.Properties.MaxLength = 8;
            this.txtReceiver.Size = new System.Drawing.Size(70, 20);
            this.txtReceiver.TabIndex = 2;
            this.txtReceiver.Leave += new System.EventHandler(this.txtReceiver_Leave);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.txtAcctNo);
            this.groupControl3.Controls.Add(this.labelControl12);
            this.groupControl3.Controls.Add(this.txtBranchNo);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.txtBankPlace);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.txtBankName);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Location = new System.Drawing.Point(450, 90);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(407, 134);
            this.groupControl3.TabIndex = 20;
            this.groupControl3.Text = "Bank Details";
            // 
            // txtAcctNo
            // 
            this.txtAcctNo.EditValue = "";
            this.txtAcctNo.EnterMoveNextControl = true;
            this.txtAcctNo.Location = new System.Drawing.Point(96, 107);
            this.txtAcctNo.Name = "txtAcctNo";
            this.txtAcctNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtAcctNo.Properties.MaxLength = 17;
            this.txtAcctNo.Size = new System.Drawing.Size(123, 20);
            this.txtAcctNo.TabIndex = 24;
            this.txtAcctNo.Leave += new System.EventHandler(this.txtAcctNo_Leave);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(29, 107);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(62, 13);
            this.labelControl12.TabIndex = 22;
            this.labelControl12.Text = "Account No :";
            // 
            // txtBranchNo
            // 
            this.txtBranchNo.EditValue = "";
            this.txtBranchNo.EnterMoveNextControl = true;
            this.txtBranchNo.Location = new System.Drawing.Point(96, 81);
            this.txtBranchNo.Name = "txtBranchNo";
            this.txtBranchNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtBranchNo.Properties.MaxLength = 17;
            this.txtBranchNo.Size = new System.Drawing.Size(123, 20);
            this.txtBranchNo.TabIndex = 23;
            this.txtBranchNo.Leave += new System.EventHandler(this.txtBranchNo_Leave);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(34, 81);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(56, 13);
            this.labelControl11.TabIndex = 20;
            this.labelControl11.Text = "Branch No :";
            // 
            // txtBankPlace
            // 
            this.txtBankPlace.EditValue = "";
            this.txtBankPlace.EnterMoveNextControl = true;
            this.txtBankPlace.Location = new System.Drawing.Point(96, 55);
            this.txtBankPlace.Name = "txtBankPlace";
            this.txtBankPlace.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtBankPlace.Properties.MaxLength = 70;
            this.txtBankPlace.Size = new System.Drawing.Size(288, 20);
            this.txtBankPlace.TabIndex = 22;
            this.txtBankPlace.Leave += new System.EventHandler(this.txtBankPlace_Leave);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(19, 58);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(71, 13);
            this.labelControl10.TabIndex = 18;
            this.labelControl10.Text = "Place of Bank :";
            // 
            // txtBankName
            // 
            this.txtBankName.EditValue = "";
            this.txtBankName.EnterMoveNextControl = true;
            this.txtBankName.Location = new System.Drawing.Point(96, 28);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtBankName.Properties.MaxLength = 70;
            this.txtBankName.Size = new System.Drawing.Size(288, 20);
            this.txtBankName.TabIndex = 21;
            this.txtBankName.Leave += new System.EventHandler(this.txtBankName_Leave);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(17, 31);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(73, 13);
            this.labelControl9.TabIndex = 16;
            this.labelControl9.Text = "Name of Bank :";
            // 
            // txtEDINo
            // 
            this.txtEDINo.EditValue = "";
            this.txtEDINo.EnterMoveNextControl = true;
            this.txtEDINo.Location = new System.Drawing.Point(496, 60);
            this.txtEDINo.Name = "txtEDINo";
            this.txtEDINo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtEDINo.Properties.MaxLength = 35;
            this.txtEDINo.Size = new System.Drawing.Size(154, 20);
            this.txtEDINo.TabIndex = 17;
            this.txtEDINo.Leave += new System.EventHandler(this.txtEDINo_Leave);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(450, 63);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(40, 13);
            this.labelControl8.TabIndex = 16;
            this.labelControl8.Text = "EDI No :";
            // 
            // txtContact
            // 
            this.txtContact.EditValue = "";
            this.txtContact.EnterMoveNextControl = true;
            this.txtContact.Location = new System.Drawing.Point(102, 197);
            this.txtContact.Name = "txtContact";
            this.txtContact.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtContact.Properties.MaxLength = 35;
            this.txtContact.Size = new System.Drawing.Size(255, 20);
            this.txtContact.TabIndex = 15;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 200);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(81, 13);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "Contact Person :";
            // 
            // txtFaxNo
            // 
            this.txtFaxNo.EditValue = "";
            this.txtFaxNo.EnterMoveNextControl = true;
            this.txtFaxNo.Location = new System.Drawing.Point(277, 171);
            this.txtFaxNo.Name = "txtFaxNo";
            this.txtFaxNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtFaxNo.Properties.Mask.BeepOnError = true;
            this.txtFaxNo.Properties.Mask.EditMask = "(999)-000000000";
            this.txtFaxNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtFaxNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFaxNo.Size = new System.Drawing.Size(104, 20);
            this.txtFaxNo.TabIndex = 13;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(230, 174);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(41, 13);
            this.labelControl6.TabIndex = 12;
            this.labelControl6.Text = "Fax No :";
            // 
            // txtTelNo
            // 
            this.txtTelNo.EditValue = "";
            this.txtTelNo.EnterMoveNextControl = true;
            this.txtTelNo.Location = new System.Drawing.Point(102, 171);
            this.txtTelNo.Name = "txtTelNo";
            this.txtTelNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtTelNo.Properties.Mask.BeepOnError = true;
            this.txtTelNo.Properties.Mask.EditMask = "(999)-000000000";
            this.txtTelNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtTelNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTelNo.Size = new System.Drawing.Size(102, 20);
            this.txtTelNo.TabIndex = 11;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(59, 174);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(37, 13);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "Tel No :";
            // 
            // txtAddr3
            // 
            this.txtAddr3.EditValue = "";
            this.txtAddr3.EnterMoveNextControl = true;
            this.txtAddr3.Location = new System.Drawing.Point(102, 143);
            this.txtAddr3.Name = "txtAddr3";
            this.txtAddr3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtAddr3.Properties.MaxLength = 35;
            this.txtAddr3.Size = new System.Drawing.Size(255, 20);
            this.txtAddr3.TabIndex = 9;
            // 
            // txtAddr2
            // 
            this.txtAddr2.EditValue = "";
            this.txtAddr2.EnterMoveNextControl = true;
            this.txtAddr2.Location = new System.Drawing.Point(102, 117);
            this.txtAddr2.Name = "txtAddr2";
            this.txtAddr2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtAddr2.Properties.MaxLength = 35;
            this.txtAddr2.Size = new System.Drawing.Size(255, 20);
            this.txtAddr2.TabIndex = 8;
            this.txtAddr2.Leave += new System.EventHandler(this.txtAddr2_Leave);
            // 
            // txtAddr1
            // 
            this.txtAddr1.EditValue = "";
            this.txtAddr1.EnterMoveNextControl = true;
            this.txtAddr1.Location = new System.Drawing.Point(102, 87);
            this.txtAddr1.Name = "txtAddr1";
            this.txtAddr1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtAddr1.Properties.MaxLength = 35;
            this.txtAddr1.Size = new System.Drawing.Size(255, 20);
            this.txtAddr1.TabIndex = 7;
            this.txtAddr1.Leave += new System.EventHandler(this.txtAddr1_Leave);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(50, 90);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(46, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Address :";
            // 
            // txtCtrlCode
            // 
            this.txtCtrlCode.EditValue = "";
            this.txtCtrlCode.EnterMoveNextControl = true;
            this.txtCtrlCode.Location = new System.Drawing.Point(742, 59);
            this.txtCtrlCode.Name = "txtCtrlCode";
            this.txtCtrlCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtCtrlCode.Properties.MaxLength = 3;
            this.txtCtrlCode.Size = new System.Drawing.Size(33, 20);
            this.txtCtrlCode.TabIndex = 19;
            this.txtCtrlCode.Leave += new System.EventHandler(this.txtCtrlCode_Leave);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(666, 63);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Control Code :";
            // 
            // txtName
            // 
            this.txtName.EditValue = "";
            this.txtName.EnterMoveNextControl = true;
            this.txtName.Location = new System.Drawing.Point(102, 60);
            this.txtName.Name = "txtName";
            this.txtName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtName.Properties.MaxLength = 35;
            this.txtName.Size = new System.Drawing.Size(255, 20);
            this.txtName.TabIndex = 5;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(43, 63);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(53, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Full Name :";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(47, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Receiver :";
            // 
            // gridReceiverListing
            // 
            this.gridReceiverListing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridReceiverListing.Location = new System.Drawing.Point(12, 257);
            this.gridReceiverListing.MainView = this.gridView1;
            this.gridReceiverListing.Name = "gridReceiverListing";
            this.gridReceiverListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridReceiverListing.Size = new System.Drawing.Size(891, 267);
            this.gridReceiverListing.TabIndex = 2;
            this.gridReceiverListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridReceiverListing.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridReceiverListing_MouseClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Select,
            this.Code,
            this.Rec_Name,
            this.gridColumn_EDINo,
            this.CtrlCode,
            this.BankName,
            this.BranchNo,
            this.BankAcct});
            this.gridView1.GridControl = this.gridReceiverListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            // 
            // Select
            // 
            this.Select.Caption = "Select";
            this.Select.ColumnEdit = this.repositoryItemCheckEdit1;
            this.Select.FieldName = "SELECT";
            this.Select.Name = "Select";
            this.Select.Visible = true;
            this.Select.VisibleIndex = 0;
            this.Select.Width = 46;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit1.Click += new System.EventHandler(this.repositoryItemCheckEdit1_Click);
            // 
            // Code
            // 
            this.Code.Caption = "Code";
            this.Code.FieldName = "CODE";
            this.Code.Name = "Code";
            this.Code.OptionsColumn.AllowFocus = false;
            this.Code.Visible = true;
            this.Code.VisibleIndex = 1;
            this.Code.Width = 66;
            // 
            // Rec_Name
            // 
            this.Rec_Name.Caption = "Name";
            this.Rec_Name.FieldName = "NAME";
            this.Rec_Name.Name = "Rec_Name";
            this.Rec_Name.OptionsColumn.AllowFocus = false;
            this.Rec_Name.Visible = true;
            this.Rec_Name.VisibleIndex = 2;
            this.Rec_Name.Width = 197;
            // 
            // gridColumn_EDINo
            // 
            this.gridColumn_EDINo.Caption = "EDI No";
            this.gridColumn_EDINo.FieldName = "EDI_No";
            this.gridColumn_EDINo.Name = "gridColumn_EDINo";
            this.gridColumn_EDINo.OptionsColumn.AllowEdit = false;
            this.gridColumn_EDINo.OptionsColumn.AllowFocus = false;
            this.gridColumn_EDINo.Visible = true;
            this.gridColumn_EDINo.VisibleIndex = 3;
            this.gridColumn_EDINo.Width = 88;
            // 
            // CtrlCode
            // 
            this.CtrlCode.Caption = "CTRL Code";
            this.CtrlCode.FieldName = "CTRL_CODE";
            this.CtrlCode.Name = "CtrlCode";
            this.CtrlCode.OptionsColumn.AllowFocus = false;
            this.CtrlCode.Visible = true;
            this.CtrlCode.VisibleIndex = 4;
            this.CtrlCode.Width = 65;
            // 
            // BankName
            // 
            this.BankName.Caption = "Bank Name";
            this.BankName.FieldName = "BANK_NAME";
            this.BankName.Name = "BankName";
            this.BankName.OptionsColumn.AllowFocus = false;
            this.BankName.Visible = true;
            this.BankName.VisibleIndex = 5;
            this.BankName.Width = 157;
            // 
            // BranchNo
            // 
            this.BranchNo.Caption = "Branch No";
            this.BranchNo.FieldName = "BRANCH_NO";
            this.BranchNo.Name = "BranchNo";
            this.BranchNo.OptionsColumn.AllowFocus = false;
            this.BranchNo.Visible = true;
            this.BranchNo.VisibleIndex = 6;
            this.BranchNo.Width = 115;
            // 
            // BankAcct
            // 
            this.BankAcct.Caption = "Bank Account";
            this.BankAcct.FieldName = "BANK_ACCT";
            this.BankAcct.Name = "BankAcct";
            this.BankAcct.OptionsColumn.AllowFocus = false;
            this.BankAcct.Visible = true;
            this.BankAcct.VisibleIndex = 7;
            this.BankAcct.Width = 144;
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.btnExit);
            this.groupControl2.Controls.Add(this.CancelBtn);
            this.groupControl2.Controls.Add(this.btnSave);
            this.groupControl2.Controls.Add(this.btnEdit);
            this.groupControl2.Controls.Add(this.btnNew);
            this.groupControl2.Controls.Add(this.btnDelete);
            this.groupControl2.Location = new System.Drawing.Point(915, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(81, 502);
            this.groupControl2.TabIndex = 33;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::EFTFPX.TableCenter.Properties.Resources.exit24x24x;
            this.btnExit.Location = new System.Drawing.Point(5, 334);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(71, 46);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Image = global::EFTFPX.TableCenter.Properties.Resources.document_stop;
            this.CancelBtn.Location = new System.Drawing.Point(5, 205);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(71, 46);
            this.CancelBtn.TabIndex = 4;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::EFTFPX.TableCenter.Properties.Resources.document_lock;
            this.btnSave.Location = new System.Drawing.Point(5, 257);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 46);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = global::EFTFPX.TableCenter.Properties.Resources.document_edit;
            this.btnEdit.Location = new System.Drawing.Point(5, 83);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(71, 46);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = global::EFTFPX.TableCenter.Properties.Resources.document_new;
            this.btnNew.Location = new System.Drawing.Point(5, 31);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(71, 46);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::EFTFPX.TableCenter.Properties.Resources.document_delete;
            this.btnDelete.Location = new System.Drawing.Point(5, 135);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 46);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ReceiverModule
            // 
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(1008, 732);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.gridReceiverListing);
            this.Controls.Add(this.groupReceiverInput);
            this.Name = "ReceiverModule";
            this.Text = "Receiver";
            this.Load += new System.EventHandler(this.frmReceiver_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReceiverInput)).EndInit();
            this.groupReceiverInput.ResumeLayout(false);
            this.groupReceiverInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcctNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBranchNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEDINo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaxNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddr3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddr2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddr1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCtrlCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReceiverListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region  Declarations
        /// <summary>
        /// Static, so every instance of the form shares it; the constructor opens the connection on
        /// it, and the command builders take their connection objects from this one instance.
        /// </summary>
        static DBMethods DBConnect = new DBMethods();
        /// <summary>
        /// This is a single-slot array holding the row handle of the currently ticked row. It
        /// starts at 0, and goes back to 0 once the ticked rows are deleted.
        /// </summary>
        int[] mPointer = new int[1];
        /// <summary>
        /// Holds the receiver table under the name TableName.Receiver. The grid binds to that
        /// table, so ticks, edits and deletions made here show in the grid and are what the
        /// adapters write back.
        /// </summary>
        DataSet DBDataset = new DataSet();
        /// <summary>
        /// Switches to "EDIT" in btnEdit_Click and back to "NEW" in btnNew_Click. It decides
        /// whether saving inserts a new row or updates the matching CODE row.
        /// </summary>
        String FormEntryMode = "NEW";
        /// <summary>
        /// Table name placed into the INSERT, UPDATE and DELETE text by FormatCommandString.
        /// </summary>
        string DBTableName = TableName.Receiver;
        /// <summary>
        /// Carries the three command texts from FormatCommandString to SetSQLCommand_TableRow.
        /// </summary>
        SolvoRio.Library_Resources.DB_String DBCommand_String = new SolvoRio.Library_Resources.DB_String();
        /// <summary>
        /// One adapter per supported database type; UpdateDBTypeTable uses only the one matching
        /// ApplPara.DBType, after SetSQLCommand_TableRow has given it commands.
        /// </summary>
        SqlDataAdapter MSSQL_DBAdapter = new SqlDataAdapter();
        MySqlDataAdapter MySQL_DBAdapter = new MySqlDataAdapter();
        OleDbDataAdapter Access_DBAdapter = new OleDbDataAdapter();
        #endregion

        /// <summary>
        /// Creates no controls and opens no connection. GetFieldName_Receiver and its helpers work
        /// only on the DataSet passed in, so they can run on such an instance.
        /// </summary>
        public ReceiverModule()
        {
        }

        /// <summary>
        /// Reports through ltrue whether the form is usable. Controls are created only when the
        /// connection opens and CheckDBTable accepts the receiver table. On either failure ltrue is
        /// false and the form has no controls, and only the connection failure shows a message
        /// here.
        /// </summary>
        public ReceiverModule(ref Boolean ltrue)
        {
            Boolean lreturn;
            lreturn = DBConnect.OpenDBConnection("TableDB");
            if (lreturn == false)
            {
                MessageBox.Show("Fail to connect to database", "Open Connection");
                ltrue = false;
            }
            else
            {
                // CheckDBTable takes an array of table names; only the receiver table is put in
                // it.
                string[] TableTobeChecked = new string[1];
                TableTobeChecked[0] = TableName.Receiver;

                lreturn = DBConnect.CheckDBTable(TableTobeChecked);
                if (lreturn == false)
                {
                    ltrue = false;
                }
                else
                {
                    this.InitializeComponent();
                    ltrue = true;
                }
            }
        }



        /// <summary>
        /// A false result from LoadReceiverTable is not acted on here, so the form opens in browse
        /// mode with the entry panel disabled either way.
        /// </summary>
        private void frmReceiver_Load(object sender, EventArgs e)
        {
            this.LoadReceiverTable();
            this.SetButtonONoff(true);
            this.groupReceiverInput.Enabled = false;

        }

        /// <summary>
        /// Enters entry mode for a fresh record. The code editor is enabled again because Edit
        /// disables it, and the fields are cleared so that values from a row shown earlier are not
        /// saved as the new one.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.SetButtonONoff(false);
            this.groupReceiverInput.Enabled = true;
            FormEntryMode = "NEW";
            this.txtReceiver.Enabled = true;
            this.InitInputFields();
            this.txtReceiver.Focus();
        }

        /// <summary>
        /// Order matters: the editors are copied into ReceiverFields first because CheckRecordExist
        /// and SaveReceiverTableRow read ReceiverFields, not the editors.
        /// CheckMandatory_InputFields returns true when a field is missing, which stops the save
        /// with the form still in entry mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveToReceiverValue();
            DataRow dr;
          
            if (CheckMandatory_InputFields())
            {
                return;
            }


            // The grid is enabled again here, before the duplicate check and the write, so it is
            // live even when the save then stops.
            gridReceiverListing.Enabled = true;

            // False means no clash: in EDIT mode the check is skipped, and in NEW mode the code
            // was not found. On a clash the form stays in entry mode with focus on the code.
            if (CheckRecordExist() == false)
            {
                // When the write fails, the panel stays open with the values kept, so the user can
                // try Save again or Cancel.
                if (this.SaveReceiverTableRow() == false)
                {
                    return;
                }
                this.InitInputFields();
                this.SetButtonONoff(true);
                this.groupReceiverInput.Enabled = false;

                // After an edit, the tick on the edited row is cleared so the next Edit or Delete
                // does not pick it again; mPointer still holds that row's handle.
                if (FormEntryMode == "EDIT")
                {
                    dr = gridView1.GetDataRow(mPointer[0]);
                    if (dr != null)
                    {
                        dr["SELECT"] = false;
                    }
                    gridView1.FocusedRowHandle = mPointer[0];
                }
            }

            this.gridReceiverListing.Refresh();
        }

        /// <summary>
        /// Acts on the first ticked row the filter finds, not on the focused row. The filter
        /// compares the Boolean SELECT column with 'true', so rows whose tick is null or false are
        /// left out. Focus goes back to the handle in mPointer after the editors are filled.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow[] dr = DBDataset.Tables[TableName.Receiver].Select("SELECT ='true'");
            if (dr.Length> 0)
            {
                int i = mPointer[0];
                this.groupReceiverInput.Enabled = true;
                GetReceiverData(dr[0]);
                SaveToInputFields();
                gridView1.FocusedRowHandle = i;
            }
            else
            {
                MessageBox.Show("No Record Selected", "Edit");
                return;
            }

            // The code is locked while editing because the UPDATE finds its row by @OriginalCODE,
            // which takes the row's current CODE value, and because SaveReceiverTableRow finds the
            // row by the code in ReceiverFields.
            this.txtReceiver.Enabled = false;
            this.SetButtonONoff(false);
            FormEntryMode = "EDIT";
            // The grid stays disabled until Save or Cancel, so the tick that chose this row cannot
            // move while the edit is open.
            gridReceiverListing.Enabled = false;
        }

        /// <summary>
        /// The editors show the first ticked row while the user confirms, but DeleteRecord removes
        /// every ticked row. InitInputFields runs after DeleteRecord returns, whether or not the
        /// user confirmed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow[] dr = DBDataset.Tables[TableName.Receiver].Select("SELECT='true'");
            if (dr.Length > 0)
            {
                int i = mPointer[0];
                GetReceiverData(dr[0]);
                SaveToInputFields();
                gridView1.FocusedRowHandle = i;
                DeleteRecord(ReceiverFields.Code.Trim());
                this.InitInputFields();
            }
            else
            {
                MessageBox.Show("No Record Selected", "Delete");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// In NEW mode the typed values are discarded. In EDIT mode the editors keep the row's
        /// values, and because only Save copies editors into the DataRow, the row itself is
        /// unchanged. FormEntryMode and the tick are left as they are; New and Edit set the mode
        /// again before the next Save.
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            if (FormEntryMode == "NEW")
            {
                this.InitInputFields();
            }
            this.groupReceiverInput.Enabled = false;
            this.SetButtonONoff(true);
            this.gridReceiverListing.Enabled = true;
        }

        #region  General Function Use by DB Table
        /// <summary>
        /// Copies ReceiverFields into the row's columns, trimming each value. The SELECT tick
        /// column is not touched.
        /// </summary>
        private void SaveTableRow(DataRow dr)
        {
            dr["CODE"] = ReceiverFields.Code.Trim();
            dr["NAME"] = ReceiverFields.Name.Trim();
            dr["ADDRESS1"] = ReceiverFields.Address1.Trim();
            dr["ADDRESS2"] = ReceiverFields.Address2.Trim();
            dr["ADDRESS3"] = ReceiverFields.Address3.Trim();
            dr["TEL_NO"] = ReceiverFields.Tel_No.Trim();
            dr["FAX_NO"] = ReceiverFields.Fax_No.Trim();
            dr["CONTACT"] = ReceiverFields.Contact.Trim();
            dr["BANK_NAME"] = ReceiverFields.Bank_Name.Trim();
            dr["BANK_PLACE"] = ReceiverFields.Bank_Place.Trim();
            dr["BRANCH_NO"] = ReceiverFields.Branch_No.Trim();
            dr["BANK_ACCT"] = ReceiverFields.Bank_Acct.Trim();
            dr["CTRL_CODE"] = ReceiverFields.Ctrl_Code.Trim();
            dr["EDI_NO"] = ReceiverFields.EDI_No.Trim();

        }

        /// <summary>
        /// Returns false when the table update fails or an exception is caught.
        /// </summary>
        private bool SaveReceiverTableRow()
        {
            bool lreturn = false;
            DataRow dr = null;

            try
            {
                // A row added here is sent by the adapter through its INSERT command.
                if (FormEntryMode == "NEW")
                {
                    dr = DBDataset.Tables[TableName.Receiver].NewRow();
                    SaveTableRow(dr);
                    DBDataset.Tables[TableName.Receiver].Rows.Add(dr);
                }
                else
                {
                    // Single quotes are doubled for the filter expression, so a code AB'C becomes
                    // CODE='AB''C'. When no row matches, nothing changes, but the update below
                    // still runs and the method still returns true.
                    DataRow[] xdr = DBDataset.Tables[TableName.Receiver].Select("CODE='" + ReceiverFields.Code.Trim().Replace("'", "''") + "'");
                    if (xdr.Length > 0)
                    {
                        dr = xdr[0];
                        SaveTableRow(dr);
                    }
                }
                if (UpdateDBTypeTable() == false)
                {
                    lreturn = false;
                    return lreturn;
                }
                lreturn = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Saving Record");
                lreturn = false;
            }


            return lreturn;
        }

        /// <summary>
        /// True gives browse mode and false gives entry mode. Save and Cancel are always the
        /// opposite of the other buttons, and Exit stays enabled in both.
        /// </summary>
        private void SetButtonONoff(bool bEnable)
        {
            this.gridReceiverListing.Enabled = bEnable;
            this.btnNew.Enabled = bEnable;
            this.btnDelete.Enabled = bEnable;
            this.btnExit.Enabled = true;
            this.btnEdit.Enabled = bEnable;
            this.btnSave.Enabled = !(bEnable);
            this.CancelBtn.Enabled = !(bEnable);
        }

        /// <summary>
        /// Reads every receiver row into DBDataset and binds the grid to that table. Returns false
        /// when GetTableRecords fails or an exception is caught; in that case the grid keeps the
        /// source it had.
        /// </summary>
        private bool LoadReceiverTable()
        {
            Boolean lreturn = false;
            string SQLstring = "";

            try
            {
                SQLstring = "Select * from " + TableName.Receiver ;
                lreturn = DBConnect.GetTableRecords(TableName.Receiver, SQLstring, ref DBDataset);
                if (lreturn == false)
                {
                    return false;
                }

                // Add addition DataColumn
                if (DBDataset.Tables[TableName.Receiver].Columns.Contains("SELECT")==false)
                {
                    // SELECT exists only in memory. No command parameter maps it, so the adapters
                    // never write it. The Contains check avoids a duplicate-column exception if
                    // the table already carries the column.
                    DBDataset.Tables[TableName.Receiver].Columns.Add("SELECT", typeof(Boolean));
                }

                // Set up DataSource
                this.gridReceiverListing.DataSource = DBDataset.Tables[TableName.Receiver];
                lreturn = true;
                return lreturn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "LoadTable");
                return lreturn;
            }
        }

        /// <summary>
        /// Clears every editor; ReceiverFields, the ticks and mPointer are left as they are.
        /// </summary>
        private void InitInputFields()
        {
            this.txtReceiver.Text = "";
            this.txtCtrlCode.Text = "";
            this.txtName.Text = "";
            this.txtAddr1.Text = "";
            this.txtAddr2.Text = "";
            this.txtAddr3.Text = "";
            this.txtTelNo.Text = "";
            this.txtFaxNo.Text = "";
            this.txtEDINo.Text = "";
            this.txtBankName.Text = "";
            this.txtBankPlace.Text = "";
            this.txtBranchNo.Text = "";
            this.txtContact.Text = "";
            this.txtTelNo.Text = "";
            this.txtFaxNo.Text = "";
            this.txtAcctNo.Text = "";
        }

        private bool CheckMandatory_InputFields()
        {
            bool bReturn = false;
                if (this.txtReceiver.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtReceiver);
                    this.txtReceiver.Focus();
                    MessageBox.Show("Code is Mandatory...", "Input Fields");
                    return bReturn;
                }

                if (this.txtName.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtName);
                    this.txtName.Focus();
                    MessageBox.Show("Full Name is Mandatory", "Input Fields");
                    return bReturn;
                }

                if (this.txtAddr1.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtAddr1);
                    this.txtAddr1.Focus();
                    MessageBox.Show("Address1 is Mandatory", "Input Fields");
                    return bReturn;
                }
                if (this.txtAddr2.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtAddr2);
                    this.txtAddr2.Focus();
                    MessageBox.Show("Address2 is Mandatory", "Input Fields");
                    return bReturn;
                }

               

                if (this.txtEDINo.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtEDINo);
                    this.txtEDINo.Focus();
                    MessageBox.Show("EDI Mailbox No is Mandatory", "Input Fields");
                    return bReturn;
                }
                if (this.txtBankName.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtBankName);
                    this.txtBankName.Focus();
                    MessageBox.Show("Bank Name is Mandatory", "Input Fields");
                    return bReturn;
                }

                if (this.txtBankPlace.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtBankPlace);
                    this.txtBankPlace.Focus();
                    MessageBox.Show("Bank Place is Mandatory", "Input Fields");
                    return bReturn;
                }

                if (this.txtBranchNo.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtBranchNo);
                    this.txtBranchNo.Focus();
                    MessageBox.Show("Bank Branch No is Mandatory", "Input Fields");
                    return bReturn;
                }
                if (this.txtAcctNo.Text == "")
                {
                    bReturn = true;
                    CheckNotEmpty(this.txtAcctNo);
                    this.txtAcctNo.Focus();
                    MessageBox.Show("Bank Account No is Mandatory", "Input Fields");
                    return bReturn;
                }





            return bReturn;
        }

        /// <summary>
        /// Attaches an IsNotBlank rule to the given editor, replacing any rule it had, then
        /// validates every editor that carries a rule and returns false if any fails. Rules are
        /// never removed, so an editor once passed here stays in every later Validate call. Callers
        /// do not use the result.
        /// </summary>
        private bool CheckNotEmpty(TextEdit mInput)
        {
            bool bReturn = false;
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();

            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Enter Mandatory .. Please enter a value";
            dxValidationProvider1.SetValidationRule(mInput, conditionValidationRule1);
            bReturn = dxValidationProvider1.Validate();
            return bReturn;
        }
        #endregion

        #region Validation Checking
        /// <summary>
        /// The Leave handlers for required editors share one pattern: mark the editor through
        /// CheckNotEmpty, then pull focus back to it while it is still empty.
        /// </summary>
        private void txtReceiver_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtReceiver);
            if (this.txtReceiver.Text == "")
            {
                this.txtReceiver.Focus();
            }
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtName);
            if (this.txtName.Text == "")
            {
                this.txtName.Focus();
            }
        }

        private void txtAddr1_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtAddr1);
            if (this.txtAddr1.Text == "")
            {
                this.txtAddr1.Focus();
            }
        }

        private void txtAddr2_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtAddr2);
            if (this.txtAddr2.Text == "")
            {
                this.txtAddr2.Focus();
            }
        }

        private void txtEDINo_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtEDINo);
            if (this.txtEDINo.Text == "")
            {
                this.txtEDINo.Focus();
            }
        }

        private void txtBankName_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtBankName);
            if (this.txtBankName.Text == "")
            {
                this.txtBankName.Focus();
            }

        }

        /// <summary>
        /// The control code only gets the blank-value marker and focus is not held, in line with
        /// its absence from CheckMandatory_InputFields.
        /// </summary>
        private void txtCtrlCode_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtCtrlCode);
        }

        private void txtBankPlace_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtBankPlace);
            if (this.txtBankPlace.Text == "")
            {
                this.txtBankPlace.Focus();
            }
        }

        private void txtBranchNo_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtBranchNo);
            if (this.txtBranchNo.Text == "")
            {
                this.txtBranchNo.Focus();
            }

        }

        private void txtAcctNo_Leave(object sender, EventArgs e)
        {
            this.CheckNotEmpty(this.txtAcctNo);
            if (this.txtAcctNo.Text == "")
            {
                this.txtAcctNo.Focus();
            }
        }
        #endregion

        #region Delete Record From DB Table
        /// <summary>
        /// Asks for confirmation, then marks every ticked row deleted and sends the deletions
        /// through UpdateDBTypeTable. Rows are chosen by their SELECT tick.
        /// </summary>
        private void DeleteRecord(string BCode)
        {
            if (DialogResult.No == MessageBox.Show("Are you sure you want to delete this record?",
                    "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {
                return;
            }

            DataRow[] xdr = DBDataset.Tables[TableName.Receiver].Select("SELECT ='true'");
            if (xdr.Length == 0)
            {
                return;
            }

            // Delete only marks each row; the rows leave the table once the adapter's Update
            // writes them and accepts the changes.
            foreach (DataRow dr in DBDataset.Tables[TableName.Receiver].Select("SELECT ='true'"))
            {
                dr.Delete();
            }

            // When the update fails, UpdateDBTypeTable has already shown the message, mPointer is
            // kept, and the rows stay marked for deletion.
            if (this.UpdateDBTypeTable() == false)
            {
                return;
            }
            // The tick pointer goes back to the first row because the ticked rows are gone and the
            // positions of later rows have moved.
            mPointer[0] = 0;

            MessageBox.Show("Delete successfully.", "Delete");
        }
        #endregion

        #region  Validity Checking
        /// <summary>
        /// Returns true when FetchRecord reports a match for the count query, and then shows a
        /// message and focuses the code. The query runs against the database, not the DataSet, with
        /// quotes doubled as in SaveReceiverTableRow. In EDIT mode it returns false at once,
        /// because the record being edited exists already.
        /// </summary>
        private bool CheckRecordExist()
        {
            Boolean lreturn = false;
            string SQLstring;
            SQLstring = "Select Count(CODE) from " + TableName.Receiver + " where CODE='" +
                        ReceiverFields.Code.Replace("'", "''") + "'";
            // When in edit mode, no more need for checking
            if (FormEntryMode == "EDIT")
            {
                lreturn = false;
                return lreturn;
            }

            if (DBConnect.FetchRecord(SQLstring) == true)
            {
                MessageBox.Show("Receiver Code already exits.");
                this.txtReceiver.Focus();
                lreturn = true;
            }
            else
            {
                lreturn = false;
            }
            return lreturn;
        }

        /// <summary>
        /// Rebuilds the adapter commands on every call, then sends all pending added, changed and
        /// deleted rows of the receiver table. Returns false only when an exception is caught; rows
        /// not yet written then keep their pending state for the next call.
        /// </summary>
        private bool UpdateDBTypeTable()
        {
            bool bReturn = false;
            try
            {
                SetSQLCommand_TableRow();
                // The MSSQL, MYSQL and ACCESS adapters are given commands by SetSQLCommand_TableRow.
                // Any other DBType reaches no Update call.
                switch (ApplPara.DBType)
                {
                    case "MSSQL":
                        this.MSSQL_DBAdapter.Update(DBDataset, TableName.Receiver);
                        break;
                    case "MYSQL":
                        this.MySQL_DBAdapter.Update(DBDataset, TableName.Receiver);
                        break;
                    case "ACCESS":
                        this.Access_DBAdapter.Update(DBDataset, TableName.Receiver);
                        break;
                    default:
                        break;
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Update Table Records");
            }

            return bReturn;
        }

        #endregion

        #region  New DB Command Table Definition
        private void FormatCommandString()
        {
            this.DBCommand_String.InsertString = "INSERT INTO " + DBTableName +
            " (CODE, NAME, ADDRESS1, ADDRESS2, ADDRESS3, CONTACT, TEL_NO, FAX_NO, " +
            " BANK_NAME, BANK_PLACE, BRANCH_NO, BANK_ACCT, " +
            " EDI_NO,CTRL_CODE) VALUES (@CODE, @Name, @ADDRESS1, @ADDRESS2, @ADDRESS3, @CONTACT, @TEL_NO, @FAX_NO, " +
            " @BANK_NAME, @BANK_PLACE, @BRANCH_NO, @BANK_ACCT, " +
            " @EDI_NO,@CTRL_CODE)";

            this.DBCommand_String.UpdateString = "UPDATE " + DBTableName +
            " SET CODE=@CODE, NAME=@NAME, ADDRESS1=@ADDRESS1, ADDRESS2=@ADDRESS2, " +
            " ADDRESS3 =@ADDRESS3," +
            "CONTACT =@CONTACT, " +
            " TEL_NO =@TEL_NO, FAX_NO=@FAX_NO, BANK_NAME =@BANK_NAME, " +
            " BANK_PLACE =@BANK_PLACE, BRANCH_NO = @BRANCH_NO, " +
            " BANK_ACCT =@BANK_ACCT, " +
            " EDI_NO =@EDI_NO," +
            "CTRL_CODE=@CTRL_CODE" +
            "  WHERE (CODE = @OriginalCODE) ";


            this.DBCommand_String.DeleteString = "DELETE FROM " + DBTableName +
            " WHERE (CODE = @OriginalCODE) ";
        }

        /// <summary>
        /// Creates new insert, update and delete commands for the provider that ApplPara.DBType
        /// names and hands them to that provider's adapter. Each command gets the full parameter
        /// list from the matching overload.
        /// </summary>
        private void SetSQLCommand_TableRow()
        {
            this.FormatCommandString();
            switch (ApplPara.DBType)
            {
                case "MSSQL":
                    SqlCommand cmd_Insert, cmd_Update, cmd_Delete;
                    cmd_Insert = new SqlCommand();
                    cmd_Insert.CommandText = this.DBCommand_String.InsertString;
                    this.SetCommandParameter_TableColumn(ref cmd_Insert);
                    this.MSSQL_DBAdapter.InsertCommand = cmd_Insert;
                    cmd_Update = new SqlCommand();
                    cmd_Update.CommandText = this.DBCommand_String.UpdateString;
                    this.SetCommandParameter_TableColumn(ref cmd_Update);
                    this.MSSQL_DBAdapter.UpdateCommand = cmd_Update;
                    cmd_Delete = new SqlCommand();
                    cmd_Delete.CommandText = this.DBCommand_String.DeleteString;
                    this.SetCommandParameter_TableColumn(ref cmd_Delete);
                    this.MSSQL_DBAdapter.DeleteCommand = cmd_Delete;
                    break;
                case "MYSQL":
                    MySqlCommand MySQLcmd_Insert, MySQLcmd_Update, MySQLcmd_Delete;
                    MySQLcmd_Insert = new MySqlCommand();
                    MySQLcmd_Insert.CommandText = this.DBCommand_String.InsertString;
                    this.SetCommandParameter_TableColumn(ref MySQLcmd_Insert);
                    this.MySQL_DBAdapter.InsertCommand = MySQLcmd_Insert;
                    MySQLcmd_Update = new MySqlCommand();
                    MySQLcmd_Update.CommandText = this.DBCommand_String.UpdateString;
                    this.SetCommandParameter_TableColumn(ref MySQLcmd_Update);
                    this.MySQL_DBAdapter.UpdateCommand = MySQLcmd_Update;
                    MySQLcmd_Delete = new MySqlCommand();
                    MySQLcmd_Delete.CommandText = this.DBCommand_String.DeleteString;
                    this.SetCommandParameter_TableColumn(ref MySQLcmd_Delete);
                    this.MySQL_DBAdapter.DeleteCommand = MySQLcmd_Delete;
                    break;
                case "ACCESS":
                    OleDbCommand OLEcmd_Insert, OLEcmd_Update, OLEcmd_Delete;
                    OLEcmd_Insert = new OleDbCommand();
                    OLEcmd_Insert.CommandText = this.DBCommand_String.InsertString;
                    this.SetCommandParameter_TableColumn(ref OLEcmd_Insert);
                    this.Access_DBAdapter.InsertCommand = OLEcmd_Insert;
                    OLEcmd_Update = new OleDbCommand();
                    OLEcmd_Update.CommandText = this.DBCommand_String.UpdateString;
                    this.SetCommandParameter_TableColumn(ref OLEcmd_Update);
                    this.Access_DBAdapter.UpdateCommand = OLEcmd_Update;
                    OLEcmd_Delete = new OleDbCommand();
                    OLEcmd_Delete.CommandText = this.DBCommand_String.DeleteString;
                    this.SetCommandParameter_TableColumn(ref OLEcmd_Delete);
                    this.Access_DBAdapter.DeleteCommand = OLEcmd_Delete;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gives the command its connection from DBConnect and one parameter per column, each bound
        /// by source column so the adapter fills it from the row being written. Sizes follow the
        /// editors' MaxLength values, with 14 for tel and fax.
        /// </summary>
        private void SetCommandParameter_TableColumn(ref SqlCommand cmd)
        {
            cmd.Parameters.Clear();
            cmd.Connection = DBConnect.MSSQLConnection;
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add(new SqlParameter("@CODE", SqlDbType.Char, 8, "CODE"));
            cmd.Parameters.Add(new SqlParameter("@NAME", SqlDbType.Char, 35, "NAME"));
            cmd.Parameters.Add(new SqlParameter("@ADDRESS1", SqlDbType.Char, 35, "ADDRESS1"));
            cmd.Parameters.Add(new SqlParameter("@ADDRESS2", SqlDbType.Char, 35, "ADDRESS2"));
            cmd.Parameters.Add(new SqlParameter("@ADDRESS3", SqlDbType.Char, 35, "ADDRESS3"));
            cmd.Parameters.Add(new SqlParameter("@CONTACT", SqlDbType.Char, 35, "CONTACT"));
            cmd.Parameters.Add(new SqlParameter("@TEL_NO", SqlDbType.Char, 14, "TEL_NO"));
            cmd.Parameters.Add(new SqlParameter("@FAX_NO", SqlDbType.Char, 14, "FAX_NO"));
            cmd.Parameters.Add(new SqlParameter("@BANK_NAME", SqlDbType.Char, 70, "BANK_NAME"));
            cmd.Parameters.Add(new SqlParameter("@BANK_PLACE", SqlDbType.Char, 70, "BANK_PLACE"));
            cmd.Parameters.Add(new SqlParameter("@BRANCH_NO", SqlDbType.Char, 17, "BRANCH_NO"));
            cmd.Parameters.Add(new SqlParameter("@BANK_ACCT", SqlDbType.Char, 17, "BANK_ACCT"));
            cmd.Parameters.Add(new SqlParameter("@EDI_NO", SqlDbType.Char, 35, "EDI_NO"));
            cmd.Parameters.Add(new SqlParameter("@CTRL_CODE", SqlDbType.Char, 3, "CTRL_CODE"));
            // @OriginalCODE reads CODE with the default current row version, so it holds the same
            // value as @CODE.
            cmd.Parameters.Add(new SqlParameter("@OriginalCODE", SqlDbType.Char, FieldKey_Size.Receiver, "CODE"));

        }
        /// <summary>
        /// Same parameter list as the SQL Server overload, on the MySQL connection.
        /// </summary>
        private void SetCommandParameter_TableColumn(ref MySqlCommand cmd)
        {
            cmd.Parameters.Clear();
            cmd.Connection = DBConnect.MySQLConnection;
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add(new MySqlParameter("@CODE", MySqlType.Char, 8, "CODE"));
            cmd.Parameters.Add(new MySqlParameter("@NAME", MySqlType.Char, 35, "NAME"));
            cmd.Parameters.Add(new MySqlParameter("@ADDRESS1", MySqlType.Char, 35, "ADDRESS1"));
            cmd.Parameters.Add(new MySqlParameter("@ADDRESS2", MySqlType.Char, 35, "ADDRESS2"));
            cmd.Parameters.Add(new MySqlParameter("@ADDRESS3", MySqlType.Char, 35, "ADDRESS3"));
            cmd.Parameters.Add(new MySqlParameter("@CONTACT", MySqlType.Char, 35, "CONTACT"));
            cmd.Parameters.Add(new MySqlParameter("@TEL_NO", MySqlType.Char, 14, "TEL_NO"));
            cmd.Parameters.Add(new MySqlParameter("@FAX_NO", MySqlType.Char, 14, "FAX_NO"));
            cmd.Parameters.Add(new MySqlParameter("@BANK_NAME", MySqlType.Char, 70, "BANK_NAME"));
            cmd.Parameters.Add(new MySqlParameter("@BANK_PLACE", MySqlType.Char, 70, "BANK_PLACE"));
            cmd.Parameters.Add(new MySqlParameter("@BRANCH_NO", MySqlType.Char, 17, "BRANCH_NO"));
            cmd.Parameters.Add(new MySqlParameter("@BANK_ACCT", MySqlType.Char, 17, "BANK_ACCT"));
            cmd.Parameters.Add(new MySqlParameter("@EDI_NO", MySqlType.Char, 35, "EDI_NO"));
            cmd.Parameters.Add(new MySqlParameter("@CTRL_CODE", MySqlType.Char, 3, "CTRL_CODE"));
            cmd.Parameters.Add(new MySqlParameter("@OriginalCODE", MySqlType.Char, FieldKey_Size.Receiver, "CODE"));
        }
        /// <summary>
        /// OleDb binds parameters by position, not by name, so the order added here follows the
        /// placeholder order in the INSERT and UPDATE text; keep the three overloads and the
        /// command strings in step.
        /// </summary>
        private void SetCommandParameter_TableColumn(ref OleDbCommand cmd)
        {
            cmd.Parameters.Clear();
            cmd.Connection = DBConnect.AccessConnection;
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add(new OleDbParameter("@CODE", OleDbType.Char, 8, "CODE"));
            cmd.Parameters.Add(new OleDbParameter("@NAME", OleDbType.Char, 35, "NAME"));
            cmd.Parameters.Add(new OleDbParameter("@ADDRESS1", OleDbType.Char, 35, "ADDRESS1"));
            cmd.Parameters.Add(new OleDbParameter("@ADDRESS2", OleDbType.Char, 35, "ADDRESS2"));
            cmd.Parameters.Add(new OleDbParameter("@ADDRESS3", OleDbType.Char, 35, "ADDRESS3"));
            cmd.Parameters.Add(new OleDbParameter("@CONTACT", OleDbType.Char, 35, "CONTACT"));
            cmd.Parameters.Add(new OleDbParameter("@TEL_NO", OleDbType.Char, 14, "TEL_NO"));
            cmd.Parameters.Add(new OleDbParameter("@FAX_NO", OleDbType.Char, 14, "FAX_NO"));
            cmd.Parameters.Add(new OleDbParameter("@BANK_NAME", OleDbType.Char, 70, "BANK_NAME"));
            cmd.Parameters.Add(new OleDbParameter("@BANK_PLACE", OleDbType.Char, 70, "BANK_PLACE"));
            cmd.Parameters.Add(new OleDbParameter("@BRANCH_NO", OleDbType.Char, 17, "BRANCH_NO"));
            cmd.Parameters.Add(new OleDbParameter("@BANK_ACCT", OleDbType.Char, 17, "BANK_ACCT"));
            cmd.Parameters.Add(new OleDbParameter("@EDI_NO", OleDbType.Char, 35, "EDI_NO"));
            cmd.Parameters.Add(new OleDbParameter("@CTRL_CODE", OleDbType.Char, 3, "CTRL_CODE"));
            cmd.Parameters.Add(new OleDbParameter("@OriginalCODE", OleDbType.Char, FieldKey_Size.Receiver, "CODE"));
        }
        #endregion

        #region  Save value into input fields and video reverse object
        /// <summary>
        /// Copies the editors into ReceiverFields for the duplicate check and the save. Tel and fax
        /// drop the mask punctuation: for (012)-345678901, Substring(1, 3) gives 012 and
        /// Substring(6) gives 345678901, stored as 012345678901. Text shorter than 6 characters is
        /// kept as typed. The control code is trimmed here; SaveTableRow trims the others later.
        /// </summary>
        private void SaveToReceiverValue()
        {
            ReceiverFields.Code = this.txtReceiver.Text;
            ReceiverFields.Name = this.txtName.Text;
            ReceiverFields.Address1 = this.txtAddr1.Text;
            ReceiverFields.Address2 = this.txtAddr2.Text;
            ReceiverFields.Address3 = this.txtAddr3.Text;
            ReceiverFields.Contact = this.txtContact.Text;
            ReceiverFields.Tel_No = this.txtTelNo.Text.Length >= 6 ? this.txtTelNo.Text.Substring(1, 3) + this.txtTelNo.Text.Substring(6) : this.txtTelNo.Text;
            ReceiverFields.Fax_No = this.txtFaxNo.Text.Length >= 6 ? this.txtFaxNo.Text.Substring(1, 3) + this.txtFaxNo.Text.Substring(6) : this.txtFaxNo.Text;
            ReceiverFields.Bank_Name = this.txtBankName.Text;
            ReceiverFields.Bank_Place = this.txtBankPlace.Text;
            ReceiverFields.Branch_No = this.txtBranchNo.Text;
            ReceiverFields.Bank_Acct = this.txtAcctNo.Text;
            ReceiverFields.Ctrl_Code = this.txtCtrlCode.Text.Trim();
            // TP_Name is filled from the contact editor; SaveTableRow does not write it to the
            // row.
            ReceiverFields.TP_Name = this.txtContact.Text;
            ReceiverFields.EDI_No = this.txtEDINo.Text;

        }

        /// <summary>
        /// Recolours all editors to mark values loaded from a grid row; nothing in this form sets
        /// the colour back.
        /// </summary>
        private void SetForeGroundColor()
        {
            Color ForeGroundColor;
            ForeGroundColor = Color.SlateBlue;
            this.txtReceiver.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtName.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtAddr1.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtAddr2.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtAddr3.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtTelNo.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtFaxNo.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtContact.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtBankName.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtBankPlace.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtBranchNo.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtAcctNo.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtCtrlCode.Properties.Appearance.ForeColor = ForeGroundColor;
            this.txtEDINo.Properties.Appearance.ForeColor = ForeGroundColor;
        }

        /// <summary>
        /// Reverse of SaveToReceiverValue without the mask handling: stored tel and fax digits go
        /// straight into the masked editors.
        /// </summary>
        private void SaveToInputFields()
        {
            this.txtReceiver.Text = ReceiverFields.Code;
            this.txtName.Text = ReceiverFields.Name;
            this.txtAddr1.Text = ReceiverFields.Address1;
            this.txtAddr2.Text = ReceiverFields.Address2;
            this.txtAddr3.Text = ReceiverFields.Address3;
            this.txtTelNo.Text = ReceiverFields.Tel_No;
            this.txtFaxNo.Text = ReceiverFields.Fax_No;
            this.txtContact.Text = ReceiverFields.Contact;
            this.txtBankName.Text = ReceiverFields.Bank_Name;
            this.txtBankPlace.Text = ReceiverFields.Bank_Place;
            this.txtBranchNo.Text = ReceiverFields.Branch_No;
            this.txtAcctNo.Text = ReceiverFields.Bank_Acct;
            this.txtCtrlCode.Text = ReceiverFields.Ctrl_Code;
            this.txtEDINo.Text = ReceiverFields.EDI_No;
        }

        /// <summary>
        /// Static so that FetchReceiver can use it. Fills the shared ReceiverFields from a row,
        /// trimming each value; dr must not be null.
        /// </summary>
        private static void GetReceiverData(DataRow dr)
        {
            ReceiverFields.Code = dr["CODE"].ToString().Trim();
            ReceiverFields.Name = dr["NAME"].ToString().Trim();
            ReceiverFields.Address1 = dr["ADDRESS1"].ToString().Trim();
            ReceiverFields.Address2 = dr["ADDRESS2"].ToString().Trim();
            ReceiverFields.Address3 = dr["ADDRESS3"].ToString().Trim();
            ReceiverFields.Tel_No = dr["TEL_NO"].ToString().Trim();
            ReceiverFields.Fax_No = dr["FAX_NO"].ToString().Trim();
            ReceiverFields.Contact = dr["CONTACT"].ToString().Trim();
            ReceiverFields.Bank_Name = dr["BANK_NAME"].ToString().Trim();
            ReceiverFields.Bank_Place = dr["BANK_PLACE"].ToString().Trim();
            ReceiverFields.Branch_No = dr["BRANCH_NO"].ToString().Trim();
            ReceiverFields.Bank_Acct = dr["BANK_ACCT"].ToString().Trim();
            ReceiverFields.Ctrl_Code = dr["CTRL_CODE"].ToString().Trim();
            ReceiverFields.EDI_No = dr["EDI_NO"].ToString().Trim();
            return;
        }
        #endregion

        #region  Selection of Record
        /// <summary>
        /// A plain click on a data row shows that row in the entry panel for viewing. It does not
        /// tick the row or move mPointer. Negative handles, such as the auto-filter row or empty
        /// space, are ignored.
        /// </summary>
        private void gridReceiverListing_MouseClick(object sender, MouseEventArgs e)
        {
            GridHitInfo info = gridView1.CalcHitInfo(new Point(e.X, e.Y));

            DevExpress.XtraGrid.Views.Base.ColumnView cv = (ColumnView)gridReceiverListing.MainView;

            if (info.RowHandle > -1)
            {
                DataRow dr = cv.GetDataRow(info.RowHandle);
                GetReceiverData(dr);
                SaveToInputFields();
                SetForeGroundColor();
            }

            return;
        }

        /// <summary>
        /// Clears the previous row's tick when a different row is clicked, then shows the clicked
        /// row in the editors. For example, with mPointer[0] at its start value 0, a first click on
        /// the tick of row 3 writes false into row 0 and sets mPointer[0] to 3.
        /// </summary>
        private void repositoryItemCheckEdit1_Click(object sender, EventArgs e)
        {
            int iRowHandle;
            DataRow dr;

            iRowHandle = gridView1.FocusedRowHandle;
            // Negative handles, such as the auto-filter row, are not data rows.
            if (iRowHandle < 0)
            {
                return;
            }

            if (mPointer.Length > 0)
            {
                if (mPointer[0] != iRowHandle)
                {
                    // The row handle is the row's place in the grid as sorted and filtered, so
                    // the view gives its data row, or null once the row is no longer shown.
                    dr = gridView1.GetDataRow(mPointer[0]);
                    if (dr != null)
                    {
                        dr["SELECT"] = false;
                    }
                    mPointer[0] = iRowHandle;
                }
            }
            else
            {
                mPointer[0] = iRowHandle;
            }

            DataRow dr1 = gridView1.GetDataRow(iRowHandle);
            GetReceiverData(dr1);
            SaveToInputFields();
            SetForeGroundColor();

            return;
        }
        #endregion

        #region  General Functions
        /// <summary>
        /// Looks up a receiver by a DataTable filter expression in any DataSet holding the receiver
        /// table and loads the first match into ReceiverFields. Returns false with ReceiverFields
        /// unchanged when nothing matches. A bad filter or a missing table throws to the caller,
        /// since nothing here catches it.
        /// </summary>
        public static bool FetchReceiver(DataSet DBDataset, string mSQL)
        {
            bool boolreturn = false;

            DataRow[] drs = DBDataset.Tables[TableName.Receiver].Select(mSQL);
            if (drs.Length > 0)
            {
                GetReceiverData(drs[0]);
                boolreturn = true;
            }
            else
            {
                boolreturn = false;
            }


            return boolreturn;
        }

        /// <summary>
        /// Returns a FieldName_Receiver for the first row that matches the filter, with empty
        /// strings in every field when nothing matches. Errors are shown in a message box and the
        /// object is still returned. If a read fails part way, for example on a column the table
        /// lacks, the fields set before that point keep their values.
        /// </summary>
        public FieldName_Receiver GetFieldName_Receiver(DataSet DBDataset, string mFilterCode)
        {
            DataRow[] DRArray;
            FieldName_Receiver Receiver_Details = new FieldName_Receiver();

            this.Init_ReceiverClass(ref Receiver_Details);

            try
            {
                DRArray = DBDataset.Tables[TableName.Receiver].Select(mFilterCode);
                if (DRArray.Length > 0)
                {
                    this.Update_ReceiverObject(DRArray[0], ref Receiver_Details);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Get Receiver Info ");
            }

            return Receiver_Details;
        }

        /// <summary>
        /// Every field starts as an empty string, so a miss yields empty strings rather than nulls.
        /// </summary>
        void Init_ReceiverClass(ref FieldName_Receiver Receiver_Details)
        {
            Receiver_Details.Code = "";
            Receiver_Details.Name = "";
            Receiver_Details.Address1 = "";
            Receiver_Details.Address2 = "";
            Receiver_Details.Address3 = "";
            Receiver_Details.TelNo = "";
            Receiver_Details.FaxNo = "";
            Receiver_Details.Contact = "";
            Receiver_Details.Bank_Name = "";
            Receiver_Details.Bank_Place = "";
            Receiver_Details.Bank_AcctNo = "";
            Receiver_Details.Branch_No = "";
            Receiver_Details.CTRL_CODE = "";
            Receiver_Details.Partner_NAME = "";
            Receiver_Details.EDI_No = "";
        }

        /// <summary>
        /// DataRow column lookup ignores case when the name is unique, so Name, Contact and
        /// Bank_Acct find the upper-case columns. Partner_NAME comes from the TP_NAME column.
        /// </summary>
        void Update_ReceiverObject(DataRow dr, ref FieldName_Receiver Receiver_Details)
        {
            Receiver_Details.Code = dr["CODE"].ToString().Trim();
            Receiver_Details.Name = dr["Name"].ToString().Trim();
            Receiver_Details.Address1 = dr["ADDRESS1"].ToString().Trim();
            Receiver_Details.Address2 = dr["ADDRESS2"].ToString().Trim();
            Receiver_Details.Address3 = dr["ADDRESS3"].ToString().Trim();
            Receiver_Details.TelNo = dr["TEL_NO"].ToString().Trim();
            Receiver_Details.FaxNo = dr["FAX_NO"].ToString().Trim();
            Receiver_Details.Contact = dr["Contact"].ToString().Trim();
            Receiver_Details.Bank_Name = dr["Bank_Name"].ToString().Trim();
            Receiver_Details.Bank_Place = dr["Bank_Place"].ToString().Trim();
            Receiver_Details.Bank_AcctNo = dr["Bank_Acct"].ToString().Trim();
            Receiver_Details.Branch_No = dr["BRANCH_NO"].ToString().Trim();
            Receiver_Details.CTRL_CODE = dr["CTRL_CODE"].ToString().Trim();
            Receiver_Details.Partner_NAME = dr["TP_NAME"].ToString().Trim();
            Receiver_Details.EDI_No = dr["EDI_No"].ToString().Trim();
        }
        #endregion

    }
}
