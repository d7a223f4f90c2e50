/*
 * Runs ffprobe with -show_streams on the input a subclass supplies, splits the text it prints into
 * [STREAM]...[/STREAM] blocks and turns each block whose codec_type is video into a VideoStream.
 * Subclasses call LoadMediaInfo, which resets both lists and then calls ExecuteProbe. ExecuteProbe
 * gathers the output lines through ProbeProcess_OutputDataReceived into outputLines and joins
 * them. probeProcess is kept in a field while ffprobe runs, so Dispose or KillProcess can kill it
 * from another caller. Until LoadMediaInfo has run, both list properties return null.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PreVid.Media
{
	/// <summary>
	/// Probes an input with ffprobe and keeps one VideoStream per video stream found.
	/// </summary>
	public abstract class MediaBase : IDisposable
	{
		private readonly ILog Log = Utility.GetLogger();
		private const string _streamTag = "STREAM";

		public List<VideoStream> VideoStreams
		{
			get { return _videoStreams; }
		}
		public List<AudioStream> AudioStreams
		{
			get { return _audioStreams; }
		}


		private Process probeProcess;
		private List<string> outputLines = new List<string>();
		private List<VideoStream> _videoStreams;
		private List<AudioStream> _audioStreams;

		protected void LoadMediaInfo()
		{
			// New lists are made before probing, so empty output or a timeout leaves them empty,
			// not null.
			_videoStreams = new List<VideoStream>();
			_audioStreams = new List<AudioStream>();

			string content = ExecuteProbe();

			if (string.IsNullOrEmpty(content))
				return;

			//separate streams
			var streamStartTag = string.Format("[{0}]", _streamTag);
			var streamEndTag = string.Format("[/{0}]", _streamTag);

			int searchIndex = 0;
			// Each pass cuts out one block. For "[STREAM]a[/STREAM][STREAM]b[/STREAM]" the first
			// pass finds start 0 and end 9, moves the end to 18 and cuts 18 characters.
			// searchIndex becomes 18, so the next pass finds the second block, and the loop stops
			// when no start tag remains.
			while (searchIndex > -1)
			{
				var streamStartIndex = content.IndexOf(streamStartTag, searchIndex, StringComparison.OrdinalIgnoreCase);
				if (streamStartIndex == -1)
					break;
				var streamEndIndex = content.IndexOf(streamEndTag, searchIndex, StringComparison.OrdinalIgnoreCase);
				if (streamEndIndex == -1)
					break;

				// Stepping past the end tag keeps the tag in the cut text and starts the next
				// search after this block.
				streamEndIndex += streamEndTag.Length;
				string streamData = content.Substring(streamStartIndex, streamEndIndex - streamStartIndex);
				var streamValues = Utility.DeserializeValues(streamData);

				if (!string.IsNullOrEmpty(streamValues["codec_type"]))
				{
					if (streamValues["codec_type"] == "video")
					{
						this._videoStreams.Add(new VideoStream(streamValues));
					}
				}
				searchIndex = streamEndIndex;
			}
		}

		/// <summary>
		/// The input part of the ffprobe command line: a file, a stream address or a capture device.
		/// </summary>
		protected abstract string GetProbeInput();

		private string ExecuteProbe()
		{
			string result = "";
			using (probeProcess = new Process())
			{
				string argument = string.Format("{0} -show_streams", GetProbeInput());

				probeProcess.StartInfo = new ProcessStartInfo()
				{
					FileName = @"lib/ffprobe.exe",
					Arguments = argument,
					CreateNoWindow = true,
					UseShellExecute = false,
					RedirectStandardOutput = true
				};
				probeProcess.OutputDataReceived += new DataReceivedEventHandler(ProbeProcess_OutputDataReceived);
				Log.InfoFormat("ffprobe.exe {0}", probeProcess.StartInfo.Arguments);
				probeProcess.Start();
				probeProcess.BeginOutputReadLine();
				// After 10 seconds ffprobe is killed and "" is returned, which LoadMediaInfo reads
				// as no streams.
				bool exited = probeProcess.WaitForExit(10000);
				if (!exited)
				{
					probeProcess.Kill();
					probeProcess = null;
					return "";
				}
				// Without a timeout, WaitForExit also waits until the redirected output has been read
				// to its end, so that no line is missed below.
				probeProcess.WaitForExit();
				probeProcess.Close();
				// Each line already ends in "\n" from the handler, so joining with "" keeps the
				// line breaks.
				result = String.Join("", outputLines);
				Log.DebugFormat("ffprobe.exe Output={0}", result);
			}
			probeProcess = null;
			return result;
		}

		private void ProbeProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			string value = e.Data;
			// The event passes null data when output ends, and empty lines are not kept.
			if (outputLines != null && value != null && value.Length > 0)
			{
				outputLines.Add(value + "\n");
			}
		}

		public void Dispose()
		{
			if (probeProcess != null)
				probeProcess.Kill();
		}

		internal void KillProcess()
		{
			if (probeProcess != null)
				probeProcess.Kill();
		}
	}
}
