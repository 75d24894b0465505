namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmChangeProjectCodeOnLine : Form
    {
        public frmChangeProjectCodeOnLine()
        {
            this.Text = "Change Project Codes Per Line";
        }
    }
}
