/*
 * Wraps a media file path; the constructor loads its media info, and GetProbeInput gives the
 * quoted path as an "-i" argument.
 */
using System;

namespace PreVid.Media
{
	public class MediaFile : MediaBase
	{
		private bool local = true;

		public string Path { get; set; }

		public MediaFile(string path, bool local)
		{
			Path = path;
			this.local = local;
			LoadMediaInfo();
		}

		protected override string GetProbeInput()
		{
			return string.Format("-i \"{0}\"", Path);
		}
	}


}
