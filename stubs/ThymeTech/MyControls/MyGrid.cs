// Stand-in for ThymeTech.MyControls.MyGrid, the vendor's grid: a plain DataGridView.
using System.Windows.Forms;

namespace ThymeTech.MyControls
{
    public class MyGrid : DataGridView
    {
    }
}
