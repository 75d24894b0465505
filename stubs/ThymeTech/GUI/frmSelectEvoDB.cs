// Stand-in for ThymeTech.GUI.frmSelectEvoDB, the vendor's database picker: the user types the
// company and common database connection strings and presses OK.
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace ThymeTech.GUI
{
    /// <summary>
    /// A fixed-size dialog that asks for two connection strings. OK refuses when either box is
    /// blank after trimming. Otherwise it parses both trimmed texts into DbConnectionStringBuilder
    /// objects, exposes them as SqlCon and CommonSqlCon, and closes with DialogResult.OK. If either
    /// text fails to parse, both properties are cleared, an error is shown and the dialog stays
    /// open.
    /// </summary>
    public class frmSelectEvoDB : Form
    {
        private Label lblCompany;
        private TextBox txtCompany;
        private Label lblCommon;
        private TextBox txtCommon;
        private Button btnOk;
        private Button btnCancel;

        public frmSelectEvoDB()
        {
            lblCompany = new Label();
            txtCompany = new TextBox();
            lblCommon = new Label();
            txtCommon = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblCompany.AutoSize = true;
            lblCompany.Location = new Point(12, 15);
            lblCompany.Name = "lblCompany";
            lblCompany.Text = "Company database connection string";

            txtCompany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompany.Location = new Point(12, 33);
            txtCompany.Name = "txtCompany";
            txtCompany.Size = new Size(460, 20);

            lblCommon.AutoSize = true;
            lblCommon.Location = new Point(12, 63);
            lblCommon.Name = "lblCommon";
            lblCommon.Text = "Common database connection string";

            txtCommon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCommon.Location = new Point(12, 81);
            txtCommon.Name = "txtCommon";
            txtCommon.Size = new Size(460, 20);

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(316, 116);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(397, 116);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "Cancel";

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(484, 151);
            Controls.Add(lblCompany);
            Controls.Add(txtCompany);
            Controls.Add(lblCommon);
            Controls.Add(txtCommon);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectEvoDB";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Select Evolution Database";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The company database connection, or null unless OK was pressed with a connection string.
        /// </summary>
        public DbConnectionStringBuilder SqlCon { get; private set; }

        /// <summary>
        /// The common database connection, or null unless OK was pressed with a connection string.
        /// </summary>
        public DbConnectionStringBuilder CommonSqlCon { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtCompany.Text.Trim() == "" || txtCommon.Text.Trim() == "")
            {
                MessageBox.Show("Please enter both connection strings", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                SqlCon = new DbConnectionStringBuilder { ConnectionString = txtCompany.Text.Trim() };
                CommonSqlCon = new DbConnectionStringBuilder { ConnectionString = txtCommon.Text.Trim() };
            }
            catch (ArgumentException ex)
            {
                SqlCon = null;
                CommonSqlCon = null;
                MessageBox.Show("Invalid connection string: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
