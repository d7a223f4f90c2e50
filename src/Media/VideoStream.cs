/*
 * Holds the index, size and duration of one video stream, parsed from a key-value dictionary of
 * probe output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PreVid.Media
{
	/// <summary>
	/// Container for properties of a single VIDEO stream in a media file
	/// </summary>
	public class VideoStream : IStream
	{
		public int Index { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public TimeSpan Duration { get; set; }

		/// <summary>
		/// "index", "width" and "height" must be present and be integers, or this throws. A missing
		/// or unreadable "duration" leaves a zero Duration, which MediaExporter skips as unknown.
		/// "12.5" becomes 12.5 seconds, read with InvariantCulture.
		/// </summary>
		public VideoStream(Dictionary<string, string> data)
		{
			Index = int.Parse(data["index"]);
			Width = int.Parse(data["width"]);
			Height = int.Parse(data["height"]);

			if (data.ContainsKey("duration"))
			{
				double result;
				var parsed = double.TryParse(data["duration"], NumberStyles.Float, CultureInfo.InvariantCulture, out result);
				if (parsed)
					Duration = TimeSpan.FromSeconds(result);
				else
					Duration = new TimeSpan(0);
			}
		}
	}
}
