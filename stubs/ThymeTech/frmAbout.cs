// Stand-in for ThymeTech.frmAbout, the vendor's About window: shows the product title, the two
// database versions and the registration days left that it is given.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ThymeTech
{
    /// <summary>
    /// A fixed dialog that only displays its four constructor arguments as label text, repeats the
    /// title in the caption after "About", and closes when OK is pressed; it reads nothing itself
    /// and returns no result.
    /// </summary>
    public class frmAbout : Form
    {
        private Label lblTitle;
        private Label lblDbVersion1;
        private Label lblDbVersion2;
        private Label lblDaysLeft;
        private Button btnOk;

        public frmAbout(string title, string dbVersion1, string dbVersion2, int daysLeft)
        {
            lblTitle = new Label();
            lblDbVersion1 = new Label();
            lblDbVersion2 = new Label();
            lblDaysLeft = new Label();
            btnOk = new Button();
            SuspendLayout();

            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            lblTitle.Location = new Point(12, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Text = title;

            lblDbVersion1.AutoSize = true;
            lblDbVersion1.Location = new Point(12, 48);
            lblDbVersion1.Name = "lblDbVersion1";
            lblDbVersion1.Text = "Database version: " + dbVersion1;

            lblDbVersion2.AutoSize = true;
            lblDbVersion2.Location = new Point(12, 70);
            lblDbVersion2.Name = "lblDbVersion2";
            lblDbVersion2.Text = "Compatible database version: " + dbVersion2;

            lblDaysLeft.AutoSize = true;
            lblDaysLeft.Location = new Point(12, 92);
            lblDaysLeft.Name = "lblDaysLeft";
            lblDaysLeft.Text = "Registration days left: " + daysLeft;

            btnOk.Location = new Point(237, 124);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += new EventHandler(btnOk_Click);

            ClientSize = new Size(324, 159);
            Controls.Add(lblTitle);
            Controls.Add(lblDbVersion1);
            Controls.Add(lblDbVersion2);
            Controls.Add(lblDaysLeft);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            Text = "About " + title;
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
