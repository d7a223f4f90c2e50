/*
 * Contract for a camera module: stream URLs, a preview form, recording control and a connection
 * test.
 */
using System.Windows.Forms;

namespace PreVid
{
    public interface ICamModule
    {
        string VideoStreamUrl { get; }
        string MjpegStreamUrl { get; }

        Form GetCameraPreviewForm();
        void StartRecording();

        void PrepareRecording(string fileName);

        void StopRecording();

        bool IsRecording();

        void KillRecording();

        bool TestConnection();
    }
}
