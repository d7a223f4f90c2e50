using System;
using System.Windows.Forms;
using MjpegProcessor;

namespace PreVid.UI
{
    /// <summary>
    /// The live picture of a camera without pan, tilt, zoom or audio controls. Credentials written
    /// in the module's MJPEG address are used for the request.
    /// </summary>
    public partial class AndroidCameraPreview : Form
    {
        private MjpegDecoder mj;

        public AndroidCameraPreview(ICamModule cameraModule)
        {
            InitializeComponent();
            Uri uri = new Uri(cameraModule.MjpegStreamUrl);
            string[] user = uri.UserInfo.Split(new[] { ':' }, 2);
            mj = new MjpegDecoder();
            mj.FrameReady += mj_FrameReady;
            mj.ParseStream(uri, Uri.UnescapeDataString(user[0]), user.Length > 1 ? Uri.UnescapeDataString(user[1]) : "");
        }

        private void mj_FrameReady(object sender, FrameReadyEventArgs e)
        {
            this.pictureBox1.Image = e.Bitmap;
        }

        private void AndroidCameraPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            mj.StopStream();
        }
    }
}
