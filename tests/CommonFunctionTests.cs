/*
 * Checks the shared CommonFunction helpers directly, with no module involved. It covers the
 * checksum over a string or a char array, the text-box validators that pad and clamp hexadecimal
 * IDs, and the key filter for hex boxes. It also covers the DataGridView helpers that build a
 * grid, fill rows, and insert or delete a row by shifting the rows below.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UART2CAN_Utility.Tests
{
    public class CommonFunctionTests
    {
        [Fact]
        public void TheChecksumIsTheLowByteOfTheCharacterSum()
        {
            // 'A' (65) plus 'B' (66) is 131, which is 0x83 and fits in one byte unchanged.
            Assert.Equal(0x83, CommonFunction.CalculateChecksum("AB"));
            // 3 × 'z' = 366 wraps to 0x6E.
            Assert.Equal(0x6E, CommonFunction.CalculateChecksum("zzz".ToCharArray()));
        }

        /// <summary>
        /// Runs a validator on a fresh TextBox holding the text, passing the box as the sender as a
        /// real event would, and returns what the handler left in the box.
        /// </summary>
        private static string Validated(EventHandler validator, string text)
        {
            TextBox box = new TextBox();
            box.Text = text;
            validator(box, EventArgs.Empty);
            return box.Text;
        }

        [Fact]
        public void TheValidatorsPadAndClampTo11And29Bits()
        {
            // Three-digit boxes pad to three digits and clamp to 0x7FF, the 11-bit maximum, and
            // eight-digit boxes clamp to 0x1FFFFFFF, the 29-bit maximum; an empty box becomes
            // zero. The 2_0 validator pads and upper-cases but neither clamps nor truncates, so
            // "abc" keeps three digits.
            Assert.Equal(new[] { "00A", "7FF", "000" },
                new[] { "a", "FFF", "" }.Select(t => Validated(CommonFunction.TBValidated_Text_3_0_limit, t)));
            Assert.Equal(new[] { "00000123", "1FFFFFFF", "00000000" },
                new[] { "123", "FFFFFFFF", "" }.Select(t => Validated(CommonFunction.TBValidated_Text_8_0_limit, t)));
            Assert.Equal(new[] { "0F", "00", "ABC" },
                new[] { "f", "", "abc" }.Select(t => Validated(CommonFunction.TBValidated_Text_2_0, t)));
            // A minus sign, which the hex parses cannot read, is not typed into an ID box.
            KeyPressEventArgs minus = new KeyPressEventArgs('-');
            CommonFunction.TBKeyPress_HexNum(null, minus);
            Assert.True(minus.Handled);
        }

        [Fact]
        public void InsertShiftsRowsDownAndDeleteShiftsThemUpClearingTheLast()
        {
            DataGridView grid = new DataGridView();
            CommonFunction.Add_DGV_Columns(grid, new[] { "Mode", "ID (hex)" }, new byte[] { 45, 80 });
            CommonFunction.Add_DGV_Rows(grid, 4, 16);
            CommonFunction.Set_DGV_RowValue(grid, new[] { "11-bit", "001" }, 0);
            CommonFunction.Set_DGV_RowValue(grid, new[] { "11-bit", "003" }, 1);
            Func<string[]> ids = () => Enumerable.Range(0, 4).Select(i => (string)grid[1, i].Value).ToArray();

            // The new row goes in at index 1, the existing "003" moves down to row 2, and the
            // fourth row stays empty.
            CommonFunction.Insert_DGV_Row(grid, new[] { "11-bit", "002" }, 1, 2, 2);
            Assert.Equal(new[] { "001", "002", "003", null }, ids());
            // Deleting row 0 moves the remaining rows up by one, leaves the vacated row null and
            // puts the current cell on row 0.
            CommonFunction.Delete_DGV_Row(grid, 0, 2, 3);
            Assert.Equal(new[] { "002", "003", null, null }, ids());
            Assert.Equal(0, grid.CurrentCell.RowIndex);
        }
    }
}
