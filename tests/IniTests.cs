/*
 * Round-trips a configuration through an INI file. SaveConfiguration puts every value in Saved and
 * three CAN IDs into a configuration window and saves them to a fresh temp file through the menu,
 * and each test then reopens that file. One test loads it back with File > Open and checks the
 * Modbus table text file in the program's folder. The other opens it from the main window and
 * expects a read-only view. Both rely on Forms.Answer to type the path into the file dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UART2CAN_Utility.Tests
{
    public class IniTests : ModuleTest
    {
        /// <summary>Every setting that File > Save... keeps, off the window's defaults.</summary>
        private static readonly string[,] Saved =
        {
            { "cbCommunicationMode", "2" }, { "cbCANmode", "1" }, { "tbFixedTxCANID", "00000ABC" }, { "cbCANBaudrate", "9" },
            { "tbCANBaudrate", "50" }, { "ckbEnCANFilter", "True" }, { "ckbEnCANFD", "True" }, { "cbCOMBaudrate", "5" }, { "cbDataBit", "2" },
            { "cbStopBit", "1" }, { "cbParity", "2" }, { "cbChecksum", "1" }, { "cbErrorResponse", "1" },
            { "cbTimeStamp", "1" }, { "cbEndofChar", "1" }, { "ckbResponseCANID", "True" }, { "tbPairCTimeout", "700" },
            { "tbPairUTimeout", "4000" }, { "tbModbusAddr", "2A" }, { "cbUartIDoffset", "1" }, { "cbUartIDlength", "3" },
            { "cbUartSwitchDIR", "2" },
        };
        /// <summary>
        /// Expected in this order although added as 7FF, 01234567, 123, so the list should come
        /// back 11-bit first and ascending.
        /// </summary>
        private static readonly string[] SavedIds = { "11-bit 123", "11-bit 7FF", "29-bit 01234567" };

        /// <summary>Sets the saved values in an online window and keeps them with File > Save...</summary>
        private string SaveConfiguration()
        {
            Configuation configuration = OpenConfiguration();
            Forms.SetValues(configuration, Saved);
            Forms.AddIds(configuration, "7FF", "01234567", "123");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // Answer types path into the save dialog that the click opens.
            Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "saveToolStripMenuItem")), path);
            configuration.Close();
            return path;
        }

        [Fact]
        public void SaveWritesTheSettingsAndTheModbusTableAndOpenLoadsThemBack()
        {
            string path = SaveConfiguration();
            Configuation configuration = OpenConfiguration();

            Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "openToolStripMenuItem")), path);

            Forms.AssertValues(configuration, Saved);
            Assert.Equal(SavedIds, Forms.Ids(configuration));
            string table = File.ReadAllText(Path.Combine(Application.StartupPath, "I7530AMR_SpecCANID_MBTable.txt"));
            // tbModbusAddr holds hex 2A, which the table shows as decimal 42.
            Assert.Contains("Modbus RTU ID: #042", table);
            // The 29-bit ID's row: 0812 hex is 2066, the trailing digits of the decimal column.
            Assert.Contains("#002, 302066(dec)   0812(hex), 01234567(hex)", table);
        }

        [Fact]
        public void TheMainWindowOpensASavedFileReadOnly()
        {
            string path = SaveConfiguration();
            // Only the main window that SaveConfiguration created is open, and closing its
            // configuration window showed it again.
            ConverterUtility main = Application.OpenForms.OfType<ConverterUtility>().Single();

            Forms.Answer(() => Forms.Click(Forms.Find<Button>(main, "btnOpenConfigFile")), path);

            Configuation view = Application.OpenForms.OfType<Configuation>().Single();
            Forms.AssertValues(view, Saved);
            Assert.Equal(SavedIds, Forms.Ids(view));
            Assert.False(main.Visible);
            // The setting groups, module buttons, ID entry and mode choice must all be disabled;
            // the name is passed so a failure names the control.
            Assert.All(new[] { "gpCANPort", "gpCOMPort", "btnSettingModule", "btnDefaultsConfig", "btnAddSpecialCID", "tbModbusAddr", "cbCommunicationMode" },
                name => Assert.False(Forms.Find<Control>(view, name).Enabled, name));
            Assert.False(Forms.MenuItem(view, "fileToolStripMenuItem").Enabled);
            Assert.True(Forms.Find<DataGridView>(view, "dgvSpecialCIDList").Enabled);
        }
    }
}
