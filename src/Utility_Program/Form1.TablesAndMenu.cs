/*
 * Prepares the database objects the utility relies on and connects the main window's DevExpress
 * bar items to the tool forms. CheckIfTablesHaveBeenCreated drops a set of stored procedures when
 * they exist and creates several log, default and foreign currency revaluation tables only when
 * they are absent. It then rebuilds a scalar function and a procedure that pivots user-defined
 * field values for InvNum. Every statement goes through the shared sql field and
 * DatabaseContext.ExecuteCommandNonQuery inside one try/catch, so the first failure skips
 * everything after it. Each menu handler creates a new form, makes this window its MDI parent and
 * shows it.
 */
using System;
using System.Windows.Forms;
using Pastel.Evolution;
using ThymeTech;
using Utility_Module;
using Utility_Module.GUI;

namespace Utility_Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every statement guards itself with an existence check, so the method can run again on a
        /// database that is already set up. Existing tables and their rows are kept, while the
        /// function and procedure at the end are always dropped and recreated from the text below.
        /// Each statement is sent as its own command because CREATE FUNCTION and CREATE PROC must
        /// be the first statement in their batch.
        /// </summary>
        private void CheckIfTablesHaveBeenCreated()
        {
            // No transaction is visible here, so statements that ran before a failure stay
            // applied, and the statements after it are never run.
            try
            {
                // The OBJECTPROPERTY IsProcedure test restricts the drop to a procedure of that
                // name. If no such procedure exists, the statement does nothing and raises no
                // error.
                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeCustomerCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeCustomerCode] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeInventoryCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeInventoryCode] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeLotTrack]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeLotTrack] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeVendorCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeVendorCode] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspExtOrdJUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspExtOrdJUpdate] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspExtOrdSOUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspExtOrdSOUpdate] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspExtOrdUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspExtOrdUpdate] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspInvNoteUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspInvNoteUpdate] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspNewAccNo]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspNewAccNo] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspRepJUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspRepJUpdate] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspRepSOUpdate]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspRepSOUpdate] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[zspChangeAssetCode]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[zspChangeAssetCode] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // The two ztrew_ procedures are dropped with the same guarded pattern as the zsp
                // procedures above.
                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ztrew_ChangeSupplierOnPO]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[ztrew_ChangeSupplierOnPO] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                sql = "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ztrew_MergeItemCodes]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[ztrew_MergeItemCodes] ";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // Type 'U' limits the existence check to user tables. MergeID is an identity
                // column starting at 1 and stepping by 1, so the server numbers the log rows and
                // callers insert only the other columns.
                sql = "IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ztrewMergeLog]') AND type in (N'U')) CREATE TABLE [dbo].ztrewMergeLog( [MergeID] [int] IDENTITY(1,1) NOT NULL, [Date] [datetime] NULL, [OldCodeID] [varchar](20) NULL, [OldCode] [varchar](50) NULL, [OldCodeDescription] [varchar](500) NULL, [NewCodeID] [varchar](20) NULL, [NewCode] [varchar](50) NULL, [NewCodeDescription] [varchar](500) NULL ) ON [PRIMARY]";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // ID is the primary key, so the server rejects a second row with the same ID.
                // GLACC may be NULL. The \t escapes only put tab whitespace into the SQL text.
                sql = "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewUMDefault]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                        " CREATE TABLE [dbo].[ztrewUMDefault] ( [ID]\t[varchar]\t(50) PRIMARY KEY NOT NULL , [GLACC] [nvarchar] (70) NULL " +
                        " ) ON [primary]";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // Foreign Currency Revaluation
                sql = "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewForCurRevalue]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                        " CREATE TABLE [dbo].[ztrewForCurRevalue] ( [ID]\t[bigint]\tIDENTITY(1,1) PRIMARY KEY NOT NULL , [CurrencyID] [int] NULL, " +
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
                // Each row pairs a TxDate with AR, AP and two GL posting IDs. It also holds a
                // RevDate with matching Rev posting IDs. Every column except the identity ID is
                // nullable, so the two sets can be filled at different times.
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // ForCurRevalueID holds the ID of a ztrewForCurRevalue row. No foreign key is
                // declared, so the server does not check that link, and deleting a parent row
                // leaves its detail rows in place.
                sql = "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewForCurRevalueDetails]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                        " CREATE TABLE [dbo].[ztrewForCurRevalueDetails] ( [ID]\t[bigint]\tIDENTITY(1,1) PRIMARY KEY NOT NULL , [ForCurRevalueID] [bigint] NULL, " +
                        " [PostARID] [bigint] NULL, " +
                        " [PostAPID] [bigint] NULL, " +
                        " ) ON [primary]";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // Prefix carries no unique constraint, so the server will not stop two rows from
                // sharing a prefix. Any lookup of NextRefNo by prefix depends on the callers
                // keeping one row per prefix.
                sql = "if not exists (select * from sysobjects where id = object_id(N'[dbo].[ztrewForCurRevalueNextRefNo]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) " +
                        " CREATE TABLE [dbo].[ztrewForCurRevalueNextRefNo] ( [ID]\t[bigint]\tIDENTITY(1,1) PRIMARY KEY NOT NULL , [Prefix] [varchar] (50) NULL, " +
                        " [NextRefNo] [bigint] NULL, " +
                        " ) ON [primary]";
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // User-Defined-Fields
                // Returns the latest selection of a multi-select UDF value as a comma separated string e.g. Running, Soccer
                sql = @"IF EXISTS (SELECT 1 FROM sys.objects WHERE name = 'zfthymeLatestUDFValue' AND [type] = 'FN')
                        DROP FUNCTION zfthymeLatestUDFValue ";
                // Type 'FN' matches a scalar function. Dropping it first lets the CREATE below run
                // on every startup without an "already exists" error.
                DatabaseContext.ExecuteCommandNonQuery(sql);
                // For one TableID and UserDictID pair, the subquery returns the UserValue of the
                // _etblUserHistLink row with the newest LastModifiedDate. When no row matches, the
                // function returns NULL. Two rows with the same newest date leave the TOP 1 choice
                // between them undefined.
                sql = @"CREATE FUNCTION zfthymeLatestUDFValue(@tableID bigint, @userDictID int)
                        RETURNS varchar(1024)
                        WITH EXECUTE AS CALLER
                        AS 
                        BEGIN
                        	RETURN (SELECT TOP 1 UserValue 
                        			FROM _etblUserHistLink 
                        			WHERE TableID = @tableID 
                        			  AND UserDictID = @userDictID 
                        			ORDER BY LastModifiedDate DESC)
                        END ";
                DatabaseContext.ExecuteCommandNonQuery(sql);
                // The procedure is dropped before it is recreated, for the same reason as the
                // function above. sys.procedures lists only procedures, so no other object type
                // with this name is touched.
                sql = @"IF EXISTS (SELECT 1 FROM sys.procedures WHERE name = 'zspthymeGetInvNumUDFs')
                            DROP PROC zspthymeGetInvNumUDFs ";
                DatabaseContext.ExecuteCommandNonQuery(sql);
                // STUFF with FOR XML PATH builds the pivot column list. Fields A and B produce
                // ",[A],[B]", and STUFF removes the first character to give "[A],[B]". PIVOT with
                // MAX(UserValue) then returns one row per TableID with one column per InvNum
                // field. The default @AutoIndex of 0 returns every row, and a positive value adds
                // a WHERE clause for that TableID. With no InvNum fields, @columns stays NULL, so
                // under default NULL concatenation @sql becomes NULL and no result set is
                // returned. The body calls zfthymeLatestUDFValue, which is why the function is
                // created first.
                sql = @"CREATE PROC zspthymeGetInvNumUDFs (@AutoIndex bigint = 0)
                        AS
                        DECLARE @columns varchar(MAX)
                        DECLARE @sql varchar(MAX)

                        -- Generate the list of UDF columns for the table InvNum as a comma separated list like [A],[B],[C] etc...
                        SELECT @columns = STUFF((SELECT ',[' + cFieldName + ']' FROM _rtblUserDict WHERE cTableName = 'InvNum' FOR XML PATH('')), 1, 1, '') 

                        -- Execute the dynamic query below, it has to be dynamic becuase SQL does not allow a SQL select within the IN clause of the PIVOT below.
                        SELECT @sql = 'SELECT PT.*
			                            FROM  
			                            ( 
			   	                            SELECT L.TableID, D.cFieldName, dbo.zfthymeLatestUDFValue(L.TableID, L.UserDictID) AS UserValue
			   	                            FROM _etblUserHistLink L INNER JOIN _rtblUserDict D
			   	 							                            ON L.UserDictID = D.idUserDict	
			                                WHERE UserDictID IN (SELECT idUserDict FROM _rtblUserDict WHERE cTableName = ''InvNum'')) AS SourceTable  
			                            PIVOT  
			                            (  
			                                MAX (UserValue)  
			                                FOR cFieldName IN (' + @columns + ')  
			                            ) AS PT '

                        IF @AutoIndex > 0
	                        SELECT @sql = @sql + 'WHERE PT.TableID = ' + CAST(@AutoIndex AS varchar(50)) 
                        -- Return the results of InvNum table + each UDF on the InvNum table
                        EXEC (@sql) ";
                // Running this statement only stores the procedure. The dynamic SQL inside it runs
                // when the procedure is called.
                DatabaseContext.ExecuteCommandNonQuery(sql);
            }
            catch (Exception ex)
            {
                // The error is shown with the window caption as the title and is not rethrown. The
                // caller carries on as if setup finished, even though the remaining statements
                // were skipped.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Uses the same "UM" key and empty second argument that bbiHelpAbout passes to
        /// Registration.DaysLeft.
        /// </summary>
        private void bbiRegister_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Registration.Register("UM", "");
        }

        private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Application.Exit asks every open form to close, including the MDI children opened by
            // the handlers below, and then ends the message loop.
            Application.Exit();
        }

        private void bbiInvoiceResetPrintStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // MdiParent is set before Show so the form opens inside this window. Each click
            // creates a new instance, so clicking again opens another copy rather than focusing
            // the existing one. The handlers below follow the same pattern.
            Utility_Module.GUI.frmResetPrintStatus frmResetPrintStatus = new Utility_Module.GUI.frmResetPrintStatus();
            frmResetPrintStatus.MdiParent = this;
            frmResetPrintStatus.Show();
        }

        private void bbiJobNumRepCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the job rep code tool as another MDI child, using the same pattern as above.
            Utility_Module.frmChangeJobRepCode frm = new Utility_Module.frmChangeJobRepCode();
            frm.MdiParent = this;
            frm.Show();
        }

        private void bbiJobNumExtOrderNum_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the external order number tool as an MDI child.
            Utility_Module.frmChangeExternalOrderNo frmChangeExternalOrderNo = new Utility_Module.frmChangeExternalOrderNo();
            frmChangeExternalOrderNo.MdiParent = this;
            frmChangeExternalOrderNo.Show();
        }

        private void bbiProjectCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the line project code tool as an MDI child.
            Utility_Module.frmChangeProjectCodeOnLine frmChangeProjectCodeOnLine = new Utility_Module.frmChangeProjectCodeOnLine();
            frmChangeProjectCodeOnLine.MdiParent = this;
            frmChangeProjectCodeOnLine.Show();
        }

        private void bbi_Sales_Or_COS_Account_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the sales or cost-of-sales account tool as an MDI child.
            Utility_Module.GUI.frmChangeSalesCOSAccount frmChangeSalesCOSAccount = new Utility_Module.GUI.frmChangeSalesCOSAccount();
            frmChangeSalesCOSAccount.MdiParent = this;
            frmChangeSalesCOSAccount.Show();
        }

        private void bbiGLProjectCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the GL project code tool as an MDI child.
            Utility_Module.frmChangeGLProjectCode frmChangeGLProjectCode = new Utility_Module.frmChangeGLProjectCode();
            frmChangeGLProjectCode.MdiParent = this;
            frmChangeGLProjectCode.Show();
        }

        private void bbiGLAccountType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the GL account type tool as an MDI child.
            Utility_Module.GUI.frmChangeGLAccountType frmChangeGLAccountType = new Utility_Module.GUI.frmChangeGLAccountType();
            frmChangeGLAccountType.MdiParent = this;
            frmChangeGLAccountType.Show();
        }

        private void bbiGLAccountNumber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the GL account code tool as an MDI child.
            Utility_Module.GUI.frmChangeGLAccountCode frmChangeGLAccountCode = new Utility_Module.GUI.frmChangeGLAccountCode();
            frmChangeGLAccountCode.MdiParent = this;
            frmChangeGLAccountCode.Show();
        }

        private void bbiInventoryLotItems_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the lot tracking on/off tool as an MDI child.
            Utility_Module.GUI.frmTurnLotTrackingOnOrOff frmTurnLotTrackingOnOrOff = new Utility_Module.GUI.frmTurnLotTrackingOnOrOff();
            frmTurnLotTrackingOnOrOff.MdiParent = this;
            frmTurnLotTrackingOnOrOff.Show();
        }

        private void bbiInventoryMergeItemCodes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the merge item codes form as an MDI child.
            Utility_Module.GUI.frmMergeItemCodes frmMergeItemCodes = new Utility_Module.GUI.frmMergeItemCodes();
            frmMergeItemCodes.MdiParent = this;
            frmMergeItemCodes.Show();
        }

        private void bbiFixedAssetsAssetCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the fixed asset code tool as an MDI child.
            Utility_Module.GUI.frmChangeFixedAssetCode frmChangeFixedAssetCode = new Utility_Module.GUI.frmChangeFixedAssetCode();
            frmChangeFixedAssetCode.MdiParent = this;
            frmChangeFixedAssetCode.Show();
        }

        private void bbiCurrRevalueARbyCustomer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The four revaluation forms built with this.configFile get this window's
            // configuration path through their constructors. The reverse-all forms take no
            // arguments.
            Form frmFCDebtorsReval = new Utility_Module.frmFCDebtorsReval(this.configFile);
            frmFCDebtorsReval.MdiParent = this;
            frmFCDebtorsReval.Show();
        }

        private void bbiCurrRevalueARbyTransaction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Receives configFile in the same way as the customer revaluation form above.
            Form frmFCARTransactionReval = new Utility_Module.frmFCARTransactionReval(this.configFile);
            frmFCARTransactionReval.MdiParent = this;
            frmFCARTransactionReval.Show();
        }

        private void bbiCurrRevalueARReverseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the debtors reverse-all form without configFile, unlike the debtors
            // revaluation forms above.
            Utility_Module.GUI.frmFCReverseRevaluationsDebtors frmFCReverseRevaluationsDebtors = new Utility_Module.GUI.frmFCReverseRevaluationsDebtors();
            frmFCReverseRevaluationsDebtors.MdiParent = this;
            frmFCReverseRevaluationsDebtors.Show();
        }

        private void bbiCurrRevalueAPbySupplier_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Receives configFile in the same way as the AR revaluation forms.
            Form frmFCCreditorsReval = new Utility_Module.frmFCCreditorsReval(this.configFile);
            frmFCCreditorsReval.MdiParent = this;
            frmFCCreditorsReval.Show();
        }

        private void bbiCurrRevalueAPbyTransaction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Receives configFile in the same way as the other revaluation forms.
            Form frmFCAPTransactionReval = new Utility_Module.frmFCAPTransactionReval(this.configFile);
            frmFCAPTransactionReval.MdiParent = this;
            frmFCAPTransactionReval.Show();
        }

        private void bbiCurrRevalueAPReverseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the creditors counterpart of the debtors reverse-all form, also without
            // configFile.
            Utility_Module.GUI.frmFCReverseRevaluationsCreditors frmFCReverseRevaluationsCreditors = new Utility_Module.GUI.frmFCReverseRevaluationsCreditors();
            frmFCReverseRevaluationsCreditors.MdiParent = this;
            frmFCReverseRevaluationsCreditors.Show();
        }

        private void bbiHelpAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The days-left figure is read on each click, so the About form shows the value at the
            // time it opens. The third argument is passed as true here, and Register above does
            // not take it.
            int DaysLeft = Registration.DaysLeft("UM", "", true);
            // DatabaseContext.CompatibleDatabaseVersion fills both version arguments, so the About
            // form receives the same value twice.
            Form frmAbout = new ThymeTech.frmAbout("Utility Module", DatabaseContext.CompatibleDatabaseVersion, DatabaseContext.CompatibleDatabaseVersion, DaysLeft);
            frmAbout.MdiParent = this;
            frmAbout.Show();
        }

        private void bbiHelpWebsite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Process.Start hands the web address to the shell, which opens it with the default
            // handler.
            System.Diagnostics.Process.Start("http://www.utility-vendor.example"); 
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // barButtonItem1 opens the segmented inventory item form in the same MDI pattern. Its
            // name follows the designer default rather than the bbi naming used elsewhere.
            Form frmSegmentedInventory = new frmCreateNewSegmentedInventoryItem();
            frmSegmentedInventory.MdiParent = this;
            frmSegmentedInventory.Show();            
        }

        private void bbiBulkQtyUpdateOnSO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the bulk sales order quantity update form as an MDI child.
            Utility_Module.frmBulkSOQtyUpdate frmBulkSOQtyUpdate = new Utility_Module.frmBulkSOQtyUpdate();
            frmBulkSOQtyUpdate.MdiParent = this;
            frmBulkSOQtyUpdate.Show();
        }

        private void bbiProcessedDocumentDetailsUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the processed document details update form as an MDI child.
            Utility_Module.frmProcessedDocumentUpdate frmProcessedDocumentUpdate = new Utility_Module.frmProcessedDocumentUpdate();
            frmProcessedDocumentUpdate.MdiParent = this;
            frmProcessedDocumentUpdate.Show();
        }

        private void bbiBranchRevalue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the bank account revaluation form without configFile, unlike the foreign
            // currency revaluation forms.
            Form frmRevalueBankAccount = new Utility_Module.frmRevalueBankAccount();
            frmRevalueBankAccount.MdiParent = this;
            frmRevalueBankAccount.Show();
        }

        private void BbiUDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the user-defined field update form from the GUI namespace as an MDI child.
            Form frmUDFUpdate = new Utility_Module.GUI.frmUDFUpdate();
            frmUDFUpdate.MdiParent = this;
            frmUDFUpdate.Show();
        }

        private void BbiUDFDocLines_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the document line version of the user-defined field update form, which lives
            // in the Utility_Module namespace.
            Form frmUDFLineUpdate = new Utility_Module.frmUDFLineUpdate();
            frmUDFLineUpdate.MdiParent = this;
            frmUDFLineUpdate.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only when disposing is true, meaning the call
            // came through Dispose and not through finalization. base.Dispose runs in both cases
            // so the form's own handle and resources are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
