/*
 * Runs the main recording window, which records the screen through an ffmpeg child process and a
 * network camera through a camera module, either or both as the settings choose. Startup and every
 * return from Preferences run CheckInputStreams, whose background worker probes each source and
 * reports progress codes that the UI thread turns into status icons and the connected flags. Those
 * flags decide which buttons are enabled once the check ends. A click on btMain starts recording
 * on a task that waits for the camera, then starts ffmpeg, then switches State to Recording; the
 * next click, the Ctrl+Shift+S hotkey or a timer check stops both sources. Two timers share the
 * camera test: one every 10 s while idle, the other through the duration display while recording.
 */
using log4net;
using Microsoft.WindowsAPICodePack.Taskbar;
using PreVid.CamModules;
using PreVid.Media;
using PreVid.Properties;
using PreVid.Resources;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PreVid.UI
{

    public partial class Main : Form
    {
        /// <summary>
        /// One logger for the class, keyed by the declaring type.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string registryKey = "HKEY_CURRENT_USER\\Software\\screen-capture-recorder";

        /// <summary>
        /// Values match the Win32 hotkey modifier flags, so Control | Shift combines to 6 when
        /// passed to RegisterHotKey.
        /// </summary>
        private enum KeyModifier
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            WinKey = 8
        }

        // camera module
        public ICamModule CameraModule;
        // screen recording fmpeg process
        private Process _processScreen = null;
        /// <summary>
        /// Standard input of the running ffmpeg process; it is non-null only between
        /// StartScreenRecording and StopRecording, which writes the quit key through it.
        /// </summary>
        private StreamWriter _swScreen = null;
        //video file
        MediaFile mfVideo = null;
        // duration
        Stopwatch _duration = null;
        // recording flags
        public enum RecdordingState { Stopped, Recording };
        /// <summary>
        /// Set to Recording only in ShowInfoRecording and back to Stopped only in StopRecording, so
        /// btMain_Click picks start or stop from it.
        /// </summary>
        public RecdordingState State { get; private set; }

        // filename of latest recorded file
        string _lastFileName = null;


        // filename
        string fileName = null;

        /// <summary>
        /// Set true only by the progress handler or TestCameraConnection, and cleared at the start
        /// of each check or on a lost connection.
        /// </summary>
        bool cameraConnected = false;
        bool screenConnected = false;

        /// <summary>
        /// The taskbar overlay shows a record icon while State is Recording and is cleared on stop.
        /// </summary>
        TaskbarManager windowsTaskbar = TaskbarManager.Instance;
        /// <summary>
        /// Only one notification window is kept at a time; ShowNotification replaces it.
        /// </summary>
        Notification notificationForm = new Notification();

        // Main construtor
        public Main()
        {
            // nastaveni aplikace se prevezme z minule verze
            if (Properties.Settings.Default.UpdateSettings)
            {
                // Upgrade pulls settings from an earlier install once, then the flag is cleared
                // and saved so later starts skip it.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
            }
            // spusteni tzhodtnutim na nove modul
            CreateCamModule();
            // vytvoreni komponent
            InitializeComponent();
            // Runs after InitializeComponent because it needs the designer-created controls.
            InitializeToolTips();
            // Ticks the language menu item that matches the culture in effect at startup.
            UpdateLanguageMenus();

            // shortcut na zastaveni nahravani
            RegisterHotKey(this.Handle, 0, (int)(KeyModifier.Control | KeyModifier.Shift), Keys.S.GetHashCode());

            // Groups the app's taskbar buttons under one identifier.
            windowsTaskbar.ApplicationId = "Previd";

            // nastaveni stavu rozhrani - nenahravam
            State = RecdordingState.Stopped;

            // Reached with the window built but not shown; the stream check waits for the Shown
            // event.
            log.Debug("Start");
        }


        /// <summary>
        /// Win32 call that makes the window receive a hotkey message for the key combination even
        /// when it lacks focus. Here it is Ctrl+Shift+S with id 0, and Keys.S converts to its
        /// virtual-key code.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);



        /// <summary>
        /// Base processing runs first so every message keeps its normal handling; the hotkey then
        /// only adds a click.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // podle messageId (786) se rozpozna stiknuti hotkey 
            if (m.Msg == 0x0312)
            {
                // stisknuti klavesy Ctrl+Shift+S
                // Stop recording
                if (btMain.Enabled)
                {
                    // Clicking the button reuses btMain_Click, so the hotkey stops a recording or
                    // starts one, but only while the button is enabled.
                    btMain.PerformClick();
                }
            }
        }

        /// <summary>
        /// Builds the camera module named by the setting with an exact string match; any other
        /// value leaves CameraModule null, and every camera path then skips the camera.
        /// </summary>
        private void CreateCamModule()
        {
            // Called before InitializeComponent and again after each Preferences dialog, since the
            // chosen module may have changed.
            if (Settings.Default.CameraModule == "AndroidIPWebcam")
            {
                CameraModule = new AndroidIPWebcam();
            }
            else if (Settings.Default.CameraModule == "Axis")
            {
                CameraModule = new Axis();
            }
            else if (Settings.Default.CameraModule == "AxisV5915")
            {
                CameraModule = new AxisV5915();
            }
            else if (Settings.Default.CameraModule == "Edimax")
            {
                CameraModule = new Edimax();
            }
            else
            {
                CameraModule = null;
            }
        }

        /// <summary>
        /// On first run, or when the save folder is missing or unset, Preferences opens in its
        /// startup mode (true) before any check, because GetBaseFileName and Play both need that
        /// folder.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            // pokud se nenalezne defaultni cesta ulozeni videa, otevre se okno nastaveni
            if (String.IsNullOrEmpty(Settings.Default.CommonDefaultFolder) || !Directory.Exists(Settings.Default.CommonDefaultFolder))
            {
                Preferences p = new Preferences(CameraModule, true);
                p.ShowDialog(this);
                CreateCamModule();
            }
            CheckInputStreams();
        }



        /// <summary>
        /// Disables recording, camera and Preferences first, so nothing can start while the check
        /// runs; RunWorkerCompleted re-enables them.
        /// </summary>
        private void CheckInputStreams()
        {
            // zalezitosti nastaveni
            btMain.Enabled = false;
            btCamera.Enabled = false;
            btPreferences.Enabled = false;
            pnRecordStartInfo.Visible = false;
            // Each check starts anew: a source counts as connected only once this check finds it.
            cameraConnected = screenConnected = false;

            // With neither source chosen there is nothing to probe, so only Preferences comes back
            // and the user sees the no-stream error.
            if (!Settings.Default.CommonCaptureCamera && !Settings.Default.CommonCaptureScreen)
            {
                // pokud neni v nastaveni aplikace vybrana city k nahravani, vyhodi se chyba hlasici to
                pnCheckStreams.Visible = false;
                ShowNoStreamError();
                btPreferences.Enabled = true;
            }
            else
            {
                pnCheckStreams.Visible = true;
                // Hides every status label and icon; the progress handler shows only those that
                // apply to the current check.
                foreach (Control Ctrl in pnCheckStreams.Controls)
                {
                    Ctrl.Visible = false;
                }
                // RunWorkerAsync throws if the worker is still busy from an earlier check.
                pbCheckScreen.Image = pbCheckCamera.Image = Images.ajax_loader;
                // asynchronniln otestovani streamu
                bwTestAppConnection.RunWorkerAsync();
            }
        }



        /// <summary>
        /// Reads the connected flags set by the progress handler. Any chosen source that failed
        /// leaves btMain disabled. Example: camera and screen both chosen, camera ok, screen not,
        /// so it returns at the screen test with btMain still off. Camera off, screen ok: btMain is
        /// on and btCamera stays off.
        /// </summary>
        private void bwTestAppConnection_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            btPreferences.Enabled = true;

            if (Settings.Default.CommonCaptureCamera && !cameraConnected)
                return;
            if (Settings.Default.CommonCaptureScreen && !screenConnected)
                return;

            if (Settings.Default.CommonCaptureCamera && cameraConnected)
                btCamera.Enabled = true;

            if (Settings.Default.CommonCaptureCamera || Settings.Default.CommonCaptureScreen)
                btMain.Enabled = true;
        }


        /// <summary>
        /// Replaces the tooltips the designer took from form resources with strings from Texts for
        /// the five main buttons.
        /// </summary>
        private void InitializeToolTips()
        {
            toolTip1.SetToolTip(btCamera, Texts.btCamera_ToolTip);
            toolTip1.SetToolTip(btPlay, Texts.btPlay_ToolTip);
            toolTip1.SetToolTip(btExport, Texts.btExport_ToolTip);
            toolTip1.SetToolTip(btPreferences, Texts.btPreferences_ToolTip);
            toolTip1.SetToolTip(btMain, Texts.btMain_ToolTip);
        }

        /// <summary>
        /// Starting runs in stages. The camera is tested on the UI thread, the rest runs on a task
        /// that marshals UI changes through Invoke, and State only becomes Recording at the end, in
        /// ShowInfoRecording.
        /// </summary>
        private void btMain_Click(object sender, EventArgs e)
        {
            if (State == RecdordingState.Stopped)
            {
                // vytvori se cesta pro ulozeni, podle datumu
                fileName = GetBaseFileName();


                // pokud je povoleno zaznamenavani videa a spojeni s kamerou nebylo navazano, vyhodi se message box a z nahravani nic nebude
                if (Settings.Default.CommonCaptureCamera && CameraModule != null)
                {
                    // A failed test aborts before any file or process exists, and disables btMain
                    // until the timer test finds the camera again.
                    if (!CameraModule.TestConnection())
                    {
                        pnCheckStreams.Visible = true;
                        cameraConnected = false;
                        lbCameraError.Visible = true;
                        lbCameraOk.Visible = false;
                        pbCheckCamera.Image = Images.TaskError;
                        MessageBox.Show(Texts.CameraConnectionLost, Texts.ConnectionError);
                        pnRecordInfo.Visible = false;
                        btCamera.Enabled = btMain.Enabled = false;
                        return;
                    }
                }

                // Work runs off the UI thread because the camera start can wait up to 10 s and
                // ffmpeg start-up takes time.
                var task = Task.Factory.StartNew(() =>
                {
                    // upravi se stav - button na stop, information box se zobrazi, label pro nazev souboru se zcela vyplni, pokud jeste nebyl
                    Invoke(new MethodInvoker(() =>
                    {
                        ShowInfoStartRecording();
                        ShowNotification(Texts.RecordingInfoNotification);
                    }));

                    // vytvori se proces pro nahravani obrazovky
                    if (Settings.Default.CommonCaptureScreen)
                    {
                        // Only builds the ffmpeg process; it is started later, after the camera
                        // confirms.
                        PrepareScreenRecording(fileName);
                    }

                    // jestlize je pro nahravani povolena kamera, zapni nahravani kamery
                    if (Settings.Default.CommonCaptureCamera && CameraModule != null)
                    {
                        CameraModule.PrepareRecording(fileName);
                        // stop camera connection timer
                        tmCameraTestConnection.Stop();
                        // The timer test is stopped first so the idle test does not run alongside
                        // the recording start.
                        CameraModule.StartRecording();
                        Stopwatch sc = new Stopwatch();
                        sc.Start();
                        // Polls until the module reports recording or 10000 ms pass, so a slow
                        // camera gets up to 10 s to start.
                        while (!CameraModule.IsRecording() && sc.ElapsedMilliseconds < 10000)
                        {
                            // cekani na spusteni nahravani - v nekterych pripadech trva
                        }
                        bool bCameraRecording = CameraModule.IsRecording();

                        // pokud nahravani selhalo - HTTP chyba, vypise se alert a 
                        if (!bCameraRecording)
                        {
                            // Screen capture has not started yet at this point, so only the camera
                            // needs stopping and State stays Stopped.
                            CameraModule.KillRecording();
                            Invoke(new MethodInvoker(() =>
                            {
                                ShowErrorStart();
                            }));
                            return;
                        }
                        sc.Stop();
                    }
                    Invoke(new MethodInvoker(() =>
                    {
                        ShowNotification(Texts.RecordingInProgress);
                    }));

                    if (Settings.Default.CommonCaptureScreen)
                    {
                        // The screen starts only after the camera is confirmed, so both files
                        // begin close together.
                        StartScreenRecording();
                    }

                    // start duration stopwatch
                    _duration = new Stopwatch();
                    _duration.Start();

                    Invoke(new MethodInvoker(() =>
                    {
                        ShowInfoRecording();
                    }));
                });
                // A start that throws (no ffmpeg, a failing camera) shows the start error.
                task.ContinueWith(t =>
                {
                    // t.Exception holds the aggregated exception of the failed task.
                    log.Error("The recording did not start", t.Exception);
                    Invoke(new MethodInvoker(ShowErrorStart));
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            else if (State == RecdordingState.Recording)
            {
                // zavreni nahravani
                ShowNotification(Texts.RecordingStopped);
                // StopRecording runs on the UI thread and blocks until ffmpeg exits.
                StopRecording();
                windowsTaskbar.SetOverlayIcon(this.Handle, null, null);
            }

        }

        /// <summary>
        /// Closes and disposes any shown notification before showing a new one, so successive
        /// messages replace each other.
        /// </summary>
        private void ShowNotification(string text)
        {
            if (notificationForm != null)
            {
                notificationForm.Close();
                notificationForm.Dispose();
                notificationForm = null;
            }
            notificationForm = new Notification();
            notificationForm.SetText(text);
            notificationForm.Show();
        }
        /// <summary>
        /// Leaves State at Stopped and re-enables btMain so the user can try again; the start panel
        /// stays up with the error icon.
        /// </summary>
        public void ShowErrorStart()
        {
            btMain.Enabled = true;
            lbStartInfo.Text = Texts.UnableToStart;
            pbStartInfo.Image = Images.TaskError;
        }

        /// <summary>
        /// Disables btMain; CheckInputStreams re-enables Preferences so the user can choose a
        /// source.
        /// </summary>
        public void ShowNoStreamError()
        {
            btMain.Enabled = false;
            lbStartInfo.Text = Texts.NoStreamError;
            pnRecordStartInfo.Visible = true;
            pbStartInfo.Image = Images.TaskError;
        }

        /// <summary>
        /// Disables btMain while starting so a second click cannot begin another start.
        /// </summary>
        public void ShowInfoStartRecording()
        {
            btMain.Enabled = false;
            pnCheckStreams.Visible = false;
            lbStartInfo.Text = Texts.RecordingInfoStart;
            pbStartInfo.Image = Images.ajax_loader;
            pnRecordStartInfo.Visible = true;
        }
        /// <summary>
        /// spusteni nahravani
        /// </summary>
        public void ShowInfoRecording()
        {
            btMain.Enabled = true;
            // Texts.File goes first and the base file path second, with any ".mp4" removed.
            lbInfoFile.Text = String.Format("{1}: {0}", fileName.Replace(".mp4", ""), Texts.File);
            pnCheckStreams.Visible = false;
            pnRecordStartInfo.Visible = false;
            pnRecordInfo.Visible = true;
            lbRecordInfo.Text = Texts.RecordingInProgress;
            // Every 200 ms tick refreshes the duration label and runs the checks in
            // tmInfoDuration_Tick.
            tmInfoDuration.Start();
            btMain.Image = Images.Stop;
            btCamera.Enabled = btPlay.Enabled = btPreferences.Enabled = btExport.Enabled = false;
            // From here on, a btMain click, the hotkey or closing the form goes to the stop path.
            State = RecdordingState.Recording;
            // Kept so StopRecording can store it as LastFileName.
            _lastFileName = fileName;
            windowsTaskbar.SetOverlayIcon(this.Handle, Resources.Images.Record, "Recording");
        }



        /// <summary>
        /// zastaveni nahravani
        /// </summary>
        private void StopRecording()
        {
            // The info panel stays visible with the last duration and the stopped text.
            tmInfoDuration.Stop();
            _duration.Stop();
            pnRecordInfo.Visible = true;


            // zastaveni nahravani
            // zastaveni FFMPEG
            if (_swScreen != null)
            {
                // ffmpeg treats "q" on standard input as a request to quit, which lets it finish
                // the MP4 file before exiting.
                _swScreen.Write("q");
                _swScreen.Close();
                _swScreen = null;
            }

            // zastaveni nahravani skrz web
            if (CameraModule != null)
            {
                // Called even when camera capture is off in settings, as long as a module exists.
                CameraModule.StopRecording();
            }


            // WaitForExit blocks the UI thread until ffmpeg has written and closed the output.
            if (_processScreen != null)
            {
                // zavreni procesu
                _processScreen.WaitForExit();
                _processScreen.Close();
                _processScreen.Dispose();
            }
            _processScreen = null;

            btMain.Image = Images.Recorded_Media;
            State = RecdordingState.Stopped;

            lbRecordInfo.Text = Texts.RecordingStopped;
            // Resumes the 10 s idle camera test stopped at recording start.
            tmCameraTestConnection.Start();

            if (Settings.Default.CommonCaptureCamera && CameraModule != null)
            {
                btCamera.Enabled = true;
            }

            // po ukonceni nahravani - povolit Export, Play, nastaveni
            btPlay.Enabled = btExport.Enabled = btPreferences.Enabled = true;

            // Saved right away so the last recording's name outlives a crash.
            Settings.Default.LastFileName = _lastFileName;
            Settings.Default.Save();

        }


        /// <summary>
        /// Prepare video recording process using ffmpeg
        /// </summary>
        private void PrepareScreenRecording(string baseFileName)
        {
            // Builds ffmpeg arguments: errors-only logging, -y to overwrite, DirectShow capture
            // from the "screen-capture-recorder" device with a 250M real-time buffer, and H.264
            // encoding of stream 0:0.
            StringBuilder sbScreen = new StringBuilder();

            //ffmpeg -y 
            sbScreen.Append("-loglevel error -y");

            //-f dshow -rtbufsize 250M -i video="screen-capture-recorder"
            sbScreen.Append(" -f dshow -rtbufsize 250M -i video=\"screen-capture-recorder\"");

            sbScreen.AppendFormat(" -map 0:0 -c:v:0 libx264");

            // The screen file is the base path plus "_prezentace.mp4"; for base
            // "<folder>\prefix(2)" it is "<folder>\prefix(2)_prezentace.mp4".
            sbScreen.AppendFormat(" \"{0}_prezentace.mp4\"", baseFileName);



            // Standard input is redirected so StopRecording can send the quit key.
            _processScreen = new Process();
            _processScreen.StartInfo = new ProcessStartInfo
            {
                FileName = @"lib/ffmpeg",
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                Arguments = sbScreen.ToString()
            };
        }

        /// <summary>
        /// Must follow PrepareScreenRecording, which creates _processScreen.
        /// </summary>
        void StartScreenRecording()
        {
            _processScreen.Start();
            // ffmpeg's status lines are read off, so that a full pipe never blocks the capture.
            _processScreen.BeginErrorReadLine();
            _swScreen = _processScreen.StandardInput;
        }

        private string GetBaseFileName()
        {
            // Names have minute resolution, so two recordings in the same minute would share a
            // prefix without the counter below.
            string prefix = DateTime.Now.ToString("yyyyMMdd_HHmm");
            // The pattern matches every file starting with the prefix in the folder itself,
            // subfolders excluded.
            string[] f = Directory.GetFiles(Settings.Default.CommonDefaultFolder, prefix + "*.*", SearchOption.TopDirectoryOnly);
            if (f.Length > 0)
            {
                // The suffix counts existing files that start with the minute prefix, suffixed
                // ones included, plus one. For example, two matching files give "prefix(3)". The
                // result is a full path without an extension; each source appends its own ending.
                return Path.Combine(Settings.Default.CommonDefaultFolder, String.Format("{0}({1})", prefix, f.Length + 1));
            }
            else
            {
                return Path.Combine(Settings.Default.CommonDefaultFolder, prefix);
            }
        }


        /// <summary>
        /// A stream-probe MediaFile may still be open if the window closes during a check, so it is
        /// disposed first.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // release the file object
            if (mfVideo != null)
            {
                mfVideo.Dispose();
            }

            // pokud se zavira behem nahravani - otevre se okno, zda ji chce uzivatel opravdu zastavit a tim zavrit
            if (State == RecdordingState.Recording)
            {
                // Yes stops both sources before closing; No cancels the close and recording goes
                // on.
                DialogResult result = MessageBox.Show(Texts.RecordingInProgressContinue, Texts.ExitApplication, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    StopRecording();
                }
                else
                {
                    e.Cancel = true;
                }
            }

            // ulozeni nastaveni
            Settings.Default.Save();
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            MediaExport me = new MediaExport(Settings.Default.CommonDefaultFolder);
            me.ShowDialog(this);
        }

        private void btPreferences_Click(object sender, EventArgs e)
        {
            Preferences p = new Preferences(CameraModule, false);
            // Sets a fixed 705 x 460 size for the dialog opened from the main window.
            p.Size = new Size(705, 460);
            p.ShowDialog(this);
            // The dialog may change the module or the chosen sources, so the module is rebuilt and
            // the streams checked again.
            CreateCamModule();
            CheckInputStreams();
        }

        private void btCamera_Click(object sender, EventArgs e)
        {
            // The button is enabled only with a module and a connected camera, so CameraModule is
            // set here.
            Form cameraPreview = CameraModule.GetCameraPreviewForm();
            cameraPreview.ShowDialog(this);
        }

        private void tmInfoDuration_Tick(object sender, EventArgs e)
        {
            // updating of duration label 
            // starting video label blinking
            if (_duration != null)
            {
                // Shown as hours:minutes:seconds from the recording stopwatch.
                lbInfoDuration.Text = String.Format("{0}", _duration.Elapsed.ToString(@"hh\:mm\:ss"));
                // Seconds is the 0–59 part of the elapsed time, so this matches at 10, 20 … 50 and
                // each full minute. With 200 ms ticks, each tick inside such a second qualifies,
                // so the test runs about five times then.
                if (_duration.Elapsed.Seconds % 10 == 0)
                {
                    var testTask = Task.Factory.StartNew<bool>(() =>
                    {
                        if (Settings.Default.CommonCaptureCamera && CameraModule != null)
                        {
                            return CameraModule.TestConnection();
                        }
                        return true;
                    });
                    // Result blocks the UI thread until the camera answers.
                    bool test = testTask.Result;
                    // Only a change from connected to lost prompts; the user picks whether the
                    // recording goes on.
                    if (!test && cameraConnected)
                    {
                        cameraConnected = false;
                        lbCameraError.Visible = true;
                        lbCameraOk.Visible = false;
                        pbCheckCamera.Image = Images.TaskError;
                        var result = MessageBox.Show(Texts.ContinueRecordingOnConnectionError, Texts.ConnectionError, MessageBoxButtons.YesNo);
                        if (result == DialogResult.No)
                        {
                            StopRecording();
                        }
                    }
                }
                // Recording stops once more than 60 s have elapsed, followed by the trial message.
                if (_duration.Elapsed.TotalSeconds > 60)
                {
                    StopRecording();
                    MessageBox.Show(Texts.TrialWarning);
                }
            }
        }

        private void btPlay_Click(object sender, EventArgs e)
        {
            // Opens in the save folder with the newest file by creation time preselected.
            openFileDialog1.InitialDirectory = Settings.Default.CommonDefaultFolder;
            openFileDialog1.Multiselect = true;
            var d = new DirectoryInfo(Settings.Default.CommonDefaultFolder);
            var file = d.GetFiles().OrderByDescending(x => x.CreationTime).FirstOrDefault();
            if (file != null) openFileDialog1.FileName = file.Name;
            DialogResult open = openFileDialog1.ShowDialog();
            if (open == DialogResult.OK)
            {
                // Each selected file is opened in its own player.
                foreach (string file_1 in openFileDialog1.FileNames)
                {
                    MediaPlayer mp = new MediaPlayer(new MediaFile(file_1, true));
                    mp.Play();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls; it sends progress codes instead.
        /// Camera: 0 start, 45 fail, 50 ok. Screen: 55 start, 90 fail, 95 ok.
        /// </summary>
        private void bwTestAppConnection_DoWork(object sender,
            DoWorkEventArgs e)
        {
            if (Settings.Default.CommonCaptureCamera && CameraModule != null)
            {
                bwTestAppConnection.ReportProgress(0);
                // Kept in the field while probing, so closing the form meanwhile can dispose it.
                mfVideo = new MediaFile(CameraModule.VideoStreamUrl, false);
                // The camera counts as reachable when its stream shows at least one video stream;
                // otherwise the probe process is killed.
                if (mfVideo.VideoStreams.Count > 0)
                    bwTestAppConnection.ReportProgress(50);
                else
                {
                    mfVideo.KillProcess();
                    bwTestAppConnection.ReportProgress(45);
                }
                mfVideo.Dispose();
                mfVideo = null;
            }
            if (Settings.Default.CommonCaptureScreen)
            {
                bwTestAppConnection.ReportProgress(55);
                MediaScreen ms = new MediaScreen();
                // The screen source passes only with exactly one video stream.
                if (ms.VideoStreams.Count == 1)
                    bwTestAppConnection.ReportProgress(95);
                else
                    bwTestAppConnection.ReportProgress(90);
            }
        }

        /// <summary>
        /// Runs on the UI thread and turns each code into label and icon changes; the 50 and 95
        /// branches also set the connected flags that RunWorkerCompleted reads.
        /// </summary>
        private void bwTestInputStreams_ProgressChanged(
            object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                lbCheckCamera.Visible = pbCheckCamera.Visible = true;
            }
            if (e.ProgressPercentage == 45)
            {
                lbCheckCamera.Visible = false;

                lbCameraError.Visible = true;
                pbCheckCamera.Image = Images.TaskError;
            }
            if (e.ProgressPercentage == 50)
            {
                lbCameraOk.Visible = true;
                lbCheckCamera.Visible = false;
                pbCheckCamera.Image = Images.TaskSuccess;
                // Starts the 10 s idle test only once the camera has been found.
                cameraConnected = true;

                // start camera connection timer
                tmCameraTestConnection.Start();
            }

            if (e.ProgressPercentage == 55)
            {
                lbCheckScreen.Visible = pbCheckScreen.Visible = true;
            }
            if (e.ProgressPercentage == 90)
            {
                lbCheckScreen.Visible = false;

                lbScreenError.Visible = true;
                pbCheckScreen.Image = Images.TaskError;
            }
            if (e.ProgressPercentage == 95)
            {
                lbCheckScreen.Visible = false;

                lbScreenOk.Visible = true;
                pbCheckScreen.Image = Images.TaskSuccess;
                screenConnected = true;
            }
        }


        /// <summary>
        /// Every 10 s while idle; it stops at recording start and restarts in StopRecording.
        /// </summary>
        private void tmCameraTestConnection_Tick(object sender, EventArgs e)
        {
            if (CameraModule != null)
            {
                TestCameraConnection();
            }
        }

        /// <summary>
        /// Blocks on Result until the camera answers, then changes the UI only when the state
        /// flips. Losing the camera disables btCamera and btMain and shows a message; regaining it
        /// turns both back on.
        /// </summary>
        private async Task<bool> TestCameraConnection()
        {
            var x = Task.Factory.StartNew<bool>(() =>
            {
                return CameraModule.TestConnection();
            });
            bool test = x.Result;

            // zadny streaming
            if (!test && cameraConnected)
            {
                cameraConnected = false;
                lbCameraError.Visible = true;
                lbCameraOk.Visible = false;
                pbCheckCamera.Image = Images.TaskError;
                btCamera.Enabled = btMain.Enabled = false;
                MessageBox.Show(Texts.CameraConnectionLost, Texts.ConnectionError);
            }
            else if (test && !cameraConnected)
            {
                lbCameraOk.Visible = true;
                lbCameraError.Visible = false;
                pbCheckCamera.Image = Images.TaskSuccess;
                btCamera.Enabled = btMain.Enabled = true;
                cameraConnected = true;
            }
            return test;
        }

        private void czechToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting the application culture makes CultureManager reapply the form resources and
            // raise UICultureChanged.
            Infralution.Localization.CultureManager.ApplicationUICulture
                     = new System.Globalization.CultureInfo("cs-CZ");
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infralution.Localization.CultureManager.ApplicationUICulture
                     = new System.Globalization.CultureInfo("en-US");
        }

        /// <summary>
        /// The designer excludes Visible from what CultureManager reapplies, so status panels keep
        /// their state across a language change.
        /// </summary>
        private void cultureManager_UICultureChanged(System.Globalization.CultureInfo newCulture)
        {
            UpdateLanguageMenus();
            // Saved with the other settings when the form closes.
            Properties.Settings.Default.Language = newCulture.Name;
        }

        /// <summary>
        /// Ticks an item by two-letter code, so any Czech or English variant matches; other
        /// languages leave both unticked.
        /// </summary>
        private void UpdateLanguageMenus()
        {
            System.Globalization.CultureInfo CurrentCulture
                        = Infralution.Localization.CultureManager.ApplicationUICulture;

            czechToolStripMenuItem.Checked = (CurrentCulture.TwoLetterISOLanguageName == "cs");
            englishToolStripMenuItem.Checked = (CurrentCulture.TwoLetterISOLanguageName == "en");
        }

        private void oAplikaciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Globalization.CultureInfo CurrentCulture
                        = Infralution.Localization.CultureManager.ApplicationUICulture;

            // An About box exists only for Czech and English; any other UI language shows nothing.
            if (CurrentCulture.TwoLetterISOLanguageName == "cs")
            {
                AboutBox fAbout = new AboutBox();
                fAbout.ShowDialog(this);
            }
            else if (CurrentCulture.TwoLetterISOLanguageName == "en")
            {
                AboutBoxEN fAbout = new AboutBoxEN();
                fAbout.ShowDialog(this);
            }
        }

        private void nápovědaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Help h = new Help();
            // Modeless, so help can stay open while the main window is used.
            h.Show(this);
        }

        /// <summary>
        /// Wired by the designer; closing work happens in Form1_FormClosing.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
