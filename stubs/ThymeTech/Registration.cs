// Stand-in for ThymeTech.Registration, the vendor's product registration (licence) check.
// The licence check stays in force: no key exists and none is accepted.
using System.Windows.Forms;

namespace ThymeTech
{
    public static class Registration
    {
        /// <summary>
        /// Days left on the product's registration. No product is ever registered, so this is
        /// always 0 and the caller shows the registration step instead of going on.
        /// </summary>
        public static int DaysLeft(string product, string key, bool flag)
        {
            return 0;
        }

        /// <summary>
        /// Registration accepts no key: it says so and answers false.
        /// </summary>
        public static bool Register(string product, string key)
        {
            MessageBox.Show("Registration of \"" + product + "\" is refused: this copy accepts no registration key.",
                "Registration", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }
    }
}
