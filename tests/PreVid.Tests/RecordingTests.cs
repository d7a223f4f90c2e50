/*
 * Records with each camera module against localhost and checks the result with ffprobe, which must
 * be on the path. The constructor points every module at localhost again, because the shared
 * settings are moved to an unresolvable host by some tests. Private fields are read through
 * PreferencesTests.Field.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using PreVid.CamModules;
using PreVid.Media;
using PreVid.Properties;
using Xunit;

namespace PreVid.Tests
{
    /// <summary>
    /// Against the camera stand-in (stubs/camera.py) on this machine and the screen of $DISPLAY.
    /// </summary>
    [Collection("UI")]
    public class RecordingTests
    {
        /// <summary>
        /// xUnit runs this before every test, which undoes the .invalid hosts a previous test left.
        /// </summary>
        public RecordingTests()
        {
            Settings s = Settings.Default;
            s.Android_IP = s.Axis_IP = s.AxisV5915_IP = s.Edimax_IP = "localhost";
            s.Android_Port = "8080";
            s.Axis_Port = s.AxisV5915_Port = "554";
        }

        public static string StreamTypes(string file)
        {
            // With csv=p=0, ffprobe prints one codec_type per line and no section name, so
            // "video\naudio\n" becomes "video,audio", in the file's stream order.
            string output = System.Text.Encoding.ASCII.GetString(ExportTests.Run("ffprobe", "-v error -show_entries stream=codec_type -of csv=p=0 \"" + file + "\""));
            return string.Join(",", output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Theory]
        [InlineData(typeof(AndroidIPWebcam), "mkv", "audio,video")]
        [InlineData(typeof(Axis), "mp4", "video,audio")]
        [InlineData(typeof(AxisV5915), "mp4", "video,audio")]
        [InlineData(typeof(Edimax), "avi", "video,audio")]
        public void EachModuleRecordsTheCameraIntoItsFile(Type moduleType, string extension, string streams)
        {
            // The module adds "_kamera." and its extension to this base name.
            string baseName = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N"));
            ICamModule module = (ICamModule)Activator.CreateInstance(moduleType);

            module.PrepareRecording(baseName);
            module.StartRecording();
            Stopwatch wait = Stopwatch.StartNew();
            // Polls every 100 ms for at most 15 s, then records 2 s more so the file has content
            // to probe.
            while (!module.IsRecording() && wait.ElapsedMilliseconds < 15000)
                Thread.Sleep(100);
            Assert.True(module.IsRecording());
            Thread.Sleep(2000);
            module.StopRecording();

            string file = baseName + "_kamera." + extension;
            // Stream order depends on the module: the mkv from AndroidIPWebcam lists audio first.
            Assert.Equal(streams, StreamTypes(file));
            File.Delete(file);
        }

        [Theory]
        [InlineData(typeof(AndroidIPWebcam))]
        [InlineData(typeof(Axis))]
        [InlineData(typeof(AxisV5915))]
        [InlineData(typeof(Edimax))]
        public void StopEndsARecordingWhoseCameraIsGone(Type moduleType)
        {
            Settings s = Settings.Default;
            s.Android_IP = s.Axis_IP = s.AxisV5915_IP = s.Edimax_IP = "camera.invalid";
            ICamModule module = (ICamModule)Activator.CreateInstance(moduleType);
            module.PrepareRecording(Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N")));
            module.StartRecording();
            // The camera process is expected to exit by itself within 10 s when the host cannot be
            // resolved; StopRecording must then still finish.
            Assert.True(PreferencesTests.Field<Process>(module, "_processCamera").WaitForExit(10000));
            module.StopRecording();
        }

        [Theory]
        [InlineData(typeof(AndroidIPWebcam))]
        [InlineData(typeof(Axis))]
        [InlineData(typeof(AxisV5915))]
        [InlineData(typeof(Edimax))]
        public void TestConnectionFindsTheCameraOnlyWhereItIs(Type moduleType)
        {
            ICamModule module = (ICamModule)Activator.CreateInstance(moduleType);
            // The test expects TestConnection to read the host from the settings at each call,
            // since the module is built only once.
            Assert.True(module.TestConnection());

            Settings s = Settings.Default;
            s.Android_IP = s.Axis_IP = s.AxisV5915_IP = s.Edimax_IP = "camera.invalid";
            Assert.False(module.TestConnection());
        }

        [Fact]
        public void TheScreenProbeFindsOneStream()
        {
            Assert.Single(new MediaScreen().VideoStreams);
        }

        [Fact]
        public void TheCameraProbeFindsTheModulesVideo()
        {
            Assert.NotEmpty(new MediaFile(new AxisV5915().VideoStreamUrl, false).VideoStreams);
        }
    }
}
