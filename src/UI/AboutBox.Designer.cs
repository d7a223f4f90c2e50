namespace PreVid.UI
{
    partial class AboutBox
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
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::PreVid.Resources.Images.previd16;
            this.pbLogo.Location = new System.Drawing.Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(16, 16);
            // 
            // lbProduct
            // 
            this.lbProduct.AutoSize = true;
            this.lbProduct.Location = new System.Drawing.Point(40, 12);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Text = "PreVid";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(40, 36);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Text = "Verze";
            // 
            // lbDescription
            // 
            this.lbDescription.Location = new System.Drawing.Point(40, 60);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(300, 48);
            this.lbDescription.Text = "Nahrávání přednášek: obrazovka přednášejícího a IP kamera zároveň.";
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(265, 116);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btOk;
            this.ClientSize = new System.Drawing.Size(352, 153);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "O aplikaci";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.PictureBox pbLogo;
        protected System.Windows.Forms.Label lbProduct;
        protected System.Windows.Forms.Label lbVersion;
        protected System.Windows.Forms.Label lbDescription;
        protected System.Windows.Forms.Button btOk;
    }
}
