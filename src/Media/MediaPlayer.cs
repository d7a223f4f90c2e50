/*
 * Plays every video stream of a media file, each in its own ffplay window. Play builds one process
 * per stream, chosen with -vst, in a 720x576 window, and starts them all only after the whole list
 * is built. -autoexit closes each window when its stream ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PreVid.Media
{
	public class MediaPlayer
	{
		private MediaFile _mediaFile;
		private List<Process> _processes;

		public MediaPlayer(MediaFile file)
		{
			this._mediaFile = file;
		}

		public void Play()
		{
			_processes = new List<Process>();
			foreach (var stream in _mediaFile.VideoStreams)
			{
				Process p = new Process();
				p.StartInfo = new ProcessStartInfo()
				{
					FileName = @"lib/ffplay.exe",
					CreateNoWindow = true,
					UseShellExecute = false,
					Arguments = string.Format("-i \"{0}\" -vst {1} -x 720 -y 576 -autoexit", _mediaFile.Path, stream.Index),
				};
				_processes.Add(p);
			}
			foreach (Process p in _processes)
			{
				p.Start();
			}
		}
	}
}
