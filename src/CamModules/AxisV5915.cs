/*
 * Records the RTSP stream of an Axis V5915 camera into an MP4 file through ffmpeg, copying both
 * video and audio. PrepareRecording builds the command and the process, and StartRecording
 * launches it, keeping its stdin. StopRecording sends "q" and waits for exit, while KillRecording
 * ends ffmpeg by force. A stderr handler sets isRecording once ffmpeg prints progress. All URLs
 * and credentials come from the AxisV5915_* settings. Unlike the other modules, TestConnection
 * probes the RTSP URL itself with curl.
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
	public class AxisV5915 : ICamModule
	{
		public string VideoStreamUrl
		{
			// Embeds the username and password as user info in the RTSP URL.
			get { return
					
				string.Format("rtsp://{0}:{1}@{2}:{3}/axis-media/media.amp",
					Properties.Settings.Default.AxisV5915_Username, 
					Properties.Settings.Default.AxisV5915_Password,
					Properties.Settings.Default.AxisV5915_IP,
					Properties.Settings.Default.AxisV5915_Port); }
		}

		/// <summary>
		/// Also embeds the credentials, so an HTTP client can authenticate from the URL alone.
		/// </summary>
		public string MjpegStreamUrl
		{
			get
			{
				return String.Format("http://{0}:{1}@{2}/axis-cgi/mjpg/video.cgi?resolution=480x270", Properties.Settings.Default.AxisV5915_Username, Properties.Settings.Default.AxisV5915_Password, Properties.Settings.Default.AxisV5915_IP);
			}
		}

		private bool isRecording = false;

		private Process _processCamera;
		private StreamWriter _swCamera;


		public Form GetCameraPreviewForm()
		{
			AxisCameraPreview prev = new AxisCameraPreview(this, Properties.Settings.Default.AxisV5915_IP, Properties.Settings.Default.AxisV5915_Username, Properties.Settings.Default.AxisV5915_Password);
			return prev;
		}

		public void PrepareRecording(string fileName)
		{
			// Cleared here so the flag cannot carry over from an earlier recording.
			this.isRecording = false;

			StringBuilder argument = new StringBuilder();

			argument.Append("-loglevel info -y");

			argument.Append(" -rtsp_transport tcp");
			// The recording uses the same URL as VideoStreamUrl, built from the
			// AxisV5915_* settings.
			argument.AppendFormat(" -i {0}", VideoStreamUrl);
			// Copies input streams 0:0 and 0:1 without re-encoding. Both streams must exist or
			// ffmpeg stops.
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
		/// A progress line such as "frame=  50 fps=25 ... time=00:00:02.00" marks the recording as
		/// live.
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

		/// <summary>
		/// PrepareRecording must come first. Stdin is kept for the "q" that StopRecording sends.
		/// </summary>
		public void StartRecording()
		{
			_processCamera.Start();
			_processCamera.BeginErrorReadLine();
			_swCamera = _processCamera.StandardInput;
		}

		/// <summary>
		/// Waits until ffmpeg has exited, so the MP4 is complete when this returns.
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

		/// <summary>
		/// Runs curl with verbose output and a five-second maximum time against the RTSP URL. curl
		/// writes its verbose trace to stderr, so a server status line such as "RTSP/1.0 200 OK"
		/// appears there. Any "200 OK" in that trace counts as success.
		/// </summary>
		public bool TestConnection()
		{
			var argument = string.Format("-v -m 5 {0}", VideoStreamUrl);
			Process probeProcess = new Process();
			probeProcess.StartInfo = new ProcessStartInfo()
			{
				FileName = @"lib/curl",
				CreateNoWindow = true,
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				Arguments = argument
			};

			// Blocks for up to about five seconds, the "-m 5" limit.
			probeProcess.Start();
			string output = probeProcess.StandardError.ReadToEnd();
			probeProcess.WaitForExit();
			probeProcess.Dispose();
			if (output.Contains(@"200 OK"))
				return true;
			return false;
		}


		public bool IsRecording()
		{
			return isRecording;
		}

		/// <summary>
		/// Errors from Kill, such as the process having already exited, are swallowed, and the
		/// process and its input are always released.
		/// </summary>
		public void KillRecording()
		{
			if (_processCamera != null)
			{
				try{
				_processCamera.Kill();
				}
				catch
				{}
				finally
				{
					_processCamera.Dispose();
					_processCamera = null;
				}
			}
			// The writer is closed after the process is handled, so it is released even when Kill
			// failed.
			if (_swCamera != null)
			{
				_swCamera.Close();
				_swCamera = null;
			}
		}
	}
}
