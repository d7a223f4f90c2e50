/*
 * Shows a help window whose picture comes from the form's resources.
 */
using System.Windows.Forms;

namespace PreVid.UI {
    public partial class Help : Form {
        public Help() {
            InitializeComponent();
        }
    }

}
