/*
 * A second form whose static percentage is also zeroed by the global reset.
 */
using System.Windows.Forms;

namespace DupliFinder
{
    class JunkFileDisplayForm : Form
    {
        public static int highestPercentageReached = 0;
    }
}
