/*
 * Shows a live MJPEG preview of a camera next to controls for pan, tilt and zoom, preset positions
 * and audio input. The constructor builds `_client` and then runs the init steps that read the
 * camera's state into the controls. The scroll bars, combo boxes and checkbox send changes back
 * through `_client`, mostly on thread-pool tasks so the UI thread does not wait on the camera.
 * `bwLevel` reads a chunked HTTP response and posts each read to the UI thread for `progressBar1`.
 * On closing, the form stops the preview, cancels the worker, aborts its request and waits for the
 * `closing` flag that the worker sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using MjpegProcessor;


using PreVid.Camera;
using Kerido.Controls;
using PreVid.Resources;

using PreVid.UI;

namespace PreVid.UI
{
    public partial class AxisCameraPreview : Form
    {
        /// <summary>
        /// Every camera query and command in this form goes through this one client, created in the
        /// constructor.
        /// </summary>
        private AxisClient _client;
        private MjpegDecoder mj;
        private int pan;

        private ICamModule _cameraModule;

        /// <summary>
        /// Kept for the MJPEG stream login in InitCamPreview.
        /// </summary>
        private string username;
        private string password;

        /// <summary>
        /// Volatile so the spin loop on the UI thread in AxisCameraPreview_FormClosing sees the
        /// write made on the worker thread.
        /// </summary>
        private volatile bool closing;
        /// <summary>
        /// The request that bwLevel_DoWork is reading, kept so FormClosing can abort it.
        /// </summary>
        private System.Net.WebRequest levelRequest;

        public AxisCameraPreview(ICamModule cameraModule, string ip, string username, string password)
        {
            _cameraModule = cameraModule;
            // Must run before any control is touched, since the lines below set text, ranges and
            // items on designer-created controls.
            this.InitializeComponent();
            this._client = new AxisClient(ip, username, password);
            this.username = username;
            this.password = password;

            llbCameraAdmin.Text = _cameraModule.VideoStreamUrl;
            this.InitCamPreview();

            this.InitCamControls();

            this.InitAudioControls();
            this.InitPresetPositions();

        }

        /// <summary>
        /// Shows the preset panel only when the camera reports at least one preset; on a null or
        /// empty list the panel keeps its designer visibility.
        /// </summary>
        private void InitPresetPositions() {
            List<string> presetPositions = _client.PresetPositions;
            if (presetPositions !=null && presetPositions.Count>0) {
                foreach (string ppos in _client.PresetPositions)
                {
                    ddPresetPositions.Items.Add(ppos);
                }
                pnlPresetPositions.Visible = true;
            }
        }

        /// <summary>
        /// When the parameter document is null, the not-authorized page stays selected and bwLevel
        /// is never started, so FormClosing finds it idle and does not wait.
        /// </summary>
        private void InitAudioControls()
        {
            var xdoc = _client.GetAudioParameters();
            if (xdoc == null)
            {
                this.audioPanelControl.SelectedPage = notAuthorizedPanel;
                return;
            }

            var axisNS = (XNamespace)"http://www.axis.com/ParameterDefinitionsSchema";

            this.audioPanelControl.SelectedPage = audioControlPanel;

            

            // Takes the first `parameter` element in the schema namespace whose `name` is
            // InputType; each of its `entry` elements becomes an item with `niceValue` as text and
            // `value` as Value.
            var inputs = xdoc.Descendants().FirstOrDefault(x => x.Name == axisNS + "parameter" && x.Attribute("name").Value == "InputType");
            if (inputs != null)
            {
                foreach (var entry in inputs.Descendants(axisNS + "entry"))
                {
                    this.ddAudioInputType.Items.Add(new ComboBoxItem { 
                        Text = entry.Attribute("niceValue").Value,
                        Value = entry.Attribute("value").Value
                    });
                    
                }
            }

            // Unlike the input type list, a gain entry without `niceValue` shows its `value`, so
            // an entry with value "20" and no niceValue is listed as "20".
            var gains = xdoc.Descendants().FirstOrDefault(x => x.Name == axisNS + "parameter" && x.Attribute("name").Value == "InputGain");
            if (gains != null)
            {
                foreach (var entry in gains.Descendants(axisNS + "entry"))
                {
                    this.ddAudioInputGain.Items.Add(new ComboBoxItem { 
                        Text = entry.Attribute("niceValue") != null ? entry.Attribute("niceValue").Value : entry.Attribute("value").Value, 
                        Value = entry.Attribute("value").Value
                    });
                }
            }

            // First throws when no item's Value equals the reported value, so the camera's current
            // type and gain must be among the entries read above; setting SelectedItem in code
            // does not raise SelectionChangeCommitted.
            var values = _client.GetAudioValues();

            this.ddAudioInputType.SelectedItem = this.ddAudioInputType.Items.Cast<ComboBoxItem>().First(p => p.Value == values["AudioSource.A0.InputType"]);

            this.ddAudioInputGain.SelectedItem = this.ddAudioInputGain.Items.Cast<ComboBoxItem>().First(p => p.Value == values["AudioSource.A0.InputGain"]);

            // Setting Checked raises CheckedChanged, so this also sends "high" back to the camera
            // through cbMicrophoneBoost_CheckedChanged.
            if (values["AudioSource.A0.InputPreGain"] == "high")
            {
                this.cbMicrophoneBoost.Checked = true;
            }

            // The worker shows each level through BeginInvoke, which needs the window handle.
            this.CreateHandle();
            this.bwLevel.RunWorkerAsync();
        }


        /// <summary>
        /// Each axis control is shown only when the client allows that axis; pan and zoom ranges
        /// copy the camera limits directly.
        /// </summary>
        private void InitCamControls()
        {
            if (_client.AllowPan)
            {
                sbPan.Minimum = _client.Limits.MinPan;
                sbPan.Maximum = _client.Limits.MaxPan;
                lbPan.Visible = sbPan.Visible = true;
            }
            if (_client.AllowTilt)
            {
                sbTilt.Minimum = 0;
                // A scroll bar's highest reachable Value is Maximum - LargeChange + 1, so this
                // gives 0 .. 2 + |MinTilt| + |MaxTilt|; the bar is inverted, with Value = MaxTilt
                // - tilt, so limits -90..0 map tilt 0 to 0 and tilt -90 to 90.
                sbTilt.Maximum = 1 + sbTilt.LargeChange + Math.Abs(_client.Limits.MinTilt) + Math.Abs(_client.Limits.MaxTilt);
                lbTilt.Visible = sbTilt.Visible = true;
            }
            if (_client.AllowZoom)
            {
                sbZoom.Minimum = _client.Limits.MinZoom;
                sbZoom.Maximum = _client.Limits.MaxZoom;
                lbZoom.Visible = sbZoom.Visible = true;
            }

            this.SetCurrentPosition();

        }

        /// <summary>
        /// Moves the scroll bars to the camera's reported position, skipping any axis without a
        /// value; a Value outside a bar's Minimum..Maximum makes WinForms throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void SetCurrentPosition()
        {
            Position pos = _client.Position;

            if (pos != null)
            {
                if (pos.Pan.HasValue)
                    sbPan.Value = this.pan = pos.Pan.Value;
                // With MaxTilt 0, a reported tilt of -30 puts the bar at 30.
                if (pos.Tilt.HasValue)
                    sbTilt.Value = _client.Limits.MaxTilt - pos.Tilt.Value;
                if (pos.Zoom.HasValue)
                    sbZoom.Value = pos.Zoom.Value;

            }

        }

        /// <summary>
        /// Each decoded frame reaches pictureBox1 through mj_FrameReady.
        /// </summary>
        private void InitCamPreview()
        {
            mj = new MjpegProcessor.MjpegDecoder();
            mj.FrameReady += mj_FrameReady;
            this.mj.ParseStream(new Uri(_cameraModule.MjpegStreamUrl), this.username, this.password);
            
        }

        private void mj_FrameReady(object sender, FrameReadyEventArgs e)
        {
            this.pictureBox1.Image = e.Bitmap;
        }

        /// <summary>
        /// Only EndScroll sends a command, so a drag or a run of clicks gives one request for the
        /// final value rather than one per step.
        /// </summary>
        private void sbZoom_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                Task.Factory.StartNew(() =>
                {
                    _client.SetZoom(sbZoom.Value);
                });
            }
        }

        private void sbPan_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                Task.Factory.StartNew(() =>
                {
                    _client.SetPan(sbPan.Value);
                });
            }
        }

        private void sbTilt_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                Task.Factory.StartNew(() =>
                {
                    // Reverses the mapping in SetCurrentPosition: with MaxTilt 0, a bar value of
                    // 30 asks for tilt -30.
                    _client.SetTilt(_client.Limits.MaxTilt - sbTilt.Value);
                });
            }
        }

        private void btGotoPosition_Click(object sender, EventArgs e)
        {
            _client.SetNewPresetPosition("pokus1");
        }

        private void CameraPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            mj.StopStream();
        }

        /// <summary>
        /// Lets BeginInvoke pass each read's text to the lambda that runs on the UI thread.
        /// </summary>
        private delegate void updateInputGain(string value);

        /// <summary>
        /// Runs on the worker thread and reads the chunked response until Read returns 0 or
        /// cancellation is seen. Each read is decoded as ASCII and posted separately, so the level
        /// is parsed from single reads, not from joined text.
        /// </summary>
        private void bwLevel_DoWork(object sender, DoWorkEventArgs e)
        {
            
            var worker = sender as BackgroundWorker;

            var webRequest = this.levelRequest = _client.GetChunked();

            byte[] buffer = new byte[8192];
            string chunk = null;


            int read = 0;
            StringBuilder sb = new StringBuilder();
            try
            {
                var response = webRequest.GetResponse();
                using (var stream = response.GetResponseStream())
                {
                    do
                    {
                        // Cancellation is seen between reads; FormClosing also aborts the request,
                        // which ends a read that waits for the next chunk.
                        if (worker.CancellationPending)
                        {
                            response.Close();
                            e.Cancel = true;
                            break;
                        }
                        read = stream.Read(buffer, 0, buffer.Length);
                        if (read != 0)
                        {
                            chunk = Encoding.ASCII.GetString(buffer, 0, read);
                            sb.Append(chunk);
                            this.BeginInvoke(new updateInputGain(strValue => 
                            {
                                // Only the text after the first '(' in this read is used. A read
                                // that ends before the second comma-separated field is whole
                                // shows nothing.
                                int p = strValue.IndexOf('(');
                                // For a read holding "x(1, -12, 5)", the split gives "(1", " -12"
                                // and " 5)", so the level is -12.
                                string[] fields = p > -1 ? strValue.Substring(p).Split(',') : null;
                                short level;
                                if (fields != null && fields.Length > 2 && short.TryParse(fields[1].Trim(), out level))
                                {

                                    // Shifts the level into the bar's 0..40 range: -12 gives 28, 0
                                    // gives 40, and -40 or lower gives 0.
                                    int value = level;
                                    if (value > -40)
                                    {
                                        value = 40 + value;
                                    }
                                    else
                                    {
                                        value = 0;
                                    }
                                    this.progressBar1.Value = value;
                                }
                            }), chunk);
                        }

                    } while (read > 0);
                }
            }
            finally
            {
                // Releases the spin loop in AxisCameraPreview_FormClosing, however the stream ends.
                this.closing = true;
            }
        }

        /// <summary>
        /// The preview is stopped first. The waiting below happens only when the worker was
        /// started, which InitAudioControls does only after reading the audio parameters.
        /// </summary>
        private void AxisCameraPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            mj.StopStream();
            if (this.bwLevel.IsBusy)
            {
         

                this.bwLevel.CancelAsync();
                // Aborting the request ends a read that waits for a chunk which may never come.
                if (this.levelRequest != null)
                    this.levelRequest.Abort();

                // Blocks the UI thread until bwLevel_DoWork has ended.
                while(!this.closing) {
                }
            }
        }
        /// <summary>
        /// The value is read on the UI thread before the task starts, so the task does not touch
        /// the combo box; SelectionChangeCommitted fires only for a choice made by the user.
        /// </summary>
        private void cbAudioInputGain_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var value = ((ComboBoxItem)this.ddAudioInputGain.SelectedItem).Value;  
            Task.Factory.StartNew(() =>
            {
                _client.SetParameter("AudioSource.A0.InputGain", value);
            });
        }

        private void cbAudioInputType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var value = ((ComboBoxItem)this.ddAudioInputType.SelectedItem).Value;
            Task.Factory.StartNew(() =>
            {
                _client.SetParameter("AudioSource.A0.InputType", value);
            });
        }
        /// <summary>
        /// Fires on every Checked change, including the one made in InitAudioControls.
        /// </summary>
        private void cbMicrophoneBoost_CheckedChanged(object sender, EventArgs e)
        {
            var value = this.cbMicrophoneBoost.Checked ? "high" : "low";
            Task.Factory.StartNew(() =>
            {
                _client.SetParameter("AudioSource.A0.InputPreGain", value);
            });
        }

        /// <summary>
        /// Runs on the UI thread and then reads the position back so the scroll bars follow the
        /// camera to the preset.
        /// </summary>
        private void ddPresetPositions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string ppos = this.ddPresetPositions.SelectedItem.ToString();
            _client.GotoPresetPosition(ppos);
            this.SetCurrentPosition();
            btDeletePosition.Enabled = true;
        }

        /// <summary>
        /// The dialog is prefilled with the selected preset name, or empty when none is selected.
        /// On OK the name is added to the list without a check, so saving under a name already
        /// listed adds it a second time.
        /// </summary>
        private void btSavePosition_Click(object sender, EventArgs e)
        {
            string ppos = "";
            if (ddPresetPositions.SelectedItem!=null) {
                ppos = ddPresetPositions.SelectedItem.ToString();
            }
            PresetPositionSaveDialog dd = new PresetPositionSaveDialog(ppos);
            if (dd.ShowDialog() == DialogResult.OK)
            {
                ppos = dd.PositionName;
                _client.SetNewPresetPosition(ppos);
                ddPresetPositions.Items.Add(ppos);
                ddPresetPositions.SelectedItem = ppos;
                
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dd.Dispose();
        }

        /// <summary>
        /// After confirmation the preset is deleted on the camera and removed from the list by
        /// name; the button stays disabled until a preset is chosen again.
        /// </summary>
        private void btDeletePosition_Click(object sender, EventArgs e)
        {
            if (ddPresetPositions.SelectedItem != null)
            {
                string ppos = ddPresetPositions.SelectedItem.ToString();
                DialogResult result1 = MessageBox.Show(Texts.DeletPositionText, Texts.DeletePositionCaption, MessageBoxButtons.OKCancel);
                if (result1 == DialogResult.OK)
                {
                    _client.DeletePresetPosition(ppos);
                    ddPresetPositions.Items.Remove(ppos);
                    btDeletePosition.Enabled = false;
                }
                
            }
        }

        /// <summary>
        /// Opens the link text, which the constructor set to the module's VideoStreamUrl, with the
        /// shell's default handler.
        /// </summary>
        private void llbCameraAdmin_Click(object sender, EventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo(llbCameraAdmin.Text);
            Process.Start(sInfo);
        }
    }
}
