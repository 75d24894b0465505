using System;
using System.Windows.Forms;

namespace Utility_Program
{
    public partial class Form1 : Form
    {
        private void CheckIfTablesHaveBeenCreated()
        {
            try
            {
                string SQLCommand;

                //CustomersVendorsForms 
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeCustomerCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeCustomerCode] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeInventoryCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeInventoryCode] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeLotTrack]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeLotTrack] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeVendorCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeVendorCode] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);

                //xtraJobCosting
                SQLCommand =
                "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspExtOrdJUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspExtOrdJUpdate] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspExtOrdSOUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspExtOrdSOUpdate] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspExtOrdUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspExtOrdUpdate] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspInvNoteUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspInvNoteUpdate] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspNewAccNo]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspNewAccNo] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspRepJUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspRepJUpdate] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspRepSOUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspRepSOUpdate] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);

                //xtraFixedAssetsForms
                SQLCommand =
                        "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeAssetCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeAssetCode] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);

                //Inventory forms
                SQLCommand =
                    "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ztrew_ChangeSupplierOnPO]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[ztrew_ChangeSupplierOnPO] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                    "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ztrew_MergeItemCodes]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[ztrew_MergeItemCodes] ";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                    "IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ztrewMergeLog]') AND type in (N'U')) " +
                    "CREATE TABLE [dbo].ztrewMergeLog( [MergeID] [int] IDENTITY(1,1) NOT NULL, [Date] [datetime] NULL, [OldCodeID] [varchar](20) NULL, [OldCode] [varchar](50) NULL, [OldCodeDescription] [varchar](500) NULL, [NewCodeID] [varchar](20) NULL, [NewCode] [varchar](50) NULL, [NewCodeDescription] [varchar](500) NULL " +
                    ") ON [PRIMARY]";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);

                //ExchRateRev forms
                SQLCommand =
                    "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewUMDefault]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                    " CREATE TABLE [dbo].[ztrewUMDefault] ( [ID]\t[varchar]\t(50) PRIMARY KEY NOT NULL , " +
                    "[GLACC] [nvarchar] (70) NULL " +
                    " ) ON [primary]";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                    "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewForCurRevalue]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                    " CREATE TABLE [dbo].[ztrewForCurRevalue] ( [ID]\t[bigint]\tIDENTITY(1,1) PRIMARY KEY NOT NULL , " +
                    "[CurrencyID] [int] NULL, " +
                    " [TxDate] [datetime] NULL, " +
                    " [PostARID] [bigint] NULL, " +
                    " [PostAPID] [bigint] NULL, " +
                    " [PostGLID1] [bigint] NULL, " +
                    " [PostGLID2] [bigint] NULL, " +
                    " [RevDate] [datetime] NULL, " +
                    " [PostARRevID] [bigint] NULL, " +
                    " [PostAPRevID] [bigint] NULL, " +
                    " [PostGLRevID1] [bigint] NULL, " +
                    " [PostGLRevID2] [bigint] NULL, " +
                    " ) ON [primary]";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                    "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewForCurRevalueDetails]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                    " CREATE TABLE [dbo].[ztrewForCurRevalueDetails] ( [ID]\t[bigint]\tIDENTITY(1,1) PRIMARY KEY NOT NULL , " +
                    "[ForCurRevalueID] [bigint] NULL, " +
                    " [PostARID] [bigint] NULL, " +
                    " [PostAPID] [bigint] NULL, " +
                    " ) ON [primary]";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
                SQLCommand =
                    "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewForCurRevalueNextRefNo]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                    " CREATE TABLE [dbo].[ztrewForCurRevalueNextRefNo] ( [ID]\t[bigint]\tIDENTITY(1,1) PRIMARY KEY NOT NULL , " +
                    "[Prefix] [varchar] (50) NULL, " +
                    " [NextRefNo] [bigint] NULL, " +
                    " ) ON [primary]";
                Pastel.Evolution.DatabaseContext.ExecuteCommandNonQuery(SQLCommand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void bbiRegister_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ThymeTech.Registration.Register("UM", "");
        }

        private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void bbiInvoiceResetPrintStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmResetPrintStatus frm = new Utility_Module.GUI.frmResetPrintStatus();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiJobNumRepCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.frmChangeJobRepCode frm = new Utility_Module.frmChangeJobRepCode();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiJobNumExtOrderNum_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.frmChangeExternalOrderNo frm = new Utility_Module.frmChangeExternalOrderNo();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiProjectCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.frmChangeProjectCodeOnLine frm = new Utility_Module.frmChangeProjectCodeOnLine();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbi_Sales_Or_COS_Account_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmChangeSalesCOSAccount frm = new Utility_Module.GUI.frmChangeSalesCOSAccount();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiGLProjectCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.frmChangeGLProjectCode frm = new Utility_Module.frmChangeGLProjectCode();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiGLAccountType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmChangeGLAccountType frm = new Utility_Module.GUI.frmChangeGLAccountType();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiGLAccountNumber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmChangeGLAccountCode frm = new Utility_Module.GUI.frmChangeGLAccountCode();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiInventoryLotItems_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmTurnLotTrackingOnOrOff frm = new Utility_Module.GUI.frmTurnLotTrackingOnOrOff();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiInventoryMergeItemCodes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmMergeItemCodes frm = new Utility_Module.GUI.frmMergeItemCodes();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiFixedAssetsAssetCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmChangeFixedAssetCode frm = new Utility_Module.GUI.frmChangeFixedAssetCode();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiCurrRevalueARbyCustomer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Form FormToUse = new Utility_Module.frmFCDebtorsReval(configFile);
            FormToUse.MdiParent = this;
            FormToUse.Show();
        }

        private void bbiCurrRevalueARbyTransaction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Form FormToUse = new Utility_Module.frmFCARTransactionReval(configFile);
            FormToUse.MdiParent = this;
            FormToUse.Show();
        }

        private void bbiCurrRevalueARReverseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmFCReverseRevaluationsDebtors frm = new Utility_Module.GUI.frmFCReverseRevaluationsDebtors();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiCurrRevalueAPbySupplier_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Form FormToUse = new Utility_Module.frmFCCreditorsReval(configFile);
            FormToUse.MdiParent = this;
            FormToUse.Show();
        }

        private void bbiCurrRevalueAPbyTransaction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Form FormToUse = new Utility_Module.frmFCAPTransactionReval(configFile);
            FormToUse.MdiParent = this;
            FormToUse.Show();
        }

        private void bbiCurrRevalueAPReverseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.GUI.frmFCReverseRevaluationsCreditors frm = new Utility_Module.GUI.frmFCReverseRevaluationsCreditors();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiHelpAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int ModuleDaysLeft = ThymeTech.Registration.DaysLeft("UM", "", true);

            System.Windows.Forms.Form frm = new ThymeTech.frmAbout("Utility Module", Pastel.Evolution.DatabaseContext.CompatibleDatabaseVersion,
                Pastel.Evolution.DatabaseContext.CompatibleDatabaseVersion, ModuleDaysLeft);
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiHelpWebsite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("http://vendor-site.example");
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Program.frmCreateNewSegmentedInventoryItem frm = new frmCreateNewSegmentedInventoryItem();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiBulkQtyUpdateOnSO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.frmBulkSOQtyUpdate frm = new Utility_Module.frmBulkSOQtyUpdate();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiProcessedDocumentDetailsUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Utility_Module.frmProcessedDocumentUpdate frm = new Utility_Module.frmProcessedDocumentUpdate();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiBranchRevalue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form FormToUse = new Utility_Module.frmRevalueBankAccount();
            FormToUse.MdiParent = this;
            FormToUse.Show();
        }

        private void BbiUDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form FormToUse = new Utility_Module.GUI.frmUDFUpdate();
            FormToUse.MdiParent = this;
            FormToUse.Show();
        }

        private void BbiUDFDocLines_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form FormToUse = new Utility_Module.frmUDFLineUpdate();
            FormToUse.MdiParent = this;
            FormToUse.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
