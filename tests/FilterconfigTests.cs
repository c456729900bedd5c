/*
 * Exercises the Filterconfig window, which each test opens from the Configuation window's filter
 * button. Ranges go in through a start box, an end box and an Add button for each ID kind, and are
 * read back from cells 1 and 2 of the matching grid. The tests cover sorting, duplicates,
 * deletion, clearing, and clamping of typed IDs when a box is left. They also cover the 128 and 64
 * row limits, writing and reading the lists through the stubbed module, a missing port, and saving
 * and loading an ini file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UART2CAN_Utility.Tests
{
    public class FilterconfigTests : ModuleTest
    {
        private const string SettingOK = "Setting OK. All setting will take effect after rebooting the module.";
        private readonly Filterconfig window;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test finds its own window as the
        /// single open Filterconfig.
        /// </summary>
        public FilterconfigTests()
        {
            Forms.Click(Forms.Find<Button>(OpenConfiguration(), "btnConfigCANFilter"));
            window = Application.OpenForms.OfType<Filterconfig>().Single();
        }

        private DataGridView Grid(bool extended)
        {
            // dataGridView1 holds the standard ranges and dataGridView2 the extended ones.
            return Forms.Find<DataGridView>(window, extended ? "dataGridView2" : "dataGridView1");
        }

        private string[][] Rows(bool extended)
        {
            // Column 0 is skipped; columns 1 and 2 hold the start and end IDs as text.
            return Grid(extended).Rows.Cast<DataGridViewRow>()
                .Select(row => new[] { (string)row.Cells[1].Value, (string)row.Cells[2].Value }).ToArray();
        }

        private void Add(bool extended, string start, string end)
        {
            // Box and button names differ only by STD or EXT, so one helper fills either list.
            string kind = extended ? "EXT" : "STD";
            Forms.Find<TextBox>(window, "txtStart" + kind + "ID_P1").Text = start;
            Forms.Find<TextBox>(window, "txtEnd" + kind + "ID_P1").Text = end;
            Forms.Click(Forms.Find<Button>(window, "btnAdd" + kind + "ID_P1"));
        }

        private void ShowTab(bool extended)
        {
            // The Delete, Clear, Set and Get buttons act on the list whose tab is shown, so tests
            // switch tabs before clicking them.
            Forms.Find<TabControl>(window, "tabctlCANIDlist_P1").SelectedIndex = extended ? 1 : 0;
        }

        private string[] Click(string button, params string[] fileNames)
        {
            return Forms.Answer(() => Forms.Click(Forms.Find<Button>(window, button)), fileNames).ToArray();
        }

        [Fact]
        public void RangesAreKeptSortedADuplicateSelectsItsRowAndDeleteAndClearRemoveRows()
        {
            Add(false, "100", "1FF");
            Add(false, "010", "020");
            // This repeats an existing range, so no row is added and that range's row is selected
            // instead, which after sorting is row 1.
            Add(false, "100", "1FF");
            Add(true, "00000100", "00000200");
            Add(true, "00000001", "00000002");

            // Three columns: column 0 plus the start and end columns.
            Assert.Equal(3, Grid(false).ColumnCount);
            Assert.Equal(new[] { new[] { "010", "020" }, new[] { "100", "1FF" } }, Rows(false));
            Assert.Equal(1, Grid(false).CurrentCell.RowIndex);
            Assert.Equal(new[] { new[] { "00000001", "00000002" }, new[] { "00000100", "00000200" } }, Rows(true));

            // Delete removes the current row, which is the range selected by the duplicate above.
            Click("btnDelRow_P1");
            Assert.Equal(new[] { new[] { "010", "020" } }, Rows(false));
            ShowTab(true);
            Click("btnClearTable_P1");
            Assert.Empty(Rows(true));
            Assert.Single(Rows(false));
        }

        [Fact]
        public void LeavingABoxClampsToTheIdLimitsKeepsStartBelowEndAndPads()
        {
            TextBox start = Forms.Find<TextBox>(window, "txtStartSTDID_P1"), end = Forms.Find<TextBox>(window, "txtEndSTDID_P1");
            start.Text = "FFF";
            Forms.Raise(start, "OnLeave");
            Assert.Equal("7FF", start.Text);
            start.Text = "5";
            end.Text = "3";
            // The box that was left keeps its value, and the other box moves to the far limit:
            // with start 5 and end 3, end becomes 7FF.
            Forms.Raise(start, "OnLeave");
            Assert.Equal(new[] { "005", "7FF" }, new[] { start.Text, end.Text });
            end.Text = "4";
            Forms.Raise(end, "OnLeave");
            // Leaving end at 4 below start 5 drops start to 000 instead.
            Assert.Equal(new[] { "000", "004" }, new[] { start.Text, end.Text });
            end.Text = "";
            // An empty box pads to "000".
            Forms.Raise(end, "OnLeave");
            Assert.Equal("000", end.Text);
            KeyPressEventArgs comma = new KeyPressEventArgs(',');
            // A comma is not a hex digit, so the key press is swallowed.
            Forms.Call(start, "OnKeyPress", comma);
            Assert.True(comma.Handled);

            TextBox extStart = Forms.Find<TextBox>(window, "txtStartEXTID_P1"), extEnd = Forms.Find<TextBox>(window, "txtEndEXTID_P1");
            // Extended boxes clamp to the 29-bit maximum 1FFFFFFF and pad to eight digits.
            extEnd.Text = "FFFFFFFF";
            Forms.Raise(extEnd, "OnLeave");
            Assert.Equal("1FFFFFFF", extEnd.Text);
            extStart.Text = "ABC";
            Forms.Raise(extStart, "OnLeave");
            Assert.Equal("00000ABC", extStart.Text);
        }

        [Fact]
        public void TheListsStopAt128StandardAnd64ExtendedRanges()
        {
            for (int i = 0; i < 128; i++)
                Add(false, i.ToString("X3"), i.ToString("X3"));
            for (int i = 0; i < 64; i++)
                Add(true, i.ToString("X8"), i.ToString("X8"));

            // One range past each limit gives one message per list and adds no row.
            var texts = Forms.Answer(() => { Add(false, "7FF", "7FF"); Add(true, "1FFFFFFF", "1FFFFFFF"); });

            Assert.Equal(new[] { "Maximum support 128 CAN standard IDs.", "Maximum support 64 CAN extended IDs." }, texts);
            Assert.Equal(128, Rows(false).Length);
            Assert.Equal(64, Rows(true).Length);
        }

        [Fact]
        public void SetSendsTheListsInFramesOfTenAndGetReadsThemBack()
        {
            // Counts of 23 and 11 are not multiples of ten, so a part-filled last frame is
            // included.
            for (int i = 0; i < 23; i++)
                Add(false, (i * 16).ToString("X3"), (i * 16 + 15).ToString("X3"));
            for (int i = 0; i < 11; i++)
                Add(true, (i * 0x100000).ToString("X8"), (i * 0x100000 + 0xFFFFF).ToString("X8"));
            string[][] standard = Rows(false), extended = Rows(true);

            // Set writes only the list whose tab is shown, so it is clicked once for each tab.
            Assert.Equal(new[] { SettingOK }, Click("btnSetlistID_P1"));
            ShowTab(true);
            Assert.Equal(new[] { SettingOK }, Click("btnSetlistID_P1"));
            Click("btnClearTable_P1");
            ShowTab(false);
            Click("btnClearTable_P1");

            Click("btnGetlistID_P1");
            ShowTab(true);
            Click("btnGetlistID_P1");
            Assert.Equal(standard, Rows(false));
            Assert.Equal(extended, Rows(true));

            // The module unplugged: Get says so and keeps the lists.
            File.Move("COM1", "COM1.away");
            // With the file named COM1 moved away the stub's port is gone; finally moves it back
            // so later tests still find the module.
            try
            {
                Assert.Equal(new[] { "Getting Failed!!!" }, Click("btnGetlistID_P1"));
                ShowTab(false);
                Assert.Equal(new[] { "Getting Failed!!!" }, Click("btnGetlistID_P1"));
            }
            finally
            {
                File.Move("COM1.away", "COM1");
            }
            // Failed gets leave both lists as they were.
            Assert.Equal(standard, Rows(false));
            Assert.Equal(extended, Rows(true));
        }

        [Fact]
        public void AnEmptyListIsSetAndReadBackEmpty()
        {
            Add(true, "00000001", "00000002");
            ShowTab(true);
            Click("btnSetlistID_P1");
            Click("btnClearTable_P1");

            // An emptied list is also written with a success message.
            Assert.Equal(new[] { SettingOK }, Click("btnSetlistID_P1"));
            Add(true, "00000003", "00000004");
            // The range added after the write disappears, showing that Get replaces the grid with
            // the module's empty list.
            Click("btnGetlistID_P1");
            Assert.Empty(Rows(true));
        }

        [Fact]
        public void SaveFileWritesTheListsAndLoadFileReadsThemBack()
        {
            Add(false, "010", "020");
            Add(false, "700", "7FF");
            Add(true, "00000100", "1FFFFFFF");
            string[][] standard = Rows(false), extended = Rows(true);
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");

            Click("btnSaveFile_P1", path);
            Click("btnClearTable_P1");
            ShowTab(true);
            Click("btnClearTable_P1");
            // One load restores both lists from the single file.
            Click("btnLoadFile_P1", path);

            Assert.Equal(standard, Rows(false));
            Assert.Equal(extended, Rows(true));
        }

        [Fact]
        public void LoadFileRefusesAForeignFileAndSkipsAnIncompleteSection()
        {
            Add(false, "010", "020");
            string foreign = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // Only a Name equal to the device name plus "_CANID_Filter" is accepted.
            File.WriteAllText(foreign, "[FileName]\nName=Other_CANID_Filter\n[STDListNum]\nSTDListNum=0\n");
            string incomplete = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // The first section, 16 to 32, is 010 to 020 in hex, a range already listed; the
            // second section lacks CID2. The load therefore leaves only the original row.
            File.WriteAllText(incomplete, "[FileName]\nName=" + Filterconfig.Global.DeviceName + "_CANID_Filter\n[STDListNum]\nSTDListNum=2\n"
                + "[STDFilterCID_0]\nCID1=16\nCID2=32\n[STDFilterCID_1]\nCID1=48\n");

            Assert.Equal(new[] { "Illegal can id filter file" }, Click("btnLoadFile_P1", foreign));
            Assert.Single(Rows(false));
            Click("btnLoadFile_P1", incomplete);
            Assert.Equal(new[] { new[] { "010", "020" } }, Rows(false));
        }
    }
}
