namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmFCARTransactionReval : Form
    {
        public frmFCARTransactionReval(ThymeTech.ConfigFile configFile)
        {
            this.Text = "Revalue by Transaction";
        }
    }
}
