// Stand-in for ThymeTech.CustomControls.MyGroupBox, the vendor's group box: a GroupBox whose
// content goes on the panel WorkingArea inside it.
using System.Windows.Forms;

namespace ThymeTech.CustomControls
{
    public class MyGroupBox : GroupBox
    {
        private readonly Panel workingArea;

        public MyGroupBox()
        {
            workingArea = new Panel();
            workingArea.Name = "WorkingArea";
            workingArea.Dock = DockStyle.Fill;
            Controls.Add(workingArea);
        }

        /// <summary>
        /// The panel that holds the box's content.
        /// </summary>
        public Panel WorkingArea
        {
            get { return workingArea; }
        }
    }
}
