/*
 * Edits two lists of CAN ID acceptance ranges, one of 11-bit standard IDs and one of 29-bit
 * extended IDs, and shows each in its own grid on its own tab. It can save both lists to an
 * INI-style text file, load them back, and send one list to a device over a serial port or read it
 * from the device. Each list is kept in three places that must agree: a CANFilterListFrame array,
 * a DataTable used for numeric sorting, and the grid rows. A counter field gives how many leading
 * array slots are valid. The Load event runs the two Initialize methods, which create the
 * DataTables and fill the arrays; every add, delete, clear, file and device handler relies on them
 * having run first. Sending splits a list into packets of ten ranges, each sent through
 * AskCOMPort, while reading collects reply lines through AskCOMPortReturnArray and cuts
 * fixed-width hex fields out of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace UART2CAN_Utility
{
    /// <summary>
    /// Form whose handlers work on whichever list the tab control shows. Add keeps a list sorted by
    /// start ID. Delete, clear, file load and device Get either shift the list or replace it
    /// outright.
    /// </summary>
    public class Filterconfig : Form
    {
        #region Grobal Const Value

        /// <summary>
        /// Upper bound on standard ranges: the frame array has this many slots, Add refuses more,
        /// and Get cuts a longer device list down to this size.
        /// </summary>
        public const UInt16 DGVListSTDSuppMaxRowCount = 128;
        /// <summary>
        /// Upper bound on extended ranges, used the same way as the standard limit but with half as
        /// many slots.
        /// </summary>
        public const UInt16 DGVListEXTSuppMaxRowCount = 64;

        #endregion

        #region Update CAN ID DataGridView

        public delegate void AddCANSTDDGVRowsCallback(byte CANPort, object[] rowdata);
        public delegate void AddCANEXTDGVRowsCallback(byte CANPort, object[] rowdata);

        /// <summary>
        /// Delegate used so SetCANSTDDGV_Initialize can re-run itself on the thread that owns the
        /// grid.
        /// </summary>
        public delegate void SetCANSTDDGVInitializeCallback(byte CANPort);
        /// <summary>
        /// Rebuilds the standard grid's three columns, resets the entry counter, and reapplies
        /// column widths through SetCANSTDGrid_DataSource. It then creates a new four-column
        /// DataTable and puts a blank frame in each of the 128 slots. CANPort is only passed along
        /// when marshalling; the body always works on list 1.
        /// </summary>
        public void SetCANSTDDGV_Initialize(byte CANPort)
        {
            // When called from a worker thread, Invoke runs this same method on the UI thread and
            // waits for it; the else branch does the real work.
            if (dataGridView1.InvokeRequired)
            {
                SetCANSTDDGVInitializeCallback d = new SetCANSTDDGVInitializeCallback(SetCANSTDDGV_Initialize);
                this.Invoke(d, new object[] { CANPort });
            }
            else
            {
                // Clearing first means setting ColumnCount to 3 produces exactly three fresh text
                // columns, whatever the grid held before.
                dataGridView1.Columns.Clear();

                CAN1STDDGV_RowNo = 0;

                // Three columns, named and sized below, as in the extended grid.
                dataGridView1.ColumnCount = 3;
                dataGridView1.Columns[0].Name = "No";
                dataGridView1.Columns[0].HeaderText = "No";
                dataGridView1.Columns[1].Name = "From-CAN ID(hex)";
                dataGridView1.Columns[1].HeaderText = "From-CAN ID(hex)";
                dataGridView1.Columns[2].Name = "To-CAN ID(hex)";
                dataGridView1.Columns[2].HeaderText = "To-CAN ID(hex)";
                for (int i = 0; i < 3; i++)
                {
                    dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }

                dataGridView1.Refresh();

                // Passing null leaves the grid unbound, so rows are added by hand everywhere else.
                // The call also applies the fixed widths, matched by the column names set just
                // above.
                SetCANSTDGrid_DataSource(1, null);

                // The table holds hex text for display and decimal values for ordering. Add sorts
                // on "From CAN ID(dec)", so that column name must match the sort string exactly;
                // it uses spaces where the grid names use hyphens.
                DataTable_CAN1STDDGV = new DataTable();
                DataTable_CAN1STDDGV.Columns.Add("From CAN ID(hex)", typeof(string));
                DataTable_CAN1STDDGV.Columns.Add("To CAN ID(hex)", typeof(string));
                DataTable_CAN1STDDGV.Columns.Add("From CAN ID(dec)", typeof(UInt32));
                DataTable_CAN1STDDGV.Columns.Add("To CAN ID(dec)", typeof(UInt32));

                // Later code reads CAN1STDFrame[i] fields without null checks, so every slot gets
                // a blank frame with start and end 0.
                for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                {
                    CAN1STDFrame[i] = new CANFilterListFrame();
                }
            }
        }
        /// <summary>
        /// Delegate used so SetCANEXTDGV_Initialize can re-run itself on the grid's own thread.
        /// </summary>
        public delegate void SetCANEXTDGVInitializeCallback(byte CANPort);
        /// <summary>
        /// Extended-list counterpart of SetCANSTDDGV_Initialize: it works on dataGridView2 and
        /// DataTable_CAN1EXTDGV and refills 64 slots instead of 128.
        /// </summary>
        public void SetCANEXTDGV_Initialize(byte CANPort)
        {
            if (dataGridView2.InvokeRequired)
            {
                SetCANEXTDGVInitializeCallback d = new SetCANEXTDGVInitializeCallback(SetCANEXTDGV_Initialize);
                this.Invoke(d, new object[] { CANPort });
            }
            else
            {
                dataGridView2.Columns.Clear();

                CAN1EXTDGV_RowNo = 0;

                dataGridView2.ColumnCount = 3;
                dataGridView2.Columns[0].Name = "No";
                dataGridView2.Columns[0].HeaderText = "No";
                dataGridView2.Columns[1].Name = "From-CAN ID(hex)";
                dataGridView2.Columns[1].HeaderText = "From-CAN ID(hex)";
                dataGridView2.Columns[2].Name = "To-CAN ID(hex)";
                dataGridView2.Columns[2].HeaderText = "To-CAN ID(hex)";
                for (int i = 0; i < 3; i++)
                {
                    dataGridView2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }

                dataGridView2.Refresh();

                // Unbinds the grid and applies the 45/145 widths to the columns named just above.
                SetCANEXTGrid_DataSource(1, null);

                // Uses the same column names as the standard table, because btnAddEXTID_P1_Click
                // sorts on "From CAN ID(dec)" as well.
                DataTable_CAN1EXTDGV = new DataTable();
                DataTable_CAN1EXTDGV.Columns.Add("From CAN ID(hex)", typeof(string));
                DataTable_CAN1EXTDGV.Columns.Add("To CAN ID(hex)", typeof(string));
                DataTable_CAN1EXTDGV.Columns.Add("From CAN ID(dec)", typeof(UInt32));
                DataTable_CAN1EXTDGV.Columns.Add("To CAN ID(dec)", typeof(UInt32));

                // Refills only the 64 extended slots, the full size of CAN1EXTFrame.
                for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                {
                    CAN1EXTFrame[i] = new CANFilterListFrame();
                }
            }
        }

        /// <summary>
        /// Delegate used to marshal SetCANSTDGrid_DataSource onto the grid's thread.
        /// </summary>
        public delegate void SetCANSTDDGVDataSourceCallback(byte CANPort, object DataSource);
        /// <summary>
        /// Sets the grid's DataSource, which is null in every call shown, and turns off
        /// auto-sizing. It then makes every column read-only, fixed width and unsortable. Sorting
        /// stays off so that grid row i always matches frame slot i, which the selection and delete
        /// code depend on.
        /// </summary>
        private void SetCANSTDGrid_DataSource(byte CANPort, object DataSource)
        {
            if (dataGridView1.InvokeRequired)
            {
                SetCANSTDDGVDataSourceCallback d = new SetCANSTDDGVDataSourceCallback(SetCANSTDGrid_DataSource);
                this.Invoke(d, new object[] { CANPort, DataSource });
            }
            else
            {
                dataGridView1.DataSource = DataSource;
                dataGridView1.AutoSize = false;
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    DataGridViewColumn column = dataGridView1.Columns[i];
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Resizable = DataGridViewTriState.False;
                    column.ReadOnly = true;
                    // Widths are chosen by column name: "No" gets 45 and the two hex columns get
                    // 145. A column with any other name keeps its default width.
                    switch (column.Name)
                    {
                        case "No":
                            column.MinimumWidth = 45;
                            column.FillWeight = 45;
                            column.Width = 45;
                            break;
                        case "From-CAN ID(hex)":
                        case "To-CAN ID(hex)":
                            column.MinimumWidth = 145;
                            column.FillWeight = 145;
                            column.Width = 145;
                            break;
                    }
                }
                dataGridView1.Refresh();
            }
        }
        public delegate void SetCANEXTDGVDataSourceCallback(byte CANPort, object DataSource);
        /// <summary>
        /// Extended-grid counterpart of SetCANSTDGrid_DataSource, applying the same per-column
        /// rules to dataGridView2.
        /// </summary>
        private void SetCANEXTGrid_DataSource(byte CANPort, object DataSource)
        {
            if (dataGridView2.InvokeRequired)
            {
                SetCANEXTDGVDataSourceCallback d = new SetCANEXTDGVDataSourceCallback(SetCANEXTGrid_DataSource);
                this.Invoke(d, new object[] { CANPort, DataSource });
            }
            else
            {
                dataGridView2.DataSource = DataSource;
                dataGridView2.AutoSize = false;
                dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                for (int i = 0; i < dataGridView2.Columns.Count; i++)
                {
                    DataGridViewColumn column = dataGridView2.Columns[i];
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Resizable = DataGridViewTriState.False;
                    column.ReadOnly = true;
                    // Uses the same name-based widths as the standard grid, so both tabs line up.
                    switch (column.Name)
                    {
                        case "No":
                            column.MinimumWidth = 45;
                            column.FillWeight = 45;
                            column.Width = 45;
                            break;
                        case "From-CAN ID(hex)":
                        case "To-CAN ID(hex)":
                            column.MinimumWidth = 145;
                            column.FillWeight = 145;
                            column.Width = 145;
                            break;
                    }
                }
                dataGridView2.Refresh();
            }
        }

        #endregion

        #region Define

        /// <summary>
        /// Serial port name used by every Set and Get exchange; nothing in this class changes it.
        /// </summary>
        private String COMPort = "COM1";

        /// <summary>
        /// Number of valid leading slots in each frame array, which also equals the number of grid
        /// and table rows. Slots at or beyond the count hold blank frames.
        /// </summary>
        public uint CAN1STDDGV_RowNo = 0;
        public uint CAN2STDDGV_RowNo = 0;
        public uint CAN1EXTDGV_RowNo = 0;
        public uint CAN2EXTDGV_RowNo = 0;

        /// <summary>
        /// Index of the selected grid row, with -1 meaning none. It is set by cell clicks and by
        /// Add, reset by clear, load and Get, and read by Delete.
        /// </summary>
        public int CAN1STDDGV_SelectedRowNo = -1;
        public int CAN2STDDGV_SelectedRowNo = -1;
        public int CAN1EXTDGV_SelectedRowNo = -1;
        public int CAN2EXTDGV_SelectedRowNo = -1;

        /// <summary>
        /// Only the array references exist here; their slots stay null until the Initialize methods
        /// fill them on form load.
        /// </summary>
        public CANFilterListFrame[] CAN1STDFrame = new CANFilterListFrame[DGVListSTDSuppMaxRowCount];
        public CANFilterListFrame[] CAN1EXTFrame = new CANFilterListFrame[DGVListEXTSuppMaxRowCount];
        public CANFilterListFrame[] CAN2STDFrame = new CANFilterListFrame[DGVListSTDSuppMaxRowCount];
        public CANFilterListFrame[] CAN2EXTFrame = new CANFilterListFrame[DGVListEXTSuppMaxRowCount];

        //Filter Control
        public byte CAN1RejectRFS = 0;
        public byte CAN2RejectRFS = 0;
        public byte CAN1RejectRFE = 0;
        public byte CAN2RejectRFE = 0;

        private UInt16 CANFD_DEVID;
        /// <summary>
        /// Entry count taken from the '@' reply line during the last Get. The '*' line parser
        /// reuses it to work out how many entries the last packet holds.
        /// </summary>
        public UInt16 CAN1STDFIDListSize = 0;
        public UInt16 CAN2STDFIDListSize = 0;
        public UInt16 CAN1EXTFIDListSize = 0;
        public UInt16 CAN2EXTFIDListSize = 0;

        #endregion

        #region CANFilterListFrame Class

        /// <summary>
        /// One acceptance range. The hex strings are what the grid shows and what Set sends, while
        /// the numbers drive duplicate checks, sorting and file saving. Every writer in this class
        /// sets both forms together so they describe the same range.
        /// </summary>
        public class CANFilterListFrame
        {
            public string str_canid_start;		// Start CAN identifier (hex text)
            public string str_canid_end;		// End CAN identifier (hex text)
            public uint CANID_Start;
            public uint CANID_End;
            public CANFilterListFrame()
            {
                str_canid_start = "0";
                str_canid_end = "0";
                CANID_Start = 0;
                CANID_End = 0;
            }
            /// <summary>
            /// MemberwiseClone copies the two strings and two uints. Because strings are immutable,
            /// the copy can be changed later without affecting the original.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();    // Copy object
            }
        }

        #endregion

        #region Global Class

        /// <summary>
        /// Holds the device name string used to stamp and check filter files.
        /// </summary>
        public class Global
        {
            public Global()
            {
            }
            /// <summary>
            /// Save writes this value plus "_CANID_Filter" as the file's Name key, and Load rejects
            /// any file whose Name differs. Changing it therefore makes earlier saved files fail to
            /// load.
            /// </summary>
            public static string DeviceName = "I-7530A-MR-FD";
        }

        #endregion

        #region Initial Form

        /// <summary>
        /// Sorting helpers behind the grids. Each Add swaps the table for a new sorted copy, so
        /// these fields must be read fresh rather than cached elsewhere.
        /// </summary>
        private DataTable DataTable_CAN1STDDGV;
        private DataTable DataTable_CAN2STDDGV;
        private DataTable DataTable_CAN1EXTDGV;
        private DataTable DataTable_CAN2EXTDGV;

        /// <summary>
        /// Builds the designer controls and defers list setup to the Load event, when the grids
        /// exist and have window handles.
        /// </summary>
        public Filterconfig()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(this.Filterconfig_Load);
        }

        /// <summary>
        /// Sets up both lists through the Initialize methods, then applies pixel-sized Arial fonts,
        /// centred black text and non-resizable headers to both grids.
        /// </summary>
        private void Filterconfig_Load(object sender, EventArgs e)
        {
            XmlDocument xDoc = new XmlDocument();
            string strLanguagePath = App.app.Path + "Language.xml";

            SetCANSTDDGV_Initialize(1);
            SetCANEXTDGV_Initialize(1);

            //DataGridView_1
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            dataGridView1.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);
            dataGridView1.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridView1.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            dataGridView1.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // These lines override the designer's AutoSize header height, so header and row-header
            // sizes stay fixed.
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            //DataGridView_2
            dataGridView2.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            dataGridView2.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, GraphicsUnit.Pixel);
            dataGridView2.DefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridView2.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            dataGridView2.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridView2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }
        #endregion

        #region Check txtStartSTDID_P1 input Hex

        /// <summary>
        /// Shared handler: the designer wires all four ID boxes, standard and extended, to this
        /// KeyPress method.
        /// </summary>
        private void txtStartSTDID_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            // Lets through backspace (8) and hex digits in either case. All other keys are
            // dropped. Pasted text does not go through this check.
            if (key != 8)
            {
                if ((key > 'f') || (key < 'a'))
                {
                    if ((key > 'F') || (key < 'A'))
                    {
                        if ((key < '0') || (key > '9'))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replacing Text moves the caret to the start, so it is put back at the end to let typing
        /// continue from the right.
        /// </summary>
        private void txtStartSTDID_P1_TextChanged(object sender, EventArgs e)
        {
            txtStartSTDID_P1.Text = txtStartSTDID_P1.Text.ToUpper();
            txtStartSTDID_P1.SelectionStart = txtStartSTDID_P1.Text.Length;
        }
        private void txtEndSTDID_P1_TextChanged(object sender, EventArgs e)
        {
            txtEndSTDID_P1.Text = txtEndSTDID_P1.Text.ToUpper();
            txtEndSTDID_P1.SelectionStart = txtEndSTDID_P1.Text.Length;
        }
        /// <summary>
        /// Runs when focus leaves the start box. A start above 0x7FF is cut to "7FF"; otherwise, if
        /// start exceeds end, the end box is widened to "7FF". For example, start "800" becomes
        /// "7FF", and start "100" with end "050" turns the end into "7FF".
        /// </summary>
        private void txtStartSTDID_P1_Leave(object sender, EventArgs e)
        {
            UInt32 Start;
            UInt32 End;

            // The leading zero makes an empty box read as 0, and it is padded below.
            Start = Convert.ToUInt32("0" + txtStartSTDID_P1.Text, 16);
            End = Convert.ToUInt32("0" + txtEndSTDID_P1.Text, 16);

            if (Start > 2047)
            {
                txtStartSTDID_P1.Text = "7FF";
            }
            else
            {
                if (Start > End)
                    txtEndSTDID_P1.Text = "7FF";
            }
            // Pads the start to three digits, so "5" becomes "005". This keeps every range string
            // three characters wide, which the Set packet layout expects.
            txtStartSTDID_P1.Text = txtStartSTDID_P1.Text.PadLeft(3, '0');
        }
        /// <summary>
        /// Mirror of the start check: an end above 0x7FF becomes "7FF", and an end below the start
        /// resets the start to "000". With start "300" and end "200", the start becomes "000" and
        /// the range covers 000-200.
        /// </summary>
        private void txtEndSTDID_P1_Leave(object sender, EventArgs e)
        {
            UInt32 Start;
            UInt32 End;

            Start = Convert.ToUInt32("0" + txtStartSTDID_P1.Text, 16);
            End = Convert.ToUInt32("0" + txtEndSTDID_P1.Text, 16);

            if (End > 2047)
            {
                txtEndSTDID_P1.Text = "7FF";
            }
            else
            {
                if (Start > End)
                    txtStartSTDID_P1.Text = "000";
            }
            // Pads the end to three digits; the start box is only rewritten with "000", which
            // already has that width.
            txtEndSTDID_P1.Text = txtEndSTDID_P1.Text.PadLeft(3, '0');
        }
        #endregion

        #region Check txtStartEXTID_P1 input Hex

        /// <summary>
        /// Uppercases the extended start text and keeps the caret at the end.
        /// </summary>
        private void txtStartEXTID_P1_TextChanged(object sender, EventArgs e)
        {
            txtStartEXTID_P1.Text = txtStartEXTID_P1.Text.ToUpper();
            txtStartEXTID_P1.SelectionStart = txtStartEXTID_P1.Text.Length;
        }
        /// <summary>
        /// Uppercases the extended end text and keeps the caret at the end.
        /// </summary>
        private void txtEndEXTID_P1_TextChanged(object sender, EventArgs e)
        {
            txtEndEXTID_P1.Text = txtEndEXTID_P1.Text.ToUpper();
            txtEndEXTID_P1.SelectionStart = txtEndEXTID_P1.Text.Length;
        }
        /// <summary>
        /// Same rules as the standard start check, with the 29-bit limit 0x1FFFFFFF. MaxLength 8
        /// means typed text can be at most "FFFFFFFF", which still fits a UInt32 before it is
        /// clamped.
        /// </summary>
        private void txtStartEXTID_P1_Leave(object sender, EventArgs e)
        {
            UInt32 Start;
            UInt32 End;

            Start = Convert.ToUInt32("0" + txtStartEXTID_P1.Text, 16);
            End = Convert.ToUInt32("0" + txtEndEXTID_P1.Text, 16);

            if (Start > 0x1FFFFFFF)
            {
                txtStartEXTID_P1.Text = "1FFFFFFF";
            }
            else if (Start > End)
            {
                txtEndEXTID_P1.Text = "1FFFFFFF";
            }
            // Pads to eight digits, so "1A" becomes "0000001A", as the 16-character entries in the
            // Set packets require.
            txtStartEXTID_P1.Text = txtStartEXTID_P1.Text.PadLeft(8, '0');
        }
        /// <summary>
        /// An end above 0x1FFFFFFF becomes "1FFFFFFF"; an end below the start resets the start to
        /// "00000000".
        /// </summary>
        private void txtEndEXTID_P1_Leave(object sender, EventArgs e)
        {
            UInt32 Start;
            UInt32 End;

            Start = Convert.ToUInt32("0" + txtStartEXTID_P1.Text, 16);
            End = Convert.ToUInt32("0" + txtEndEXTID_P1.Text, 16);

            if (End > 0x1FFFFFFF)
            {
                txtEndEXTID_P1.Text = "1FFFFFFF";
            }
            else if (Start > End)
            {
                txtStartEXTID_P1.Text = "00000000";
            }
            // Pads the end to eight digits; a start written by the branch above already has that
            // width.
            txtEndEXTID_P1.Text = txtEndEXTID_P1.Text.PadLeft(8, '0');
        }

        #endregion

        #region Add STD CAN ID

        /// <summary>
        /// Adds the range in the two standard boxes unless the list already has 128 entries.
        /// Clicking the button takes focus from the box, so its Leave handler has already clamped
        /// and padded the text. Only an exact match of both start and end counts as a duplicate;
        /// overlapping ranges are accepted.
        /// </summary>
        private void btnAddSTDID_P1_Click(object sender, EventArgs e)
        {
            UInt32 Start;
            UInt32 End;
            uint iOldRowNo = 0;
            bool bDuplicate;

            CANFilterListFrame tempFrame = new CANFilterListFrame();

            if (CAN1STDDGV_RowNo < DGVListSTDSuppMaxRowCount)
            {
                Start = Convert.ToUInt32(txtStartSTDID_P1.Text, 16);
                End = Convert.ToUInt32(txtEndSTDID_P1.Text, 16);

                bDuplicate = false;
                // Scans the valid entries; when a match is found, iOldRowNo remembers its row so
                // that row is selected instead of adding a copy.
                for (uint i = 0; i < CAN1STDDGV_RowNo; i++)
                {
                    if ((Start == CAN1STDFrame[i].CANID_Start) && (End == CAN1STDFrame[i].CANID_End))
                    {
                        bDuplicate = true;
                        iOldRowNo = i;
                    }
                }
                if (bDuplicate == false)
                {
                    tempFrame.CANID_Start = Convert.ToUInt32(txtStartSTDID_P1.Text, 16);
                    tempFrame.CANID_End = Convert.ToUInt32(txtEndSTDID_P1.Text, 16);
                    tempFrame.str_canid_start = txtStartSTDID_P1.Text;
                    tempFrame.str_canid_end = txtEndSTDID_P1.Text;

                    // The new range first goes to the end of the table. The table is then sorted
                    // on the decimal start, and ToTable returns a new table in that order, which
                    // replaces the old one.
                    DataTable_CAN1STDDGV.Rows.Add(tempFrame.str_canid_start,
                                                      tempFrame.str_canid_end,
                                                          tempFrame.CANID_Start,
                                                              tempFrame.CANID_End);

                    // The count must rise before the rebuild loop so the loop also copies the new
                    // row back from the sorted table.
                    CAN1STDDGV_RowNo++;
                    DataTable_CAN1STDDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                    DataTable_CAN1STDDGV = DataTable_CAN1STDDGV.DefaultView.ToTable();

                    // The frame array and the grid are both rewritten from the sorted table, so
                    // all three stay in the same order.
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < CAN1STDDGV_RowNo; i++)
                    {
                        CAN1STDFrame[i].str_canid_start = (string)DataTable_CAN1STDDGV.Rows[i][0];
                        CAN1STDFrame[i].str_canid_end = (string)DataTable_CAN1STDDGV.Rows[i][1];
                        CAN1STDFrame[i].CANID_Start = (uint)DataTable_CAN1STDDGV.Rows[i][2];
                        CAN1STDFrame[i].CANID_End = (uint)DataTable_CAN1STDDGV.Rows[i][3];
                        // Finds where the new range landed after sorting. With starts 000, 100 and
                        // 200 present, adding 150-1FF puts it at index 2, and that row gets
                        // selected.
                        if ((Start == CAN1STDFrame[i].CANID_Start) && (End == CAN1STDFrame[i].CANID_End))
                        {
                            iOldRowNo = (uint)i;
                        }
                        // The "No" column shows the zero-based index, which is the same as the
                        // frame slot number.
                        dataGridView1.Rows.Add(i,
                                    CAN1STDFrame[i].str_canid_start,
                                        CAN1STDFrame[i].str_canid_end);
                    }
                }
                // Selects either the new row or the existing duplicate and records it as the row
                // Delete will act on.
                dataGridView1.CurrentCell = dataGridView1.Rows[(int)iOldRowNo].Cells[0];
                CAN1STDDGV_SelectedRowNo = (int)iOldRowNo;
                if(dataGridView1.RowCount==1)
                {
                    CAN1STDDGV_SelectedRowNo = 0;
                }
            }
            else
            {
                // Shown when the list is full; nothing is parsed or changed in that case.
                MessageBox.Show(string.Format("Maximum support {0} CAN standard IDs.", DGVListSTDSuppMaxRowCount), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Add EXT CAN ID

        /// <summary>
        /// Extended counterpart of the standard Add, limited to 64 entries and working on
        /// dataGridView2, DataTable_CAN1EXTDGV and CAN1EXTFrame.
        /// </summary>
        private void btnAddEXTID_P1_Click(object sender, EventArgs e)
        {
            UInt32 Start;
            UInt32 End;
            uint iOldRowNo = 0;
            bool bDuplicate;
            CANFilterListFrame tempFrame = new CANFilterListFrame();

            if (CAN1EXTDGV_RowNo < DGVListEXTSuppMaxRowCount)
            {
                Start = Convert.ToUInt32(txtStartEXTID_P1.Text, 16);
                End = Convert.ToUInt32(txtEndEXTID_P1.Text, 16);

                bDuplicate = false;
                // Looks for an exact start-and-end duplicate among the valid extended entries.
                for (uint i = 0; i < CAN1EXTDGV_RowNo; i++)
                {
                    if ((Start == CAN1EXTFrame[i].CANID_Start) && (End == CAN1EXTFrame[i].CANID_End))
                    {
                        bDuplicate = true;
                        iOldRowNo = i;
                    }
                }
                if (bDuplicate == false)
                {
                    tempFrame.CANID_Start = Convert.ToUInt32(txtStartEXTID_P1.Text, 16);
                    tempFrame.CANID_End = Convert.ToUInt32(txtEndEXTID_P1.Text, 16);
                    tempFrame.str_canid_start = txtStartEXTID_P1.Text;
                    tempFrame.str_canid_end = txtEndEXTID_P1.Text;

                    // Appends the range, then re-sorts the table by numeric start and replaces it
                    // with the sorted copy.
                    DataTable_CAN1EXTDGV.Rows.Add(tempFrame.str_canid_start,
                                                      tempFrame.str_canid_end,
                                                          tempFrame.CANID_Start,
                                                              tempFrame.CANID_End);

                    CAN1EXTDGV_RowNo++;
                    DataTable_CAN1EXTDGV.DefaultView.Sort = "From CAN ID(dec) ASC";
                    DataTable_CAN1EXTDGV = DataTable_CAN1EXTDGV.DefaultView.ToTable();

                    // Rewrites frames and grid from the sorted table and notes the new range's
                    // sorted position for selection.
                    dataGridView2.Rows.Clear();
                    for (int i = 0; i < CAN1EXTDGV_RowNo; i++)
                    {
                        CAN1EXTFrame[i].str_canid_start = (string)DataTable_CAN1EXTDGV.Rows[i][0];
                        CAN1EXTFrame[i].str_canid_end = (string)DataTable_CAN1EXTDGV.Rows[i][1];
                        CAN1EXTFrame[i].CANID_Start = (uint)DataTable_CAN1EXTDGV.Rows[i][2];
                        CAN1EXTFrame[i].CANID_End = (uint)DataTable_CAN1EXTDGV.Rows[i][3];
                        if ((Start == CAN1EXTFrame[i].CANID_Start) && (End == CAN1EXTFrame[i].CANID_End))
                        {
                            iOldRowNo = (uint)i;
                        }
                        dataGridView2.Rows.Add(i,
                                    CAN1EXTFrame[i].str_canid_start,
                                        CAN1EXTFrame[i].str_canid_end);
                    }
                }
                // Selects the new or duplicate row and stores it for Delete.
                dataGridView2.CurrentCell = dataGridView2.Rows[(int)iOldRowNo].Cells[0];
                CAN1EXTDGV_SelectedRowNo = (int)iOldRowNo;
                if(dataGridView2.RowCount==1)
                {
                    CAN1EXTDGV_SelectedRowNo = 0;
                }
            }
            else
            {
                MessageBox.Show(string.Format("Maximum support {0} CAN extended IDs.", DGVListEXTSuppMaxRowCount), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region dataGridView Click Event

        /// <summary>
        /// Stores the clicked row. A click on a column header gives RowIndex -1, which Delete
        /// treats as no selection.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN1STDDGV_SelectedRowNo = e.RowIndex;
        }
        /// <summary>
        /// Stores the clicked extended row; -1 from a header click means none.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CAN1EXTDGV_SelectedRowNo = e.RowIndex;
        }

        #endregion

        #region dataGridView Selecte Tab Change Event

        /// <summary>
        /// Relabels the Get and Set buttons for the visible tab. Get, Set, Delete and Clear all act
        /// on the selected tab, found by the page Name keys "tabPageSTD_P1" and "tabPageEXT_P1".
        /// </summary>
        private void tabctlCANIDlist_P1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                btnGetlistID_P1.Text = "Get CAN Standard IDs";
                btnSetlistID_P1.Text = "Set CAN Standard IDs";
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                btnGetlistID_P1.Text = "Get CAN Extended IDs";
                btnSetlistID_P1.Text = "Set CAN Extended IDs";
            }
        }

        #endregion

        #region Delete CAN ID Datagridview Row
        /// <summary>
        /// Removes the selected entry from the visible tab's list. Each later entry moves up one
        /// place in the frame array, the table and the grid, then the now-duplicated last row is
        /// removed and the count drops. For example, with four entries and row 1 deleted, entries 2
        /// and 3 move to 1 and 2, row 3 is removed, and the count becomes 3.
        /// </summary>
        private void btnDelRow_P1_Click(object sender, EventArgs e)
        {
            int RowNo;

            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                RowNo = CAN1STDDGV_SelectedRowNo;
                if (RowNo >= 0)
                {
                    // Resets the slot; if it was the last row, this blank frame is what stays
                    // beyond the new count.
                    CAN1STDFrame[RowNo] = null;
                    this.CAN1STDFrame[RowNo] = new CANFilterListFrame();


                    // Shifting goes upward from the deleted slot, so each copy reads a slot that
                    // has not yet been overwritten.
                    for (uint i = (uint)(RowNo + 1); i < CAN1STDDGV_RowNo; i++)
                    {
                        // Cloning gives slot i-1 its own frame object, so the old object left at
                        // slot i is not shared between two slots.
                        this.CAN1STDFrame[i - 1] = (CANFilterListFrame)this.CAN1STDFrame[i].Clone();
                        this.DataTable_CAN1STDDGV.Rows[(int)(i - 1)][0] = this.CAN1STDFrame[i].str_canid_start;
                        this.DataTable_CAN1STDDGV.Rows[(int)(i - 1)][1] = this.CAN1STDFrame[i].str_canid_end;
                        this.DataTable_CAN1STDDGV.Rows[(int)(i - 1)][2] = this.CAN1STDFrame[i].CANID_Start;
                        this.DataTable_CAN1STDDGV.Rows[(int)(i - 1)][3] = this.CAN1STDFrame[i].CANID_End;
                        // Renumbers the "No" cell so it keeps matching the slot index.
                        this.dataGridView1.Rows[(int)(i - 1)].Cells[0].Value = (int)(i - 1);
                        this.dataGridView1.Rows[(int)(i - 1)].Cells[1].Value = this.CAN1STDFrame[i].str_canid_start;
                        this.dataGridView1.Rows[(int)(i - 1)].Cells[2].Value = this.CAN1STDFrame[i].str_canid_end;
                    }
                    // The count drops first, so its new value is the index of the surplus last row
                    // removed from the grid and the table.
                    CAN1STDDGV_RowNo--;
                    this.dataGridView1.Rows.RemoveAt((int)CAN1STDDGV_RowNo);
                    this.DataTable_CAN1STDDGV.Rows.RemoveAt((int)CAN1STDDGV_RowNo);

                    // Keeps the selection in range. Deleting the last of three rows (index 2)
                    // leaves a count of 2 and moves the selection to 1, and deleting the only row
                    // leaves -1.
                    if ((uint)CAN1STDDGV_SelectedRowNo >= CAN1STDDGV_RowNo)
                        CAN1STDDGV_SelectedRowNo--;
                }
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                // Same shift-and-trim removal for the extended list.
                RowNo = CAN1EXTDGV_SelectedRowNo;
                if (RowNo >= 0)
                {
                    this.CAN1EXTFrame[RowNo] = null;
                    this.CAN1EXTFrame[RowNo] = new CANFilterListFrame();

                    // Moves each later extended entry up one slot in all three places.
                    for (uint i = (uint)(RowNo + 1); i < CAN1EXTDGV_RowNo; i++)
                    {
                        this.CAN1EXTFrame[i - 1] = (CANFilterListFrame)this.CAN1EXTFrame[i].Clone();
                        this.DataTable_CAN1EXTDGV.Rows[(int)(i - 1)][0] = this.CAN1EXTFrame[i].str_canid_start;
                        this.DataTable_CAN1EXTDGV.Rows[(int)(i - 1)][1] = this.CAN1EXTFrame[i].str_canid_end;
                        this.DataTable_CAN1EXTDGV.Rows[(int)(i - 1)][2] = this.CAN1EXTFrame[i].CANID_Start;
                        this.DataTable_CAN1EXTDGV.Rows[(int)(i - 1)][3] = this.CAN1EXTFrame[i].CANID_End;
                        this.dataGridView2.Rows[(int)(i - 1)].Cells[0].Value = (int)(i - 1);
                        this.dataGridView2.Rows[(int)(i - 1)].Cells[1].Value = this.CAN1EXTFrame[i].str_canid_start;
                        this.dataGridView2.Rows[(int)(i - 1)].Cells[2].Value = this.CAN1EXTFrame[i].str_canid_end;
                    }
                    // Removes the trailing duplicate row once the shift is done.
                    CAN1EXTDGV_RowNo--;
                    this.dataGridView2.Rows.RemoveAt((int)CAN1EXTDGV_RowNo);
                    this.DataTable_CAN1EXTDGV.Rows.RemoveAt((int)CAN1EXTDGV_RowNo);

                    // Moves the selection back when it now points past the last entry.
                    if ((uint)CAN1EXTDGV_SelectedRowNo >= CAN1EXTDGV_RowNo)
                        CAN1EXTDGV_SelectedRowNo--;
                }
            }
        }
        #endregion

        #region Clear CAN ID Table

        /// <summary>
        /// Empties only the visible tab's list: grid rows, table rows and every frame slot. It then
        /// resets the count to 0 and the selection to -1; the other tab is left as it was.
        /// </summary>
        private void btnClearTable_P1_Click(object sender, EventArgs e)
        {
            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                this.dataGridView1.Rows.Clear();
                this.DataTable_CAN1STDDGV.Rows.Clear();
                for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                {
                    this.CAN1STDFrame[i] = new CANFilterListFrame();
                }
                CAN1STDDGV_RowNo = 0;
                CAN1STDDGV_SelectedRowNo = -1;
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                this.dataGridView2.Rows.Clear();
                this.DataTable_CAN1EXTDGV.Rows.Clear();
                for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                {
                    this.CAN1EXTFrame[i] = new CANFilterListFrame();
                }
                CAN1EXTDGV_RowNo = 0;
                CAN1EXTDGV_SelectedRowNo = -1;
            }
        }
        #endregion

        #region Save CAN ID Filter File
        /// <summary>
        /// Writes both lists to a text file in INI layout: a Name key, the two counts, then one
        /// section per entry with decimal CID1 and CID2. The button stays disabled while this runs
        /// and is enabled again after either success or a caught exception.
        /// </summary>
        private void btnSaveFile_P1_Click(object sender, EventArgs e)
        {
            btnSaveFile_P1.Enabled = false;
            try
            {
                SaveFileDialog _saveFileDialog = new SaveFileDialog();
                _saveFileDialog.InitialDirectory = App.app.Path;
                _saveFileDialog.FileName = "can_id_filter_port1";
                _saveFileDialog.Filter = "CAN ID Filter Files (*.ini)|*.ini"; //Filte file type
                MessageBox.Show("弹出文件保存对话框。。。") ;
                if (_saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string _path = _saveFileDialog.FileName;
                    if (_path != "")
                    {

                        // Adds ".ini" unless the path already ends with it. The check is
                        // case-sensitive, so "list.INI" becomes "list.INI.ini".
                        if (_path.Length > 4)
                        {
                            if (_path.Substring(_path.Length - 4) != ".ini")
                            {
                                _path = _path + ".ini";
                            }
                        }
                        else
                        {
                            _path = _path + ".ini";
                        }
                        // StreamWriter(path) replaces any existing file at that path.
                        TextWriter tw = new StreamWriter(_path);
                        tw.WriteLine("[FileName]");
                        tw.WriteLine("Name=" + Filterconfig.Global.DeviceName + "_CANID_Filter");
                        tw.WriteLine("");
                        tw.WriteLine("[STDListNum]");
                        tw.WriteLine("STDListNum=" + Convert.ToString(CAN1STDDGV_RowNo));
                        tw.WriteLine("");
                        tw.WriteLine("[EXTListNum]");
                        tw.WriteLine("EXTListNum=" + Convert.ToString(CAN1EXTDGV_RowNo));
                        tw.WriteLine("");
                        // Sections are numbered from 0 in list order, using the same names
                        // btnLoadFile_P1_Click reads back. For example, three standard entries
                        // give STDFilterCID_0 to STDFilterCID_2.
                        for (int i = 0; i < CAN1STDDGV_RowNo; i++)
                        {
                            tw.WriteLine("[STDFilterCID_" + Convert.ToString(i) + "]");
                            // IDs are stored as decimal numbers, not as the hex display text; Load
                            // rebuilds the hex text from them.
                            tw.WriteLine("CID1=" + Convert.ToString(CAN1STDFrame[i].CANID_Start));
                            tw.WriteLine("CID2=" + Convert.ToString(CAN1STDFrame[i].CANID_End));
                            tw.WriteLine("");
                        }
                        // Extended entries follow in their own numbered sections, after all the
                        // standard ones.
                        for (int i = 0; i < CAN1EXTDGV_RowNo; i++)
                        {
                            tw.WriteLine("[EXTFilterCID_" + Convert.ToString(i) + "]");
                            tw.WriteLine("CID1=" + Convert.ToString(CAN1EXTFrame[i].CANID_Start));
                            tw.WriteLine("CID2=" + Convert.ToString(CAN1EXTFrame[i].CANID_End));
                            tw.WriteLine("");
                        }
                        tw.Close();
                        MessageBox.Show(string.Format("Save data into {0} successfully.", _path), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Illegal file name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Fail to save data, {0}", ex.ToString()));
            }
            btnSaveFile_P1.Enabled = true;
        }
        #endregion

        #region Load CAN ID Filter File
        /// <summary>
        /// Reads a file written by btnSaveFile_P1_Click. It first checks the Name key, then clears
        /// and refills the standard list, then does the same for the extended list. Any exception
        /// stops the load and shows its message, leaving lists that were already cleared or partly
        /// filled in that state.
        /// </summary>
        private void btnLoadFile_P1_Click(object sender, EventArgs e)
        {
            string sINI_section;
            string sINI_key;
            string value, cid_str1, cid_str2;
            uint num = 0;

            OpenFileDialog _openFileDialog = new OpenFileDialog();
            _openFileDialog.InitialDirectory = App.app.Path;
            _openFileDialog.FileName = "can_id_filter";
            _openFileDialog.Filter = "CAN ID Filter Files (*.ini)|*.ini"; //Filte file type


            if (_openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string strSrc;
                strSrc = _openFileDialog.FileName;

                if (File.Exists(strSrc))
                {
                    // IniFiles is created with the chosen path; a null ReadString result is
                    // treated as a missing key.
                    IniFiles informationIni = new IniFiles(strSrc);
                    try
                    {
                        #region Check File Name
                        sINI_section = "FileName";
                        sINI_key = "Name";
                        value = informationIni.ReadString(sINI_section, sINI_key, null);
                        // A missing Name key (null) also fails this comparison, so the file is
                        // rejected before either list is touched.
                        if (value != Filterconfig.Global.DeviceName + "_CANID_Filter")
                        {
                            throw new Exception("Illegal can id filter file");
                        }
                        #endregion
                        #region Load STD ID List

                        #region Clear list
                        // Clears all three views of the standard list before reading, so the file
                        // replaces the list rather than adding to it.
                        this.dataGridView1.Rows.Clear();
                        this.DataTable_CAN1STDDGV.Rows.Clear();
                        for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                        {
                            this.CAN1STDFrame[i] = new CANFilterListFrame();
                        }

                        CAN1STDDGV_RowNo = 0;
                        CAN1STDDGV_SelectedRowNo = -1;
                        #endregion

                        num = 0;
                        sINI_section = "STDListNum";
                        sINI_key = "STDListNum";
                        value = informationIni.ReadString(sINI_section, sINI_key, null);
                        if (value != null)
                        {
                            // The count is read as decimal; a missing key leaves it at 0, which
                            // gives an empty list.
                            num = Convert.ToUInt16(value);
                        }
                        for (int i = 0; i < num; i++)
                        {
                            sINI_section = "STDFilterCID_" + Convert.ToString(i);
                            sINI_key = "CID1";
                            cid_str1 = informationIni.ReadString(sINI_section, sINI_key, null);
                            sINI_key = "CID2";
                            cid_str2 = informationIni.ReadString(sINI_section, sINI_key, null);
                            // A section with either key missing adds no table or grid row for that
                            // index.
                            if ((cid_str1 != null) && (cid_str2 != null))
                            {
                                // Builds the hex text from the decimal value, masked to 11 bits
                                // and padded to three digits. For example, CID1=291 is 0x123 and
                                // gives "123", and CID1=5 gives "005".
                                CAN1STDFrame[i].CANID_Start = Convert.ToUInt32(cid_str1);
                                CAN1STDFrame[i].CANID_End = Convert.ToUInt32(cid_str2);
                                CAN1STDFrame[i].str_canid_start = Convert.ToString(CAN1STDFrame[i].CANID_Start & 0x7FF, 16).ToUpper().PadLeft(3, '0');
                                CAN1STDFrame[i].str_canid_end = Convert.ToString(CAN1STDFrame[i].CANID_End & 0x7FF, 16).ToUpper().PadLeft(3, '0');
                                DataTable_CAN1STDDGV.Rows.Add(CAN1STDFrame[i].str_canid_start,
                                                              CAN1STDFrame[i].str_canid_end,
                                                              CAN1STDFrame[i].CANID_Start,
                                                              CAN1STDFrame[i].CANID_End);
                                // Rows keep the file's order; they are not re-sorted as Add does.
                                this.dataGridView1.Rows.Add(i,
                                                            CAN1STDFrame[i].str_canid_start,
                                                            CAN1STDFrame[i].str_canid_end);
                            }
                        }
                        CAN1STDDGV_RowNo = num;
                        #endregion
                        #region Load EXT ID List

                        #region Clear list
                        // Clears the extended list the same way before it is read.
                        this.dataGridView2.Rows.Clear();
                        this.DataTable_CAN1EXTDGV.Rows.Clear();
                        for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                        {
                            this.CAN1EXTFrame[i] = new CANFilterListFrame();
                        }

                        CAN1EXTDGV_RowNo = 0;
                        CAN1EXTDGV_SelectedRowNo = -1;
                        #endregion

                        num = 0;
                        sINI_section = "EXTListNum";
                        sINI_key = "EXTListNum";
                        value = informationIni.ReadString(sINI_section, sINI_key, null);
                        if (value != null)
                        {
                            // The extended count is also decimal, defaulting to 0 when the key is
                            // missing.
                            num = Convert.ToUInt16(value);
                        }
                        for (int i = 0; i < num; i++)
                        {
                            sINI_section = "EXTFilterCID_" + Convert.ToString(i);
                            sINI_key = "CID1";
                            cid_str1 = informationIni.ReadString(sINI_section, sINI_key, null);
                            sINI_key = "CID2";
                            cid_str2 = informationIni.ReadString(sINI_section, sINI_key, null);
                            // Only entries with both CID keys present produce rows.
                            if ((cid_str1 != null) && (cid_str2 != null))
                            {
                                CAN1EXTFrame[i].CANID_Start = Convert.ToUInt32(cid_str1);
                                CAN1EXTFrame[i].CANID_End = Convert.ToUInt32(cid_str2);
                                // Masks to 29 bits and pads to eight hex digits. For example,
                                // CID1=4096 gives "00001000".
                                CAN1EXTFrame[i].str_canid_start = Convert.ToString(CAN1EXTFrame[i].CANID_Start & 0x1FFFFFFF, 16).ToUpper().PadLeft(8, '0');
                                CAN1EXTFrame[i].str_canid_end = Convert.ToString(CAN1EXTFrame[i].CANID_End & 0x1FFFFFFF, 16).ToUpper().PadLeft(8, '0');
                                DataTable_CAN1EXTDGV.Rows.Add(CAN1EXTFrame[i].str_canid_start,
                                                              CAN1EXTFrame[i].str_canid_end,
                                                              CAN1EXTFrame[i].CANID_Start,
                                                              CAN1EXTFrame[i].CANID_End);
                                this.dataGridView2.Rows.Add(i,
                                                            CAN1EXTFrame[i].str_canid_start,
                                                            CAN1EXTFrame[i].str_canid_end);
                            }
                        }
                        CAN1EXTDGV_RowNo = num;
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message,
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    informationIni = null;
                }
            }
        }
        #endregion

        #region COM Port Control

        /// <summary>
        /// Ask COM port send set instruction.
        /// </summary>
        /// <param name="_portName">com port number</param>
        /// <param name="_cmd">Set command</param>
        /// <returns></returns>
        private string AskCOMPort(string _portName, string _cmd)
        {
            // Opens a new port at 115200 baud, 8 data bits, no parity and one stop bit. It writes
            // the command, then collects characters until a carriage return and returns the text
            // before it, for example "!P6A7" from "!P6A7\r". If no CR arrives or any exception
            // occurs, it closes the port and returns an empty string, which callers treat as
            // failure.
            SerialPort AskPort = new SerialPort(_portName);


            if (AskPort.IsOpen == false)
            {
                AskPort.BaudRate = 115200;
                AskPort.Parity = Parity.None;
                AskPort.DataBits = 8;
                AskPort.StopBits = StopBits.One;
                AskPort.ReadBufferSize = 1024;
                AskPort.WriteBufferSize = 1024;


                string message = string.Empty;
                //1. Open COM port.
                try
                {
                    AskPort.Open();
                    AskPort.Write(_cmd);
                    Thread.Sleep(10);
                    // The 500 polls do not restart when data arrive, so the whole reply must end
                    // within about 500 one-millisecond sleeps, plus time spent reading.
                    for (int i = 0; i < 500; i++)
                    {
                        //1.1 Get all data from Serial Port.
                        if (AskPort.BytesToRead > 0)
                        {
                            // ReadChar returns one decoded character. Anything after the CR, such
                            // as a following LF, is thrown away when the buffers are discarded.
                            int nRead = AskPort.ReadChar();
                            if (nRead == 0x0D)//(13=CR, 10=LF)
                            {
                                AskPort.DiscardInBuffer();
                                AskPort.DiscardOutBuffer();
                                Thread.Sleep(100);
                                AskPort.Close();
                                return message;
                            }
                            else
                            {
                                message += Convert.ToString((char)nRead);
                            }
                        }
                        Thread.Sleep(1);
                    }
                    //Close port.
                    AskPort.DiscardInBuffer();
                    AskPort.DiscardOutBuffer();
                    Thread.Sleep(100);
                    AskPort.Close();
                }
                //Error proc in port process.
                catch (Exception ex)
                {
                    // Errors go only to the console; the caller sees an empty reply.
                    Console.WriteLine(ex.Message);
                    AskPort.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Ask COM port send set instruction.
        /// </summary>
        /// <param name="_portName">com port number</param>
        /// <param name="_cmd">Set command</param>
        /// <param name="_CmdCnt"> out:rsp cnt</param>
        /// <returns></returns>
        private string[] AskCOMPortReturnArray(string _portName, string _cmd, out int _CmdCnt)
        {
            // Sends a command and collects each CR-terminated reply line into a 70-slot array. It
            // stops when an '@' line has "FF" at characters 3-4, when an '@' line's count at
            // characters 1-2 is 1, or when a line containing '*' arrives. _CmdCnt takes the hex
            // count from the '@' line and stays 0 if no such line was parsed, which callers treat
            // as failure.
            SerialPort AskPort = new SerialPort(_portName);
            string[] message = new string[70];
            int Cnt = 0;
            _CmdCnt = 0;

            if (AskPort.IsOpen == false)
            {
                AskPort.BaudRate = 115200;
                AskPort.Parity = Parity.None;
                AskPort.DataBits = 8;
                AskPort.StopBits = StopBits.One;
                AskPort.ReadBufferSize = 1024;
                AskPort.WriteBufferSize = 1024;

                string temp = string.Empty;
                //1. Open COM port.
                try
                {
                    AskPort.Open();
                    AskPort.Write(_cmd);
                    Thread.Sleep(10);
                    for (int i = 0; i < 500; i++)
                    {
                        //1.1 Get all data from Serial Port.
                        if (AskPort.BytesToRead > 0)
                        {
                            int nRead = AskPort.ReadChar();
                            if (nRead == 0x0D)//(13=CR, 10=LF)
                            {
                                message[Cnt] = temp;
                                if (temp.Contains("@"))
                                {
                                    // A header with "FF" here returns before _CmdCnt is set, so
                                    // the caller sees a count of 0. An '@' line shorter than five
                                    // characters throws here instead; the exception is caught, the
                                    // port is closed and _CmdCnt stays 0.
                                    if (temp.Substring(3, 2) == "FF")
                                    {
                                        AskPort.DiscardInBuffer();
                                        AskPort.DiscardOutBuffer();
                                        Thread.Sleep(100);
                                        AskPort.Close();
                                        return message;
                                    }
                                    else
                                    {
                                        // Reads the packet count as two hex digits, so "@03..."
                                        // gives 3. A count of 1 means this header line is the
                                        // whole reply; larger counts keep reading until a '*'
                                        // line.
                                        _CmdCnt = Convert.ToInt16(temp.Substring(1, 2), 16);
                                        if (_CmdCnt == 1)
                                        {
                                            AskPort.DiscardInBuffer();
                                            AskPort.DiscardOutBuffer();
                                            Thread.Sleep(100);
                                            AskPort.Close();
                                            return message;
                                        }
                                    }
                                }
                                else if (temp.Contains("*"))
                                {
                                    AskPort.DiscardInBuffer();
                                    AskPort.DiscardOutBuffer();
                                    Thread.Sleep(100);
                                    AskPort.Close();
                                    return message;
                                }
                                // Restarting the poll counter gives each new line its own timeout
                                // of about 500 ms, unlike AskCOMPort's single overall limit.
                                i = 0;
                                Cnt++;
                                temp = string.Empty;
                            }
                            else
                            {
                                temp += Convert.ToString((char)nRead);
                            }
                        }
                        Thread.Sleep(1);
                    }
                    //Close port.
                    AskPort.DiscardInBuffer();
                    AskPort.DiscardOutBuffer();
                    Thread.Sleep(100);
                    AskPort.Close();
                }
                //Error proc in port process.
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    AskPort.Close();
                }
            }
            // On timeout or exception, the lines gathered so far are returned, together with
            // whatever count was set.
            return message;
        }

        /// <summary>
        /// Adds up the UTF-16 code of every character and returns the low byte as two uppercase hex
        /// digits. For example, "AB" gives 65 + 66 = 131 = 0x83, so "83". Overflow of the 16-bit
        /// sum wraps without affecting the low byte.
        /// </summary>
        private string CalculateCheckSum(string _str)
        {
            char[] ch = _str.ToCharArray();
            UInt16 CheckSum = 0;
            for (int i = 0; i < ch.Length; i++)
            {
                CheckSum += Convert.ToUInt16(ch[i]);
            }
            return (CheckSum & 0x00ff).ToString("X2");
        }

        #endregion

        #region List ID Setting
        /// <summary>
        /// Sends the visible tab's list to the device in packets of up to ten ranges. Each packet
        /// is header, data, checksum and CR, sent with AskCOMPort. Only the reply to the last
        /// packet is compared with "!P6A7"; replies to earlier packets are discarded. An empty list
        /// sends a fixed header with no data.
        /// </summary>
        private void btnSetlistID_P1_Click(object sender, EventArgs e)
        {
            string snd_data = string.Empty;
            string sCMD = string.Empty;
            string sChkSUM = string.Empty;
            string rsp_str = string.Empty;
            int Cnt = 0;
            int iPacketCount;

            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                // iPacketCount is the number of 10-entry packets, rounded up. For example, 10
                // entries give 1 and 11 give 2. It is compared with 1 later to choose a
                // single-packet header.
                iPacketCount = (int)(CAN1STDDGV_RowNo / 10);
                if ((CAN1STDDGV_RowNo % 10) > 0)
                    iPacketCount++;

                for (int i = 0; i < CAN1STDDGV_RowNo; i++)
                {
                    // Flushes before the eleventh entry is appended: at 80 characters, ten
                    // 8-character entries are already waiting.
                    if ((snd_data.Length + 8) > 80)
                    {
                        if (Cnt == 0)
                        {
                            // The first packet of a multi-packet set carries the packet count in
                            // hex, then "00", then the total entry count. For example, 25 entries
                            // give iPacketCount 3 and a header of "$P6@030019".
                            sCMD = "$P6@" + iPacketCount.ToString("X2") + "00" + CAN1STDDGV_RowNo.ToString("X2");
                        }
                        else
                        {
                            // Middle packets carry their sequence number. With 25 entries the
                            // packets are the '@' header packet, then "$P6~01", then the final
                            // "$P6*02" holding 5 entries.
                            sCMD = "$P6~" + Cnt.ToString("X2");
                        }
                        sChkSUM = CalculateCheckSum(sCMD + snd_data);
                        // The reply is cleared straight away; only the final packet's reply
                        // decides the message shown.
                        rsp_str = AskCOMPort(COMPort, sCMD + snd_data + sChkSUM + "\r");
                        Cnt++;
                        snd_data = string.Empty;
                        rsp_str = string.Empty;
                    }

                    // Each range becomes 8 characters: a "0" plus the 3-digit start and a "0" plus
                    // the 3-digit end, so 123-1FF becomes "01230" + "1FF" with its leading "0",
                    // that is "012301FF". This relies on both strings being exactly three
                    // characters.
                    snd_data += "0" + CAN1STDFrame[i].str_canid_start +
                                "0" + CAN1STDFrame[i].str_canid_end;
                    Thread.Sleep(0);
                }

                if (snd_data != string.Empty)
                {
                    // Exactly ten entries never trigger a flush in the loop, so they go as one
                    // packet with header "$P6@0100" and "0A" for the count.
                    if (iPacketCount == 1)
                    {
                        sCMD = "$P6@0100" + CAN1STDDGV_RowNo.ToString("X2");
                    }
                    else
                    {
                        // For 20 entries the loop flushed the first ten with Cnt 0, so the last
                        // ten go as "$P6*01".
                        sCMD = "$P6*" + Cnt.ToString("X2");
                    }
                    sChkSUM = CalculateCheckSum(sCMD + snd_data);
                    rsp_str = AskCOMPort(COMPort, sCMD + snd_data + sChkSUM + "\r");
                }
                else
                {
                    // With no entries, a fixed header and its checksum are sent with no range
                    // data.
                    sCMD = "$P6@010";
                    snd_data = string.Empty;
                    sChkSUM = CalculateCheckSum(sCMD + snd_data);
                    rsp_str = AskCOMPort(COMPort, sCMD + snd_data + sChkSUM + "\r");
                }

                // Any other reply, including the empty string returned on timeout or port error,
                // is reported as failure.
                if (rsp_str == "!P6A7")
                {
                    MessageBox.Show("Setting OK. All setting will take effect after rebooting the module.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Setting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                // Extended entries are 16 characters each (8-digit start plus 8-digit end), so the
                // 160-character limit also gives ten per packet. The headers add an 'e', and the
                // first header uses "01" where the standard one uses "00". For example, 12 entries
                // send "$P6@e02010C" followed by "$P6*e01".
                iPacketCount = (int)(CAN1EXTDGV_RowNo / 10);
                if ((CAN1EXTDGV_RowNo % 10) > 0)
                    iPacketCount++;
                for (int i = 0; i < CAN1EXTDGV_RowNo; i++)
                {
                    if ((snd_data.Length + 16) > 160)
                    {
                        if (Cnt == 0)
                        {
                            sCMD = "$P6@e" + iPacketCount.ToString("X2") + "01" + CAN1EXTDGV_RowNo.ToString("X2");
                        }
                        else
                        {
                            sCMD = "$P6~e" + Cnt.ToString("X2");
                        }
                        sChkSUM = CalculateCheckSum(sCMD + snd_data);
                        rsp_str = AskCOMPort(COMPort, sCMD + snd_data + sChkSUM + "\r");
                        Cnt++;
                        snd_data = string.Empty;
                        rsp_str = string.Empty;
                    }

                    // Uses the 8-digit strings as they are, with no padding added; this relies on
                    // the Leave and load code having padded them.
                    snd_data += CAN1EXTFrame[i].str_canid_start +
                                CAN1EXTFrame[i].str_canid_end;
                    Thread.Sleep(0);
                }

                if (snd_data != string.Empty)
                {
                    if (iPacketCount == 1)
                    {
                        sCMD = "$P6@e0101" + CAN1EXTDGV_RowNo.ToString("X2");
                    }
                    else
                    {
                        sCMD = "$P6*e" + Cnt.ToString("X2");
                    }
                    sChkSUM = CalculateCheckSum(sCMD + snd_data);
                    rsp_str = AskCOMPort(COMPort, sCMD + snd_data + sChkSUM + "\r");
                }
                else
                {
                    // Fixed extended header sent when the list is empty.
                    sCMD = "$P6@e010";
                    snd_data = string.Empty;
                    sChkSUM = CalculateCheckSum(sCMD + snd_data);
                    rsp_str = AskCOMPort(COMPort, sCMD + snd_data + sChkSUM + "\r");
                }

                // Only the final packet's reply is checked, as for standard IDs.
                if (rsp_str == "!P6A7")
                {
                    MessageBox.Show("Setting OK. All setting will take effect after rebooting the module.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Setting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        /// <summary>
        /// Requests the visible tab's list from the device and parses each reply line by its first
        /// character. '@' lines give the total count and the first entries, '~' lines hold ten
        /// entries, and the '*' line holds the rest. The list is then replaced with up to the table
        /// limit of entries, in device order and unsorted. When the reply count is 0, the list is
        /// left as it was.
        /// </summary>
        private void btnGetlistID_P1_Click(object sender, EventArgs e)
        {
            string[] rsp_str = new string[70];
            string temp = string.Empty;
            int rsp_count = 0;

            if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageSTD_P1"])
            {
                UInt16[] tempStart = new UInt16[DGVListSTDSuppMaxRowCount];
                UInt16[] tempEnd = new UInt16[DGVListSTDSuppMaxRowCount];
                UInt16 ListSize = 0;

                #region Send Get List Command
                // Asks for the standard list; the reply lines and the '@' packet count come back
                // together.
                rsp_str = AskCOMPortReturnArray(COMPort, "#P60\r", out rsp_count);
                if (rsp_count == 0)
                {
                    // An error reply, no reply or a failed port leaves the list as it is.
                    MessageBox.Show("Getting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                for (int packet = 0; packet < rsp_count; packet++)
                {
                    if (rsp_str[packet][0] == '@')
                    {
                        // Characters 3-4 of the header hold the total entry count in hex. For
                        // example, "@0317..." means 3 packets and 0x17 = 23 entries.
                        temp = rsp_str[packet].Substring(3, 2);
                        CAN1STDFIDListSize = Convert.ToUInt16(temp, 16);
                        // The header line holds at most ten entries; a shorter list has all its
                        // entries here.
                        if (CAN1STDFIDListSize > 10)
                        {
                            for (int entry = 0; entry < 10; entry++)
                            {
                                // Header entries start at character 5 and take 6 characters each:
                                // 3 for start, then 3 for end. Entry 0 uses characters 5-7 and
                                // 8-10, and entry 1 starts at 11.
                                tempStart[entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 5, 3), 16);
                                tempEnd[entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 8, 3), 16);
                            }
                        }
                        else
                        {
                            for (int entry = 0; entry < CAN1STDFIDListSize; entry++)
                            {
                                tempStart[entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 5, 3), 16);
                                tempEnd[entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 8, 3), 16);
                            }
                        }
                    }
                    if (rsp_str[packet][0] == '~')
                    {
                        for (int entry = 0; entry < 10; entry++)
                        {
                            tempStart[packet * 10 + entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 3, 3), 16);
                            tempEnd[packet * 10 + entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 6, 3), 16);
                        }
                    }
                    if (rsp_str[packet][0] == '*')
                    {
                        // The last packet holds the remainder: 23 entries leave 3 for slots 20-22,
                        // and an exact multiple such as 20 leaves a full 10.
                        int Addrnum = CAN1STDFIDListSize % 10;
                        if (Addrnum == 0)
                        {
                            Addrnum = 10;
                        }
                        for (int entry = 0; entry < Addrnum; entry++)
                        {
                            tempStart[packet * 10 + entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 3, 3), 16);
                            tempEnd[packet * 10 + entry] = Convert.ToUInt16(rsp_str[packet].Substring((entry * 6) + 6, 3), 16);
                        }
                    }
                }
                #endregion

                #region Update List Data
                // Parsing is finished before this point, so the current list is only cleared once
                // a reply has been read.
                this.dataGridView1.Rows.Clear();
                this.DataTable_CAN1STDDGV.Rows.Clear();
                for (int i = 0; i < DGVListSTDSuppMaxRowCount; i++)
                {
                    this.CAN1STDFrame[i] = new CANFilterListFrame();
                }

                CAN1STDDGV_RowNo = 0;
                CAN1STDDGV_SelectedRowNo = -1;
                // Keeps at most 128 entries, even if the device reports more.
                ListSize = (CAN1STDFIDListSize <= DGVListSTDSuppMaxRowCount) ? CAN1STDFIDListSize : DGVListSTDSuppMaxRowCount;
                for (uint i = 0; i < ListSize; i++)
                {
                    this.CAN1STDFrame[i].CANID_Start = tempStart[i];
                    this.CAN1STDFrame[i].CANID_End = tempEnd[i];
                    // Builds 3-digit uppercase hex text from the 11-bit value, so 0x5 becomes
                    // "005".
                    this.CAN1STDFrame[i].str_canid_start = Convert.ToString(tempStart[i] & 0x7ff, 16).ToUpper().PadLeft(3, '0');
                    this.CAN1STDFrame[i].str_canid_end = Convert.ToString(tempEnd[i] & 0x7ff, 16).ToUpper().PadLeft(3, '0');
                    DataTable_CAN1STDDGV.Rows.Add(CAN1STDFrame[i].str_canid_start,
                                                    CAN1STDFrame[i].str_canid_end,
                                                    CAN1STDFrame[i].CANID_Start,
                                                    CAN1STDFrame[i].CANID_End);
                    this.dataGridView1.Rows.Add(i,
                                    CAN1STDFrame[i].str_canid_start,
                                        CAN1STDFrame[i].str_canid_end);
                }
                // The count is set after the loop, equal to the number of rows just added.
                CAN1STDDGV_RowNo = ListSize;
                #endregion
            }
            else if (tabctlCANIDlist_P1.SelectedTab == tabctlCANIDlist_P1.TabPages["tabPageEXT_P1"])
            {
                // Parse buffers have 128 slots, while the extended list itself is capped at 64
                // below.
                UInt32[] tempStart = new UInt32[128];
                UInt32[] tempEnd = new UInt32[128];
                UInt32 ListSize = 0;

                #region Send Get List Command
                // Asks for the extended list and takes the same early exit when no count comes
                // back.
                rsp_str = AskCOMPortReturnArray(COMPort, "#P61\r", out rsp_count);
                if (rsp_count == 0)
                {
                    // An error reply, no reply or a failed port leaves the list as it is.
                    MessageBox.Show("Getting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                for (int packet = 0; packet < rsp_count; packet++)
                {
                    if (rsp_str[packet][0] == '@')
                    {
                        temp = rsp_str[packet].Substring(3, 2);
                        // The extended header uses the same layout: a hex total at characters 3-4.
                        CAN1EXTFIDListSize = Convert.ToUInt16(temp, 16);
                        if (CAN1EXTFIDListSize > 10)
                        {
                            for (int entry = 0; entry < 10; entry++)
                            {
                                // Extended entries take 16 characters each: 8 for start, then 8
                                // for end. In the header line they start at character 5, so entry
                                // 1's start is at 21.
                                tempStart[entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 5, 8), 16);
                                tempEnd[entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 13, 8), 16);
                            }
                        }
                        else
                        {
                            for (int entry = 0; entry < CAN1EXTFIDListSize; entry++)
                            {
                                tempStart[entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 5, 8), 16);
                                tempEnd[entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 13, 8), 16);
                            }
                        }
                    }
                    if (rsp_str[packet][0] == '~')
                    {
                        for (int entry = 0; entry < 10; entry++)
                        {
                            // In '~' lines the entries start at character 3, and the line index
                            // times ten gives the first slot.
                            tempStart[packet * 10 + entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 3, 8), 16);
                            tempEnd[packet * 10 + entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 11, 8), 16);
                        }
                    }
                    if (rsp_str[packet][0] == '*')
                    {
                        // The remainder rule is the same as for standard IDs: the count modulo
                        // ten, with zero meaning a full ten.
                        int Addrnum = CAN1EXTFIDListSize % 10;
                        if (Addrnum == 0)
                        {
                            Addrnum = 10;
                        }
                        for (int entry = 0; entry < Addrnum; entry++)
                        {
                            tempStart[packet * 10 + entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 3, 8), 16);
                            tempEnd[packet * 10 + entry] = Convert.ToUInt32(rsp_str[packet].Substring((entry * 16) + 11, 8), 16);
                        }
                    }
                }
                #endregion

                #region Update List Data
                // The extended list is cleared only after its reply has been parsed.
                this.dataGridView2.Rows.Clear();
                this.DataTable_CAN1EXTDGV.Rows.Clear();
                for (int i = 0; i < DGVListEXTSuppMaxRowCount; i++)
                {
                    this.CAN1EXTFrame[i] = new CANFilterListFrame();
                }

                CAN1EXTDGV_RowNo = 0;
                CAN1EXTDGV_SelectedRowNo = -1;
                // Keeps at most 64 extended entries.
                ListSize = (CAN1EXTFIDListSize <= DGVListEXTSuppMaxRowCount) ? CAN1EXTFIDListSize : DGVListEXTSuppMaxRowCount;
                for (uint i = 0; i < ListSize; i++)
                {
                    this.CAN1EXTFrame[i].CANID_Start = tempStart[i];
                    this.CAN1EXTFrame[i].CANID_End = tempEnd[i];
                    // Builds 8-digit uppercase hex text from the 29-bit value.
                    this.CAN1EXTFrame[i].str_canid_start = Convert.ToString(tempStart[i] & 0x1fffffff, 16).ToUpper().PadLeft(8, '0');
                    this.CAN1EXTFrame[i].str_canid_end = Convert.ToString(tempEnd[i] & 0x1fffffff, 16).ToUpper().PadLeft(8, '0');
                    DataTable_CAN1EXTDGV.Rows.Add(CAN1EXTFrame[i].str_canid_start,
                                                    CAN1EXTFrame[i].str_canid_end,
                                                    CAN1EXTFrame[i].CANID_Start,
                                                    CAN1EXTFrame[i].CANID_End);
                    this.dataGridView2.Rows.Add(i,
                                    CAN1EXTFrame[i].str_canid_start,
                                        CAN1EXTFrame[i].str_canid_end);
                }
                CAN1EXTDGV_RowNo = ListSize;
                #endregion
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container the designer uses for components; Dispose frees it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tab control whose page Name keys ("tabPageSTD_P1" and "tabPageEXT_P1") every
        /// tab-dependent handler looks up.
        /// </summary>
        private System.Windows.Forms.TabControl tabctlCANIDlist_P1;
        private System.Windows.Forms.TabPage tabPageSTD_P1;
        private System.Windows.Forms.TabPage tabPageEXT_P1;
        private System.Windows.Forms.Button btnSaveFile_P1;
        private System.Windows.Forms.Button btnLoadFile_P1;
        private System.Windows.Forms.Button btnDelRow_P1;
        private System.Windows.Forms.Button btnClearTable_P1;
        private System.Windows.Forms.Button btnGetlistID_P1;
        private System.Windows.Forms.Button btnSetlistID_P1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAddSTDID_P1;
        private System.Windows.Forms.TextBox txtEndSTDID_P1;
        private System.Windows.Forms.TextBox txtStartSTDID_P1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAddEXTID_P1;
        private System.Windows.Forms.TextBox txtEndEXTID_P1;
        private System.Windows.Forms.TextBox txtStartEXTID_P1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dataGridView1;

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events; all four ID boxes share one
        /// KeyPress handler. MaxLength 3 and 8 limit typed IDs so that hex parsing fits a UInt32.
        /// The initial texts "000"-"7FF" and "00000000"-"1FFFFFFF" offer the full range by default.
        /// Both grids are read-only and block user-added and user-deleted rows, so grid rows change
        /// only through the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabctlCANIDlist_P1 = new System.Windows.Forms.TabControl();
            this.tabPageSTD_P1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddSTDID_P1 = new System.Windows.Forms.Button();
            this.txtEndSTDID_P1 = new System.Windows.Forms.TextBox();
            this.txtStartSTDID_P1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageEXT_P1 = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAddEXTID_P1 = new System.Windows.Forms.Button();
            this.txtEndEXTID_P1 = new System.Windows.Forms.TextBox();
            this.txtStartEXTID_P1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSetlistID_P1 = new System.Windows.Forms.Button();
            this.btnGetlistID_P1 = new System.Windows.Forms.Button();
            this.btnSaveFile_P1 = new System.Windows.Forms.Button();
            this.btnLoadFile_P1 = new System.Windows.Forms.Button();
            this.btnDelRow_P1 = new System.Windows.Forms.Button();
            this.btnClearTable_P1 = new System.Windows.Forms.Button();
            this.tabctlCANIDlist_P1.SuspendLayout();
            this.tabPageSTD_P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPageEXT_P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctlCANIDlist_P1
            // 
            this.tabctlCANIDlist_P1.Controls.Add(this.tabPageSTD_P1);
            this.tabctlCANIDlist_P1.Controls.Add(this.tabPageEXT_P1);
            this.tabctlCANIDlist_P1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabctlCANIDlist_P1.ItemSize = new System.Drawing.Size(68, 18);
            this.tabctlCANIDlist_P1.Location = new System.Drawing.Point(12, 12);
            this.tabctlCANIDlist_P1.Name = "tabctlCANIDlist_P1";
            this.tabctlCANIDlist_P1.SelectedIndex = 0;
            this.tabctlCANIDlist_P1.Size = new System.Drawing.Size(363, 479);
            this.tabctlCANIDlist_P1.TabIndex = 1;
            this.tabctlCANIDlist_P1.SelectedIndexChanged += new System.EventHandler(this.tabctlCANIDlist_P1_SelectedIndexChanged);
            // 
            // tabPageSTD_P1
            // 
            this.tabPageSTD_P1.BackColor = System.Drawing.Color.Transparent;
            this.tabPageSTD_P1.Controls.Add(this.dataGridView1);
            this.tabPageSTD_P1.Controls.Add(this.groupBox2);
            this.tabPageSTD_P1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageSTD_P1.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTD_P1.Name = "tabPageSTD_P1";
            this.tabPageSTD_P1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTD_P1.Size = new System.Drawing.Size(355, 453);
            this.tabPageSTD_P1.TabIndex = 0;
            this.tabPageSTD_P1.Text = "Standard ID";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 91);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(355, 359);
            this.dataGridView1.TabIndex = 8;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupBox2.Controls.Add(this.btnAddSTDID_P1);
            this.groupBox2.Controls.Add(this.txtEndSTDID_P1);
            this.groupBox2.Controls.Add(this.txtStartSTDID_P1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 92);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Acceptance CAN ID (HEX)";
            // 
            // btnAddSTDID_P1
            // 
            this.btnAddSTDID_P1.Location = new System.Drawing.Point(299, 29);
            this.btnAddSTDID_P1.Name = "btnAddSTDID_P1";
            this.btnAddSTDID_P1.Size = new System.Drawing.Size(50, 31);
            this.btnAddSTDID_P1.TabIndex = 4;
            this.btnAddSTDID_P1.Text = "Add";
            this.btnAddSTDID_P1.UseVisualStyleBackColor = true;
            this.btnAddSTDID_P1.Click += new System.EventHandler(this.btnAddSTDID_P1_Click);
            // 
            // txtEndSTDID_P1
            // 
            this.txtEndSTDID_P1.Location = new System.Drawing.Point(193, 35);
            this.txtEndSTDID_P1.MaxLength = 3;
            this.txtEndSTDID_P1.Name = "txtEndSTDID_P1";
            this.txtEndSTDID_P1.Size = new System.Drawing.Size(88, 27);
            this.txtEndSTDID_P1.TabIndex = 3;
            this.txtEndSTDID_P1.Text = "7FF";
            this.txtEndSTDID_P1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndSTDID_P1.TextChanged += new System.EventHandler(this.txtEndSTDID_P1_TextChanged);
            this.txtEndSTDID_P1.Leave += new System.EventHandler(this.txtEndSTDID_P1_Leave);
            this.txtEndSTDID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            // 
            // txtStartSTDID_P1
            // 
            this.txtStartSTDID_P1.Location = new System.Drawing.Point(56, 35);
            this.txtStartSTDID_P1.MaxLength = 3;
            this.txtStartSTDID_P1.Name = "txtStartSTDID_P1";
            this.txtStartSTDID_P1.Size = new System.Drawing.Size(88, 27);
            this.txtStartSTDID_P1.TabIndex = 29;
            this.txtStartSTDID_P1.Text = "000";
            this.txtStartSTDID_P1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartSTDID_P1.TextChanged += new System.EventHandler(this.txtStartSTDID_P1_TextChanged);
            this.txtStartSTDID_P1.Leave += new System.EventHandler(this.txtStartSTDID_P1_Leave);
            this.txtStartSTDID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "To";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // tabPageEXT_P1
            // 
            this.tabPageEXT_P1.Controls.Add(this.dataGridView2);
            this.tabPageEXT_P1.Controls.Add(this.groupBox3);
            this.tabPageEXT_P1.Location = new System.Drawing.Point(4, 22);
            this.tabPageEXT_P1.Name = "tabPageEXT_P1";
            this.tabPageEXT_P1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEXT_P1.Size = new System.Drawing.Size(355, 453);
            this.tabPageEXT_P1.TabIndex = 1;
            this.tabPageEXT_P1.Text = "Extended ID";
            this.tabPageEXT_P1.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(0, 91);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.Size = new System.Drawing.Size(355, 362);
            this.dataGridView2.TabIndex = 9;
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupBox3.Controls.Add(this.btnAddEXTID_P1);
            this.groupBox3.Controls.Add(this.txtEndEXTID_P1);
            this.groupBox3.Controls.Add(this.txtStartEXTID_P1);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(355, 90);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Acceptance CAN ID (HEX)";
            // 
            // btnAddEXTID_P1
            // 
            this.btnAddEXTID_P1.Location = new System.Drawing.Point(299, 29);
            this.btnAddEXTID_P1.Name = "btnAddEXTID_P1";
            this.btnAddEXTID_P1.Size = new System.Drawing.Size(50, 31);
            this.btnAddEXTID_P1.TabIndex = 4;
            this.btnAddEXTID_P1.Text = "Add";
            this.btnAddEXTID_P1.UseVisualStyleBackColor = true;
            this.btnAddEXTID_P1.Click += new System.EventHandler(this.btnAddEXTID_P1_Click);
            // 
            // txtEndEXTID_P1
            // 
            this.txtEndEXTID_P1.Location = new System.Drawing.Point(193, 35);
            this.txtEndEXTID_P1.MaxLength = 8;
            this.txtEndEXTID_P1.Name = "txtEndEXTID_P1";
            this.txtEndEXTID_P1.Size = new System.Drawing.Size(100, 27);
            this.txtEndEXTID_P1.TabIndex = 31;
            this.txtEndEXTID_P1.Text = "1FFFFFFF";
            this.txtEndEXTID_P1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndEXTID_P1.TextChanged += new System.EventHandler(this.txtEndEXTID_P1_TextChanged);
            this.txtEndEXTID_P1.Leave += new System.EventHandler(this.txtEndEXTID_P1_Leave);
            this.txtEndEXTID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            // 
            // txtStartEXTID_P1
            // 
            this.txtStartEXTID_P1.Location = new System.Drawing.Point(56, 35);
            this.txtStartEXTID_P1.MaxLength = 8;
            this.txtStartEXTID_P1.Name = "txtStartEXTID_P1";
            this.txtStartEXTID_P1.Size = new System.Drawing.Size(100, 27);
            this.txtStartEXTID_P1.TabIndex = 29;
            this.txtStartEXTID_P1.Text = "00000000";
            this.txtStartEXTID_P1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartEXTID_P1.TextChanged += new System.EventHandler(this.txtStartEXTID_P1_TextChanged);
            this.txtStartEXTID_P1.Leave += new System.EventHandler(this.txtStartEXTID_P1_Leave);
            this.txtStartEXTID_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSTDID_P1_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(162, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "To";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "From";
            // 
            // btnSetlistID_P1
            // 
            this.btnSetlistID_P1.BackColor = System.Drawing.Color.LightGray;
            this.btnSetlistID_P1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetlistID_P1.Location = new System.Drawing.Point(218, 497);
            this.btnSetlistID_P1.Name = "btnSetlistID_P1";
            this.btnSetlistID_P1.Size = new System.Drawing.Size(157, 37);
            this.btnSetlistID_P1.TabIndex = 7;
            this.btnSetlistID_P1.Text = "Set CAN Standard IDs";
            this.btnSetlistID_P1.UseVisualStyleBackColor = false;
            this.btnSetlistID_P1.Click += new System.EventHandler(this.btnSetlistID_P1_Click);
            // 
            // btnGetlistID_P1
            // 
            this.btnGetlistID_P1.BackColor = System.Drawing.Color.LightGray;
            this.btnGetlistID_P1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetlistID_P1.Location = new System.Drawing.Point(16, 497);
            this.btnGetlistID_P1.Name = "btnGetlistID_P1";
            this.btnGetlistID_P1.Size = new System.Drawing.Size(161, 37);
            this.btnGetlistID_P1.TabIndex = 6;
            this.btnGetlistID_P1.Text = "Get CAN Standard IDs";
            this.btnGetlistID_P1.UseVisualStyleBackColor = false;
            this.btnGetlistID_P1.Click += new System.EventHandler(this.btnGetlistID_P1_Click);
            // 
            // btnSaveFile_P1
            // 
            this.btnSaveFile_P1.BackColor = System.Drawing.Color.LightGray;
            this.btnSaveFile_P1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveFile_P1.Location = new System.Drawing.Point(382, 125);
            this.btnSaveFile_P1.Name = "btnSaveFile_P1";
            this.btnSaveFile_P1.Size = new System.Drawing.Size(105, 37);
            this.btnSaveFile_P1.TabIndex = 2;
            this.btnSaveFile_P1.Text = "Save File";
            this.btnSaveFile_P1.UseVisualStyleBackColor = false;
            this.btnSaveFile_P1.Click += new System.EventHandler(this.btnSaveFile_P1_Click);
            // 
            // btnLoadFile_P1
            // 
            this.btnLoadFile_P1.BackColor = System.Drawing.Color.LightGray;
            this.btnLoadFile_P1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadFile_P1.Location = new System.Drawing.Point(382, 215);
            this.btnLoadFile_P1.Name = "btnLoadFile_P1";
            this.btnLoadFile_P1.Size = new System.Drawing.Size(105, 37);
            this.btnLoadFile_P1.TabIndex = 3;
            this.btnLoadFile_P1.Text = "Load File";
            this.btnLoadFile_P1.UseVisualStyleBackColor = false;
            this.btnLoadFile_P1.Click += new System.EventHandler(this.btnLoadFile_P1_Click);
            // 
            // btnDelRow_P1
            // 
            this.btnDelRow_P1.BackColor = System.Drawing.Color.LightGray;
            this.btnDelRow_P1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelRow_P1.Location = new System.Drawing.Point(382, 309);
            this.btnDelRow_P1.Name = "btnDelRow_P1";
            this.btnDelRow_P1.Size = new System.Drawing.Size(105, 37);
            this.btnDelRow_P1.TabIndex = 4;
            this.btnDelRow_P1.Text = "Delete Row";
            this.btnDelRow_P1.UseVisualStyleBackColor = false;
            this.btnDelRow_P1.Click += new System.EventHandler(this.btnDelRow_P1_Click);
            // 
            // btnClearTable_P1
            // 
            this.btnClearTable_P1.BackColor = System.Drawing.Color.LightGray;
            this.btnClearTable_P1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearTable_P1.Location = new System.Drawing.Point(382, 402);
            this.btnClearTable_P1.Name = "btnClearTable_P1";
            this.btnClearTable_P1.Size = new System.Drawing.Size(105, 37);
            this.btnClearTable_P1.TabIndex = 5;
            this.btnClearTable_P1.Text = "Clear Table";
            this.btnClearTable_P1.UseVisualStyleBackColor = false;
            this.btnClearTable_P1.Click += new System.EventHandler(this.btnClearTable_P1_Click);
            // 
            // Filterconfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 546);
            this.Controls.Add(this.btnSetlistID_P1);
            this.Controls.Add(this.btnClearTable_P1);
            this.Controls.Add(this.btnDelRow_P1);
            this.Controls.Add(this.btnGetlistID_P1);
            this.Controls.Add(this.btnLoadFile_P1);
            this.Controls.Add(this.btnSaveFile_P1);
            this.Controls.Add(this.tabctlCANIDlist_P1);
            this.Name = "Filterconfig";
            this.Text = "Filterconfig";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabctlCANIDlist_P1.ResumeLayout(false);
            this.tabPageSTD_P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageEXT_P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
