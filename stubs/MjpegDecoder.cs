// Stand-in for MjpegProcessor (MjpegDecoder, FrameReadyEventArgs), which no registry serves: reads
// a multipart MJPEG stream over HTTP and raises FrameReady with each decoded picture on the thread
// that called ParseStream.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;

namespace MjpegProcessor
{
    public class FrameReadyEventArgs : EventArgs
    {
        public Bitmap Bitmap { get; set; }
    }

    public class MjpegDecoder
    {
        private volatile bool streamActive;
        private WebRequest request;

        public event EventHandler<FrameReadyEventArgs> FrameReady;

        public void ParseStream(Uri uri, string username, string password)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            request = WebRequest.Create(uri);
            request.Credentials = new NetworkCredential(username, password);
            streamActive = true;
            WebRequest current = request;
            new Thread(() => ReadFrames(current, context)) { IsBackground = true }.Start();
        }

        public void StopStream()
        {
            streamActive = false;
            if (request != null) request.Abort();
        }

        /// <summary>
        /// Each picture is the bytes from a JPEG start marker (FF D8) to the next end marker (FF D9).
        /// </summary>
        private void ReadFrames(WebRequest current, SynchronizationContext context)
        {
            try
            {
                using (WebResponse response = current.GetResponse())
                using (Stream stream = new BufferedStream(response.GetResponseStream()))
                {
                    MemoryStream frame = null;
                    int previous = -1, value;
                    while (streamActive && (value = stream.ReadByte()) >= 0)
                    {
                        if (frame == null && previous == 0xFF && value == 0xD8)
                        {
                            frame = new MemoryStream();
                            frame.WriteByte(0xFF);
                        }
                        if (frame != null)
                        {
                            frame.WriteByte((byte)value);
                            if (previous == 0xFF && value == 0xD9)
                            {
                                // A 32-bit copy: Mono's PictureBox does not draw the 24-bit picture a JPEG decodes to.
                                Bitmap bitmap;
                                using (Bitmap decoded = new Bitmap(new MemoryStream(frame.ToArray())))
                                    bitmap = new Bitmap(decoded);
                                frame = null;
                                value = -1;
                                context.Post(state => RaiseFrameReady((Bitmap)state), bitmap);
                            }
                        }
                        previous = value;
                    }
                }
            }
            catch (WebException)
            {
            }
            catch (IOException)
            {
            }
        }

        private void RaiseFrameReady(Bitmap bitmap)
        {
            if (streamActive && FrameReady != null)
                FrameReady(this, new FrameReadyEventArgs { Bitmap = bitmap });
        }
    }
}
