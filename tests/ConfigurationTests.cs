/*
 * Drives the Configuation window against the stubbed module that ModuleTest provides. Values are
 * typed into controls and written by a button click, then the window is closed and reopened so
 * that its load reads the module's stored values back. Message-box texts are matched against what
 * Forms.Answer collects while an action runs. The specific-ID list is checked for sorting, refusal
 * of repeats, deletion, the 10, 20 and 40 entry boundaries, and the encoding found in the stub's
 * "#P5" answer. Two further classes pass older firmware versions to the base constructor to check
 * refused modes and old bit-rate and ID-count rules.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UART2CAN_Utility.Tests
{
    public class ConfigurationTests : ModuleTest
    {
        /// <summary>
        /// Both texts are compared verbatim, spelling included, so they must match the window's
        /// strings character for character.
        /// </summary>
        public const string SettingOK = "Setting OK. All setting will take effect after rebooting the module.";
        public const string NotSupported = "This firmaware version can not support this function!";

        /// <summary>Settings off the window's defaults, in the order a user would set them.</summary>
        public static readonly string[,] OffDefaults =
        {
            { "cbCANmode", "1" }, { "tbFixedTxCANID", "00000ABC" }, { "cbCANBaudrate", "9" }, { "tbCANBaudrate", "50" },
            { "tbCANSP", "80.0" }, { "ckbEnCANFilter", "True" }, { "ckbEnCANFD", "True" }, { "tbCANFDBaudrate", "2000" },
            { "tbCANDataSP", "75.0" }, { "cbCOMBaudrate", "5" }, { "cbDataBit", "2" }, { "cbStopBit", "1" },
            { "cbParity", "2" }, { "cbChecksum", "1" }, { "cbErrorResponse", "1" }, { "cbTimeStamp", "1" },
            { "cbEndofChar", "1" }, { "ckbResponseCANID", "True" }, { "ckbFixTxCANID", "False" }, { "tbPairCTimeout", "700" },
            { "tbPairUTimeout", "4000" }, { "tbModbusAddr", "2A" }, { "cbUartIDoffset", "1" }, { "cbUartIDlength", "3" },
            { "cbUartSwitchDIR", "2" },
        };

        /// <summary>
        /// Returns the message texts raised during the click as an array, so Assert.Equal can
        /// compare it with an expected array.
        /// </summary>
        private static string[] Click(Control form, string button)
        {
            return Forms.Answer(() => Forms.Click(Forms.Find<Button>(form, button))).ToArray();
        }

        /// <summary>
        /// Closing first means the new window fills its controls on load, so any value it shows
        /// must come back from the module rather than from the old controls.
        /// </summary>
        private Configuation Reopen(Configuation configuration)
        {
            configuration.Close();
            return OpenConfiguration();
        }

        [Fact]
        public void SettingWritesEveryStepAndAReopenedWindowReadsItBack()
        {
            Configuation configuration = OpenConfiguration();
            Forms.SetValues(configuration, OffDefaults);

            // Exactly one SettingOK text is expected; a failing write step would add a message or
            // replace this one.
            Assert.Equal(new[] { SettingOK }, Click(configuration, "btnSettingModule"));
            configuration = Reopen(configuration);
            // With no version passed to the base constructor, the stub reports firmware 2.10.
            Assert.Equal("Firmware Version: 2.10", Forms.Find<Label>(configuration, "lbFirmwareVersion").Text);
            Forms.AssertValues(configuration, OffDefaults);
        }

        [Fact]
        public void DefaultsResetsTheControlsAndWritesThem()
        {
            Configuation configuration = OpenConfiguration();
            Forms.SetValues(configuration, OffDefaults);
            // An ID is added so that the test also shows the defaults button emptying the
            // specific-ID list.
            Forms.AddIds(configuration, "123");
            Click(configuration, "btnSettingModule");

            Assert.Equal(new[] { SettingOK }, Click(configuration, "btnDefaultsConfig"));
            configuration = Reopen(configuration);
            // Only a sample of the defaults is checked; "001" shows the fixed-ID box back in
            // three-digit form after the eight-digit "00000ABC".
            Forms.AssertValues(configuration, new[,] { { "cbCOMBaudrate", "9" }, { "cbCANmode", "0" }, { "cbCANBaudrate", "8" },
                { "tbFixedTxCANID", "001" }, { "tbModbusAddr", "01" }, { "tbPairCTimeout", "500" }, { "cbUartSwitchDIR", "0" } });
            Assert.Empty(Forms.Ids(configuration));
        }

        [Fact]
        public void SpecificIdsAreKeptSortedRefusedTwiceDeletedAndWrittenInFramesOfTwenty()
        {
            Configuation configuration = OpenConfiguration();
            // The list is exercised with communication-mode index 2 selected.
            Forms.Find<ComboBox>(configuration, "cbCommunicationMode").SelectedIndex = 2;

            // Only the second "123" is refused, giving a single message. Three-digit entries
            // become 11-bit and eight-digit ones 29-bit, and the list puts 11-bit IDs before
            // 29-bit ones, each kind by value.
            var texts = Forms.AddIds(configuration, "123", "01234567", "7FF", "001", "00000010", "123");
            Assert.Equal(new[] { "Repeated CAN ID." }, texts);
            Assert.Equal(new[] { "11-bit 001", "11-bit 123", "11-bit 7FF", "29-bit 00000010", "29-bit 01234567" }, Forms.Ids(configuration));
            DataGridView list = Forms.Find<DataGridView>(configuration, "dgvSpecialCIDList");
            // Row 1 holds "11-bit 123" after the sort, so the delete removes that ID.
            list.CurrentCell = list[0, 1];
            Forms.Click(Forms.Find<Button>(configuration, "btnDelete"));
            // Twenty-one more 29-bit IDs from 0x100 take the list from 4 to 25 entries, more than
            // twenty, so the write is tested across that boundary.
            Forms.AddIds(configuration, Enumerable.Range(0x100, 21).Select(i => i.ToString("X8")).ToArray());
            string[] ids = Forms.Ids(configuration);

            Assert.Equal(new[] { "11-bit 001", "11-bit 7FF", "29-bit 00000010", "29-bit 00000100" }, ids.Take(4));
            Assert.Equal(25, ids.Length);
            Assert.Equal(new[] { SettingOK }, Click(configuration, "btnSettingModule"));
            // The reopened list must match the list before writing entry for entry, order
            // included.
            Assert.Equal(ids, Forms.Ids(Reopen(configuration)));
        }

        [Fact]
        public void IdsGoOutAsZeroPadded11BitAndAs29BitWithTheTopBitSet()
        {
            Configuation configuration = OpenConfiguration();
            Forms.AddIds(configuration, "7FF", "01234567");

            Click(configuration, "btnSettingModule");

            // The 11-bit 7FF goes out zero-padded as 000007FF, and the 29-bit 01234567 goes out as
            // 81234567, with its top bit set.
            Assert.StartsWith("@0102000007FF81234567", Module.Answer("#P5"));
        }

        [Fact]
        public void ExactlyTwentyAndFortyIdsComeBackWhole()
        {
            Configuation configuration = OpenConfiguration();
            // Twenty and forty sit exactly on multiples of twenty, where a full last frame must
            // not drop or add an ID.
            foreach (int count in new[] { 20, 40 })
            {
                // The IDs already read back are refused as repeated; the rest fill the list to count.
                Forms.AddIds(configuration, Enumerable.Range(1, count).Select(i => i.ToString("X3")).ToArray());
                // Whatever the count, the list now holds exactly that many IDs.
                string[] ids = Forms.Ids(configuration);
                Assert.Equal(count, ids.Length);

                Click(configuration, "btnSettingModule");
                configuration = Reopen(configuration);
                Assert.Equal(ids, Forms.Ids(configuration));
            }
        }

        [Fact]
        public void UartSwitchSendsItsOwnTimeouts()
        {
            Configuation configuration = OpenConfiguration();
            string[,] uartSwitch = { { "cbCommunicationMode", "4" }, { "tbSwitchCTimeout", "600" }, { "tbSwitchUTimeout", "2500" } };
            Forms.SetValues(configuration, uartSwitch);

            Assert.Equal(new[] { SettingOK }, Click(configuration, "btnSettingModule"));
            // 600 and 2500 are 0x258 and 0x9C4, written as the two eight-digit hex fields of the
            // "#P4" answer.
            Assert.Contains("00000258" + "000009C4", Module.Answer("#P4"));
            Forms.AssertValues(Reopen(configuration), uartSwitch);
        }

        [Fact]
        public void ModbusMasterOpensItsWindowWhichSetsTheModeAndKeepsItsRows()
        {
            Configuation configuration = OpenConfiguration();
            ComboBox mode = Forms.Find<ComboBox>(configuration, "cbCommunicationMode");

            mode.SelectedIndex = 3;
            // Selecting index 3 must open exactly one MBMasterConfig window; Single fails if there
            // are none or several.
            MBMasterConfig master = Application.OpenForms.OfType<MBMasterConfig>().Single();
            Assert.Equal(new[] { SettingOK }, Click(master, "btnSetting"));
            // Character 29 of the "#P1" answer holds the mode written by the master window's
            // Setting button.
            Assert.Equal('3', Module.Answer("#P1")[29]);
            ((DataTable)Forms.Find<DataGridView>(master, "dgvMBRCANMapping").DataSource).Rows.Add("123", "8", "0");
            string[,] settings = { { "tbErrRepCANID", "2A0" }, { "cbErrRepCANSpec", "1" }, { "ckbEnableRepErr", "True" },
                { "ckbIsPassively", "True" }, { "nudSlaveRepTimeout", "250" }, { "nudCANRepInv", "5" }, { "nudGroupNum", "3" } };
            Forms.SetValues(master, settings);
            // Closing the window and reselecting index 0 and then 3 opens it again, and the new
            // window must show the settings and mapping row kept from the first.
            master.Close();
            mode.SelectedIndex = 0;
            mode.SelectedIndex = 3;

            master = Application.OpenForms.OfType<MBMasterConfig>().Single();
            Forms.AssertValues(master, settings);
            DataTable mapping = (DataTable)Forms.Find<DataGridView>(master, "dgvMBRCANMapping").DataSource;
            // The mapping table holds only the row added above, with its values unchanged.
            Assert.Equal(new object[] { "123", "8", "0" }, mapping.Rows.Cast<DataRow>().Single().ItemArray);
        }
    }

    /// <summary>
    /// Runs the window against a stub that reports firmware 1.05.
    /// </summary>
    public class ConfigurationAt105Tests : ModuleTest
    {
        public ConfigurationAt105Tests() : base("1.05")
        {
        }

        [Fact]
        public void UartSwitchAndModbusMasterAreRefusedAndUartSwitchIsNeitherReadNorWritten()
        {
            // Stores a UART-switch reply, with its checksum from the stub, before the window
            // opens; the window must neither read it nor overwrite it.
            Module.Answer("$U05121" + UART2CAN_Utility.Stubs.Module.Checksum("$U05121"));
            Configuation configuration = OpenConfiguration();
            ComboBox mode = Forms.Find<ComboBox>(configuration, "cbCommunicationMode");

            // The direction box stays at 0 despite the stored reply, which shows the reply was not
            // read.
            Assert.Equal("0", Forms.Value(configuration, "cbUartSwitchDIR"));
            Assert.Equal(new[] { ConfigurationTests.NotSupported }, Forms.Answer(() => mode.SelectedIndex = 4));
            // The refused selection is reverted to index 0.
            Assert.Equal(0, mode.SelectedIndex);
            Assert.Equal(new[] { ConfigurationTests.NotSupported }, Forms.Answer(() => mode.SelectedIndex = 3));
            Assert.Empty(Application.OpenForms.OfType<MBMasterConfig>());
            Assert.Equal(0, mode.SelectedIndex);
            Assert.Equal(new[] { ConfigurationTests.SettingOK }, Forms.Answer(() => Forms.Click(Forms.Find<Button>(configuration, "btnSettingModule"))));
            // The "#U" answer still starts with the value stored before the window opened, so the
            // Setting click did not write it.
            Assert.StartsWith("05121", Module.Answer("#U"));
        }
    }

    /// <summary>
    /// Runs the window against a stub that reports firmware 1.01.
    /// </summary>
    public class ConfigurationAt101Tests : ModuleTest
    {
        public ConfigurationAt101Tests() : base("1.01")
        {
        }

        [Fact]
        public void OldFirmwareGivesTheBitRateInFiveDigitsAndHoldsTenIds()
        {
            // The bit rate comes back as the six hex digits 00C350, which is 50000 and shows as
            // "50".
            Module.Answer("$P208" + "00C350" + UART2CAN_Utility.Stubs.Module.Checksum("$P20800C350"));
            Configuation configuration = OpenConfiguration();

            Assert.Equal("50", Forms.Value(configuration, "tbCANBaudrate"));
            var texts = Forms.AddIds(configuration, Enumerable.Range(1, 11).Select(i => i.ToString("X3")).ToArray());
            // Eleven IDs against a ten-entry limit give one refusal message and leave ten rows.
            Assert.Equal(new[] { "Maximum support 10 Specific CAN IDs." }, texts);
            Assert.Equal(10, Forms.Ids(configuration).Length);
        }
    }
}
