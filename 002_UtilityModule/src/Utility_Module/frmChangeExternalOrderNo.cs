namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmChangeExternalOrderNo : Form
    {
        public frmChangeExternalOrderNo()
        {
            this.Text = "Change Job External Order Number";
        }
    }
}
