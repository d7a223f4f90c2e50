using System.Windows.Forms;

namespace PreVid.UI
{
    /// <summary>
    /// Asks the name under which the camera's position is saved.
    /// </summary>
    public partial class PresetPositionSaveDialog : Form
    {
        public string PositionName
        {
            get { return tbName.Text; }
        }

        public PresetPositionSaveDialog(string name)
        {
            InitializeComponent();
            tbName.Text = name;
        }
    }
}
