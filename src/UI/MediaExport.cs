using System;
using System.Windows.Forms;
using PreVid.Resources;

namespace PreVid.UI
{
    /// <summary>
    /// Picks the layout of the export and runs BatchExport on the save folder.
    /// </summary>
    public partial class MediaExport : Form
    {
        private string folder;

        public MediaExport(string folder)
        {
            this.folder = folder;
            InitializeComponent();
            // The items follow the order of ExportType, so the selected index is the layout.
            foreach (ExportType type in Enum.GetValues(typeof(ExportType)))
            {
                ddExportType.Items.Add(Texts.ResourceManager.GetString("ExportType_" + type));
            }
            ddExportType.SelectedIndex = 0;
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            BatchExport batch = new BatchExport(folder, (ExportType)ddExportType.SelectedIndex);
            batch.ShowDialog(this);
            this.Close();
        }
    }
}
