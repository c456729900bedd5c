/*
 * Checks the hand-off between the main and configuration windows: the main window hides while the
 * configuration window is open and shows again when it closes. The firmware version is read from
 * the module on the chosen port. The About menu opens one modal dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UART2CAN_Utility.Tests
{
    public class MainWindowTests : ModuleTest
    {
        [Fact]
        public void ConfigurationButtonOpensTheConfigurationWindowAndItsClosingShowsTheMainWindow()
        {
            Configuation configuration = OpenConfiguration();
            ConverterUtility main = Application.OpenForms.OfType<ConverterUtility>().Single();

            Assert.False(main.Visible);
            Assert.Equal("Firmware Version: 2.10", Forms.Find<Label>(configuration, "lbFirmwareVersion").Text);
            configuration.Close();
            Assert.True(main.Visible);

            // No module on the port: the window still opens, with its own values.
            Forms.Find<ComboBox>(main, "cbPortName").Text = "COM9";
            Forms.Click(Forms.Find<Button>(main, "btnConfiguration"));
            // Single holds because the first configuration window was closed above.
            configuration = Application.OpenForms.OfType<Configuation>().Single();
            Assert.Equal("Firmware Version: ", Forms.Find<Label>(configuration, "lbFirmwareVersion").Text);
        }

        [Fact]
        public void AboutOpensItsDialog()
        {
            Configuation configuration = OpenConfiguration();

            // Answer closes the About form and keeps its title, so one text is expected.
            var texts = Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "aboutToolStripMenuItem")));

            Assert.Equal(new[] { "About" }, texts);
        }
    }
}
