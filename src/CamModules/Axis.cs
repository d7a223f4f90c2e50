/*
 * Records an Axis camera's RTSP stream into an MP4 file through an external ffmpeg process,
 * copying video and audio without re-encoding. The call order is PrepareRecording, then
 * StartRecording, then StopRecording or KillRecording, and all of them share _processCamera and
 * its stdin writer. isRecording turns true when ffmpeg reports progress on stderr. TestConnection
 * probes the camera's HTTP MJPEG address with wget, and the preview form gets the Axis_IP,
 * username and password settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PreVid.UI;

namespace PreVid.CamModules
{
	public class Axis : ICamModule
	{
		/// <summary>
		/// The credentials are put into the URL itself, so ffmpeg authenticates with them directly.
		/// </summary>
		public string VideoStreamUrl
		{
			get { return string.Format("rtsp://{0}:{1}@{2}:{3}/ipcam.sdp", Properties.Settings.Default.Axis_Username, Properties.Settings.Default.Axis_Password, Properties.Settings.Default.Axis_IP, Properties.Settings.Default.Axis_Port); }
		}

		/// <summary>
		/// Carries no credentials and asks for 480x270. TestConnection probes this address.
		/// </summary>
		public string MjpegStreamUrl
		{
			get { return String.Format("http://{0}/axis-cgi/mjpg/video.cgi?resolution=480x270",Properties.Settings.Default.Axis_IP); }
		}

		private bool isRecording = false;

		private Process _processCamera;
		private StreamWriter _swCamera;
		
		public Form GetCameraPreviewForm()
		{
			AxisCameraPreview prev = new AxisCameraPreview(this, Properties.Settings.Default.Axis_IP, Properties.Settings.Default.Axis_Username, Properties.Settings.Default.Axis_Password);
			return prev;
		}

		/// <summary>
		/// The recording URL is VideoStreamUrl, built from the Axis_* settings.
		/// </summary>
		public void PrepareRecording(string fileName)
		{
			this.isRecording = false;

			StringBuilder argument = new StringBuilder();

			// "-y" overwrites an existing output file instead of asking, since a prompt would wait
			// on stdin.
			argument.Append("-loglevel info -y");

			// Pulls the RTSP media over TCP rather than UDP.
			argument.Append(" -rtsp_transport tcp");
			argument.AppendFormat(" -i {0}", VideoStreamUrl);
			// Copies the camera's first two streams, video and then audio. If the camera sends no
			// stream 0:1, ffmpeg fails the mapping and no file is written.
			argument.AppendFormat(" -map 0:0 -map 0:1 -c:v:0 copy");
			argument.Append(" -c:a:0 copy");
			argument.AppendFormat(" \"{0}_kamera.mp4\"", fileName);

			_processCamera = new Process();
			_processCamera.StartInfo = new ProcessStartInfo()
			{
				FileName = @"lib/ffmpeg",
				CreateNoWindow = true,
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				Arguments = argument.ToString()
			};

			_processCamera.ErrorDataReceived += new DataReceivedEventHandler(_processCamera_ErrorDataReceived);
		}

		/// <summary>
		/// Same detection as the other modules: only a line that starts with "frame=" and contains
		/// "time=" sets the flag.
		/// </summary>
		private void _processCamera_ErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
			string value = e.Data;
			if (value != null && value.Length > 0)
			{
				if (value.StartsWith("frame=") && value.Contains("time="))
				{
					isRecording = true;
				}
			}
		}

		public void StartRecording()
		{
			_processCamera.Start();

			_processCamera.BeginErrorReadLine();

			//set streamWriter
			_swCamera = _processCamera.StandardInput;
		}

		/// <summary>
		/// "q" on stdin makes ffmpeg write the MP4 trailer before it exits. WaitForExit holds the
		/// caller until that is done.
		/// </summary>
		public void StopRecording()
		{
			if (_swCamera != null)
			{
				// An ffmpeg that has already ended, as when the camera was lost, takes no "q".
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

		public bool TestConnection()
		{
			// wget speaks HTTP, so the probe goes to the MJPEG URL and not to the RTSP one.
			// Success needs both "200 OK" and "Remote file exists." in wget's stderr log.
			var argument = string.Format("--spider -t 1 --timeout=5 {0}", MjpegStreamUrl);
			Process probeProcess = new Process();
			probeProcess.StartInfo = new ProcessStartInfo()
			{
				FileName = @"lib/wget",
				CreateNoWindow = true,
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				Arguments = argument
			};

			probeProcess.Start();
			string output = probeProcess.StandardError.ReadToEnd();
			probeProcess.WaitForExit();
			probeProcess.Dispose();
			if (  output.Contains(@"200 OK") && output.Contains(@"Remote file exists."))
				return true;
			return false;
		}


		public bool IsRecording()
		{
			return isRecording;
		}

		/// <summary>
		/// Forces ffmpeg to end without the trailer, and does not reset isRecording.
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
	}
}
