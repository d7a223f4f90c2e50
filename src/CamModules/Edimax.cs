/*
 * Records an Edimax camera and checks that it can be reached, using external tools from lib:
 * ffmpeg copies the RTSP stream into an AVI file, and wget probes the MJPEG URL. PrepareRecording
 * builds the ffmpeg process, and StartRecording launches it, so it needs Prepare to have run
 * first. StopRecording or KillRecording then ends the process. The recording flag is shared with
 * ffmpeg's stderr handler, which raises it once progress appears.
 */
using log4net;
using PreVid.UI;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PreVid.CamModules
{
    public class Edimax : ICamModule
    {
        private Process _processCamera;
        private StreamWriter _swCamera;

        public string MjpegStreamUrl
        {
            get { return string.Format("http://{0}:{1}@{2}/mjpg/video.mjpg", 
                Properties.Settings.Default.Edimax_Username, 
                Properties.Settings.Default.Edimax_Password, 
                Properties.Settings.Default.Edimax_IP, 
                Properties.Settings.Default.Edimax_Port); }
        }

        public string VideoStreamUrl
        {
            get
            {
                return string.Format("rtsp://{0}:{1}@{2}/ipcam.sdp",
                Properties.Settings.Default.Edimax_Username,
                Properties.Settings.Default.Edimax_Password,
                Properties.Settings.Default.Edimax_IP,
                Properties.Settings.Default.Edimax_Port);
            }
        }

        public Form GetCameraPreviewForm()
        {
            AndroidCameraPreview preview = new AndroidCameraPreview(this);
            return preview;
        }

        /// <summary>
        /// Raised only by the stderr handler, and cleared by PrepareRecording and StopRecording.
        /// </summary>
        bool isRecording = false;
        public bool IsRecording()
        {
            return isRecording;
        }

        /// <summary>
        /// Ends ffmpeg at once without the quit request, so the output file may be left unfinished,
        /// then drops the process and the stdin writer.
        /// </summary>
        public void KillRecording()
        {
            if (_processCamera != null)
            {
                _processCamera.Kill();
                _processCamera.Dispose();
                _processCamera = null;
            }
            if (_swCamera != null)
            {
                _swCamera.Close();
                _swCamera = null;
            }
        }

        /// <summary>
        /// Wraps a value in double quotes and backslash-escapes any inner quotes, so it stays one
        /// command-line argument; null becomes "". Example: ab"c becomes "ab\"c".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Builds the ffmpeg process but does not start it. The input is read over RTSP forced onto
        /// TCP, streams 0:0 and 0:1 are copied without re-encoding, and -y overwrites an existing
        /// output. Example: fileName rec/s1 gives the output argument "rec/s1_kamera.avi".
        /// </summary>
        public void PrepareRecording(string fileName)
        {
            isRecording = false;
            StringBuilder argsCamera = new StringBuilder();
            argsCamera.Append("-loglevel info -y");
            argsCamera.Append(" -rtsp_transport tcp");
            argsCamera.AppendFormat(" -i {0}", QuoteArgument(string.Format("rtsp://{0}:{1}@{2}/ipcam.sdp",
                Properties.Settings.Default.Edimax_Username,
                Properties.Settings.Default.Edimax_Password,
                Properties.Settings.Default.Edimax_IP)));
            argsCamera.AppendFormat(" -map 0:0 -map 0:1 -c:v:0 copy");
            argsCamera.Append(" -c:a:0 copy");
            argsCamera.AppendFormat(" {0}", QuoteArgument(fileName + "_kamera.avi"));

            _processCamera = new Process();
            // Stdin is redirected so StopRecording can send "q". Stderr carries ffmpeg's log and
            // progress lines, which the handler below reads.
            _processCamera.StartInfo = new ProcessStartInfo()
            {
                FileName = "lib/ffmpeg",
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                Arguments = argsCamera.ToString()
            };
            _processCamera.ErrorDataReceived += _processCamera_ErrorDataReceived;
        }

        /// <summary>
        /// Runs once per stderr line while asynchronous reading is active. A progress line such as
        /// frame= 120 fps=25 ... time=00:00:04.80 has both markers and shows that frames are being
        /// written. A null or empty line is ignored.
        /// </summary>
        private void _processCamera_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            string data = e.Data;
            if (data != null && data.Length > 0)
            {
                if (data.StartsWith("frame=") && data.Contains("time="))
                {
                    isRecording = true;
                }
            }
        }

        /// <summary>
        /// BeginErrorReadLine has to follow Start, and it keeps stderr drained so ffmpeg does not
        /// stall on a full pipe.
        /// </summary>
        public void StartRecording()
        {
            _processCamera.Start();
            _processCamera.BeginErrorReadLine();

            _swCamera = _processCamera.StandardInput;
        }

        /// <summary>
        /// Waits with no timeout, so an ffmpeg that does not exit blocks this call.
        /// </summary>
        public void StopRecording()
        {
            if (_swCamera != null)
            {
                // Sending "q" on stdin asks ffmpeg to stop and finish the file. WaitForExit then
                // blocks until it has exited. KillRecording skips this request, and an ffmpeg that
                // has already ended, as when the camera was lost, takes none.
                if (!_processCamera.HasExited)
                    _swCamera.Write("q");
                _swCamera.Close();
            }

            if (_processCamera != null)
            {
                _processCamera.WaitForExit();
                _processCamera.Close();
                _processCamera.Dispose();
            }

            _processCamera = null;
            isRecording = false;
        }

        /// <summary>
        /// Runs wget in spider mode, which checks without downloading, with one try and a 5-second
        /// timeout. wget logs to stderr, and reading that to the end before WaitForExit keeps a
        /// full pipe from stalling both sides. True needs both the 200 OK status and the "Remote
        /// file exists." line.
        /// </summary>
        public bool TestConnection()
        {
            string verificationString = string.Format("--spider -t 1 --timeout=5 {0}", QuoteArgument(MjpegStreamUrl));

            Process pWget = new Process();
            pWget.StartInfo = new ProcessStartInfo()
            {
                FileName = "lib/wget",
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                Arguments = verificationString
            };
            pWget.Start();

            string error = pWget.StandardError.ReadToEnd();
            pWget.WaitForExit();
            pWget.Dispose();

            if (error.Contains("200 OK") && error.Contains("Remote file exists."))
                return true;
            else
                return false;
        }
    }
}
