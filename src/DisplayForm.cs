/*
 * A form whose static percentage the tests expect the global reset to zero.
 */
using System.Windows.Forms;

namespace DupliFinder
{
    class DisplayForm : Form
    {
        /// <summary>
        /// The tests expect ResetAllGlobals to set this back to 0.
        /// </summary>
        public static int highestPercentageReached = 0;
    }
}
