namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmUDFLineUpdate : Form
    {
        public frmUDFLineUpdate()
        {
            this.Text = "User Defined Fields (Document Lines)";
        }
    }
}
