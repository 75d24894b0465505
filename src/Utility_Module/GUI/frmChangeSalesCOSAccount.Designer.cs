using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility_Module.GUI
{
    public partial class frmChangeSalesCOSAccount : Form
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmChangeSalesCOSAccount));
            label31 = new Label();
            label30 = new Label();
            label29 = new Label();
            label27 = new Label();
            cmbSalesNewAccountGL = new DevExpress.XtraEditors.LookUpEdit();
            cmbSalesReferenceGL = new DevExpress.XtraEditors.LookUpEdit();
            cmbSalesAutoIdxGL = new DevExpress.XtraEditors.LookUpEdit();
            cmbSalesAccounttoChangeGL = new DevExpress.XtraEditors.LookUpEdit();
            lblNewCOSDescription = new TextBox();
            lblCOSDescription = new TextBox();
            cmdChangeAccount = new Button();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            lblTo = new Label();
            dateStart = new System.Windows.Forms.DateTimePicker();
            dateEnd = new System.Windows.Forms.DateTimePicker();
            lblFrom = new Label();
            btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)cmbSalesNewAccountGL.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSalesReferenceGL.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSalesAutoIdxGL.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSalesAccounttoChangeGL.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            label31.FlatStyle = FlatStyle.Flat;
            label31.Font = new Font("Microsoft Sans Serif", 8.25f);
            label31.ForeColor = Color.Black;
            label31.Location = new Point(21, 153);
            label31.Name = "label31";
            label31.Size = new Size(123, 20);
            label31.TabIndex = 44;
            label31.Text = "New Sales / COS Acc.";
            label31.TextAlign = ContentAlignment.MiddleRight;
            label30.FlatStyle = FlatStyle.Flat;
            label30.Font = new Font("Microsoft Sans Serif", 8.25f);
            label30.ForeColor = Color.Black;
            label30.Location = new Point(21, 130);
            label30.Name = "label30";
            label30.Size = new Size(123, 20);
            label30.TabIndex = 43;
            label30.Text = "Sales / COS Acc.";
            label30.TextAlign = ContentAlignment.MiddleRight;
            label29.FlatStyle = FlatStyle.Flat;
            label29.Font = new Font("Microsoft Sans Serif", 8.25f);
            label29.ForeColor = Color.Black;
            label29.Location = new Point(21, 107);
            label29.Name = "label29";
            label29.Size = new Size(123, 20);
            label29.TabIndex = 42;
            label29.Text = "Id";
            label29.TextAlign = ContentAlignment.MiddleRight;
            label27.FlatStyle = FlatStyle.Flat;
            label27.Font = new Font("Microsoft Sans Serif", 8.25f);
            label27.ForeColor = Color.Black;
            label27.Location = new Point(21, 84);
            label27.Name = "label27";
            label27.Size = new Size(123, 20);
            label27.TabIndex = 41;
            label27.Text = "Reference";
            label27.TextAlign = ContentAlignment.MiddleRight;
            cmbSalesNewAccountGL.Location = new Point(147, 153);
            cmbSalesNewAccountGL.Name = "cmbSalesNewAccountGL";
            cmbSalesNewAccountGL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cmbSalesNewAccountGL.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[2]
            {
          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountLink", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountCode", "Account Code", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
            });
            cmbSalesNewAccountGL.Properties.DisplayMember = "AccountCode";
            cmbSalesNewAccountGL.Properties.NullText = "";
            cmbSalesNewAccountGL.Properties.NullValuePrompt = "(Please Select)";
            cmbSalesNewAccountGL.Properties.ValueMember = "AccountLink";
            cmbSalesNewAccountGL.Size = new Size(121, 20);
            cmbSalesNewAccountGL.TabIndex = 40;
            cmbSalesNewAccountGL.EditValueChanged += new System.EventHandler(cmbSalesNewAccountGL_EditValueChanged);
            cmbSalesReferenceGL.Location = new Point(147, 84);
            cmbSalesReferenceGL.Name = "cmbSalesReferenceGL";
            cmbSalesReferenceGL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cmbSalesReferenceGL.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
            {
          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Reference", "Reference Number", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
            });
            cmbSalesReferenceGL.Properties.DisplayMember = "Reference";
            cmbSalesReferenceGL.Properties.NullText = "";
            cmbSalesReferenceGL.Properties.NullValuePrompt = "(Please Select)";
            cmbSalesReferenceGL.Properties.ValueMember = "Reference";
            cmbSalesReferenceGL.Size = new Size(121, 20);
            cmbSalesReferenceGL.TabIndex = 39;
            cmbSalesReferenceGL.EditValueChanged += new System.EventHandler(cmbSalesReferenceGL_EditValueChanged);
            cmbSalesAutoIdxGL.Location = new Point(147, 107);
            cmbSalesAutoIdxGL.Name = "cmbSalesAutoIdxGL";
            cmbSalesAutoIdxGL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cmbSalesAutoIdxGL.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
            {
          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AutoIdx", "Id")
            });
            cmbSalesAutoIdxGL.Properties.DisplayMember = "AutoIdx";
            cmbSalesAutoIdxGL.Properties.NullText = "";
            cmbSalesAutoIdxGL.Properties.NullValuePrompt = "(Please Select)";
            cmbSalesAutoIdxGL.Properties.ValueMember = "AutoIdx";
            cmbSalesAutoIdxGL.Size = new Size(121, 20);
            cmbSalesAutoIdxGL.TabIndex = 38;
            cmbSalesAutoIdxGL.EditValueChanged += new System.EventHandler(cmbSalesAutoIdxGL_EditValueChanged);
            cmbSalesAccounttoChangeGL.Location = new Point(147, 130);
            cmbSalesAccounttoChangeGL.Name = "cmbSalesAccounttoChangeGL";
            cmbSalesAccounttoChangeGL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            cmbSalesAccounttoChangeGL.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[2]
            {
          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountLink", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountCode", "Account Code", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
            });
            cmbSalesAccounttoChangeGL.Properties.DisplayMember = "AccountCode";
            cmbSalesAccounttoChangeGL.Properties.NullText = "";
            cmbSalesAccounttoChangeGL.Properties.NullValuePrompt = "(Please Select)";
            cmbSalesAccounttoChangeGL.Properties.ValueMember = "AccountLink";
            cmbSalesAccounttoChangeGL.Size = new Size(121, 20);
            cmbSalesAccounttoChangeGL.TabIndex = 37;
            cmbSalesAccounttoChangeGL.EditValueChanged += new System.EventHandler(cmbSalesAccounttoChangeGL_EditValueChanged);
            lblNewCOSDescription.BackColor = Color.WhiteSmoke;
            lblNewCOSDescription.Enabled = false;
            lblNewCOSDescription.Location = new Point(271, 153);
            lblNewCOSDescription.Name = "lblNewCOSDescription";
            lblNewCOSDescription.Size = new Size(245, 20);
            lblNewCOSDescription.TabIndex = 36;
            lblNewCOSDescription.Text = "Description";
            lblCOSDescription.BackColor = Color.WhiteSmoke;
            lblCOSDescription.Enabled = false;
            lblCOSDescription.Location = new Point(271, 130);
            lblCOSDescription.Name = "lblCOSDescription";
            lblCOSDescription.Size = new Size(245, 20);
            lblCOSDescription.TabIndex = 35;
            lblCOSDescription.Text = "Description";
            cmdChangeAccount.Location = new Point(204, 176);
            cmdChangeAccount.Name = "cmdChangeAccount";
            cmdChangeAccount.Size = new Size(65, 25);
            cmdChangeAccount.TabIndex = 34;
            cmdChangeAccount.Text = "Update";
            cmdChangeAccount.UseVisualStyleBackColor = true;
            cmdChangeAccount.Click += new System.EventHandler(cmdChangeAccount_Click);
            groupControl1.Controls.Add(lblTo);
            groupControl1.Controls.Add(dateStart);
            groupControl1.Controls.Add(dateEnd);
            groupControl1.Controls.Add(lblFrom);
            groupControl1.Location = new Point(12, 12);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(352, 52);
            groupControl1.TabIndex = 45;
            groupControl1.Text = "Date Range";
            lblTo.BackColor = Color.Transparent;
            lblTo.FlatStyle = FlatStyle.Flat;
            lblTo.Font = new Font("Microsoft Sans Serif", 8.25f);
            lblTo.ForeColor = Color.Black;
            lblTo.Location = new Point(185, 25);
            lblTo.Name = "lblTo";
            lblTo.Size = new Size(42, 20);
            lblTo.TabIndex = 15;
            lblTo.Text = "To:";
            lblTo.TextAlign = ContentAlignment.MiddleRight;
            dateStart.CustomFormat = "dd MMM yyyy";
            dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateStart.Location = new Point(71, 25);
            dateStart.Name = "dateStart";
            dateStart.Size = new Size(101, 21);
            dateStart.TabIndex = 8;
            dateStart.Value = new DateTime(2018, 8, 30, 0, 0, 0, 0);
            dateEnd.CustomFormat = "dd MMM yyyy";
            dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateEnd.Location = new Point(231, 25);
            dateEnd.Name = "dateEnd";
            dateEnd.Size = new Size(101, 21);
            dateEnd.TabIndex = 10;
            dateEnd.Value = new DateTime(2018, 8, 30, 0, 0, 0, 0);
            lblFrom.BackColor = Color.Transparent;
            lblFrom.FlatStyle = FlatStyle.Flat;
            lblFrom.Font = new Font("Microsoft Sans Serif", 8.25f);
            lblFrom.ForeColor = Color.Black;
            lblFrom.Location = new Point(25, 25);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new Size(42, 20);
            lblFrom.TabIndex = 13;
            lblFrom.Text = "From:";
            lblFrom.TextAlign = ContentAlignment.MiddleRight;
            btnRefresh.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnRefresh.ImageOptions.Image");
            btnRefresh.Location = new Point(274, 84);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(24, 23);
            btnRefresh.TabIndex = 56;
            btnRefresh.Click += new System.EventHandler(btnRefresh_Click);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(984, 581);
            Controls.Add(btnRefresh);
            Controls.Add(groupControl1);
            Controls.Add(label31);
            Controls.Add(label30);
            Controls.Add(label29);
            Controls.Add(label27);
            Controls.Add(cmbSalesNewAccountGL);
            Controls.Add(cmbSalesReferenceGL);
            Controls.Add(cmbSalesAutoIdxGL);
            Controls.Add(cmbSalesAccounttoChangeGL);
            Controls.Add(lblNewCOSDescription);
            Controls.Add(lblCOSDescription);
            Controls.Add(cmdChangeAccount);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            Name = "frmChangeSalesCOSAccount";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Sales or Cost of Sales Account";
            Load += new System.EventHandler(frmChangeSalesCOSAccount_Load);
            ((System.ComponentModel.ISupportInitialize)cmbSalesNewAccountGL.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSalesReferenceGL.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSalesAutoIdxGL.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSalesAccounttoChangeGL.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
