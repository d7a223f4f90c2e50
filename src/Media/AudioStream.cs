using System;

namespace PreVid.Media
{
	/// <summary>
	/// Container for properties of a single AUDIO stream in a media file
	/// </summary>
	public class AudioStream : IStream
	{
		public int Index { get; set; }
		public TimeSpan Duration { get; set; }
	}
}
