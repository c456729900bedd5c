/*
 * Static helpers for the WinForms utility. They fill combo boxes, build and edit DataGridView
 * tables as fixed grids of string rows, and filter and pad hex, decimal and float text boxes. They
 * also compute byte checksums, convert between nibbles and ASCII, and launch a companion
 * executable. Row delete and insert copy whole rows through Get_DGV_RowValue and Set_DGV_RowValue,
 * so the grid must already hold enough rows. Key-press handlers restrict typing, and Validated
 * handlers then zero-pad to a fixed width and uppercase, some also clamping to a CAN identifier
 * maximum.
 */
using System;
using System.IO;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace UART2CAN_Utility
{
    class CommonFunction
    {
        /// <summary>
        /// Replaces the items with tmpOption in order, then selects tmpSelectIndex, which must be
        /// below tmpOption.Length or setting SelectedIndex throws.
        /// </summary>
        public static void Set_ComboBox_Items(ComboBox tmpComboBox, Byte tmpSelectIndex, string[] tmpOption)
        { 
            tmpComboBox.Items.Clear();
            for (int i = 0; i < tmpOption.Length; i++)
                 tmpComboBox.Items.Add(tmpOption[i]);
            tmpComboBox.SelectedIndex = tmpSelectIndex;
        }

        /// <summary>
        /// Body is identical to Set_ComboBox_Items.
        /// </summary>
        public static void Set_ComboBox_ItemsText(ComboBox tmpComboBox, Byte tmpSelectIndex, string[] tmpOption)
        {
            tmpComboBox.Items.Clear();
            for (int i = 0; i < tmpOption.Length; i++)
                tmpComboBox.Items.Add(tmpOption[i]);
            tmpComboBox.SelectedIndex = tmpSelectIndex;
        }

        /// <summary>
        /// colWidth is read in step with colName and needs at least as many entries. Columns[i]
        /// counts from the grid's first column, so the grid is expected to start with no columns.
        /// </summary>
        public static void Add_DGV_Columns(DataGridView dgv, string[] colName, byte[] colWidth)
        {
            byte i = 0;

            // Add columns, disable sort function and modify columns width and device font.
            foreach (string item in colName)
            {
                // First argument is the column name, second the header text; both use the same
                // string.
                dgv.Columns.Add(item, item);
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns[i].Width = colWidth[i];
                dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.Columns[i].DefaultCellStyle.Font = new Font("PMingLiU", 9, FontStyle.Regular);
                i++;
            }
        }

        /// <summary>
        /// Rows[i] counts from zero, so the grid is expected to start empty; headers are 1-based,
        /// so row 0 shows "1".
        /// </summary>
        public static void Add_DGV_Rows(DataGridView dgv, int quantity, byte rowHeight)
        {
            // Add rows, add header for the row and modify rows height.
            for (int i = 0; i < quantity; i++)
            {
                dgv.Rows.Add();
                dgv.Rows[i].HeaderCell.Value = (i + 1).ToString("D");
                dgv.Rows[i].Height = rowHeight;
            }
        }

        /// <summary>
        /// Appends rows that continue an existing numbering; startNumber must equal the current row
        /// count plus one so that Rows[startNumber - 1] is the row just added. Example: 10 rows,
        /// startNumber 11, quantity 2 labels rows 10 and 11 as "11" and "12".
        /// </summary>
        public static void Add_DGV_Rows(DataGridView dgv, int quantity, int startNumber, byte rowHeight)
        {
            // Add rows, add header for the row and modify rows height.
            for (int i = 0; i < quantity; i++)
            {
                dgv.Rows.Add();
                dgv.Rows[startNumber - 1].HeaderCell.Value = startNumber.ToString("D");
                dgv.Rows[startNumber - 1].Height = rowHeight;
                startNumber++;
            }
        }

        /// <summary>
        /// Writes rValue into cells 0 onward of RowNum, so rValue may not be longer than the column
        /// count. Then makes the row's first cell current and selects the row.
        /// </summary>
        public static void Set_DGV_RowValue(DataGridView dgv, string[] rValue, int RowNum)
        {
            byte i = 0;
            foreach (string item in rValue)
            {
                dgv.Rows[RowNum].Cells[i].Value = item;
                i++;
            }
            dgv.CurrentCell = dgv[0, RowNum];
            dgv.Rows[RowNum].Selected = true;
        }

        public static void Set_DGV_RowValue_Cell(DataGridView dgv, string rValue, int RowNum, int CellNum)
        {
            dgv.Rows[RowNum].Cells[CellNum].Value = rValue;
            dgv.Rows[RowNum].Selected = true;
            dgv.CurrentCell = dgv[CellNum, RowNum];
        }

        /// <summary>
        /// The array is sized from CurrentRow, so the grid needs a current row; DataGridView rows
        /// all share one column count. Cells must hold strings or null, or the cast throws.
        /// </summary>
        public static string[] Get_DGV_RowValue(DataGridView dgv, int RowNum)
        {
            string[] dgvRowValueStringArray = new string[dgv.CurrentRow.Cells.Count];

            int j_index = 0;
            foreach (DataGridViewCell c in dgv.Rows[RowNum].Cells)
            {
                dgvRowValueStringArray[j_index] = (string)c.Value;
                j_index++;
            } 

            return dgvRowValueStringArray;
        }
        
        /// <summary>
        /// Shifts rows up: row i takes row i+1 for i from SpecifyRowNum to RowCount - 2, then the
        /// last row is blanked with nulls, keeping the row count. Example: RowCount 5, delete 1
        /// copies 2→1, 3→2, 4→3 and clears row 4.
        /// </summary>
        public static void Delete_DGV_Row(DataGridView dgv, int SpecifyRowNum, int ColumnCount, int RowCount)
        {
            // Copy n+1 to n (SpecifyRowNum -> (RowCount - 1)).
            for (int i = SpecifyRowNum; i < (RowCount - 1); i++)
                 Set_DGV_RowValue(dgv, Get_DGV_RowValue(dgv, i + 1), i);
            // Clear last row.
            Set_DGV_RowValue(dgv, new string[ColumnCount], RowCount - 1);  
            // Each Set_DGV_RowValue call moved the selection, so it is put back on the affected
            // row.
            dgv.Rows[SpecifyRowNum].Selected = true;
            dgv.CurrentCell = dgv[0, SpecifyRowNum];
        }

        /// <summary>
        /// Shifts rows down from the bottom so each source row is read before it is overwritten.
        /// The loop writes row RowCount, so the grid needs at least RowCount + 1 rows. Example:
        /// RowCount 3, insert at 1 copies 2→3, 1→2, then writes newDataRow to row 1.
        /// </summary>
        public static void Insert_DGV_Row(DataGridView dgv, string[] newDataRow, int SpecifyRowNum, int ColumnCount, int RowCount)
        {
            // Copy n-1 to n (RowCount -> SpecifyRowNum).
            for (int i = RowCount; i > SpecifyRowNum; i--) 
                 Set_DGV_RowValue(dgv, Get_DGV_RowValue(dgv, i - 1), i);
            // Update new data row.
            Set_DGV_RowValue(dgv, newDataRow, SpecifyRowNum);
            dgv.Rows[SpecifyRowNum].Selected = true;
            dgv.CurrentCell = dgv[0, SpecifyRowNum];
        }

        public static void TBKeyPress_HexNum(System.Object sender, KeyPressEventArgs e)
        {
            // Only hex digits are allowed, so the hex parses of these boxes can read what is typed.
            if ("1234567890ABCDEFabcdef".IndexOf(e.KeyChar) == -1)
            { 
                // (char)8 is backspace, let through so entries can still be deleted; setting
                // Handled drops any other key.
                if (e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
        }

        public static void TBKeyPress_DecNum(System.Object sender, KeyPressEventArgs e)
        {
            // Only the ten digits and backspace get through.
            if ("1234567890".IndexOf(e.KeyChar) == -1) 
            {
                if (e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
        }

        public static void TBKeyPress_FloatNum(System.Object sender, KeyPressEventArgs e)
        {
            // Digits, '.' and backspace get through.
            if ("1234567890.".IndexOf(e.KeyChar) == -1) 
            {
                if (e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Empty text becomes "0"; other text is only uppercased, with no padding.
        /// </summary>
        public static void TBValidated_Text_1_0(System.Object sender, EventArgs e)
        {
            TextBox tempTB = (TextBox)sender;
            if (tempTB.Text.Length == 0)
            {
                tempTB.Text = "0";
                return;
            }
            tempTB.Text = tempTB.Text.ToUpper();
        }

        /// <summary>
        /// Left-pads with zeros to two characters and leaves longer text as it is, e.g. "a" becomes
        /// "0A" and empty becomes "00".
        /// </summary>
        public static void TBValidated_Text_2_0(System.Object sender, EventArgs e)
        {
            TextBox tempTB = (TextBox)sender;
            int iLength = tempTB.Text.Length;

            if (iLength > 0)
            {
                if (iLength < 2)
                {
                    for (int k = iLength; k < 2; k++)
                        tempTB.Text = "0" + tempTB.Text;
                }
            }
            else
            {
                tempTB.Text = "00";
            }
            tempTB.Text = tempTB.Text.ToUpper();
        }

        /// <summary>
        /// Same padding as the two-character handler but to four, e.g. "1f" becomes "001F".
        /// </summary>
        public static void TBValidated_Text_4_0(System.Object sender, EventArgs e)
        {
            TextBox tempTB = (TextBox)sender;
            int iLength = tempTB.Text.Length;

            if (iLength > 0)
            {
                if (iLength < 4)
                {
                    for (int k = iLength; k < 4; k++)
                        tempTB.Text = "0" + tempTB.Text;
                }
            }
            else
            {
                tempTB.Text = "0000";
            }
            tempTB.Text = tempTB.Text.ToUpper();
        }

        /// <summary>
        /// Same padding to three characters, e.g. "5" becomes "005".
        /// </summary>
        public static void TBValidated_Text_3_0(System.Object sender, EventArgs e)
        {
            TextBox tempTB = (TextBox)sender;
            int iLength = tempTB.Text.Length;

            if (iLength > 0)
            {
                if (iLength < 3)
                {
                    for (int k = iLength; k < 3; k++)
                        tempTB.Text = "0" + tempTB.Text;
                }
            }
            else
            {
                tempTB.Text = "000";
            }
            tempTB.Text = tempTB.Text.ToUpper();
        }

        public static void TBValidated_Text_3_0_limit(System.Object sender, EventArgs e)
        {
            TextBox tempTB = (TextBox)sender;
            int iLength = tempTB.Text.Length;

            if (iLength > 0)
            {
                if (iLength < 3)
                {
                    for (int k = iLength; k < 3; k++)
                        tempTB.Text = "0" + tempTB.Text;
                }
                // The text is parsed as hex, so it must hold only hex digits and at most eight of
                // them, or Parse throws.
                uint currentValue = UInt32.Parse(tempTB.Text, System.Globalization.NumberStyles.HexNumber);
                // 0x7FF is the largest 11-bit CAN standard identifier; e.g. "9AB" is 2475, above
                // 2047, so it becomes "7FF".
                if (currentValue > 0x7FF)
                    tempTB.Text = "7FF";
            }
            else
            {
                tempTB.Text = "000";
            }
            tempTB.Text = tempTB.Text.ToUpper();
        }

        public static void TBValidated_Text_8_0_limit(System.Object sender, EventArgs e)
        {
            TextBox tempTB = (TextBox)sender;
            int iLength = tempTB.Text.Length;

            if (iLength > 0)
            {
                if (iLength < 8)
                {
                    for (int k = iLength; k < 8; k++)
                        tempTB.Text = "0" + tempTB.Text;
                }
                // Parsing into a uint fails on non-hex text or on more than eight digits.
                uint currentValue = UInt32.Parse(tempTB.Text, System.Globalization.NumberStyles.HexNumber);
                // 0x1FFFFFFF is the largest 29-bit CAN extended identifier; e.g. "FFFFFFFF"
                // becomes "1FFFFFFF".
                if (currentValue > 0x1FFFFFFF)
                    tempTB.Text = "1FFFFFFF";
            }
            else
            {
                tempTB.Text = "00000000";
            }
            tempTB.Text = tempTB.Text.ToUpper();
        }

        /// <summary>
        /// Pads to eight characters like the limited version but with no range clamp.
        /// </summary>
        public static void TBValidated_Text_8_0(System.Object sender, EventArgs e)
        {
            TextBox tempTB = (TextBox)sender;
            int iLength = tempTB.Text.Length;

            if (iLength > 0)
            {
                if (iLength < 8)
                {
                    for (int k = iLength; k < 8; k++)
                        tempTB.Text = "0" + tempTB.Text;
                }
            }
            else
            {
                tempTB.Text = "00000000";
            }
            tempTB.Text = tempTB.Text.ToUpper();
        }

        public static void TBChanged_TextLength_2(System.Object sender, EventArgs e)
        {
            // Calls Focus on the same text box that raised the event once its text reaches two
            // characters.
            TextBox tempTB = (TextBox)sender;
            if (tempTB.Text.Length >= 2)
                tempTB.Focus();
        }

        /// <summary>
        /// Same left zero-padding as the Validated handlers, on a plain string: ("7", 3) gives
        /// "007"; longer strings come back unchanged.
        /// </summary>
        public static string Adjust_TextLength(string oString, int slength)
        {
            if (oString.Length < slength)
            {
                for (int k = oString.Length; k < slength; k++)
                    oString = "0" + oString;
            }
            return oString;
        }

        public static Byte CalculateChecksum(string oString)
        {
            char[] oChar = oString.ToCharArray();
            Byte ChecksumValue = 0;
            foreach (char c in oChar)
                ChecksumValue += (byte)c;
            return ChecksumValue;
        }

        /// <summary>
        /// Same sum mod 256 as the string overload, over a char array.
        /// </summary>
        public static Byte CalculateChecksum(char[] oStringArray)
        {
            Byte ChecksumValue = 0;
            foreach (char c in oStringArray)
                ChecksumValue += (byte)c;
            return ChecksumValue;
        }

        public static Byte Hex2Asc(Byte HexNum)
        {
            // Maps a nibble 0–15 to ASCII '0'–'9' or 'A'–'F'; the extra 0x07 skips the seven codes
            // between '9' (0x39) and 'A' (0x41), e.g. 0xB gives 0x42 'B'.
            if (HexNum > 0x9)
                return (Byte)(HexNum + 0x30 + 0x07);
            return (Byte)(HexNum + 0x30);
        }

        public static Byte Asc2Hex(Byte DecNum)
        {
            // Inverse of Hex2Asc for '0'–'9' and uppercase 'A'–'F', e.g. 'C' (0x43) gives 0x0C;
            // only uppercase letters map back to 10–15.
            if (DecNum > 0x39)
                return (Byte)(DecNum - 0x30 - 0x07);
            return (Byte)(DecNum - 0x30);
        }

        public static void OpenCANFilterUtility()
        {
            // Looks for the helper program in the application's own folder, not the working
            // directory.
            if (File.Exists(Application.StartupPath + "\\CAN_Filter_Utility.exe"))
            {
                ProcessStartInfo FilterCommander = new ProcessStartInfo(Application.StartupPath + "\\CAN_Filter_Utility.exe");
                // Disposing the Process object after Start releases its handle; the launched
                // program keeps running.
                using (Process ExternalProcess = new Process())
                {
                    ExternalProcess.StartInfo = FilterCommander;
                    ExternalProcess.StartInfo.CreateNoWindow = true;
                    ExternalProcess.Start();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("The CAN_Filter_Utiltiy.exe is not exist.", "", MessageBoxButtons.OK);
            }
        }
    }
}
