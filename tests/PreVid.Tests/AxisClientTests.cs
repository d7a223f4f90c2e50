/*
 * Checks AxisClient and its parsers against a camera answering Axis CGI on localhost, so the tests
 * share that camera's state, and each test that changes a preset or the input gain puts it back
 * before it ends. Position and PTZLimits are also built straight from "key=value" text, with no
 * camera involved. The "UI" collection keeps these tests from running in parallel with the other
 * classes in that collection.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PreVid.Camera;
using PreVid.CamModules;
using PreVid.Properties;
using PreVid.UI;
using Xunit;

namespace PreVid.Tests
{
    /// <summary>
    /// Against the camera stand-in's Axis CGI on this machine.
    /// </summary>
    [Collection("UI")]
    public class AxisClientTests
    {
        /// <summary>
        /// Each call makes a new client; root gets full answers, while "viewer" is used where the
        /// camera must answer with an HTTP error.
        /// </summary>
        private static AxisClient Client(string user = "root")
        {
            return new AxisClient("localhost", user, "");
        }

        [Fact]
        public void TheClientReadsTheLimitsAndWhatTheCameraAllows()
        {
            AxisClient client = Client();
            // The order is MinPan, MaxPan, MinTilt, MaxTilt, MinZoom, MaxZoom, so pan spans
            // -170..170, tilt -90..0 and zoom 1..9999.
            Assert.Equal(new[] { -170, 170, -90, 0, 1, 9999 }, new[] { client.Limits.MinPan, client.Limits.MaxPan,
                client.Limits.MinTilt, client.Limits.MaxTilt, client.Limits.MinZoom, client.Limits.MaxZoom });
            Assert.True(client.AllowPan && client.AllowTilt && client.AllowZoom);
        }

        [Fact]
        public void MovingTheCameraChangesItsPositionAndPresetsKeepIt()
        {
            AxisClient client = Client();
            client.SetPan(40);
            client.SetTilt(-30);
            client.SetZoom(500);
            client.SetNewPresetPosition("door");
            client.SetPan(-10);
            Assert.Equal(-10, client.Position.Pan);
            // A fresh client shows that the camera itself kept the preset, not only this instance.
            Assert.Contains("door", Client().PresetPositions);

            // Pan is -10 now, so getting 40, -30 and 500 back shows that the preset restores every
            // axis it saved.
            client.GotoPresetPosition("door");
            Position position = client.Position;
            Assert.Equal(new int?[] { 40, -30, 500 }, new[] { position.Pan, position.Tilt, position.Zoom });

            client.DeletePresetPosition("door");
            Assert.DoesNotContain("door", Client().PresetPositions);
        }

        [Fact]
        public void PositionReadsDecimalsInvariantlyAndRounds()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // cs-CZ writes decimals with a comma, so "12.5" is read right only if the parsing
            // ignores the current culture; 12.5 gives 12, -3.6 gives -4, and the absent zoom stays
            // null.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                Position position = new Position("pan=12.5\ntilt=-3.6\n");
                Assert.Equal(12, position.Pan);
                Assert.Equal(-4, position.Tilt);
                Assert.Null(position.Zoom);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PTZLimitsWithAMissingKeyThrows()
        {
            // Only MaxZoom is absent, and the constructor throws instead of leaving it at a
            // default.
            Assert.Throws<KeyNotFoundException>(() => new PTZLimits("MinPan=1\nMaxPan=2\nMinTilt=3\nMaxTilt=4\nMinZoom=5\n"));
        }

        [Fact]
        public void AudioValuesAreReadAndWritten()
        {
            AxisClient client = Client();
            Assert.NotNull(client.GetAudioParameters());
            client.SetParameter("AudioSource.A0.InputGain", "10");
            Assert.Equal("10", client.GetAudioValues()["AudioSource.A0.InputGain"]);
            // Setting the gain back to 0 leaves the camera as the other tests expect to find it.
            client.SetParameter("AudioSource.A0.InputGain", "0");
            Assert.Equal("0", client.GetAudioValues()["AudioSource.A0.InputGain"]);
        }

        [Fact]
        public void TheCameraWindowClosesWhileItsLevelMeterRuns()
        {
            Settings.Default.Axis_IP = "localhost";
            var preview = new AxisCameraPreview(new Axis(), "localhost", "root", "");
            preview.Show();
            ProgressBar level = PreferencesTests.Field<ProgressBar>(preview, "progressBar1");
            // Waiting until the meter shows a level makes sure the window is closed while the
            // meter is still being fed.
            MainWindowTests.WaitFor(() => level.Value > 0);
            Assert.True(level.Value > 0);
            preview.Close();
            // Close disposes a form that was opened with Show, so this shows that the close went
            // through while the meter ran.
            Assert.True(preview.IsDisposed);
        }

        [Fact]
        public void AnHttpErrorGivesNoAnswer()
        {
            Assert.Null(Client().GetResponse("missing.cgi"));
            Assert.Null(Client("viewer").GetAudioParameters());
        }
    }
}
