using System.Windows.Forms;

namespace PreVid.UI
{
    /// <summary>
    /// A small window in the corner of the screen that tells what the recording is doing.
    /// </summary>
    public partial class Notification : Form
    {
        public Notification()
        {
            InitializeComponent();
            var area = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            this.Location = new System.Drawing.Point(area.Right - this.Width - 10, area.Bottom - this.Height - 10);
        }

        public void SetText(string text)
        {
            lbText.Text = text;
        }
    }
}
