namespace PreVid.UI
{
    partial class Preferences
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbScreenEnabled = new System.Windows.Forms.CheckBox();
            this.nudScreenFps = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btConfFolder = new System.Windows.Forms.Button();
            this.tbConfFolder = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.multiPaneControl1 = new Kerido.Controls.MultiPaneControl();
            this.tabAndroid = new Kerido.Controls.MultiPanePage();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabAxis = new Kerido.Controls.MultiPanePage();
            this.tbAxisPassword = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbAxisIP = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbAxisPort = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbAxisUsername = new System.Windows.Forms.TextBox();
            this.tabAxisV5915 = new Kerido.Controls.MultiPanePage();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.tabEdimax = new Kerido.Controls.MultiPanePage();
            this.tbEdimaxPassword = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbEdimaxIP = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbEdimaxUsername = new System.Windows.Forms.TextBox();
            this.ddCameraSelection = new System.Windows.Forms.ComboBox();
            this.cbCamEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenFps)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.multiPaneControl1.SuspendLayout();
            this.tabAndroid.SuspendLayout();
            this.tabAxis.SuspendLayout();
            this.tabAxisV5915.SuspendLayout();
            this.tabEdimax.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbScreenEnabled);
            this.groupBox1.Controls.Add(this.nudScreenFps);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbScreenEnabled
            // 
            resources.ApplyResources(this.cbScreenEnabled, "cbScreenEnabled");
            this.cbScreenEnabled.Checked = global::PreVid.Properties.Settings.Default.CommonCaptureScreen;
            this.cbScreenEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbScreenEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PreVid.Properties.Settings.Default, "CommonCaptureScreen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbScreenEnabled.Name = "cbScreenEnabled";
            this.cbScreenEnabled.UseVisualStyleBackColor = true;
            // 
            // nudScreenFps
            // 
            resources.ApplyResources(this.nudScreenFps, "nudScreenFps");
            this.nudScreenFps.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudScreenFps.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScreenFps.Name = "nudScreenFps";
            this.nudScreenFps.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudScreenFps.ValueChanged += new System.EventHandler(this.nudScreenFps_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btConfFolder);
            this.groupBox3.Controls.Add(this.tbConfFolder);
            this.groupBox3.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btConfFolder
            // 
            resources.ApplyResources(this.btConfFolder, "btConfFolder");
            this.btConfFolder.Name = "btConfFolder";
            this.btConfFolder.UseVisualStyleBackColor = true;
            this.btConfFolder.Click += new System.EventHandler(this.btConfFolder_Click);
            // 
            // tbConfFolder
            // 
            this.tbConfFolder.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "CommonDefaultFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbConfFolder, "tbConfFolder");
            this.tbConfFolder.Name = "tbConfFolder";
            this.tbConfFolder.ReadOnly = true;
            this.tbConfFolder.Text = global::PreVid.Properties.Settings.Default.CommonDefaultFolder;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.multiPaneControl1);
            this.groupBox4.Controls.Add(this.ddCameraSelection);
            this.groupBox4.Controls.Add(this.cbCamEnabled);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // multiPaneControl1
            // 
            this.multiPaneControl1.BackColor = System.Drawing.Color.Transparent;
            this.multiPaneControl1.Controls.Add(this.tabAndroid);
            this.multiPaneControl1.Controls.Add(this.tabAxis);
            this.multiPaneControl1.Controls.Add(this.tabAxisV5915);
            this.multiPaneControl1.Controls.Add(this.tabEdimax);
            resources.ApplyResources(this.multiPaneControl1, "multiPaneControl1");
            this.multiPaneControl1.Name = "multiPaneControl1";
            this.multiPaneControl1.SelectedPage = this.tabAndroid;
            // 
            // tabAndroid
            // 
            this.tabAndroid.Controls.Add(this.textBox3);
            this.tabAndroid.Controls.Add(this.label9);
            this.tabAndroid.Controls.Add(this.textBox2);
            this.tabAndroid.Controls.Add(this.label10);
            this.tabAndroid.Name = "tabAndroid";
            resources.ApplyResources(this.tabAndroid, "tabAndroid");
            // 
            // textBox3
            // 
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Android_Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.Text = global::PreVid.Properties.Settings.Default.Android_Port;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBox2
            // 
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Android_IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.Text = global::PreVid.Properties.Settings.Default.Android_IP;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tabAxis
            // 
            this.tabAxis.Controls.Add(this.tbAxisPassword);
            this.tabAxis.Controls.Add(this.label11);
            this.tabAxis.Controls.Add(this.label14);
            this.tabAxis.Controls.Add(this.tbAxisIP);
            this.tabAxis.Controls.Add(this.label13);
            this.tabAxis.Controls.Add(this.tbAxisPort);
            this.tabAxis.Controls.Add(this.label12);
            this.tabAxis.Controls.Add(this.tbAxisUsername);
            this.tabAxis.Name = "tabAxis";
            resources.ApplyResources(this.tabAxis, "tabAxis");
            // 
            // tbAxisPassword
            // 
            this.tbAxisPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Axis_Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbAxisPassword, "tbAxisPassword");
            this.tbAxisPassword.Name = "tbAxisPassword";
            this.tbAxisPassword.Text = global::PreVid.Properties.Settings.Default.Axis_Password;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tbAxisIP
            // 
            this.tbAxisIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Axis_IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbAxisIP, "tbAxisIP");
            this.tbAxisIP.Name = "tbAxisIP";
            this.tbAxisIP.Text = global::PreVid.Properties.Settings.Default.Axis_IP;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tbAxisPort
            // 
            this.tbAxisPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Axis_Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbAxisPort, "tbAxisPort");
            this.tbAxisPort.Name = "tbAxisPort";
            this.tbAxisPort.Text = global::PreVid.Properties.Settings.Default.Axis_Port;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tbAxisUsername
            // 
            this.tbAxisUsername.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Axis_Username", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbAxisUsername, "tbAxisUsername");
            this.tbAxisUsername.Name = "tbAxisUsername";
            this.tbAxisUsername.Text = global::PreVid.Properties.Settings.Default.Axis_Username;
            // 
            // tabAxisV5915
            // 
            this.tabAxisV5915.Controls.Add(this.label1);
            this.tabAxisV5915.Controls.Add(this.textBox4);
            this.tabAxisV5915.Controls.Add(this.label21);
            this.tabAxisV5915.Controls.Add(this.textBox7);
            this.tabAxisV5915.Controls.Add(this.label19);
            this.tabAxisV5915.Controls.Add(this.textBox6);
            this.tabAxisV5915.Controls.Add(this.label20);
            this.tabAxisV5915.Controls.Add(this.textBox5);
            this.tabAxisV5915.Name = "tabAxisV5915";
            resources.ApplyResources(this.tabAxisV5915, "tabAxisV5915");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox4
            // 
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "AxisV5915_Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            this.textBox4.Text = global::PreVid.Properties.Settings.Default.AxisV5915_Password;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // textBox7
            // 
            this.textBox7.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "AxisV5915_IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox7, "textBox7");
            this.textBox7.Name = "textBox7";
            this.textBox7.Text = global::PreVid.Properties.Settings.Default.AxisV5915_IP;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // textBox6
            // 
            this.textBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "AxisV5915_Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox6, "textBox6");
            this.textBox6.Name = "textBox6";
            this.textBox6.Text = global::PreVid.Properties.Settings.Default.AxisV5915_Port;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // textBox5
            // 
            this.textBox5.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "AxisV5915_Username", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.Name = "textBox5";
            this.textBox5.Text = global::PreVid.Properties.Settings.Default.AxisV5915_Username;
            // 
            // tabEdimax
            // 
            this.tabEdimax.Controls.Add(this.tbEdimaxPassword);
            this.tabEdimax.Controls.Add(this.label18);
            this.tabEdimax.Controls.Add(this.label15);
            this.tabEdimax.Controls.Add(this.tbEdimaxIP);
            this.tabEdimax.Controls.Add(this.label16);
            this.tabEdimax.Controls.Add(this.tbEdimaxUsername);
            this.tabEdimax.Name = "tabEdimax";
            resources.ApplyResources(this.tabEdimax, "tabEdimax");
            // 
            // tbEdimaxPassword
            // 
            this.tbEdimaxPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Edimax_Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbEdimaxPassword, "tbEdimaxPassword");
            this.tbEdimaxPassword.Name = "tbEdimaxPassword";
            this.tbEdimaxPassword.Text = global::PreVid.Properties.Settings.Default.Edimax_Password;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tbEdimaxIP
            // 
            this.tbEdimaxIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Edimax_IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbEdimaxIP, "tbEdimaxIP");
            this.tbEdimaxIP.Name = "tbEdimaxIP";
            this.tbEdimaxIP.Text = global::PreVid.Properties.Settings.Default.Edimax_IP;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tbEdimaxUsername
            // 
            this.tbEdimaxUsername.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PreVid.Properties.Settings.Default, "Edimax_Username", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbEdimaxUsername, "tbEdimaxUsername");
            this.tbEdimaxUsername.Name = "tbEdimaxUsername";
            this.tbEdimaxUsername.Text = global::PreVid.Properties.Settings.Default.Edimax_Username;
            // 
            // ddCameraSelection
            // 
            this.ddCameraSelection.FormattingEnabled = true;
            this.ddCameraSelection.Items.AddRange(new object[] {
            resources.GetString("ddCameraSelection.Items"),
            resources.GetString("ddCameraSelection.Items1"),
            resources.GetString("ddCameraSelection.Items2"),
            resources.GetString("ddCameraSelection.Items3")});
            resources.ApplyResources(this.ddCameraSelection, "ddCameraSelection");
            this.ddCameraSelection.Name = "ddCameraSelection";
            this.ddCameraSelection.SelectedIndexChanged += new System.EventHandler(this.ddCameraSelection_SelectedIndexChanged);
            this.ddCameraSelection.SelectionChangeCommitted += new System.EventHandler(this.ddCameraSelection_SelectionChangeCommitted);
            // 
            // cbCamEnabled
            // 
            resources.ApplyResources(this.cbCamEnabled, "cbCamEnabled");
            this.cbCamEnabled.Checked = global::PreVid.Properties.Settings.Default.CommonCaptureCamera;
            this.cbCamEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCamEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PreVid.Properties.Settings.Default, "CommonCaptureCamera", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCamEnabled.Name = "cbCamEnabled";
            this.cbCamEnabled.UseVisualStyleBackColor = true;
            // 
            // Preferences
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "Preferences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Preferences_FormClosing);
            this.Shown += new System.EventHandler(this.Preferences_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenFps)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.multiPaneControl1.ResumeLayout(false);
            this.tabAndroid.ResumeLayout(false);
            this.tabAndroid.PerformLayout();
            this.tabAxis.ResumeLayout(false);
            this.tabAxis.PerformLayout();
            this.tabAxisV5915.ResumeLayout(false);
            this.tabAxisV5915.PerformLayout();
            this.tabEdimax.ResumeLayout(false);
            this.tabEdimax.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbScreenEnabled;
        private System.Windows.Forms.NumericUpDown nudScreenFps;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbCamEnabled;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btConfFolder;
        private System.Windows.Forms.TextBox tbConfFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox ddCameraSelection;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbAxisIP;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbAxisPort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbAxisUsername;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbAxisPassword;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbEdimaxPassword;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbEdimaxUsername;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbEdimaxIP;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private Kerido.Controls.MultiPaneControl multiPaneControl1;
        private Kerido.Controls.MultiPanePage tabAndroid;
        private Kerido.Controls.MultiPanePage tabAxis;
        private Kerido.Controls.MultiPanePage tabEdimax;
        private Kerido.Controls.MultiPanePage tabAxisV5915;
        private System.Windows.Forms.Label label1;
    }
}
