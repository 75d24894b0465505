namespace Utility_Module
{
    using System.Windows.Forms;

    public class frmBulkSOQtyUpdate : Form
    {
        public frmBulkSOQtyUpdate()
        {
            this.Text = "Bulk Qty Update on Sales Order";
        }
    }
}
