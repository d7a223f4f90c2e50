/*
 * Runs the preferences dialog: most fields are bound in the designer to the application settings,
 * and this code handles what binding cannot. On construction it lists the screens as clickable
 * thumbnails, marks the primary one, and writes its bounds and a frame-rate limit into a per-user
 * registry key. It then shows the stored camera module in the dropdown along with its page.
 * Clicking a thumbnail rewrites the capture bounds at once, and changing the dropdown switches
 * both the page and the setting. Closing is blocked until the default folder names an existing
 * directory, after which the settings are saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PreVid.UI
{
    public partial class Preferences : Form
    {
        /// <summary>
        /// Every registry write here uses this key; Registry.SetValue creates it under the current
        /// user if it does not exist.
        /// </summary>
        const string registryKey = "HKEY_CURRENT_USER\\Software\\screen-capture-recorder";

        /// <summary>
        /// Holds one entry per screen in left-to-right order; it is filled by
        /// InitializeScreenConfig and read by the painting and click code, so it must exist before
        /// the first paint.
        /// </summary>
        List<Screen.Monitor> monitors;
        private ICamModule _cameraModule;

        /// <summary>
        /// When true, the dialog checks the default folder and warns as soon as it is shown.
        /// </summary>
        private bool folderError = false;
        /// <summary>
        /// InitializeComponent must run first because the next two steps assign values to the
        /// controls it creates; folderError is only read later, in Preferences_Shown.
        /// </summary>
        public Preferences(ICamModule cameraModule, bool folderError)
        {
            _cameraModule = cameraModule;

            InitializeComponent();
            InitializeScreenConfig();
            InitializeCameraModule();
            this.folderError = folderError;
        }

        /// <summary>
        /// Maps the stored module name to a dropdown index and page, and that index order must
        /// match the designer's item order and the two selection methods below. An unknown name
        /// leaves the dropdown empty with the designer's Android page showing. Setting
        /// SelectedIndex in code does not raise SelectionChangeCommitted, so the setting is not
        /// rewritten here.
        /// </summary>
        private void InitializeCameraModule()
        {
            var cameraModule = PreVid.Properties.Settings.Default.CameraModule;
            if (cameraModule == "AndroidIPWebcam")
            {
                ddCameraSelection.SelectedIndex = 0;
                multiPaneControl1.SelectedPage = tabAndroid;
            }
            else if (cameraModule == "Axis")
            {
                ddCameraSelection.SelectedIndex = 1;
                multiPaneControl1.SelectedPage = tabAxis;
            }
            else if (cameraModule == "AxisV5915")
            {
                ddCameraSelection.SelectedIndex = 2;
                multiPaneControl1.SelectedPage = tabAxisV5915;
            }
            else if (cameraModule == "Edimax")
            {
                ddCameraSelection.SelectedIndex = 3;
                multiPaneControl1.SelectedPage = tabEdimax;
            }
        }

        /// <summary>
        /// Closing still runs Preferences_FormClosing, which validates the folder and saves the
        /// settings the bindings have already changed.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void nudScreenFps_ValueChanged(object sender, EventArgs e)
        {
            // The control's 1 to 25 range limits what is written here, and the value is stored as
            // a DWORD.
            Registry.SetValue(registryKey, "default_max_fps", nudScreenFps.Value, RegistryValueKind.DWord);
        }

        #region Screen monitors

        /// <summary>
        /// Draws each thumbnail as a 2-pixel outline with its device number centred. The selected
        /// one is filled blue, inset by 2 pixels: a 75-pixel square at (10,10) gets a fill at
        /// (12,12) of 71 by 71, which keeps the outline visible.
        /// </summary>
        private void PaintMonitors()
        {
            Pen pen = new Pen(Color.Black, 2);
            Font font = new Font("Arial", 22);
            Brush textBrush = new SolidBrush(Color.Black);
            Brush selectedBrush = new SolidBrush(Color.Blue);
            StringFormat textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;

            // Drawing through CreateGraphics is not kept, so the thumbnails are redrawn from
            // OnPaint and after each click. The panel paints its own background first, so that it
            // does not cover them afterwards.
            panel1.Update();
            Graphics g = panel1.CreateGraphics();
            // Clearing the whole panel first removes the old fill from a thumbnail that has just
            // been deselected.
            g.Clear(this.BackColor);

            foreach (var monitor in monitors)
            {
                RectangleF rect = new RectangleF(monitor.Rectangle.X, monitor.Rectangle.Y, monitor.Rectangle.Width, monitor.Rectangle.Height);
                g.DrawRectangle(pen, monitor.Rectangle);

                if (monitor.Selected)
                {
                    Rectangle inside = new Rectangle(monitor.Rectangle.X + 2, monitor.Rectangle.Y + 2, monitor.Rectangle.Width - 4, monitor.Rectangle.Height - 4);
                    g.FillRectangle(selectedBrush, inside);
                }

                g.DrawString(monitor.DeviceNumber, font, textBrush, rect, textFormat);
            }
            g.Dispose();
            pen.Dispose();
            font.Dispose();
            textBrush.Dispose();
            selectedBrush.Dispose();
            textFormat.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintMonitors();
        }

        /// <summary>
        /// Works in two passes: first it finds the thumbnail under the click, then it marks that
        /// screen selected and every other one unselected, matching by device name. The registry
        /// bounds are rewritten for the chosen screen. A click on empty panel space changes nothing
        /// and skips the redraw.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;

            string deviceName = "";
            foreach (var monitor in monitors)
            {
                if (monitor.Rectangle.Contains(me.Location))
                {
                    deviceName = monitor.DeviceName;
                    break;
                }
            }

            if (!string.IsNullOrEmpty(deviceName))
            {
                foreach (var monitor in monitors)
                {
                    if (monitor.DeviceName == deviceName)
                    {
                        monitor.Selected = true;
                        SetScreenCaptureMonitor(monitor);
                    }
                    else
                    {
                        monitor.Selected = false;
                    }
                }
                PaintMonitors();
            }
        }

        private void InitializeScreenConfig()
        {
            this.monitors = new List<Screen.Monitor>();
            
            // Sorting by left edge makes the thumbnail order follow the horizontal arrangement of
            // the screens.
            var screenLs = System.Windows.Forms.Screen.AllScreens.OrderBy(m => m.Bounds.Left);

            // Thumbnails are 75 pixels square and 10 apart, starting 10 from the panel edge, so
            // three screens get X values of 10, 95 and 180.
            int left = 10;
            foreach (var screen in screenLs)
            {
                var rect = new Rectangle(left, 10, 75, 75);
                Screen.Monitor monitor = new Screen.Monitor(rect, screen);
                monitors.Add(monitor);
                // Only the primary screen starts selected, so each time the dialog opens, the
                // capture area is reset to that screen.
                if (screen.Primary)
                {
                    monitor.Selected = true;
                    SetScreenCaptureMonitor(monitor);
                }
                left += 75 + 10;
            }

            // The stored rate, or 5 when the value name is absent, must lie within the control's 1
            // to 25 range. Assigning it fires nudScreenFps_ValueChanged only if it differs from
            // the designer's value of 5.
            var fps = (int)Registry.GetValue(registryKey, "default_max_fps", 5);
            nudScreenFps.Value = fps;
            // This write stores the value even when the assignment above raised no event.
            Registry.SetValue(registryKey, "default_max_fps", nudScreenFps.Value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Writes the real screen bounds, not the thumbnail rectangle, so capture covers the whole
        /// chosen screen in desktop coordinates.
        /// </summary>
        private void SetScreenCaptureMonitor(Screen.Monitor monitor)
        {
            Registry.SetValue(registryKey, "start_x", monitor.Screen.Bounds.X, RegistryValueKind.DWord);
            Registry.SetValue(registryKey, "start_y", monitor.Screen.Bounds.Top);
            Registry.SetValue(registryKey, "capture_width", monitor.Screen.Bounds.Width);
            Registry.SetValue(registryKey, "capture_height", monitor.Screen.Bounds.Height);
        }

        #endregion

        /// <summary>
        /// The text box is read-only and bound with OnPropertyChanged, so setting its Text here is
        /// what updates CommonDefaultFolder. Only a non-empty SelectedPath is copied.
        /// </summary>
        private void btConfFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();

            if (!string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
            {
                tbConfFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Refuses to close until CommonDefaultFolder is set and names an existing directory; each
        /// failed check shows one message and cancels the close. Only after both checks pass is the
        /// dropdown choice copied to CameraModule and every setting saved, including those edited
        /// through the bindings.
        /// </summary>
        private void Preferences_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (string.IsNullOrEmpty(PreVid.Properties.Settings.Default.CommonDefaultFolder))
            {
                MessageBox.Show(PreVid.Resources.Texts.PreferencesDefaultFolder);
                e.Cancel = true;
                return;
            }
            if (!System.IO.Directory.Exists(PreVid.Properties.Settings.Default.CommonDefaultFolder))
            {
                MessageBox.Show(PreVid.Resources.Texts.PreferencesDefaultFolderError);
                e.Cancel = true;
                return;
            }
            SetCameraModule();
            PreVid.Properties.Settings.Default.Save();
        }

        private void btCamPreview_Click(object sender, EventArgs e)
        {
            
        }

        private void ddCameraSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// This event fires only for changes made by the user, so the page and setting follow the
        /// user's pick but not the selection made in code by InitializeCameraModule.
        /// </summary>
        private void ddCameraSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ddCameraSelection.SelectedIndex == 0)
            {
                multiPaneControl1.SelectedPage = tabAndroid;
            }
            else if (ddCameraSelection.SelectedIndex == 1)
            {
                multiPaneControl1.SelectedPage = tabAxis;
            }
            else if (ddCameraSelection.SelectedIndex == 2)
            {
                multiPaneControl1.SelectedPage = tabAxisV5915;
            }
            else if (ddCameraSelection.SelectedIndex == 3)
            {
                multiPaneControl1.SelectedPage = tabEdimax;
            }
            SetCameraModule();
        }

        /// <summary>
        /// An index of -1, meaning nothing is selected, leaves CameraModule unchanged.
        /// </summary>
        private void SetCameraModule()
        {
            if (ddCameraSelection.SelectedIndex == 0)
            {
                PreVid.Properties.Settings.Default.CameraModule = "AndroidIPWebcam";
            }
            else if (ddCameraSelection.SelectedIndex == 1)
            {
                PreVid.Properties.Settings.Default.CameraModule = "Axis";
            }
            else if (ddCameraSelection.SelectedIndex == 2)
            {
                PreVid.Properties.Settings.Default.CameraModule = "AxisV5915";
            }
            else if (ddCameraSelection.SelectedIndex == 3)
            {
                PreVid.Properties.Settings.Default.CameraModule = "Edimax";
            }
        }

        /// <summary>
        /// The size is set on Shown, after the resource layout has been applied. With folderError
        /// set, only the first failing folder check shows its message; nothing is cancelled here,
        /// because the same checks block closing.
        /// </summary>
        private void Preferences_Shown(object sender, EventArgs e)
        {
            this.Width = 705;
            this.Height = 464;
            if (folderError)
            {
                if (string.IsNullOrEmpty(PreVid.Properties.Settings.Default.CommonDefaultFolder))
                {
                    MessageBox.Show(PreVid.Resources.Texts.PreferencesDefaultFolder);
                    return;
                }
                if (!System.IO.Directory.Exists(PreVid.Properties.Settings.Default.CommonDefaultFolder))
                {
                    MessageBox.Show(PreVid.Resources.Texts.PreferencesDefaultFolderError);
                    return;
                }
            }
        }
    }
}
