/*
 * Shows the text handed to the constructor in its own window's read-only, scrollable multiline
 * box.
 */
using System.Windows.Forms;

namespace BelroVio
{
    public partial class frmViewOutput : Form
    {
        public frmViewOutput(string output)
        {
            InitializeComponent();
            txtOutput.Text = output;
        }
    }
}
