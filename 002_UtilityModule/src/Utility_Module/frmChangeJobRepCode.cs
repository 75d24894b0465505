namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmChangeJobRepCode : Form
    {
        public frmChangeJobRepCode()
        {
            this.Text = "Change Job Rep Code";
        }
    }
}
