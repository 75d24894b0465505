namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmRevalueBankAccount : Form
    {
        public frmRevalueBankAccount()
        {
            this.Text = "Revalue";
        }
    }
}
