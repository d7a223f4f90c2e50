namespace PreVid.UI
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.pnRecordInfo = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbInfoDuration = new System.Windows.Forms.Label();
            this.lbInfoFile = new System.Windows.Forms.Label();
            this.lbRecordInfo = new System.Windows.Forms.Label();
            this.tmInfoDuration = new System.Windows.Forms.Timer(this.components);
            this.lbHR = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnStatus = new System.Windows.Forms.Panel();
            this.pnRecordStartInfo = new System.Windows.Forms.Panel();
            this.lbStartInfo = new System.Windows.Forms.Label();
            this.pbStartInfo = new System.Windows.Forms.PictureBox();
            this.pnCheckStreams = new System.Windows.Forms.Panel();
            this.lbCheckScreen = new System.Windows.Forms.Label();
            this.lbScreenError = new System.Windows.Forms.Label();
            this.lbScreenOk = new System.Windows.Forms.Label();
            this.pbCheckScreen = new System.Windows.Forms.PictureBox();
            this.lbCheckCamera = new System.Windows.Forms.Label();
            this.lbCameraOk = new System.Windows.Forms.Label();
            this.lbCameraError = new System.Windows.Forms.Label();
            this.pbCheckCamera = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.czechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nápovědaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nápovědaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oAplikaciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btMain = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.btPlay = new System.Windows.Forms.Button();
            this.btPreferences = new System.Windows.Forms.Button();
            this.btCamera = new System.Windows.Forms.Button();
            this.bwTestAppConnection = new System.ComponentModel.BackgroundWorker();
            this.tmCameraTestConnection = new System.Windows.Forms.Timer(this.components);
            this.cultureManager = new Infralution.Localization.CultureManager(this.components);
            this.pnRecordInfo.SuspendLayout();
            this.pnStatus.SuspendLayout();
            this.pnRecordStartInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStartInfo)).BeginInit();
            this.pnCheckStreams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckCamera)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnRecordInfo
            // 
            resources.ApplyResources(this.pnRecordInfo, "pnRecordInfo");
            this.pnRecordInfo.Controls.Add(this.label3);
            this.pnRecordInfo.Controls.Add(this.label2);
            this.pnRecordInfo.Controls.Add(this.lbInfoDuration);
            this.pnRecordInfo.Controls.Add(this.lbInfoFile);
            this.pnRecordInfo.Controls.Add(this.lbRecordInfo);
            this.pnRecordInfo.Name = "pnRecordInfo";
            this.toolTip1.SetToolTip(this.pnRecordInfo, resources.GetString("pnRecordInfo.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // lbInfoDuration
            // 
            resources.ApplyResources(this.lbInfoDuration, "lbInfoDuration");
            this.lbInfoDuration.Name = "lbInfoDuration";
            this.toolTip1.SetToolTip(this.lbInfoDuration, resources.GetString("lbInfoDuration.ToolTip"));
            // 
            // lbInfoFile
            // 
            resources.ApplyResources(this.lbInfoFile, "lbInfoFile");
            this.lbInfoFile.Name = "lbInfoFile";
            this.toolTip1.SetToolTip(this.lbInfoFile, resources.GetString("lbInfoFile.ToolTip"));
            // 
            // lbRecordInfo
            // 
            resources.ApplyResources(this.lbRecordInfo, "lbRecordInfo");
            this.lbRecordInfo.Name = "lbRecordInfo";
            this.toolTip1.SetToolTip(this.lbRecordInfo, resources.GetString("lbRecordInfo.ToolTip"));
            // 
            // tmInfoDuration
            // 
            this.tmInfoDuration.Interval = 200;
            this.tmInfoDuration.Tick += new System.EventHandler(this.tmInfoDuration_Tick);
            // 
            // lbHR
            // 
            resources.ApplyResources(this.lbHR, "lbHR");
            this.lbHR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbHR.Name = "lbHR";
            this.toolTip1.SetToolTip(this.lbHR, resources.GetString("lbHR.ToolTip"));
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // pnStatus
            // 
            resources.ApplyResources(this.pnStatus, "pnStatus");
            this.pnStatus.Controls.Add(this.pnRecordStartInfo);
            this.pnStatus.Controls.Add(this.pnCheckStreams);
            this.pnStatus.Controls.Add(this.pnRecordInfo);
            this.pnStatus.Name = "pnStatus";
            this.toolTip1.SetToolTip(this.pnStatus, resources.GetString("pnStatus.ToolTip"));
            // 
            // pnRecordStartInfo
            // 
            resources.ApplyResources(this.pnRecordStartInfo, "pnRecordStartInfo");
            this.pnRecordStartInfo.Controls.Add(this.lbStartInfo);
            this.pnRecordStartInfo.Controls.Add(this.pbStartInfo);
            this.pnRecordStartInfo.Name = "pnRecordStartInfo";
            this.toolTip1.SetToolTip(this.pnRecordStartInfo, resources.GetString("pnRecordStartInfo.ToolTip"));
            // 
            // lbStartInfo
            // 
            resources.ApplyResources(this.lbStartInfo, "lbStartInfo");
            this.lbStartInfo.Name = "lbStartInfo";
            this.toolTip1.SetToolTip(this.lbStartInfo, resources.GetString("lbStartInfo.ToolTip"));
            // 
            // pbStartInfo
            // 
            resources.ApplyResources(this.pbStartInfo, "pbStartInfo");
            this.pbStartInfo.Image = global::PreVid.Resources.Images.ajax_loader;
            this.pbStartInfo.Name = "pbStartInfo";
            this.pbStartInfo.TabStop = false;
            this.toolTip1.SetToolTip(this.pbStartInfo, resources.GetString("pbStartInfo.ToolTip"));
            // 
            // pnCheckStreams
            // 
            resources.ApplyResources(this.pnCheckStreams, "pnCheckStreams");
            this.pnCheckStreams.Controls.Add(this.lbCheckScreen);
            this.pnCheckStreams.Controls.Add(this.lbScreenError);
            this.pnCheckStreams.Controls.Add(this.lbScreenOk);
            this.pnCheckStreams.Controls.Add(this.pbCheckScreen);
            this.pnCheckStreams.Controls.Add(this.lbCheckCamera);
            this.pnCheckStreams.Controls.Add(this.lbCameraOk);
            this.pnCheckStreams.Controls.Add(this.lbCameraError);
            this.pnCheckStreams.Controls.Add(this.pbCheckCamera);
            this.pnCheckStreams.Name = "pnCheckStreams";
            this.toolTip1.SetToolTip(this.pnCheckStreams, resources.GetString("pnCheckStreams.ToolTip"));
            // 
            // lbCheckScreen
            // 
            resources.ApplyResources(this.lbCheckScreen, "lbCheckScreen");
            this.lbCheckScreen.Name = "lbCheckScreen";
            this.toolTip1.SetToolTip(this.lbCheckScreen, resources.GetString("lbCheckScreen.ToolTip"));
            // 
            // lbScreenError
            // 
            resources.ApplyResources(this.lbScreenError, "lbScreenError");
            this.lbScreenError.Name = "lbScreenError";
            this.toolTip1.SetToolTip(this.lbScreenError, resources.GetString("lbScreenError.ToolTip"));
            // 
            // lbScreenOk
            // 
            resources.ApplyResources(this.lbScreenOk, "lbScreenOk");
            this.lbScreenOk.Name = "lbScreenOk";
            this.toolTip1.SetToolTip(this.lbScreenOk, resources.GetString("lbScreenOk.ToolTip"));
            // 
            // pbCheckScreen
            // 
            resources.ApplyResources(this.pbCheckScreen, "pbCheckScreen");
            this.pbCheckScreen.Image = global::PreVid.Resources.Images.ajax_loader;
            this.pbCheckScreen.Name = "pbCheckScreen";
            this.pbCheckScreen.TabStop = false;
            this.toolTip1.SetToolTip(this.pbCheckScreen, resources.GetString("pbCheckScreen.ToolTip"));
            // 
            // lbCheckCamera
            // 
            resources.ApplyResources(this.lbCheckCamera, "lbCheckCamera");
            this.lbCheckCamera.Name = "lbCheckCamera";
            this.toolTip1.SetToolTip(this.lbCheckCamera, resources.GetString("lbCheckCamera.ToolTip"));
            // 
            // lbCameraOk
            // 
            resources.ApplyResources(this.lbCameraOk, "lbCameraOk");
            this.lbCameraOk.Name = "lbCameraOk";
            this.toolTip1.SetToolTip(this.lbCameraOk, resources.GetString("lbCameraOk.ToolTip"));
            // 
            // lbCameraError
            // 
            resources.ApplyResources(this.lbCameraError, "lbCameraError");
            this.lbCameraError.Name = "lbCameraError";
            this.toolTip1.SetToolTip(this.lbCameraError, resources.GetString("lbCameraError.ToolTip"));
            // 
            // pbCheckCamera
            // 
            resources.ApplyResources(this.pbCheckCamera, "pbCheckCamera");
            this.pbCheckCamera.Image = global::PreVid.Resources.Images.ajax_loader;
            this.pbCheckCamera.Name = "pbCheckCamera";
            this.pbCheckCamera.TabStop = false;
            this.toolTip1.SetToolTip(this.pbCheckCamera, resources.GetString("pbCheckCamera.ToolTip"));
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem,
            this.nápovědaToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.toolTip1.SetToolTip(this.menuStrip1, resources.GetString("menuStrip1.ToolTip"));
            // 
            // languageToolStripMenuItem
            // 
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.czechToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            // 
            // czechToolStripMenuItem
            // 
            resources.ApplyResources(this.czechToolStripMenuItem, "czechToolStripMenuItem");
            this.czechToolStripMenuItem.Name = "czechToolStripMenuItem";
            this.czechToolStripMenuItem.Click += new System.EventHandler(this.czechToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // nápovědaToolStripMenuItem
            // 
            resources.ApplyResources(this.nápovědaToolStripMenuItem, "nápovědaToolStripMenuItem");
            this.nápovědaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nápovědaToolStripMenuItem1,
            this.oAplikaciToolStripMenuItem});
            this.nápovědaToolStripMenuItem.Name = "nápovědaToolStripMenuItem";
            // 
            // nápovědaToolStripMenuItem1
            // 
            resources.ApplyResources(this.nápovědaToolStripMenuItem1, "nápovědaToolStripMenuItem1");
            this.nápovědaToolStripMenuItem1.Name = "nápovědaToolStripMenuItem1";
            this.nápovědaToolStripMenuItem1.Click += new System.EventHandler(this.nápovědaToolStripMenuItem1_Click);
            // 
            // oAplikaciToolStripMenuItem
            // 
            resources.ApplyResources(this.oAplikaciToolStripMenuItem, "oAplikaciToolStripMenuItem");
            this.oAplikaciToolStripMenuItem.Image = global::PreVid.Resources.Images.previd16;
            this.oAplikaciToolStripMenuItem.Name = "oAplikaciToolStripMenuItem";
            this.oAplikaciToolStripMenuItem.Click += new System.EventHandler(this.oAplikaciToolStripMenuItem_Click);
            // 
            // btMain
            // 
            resources.ApplyResources(this.btMain, "btMain");
            this.btMain.FlatAppearance.BorderSize = 0;
            this.btMain.Image = global::PreVid.Resources.Images.Recorded_Media;
            this.btMain.Name = "btMain";
            this.toolTip1.SetToolTip(this.btMain, resources.GetString("btMain.ToolTip"));
            this.btMain.UseVisualStyleBackColor = true;
            this.btMain.Click += new System.EventHandler(this.btMain_Click);
            // 
            // btExport
            // 
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.FlatAppearance.BorderSize = 0;
            this.btExport.Image = global::PreVid.Resources.Images.Export;
            this.btExport.Name = "btExport";
            this.toolTip1.SetToolTip(this.btExport, resources.GetString("btExport.ToolTip"));
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btPlay
            // 
            resources.ApplyResources(this.btPlay, "btPlay");
            this.btPlay.FlatAppearance.BorderSize = 0;
            this.btPlay.Image = global::PreVid.Resources.Images.Media_Play;
            this.btPlay.Name = "btPlay";
            this.toolTip1.SetToolTip(this.btPlay, resources.GetString("btPlay.ToolTip"));
            this.btPlay.UseVisualStyleBackColor = true;
            this.btPlay.Click += new System.EventHandler(this.btPlay_Click);
            // 
            // btPreferences
            // 
            resources.ApplyResources(this.btPreferences, "btPreferences");
            this.btPreferences.FlatAppearance.BorderSize = 0;
            this.btPreferences.Image = global::PreVid.Resources.Images.Settings_01;
            this.btPreferences.Name = "btPreferences";
            this.toolTip1.SetToolTip(this.btPreferences, resources.GetString("btPreferences.ToolTip"));
            this.btPreferences.UseVisualStyleBackColor = true;
            this.btPreferences.Click += new System.EventHandler(this.btPreferences_Click);
            // 
            // btCamera
            // 
            resources.ApplyResources(this.btCamera, "btCamera");
            this.btCamera.FlatAppearance.BorderSize = 0;
            this.btCamera.Image = global::PreVid.Resources.Images.Video_Camera;
            this.btCamera.Name = "btCamera";
            this.toolTip1.SetToolTip(this.btCamera, resources.GetString("btCamera.ToolTip"));
            this.btCamera.UseVisualStyleBackColor = true;
            this.btCamera.Click += new System.EventHandler(this.btCamera_Click);
            // 
            // bwTestAppConnection
            // 
            this.bwTestAppConnection.WorkerReportsProgress = true;
            this.bwTestAppConnection.WorkerSupportsCancellation = true;
            this.bwTestAppConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTestAppConnection_DoWork);
            this.bwTestAppConnection.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwTestInputStreams_ProgressChanged);
            this.bwTestAppConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwTestAppConnection_RunWorkerCompleted);
            // 
            // tmCameraTestConnection
            // 
            this.tmCameraTestConnection.Interval = 10000;
            this.tmCameraTestConnection.Tick += new System.EventHandler(this.tmCameraTestConnection_Tick);
            // 
            // cultureManager
            // 
            this.cultureManager.ExcludeProperties.Add("Visible");
            this.cultureManager.ManagedControl = this;
            this.cultureManager.UICultureChanged += new Infralution.Localization.CultureManager.CultureChangedHandler(this.cultureManager_UICultureChanged);
            // 
            // Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnStatus);
            this.Controls.Add(this.btMain);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btPlay);
            this.Controls.Add(this.btPreferences);
            this.Controls.Add(this.btCamera);
            this.Controls.Add(this.lbHR);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.pnRecordInfo.ResumeLayout(false);
            this.pnRecordInfo.PerformLayout();
            this.pnStatus.ResumeLayout(false);
            this.pnStatus.PerformLayout();
            this.pnRecordStartInfo.ResumeLayout(false);
            this.pnRecordStartInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStartInfo)).EndInit();
            this.pnCheckStreams.ResumeLayout(false);
            this.pnCheckStreams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckCamera)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnRecordInfo;
        private System.Windows.Forms.Label lbInfoFile;
        private System.Windows.Forms.Label lbRecordInfo;
        private System.Windows.Forms.Label lbInfoDuration;
        private System.Windows.Forms.Timer tmInfoDuration;
        private System.Windows.Forms.Label lbHR;
        private System.Windows.Forms.Button btCamera;
        private System.Windows.Forms.Button btPreferences;
        private System.Windows.Forms.Button btPlay;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btMain;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnStatus;
        private System.Windows.Forms.Panel pnCheckStreams;
        private System.Windows.Forms.Label lbCheckCamera;
        private System.Windows.Forms.PictureBox pbCheckCamera;
        private System.Windows.Forms.Label lbCheckScreen;
        private System.Windows.Forms.PictureBox pbCheckScreen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker bwTestAppConnection;
        private System.Windows.Forms.Timer tmCameraTestConnection;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem nápovědaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem czechToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private Infralution.Localization.CultureManager cultureManager;
        private System.Windows.Forms.Label lbScreenOk;
        private System.Windows.Forms.Label lbCameraOk;
        private System.Windows.Forms.Label lbScreenError;
        private System.Windows.Forms.Label lbCameraError;
        private System.Windows.Forms.ToolStripMenuItem oAplikaciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nápovědaToolStripMenuItem1;
        private System.Windows.Forms.Panel pnRecordStartInfo;
        private System.Windows.Forms.Label lbStartInfo;
        private System.Windows.Forms.PictureBox pbStartInfo;
    }
}
