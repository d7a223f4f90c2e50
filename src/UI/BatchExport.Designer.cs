namespace PreVid.UI {
    partial class BatchExport {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbInputCamera;
        private System.Windows.Forms.Label lbInputScreen;
        private System.Windows.Forms.ProgressBar pbSingle;
        private System.Windows.Forms.ProgressBar pbBatch;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbProgressPercentageSingle;
        private System.Windows.Forms.Label lbProgressPercentageBatch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbOutputFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSourceFolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbRecordsCount;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchExport));
            this.bwBatch = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.lbInputCamera = new System.Windows.Forms.Label();
            this.lbInputScreen = new System.Windows.Forms.Label();
            this.pbSingle = new System.Windows.Forms.ProgressBar();
            this.pbBatch = new System.Windows.Forms.ProgressBar();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbProgressPercentageSingle = new System.Windows.Forms.Label();
            this.lbProgressPercentageBatch = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbOutputFile = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbSourceFolder = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbRecordsCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bwBatch
            // 
            this.bwBatch.WorkerReportsProgress = true;
            this.bwBatch.WorkerSupportsCancellation = true;
            this.bwBatch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwBatch_DoWork);
            this.bwBatch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwBatch_ProgressChanged);
            this.bwBatch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwBatch_RunWorkerCompleted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbInputCamera
            // 
            resources.ApplyResources(this.lbInputCamera, "lbInputCamera");
            this.lbInputCamera.Name = "lbInputCamera";
            // 
            // lbInputScreen
            // 
            resources.ApplyResources(this.lbInputScreen, "lbInputScreen");
            this.lbInputScreen.Name = "lbInputScreen";
            // 
            // pbSingle
            // 
            resources.ApplyResources(this.pbSingle, "pbSingle");
            this.pbSingle.Name = "pbSingle";
            // 
            // pbBatch
            // 
            resources.ApplyResources(this.pbBatch, "pbBatch");
            this.pbBatch.Name = "pbBatch";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbProgressPercentageSingle
            // 
            resources.ApplyResources(this.lbProgressPercentageSingle, "lbProgressPercentageSingle");
            this.lbProgressPercentageSingle.BackColor = System.Drawing.Color.Transparent;
            this.lbProgressPercentageSingle.Name = "lbProgressPercentageSingle";
            // 
            // lbProgressPercentageBatch
            // 
            resources.ApplyResources(this.lbProgressPercentageBatch, "lbProgressPercentageBatch");
            this.lbProgressPercentageBatch.BackColor = System.Drawing.Color.Transparent;
            this.lbProgressPercentageBatch.Name = "lbProgressPercentageBatch";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lbOutputFile
            // 
            resources.ApplyResources(this.lbOutputFile, "lbOutputFile");
            this.lbOutputFile.Name = "lbOutputFile";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbSourceFolder
            // 
            resources.ApplyResources(this.lbSourceFolder, "lbSourceFolder");
            this.lbSourceFolder.Name = "lbSourceFolder";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lbRecordsCount
            // 
            resources.ApplyResources(this.lbRecordsCount, "lbRecordsCount");
            this.lbRecordsCount.Name = "lbRecordsCount";
            // 
            // BatchExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbRecordsCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbSourceFolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbOutputFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbProgressPercentageBatch);
            this.Controls.Add(this.lbProgressPercentageSingle);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.pbBatch);
            this.Controls.Add(this.pbSingle);
            this.Controls.Add(this.lbInputScreen);
            this.Controls.Add(this.lbInputCamera);
            this.Controls.Add(this.label1);
            this.Name = "BatchExport";
            this.Load += new System.EventHandler(this.BatchExport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BatchExport_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
