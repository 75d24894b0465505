namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmChangeGLProjectCode : Form
    {
        public frmChangeGLProjectCode()
        {
            this.Text = "Change Project Code";
        }
    }
}
