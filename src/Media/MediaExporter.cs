/*
 * Combines a main recording and a screen recording into one output video through ffmpeg, and
 * reports progress to a BackgroundWorker. Each export method first sets _mediaDuration from the
 * two first video streams. It then builds an ffmpeg argument string and passes it to RunCommand,
 * which blocks until ffmpeg exits. Meanwhile each stderr line goes to
 * probeProcess_ErrorDataReceived, which turns the reported "time=" into a percentage of
 * _mediaDuration. StreamInputArgument lines up the two inputs so that they end together.
 * StopExport may be called from another thread while RunCommand is running.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace PreVid.Media
{
	public class MediaExporter
	{
		private static readonly ILog Log = Utility.GetLogger();

		/// <summary>
		/// The main file; for ExportPip its picture is the background.
		/// </summary>
		private MediaFile _mediaFile;
		private MediaFile _mediaFileScreen;
		private string _outputFile;
		private BackgroundWorker _worker;
		/// <summary>
		/// The denominator for progress percentages. It must be set before RunCommand.
		/// </summary>
		private TimeSpan _mediaDuration;
		/// <summary>
		/// Non-null only while RunCommand runs, so StopExport can reach ffmpeg.
		/// </summary>
		private Process _process;

		public MediaExporter(MediaFile inputFile, MediaFile inputFileScreen, BackgroundWorker worker, string outputFile)
		{
			this._mediaFile = inputFile;
			this._mediaFileScreen = inputFileScreen;
			this._worker = worker;
			this._outputFile = outputFile;
		}

		public void ExportPip()
		{
			//get media length
			List<VideoStream> allStreams = new List<VideoStream>();
			allStreams.Add(_mediaFile.VideoStreams[0]);
			allStreams.Add(_mediaFileScreen.VideoStreams[0]);
			// Takes the shorter of the durations above zero; a zero duration means unknown. If
			// neither is positive, First throws InvalidOperationException.
			_mediaDuration = allStreams.Where(x => x.Duration.TotalSeconds > 0).OrderBy(x => x.Duration).First().Duration;

			int presentationHeight = _mediaFile.VideoStreams[0].Height;
			// The inset is one third of the main height, and its width keeps the screen's aspect.
			// For a 1920x1080 main and a 1920x1080 screen: x1 = 360, x2 = round(360 * 1.778) =
			// 640, and the inset sits at x = 1280, y = 720 in the bottom right corner.
			int x1 = presentationHeight / 3;
			int x2;
			double aspect = (double)_mediaFileScreen.VideoStreams[0].Width / (double)_mediaFileScreen.VideoStreams[0].Height;
			x2 = (int)Math.Round(x1 * aspect);

			//build arguments
			StringBuilder argsString = new StringBuilder();
			argsString.AppendFormat("-y");
			argsString.AppendFormat(" {0} ", StreamInputArgument(_mediaFile, _mediaFileScreen));
			// setpts=PTS-STARTPTS starts both inputs at time zero, so they overlay in step.
			// shortest=1 ends the output with the shorter one.
			argsString.AppendFormat(" -filter_complex \"[0:{0}] setpts=PTS-STARTPTS[stream0];", _mediaFile.VideoStreams[0].Index);
			argsString.AppendFormat("[1:{0}] setpts=PTS-STARTPTS,scale={1}x{2}[stream1];",
				_mediaFileScreen.VideoStreams[0].Index,
				x2, x1);
			argsString.AppendFormat("[stream0][stream1] overlay=shortest=1:x={0}:y={1}\"",
				_mediaFile.VideoStreams[0].Width - x2,
				_mediaFile.VideoStreams[0].Height - x1);

			argsString.AppendFormat(" \"{0}\"", _outputFile);

			RunCommand(argsString.ToString());
		}

		public void PresentationWithAudio()
		{
			//build arguments
			StringBuilder argsString = new StringBuilder();

			//get media length
			List<VideoStream> allStreams = new List<VideoStream>();
			allStreams.Add(_mediaFile.VideoStreams[0]);
			allStreams.Add(_mediaFileScreen.VideoStreams[0]);
			_mediaDuration = allStreams.Where(x => x.Duration.TotalSeconds > 0).OrderBy(x => x.Duration).First().Duration;
			argsString.AppendFormat("-y -i \"{0}\" -i \"{1}\"", this._mediaFile.Path, this._mediaFileScreen.Path);
			// Takes the audio of the main file, encoded to AAC, and copies the screen video
			// unchanged. The inputs are not lined up by StreamInputArgument here.
			argsString.Append(" -map 0:a -map 1:v -c:a:0 aac -c:v:0 copy");

			argsString.AppendFormat(" \"{0}\"", _outputFile);

			RunCommand(argsString.ToString());
		}

		public void ExportPipReverse()
		{
			//get media length
			List<VideoStream> allStreams = new List<VideoStream>();
			allStreams.Add(_mediaFile.VideoStreams[0]);
			allStreams.Add(_mediaFileScreen.VideoStreams[0]);
			_mediaDuration = allStreams.Where(x => x.Duration.TotalSeconds > 0).OrderBy(x => x.Duration).First().Duration;

			// Mirror of ExportPip: the screen is the background and the main file becomes the
			// inset in its bottom right corner.
			int presentationHeight = _mediaFileScreen.VideoStreams[0].Height;
			int x1 = presentationHeight / 3;
			int x2;
			double aspect = (double)_mediaFile.VideoStreams[0].Width / (double)_mediaFile.VideoStreams[0].Height;
			x2 = (int)Math.Round(x1 * aspect);

			//build arguments
			StringBuilder argsString = new StringBuilder();
			argsString.AppendFormat("-y");
			argsString.AppendFormat(" {0} ", StreamInputArgument(_mediaFileScreen, _mediaFile));
			// fps=25 puts both inputs on the same frame rate before overlay pairs their frames.
			argsString.AppendFormat(" -filter_complex \"[0:{0}] fps=fps=25,setpts=PTS-STARTPTS[stream0];", _mediaFileScreen.VideoStreams[0].Index);
			argsString.AppendFormat("[1:{0}] fps=fps=25,setpts=PTS-STARTPTS,scale={1}x{2}[stream1];",
				_mediaFile.VideoStreams[0].Index,
				x2, x1);
			argsString.AppendFormat("[stream0][stream1] overlay=shortest=1:x={0}:y={1}\"",
				_mediaFileScreen.VideoStreams[0].Width - x2,
				_mediaFileScreen.VideoStreams[0].Height - x1);

			argsString.AppendFormat(" \"{0}\"", _outputFile);
			
			RunCommand(argsString.ToString());
		}

		public void ExportSideBySide(bool reverse)
		{
			// The list order sets the left-to-right order and the input numbers 0 and 1.
			List<VideoStream> streams = new List<VideoStream>();
			//build arguments

			if (!reverse)
			{
				streams.Add(_mediaFile.VideoStreams[0]);
				streams.Add(_mediaFileScreen.VideoStreams[0]);
			}
			else
			{
				streams.Add(_mediaFileScreen.VideoStreams[0]);
				streams.Add(_mediaFile.VideoStreams[0]);
			}
			//get media length
			_mediaDuration = streams.Where(x => x.Duration.TotalSeconds > 0).OrderBy(x => x.Duration).First().Duration;

			//scaling compatible streams
			int finalStreamsHeight = streams.OrderBy(x => x.Height).First().Height;
			List<Size> finalStreamsSize = new List<Size>(streams.Count);
			foreach (VideoStream stream in streams)
			{
				Size streamSize;
				//compatible, no scale needed
				if (stream.Height == finalStreamsHeight)
					streamSize = new Size(stream.Width, stream.Height);
				else
				{
					var aspect = (double)stream.Width / (double)stream.Height;
					streamSize = new Size((int)Math.Round(finalStreamsHeight * aspect), finalStreamsHeight);
				}
				finalStreamsSize.Add(streamSize);
			}

			int outputWidth = finalStreamsSize.Sum(x => x.Width);
			if (outputWidth % 2 == 1) //must be even number
				outputWidth++;

			StringBuilder argsString = new StringBuilder();
			argsString.Append("-y");

			if (!reverse)
			{
				argsString.AppendFormat(" {0} ", StreamInputArgument(_mediaFile, _mediaFileScreen));
			}
			else
			{
				argsString.AppendFormat(" {0} ", StreamInputArgument(_mediaFileScreen, _mediaFile));
			}

			// nullsrc makes an empty canvas of the full output size. The streams are then overlaid
			// onto it.
			argsString.AppendFormat(
				" -filter_complex \"nullsrc=size={0}x{1} [base];",
				outputWidth, finalStreamsHeight);

			int index = 0;
			foreach (VideoStream stream in streams)
			{
				argsString.AppendFormat("[{0}:{1}] setpts=PTS-STARTPTS", index, stream.Index);
				argsString.AppendFormat(",scale={0}x{1}", finalStreamsSize[index].Width, finalStreamsSize[index].Height);

				argsString.AppendFormat("[stream{0}];", index);
				index++;
			}

			index = 0;
			int xShift = 0;
			foreach (Size size in finalStreamsSize)
			{
				// Chains overlays through tmp labels. Two streams give "[base][stream0]
				// overlay=shortest=1:x=0 [tmp0];[tmp0][stream1] overlay=shortest=1:x=1280 ". The
				// last overlay has no label, so it becomes the output. shortest=1 stops the
				// endless nullsrc.
				argsString.AppendFormat("[{0}][stream{1}] overlay=shortest=1:x={2} {3}",
					index == 0 ? "base" : string.Format("tmp{0}", (index - 1)), index, xShift,
					index != finalStreamsSize.Count - 1 ? "[tmp" + index + "];" : "");
				index++;
				xShift += size.Width;
			}
			argsString.AppendFormat("\" \"{0}\"", _outputFile);

			RunCommand(argsString.ToString());
		}

		/// <summary>
		/// Skips the start of the longer file so both files end at the same moment. With a first
		/// file of 70 s and a second of 60 s, the result is "-ss 10 -i first -i second".
		/// InvariantCulture writes "2.5" and never "2,5".
		/// </summary>
		public string StreamInputArgument(MediaFile firstStream, MediaFile secondStream)
		{
			var firstStreamDuration = firstStream.VideoStreams[0].Duration;
			var secondStreamDuration = secondStream.VideoStreams[0].Duration;

			var durationDifference = firstStreamDuration - secondStreamDuration;
			if (durationDifference.TotalSeconds > 0)
			{
				return string.Format("-ss {0} -i \"{1}\" -i \"{2}\"", durationDifference.TotalSeconds.ToString(CultureInfo.InvariantCulture), firstStream.Path, secondStream.Path);
			}
			else if (durationDifference.TotalSeconds < 0)
			{
				// A negative difference means the second file is longer, so the seek goes in front
				// of the second input.
				return string.Format("-i \"{0}\" -ss {1} -i \"{2}\"", firstStream.Path, (durationDifference.TotalSeconds * -1).ToString(CultureInfo.InvariantCulture), secondStream.Path);
			}
			return string.Format("-i \"{0}\" -i \"{1}\"", firstStream.Path, secondStream.Path);
		}

		/// <summary>
		/// Writing "q" to ffmpeg's stdin makes it stop encoding and close the output. Outside a
		/// RunCommand _process is null and there is nothing to stop.
		/// </summary>
		public void StopExport()
		{
			if (_process != null)
				_process.StandardInput.Write("q");
		}

		/// <summary>
		/// Blocks the calling thread, normally the worker, until ffmpeg exits. Only stderr is read,
		/// asynchronously, to drive progress. The using block disposes the process, and _process is
		/// then cleared for StopExport.
		/// </summary>
		private void RunCommand(string argument)
		{
			using (_process = new Process())
			{
				_process.StartInfo = new ProcessStartInfo()
				{
					FileName = @"lib/ffmpeg.exe",
					Arguments = argument,
					CreateNoWindow = true,
					UseShellExecute = false,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					RedirectStandardInput = true,
				};
				Log.InfoFormat("ffmpeg.exe {0}", _process.StartInfo.Arguments);

				_process.ErrorDataReceived += new DataReceivedEventHandler(probeProcess_ErrorDataReceived);
				_process.Start();
				_process.BeginErrorReadLine();
				_process.WaitForExit();
			}
			_process = null;
		}
		
		private void probeProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
			string value = e.Data;
			// Only lines where "time=" appears after the start count, such as "frame= 750 ...
			// time=00:00:30.00 bitrate=...".
			if (value != null && value.IndexOf("time=") > 0)
			{
				//parse current timestamp
				int timeStart = value.IndexOf("time=") + 5; //"time=": 5 characters
				int timeEnd = value.IndexOf(" ", timeStart);
				string durationString = value.Substring(timeStart, timeEnd - timeStart).Trim();
				// Early status lines may give the time as "N/A"; they report nothing.
				TimeSpan durationParsed;
				if (!TimeSpan.TryParse(durationString, CultureInfo.InvariantCulture, out durationParsed))
					return;

				// With time=00:00:30.00 and a _mediaDuration of 120 s, this reports round(30 / 120
				// * 100) = 25.
				int percentage = (int)Math.Round(durationParsed.TotalSeconds / _mediaDuration.TotalSeconds * 100);
				//report progress to worker
				this._worker.ReportProgress(percentage);
			}
		}
	}
}
