// Stand-in for Kerido.Controls (MultiPaneControl, MultiPanePage), which no registry serves:
// a container that shows only its selected page; a page gets the whole area when added, as the
// designer's ResumeLayout(false) leaves its docking undone under Mono.
using System.Windows.Forms;

namespace Kerido.Controls
{
    public class MultiPanePage : Panel
    {
    }

    public class MultiPaneControl : Control
    {
        private MultiPanePage selectedPage;

        public MultiPaneControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public MultiPanePage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (Control page in Controls)
                {
                    page.Visible = page == selectedPage;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            e.Control.Bounds = DisplayRectangle;
            e.Control.Visible = e.Control == selectedPage;
        }
    }
}
