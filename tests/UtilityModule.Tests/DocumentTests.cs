/*
 * Drives the document-editing tools through their forms against seeded rows. These tools move a GL
 * line to another account, rewrite a processed invoice's or job card's header fields and line
 * note, and edit user-defined fields of invoices and customers. Others rename a GL sub-account or
 * a fixed asset code. Each test inserts its own rows with distinct codes and opens the form from
 * its menu item. It checks the refusal given when a required pick or value is missing or invalid,
 * then saves and reads the tables back to see exactly which rows changed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Utility_Module;
using Utility_Module.GUI;
using Xunit;

namespace UtilityModule.Tests
{
    [Collection("App")]
    public class DocumentTests
    {
        readonly App app;

        public DocumentTests(App app)
        {
            this.app = app;
        }


        [Fact]
        public void ChangeSalesCOSAccountMovesTheGLLine()
        {
            int sales = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType) VALUES ('DS100', 'DS100', 'Sales A', 9)");
            int cos = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType) VALUES ('DS200', 'DS200', 'Sales B', 9)");
            // The insert and SELECT @@IDENTITY run as one batch so the new AutoIdx comes back as
            // the scalar; it is a numeric value, hence the conversion to long.
            long line = System.Convert.ToInt64(app.Scalar("INSERT INTO PostGL (TxDate, AccountLink, Credit, Reference) VALUES ('" + System.DateTime.Today.ToString("yyyy-MM-dd") + "', " + sales + ", 100, 'DSC1'); SELECT @@IDENTITY"));
            var frm = app.Open<frmChangeSalesCOSAccount>("bbi_Sales_Or_COS_Account_ItemClick");
            // Pressing the button before any reference is picked gives exactly one refusal
            // message.
            Assert.Equal(new[] { "Please select Reference No." }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccount").PerformClick()));
            Ui.Run(() =>
            {
                Ui.Field<LookUpEdit>(frm, "cmbSalesReferenceGL").EditValue = "DSC1";
                Ui.Field<LookUpEdit>(frm, "cmbSalesAutoIdxGL").EditValue = line;
                // Reference, line and new account are set in that order, the line being keyed by
                // the AutoIdx read back above.
                Ui.Field<LookUpEdit>(frm, "cmbSalesNewAccountGL").EditValue = cos;
            });
            // Before saving, the description box shows the line's current account, Sales A.
            Assert.Equal("Sales A", Ui.Run(() => Ui.Field<TextBox>(frm, "lblCOSDescription").Text));
            Assert.Equal(new[] { "Account Successfully updated" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccount").PerformClick()));
            Assert.Equal(cos, System.Convert.ToInt32(app.Scalar("SELECT AccountLink FROM PostGL WHERE AutoIdx = " + line)));
            // After the save the box shows the new account's description, so it follows the saved
            // line rather than keeping the old text.
            Assert.Equal("Sales B", Ui.Run(() => Ui.Field<TextBox>(frm, "lblCOSDescription").Text));
            Ui.Run(() => frm.Close());
        }

        /// <summary>Picks a processed document, edits its fields and first line note, and saves.</summary>
        List<string> UpdateDocument(frmProcessedDocumentUpdate frm, int type, long id, string[] shown)
        {
            return Ui.Messages(() =>
            {
                Ui.Field<LookUpEdit>(frm, "cmbDocumentType").EditValue = type;
                Ui.Field<LookUpEdit>(frm, "cmbDocumentNumber").EditValue = id;
                var grid = Ui.Field<DataGridView>(frm, "grdLineNotes");
                // The five boxes fill shown[0] to shown[4] in this order and the grid note fills
                // shown[5], so callers pass an array of six.
                var boxes = new[] { "txtExtOrderNumber", "txtVatNumber", "txtAccountName", "txtPhysicalAddress", "txtDeliveryAddress" };
                for (int i = 0; i < boxes.Length; i++)
                {
                    var box = Ui.Field<TextBox>(frm, boxes[i]);
                    shown[i] = box.Text;
                    // The first three boxes get "New 0", "New 1" and "New 2". The two address
                    // boxes keep their line layout, with each "Old" turned to "New", e.g. "Old
                    // street\nOld town" becomes "New street\nNew town".
                    box.Text = i < 3 ? "New " + i : box.Text.Replace("Old", "New");
                }
                shown[5] = (string)grid.Rows[0].Cells["Column5"].Value;
                grid.Rows[0].Cells["Column5"].Value = "New note";
                Ui.Field<Button>(frm, "btnSave").PerformClick();
            });
        }

        [Fact]
        public void ProcessedDocumentUpdateSavesAnInvoice()
        {
            // Every header field starts with "Old" so each rewritten value can be traced back to
            // its column.
            long inv = System.Convert.ToInt64(app.Scalar("INSERT INTO InvNum (DocType, DocState, InvNumber, ExtOrderNum, cTaxNumber, cAccountName, Address1, Address2, PAddress1) VALUES (0, 4, 'DPD1', 'Old order', 'Old tax', 'Old name', 'Old street', 'Old town', 'Old box'); SELECT @@IDENTITY"));
            app.Sql("INSERT INTO _btblInvoiceLines (iInvoiceID, iLineID, iModule, cDescription, cLineNotes) VALUES (" + inv + ", 1, 1, 'Line', 'Old note')");
            app.Sql("INSERT INTO PostAR (Reference, InvNumKey, cAuditNumber) VALUES ('DPD1', " + inv + ", 'DPDA1'); INSERT INTO PostST (Reference, InvNumKey) VALUES ('DPD1', " + inv + "); INSERT INTO PostGL (Reference, cAuditNumber) VALUES ('DPD1', 'DPDA1')");
            app.Sql("INSERT INTO PostGL (Reference, cAuditNumber, ExtOrderNum) VALUES ('DPD1', 'DPDA2', 'Other')");   // another posting with the same reference
            var frm = app.Open<frmProcessedDocumentUpdate>("bbiProcessedDocumentDetailsUpdate_ItemClick");
            // Saving with no document picked gives exactly one message, and it starts with "Failed
            // to save changes".
            var refused = Ui.Messages(() => Ui.Field<Button>(frm, "btnSave").PerformClick());
            Assert.StartsWith("Failed to save changes", Assert.Single(refused));
            var shown = new string[6];
            Assert.Equal(new[] { "Document [DPD1] successfully updated." }, UpdateDocument(frm, 0, inv, shown));
            // Carriage returns are stripped before comparing. Each address box shows six lines:
            // the physical box holds PAddress1 "Old box" and five blank lines, and the delivery
            // box holds Address1 and Address2 and four blank lines.
            Assert.Equal(new[] { "Old order", "Old tax", "Old name", "Old box\n\n\n\n\n", "Old street\nOld town\n\n\n\n", "Old note" }, shown.Select(t => t.Replace("\r", "")));
            // The address boxes write back line by line: delivery to Address1 to Address3,
            // physical to PAddress1 and PAddress2. SQL Server's default rule is that + with NULL
            // gives NULL, so the string only matches if the emptied Address3 and PAddress2 are
            // saved as empty strings.
            Assert.Equal("New 0|New 1|New 2|New street|New town||New box|", app.Scalar("SELECT ExtOrderNum + '|' + cTaxNumber + '|' + cAccountName + '|' + Address1 + '|' + Address2 + '|' + Address3 + '|' + PAddress1 + '|' + PAddress2 FROM InvNum WHERE AutoIndex = " + inv));
            Assert.Equal("New note", app.Scalar("SELECT cLineNotes FROM _btblInvoiceLines WHERE iInvoiceID = " + inv));
            // The new order number reaches the invoice's PostAR and PostST rows and the PostGL row
            // carrying its audit number DPDA1.
            Assert.Equal("New 0|New 0|New 0", app.Scalar("SELECT A.ExtOrderNum + '|' + S.ExtOrderNum + '|' + G.ExtOrderNum FROM PostAR A, PostST S, PostGL G WHERE A.Reference = 'DPD1' AND S.Reference = 'DPD1' AND G.cAuditNumber = 'DPDA1'"));
            // This PostGL row shares reference DPD1 but has audit number DPDA2, and it keeps
            // "Other": GL postings are matched by audit number, not by reference alone.
            Assert.Equal("Other", app.Scalar("SELECT ExtOrderNum FROM PostGL WHERE cAuditNumber = 'DPDA2'"));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ProcessedDocumentUpdateSavesAJobCardInvoice()
        {
            // Only Address1 and PAddress1 are set, so each address box shows one line followed by
            // five blank ones.
            int job = app.Id("INSERT INTO JobNum (InvNumber, cExtOrderNumber, cTaxNumber, cAccountName, Address1, PAddress1) VALUES ('DJC1', 'Old order', 'Old tax', 'Old name', 'Old street', 'Old box')");
            int gl = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description) VALUES ('DJ100', 'DJ100', 'Job income')");
            // The line's ledger id is the account inserted just above; the grid later shows its
            // code DJ100 in Column2.
            app.Sql("INSERT INTO _btblJCInvoiceLines (iJobNumID, iSource, iLedgerID, cDescription, cLineNotes) VALUES (" + job + ", 2, " + gl + ", 'Labour', 'Old note')");
            // One PostAR and two PostGL rows share reference DJC1; only the rows with Id JCI are
            // expected to take the new order number.
            app.Sql("INSERT INTO PostAR (Id, Reference) VALUES ('JCI', 'DJC1'); INSERT INTO PostGL (Id, Reference) VALUES ('JCI', 'DJC1'); INSERT INTO PostGL (Id, Reference) VALUES ('JL', 'DJC1')");
            var frm = app.Open<frmProcessedDocumentUpdate>("bbiProcessedDocumentDetailsUpdate_ItemClick");
            var shown = new string[6];
            // Document type 99 takes the JobNum AutoIndex as its document number.
            Assert.Equal(new[] { "Document [DJC1] successfully updated." }, UpdateDocument(frm, 99, job, shown));
            Assert.Equal(new[] { "Old order", "Old tax", "Old name", "Old box\n\n\n\n\n", "Old street\n\n\n\n\n", "Old note" }, shown.Select(t => t.Replace("\r", "")));
            Assert.Equal("DJ100", Ui.Run(() => Ui.Field<DataGridView>(frm, "grdLineNotes").Rows[0].Cells["Column2"].Value));
            Assert.Equal("New 0|New 1|New 2|New street|New box", app.Scalar("SELECT cExtOrderNumber + '|' + cTaxNumber + '|' + cAccountName + '|' + Address1 + '|' + PAddress1 FROM JobNum WHERE AutoIndex = " + job));
            Assert.Equal("New note", app.Scalar("SELECT cLineNotes FROM _btblJCInvoiceLines WHERE iJobNumID = " + job));
            // IsNull turns the JL row's untouched NULL into '' so the concatenation is not NULL;
            // the trailing empty part shows that row was left alone.
            Assert.Equal("New 0|New 0|", app.Scalar("SELECT A.ExtOrderNum + '|' + G.ExtOrderNum + '|' + IsNull(L.ExtOrderNum, '') FROM PostAR A, PostGL G, PostGL L WHERE A.Reference = 'DJC1' AND G.Reference = 'DJC1' AND G.Id = 'JCI' AND L.Reference = 'DJC1' AND L.Id = 'JL'"));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void UserDefinedFieldsOfAnInvoiceAreListedByTypeAndSaved()
        {
            // The DocType 0 row is the one edited; the DocType 1 row inserted next must be absent
            // from the document list.
            long inv = System.Convert.ToInt64(app.Scalar("INSERT INTO InvNum (DocType, InvNumber) VALUES (0, 'DUDF1'); SELECT @@IDENTITY"));
            app.Sql("INSERT INTO InvNum (DocType, InvNumber) VALUES (1, 'DUDF1C')");   // a credit note: not an invoice
            // Each string completes the VALUES list after its opening quote with field name,
            // description, field type and lookup options. Types 0, 3, 4 and 5 are read back below
            // as a note, a date, a true/false flag and a choice from "A;B;C".
            var fields = new[] { "ucIDInvNote', 'Note', 0, NULL", "udIDInvDue', 'Due', 3, NULL", "ubIDInvDone', 'Done', 4, NULL", "ulIDInvKind', 'Kind', 5, 'A;B;C'" }
                .Select(f => app.Id("INSERT INTO _rtblUserDict (cTableName, cFieldName, cFieldDescription, iFieldType, cLookupOptions) VALUES ('InvNum', '" + f + ")")).ToArray();
            // One stored value per field; the date "2026-01-31" is expected on screen as
            // "2026/01/31" and the flag "0" as False.
            var old = new[] { "Old note", "2026-01-31", "0", "A" };
            for (int i = 0; i < 4; i++)
                app.Sql("INSERT INTO _etblUserHistLink (UserDictID, TableID, UserValue, LastModifiedDate) VALUES (" + fields[i] + ", " + inv + ", '" + old[i] + "', '01 Jan 2026')");
            var frm = app.Open<frmUDFUpdate>("BbiUDF_ItemClick");
            Assert.Equal(new[] { "Please select Module" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdSaveAllChangesUDFields").PerformClick()));
            var grid = Ui.Field<DataGridView>(frm, "dgvUDFHeader");
            Ui.Run(() =>
            {
                // Module 8 lists invoice references, and the document picker is then set by the
                // InvNum AutoIndex.
                Ui.Field<LookUpEdit>(frm, "cmbModuleUDFs").EditValue = 8;
                Ui.Field<LookUpEdit>(frm, "cmbUDFsInvNo").EditValue = inv;
            });
            Assert.DoesNotContain("DUDF1C", Ui.Run(() => ((System.Data.DataTable)Ui.Field<LookUpEdit>(frm, "cmbUDFsInvNo").Properties.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => r["Reference"].ToString()).ToArray()));
            Assert.Equal(new[] { "Note=Old note", "Due=2026/01/31", "Done=False", "Kind=A" }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[2].Value).ToArray()));
            Ui.Run(() =>
            {
                // The text, flag and list cells are set directly; the date row is edited through
                // its DateTimePicker editing control and committed with EndEdit.
                grid[2, 0].Value = "New note";
                grid.CurrentCell = grid[2, 1];
                grid.BeginEdit(true);
                ((DateTimePicker)grid.EditingControl).Value = new System.DateTime(2026, 2, 28);
                grid.EndEdit();
                grid[2, 2].Value = true;
                grid[2, 3].Value = "C";
            });
            Assert.IsType<CalendarCell>(Ui.Run(() => grid[2, 1]));
            // Once editing has ended, the cell holds the date as "yyyy/MM/dd"; "still editing"
            // would appear if the control were still open.
            Assert.Equal("2026/02/28", Ui.Run(() => grid.EditingControl == null ? grid[2, 1].Value : "still editing"));
            Assert.Equal(new[] { "Changes Saved" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdSaveAllChangesUDFields").PerformClick()));
            // Read back through a database function giving the latest value per field: the text as
            // entered, the date as "yyyy-MM-dd", the flag as "1" and the list choice "C".
            Assert.Equal(new[] { "New note", "2026-02-28", "1", "C" }, fields.Select(f => app.Scalar("SELECT dbo.zfthymeLatestUDFValue(" + inv + ", " + f + ")")).ToArray());
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void UserDefinedFieldsOfACustomerAreSavedToItsColumns()
        {
            // Defining customer UDFs adds their columns to Client, as the accounting system does.
            app.Sql("ALTER TABLE Client ADD ucARNote varchar(50) NULL, udARDue datetime NULL, ubARVip bit NULL");
            app.Sql("INSERT INTO _rtblUserDict (cTableName, cFieldName, cFieldDescription, iFieldType) VALUES ('Client', 'ucARNote', 'Note', 0), ('Client', 'udARDue', 'Due', 3), ('Client', 'ubARVip', 'VIP', 4)");
            int customer = app.Id("INSERT INTO Client (Account, Name, ucARNote, udARDue, ubARVip) VALUES ('DUDFC', 'UDF customer', 'Old note', '31 Jan 2026', 1)");
            var frm = app.Open<frmUDFUpdate>("BbiUDF_ItemClick");
            var grid = Ui.Field<DataGridView>(frm, "dgvUDFHeader");
            Ui.Run(() =>
            {
                // Module 1 lists customers, so the same picker takes the Client DCLink.
                Ui.Field<LookUpEdit>(frm, "cmbModuleUDFs").EditValue = 1;
                Ui.Field<LookUpEdit>(frm, "cmbUDFsInvNo").EditValue = customer;
            });
            Assert.Equal(new[] { "Note=Old note", "Due=2026/01/31", "VIP=True" }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[2].Value).ToArray()));
            Ui.Run(() =>
            {
                grid[2, 0].Value = "New note";
                // Here the date is put into the cell as text in the displayed format instead of
                // through the picker.
                grid[2, 1].Value = "2026/02/28";
                grid[2, 2].Value = false;
            });
            Assert.Equal(new[] { "Changes Saved" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdSaveAllChangesUDFields").PerformClick()));
            // CONVERT style 120 gives "yyyy-mm-dd hh:mi:ss", which varchar(10) cuts to the date;
            // the unticked flag reads back as 0.
            Assert.Equal("New note|2026-02-28|0", app.Scalar("SELECT ucARNote + '|' + CONVERT(varchar(10), udARDue, 120) + '|' + CAST(ubARVip AS varchar(1)) FROM Client WHERE DCLink = " + customer));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeGLAccountCodeRenamesTheSubAccount()
        {
            int parent = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description) VALUES ('DG100', 'DG100', 'Parent')");
            // A sub-account: its code starts with ">" and SubAccOfLink points at the parent.
            int sub = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, SubAccOfLink) VALUES ('>001', '>001', 'Sub of DG100', " + parent + ")");
            var frm = app.Open<frmChangeGLAccountCode>("bbiGLAccountNumber_ItemClick");
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbGLAccounts").EditValue = sub);
            Assert.Equal("Sub of DG100", Ui.Run(() => Ui.Field<TextBox>(frm, "lblAccDescription").Text));
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAccountCode").Text = "002");
            Assert.Equal(new[] { "New Account Code must start with a > like the old account code did as this is a sub account" },
                Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccCode").PerformClick()));
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAccountCode").Text = ">002");
            Assert.Equal(new[] { "Account Code Successfully updated" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccCode").PerformClick()));
            // Both Account and Master_Sub_Account take the new code.
            Assert.Equal(">002|>002", app.Scalar("SELECT Account + '|' + Master_Sub_Account FROM Accounts WHERE AccountLink = " + sub));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeFixedAssetCodeRenamesTheAsset()
        {
            int asset = app.Id("INSERT INTO _btblFAAsset (cAssetCode, cAssetDesc) VALUES ('DFA1', 'Forklift')");
            var frm = app.Open<frmChangeFixedAssetCode>("bbiFixedAssetsAssetCode_ItemClick");
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbAssetCode").EditValue = asset);
            Assert.Equal("Forklift", Ui.Run(() => Ui.Field<TextBox>(frm, "lblAssetDescription").Text));
            // Pressing update with the new code box still empty is refused; the expected text ends
            // in a space.
            Assert.Equal(new[] { "Please enter in a valid (new) asset code " }, Ui.Messages(() => Ui.Field<Button>(frm, "cmbUpdateAssetCode").PerformClick()));
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAssetCode").Text = "DFA2");
            // DFA3 is inserted after the form opened, so the duplicate check has to see the table
            // as it is at click time.
            app.Sql("INSERT INTO _btblFAAsset (cAssetCode, cAssetDesc) VALUES ('DFA3', 'Crane')");
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAssetCode").Text = "DFA3");
            Assert.Equal(new[] { "Asset Code DFA3 is already in use, please enter in a different (new) asset code " }, Ui.Messages(() => Ui.Field<Button>(frm, "cmbUpdateAssetCode").PerformClick()));
            // The refused rename leaves the asset's code at DFA1.
            Assert.Equal("DFA1", app.Scalar("SELECT cAssetCode FROM _btblFAAsset WHERE idAssetNo = " + asset));
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAssetCode").Text = "DFA2");
            Assert.Equal(new[] { "Asset Code has been changed" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmbUpdateAssetCode").PerformClick()));
            Assert.Equal("DFA2", app.Scalar("SELECT cAssetCode FROM _btblFAAsset WHERE idAssetNo = " + asset));
            Ui.Run(() => frm.Close());
        }
    }
}
