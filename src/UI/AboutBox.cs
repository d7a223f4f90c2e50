using System.Windows.Forms;

namespace PreVid.UI
{
    /// <summary>
    /// O aplikaci: the about box in Czech.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            lbVersion.Text += " " + Application.ProductVersion;
        }
    }
}
