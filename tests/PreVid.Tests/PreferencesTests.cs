/*
 * Tests the preferences dialog and the language switch: closing is refused until the save folder
 * exists, the chosen monitor and frame rate are written to the screen-capture-recorder key under
 * HKEY_CURRENT_USER, and changing the culture re-texts the main window. Private controls and
 * handlers are reached through Field and through GetMethod with reflection. Field is internal
 * static, so other test classes use it too. Tests set the shared Settings.Default before building
 * the forms and restore the UI culture in finally.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infralution.Localization;
using Microsoft.Win32;
using PreVid.Properties;
using PreVid.UI;
using Xunit;

namespace PreVid.Tests
{
    [Collection("UI")]
    public class PreferencesTests
    {
        private const string RegistryKey = "HKEY_CURRENT_USER\\Software\\screen-capture-recorder";

        /// <summary>
        /// GetField returns null for a wrong name, which throws at GetValue, and the cast throws if
        /// the field has another type.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void ClosingIsRefusedUntilTheFolderExistsThenTheChoiceIsSaved()
        {
            Settings.Default.CameraModule = "Axis";
            var preferences = new Preferences(null, false);
            preferences.Show();
            using (var closer = new DialogCloser(preferences))
            {
                // With an empty folder, Close is refused: the form stays undisposed, and
                // DialogCloser counts the dialog it dismissed.
                Settings.Default.CommonDefaultFolder = "";
                preferences.Close();
                Assert.False(preferences.IsDisposed);

                // A GUID path that does not exist is refused as well, which brings the dismissed
                // dialogs to two.
                Settings.Default.CommonDefaultFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                preferences.Close();
                Assert.False(preferences.IsDisposed);
                Assert.Equal(2, closer.Closed);

                Settings.Default.CommonDefaultFolder = Path.GetTempPath();
                // Index 3 is the fourth entry, which the test expects to be Edimax; the choice is
                // saved when the dialog closes.
                Field<ComboBox>(preferences, "ddCameraSelection").SelectedIndex = 3;
                preferences.Close();
                // A form shown with Show is disposed when it closes, so IsDisposed shows the close
                // went through, and the count still at 2 shows no dialog was raised.
                Assert.True(preferences.IsDisposed);
                Assert.Equal(2, closer.Closed);
            }
            Assert.Equal("Edimax", Settings.Default.CameraModule);
        }

        [Fact]
        public void TheMonitorAndTheFpsAreWrittenForTheScreenCapture()
        {
            // The value 1 is seeded so the test can see that building the dialog overwrites it
            // with the primary screen's width.
            Registry.SetValue(RegistryKey, "capture_width", 1);
            using (var preferences = new Preferences(null, false))
            {
                Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                // GetValue returns the default 0 if the value is missing, but null if the key
                // itself is missing.
                Assert.Equal(bounds.Width, Registry.GetValue(RegistryKey, "capture_width", 0));

                Registry.SetValue(RegistryKey, "capture_width", 1);
                preferences.Show();
                // A left click at (20, 20) on panel1; the test expects the primary screen's bounds
                // to be written for it.
                typeof(Preferences).GetMethod("panel1_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(preferences, new object[] { Field<Panel>(preferences, "panel1"), new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0) });
                // The four values are compared in order against the bounds' X, Y, width and
                // height.
                Assert.Equal(new object[] { bounds.X, bounds.Y, bounds.Width, bounds.Height }, new[] { "start_x", "start_y", "capture_width", "capture_height" }
                    .Select(name => Registry.GetValue(RegistryKey, name, null)));

                // Setting Value raises ValueChanged, and the test expects the rate to be written
                // right away.
                Field<NumericUpDown>(preferences, "nudScreenFps").Value = 12;
                Assert.Equal(12, Registry.GetValue(RegistryKey, "default_max_fps", 0));
                // Leaves the rate at 5 rather than 12 after the test.
                Field<NumericUpDown>(preferences, "nudScreenFps").Value = 5;
            }
        }

        [Fact]
        public void TheLanguageSwitchReappliesTheMainWindowsTextsButNotItsVisibility()
        {
            // The UI culture is process-wide, so it is saved here and restored in finally.
            CultureInfo original = CultureManager.ApplicationUICulture;
            Settings.Default.UpdateSettings = false;
            // With no save folder, showing the window would open Preferences first.
            Settings.Default.CommonDefaultFolder = Path.GetTempPath();
            using (Main main = new Main())
            {
                main.Show();
                Control info = main.Controls.Find("pnRecordInfo", true)[0];
                // Made visible so the test can show that the language switch keeps a visibility
                // set at run time.
                info.Visible = true;
                try
                {
                    // The test expects setting the culture to re-text the open window, save the
                    // language and check the Czech menu item before the next line runs.
                    CultureManager.ApplicationUICulture = new CultureInfo("cs-CZ");
                    Assert.Equal("Nahrávat", main.Controls["btMain"].Text);
                    Assert.True(info.Visible);
                    Assert.Equal("cs-CZ", Settings.Default.Language);
                    Assert.True(Field<ToolStripMenuItem>(main, "czechToolStripMenuItem").Checked);

                    CultureManager.ApplicationUICulture = new CultureInfo("en-US");
                    Assert.Equal("Record", main.Controls["btMain"].Text);
                    Assert.False(Field<ToolStripMenuItem>(main, "czechToolStripMenuItem").Checked);
                }
                finally
                {
                    CultureManager.ApplicationUICulture = original;
                }
                // The input check ends while the window is there: its results start the camera timer.
                MainWindowTests.WaitFor(() => main.Controls["btPreferences"].Enabled);
            }
        }
    }
}
