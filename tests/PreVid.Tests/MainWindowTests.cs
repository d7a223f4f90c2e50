/*
 * Tests the main window end to end: each test sets values on the shared Settings.Default, builds
 * Main, and checks its controls, its chosen camera module or its private methods, which are
 * reached through reflection. The "UI" collection keeps these tests from running alongside the
 * other UI classes that change the same settings. WaitFor pumps the window's messages so work that
 * ends on the UI thread can reach the controls before the asserts. DialogCloser dismisses dialogs
 * the window opens, and tests that turn off a capture switch turn it back on at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PreVid.CamModules;
using PreVid.Properties;
using PreVid.Resources;
using PreVid.UI;
using Xunit;

namespace PreVid.Tests
{
    [Collection("UI")]
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test in the class.
        /// </summary>
        public MainWindowTests()
        {
            // The upgrade at the first start reloads the saved settings over those set here.
            Settings.Default.UpdateSettings = false;
        }

        [Theory]
        [InlineData("AndroidIPWebcam", typeof(AndroidIPWebcam))]
        [InlineData("Axis", typeof(Axis))]
        [InlineData("AxisV5915", typeof(AxisV5915))]
        [InlineData("Edimax", typeof(Edimax))]
        public void MainIsBuiltFromItsResourcesWithTheChosenModule(string module, System.Type expected)
        {
            // The module is chosen before construction because the test expects Main to pick its
            // module while it is being built.
            Settings.Default.CameraModule = module;
            using (Main main = new Main())
            {
                Assert.IsType(expected, main.CameraModule);
                // Single throws if no button, or more than one button, is named btMain, so a
                // duplicated or missing control fails here.
                Button record = main.Controls.OfType<Button>().Single(b => b.Name == "btMain");
                Assert.Equal("Record", record.Text);
                // A positive width and top show that the layout from the resources was applied,
                // not just the text.
                Assert.True(record.Width > 0 && record.Top > 0);
            }
        }

        /// <summary>
        /// Runs the window's messages until the condition holds, for 30 s at the most.
        /// </summary>
        internal static void WaitFor(Func<bool> condition)
        {
            // WaitFor never fails on its own: after 30000 ms it just returns, and the caller's
            // assert reports the timeout.
            Stopwatch wait = Stopwatch.StartNew();
            while (!condition() && wait.ElapsedMilliseconds < 30000)
            {
                // DoEvents handles the pending messages so that results posted to the UI thread
                // update the controls; the 50 ms sleep keeps the loop from spinning, giving at
                // most about 600 checks.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void RecordingsStartedInTheSameMinuteGetNamesOfTheirOwn()
        {
            // A new folder named by a GUID starts empty, so files left from earlier runs cannot
            // take any of the names.
            Settings.Default.CommonDefaultFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            using (Main main = new Main())
            {
                // GetMethod returns null if the private method is renamed, and the Invoke below
                // then throws.
                MethodInfo baseFileName = typeof(Main).GetMethod("GetBaseFileName", BindingFlags.NonPublic | BindingFlags.Instance);
                string[] names = new string[3];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = (string)baseFileName.Invoke(main, null);
                    // Creating both files for each name makes the next call find that name in use,
                    // so three calls in the same minute must produce three different names.
                    File.WriteAllText(names[i] + "_kamera.mkv", "");
                    File.WriteAllText(names[i] + "_prezentace.mp4", "");
                }
                Assert.Equal(3, names.Distinct().Count());
            }
            // The folder is deleted only after Main is disposed, and with its files, because
            // recursive is true.
            Directory.Delete(Settings.Default.CommonDefaultFolder, true);
        }

        [Fact]
        public void TheCheckAfterPreferencesDisablesRecordingWhenTheCameraIsGone()
        {
            Settings s = Settings.Default;
            s.CameraModule = "AxisV5915";
            s.AxisV5915_IP = "localhost";
            s.AxisV5915_Port = "554";
            // Only the camera is captured, so the record button's state depends on the camera
            // check alone.
            s.CommonCaptureCamera = true;
            s.CommonCaptureScreen = false;
            s.CommonDefaultFolder = Path.GetTempPath();
            using (Main main = new Main())
            using (new DialogCloser(main))
            {
                main.Show();
                Control record = main.Controls["btMain"], preferences = main.Controls["btPreferences"];
                // On localhost port 554 the test expects the input check to find the camera and
                // enable recording.
                WaitFor(() => record.Enabled);
                Assert.True(record.Enabled);

                // Names under .invalid never resolve, so the check that follows the preferences
                // fails.
                s.AxisV5915_IP = "camera.invalid";
                ((Button)preferences).PerformClick();
                // The test takes the preferences button becoming enabled again as the sign that
                // the check after the preferences has finished.
                WaitFor(() => preferences.Enabled);
                Assert.False(record.Enabled);
                Assert.False(main.Controls["btCamera"].Enabled);
            }
            // Restores screen capture for later tests; the other values stay as set here.
            s.CommonCaptureScreen = true;
        }

        [Fact]
        public void AStartThatFailsShowsTheStartErrorAndFreesTheMainButton()
        {
            Settings s = Settings.Default;
            s.CommonCaptureCamera = false;
            s.CommonCaptureScreen = true;
            s.CommonDefaultFolder = Path.GetTempPath();
            // The current directory belongs to the whole process, so it is saved here and restored
            // in finally, even if the click throws.
            string directory = Directory.GetCurrentDirectory();
            using (Main main = new Main())
            using (new DialogCloser(main))
            {
                Control record = main.Controls["btMain"], info = main.Controls.Find("lbStartInfo", true)[0];
                // No lib/ffmpeg here, so the screen recording cannot start.
                Directory.SetCurrentDirectory(Path.GetTempPath());
                try
                {
                    // The private handler is invoked directly with the button as sender, as a
                    // click would call it.
                    typeof(Main).GetMethod("btMain_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { record, EventArgs.Empty });
                    // Waits both for the error text and for every form other than main, such as an
                    // error dialog, to be closed by DialogCloser.
                    WaitFor(() => info.Text == Texts.UnableToStart && Application.OpenForms.Cast<Form>().All(f => f == main));
                }
                finally
                {
                    Directory.SetCurrentDirectory(directory);
                }
                Assert.Equal(Texts.UnableToStart, info.Text);
                Assert.True(record.Enabled);
            }
            // Turns camera capture back on for later tests.
            s.CommonCaptureCamera = true;
        }

        [Fact]
        public void AnUnknownModuleNameLeavesNoModule()
        {
            // The test expects an unknown name to leave CameraModule null rather than throw.
            Settings.Default.CameraModule = "Unknown";
            using (Main main = new Main())
            {
                Assert.Null(main.CameraModule);
            }
        }
    }
}
