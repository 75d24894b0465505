namespace Utility_Module.GUI
{
    using System.Windows.Forms;

    public class frmChangeGLAccountType : Form
    {
        public frmChangeGLAccountType()
        {
            this.Text = "Change Account Type";
        }
    }
}
