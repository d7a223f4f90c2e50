/*
 * Records an Android phone's HTTP audio and MJPEG video streams into a Matroska file by driving an
 * external ffmpeg process, and also offers a preview form and a reachability probe.
 * PrepareRecording builds the ffmpeg command line and sets up the process without starting it.
 * StartRecording launches ffmpeg and begins reading its stderr. StopRecording asks ffmpeg to quit
 * through stdin and waits for it, while KillRecording ends it by force. The isRecording flag is
 * set from ffmpeg's progress lines on a background thread and is cleared by prepare and stop. All
 * URLs come from the Android_IP and Android_Port settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PreVid.UI;

namespace PreVid.CamModules
{
	class AndroidIPWebcam : ICamModule
	{
		/// <summary>
		/// Becomes true only after ffmpeg prints its first progress line, so IsRecording is false
		/// while ffmpeg is still connecting.
		/// </summary>
		private bool isRecording = false;

		/// <summary>
		/// Created by PrepareRecording, started by StartRecording, and released by StopRecording or
		/// KillRecording.
		/// </summary>
		private Process _processCamera;
		private StreamWriter _swCamera;
		private List<string> outputLines = new List<string>();

		public string VideoStreamUrl
		{
			get { return string.Format("http://{0}:{1}/video", Properties.Settings.Default.Android_IP, Properties.Settings.Default.Android_Port); }
		}

		public string MjpegStreamUrl
		{
			get { return String.Format("http://{0}:{1}/video", Properties.Settings.Default.Android_IP, Properties.Settings.Default.Android_Port); }
		}

		protected string AudioStreamUrl
		{
			get { return string.Format("http://{0}:{1}/audio.opus", Properties.Settings.Default.Android_IP, Properties.Settings.Default.Android_Port); }
		}

		
		public Form GetCameraPreviewForm()
		{
			AndroidCameraPreview prev = new AndroidCameraPreview(this);
			return prev;
		}

		/// <summary>
		/// Must run before StartRecording, because it creates _processCamera and attaches the
		/// stderr handler. Output is fileName plus "_kamera.mkv", so "talk" gives talk_kamera.mkv.
		/// </summary>
		public void PrepareRecording(string fileName)
		{
			this.isRecording = false;

			StringBuilder argument = new StringBuilder();

			argument.Append("-loglevel info");

			argument.Append(" -rtbufsize 2100M");
			argument.Append(" -async 1");
			
			// The audio is input 0, so "-map 0:0" takes the audio and "-map 1:0" takes the video
			// from input 1.
			argument.Append(" -re -i " + AudioStreamUrl);
			argument.Append(" -itsoffset 00:00:00.2"); //delay
			argument.Append(" -use_wallclock_as_timestamps 1"); //resolve live stream timestamps issue
			// "-f mjpeg" applies to the input that follows, which is the video URL.
			argument.Append(" -f mjpeg");
			argument.Append(" -re -i " + VideoStreamUrl);
			argument.Append(" -c:v mjpeg");
			argument.Append(" -g 1");
			argument.Append(" -crf 18");
			argument.Append(" -preset medium");
			argument.Append(" -c:a copy");

			argument.Append(" -map 0:0 -map 1:0");
			argument.Append(" -movflags faststart");
			argument.AppendFormat(" \"{0}_kamera.mkv\"", fileName);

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
		/// Runs on a thread-pool thread for each stderr line, and e.Data is null once the stream
		/// closes. A line such as "frame=  120 fps=25 ... time=00:00:04.80" shows that frames are
		/// being written.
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
		/// Throws if PrepareRecording was not called first. The stdin writer is kept so
		/// StopRecording can send "q".
		/// </summary>
		public void StartRecording()
		{
			_processCamera.Start();

			_processCamera.BeginErrorReadLine();

			//set streamWriter
			_swCamera = _processCamera.StandardInput;
		}

		/// <summary>
		/// Writing "q" lets ffmpeg finish the file. WaitForExit then blocks until ffmpeg has closed
		/// it.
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
		/// Runs wget in spider mode against the video URL, with one try and a five-second timeout.
		/// Returns true only if wget's log on stderr contains both "200 OK" and "Remote file
		/// exists.". Blocks until wget exits.
		/// </summary>
		public bool TestConnection()
		{
			var argument = string.Format("--spider -t 1 --timeout=5 {0}", VideoStreamUrl);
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
			// Stderr is read to the end before WaitForExit, so wget cannot stall on a full pipe.
			string output = probeProcess.StandardError.ReadToEnd();
			probeProcess.WaitForExit();
			probeProcess.Dispose();
			if (output.Contains(@"200 OK") && output.Contains(@"Remote file exists."))
				return true;
			return false;
		}


		public bool IsRecording()
		{
			return isRecording;
		}

		/// <summary>
		/// Ends ffmpeg without letting it finalize the file, and leaves isRecording as it was.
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
