/*
 * Tests the single-field change tools one form at a time. Each test seeds the rows it needs, opens
 * the form from its menu item, picks lookup values by key and presses the form's button. It then
 * checks the message texts, the stored column and what the form shows afterwards. Every tool has a
 * matching refusal test, where a required pick or value is missing, that checks the message and,
 * where a row exists, that the row is unchanged.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace UtilityModule.Tests
{
    /// <summary>Tools that change one field of a record, each opened from its menu item.</summary>
    [Collection("App")]
    public class FieldChangeTests
    {
        readonly App app;

        public FieldChangeTests(App app)
        {
            this.app = app;
        }


        /// <summary>
        /// EditValue takes the key (an id or a reference), not the displayed text; tests read Text
        /// separately to check what is shown.
        /// </summary>
        static void Pick(Form frm, string lookUp, object value)
        {
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, lookUp).EditValue = value);
        }

        /// <summary>
        /// The result is compared with a list of expected message texts, so an extra or missing
        /// message fails the assertion.
        /// </summary>
        static System.Collections.Generic.List<string> Click(Form frm, string button)
        {
            return Ui.Messages(() => Ui.Field<Button>(frm, button).PerformClick());
        }

        [Fact]
        public void ChangeGLAccountTypeSetsTheAccountsType()
        {
            // Type 2 is expected to show as "Expense" in the type lookup; type 9 is then picked
            // and stored.
            int link = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType) VALUES ('T100', 'T100', 'Type test', 2)");
            var frm = app.Open<Utility_Module.GUI.frmChangeGLAccountType>("bbiGLAccountType_ItemClick");
            Pick(frm, "cmbGLAccounts", link);
            Assert.Equal("Type test", Ui.Run(() => Ui.Field<TextBox>(frm, "txtAccDescription").Text));
            Assert.Equal("Expense", Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbAccountType").Text));
            Pick(frm, "cmbAccountType", 9);
            Assert.Equal(new[] { "Account Type Successfully updated" }, Click(frm, "cmdChangeType"));
            // Read back as text so the comparison does not depend on the column's numeric type.
            Assert.Equal("9", app.Scalar("SELECT iAccountType FROM Accounts WHERE AccountLink = " + link).ToString());
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeGLAccountTypeRefusesWhenNoAccountIsPicked()
        {
            var frm = app.Open<Utility_Module.GUI.frmChangeGLAccountType>("bbiGLAccountType_ItemClick");
            Assert.Equal(new[] { "Please select an Account Code" }, Click(frm, "cmdChangeType"));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeGLProjectCodeSetsTheLinesProject()
        {
            int account = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description) VALUES ('P200', 'P200', 'Project test')");
            int oldProject = app.Id("INSERT INTO Project (ProjectCode, ProjectName) VALUES ('PRJ-A', 'Old project')");
            int newProject = app.Id("INSERT INTO Project (ProjectCode, ProjectName) VALUES ('PRJ-B', 'New project')");
            // A PostGL line with Id "JL" carrying the old project; its AutoIdx is the key picked
            // in the line lookup.
            int line = app.Id("INSERT INTO PostGL (TxDate, Id, AccountLink, Debit, Reference, Project) VALUES ('2026-01-05', 'JL', " + account + ", 10, 'GLPRJ1', " + oldProject + ")");
            var frm = app.Open<Utility_Module.frmChangeGLProjectCode>("bbiGLProjectCode_ItemClick");
            // Reference first, then the line within it; after both, the form shows the line's
            // account code and current project code.
            Pick(frm, "cmbReference", "GLPRJ1");
            Pick(frm, "cmbIndex", line);
            Assert.Equal("P200", Ui.Run(() => Ui.Field<TextBox>(frm, "txtAccount").Text));
            Assert.Equal("PRJ-A", Ui.Run(() => Ui.Field<TextBox>(frm, "txtCurrentPrjCode").Text));
            Pick(frm, "cmbNewPrjCode", newProject);
            Assert.Equal(new[] { "Project Code Successfully updated" }, Click(frm, "cmdSaveNewPrjCode"));
            Assert.Equal(newProject.ToString(), app.Scalar("SELECT Project FROM PostGL WHERE AutoIdx = " + line).ToString());
            // After the save, the current project box follows the new project.
            Assert.Equal("PRJ-B", Ui.Run(() => Ui.Field<TextBox>(frm, "txtCurrentPrjCode").Text));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeGLProjectCodeRefusesWhenNoReferenceIsPicked()
        {
            var frm = app.Open<Utility_Module.frmChangeGLProjectCode>("bbiGLProjectCode_ItemClick");
            Assert.Equal(new[] { "Please select Reference No." }, Click(frm, "cmdSaveNewPrjCode"));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeJobRepCodeSetsTheJobsRep()
        {
            int oldRep = app.Id("INSERT INTO SalesRep (Code, Name) VALUES ('R1', 'Old rep')");
            int newRep = app.Id("INSERT INTO SalesRep (Code, Name) VALUES ('R2', 'New rep')");
            // JobNum.RepID holds the SalesRep key, while the form shows the rep's Code, R1, not
            // its name.
            int job = app.Id("INSERT INTO JobNum (InvNumber, RepID) VALUES ('JOBREP1', " + oldRep + ")");
            var frm = app.Open<Utility_Module.frmChangeJobRepCode>("bbiJobNumRepCode_ItemClick");
            Pick(frm, "cmbJobNumber", job);
            Assert.Equal("R1", Ui.Run(() => Ui.Field<TextBox>(frm, "txtCurrentRep").Text));
            Pick(frm, "cmbNewRepCode", newRep);
            Assert.Equal(new[] { "Rep Code Successfully updated" }, Click(frm, "cmdChangeRep"));
            Assert.Equal(newRep.ToString(), app.Scalar("SELECT RepID FROM JobNum WHERE AutoIndex = " + job).ToString());
            Assert.Equal("R2", Ui.Run(() => Ui.Field<TextBox>(frm, "txtCurrentRep").Text));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeJobRepCodeRefusesWhenNoRepIsPicked()
        {
            int job = app.Id("INSERT INTO JobNum (InvNumber) VALUES ('JOBREP2')");
            var frm = app.Open<Utility_Module.frmChangeJobRepCode>("bbiJobNumRepCode_ItemClick");
            Pick(frm, "cmbJobNumber", job);
            // The job is picked but no new rep, so the refusal names the missing rep.
            Assert.Equal(new[] { "Please select New Rep Code" }, Click(frm, "cmdChangeRep"));
            // The job was inserted without a rep, and after the refusal RepID is still NULL.
            Assert.Equal(System.DBNull.Value, app.Scalar("SELECT RepID FROM JobNum WHERE AutoIndex = " + job));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeExternalOrderNoSetsItOnTheJobAndItsPostings()
        {
            int job = app.Id("INSERT INTO JobNum (InvNumber, cExtOrderNumber) VALUES ('JOBEXT1', 'OLD')");
            // One PostAR and two PostGL rows share the job's reference; the PostGL rows differ
            // only by Id, JCI or JL.
            app.Sql("INSERT INTO PostAR (Id, Reference, ExtOrderNum) VALUES ('JCI', 'JOBEXT1', 'OLD'); INSERT INTO PostGL (Id, Reference, ExtOrderNum) VALUES ('JCI', 'JOBEXT1', 'OLD'), ('JL', 'JOBEXT1', 'OLD')");
            var frm = app.Open<Utility_Module.frmChangeExternalOrderNo>("bbiJobNumExtOrderNum_ItemClick");
            Pick(frm, "cmbJobNumber", job);
            Assert.Equal("OLD", Ui.Run(() => Ui.Field<TextBox>(frm, "txtExtOrderNo").Text));
            // The apostrophe must be stored as typed; the later SQL literal doubles it as 'PO''77'
            // to match it.
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtExtOrderNo").Text = "PO'77");
            Assert.Equal(new[] { "External Order Number Successfully updated" }, Click(frm, "cmdChangeOrder"));
            // The job's own column is cExtOrderNumber, while the postings use ExtOrderNum.
            Assert.Equal("PO'77", app.Scalar("SELECT cExtOrderNumber FROM JobNum WHERE AutoIndex = " + job));
            Assert.Equal("PO'77", app.Scalar("SELECT ExtOrderNum FROM PostAR WHERE Reference = 'JOBEXT1'"));
            // Only the JCI postings take the new number; the JL posting with the same reference
            // keeps OLD.
            Assert.Equal("JCI", app.Scalar("SELECT Id FROM PostGL WHERE Reference = 'JOBEXT1' AND ExtOrderNum = 'PO''77'"));
            Assert.Equal("JL", app.Scalar("SELECT Id FROM PostGL WHERE Reference = 'JOBEXT1' AND ExtOrderNum = 'OLD'"));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeExternalOrderNoRefusesABlankNumber()
        {
            int job = app.Id("INSERT INTO JobNum (InvNumber, cExtOrderNumber) VALUES ('JOBEXT2', 'KEEP')");
            var frm = app.Open<Utility_Module.frmChangeExternalOrderNo>("bbiJobNumExtOrderNum_ItemClick");
            Pick(frm, "cmbJobNumber", job);
            // A lone space is refused like an empty box, and the stored number stays KEEP.
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtExtOrderNo").Text = " ");
            Assert.Equal(new[] { "New External Order Number cannot be blank" }, Click(frm, "cmdChangeOrder"));
            Assert.Equal("KEEP", app.Scalar("SELECT cExtOrderNumber FROM JobNum WHERE AutoIndex = " + job));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeProjectCodeOnLineSetsTheLinesProject()
        {
            int item = app.Id("INSERT INTO StkItem (Code) VALUES ('ITEMPRJ')");
            int account = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account) VALUES ('L300', 'L300')");
            int oldProject = app.Id("INSERT INTO Project (ProjectCode) VALUES ('LPRJ-A')");
            int newProject = app.Id("INSERT INTO Project (ProjectCode) VALUES ('LPRJ-B')");
            // A DocType 4 document with a stock line (iModule 0) and a ledger line (iModule 1);
            // only the ledger line is picked and changed.
            int order = app.Id("INSERT INTO InvNum (DocType, InvNumber) VALUES (4, 'SOPRJ1')");
            app.Sql("INSERT INTO _btblInvoiceLines (iInvoiceID, iLineID, iModule, iStockCodeID, cDescription) VALUES (" + order + ", 1, 0, " + item + ", 'Stock line')");
            int line = app.Id("INSERT INTO _btblInvoiceLines (iInvoiceID, iLineID, iModule, iLedgerAccountID, cDescription, iProjectID) VALUES (" + order + ", 2, 1, " + account + ", 'Ledger line', " + oldProject + ")");
            var frm = app.Open<Utility_Module.frmChangeProjectCodeOnLine>("bbiProjectCode_ItemClick");
            // Module 4 is the DocType of the seeded document; document and line are then picked by
            // their keys.
            Pick(frm, "cmbModule", 4);
            Pick(frm, "cmbDocument", order);
            Pick(frm, "cmbLine", line);
            // The line lookup shows the picked line's ledger account code, L300, rather than its
            // description.
            Assert.Equal("L300", Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbLine").Text));
            Assert.Equal("Ledger line", Ui.Run(() => Ui.Field<TextBox>(frm, "txtLineDescription").Text));
            Assert.Equal("LPRJ-A", Ui.Run(() => Ui.Field<TextBox>(frm, "txtCurrentPrjCode").Text));
            Pick(frm, "cmbProjectCode", newProject);
            Assert.Equal(new[] { "Project Code Successfully updated" }, Click(frm, "cmdSaveNewProjectCode"));
            Assert.Equal(newProject.ToString(), app.Scalar("SELECT iProjectID FROM _btblInvoiceLines WHERE idInvoiceLines = " + line).ToString());
            // The stock line of the same document keeps a NULL project.
            Assert.Equal(System.DBNull.Value, app.Scalar("SELECT iProjectID FROM _btblInvoiceLines WHERE iInvoiceID = " + order + " AND iLineID = 1"));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeProjectCodeOnLineRefusesWhenNoDocumentIsPicked()
        {
            var frm = app.Open<Utility_Module.frmChangeProjectCodeOnLine>("bbiProjectCode_ItemClick");
            Assert.Equal(new[] { "Please select Document Number" }, Click(frm, "cmdSaveNewProjectCode"));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ResetPrintStatusMarksTheInvoiceAsNotPrinted()
        {
            // bPrinted starts at 1, and the reset must leave it at 0.
            int invoice = app.Id("INSERT INTO InvNum (DocType, InvNumber, InvDate, cAccountName, bPrinted) VALUES (0, 'INVPRN1', '2026-03-04', 'Print Customer', 1)");
            var frm = app.Open<Utility_Module.GUI.frmResetPrintStatus>("bbiInvoiceResetPrintStatus_ItemClick");
            Assert.False(Ui.Run(() => Ui.Field<Button>(frm, "btnResetStatus").Enabled));
            Pick(frm, "cmbInvoice", invoice);
            // The date is shown as "dd MMM yyyy", then two spaces, a dash and two spaces, then the
            // account name.
            Assert.Equal("04 Mar 2026  -  Print Customer", Ui.Run(() => Ui.Field<TextBox>(frm, "txtDateCustomer").Text));
            Assert.Equal(new[] { "Print status of invoice [INVPRN1] successfully reset" }, Click(frm, "btnResetStatus"));
            Assert.Equal("0", app.Scalar("SELECT bPrinted FROM InvNum WHERE AutoIndex = " + invoice).ToString());
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ResetPrintStatusRefusesWhenNoInvoiceIsPicked()
        {
            var frm = app.Open<Utility_Module.GUI.frmResetPrintStatus>("bbiInvoiceResetPrintStatus_ItemClick");
            // The button stays disabled until an invoice is picked; its handler refuses as well.
            Assert.False(Ui.Run(() => Ui.Field<Button>(frm, "btnResetStatus").Enabled));
            Assert.Equal(new[] { "Please select Invoice No." }, Ui.Messages(() => Ui.Call(frm, "btnResetStatus_Click", null, System.EventArgs.Empty)));
            Ui.Run(() => frm.Close());
        }
    }
}
