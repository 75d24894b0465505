namespace Utility_Module.GUI
{
    using System.Windows.Forms;

    public class frmResetPrintStatus : Form
    {
        public frmResetPrintStatus()
        {
            this.Text = "Reset Print Status of Invoice";
        }
    }
}
