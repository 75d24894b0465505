namespace Utility_Module.GUI
{
    using System.Windows.Forms;

    public class frmTurnLotTrackingOnOrOff : Form
    {
        public frmTurnLotTrackingOnOrOff()
        {
            this.Text = "Turn Lot Tracking On / Off";
        }
    }
}
