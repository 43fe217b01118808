/*
 * Window showing the fixed, read-only help text in a scrolling box.
 */
using System.Windows.Forms;

namespace krona
{
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
        }
    }
}
