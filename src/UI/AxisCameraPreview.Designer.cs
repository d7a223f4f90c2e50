namespace PreVid.UI 
{
    partial class AxisCameraPreview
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisCameraPreview));
            this.sbPan = new System.Windows.Forms.HScrollBar();
            this.sbTilt = new System.Windows.Forms.VScrollBar();
            this.sbZoom = new System.Windows.Forms.HScrollBar();
            this.label1 = new System.Windows.Forms.Label();
            this.ddPresetPositions = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.llbCameraAdmin = new System.Windows.Forms.LinkLabel();
            this.lbPan = new System.Windows.Forms.Label();
            this.lbZoom = new System.Windows.Forms.Label();
            this.lbTilt = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlPresetPositions = new System.Windows.Forms.Panel();
            this.btDeletePosition = new System.Windows.Forms.Button();
            this.btSavePosition = new System.Windows.Forms.Button();
            this.bwLevel = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.audioGroup = new System.Windows.Forms.GroupBox();
            this.audioPanelControl = new Kerido.Controls.MultiPaneControl();
            this.notAuthorizedPanel = new Kerido.Controls.MultiPanePage();
            this.label7 = new System.Windows.Forms.Label();
            this.audioControlPanel = new Kerido.Controls.MultiPanePage();
            this.cbMicrophoneBoost = new System.Windows.Forms.CheckBox();
            this.ddAudioInputType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ddAudioInputGain = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlPresetPositions.SuspendLayout();
            this.audioGroup.SuspendLayout();
            this.audioPanelControl.SuspendLayout();
            this.notAuthorizedPanel.SuspendLayout();
            this.audioControlPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbPan
            // 
            resources.ApplyResources(this.sbPan, "sbPan");
            this.sbPan.Name = "sbPan";
            this.sbPan.SmallChange = 5;
            this.sbPan.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbPan_Scroll);
            // 
            // sbTilt
            // 
            resources.ApplyResources(this.sbTilt, "sbTilt");
            this.sbTilt.Name = "sbTilt";
            this.sbTilt.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbTilt_Scroll);
            // 
            // sbZoom
            // 
            resources.ApplyResources(this.sbZoom, "sbZoom");
            this.sbZoom.Name = "sbZoom";
            this.sbZoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbZoom_Scroll);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ddPresetPositions
            // 
            resources.ApplyResources(this.ddPresetPositions, "ddPresetPositions");
            this.ddPresetPositions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddPresetPositions.FormattingEnabled = true;
            this.ddPresetPositions.Name = "ddPresetPositions";
            this.ddPresetPositions.SelectionChangeCommitted += new System.EventHandler(this.ddPresetPositions_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // llbCameraAdmin
            // 
            resources.ApplyResources(this.llbCameraAdmin, "llbCameraAdmin");
            this.llbCameraAdmin.Name = "llbCameraAdmin";
            this.llbCameraAdmin.TabStop = true;
            this.llbCameraAdmin.Click += new System.EventHandler(this.llbCameraAdmin_Click);
            // 
            // lbPan
            // 
            resources.ApplyResources(this.lbPan, "lbPan");
            this.lbPan.Name = "lbPan";
            // 
            // lbZoom
            // 
            resources.ApplyResources(this.lbZoom, "lbZoom");
            this.lbZoom.Name = "lbZoom";
            // 
            // lbTilt
            // 
            resources.ApplyResources(this.lbTilt, "lbTilt");
            this.lbTilt.Name = "lbTilt";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pnlPresetPositions
            // 
            resources.ApplyResources(this.pnlPresetPositions, "pnlPresetPositions");
            this.pnlPresetPositions.Controls.Add(this.btDeletePosition);
            this.pnlPresetPositions.Controls.Add(this.btSavePosition);
            this.pnlPresetPositions.Controls.Add(this.label1);
            this.pnlPresetPositions.Controls.Add(this.ddPresetPositions);
            this.pnlPresetPositions.Name = "pnlPresetPositions";
            // 
            // btDeletePosition
            // 
            resources.ApplyResources(this.btDeletePosition, "btDeletePosition");
            this.btDeletePosition.Name = "btDeletePosition";
            this.btDeletePosition.UseVisualStyleBackColor = true;
            this.btDeletePosition.Click += new System.EventHandler(this.btDeletePosition_Click);
            // 
            // btSavePosition
            // 
            resources.ApplyResources(this.btSavePosition, "btSavePosition");
            this.btSavePosition.Name = "btSavePosition";
            this.btSavePosition.UseVisualStyleBackColor = true;
            this.btSavePosition.Click += new System.EventHandler(this.btSavePosition_Click);
            // 
            // bwLevel
            // 
            this.bwLevel.WorkerSupportsCancellation = true;
            this.bwLevel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLevel_DoWork);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 40;
            this.progressBar1.Name = "progressBar1";
            // 
            // audioGroup
            // 
            resources.ApplyResources(this.audioGroup, "audioGroup");
            this.audioGroup.Controls.Add(this.audioPanelControl);
            this.audioGroup.Name = "audioGroup";
            this.audioGroup.TabStop = false;
            // 
            // audioPanelControl
            // 
            resources.ApplyResources(this.audioPanelControl, "audioPanelControl");
            this.audioPanelControl.BackColor = System.Drawing.Color.Transparent;
            this.audioPanelControl.Controls.Add(this.notAuthorizedPanel);
            this.audioPanelControl.Controls.Add(this.audioControlPanel);
            this.audioPanelControl.Name = "audioPanelControl";
            this.audioPanelControl.SelectedPage = this.notAuthorizedPanel;
            // 
            // notAuthorizedPanel
            // 
            resources.ApplyResources(this.notAuthorizedPanel, "notAuthorizedPanel");
            this.notAuthorizedPanel.Controls.Add(this.label7);
            this.notAuthorizedPanel.Name = "notAuthorizedPanel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // audioControlPanel
            // 
            resources.ApplyResources(this.audioControlPanel, "audioControlPanel");
            this.audioControlPanel.Controls.Add(this.cbMicrophoneBoost);
            this.audioControlPanel.Controls.Add(this.ddAudioInputType);
            this.audioControlPanel.Controls.Add(this.label6);
            this.audioControlPanel.Controls.Add(this.ddAudioInputGain);
            this.audioControlPanel.Controls.Add(this.label3);
            this.audioControlPanel.Controls.Add(this.label4);
            this.audioControlPanel.Controls.Add(this.label5);
            this.audioControlPanel.Controls.Add(this.progressBar1);
            this.audioControlPanel.Name = "audioControlPanel";
            // 
            // cbMicrophoneBoost
            // 
            resources.ApplyResources(this.cbMicrophoneBoost, "cbMicrophoneBoost");
            this.cbMicrophoneBoost.Name = "cbMicrophoneBoost";
            this.cbMicrophoneBoost.UseVisualStyleBackColor = true;
            this.cbMicrophoneBoost.CheckedChanged += new System.EventHandler(this.cbMicrophoneBoost_CheckedChanged);
            // 
            // ddAudioInputType
            // 
            resources.ApplyResources(this.ddAudioInputType, "ddAudioInputType");
            this.ddAudioInputType.FormattingEnabled = true;
            this.ddAudioInputType.Name = "ddAudioInputType";
            this.ddAudioInputType.SelectionChangeCommitted += new System.EventHandler(this.cbAudioInputType_SelectionChangeCommitted);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // ddAudioInputGain
            // 
            resources.ApplyResources(this.ddAudioInputGain, "ddAudioInputGain");
            this.ddAudioInputGain.FormattingEnabled = true;
            this.ddAudioInputGain.Name = "ddAudioInputGain";
            this.ddAudioInputGain.SelectionChangeCommitted += new System.EventHandler(this.cbAudioInputGain_SelectionChangeCommitted);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.sbPan);
            this.groupBox2.Controls.Add(this.sbTilt);
            this.groupBox2.Controls.Add(this.pnlPresetPositions);
            this.groupBox2.Controls.Add(this.sbZoom);
            this.groupBox2.Controls.Add(this.lbTilt);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lbZoom);
            this.groupBox2.Controls.Add(this.llbCameraAdmin);
            this.groupBox2.Controls.Add(this.lbPan);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // AxisCameraPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.audioGroup);
            this.Name = "AxisCameraPreview";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AxisCameraPreview_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CameraPreview_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlPresetPositions.ResumeLayout(false);
            this.pnlPresetPositions.PerformLayout();
            this.audioGroup.ResumeLayout(false);
            this.audioPanelControl.ResumeLayout(false);
            this.notAuthorizedPanel.ResumeLayout(false);
            this.notAuthorizedPanel.PerformLayout();
            this.audioControlPanel.ResumeLayout(false);
            this.audioControlPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.HScrollBar sbPan;
        private System.Windows.Forms.VScrollBar sbTilt;
        private System.Windows.Forms.HScrollBar sbZoom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ddPresetPositions;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel llbCameraAdmin;
        private System.Windows.Forms.Label lbPan;
        private System.Windows.Forms.Label lbZoom;
        private System.Windows.Forms.Label lbTilt;
        private System.Windows.Forms.Panel pnlPresetPositions;
        private System.ComponentModel.BackgroundWorker bwLevel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox audioGroup;
        private System.Windows.Forms.ComboBox ddAudioInputType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ddAudioInputGain;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private Kerido.Controls.MultiPaneControl audioPanelControl;
        private Kerido.Controls.MultiPanePage notAuthorizedPanel;
        private Kerido.Controls.MultiPanePage audioControlPanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbMicrophoneBoost;
        private System.Windows.Forms.Button btSavePosition;
        private System.Windows.Forms.Button btDeletePosition;
    }
}
