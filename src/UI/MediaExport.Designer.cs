namespace PreVid.UI
{
    partial class MediaExport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbExportType = new System.Windows.Forms.Label();
            this.ddExportType = new System.Windows.Forms.ComboBox();
            this.btExport = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbExportType
            // 
            this.lbExportType.AutoSize = true;
            this.lbExportType.Location = new System.Drawing.Point(12, 15);
            this.lbExportType.Name = "lbExportType";
            this.lbExportType.Text = global::PreVid.Resources.Texts.ExportLayout;
            // 
            // ddExportType
            // 
            this.ddExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddExportType.Location = new System.Drawing.Point(100, 12);
            this.ddExportType.Name = "ddExportType";
            this.ddExportType.Size = new System.Drawing.Size(260, 21);
            // 
            // btExport
            // 
            this.btExport.Location = new System.Drawing.Point(184, 48);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(85, 25);
            this.btExport.Text = global::PreVid.Resources.Texts.ExportStart;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(275, 48);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(85, 25);
            this.btCancel.Text = global::PreVid.Resources.Texts.Cancel;
            // 
            // MediaExport
            // 
            this.AcceptButton = this.btExport;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(374, 85);
            this.Controls.Add(this.lbExportType);
            this.Controls.Add(this.ddExportType);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MediaExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::PreVid.Resources.Texts.ExportStart;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbExportType;
        private System.Windows.Forms.ComboBox ddExportType;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btCancel;
    }
}
