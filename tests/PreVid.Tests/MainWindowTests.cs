using System.Linq;
using System.Windows.Forms;
using PreVid.CamModules;
using PreVid.Properties;
using PreVid.UI;
using Xunit;

namespace PreVid.Tests
{
    [Collection("UI")]
    public class MainWindowTests
    {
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
            Settings.Default.CameraModule = module;
            using (Main main = new Main())
            {
                Assert.IsType(expected, main.CameraModule);
                Button record = main.Controls.OfType<Button>().Single(b => b.Name == "btMain");
                Assert.Equal("Record", record.Text);
                Assert.True(record.Width > 0 && record.Top > 0);
            }
        }

        [Fact]
        public void AnUnknownModuleNameLeavesNoModule()
        {
            Settings.Default.CameraModule = "Unknown";
            using (Main main = new Main())
            {
                Assert.Null(main.CameraModule);
            }
        }
    }
}
