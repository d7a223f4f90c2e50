/*
 * Probes the DirectShow device "screen-capture-recorder" instead of a file.
 */
namespace PreVid.Media
{
	class MediaScreen : MediaBase
	{
		public MediaScreen()
		{
			LoadMediaInfo();
		}

		protected override string GetProbeInput()
		{
			return string.Format("-f dshow -i video=\"screen-capture-recorder\"");
		}
	}
}
