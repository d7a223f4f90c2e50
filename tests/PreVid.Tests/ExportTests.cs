/*
 * Builds two short clips with ffmpeg in a temporary folder for each test, runs a MediaExporter
 * layout or a BatchExport window on them, and checks the result by reading its streams through
 * MediaFile and by sampling pixels of its last second. xUnit makes a new instance for each test,
 * so every test gets its own folder, and Dispose deletes that folder. DialogCloser answers the
 * message boxes of the batch windows and counts them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PreVid.Media;
using PreVid.UI;
using Xunit;

namespace PreVid.Tests
{
    /// <summary>
    /// A red camera clip (640x360, 4 s, with sound) and a blue screen clip (320x200, 3 s), made by
    /// ffmpeg from its test sources.
    /// </summary>
    [Collection("UI")]
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// "N" gives 32 hex digits with no dashes, so each instance gets a fresh, unique folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N"));
        private readonly string camera;
        private readonly string screen;

        public ExportTests()
        {
            Directory.CreateDirectory(folder);
            // The "a_" key with the "_kamera" and "_prezentace" endings forms a pair that
            // BatchExport finds, which is where its a_exp.mp4 comes from.
            camera = Clip("a_kamera.mp4", "red", "640x360", 4, true);
            screen = Clip("a_prezentace.mp4", "blue", "320x200", 3, false);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string Clip(string name, string color, string size, int seconds, bool sound)
        {
            string path = Path.Combine(folder, name);
            // For the camera clip this gives "-v error -y -f lavfi -i
            // color=c=red:s=640x360:r=25:d=4 -f lavfi -i sine=d=4 -c:a aac -c:v libx264 ...". The
            // screen clip gets no sine input, so it has no audio stream.
            Run("ffmpeg", string.Format("-v error -y -f lavfi -i color=c={0}:s={1}:r=25:d={2} {3} -c:v libx264 -pix_fmt yuv420p \"{4}\"",
                color, size, seconds, sound ? "-f lavfi -i sine=d=" + seconds + " -c:a aac" : "", path));
            return path;
        }

        internal static byte[] Run(string program, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            var output = new MemoryStream();
            // Standard output is drained before WaitForExit; waiting first could block once the
            // pipe buffer fills with a raw frame.
            process.StandardOutput.BaseStream.CopyTo(output);
            process.WaitForExit();
            return output.ToArray();
        }

        /// <summary>
        /// The colour of a pixel of the last second's frame, as "r,g,b" rounded to red, blue or other.
        /// </summary>
        private static string ColorAt(string file, int width, int x, int y)
        {
            // -sseof -1 starts one second before the end. rgb24 gives 3 bytes per pixel, row by
            // row, so x=10, y=100 at width 676 is byte (100*676+10)*3 = 202830. The thresholds
            // allow for colour drift from encoding.
            byte[] rgb = Run("ffmpeg", string.Format("-v error -sseof -1 -i \"{0}\" -frames:v 1 -f rawvideo -pix_fmt rgb24 -", file));
            int i = (y * width + x) * 3;
            return rgb[i] > 180 && rgb[i + 2] < 80 ? "red" : rgb[i + 2] > 180 && rgb[i] < 80 ? "blue" : "other";
        }

        private MediaFile Export(Action<MediaExporter> export)
        {
            string output = Path.Combine(folder, "out.mp4");
            // ReportProgress throws on a worker unless WorkerReportsProgress is set.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            export(new MediaExporter(new MediaFile(camera, true), new MediaFile(screen, true), worker, output));
            return new MediaFile(output, true);
        }

        [Fact]
        public void MediaFileReadsTheVideoStreamsOfAClip()
        {
            VideoStream video = new MediaFile(camera, true).VideoStreams.Single();
            Assert.Equal(0, video.Index);
            Assert.Equal(640, video.Width);
            Assert.Equal(360, video.Height);
            Assert.Equal(4, video.Duration.TotalSeconds, 1);
        }

        [Theory]
        [InlineData(false, "red", "blue")]
        [InlineData(true, "blue", "red")]
        public void SideBySideIsAsWideAsBothAtTheLowerHeight(bool reverse, string left, string right)
        {
            // Trace of the width: 640x360 scaled to a height of 200 is 355.6, which rounds to 356,
            // and 356 + 320 = 676.
            MediaFile result = Export(e => e.ExportSideBySide(reverse));
            VideoStream video = result.VideoStreams.Single();
            // 640x360 scaled to 356x200, beside 320x200.
            Assert.Equal(676, video.Width);
            Assert.Equal(200, video.Height);
            // x=10 lies in the left part (0..355) and x=666 in the right part (356..675), at half
            // the height.
            Assert.Equal(left, ColorAt(result.Path, 676, 10, 100));
            Assert.Equal(right, ColorAt(result.Path, 676, 666, 100));
        }

        [Fact]
        public void PipPutsTheScreenIntoTheCameraBottomRight()
        {
            MediaFile result = Export(e => e.ExportPip());
            VideoStream video = result.VideoStreams.Single();
            Assert.Equal(640, video.Width);
            Assert.Equal(360, video.Height);
            // Top-left and top-right are camera red, and only the bottom-right corner is screen
            // blue, so the inset sits in the corner and does not span the width.
            Assert.Equal("red", ColorAt(result.Path, 640, 10, 10));
            Assert.Equal("blue", ColorAt(result.Path, 640, 630, 350));
            Assert.Equal("red", ColorAt(result.Path, 640, 630, 10));
        }

        [Fact]
        public void PipReversePutsTheCameraIntoTheScreenBottomRight()
        {
            MediaFile result = Export(e => e.ExportPipReverse());
            VideoStream video = result.VideoStreams.Single();
            Assert.Equal(320, video.Width);
            Assert.Equal(200, video.Height);
            Assert.Equal("blue", ColorAt(result.Path, 320, 10, 10));
            Assert.Equal("red", ColorAt(result.Path, 320, 310, 190));
        }

        [Fact]
        public void PresentationWithAudioHasTheScreensVideoAndTheCamerasSound()
        {
            MediaFile result = Export(e => e.PresentationWithAudio());
            Assert.Equal(320, result.VideoStreams.Single().Width);
            // The screen clip has no sound, so the audio stream can only come from the camera.
            Assert.Equal("audio,video", RecordingTests.StreamTypes(result.Path));
        }

        [Fact]
        public void AStatusLineWithoutATimeReportsNothing()
        {
            var exporter = new MediaExporter(null, null, new BackgroundWorker { WorkerReportsProgress = true }, null);
            // DataReceivedEventArgs has no public constructor, so reflection builds one holding a
            // status line with time=N/A.
            var line = (DataReceivedEventArgs)Activator.CreateInstance(typeof(DataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { "frame=    0 fps=0.0 q=0.0 size=       0kB time=N/A bitrate=N/A speed=N/A" }, null);
            // There is no assertion: an exception in the handler comes back wrapped by Invoke and
            // fails the test.
            typeof(MediaExporter).GetMethod("probeProcess_ErrorDataReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(exporter, new object[] { null, line });
        }

        [Fact]
        public void PlayOpensAWindowForEachVideoStream()
        {
            string path = Path.Combine(folder, "two.mkv");
            // -map 0 takes the camera's video and audio, and -map 1:v adds the screen's video,
            // giving one file with two video streams.
            Run("ffmpeg", string.Format("-v error -y -i \"{0}\" -i \"{1}\" -map 0 -map 1:v -c copy \"{2}\"", camera, screen, path));
            var player = new MediaPlayer(new MediaFile(path, true));
            player.Play();
            var processes = PreferencesTests.Field<List<Process>>(player, "_processes");
            // The players are killed before the check so that no window stays open; two distinct
            // argument lists show one process for each stream.
            processes.ForEach(p => p.Kill());
            Assert.Equal(2, processes.Select(p => p.StartInfo.Arguments).Distinct().Count());
        }

        [Fact]
        public void StreamInputArgumentSeeksIntoTheLongerInput()
        {
            MediaFile longer = new MediaFile(camera, true);
            MediaFile shorter = new MediaFile(screen, true);
            var exporter = new MediaExporter(longer, shorter, null, null);

            // With the 4 s and 3 s clips the seek is 1 and goes to whichever input is longer; the
            // same file given twice gets no seek.
            Assert.Equal(string.Format("-ss 1 -i \"{0}\" -i \"{1}\"", camera, screen), exporter.StreamInputArgument(longer, shorter));
            Assert.Equal(string.Format("-i \"{0}\" -ss 1 -i \"{1}\"", screen, camera), exporter.StreamInputArgument(shorter, longer));
            Assert.Equal(string.Format("-i \"{0}\" -i \"{0}\"", screen), exporter.StreamInputArgument(shorter, shorter));
        }

        [Fact]
        public void BatchExportPairsEachKeysCameraAndScreenOnly()
        {
            // Only "a" has both a camera and a screen clip; "b" lacks a screen, "c" lacks a
            // camera, and "noseparator" has no '_'.
            File.Copy(camera, Path.Combine(folder, "b_kamera.mp4"));
            File.Copy(camera, Path.Combine(folder, "c_exp.mp4"));
            File.Copy(screen, Path.Combine(folder, "c_prezentace.mp4"));
            File.Copy(screen, Path.Combine(folder, "noseparator.mp4"));

            using (var batch = new BatchExport(folder, ExportType.PresentationWithAudio))
            using (var closer = new DialogCloser(batch))
            {
                batch.ShowDialog();
                Assert.Equal("1", batch.Controls["lbRecordsCount"].Text);
                Assert.Equal(1, closer.Closed);
            }

            // The only new file is a_exp.mp4, and the ordinal sort makes the comparison
            // independent of the file system's order.
            Assert.Equal(new[] { "a_exp.mp4", "a_kamera.mp4", "a_prezentace.mp4", "b_kamera.mp4", "c_exp.mp4", "c_prezentace.mp4", "noseparator.mp4" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void AFailedBatchIsNotReportedAsFinished()
        {
            // A folder that does not exist is a batch that fails; the progress bar staying at 0
            // shows it was not counted as done.
            using (var batch = new BatchExport(Path.Combine(folder, "missing"), ExportType.Pip))
            using (var closer = new DialogCloser(batch))
            {
                batch.ShowDialog();
                Assert.Equal(1, closer.Closed);
                Assert.Equal(0, ((ProgressBar)batch.Controls["pbBatch"]).Value);
            }
        }

        [Fact]
        public void ClosingTheBatchWindowStopsTheExportBeforeItCloses()
        {
            File.Copy(camera, Path.Combine(folder, "b_kamera.mp4"));
            File.Copy(screen, Path.Combine(folder, "b_prezentace.mp4"));

            using (var batch = new BatchExport(folder, ExportType.SideBySide))
            using (var closer = new DialogCloser(batch))
            using (var closeOnStart = new Timer { Interval = 50 })
            {
                // Polls every 50 ms until the camera input is shown, that is, until a pair's
                // export has started, and then closes the window.
                closeOnStart.Tick += (s, e) =>
                {
                    if (batch.Controls["lbInputCamera"].Text.Length > 0)
                    {
                        closeOnStart.Stop();
                        batch.Close();
                    }
                };
                closeOnStart.Start();
                batch.ShowDialog();
                // ShowDialog returns only after the close, so an idle worker means the close
                // waited for the export to stop.
                Assert.False(PreferencesTests.Field<BackgroundWorker>(batch, "bwBatch").IsBusy);
                Assert.Equal(1, closer.Closed);
            }
        }
    }
}
