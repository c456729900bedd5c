/*
 * Reads and writes the settings of a serial-to-CAN converter module over a serial port, and saves
 * or loads them as INI files. Reading is a chain: GetModuleInfoCmd sends one query per step, each
 * reply goes to AssignFillControl, which fills the controls through a Fill method and then starts
 * the next step. Writing mirrors this: ConfigModule builds a command, and AssignConfigControl
 * compares the reply with ConfigMsg before moving on. Both chains share _Procedure as the current
 * step, and FirmwareVer, read first when a live module is opened, chooses which steps and formats
 * are used. Each query opens, uses and closes its own SerialPort, and filter banks move in frames
 * of 20 bytes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;     //引入API

namespace UART2CAN_Utility
{
    public partial class Configuation : Form
    {
        //===================================================================
        //				Variable Define
        //===================================================================
        [DllImport("kernel32")]
         //写INI文件
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Reads the value under section and key into retVal, at most size characters, or copies
        /// def when the key is missing. Every caller here passes a 255-character buffer and the
        /// text "Read Failed!!" as default.
        /// </summary>
        [DllImport("kernel32")]
        //读INI文件
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #region delegate

        /// <summary>
        /// Callback shape that DataReceived uses to hand a complete reply line, without its CR, to
        /// the form's thread through Invoke.
        /// </summary>
        private delegate void GetStringHandler(string msg);
        /// <summary>
        /// Target for lines received while _SerialRecState is 1.
        /// </summary>
        private GetStringHandler m_GetModuleInfoCmd = null;
        /// <summary>
        /// Target for lines received while _SerialRecState is 2.
        /// </summary>
        private GetStringHandler m_ConfigModuleCmd = null;

        private delegate void SetControlTextHandler(Control ctl, int type, string msg);

        #endregion

        /// <summary>
        /// Port handed in by the main form. DataReceived reads from it, and CloseSerialPort
        /// unhooks, closes and disposes it when this form closes. Queries and writes do not use it:
        /// they open a fresh port by name through AskCOMPort and its variants.
        /// </summary>
        private SerialPort _spPcPort = null;
        /// <summary>
        /// Name and baud rate copied from the passed port at construction.
        /// </summary>
        private string _PcPortName;
        private int _Baudrate;
        /// <summary>
        /// Selects what DataReceived does with incoming text. 0 reads it and drops it, 1 passes
        /// each CR-terminated line to m_GetModuleInfoCmd, and 2 passes it to m_ConfigModuleCmd. The
        /// filter read sets it to 1, and the end of a read or an upload sets it back to 0.
        /// </summary>
        private byte _SerialRecState = 0;   
        /// <summary>
        /// Counts 100 ms timer ticks since data last arrived. DataReceived and the filter read
        /// reset it to 0.
        /// </summary>
        private int _TimeCounter = 0;
        /// <summary>
        /// Tick count at which timer1_Tick gives up. TimerInit sets it to 2000 / 100 = 20, which is
        /// about two seconds.
        /// </summary>
        private int _TimeOut;
        /// <summary>
        /// INI file used by StoreConfiguration and ReadConfiguration. The third constructor sets
        /// it, and so do the File menu dialogs.
        /// </summary>
        private string _iniFilePath;

        /// <summary>
        /// When true, Load fills the form from _iniFilePath and locks editing, and the module is
        /// never queried.
        /// </summary>
        private bool _IsReadOnlyConfig;
        /// <summary>
        /// Collects characters in DataReceived until a CR completes a line. It is emptied after
        /// each line.
        /// </summary>
        private string _RecStringBuf = "";
        private string[] _CommunicationList;

        /// <summary>
        /// Owner window. It is made visible again when this form closes, and it stays null with the
        /// parameterless constructor.
        /// </summary>
        private ConverterUtility _MainForm;
        private string _ModuleName;
        /// <summary>
        /// Expected acknowledgement for each write step, indexed by _Procedure. AssignConfigControl
        /// moves on only when the reply equals ConfigMsg[_Procedure]. Entry 6 is the final
        /// acknowledgement of a filter upload; the frames before it are checked by their echoed
        /// sector number instead.
        /// </summary>
        private string[] ConfigMsg = new string[10]{"!P0A1","!P1A2","!P2A3","!P3A4","!P4A5","!P5A6","!P6A7","!U76","!P8A9","!P9AA"};
        /// <summary>
        /// Largest number of specific CAN IDs the Add button accepts. FillFirmwareVersion lowers it
        /// to 10 for firmware below 102 and otherwise keeps it at 100.
        /// </summary>
        private int MaxCIDNum = 100;
        /// <summary>
        /// Module firmware as a number such as 210. It stays 210 until FillFirmwareVersion reads
        /// the module. The read-only INI path never queries, so it treats every key gated by
        /// version as present.
        /// </summary>
        private int FirmwareVer = 210;
        /// <summary>
        /// Number of grid rows in use. Rows at index _sCIDcount and above are empty slots kept from
        /// DataGridViewInit.
        /// </summary>
        private int _sCIDcount = 0;
        /// <summary>
        /// Number of 11-bit entries in the grid. SortAddCANIDTable keeps them in rows 0 to
        /// _20A_Count - 1, with the 29-bit entries after them.
        /// </summary>
        private int _20A_Count = 0;
        /// <summary>
        /// Path of AutoLoad.txt in the program's startup folder.
        /// </summary>
        private string _AutoLoadFilePath = System.Windows.Forms.Application.StartupPath + "\\AutoLoad.txt";
        /// <summary>
        /// Holds up to 2058 bytes of a .flt filter file read by OpenCANIDFile. ConfigCANFilter
        /// sends it sector by sector.
        /// </summary>
        private byte[] _CANIDByteAry = new byte[2058];
        /// <summary>
        /// Bytes per filter frame in both directions. 20 bytes become 40 hex characters in a frame.
        /// </summary>
        private byte _SectorByteSize = 20;
        /// <summary>
        /// Index of the filter frame being sent, or expected next. The upload and the read both use
        /// it.
        /// </summary>
        private byte _CurrentSector = 0;
        /// <summary>
        /// Total number of filter frames. Zero means no upload is in progress, and in that case
        /// ConfigCANFilter opens a file first.
        /// </summary>
        private byte _SectionCount = 0;
        /// <summary>
        /// Bytes in the last filter frame, 1 to 20, after OpenCANIDFile has run.
        /// </summary>
        private int _remainder = 0;
        private int _quotient = 0;
        /// <summary>
        /// Added to a CAN baud index above 8 to form the code sent to the module. The
        /// "User-defined" entry, index 9, becomes 9 + 6 = 15 and is sent as "F".
        /// </summary>
        private int _SetDefBaudValue = 6;// To match file data for CAN baud 10K~125K.
        /// <summary>
        /// Current step of the read or write chain. GetModuleInfoCmd and ConfigModule set it before
        /// sending, and the reply handlers switch on it.
        /// </summary>
        private int _Procedure = 0;

        /// <summary>
        /// These three tables, together with the fields below from ErrRepCANID to CAN_RepInv, are
        /// handed to MBMasterConfig when Modbus Master is chosen, and copied back from it when that
        /// window closes.
        /// </summary>
        private DataTable dtMBRCmd = new DataTable();//modbus master 功能页数据commands
        private DataTable dtMBRCANMapping = new DataTable();//modbus master 功能页数据commands
        private DataTable dtMBTCmd = new DataTable();//modbus master 功能页数据commands
        /// <summary>
        /// Port name opened by every AskCOMPort call. The second constructor copies it from the
        /// passed port.
        /// </summary>
        private string COMPort = string.Empty;
        private string ErrRepCANID = "7FF";
        private int MBGroupNum = 0;
        private int ErrRepCANSpec = 0;
        private bool EnableRepErr = false;
        private bool IsPassively = false;
        private uint SlaveRepTimeout = 100;
        private uint CAN_RepInv = 1;
        /// <summary>
        /// Filled through the out parameter of AskCOMPortReturnArray. AssignFillControlA uses it as
        /// the number of frames to parse.
        /// </summary>
        private int _CmdCnt = 0;          //响应命令条数计数值
        /// <summary>
        /// Reset to 0 whenever AssignFillControlA meets a first frame.
        /// </summary>
        private int count = 0;

        /// <summary>
        /// Public mirror of the CAN FD checkbox, 1 when checked and 0 when not.
        /// ckbEnCANFD_CheckedChanged and FillCAN keep it in step.
        /// </summary>
        public int MasterFD = 0;

        /// <summary>
        /// Becomes true once FillCAN has run in the read chain. Until then, mode changes made while
        /// filling controls do not open the Modbus Master window and do not run the Uart Switch
        /// version check.
        /// </summary>
        private bool LoadFinished = false;
        /// <summary>
        /// Writer for the .flt file chosen in readCANFilterToolStripMenuItem_Click. FillCANFilter
        /// closes it on the last frame, or timer1_Tick closes it on timeout.
        /// </summary>
        private BinaryWriter bw;
        /// <summary>
        /// Set by FillCANFilter when it reaches a closing record or a record of unknown type.
        /// </summary>
        private bool _IsReceived;

        //***********************************************************************
        //                   U2C processing function
        //***********************************************************************
        #region Main process

        public Configuation()
        {
            // Designer-only constructor: the port, the main form and the module name stay unset.
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a live module. It keeps the passed port and main form, and copies the
        /// port name into COMPort, the name every query and write opens.
        /// </summary>
        public Configuation(ConverterUtility mainForm, SerialPort serialPort, string mName, bool IsReadOnlyConfig)
        {
            InitializeComponent();
            _ModuleName = mName;
            _IsReadOnlyConfig = IsReadOnlyConfig;
            _spPcPort = serialPort;
            _PcPortName = serialPort.PortName;
            COMPort = _spPcPort.PortName;
            _Baudrate = serialPort.BaudRate;
            _MainForm = mainForm;
        }
        /// <summary>
        /// Variant for viewing a saved file. It also takes the INI path that ReadConfiguration
        /// reads when IsReadOnlyConfig is true.
        /// </summary>
        public Configuation(ConverterUtility mainForm, SerialPort serialPort, string mName, bool IsReadOnlyConfig,string fileName)
        {
            InitializeComponent();
            _ModuleName = mName;
            _IsReadOnlyConfig = IsReadOnlyConfig;
            _spPcPort = serialPort;
            _PcPortName = serialPort.PortName;           
            _Baudrate = serialPort.BaudRate;
            _MainForm = mainForm;
            _iniFilePath = fileName;
        }


        //===========================================================================================

        private void fomConfiguation_Load(object sender, EventArgs e)
        {
            // Setup runs before anything is read. FillCAN and ReadConfiguration set selected
            // indexes and depend on the item lists and change handlers that these init methods
            // create.
            FormInit();
            ComboBoxInit();
            CheckBoxInit();
            RadioButtonInit();
            TextBoxInit();
            GroupBoxInit();
            DataGridViewInit();
            TimerInit();
            // Both counters restart at zero, so rows read from the module or from a file fill the
            // grid from row 0.
            _sCIDcount = 0;
            _20A_Count = 0;
            if (_IsReadOnlyConfig)
            {
                ReadConfiguration();//Read configuration from saved text file.
                // Read-only: every editing control is locked, but the grid stays enabled so its
                // list can still be scrolled.
                cbCommunicationMode.Enabled = false;
                this.gpCANPort.Enabled = false;
                this.gpCOMPort.Enabled = false;
                this.gpPairConnection.Enabled = false;
                this.btnDefaultsConfig.Enabled = false;
                this.btnSettingModule.Enabled = false;
                this.gpCANIDType.Enabled = false;
                this.tbModbusAddr.Enabled = false;
                this.btnAddSpecialCID.Enabled = false;
                this.btnDelete.Enabled = false;
                this.tbSpecialCID.Enabled = false;
                this.dgvSpecialCIDList.Enabled = true;
                this.fileToolStripMenuItem.Enabled = false;                
                return;
            }
            else
            {
                // Live module: starts the read chain. The chain queries step by step on the form's
                // thread and blocks the form until the last reply arrives or a step times out.
                LoadModuleConfig();
            }
        }
        
        //***************************************************************************

        //===============================================================================================
        // Function : FormInit
        //===============================================================================================
        private void FormInit()    
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
        }

        //*********************************************************
        private void Configuation_FormClosed(object sender, FormClosedEventArgs e)
        {
           // The shared port is unhooked, closed and disposed here, so it cannot be used again
           // after this form closes. The main form is then shown again.
           CloseSerialPort();
           if (_MainForm != null)
           {
               _MainForm.Visible = true;
           }
        }
        /// <summary>
        /// Re-enables editing after a transfer. The Pair Connection and Modbus groups come back
        /// only when the selected mode (index 1 or 2) uses them.
        /// </summary>
        private void EnableAllControls()
        {
            this.gpCANPort.Enabled = true;
            this.gpCOMPort.Enabled = true;
            if (cbCommunicationMode.SelectedIndex == 1)
            {         
                this.gpPairConnection.Enabled = true;
            }
            if (cbCommunicationMode.SelectedIndex == 2)
            {
                this.gpModbus.Enabled = true;
            }

            this.btnDefaultsConfig.Enabled = true;
            this.btnSettingModule.Enabled = true;
            cbCommunicationMode.Enabled = true;
        }

        /// <summary>
        /// Locks the editing controls while a read or write chain runs, so values cannot change
        /// between steps.
        /// </summary>
        private void DisableAllControls()
        {
            this.gpCANPort.Enabled = false;
            this.gpCOMPort.Enabled = false;
            this.gpModbus.Enabled = false;
            this.gpPairConnection.Enabled = false;
            this.btnDefaultsConfig.Enabled = false;
            this.btnSettingModule.Enabled = false;
            cbCommunicationMode.Enabled = false;
        }

        private void TimerInit()
        {
            // The timer starts disabled; only the filter read turns it on.
            this.timer1.Enabled = false;
            this.timer1.Interval = 100;
            _TimeCounter = 0;
            _TimeOut = 2000/timer1.Interval;//2s time out.
        }

        //===========================================================================================
        // Function : ComboBoxInit
        //===========================================================================================
        private void ComboBoxInit()   //combobox初始化
        {
        //------Communication mode------------            
            //Set mode combobox items
            _CommunicationList = new string[5] { "Normal", "Pair Connection", "Modbus Slave", "Modbus Master", "Uart Switch" };
            // Set_ComboBox_Items takes the items and the index to select. The position of a mode
            // in this list is the mode number that ConfigCAN sends and FillCAN reads at position
            // 29, so reordering the list changes what is written.
            CommonFunction.Set_ComboBox_Items(cbCommunicationMode, 0, _CommunicationList);//set select item mode index.
            cbCommunicationMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached after the default is selected, so filling the list does not
            // run it.
            cbCommunicationMode.SelectedIndexChanged += new EventHandler(CommunicationMode_ComboBoxSelectedIndexChangeEvent);

            //------COM Port------------
            string[] _cbm = new string[14] { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600", "" };
            // Index + 2 is the baud code sent by ConfigCOMPort and stored in INI files: 300 is
            // code 2, and 115200 (index 9, the default) is code 11. FillCOMPort maps codes 2 to 13
            // back to indexes 0 to 11 and every other code to index 12.
            CommonFunction.Set_ComboBox_Items(cbCOMBaudrate, 9, _cbm);
            cbCOMBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;            
            string[] _cdbm = new string[4] { "5", "6", "7", "8" };
            // The index is sent, not the bit count: 8 data bits is index 3.
            CommonFunction.Set_ComboBox_Items(cbDataBit, 3, _cdbm);
            cbDataBit.DropDownStyle = ComboBoxStyle.DropDownList;            
            string[] _csbm = new string[2] { "1", "2" };
            CommonFunction.Set_ComboBox_Items(cbStopBit, 0, _csbm);
            cbStopBit.DropDownStyle = ComboBoxStyle.DropDownList;            
            string[] _cpm = new string[3] { "None", "Odd", "Even" };
            CommonFunction.Set_ComboBox_Items(cbParity, 0, _cpm);
            cbParity.DropDownStyle = ComboBoxStyle.DropDownList;            
            string[] _ccsm = new string[2] { "No", "Yes" };
            CommonFunction.Set_ComboBox_Items(cbChecksum, 0, _ccsm);
            cbChecksum.DropDownStyle = ComboBoxStyle.DropDownList;            
            string[] _cerm = new string[2] { "No", "Yes"};
            CommonFunction.Set_ComboBox_Items(cbErrorResponse, 0, _cerm);
            cbErrorResponse.DropDownStyle = ComboBoxStyle.DropDownList;            
            string[] _ctsm = new string[2] { "No", "Yes" };
            CommonFunction.Set_ComboBox_Items(cbTimeStamp, 0, _ctsm);
            cbTimeStamp.DropDownStyle = ComboBoxStyle.DropDownList;            
        //-------CAN Port----------
            string[] _CANmodebm = new string[] { "2.0A", "2.0B" };
            // Index 0 is 2.0A with 3-digit IDs, and index 1 is 2.0B with 8-digit IDs. ConfigCAN
            // sends the index and FillCAN reads it back.
            CommonFunction.Set_ComboBox_Items(cbCANmode, 0, _CANmodebm);
            cbCANmode.DropDownStyle = ComboBoxStyle.DropDownList;            
            string[] _CANbm = new string[10] { "10", "20", "50", "100", "125", "250", "500", "800", "1000", "User-defined" };
            // The default is index 4, 125 k bps. Indexes 0 to 8 are sent unchanged. Index 9
            // unlocks tbCANBaudrate for a free value, which is sent by ConfigCANBaud or
            // ConfigCANBaud_N.
            CommonFunction.Set_ComboBox_Items(cbCANBaudrate, 4, _CANbm);
            cbCANBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCANBaudrate.SelectedIndexChanged += new EventHandler(CANBaudrate_ComboBoxSelectedIndexChangeEvent);            
            string[] _eocm = new string[5] {"None", "CR", "LF", "CR-LF", "LF-CR" };
            // The index is sent as one digit at the end of the CAN record. Index 0 (None) changes
            // which Pair Connection boxes are editable.
            CommonFunction.Set_ComboBox_Items(cbEndofChar, 0, _eocm);
            cbEndofChar.DropDownStyle = ComboBoxStyle.DropDownList;            
            cbEndofChar.SelectedIndexChanged += new EventHandler(EndofChar_ComboBoxSelectedIndexChangeEvent);     

            //CAN ID Offset
            string[] _Uart2CANIDOffset = new string[8] { "0", "1", "2", "3", "4", "5", "6", "7" };
            // Eight offsets, 0 to 7, each sent as one hex digit by ConfigUartSwitch.
            CommonFunction.Set_ComboBox_Items(cbUartIDoffset, 0, _Uart2CANIDOffset);
            cbUartIDoffset.DropDownStyle = ComboBoxStyle.DropDownList;

            //CAN ID length
            string[] _Uart2CANIDlength = new string[5] { "0", "1", "2", "3", "4"};
            // Five lengths suit 2.0B. cbCANmode_SelectedIndexChanged and FillCAN cut the list to 0
            // to 2 for 2.0A.
            CommonFunction.Set_ComboBox_Items(cbUartIDlength, 0, _Uart2CANIDlength);
            cbUartIDlength.DropDownStyle = ComboBoxStyle.DropDownList;

            //uart switch DIR
            string[] _UartSwitchDIR= new string[3] { "Bidirection", "Uart -> CAN", "CAN -> Uart" };
            // The direction index is sent as one digit. Index 0 is both ways.
            CommonFunction.Set_ComboBox_Items(cbUartSwitchDIR, 0, _UartSwitchDIR);
            cbUartSwitchDIR.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        //========================================================================
        // Function : CheckBoxInit
        //========================================================================
        private void CheckBoxInit()
        {
            // Response-with-ID starts disabled because End of Command starts at None.
            // EndofChar_ComboBoxSelectedIndexChangeEvent enables it for any other terminator.
            this.ckbEnCANFilter.Checked = false; 
            this.ckbEnCANFD.Checked = false;
            this.ckbResponseCANID.Checked = false;
            this.ckbResponseCANID.Enabled = false;
            this.ckbFixTxCANID.Checked = true;
        }

        //===============================================================
        // Function : RadioButtonInit
        //===============================================================
        private void RadioButtonInit()
        {
            // The handler is attached after the first Checked assignment, so startup does not
            // rewrite tbSpecialCID. It runs when rdb11bitID is checked and when it is unchecked,
            // and that is how it also covers the 29-bit choice.
            rdb11bitID.Checked = true;
            rdb11bitID.CheckedChanged += new EventHandler(rdb11bitID_CheckedChanged);
            rdb29bitID.Checked = false;
        }

        //===============================================================
        // Function : GroupBoxInit
        //===============================================================       
        private void GroupBoxInit()
        {
            // The Modbus and Pair Connection groups start locked until the mode handler or
            // EnableAllControls opens the one the mode needs.
            gpModbus.Enabled = false;
            gpPairConnection.Enabled = false;
        }

        //==========================================================================
        // Function : TextBoxInit  
        //==========================================================================
        private void TextBoxInit()
        {
            //------Pair Connection
            tbFixedTxCANID.Text = "001";
            // Three hex digits fit an 11-bit ID, which is the startup CAN mode.
            // cbCANmode_SelectedIndexChanged raises the limit to 8 for 2.0B.
            tbFixedTxCANID.MaxLength = 3;
            tbFixedTxCANID.TextAlign = HorizontalAlignment.Center;
            tbFixedTxCANID.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_HexNum);
            tbDefaultTxCANID.Text = "001";
            tbDefaultTxCANID.MaxLength = 3;
            tbDefaultTxCANID.TextAlign = HorizontalAlignment.Center;
            tbDefaultTxCANID.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_HexNum);

            //-----CAN Port---------
            //tbUserBaudrate
            tbCANBaudrate.Text = "83.333";
            // MaxLength 7 fits values such as 83.333 in k bps. ConfigCANBaud multiplies the value
            // by 1000 before sending.
            tbCANBaudrate.MaxLength = 7;
            tbCANBaudrate.TextAlign = HorizontalAlignment.Center;
            tbCANBaudrate.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_FloatNum);
            tbCANBaudrate.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0);
            // Editable only while the CAN baud is User-defined; see
            // CANBaudrate_ComboBoxSelectedIndexChangeEvent.
            tbCANBaudrate.Enabled = false;

            //------Modbus RTU----------
            //tbModbusAddr
            tbModbusAddr.Text = "01";
            // Two hex digits, which ConfigModbus sends exactly as typed.
            tbModbusAddr.MaxLength = 2;
            tbModbusAddr.TextAlign = HorizontalAlignment.Center;
            tbModbusAddr.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_HexNum);
            tbModbusAddr.Validated += new EventHandler(CommonFunction.TBValidated_Text_2_0);            
            //tbSpecialCID
            tbSpecialCID.Text = "001";
            tbSpecialCID.MaxLength = 3;
            tbSpecialCID.TextAlign = HorizontalAlignment.Center;
            tbSpecialCID.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_HexNum);

            // rdb11bitID_CheckedChanged swaps this validator for the 8-digit one when 29-bit is
            // chosen.
            tbSpecialCID.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);

            tbPairCTimeout.Text = "500";
            // Both Pair timeout boxes start disabled. Choosing Pair Connection, or an End of
            // Command of None, enables them. ConfigPairNoneTimeout sends them as whole numbers.
            tbPairCTimeout.MaxLength = 10;
            tbPairCTimeout.TextAlign = HorizontalAlignment.Center;
            tbPairCTimeout.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_DecNum);
            tbPairCTimeout.Enabled = false;
            //**************************************************
            tbPairUTimeout.Text = "3000";
            tbPairUTimeout.MaxLength = 10;
            tbPairUTimeout.TextAlign = HorizontalAlignment.Center;
            tbPairUTimeout.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_DecNum);
            tbPairUTimeout.Enabled = false;

            //**************************************************
            tbCANFDBaudrate.Text = "1000.00";
            // The CAN FD data baud in k bps, editable only while CAN FD is checked.
            // tbCANFDBaudrate_Leave keeps it between 100 and 10000.
            tbCANFDBaudrate.MaxLength = 7;
            tbCANFDBaudrate.TextAlign = HorizontalAlignment.Center;
            tbCANFDBaudrate.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_FloatNum);
            tbCANFDBaudrate.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0);
            tbCANFDBaudrate.Enabled = false;
            //**************************************************
            tbCANSP.Text = "87.5";
            // Sample point in percent with one decimal. ConfigCANSP sends it multiplied by 10.
            tbCANSP.MaxLength = 4;
            tbCANSP.TextAlign = HorizontalAlignment.Center;
            tbCANSP.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_FloatNum);
            tbCANSP.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0);

            tbCANDataSP.Text = "87.5";
            tbCANDataSP.MaxLength = 4;
            tbCANDataSP.TextAlign = HorizontalAlignment.Center;
            tbCANDataSP.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_FloatNum);
            tbCANDataSP.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0);

            // The acceptance code and mask boxes are hidden. FillCAN still writes the two filter
            // fields of the CAN record into them.
            tbACCcode.Visible = false;
            tbACCmask.Visible = false;
            lbACC.Visible = false;
            lbACM.Visible = false;
            lbHex1.Visible = false;
            lbHex2.Visible = false;
        
        }
        //==========================================================================
        // Function : DataGridViewInit  
        //==========================================================================
        private void DataGridViewInit()
        {
            //DataGridView    
            //define column headers and variable    
            string[] _Column_Header = new string[] { "Mode", "ID (hex)" };
            // Two columns, Mode and ID. The code here stores "11-bit" or "29-bit" in element 0 of
            // a row and the hex ID text in element 1.
            byte[] _Column_Width = new byte[] { 45, 80 };  
            CommonFunction.Add_DGV_Columns(dgvSpecialCIDList, _Column_Header, _Column_Width);
            //define rows
            CommonFunction.Add_DGV_Rows(dgvSpecialCIDList, MaxCIDNum, 16);
            // All MaxCIDNum rows exist from the start. Rows are filled in place by index, never
            // added.
            dgvSpecialCIDList.RowHeadersWidth = 40;
            // Read-only, with no adding or deleting by the user, so rows change only through the
            // Add and Delete buttons, the readers and the Defaults reset.
            dgvSpecialCIDList.ReadOnly = true;
            dgvSpecialCIDList.AllowUserToResizeColumns = false;
            dgvSpecialCIDList.AllowUserToResizeRows = false;
            dgvSpecialCIDList.AllowUserToAddRows = false;
            dgvSpecialCIDList.AllowUserToDeleteRows = false;
            dgvSpecialCIDList.MultiSelect = false;
            dgvSpecialCIDList.ScrollBars = ScrollBars.Vertical;
            dgvSpecialCIDList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSpecialCIDList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        }

        //=====================================================================================================
        // Function : LoadModuleConfig
        //=====================================================================================================
        private void LoadModuleConfig()
        {
            // The read chain starts with the firmware version (step 7), which then goes on to step 0.
            GetModuleInfoCmd(7);
        }

        //*****************************************************************************************
        private void btnSettingModule_Click(object sender, EventArgs e)
        {
            ConfigureModule();            
        }

        private void ConfigureModule()
        {
            // The controls stay locked until step 5 answers, or until a filter upload finishes or
            // fails; those are the places that call EnableAllControls.
            DisableAllControls();
            ConfigModule(0);
        }

        /// <summary>
        /// Builds and sends the command for one write step, then hands the reply to
        /// AssignConfigControl, which calls back here with the next step. The whole chain is
        /// therefore a set of nested calls on the form's thread, each blocked in AskCOMPort until
        /// its reply arrives or its polling runs out.
        /// </summary>
        private void ConfigModule(int procedure)
        {
            string rMsg = string.Empty;
            switch (procedure)
            {
                case 0:
                    _Procedure = 0;
                    rMsg = AskCOMPort(COMPort, ConfigCOMPort());

                    break;
                case 1:
                    _Procedure = 1;
                    rMsg = AskCOMPort(COMPort, ConfigCAN());
                    break;
                case 2:
                    _Procedure = 2;
                    // Firmware below 102 gets the five-digit baud command; later firmware gets the
                    // six-digit one.
                    if (FirmwareVer < 102)
                    {
                        rMsg = AskCOMPort(COMPort, ConfigCANBaud());
                    }
                    else
                    {
                        rMsg = AskCOMPort(COMPort, ConfigCANBaud_N());
                    }
                    break;
                case 3:
                    _Procedure = 3;
                    rMsg = AskCOMPort(COMPort, ConfigModbus());
                    break;
                case 4:
                    _Procedure = 4;
                    rMsg = AskCOMPort(COMPort, ConfigPairNoneTimeout());
                    break;
                case 5:
                    _Procedure = 5;
                    if (FirmwareVer < 102)
                    {
                        // Firmware below 102 gets the whole ID list in one command. Later firmware
                        // gets frames of 20 IDs.
                        rMsg = AskCOMPort(COMPort, ConfigCID2MAD());
                    }
                    else
                    {
                        rMsg = AskCOMPort(COMPort, ConfigCID2MAD_N());
                    }
                    break;
                case 6:
                    // Step 6 sends the next frame of the filter bank. The reply check below is
                    // skipped for it, because ConfigCANFilter checks the reply of each frame.
                    _Procedure = 6;
                    ConfigCANFilter();
                    break;
                case 7:
                    _Procedure = 7;
                    rMsg = AskCOMPort(COMPort, ConfigUartSwitch());
                    break;
                case 8:
                    _Procedure = 8;
                    rMsg = AskCOMPort(COMPort, ConfigCANFDBaud());
                    break;
                case 9:
                    _Procedure = 9;
                    rMsg = AskCOMPort(COMPort, ConfigCANSP());
                    break;
            }
            if (procedure != 6)
            {
                AssignConfigControl(rMsg);
            }
        }

        //========================================================================================
        // 依次送出 ConfigMsg[] 做為命令字串送給模組
        //========================================================================================
        private void AssignConfigControl(string msg)
        {
            // Switches on _Procedure, which ConfigModule set just before sending, and on success
            // calls ConfigModule with the next step. A failed step shows an error titled with its
            // step number, and the chain stops there.
            switch (_Procedure)
            {
                case 0:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        ConfigModule(1);
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed!!!", "0", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 1:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        ConfigModule(2);
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed!!!", "1", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        ConfigModule(3);
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed!!!", "2", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3:
                    // The step after the Modbus step depends on firmware. Below 102 it jumps
                    // straight to the ID list (5). Above 200 it writes the Uart Switch settings
                    // (7) and then the timeouts (4). Otherwise it goes to the timeouts (4). Steps
                    // 4, 8 and 9 then run in that order, ending at 5.
                    if (FirmwareVer < 102)
                    {
                        if (msg == ConfigMsg[_Procedure])
                        {
                            ConfigModule(5);
                        }
                        else
                        {
                            MessageBox.Show("Setting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (FirmwareVer > 200)
                    {
                        if (msg == ConfigMsg[_Procedure])
                        {
                            ConfigModule(7);
                        }
                        else
                        {
                            MessageBox.Show("Setting Failed!!!", "3", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (msg == ConfigMsg[_Procedure])
                        {
                            ConfigModule(4);
                        }
                        else
                        {
                            MessageBox.Show("Setting Failed!!!", "3", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case 4:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        ConfigModule(8);
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed!!!", "4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 5:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        MessageBox.Show("Setting OK. All setting will take effect after rebooting the module.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Setting OK. All setting will take effect after rebooting the module.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Step 5 closes the write chain: the receive state goes back to discarding and
                    // the controls unlock.
                    _SerialRecState = 0;
                    EnableAllControls();
                    break;
                case 6:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        MessageBox.Show("Setting OK. All setting will take effect after rebooting the module.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _SerialRecState = 0;
                        _SectionCount = 0;
                        EnableAllControls();
                    }
                    else
                    {
                        // A reply to a filter frame is seven characters. Characters 3 and 4 must
                        // repeat the sector just sent as two hex digits, and characters 5 and 6
                        // must be the checksum of the first five. After sector 0x0C, for example,
                        // the reply must carry "0C" at 3–4. On a match the next sector is sent.
                        if (msg.Length == 7)
                        {
                            string sCheckSum = CommonFunction.CalculateChecksum(msg.ToCharArray(0, 5)).ToString("X2");
                            if (sCheckSum == msg.Substring(5, 2))
                            {
                                if (_CurrentSector.ToString("X2") == msg.Substring(3, 2))
                                {
                                    _CurrentSector++;
                                    ConfigModule(6);
                                }
                                else
                                {
                                    MessageBox.Show("Setting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    EnableAllControls();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Setting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                EnableAllControls();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Setting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            EnableAllControls();
                        }
                    }
                    break;
                case 7:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        ConfigModule(4);
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed !!!", "7", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MessageBox.Show(string.Format("{0},{1}", msg,ConfigMsg[_Procedure]));
                    }
                    break;
                case 8:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        ConfigModule(9);
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed!!!", "8", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 9:
                    if (msg == ConfigMsg[_Procedure])
                    {
                        ConfigModule(5);
                    }
                    else
                    {
                        MessageBox.Show("Setting Failed!!!", "9", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
               
            }
        }

        //************************COM Port setting**********************************
        private string ConfigCOMPort()
        {
            string msg = "$P009";
            // Example with the defaults (115200 8N1, no checksum, no error response, no
            // timestamp): the indexes give "0B", "3", "0", "0", "0" and (0 << 1) + 0 = "0". The
            // text before checksum and CR is therefore "$P0090B30000".
            msg += (cbCOMBaudrate.SelectedIndex + 2).ToString("X2");
            msg += cbDataBit.SelectedIndex.ToString("D");
            msg += cbStopBit.SelectedIndex.ToString("D");
            msg += cbParity.SelectedIndex.ToString("D");
            msg += cbChecksum.SelectedIndex.ToString("D");
            // Timestamp and error response share one digit: timestamp is bit 1 and error response
            // is bit 0, so choosing Yes for both gives 3. FillCOMPort splits the same digit back
            // into the two boxes.
            msg += ((cbTimeStamp.SelectedIndex << 1) + cbErrorResponse.SelectedIndex).ToString("D");
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }
        //********************Scan time***************
        private string ConfigPairNoneTimeout()
        {
            string msg = "$P412";
            // Both timeouts are sent as 8 hex digits each. For example, 500 gives "000001F4" and
            // 3000 gives "00000BB8". The double is cast to uint, so fractions are dropped.
            // In Uart Switch mode the switch timeout boxes are sent, as File > Save writes them.
            bool uartSwitch = cbCommunicationMode.SelectedIndex == 4;
            msg += ((uint)Convert.ToDouble((uartSwitch ? tbSwitchCTimeout : tbPairCTimeout).Text)).ToString("X8");
            msg += ((uint)Convert.ToDouble((uartSwitch ? tbSwitchUTimeout : tbPairUTimeout).Text)).ToString("X8");
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }

        //*****************CAN mode and Baudrate***********************************
        private string ConfigCAN()
        { 
            // The body after "$P122" has fixed widths, and FillCAN reads the reply at the same
            // offsets. In order: mode, baud code, filter flag, two 8-digit filter fields sent as
            // zeros, the 8-digit CAN ID, communication mode, fixed-ID flag, response flag,
            // terminator index and FD flag. That is 32 characters before the checksum.
            string msg = "$P122";
            msg += cbCANmode.SelectedIndex.ToString("D");
            // Index 9 becomes 15, sent as "F", through _SetDefBaudValue. Indexes 0 to 8 go out
            // unchanged as one hex digit.
            if (cbCANBaudrate.SelectedIndex > 8)
                msg += (cbCANBaudrate.SelectedIndex + _SetDefBaudValue).ToString("X");
            else
                msg += (cbCANBaudrate.SelectedIndex).ToString("X");
            if (ckbEnCANFilter.Checked)
                msg += "1";
            else
                msg += "0";
            msg += "00000000"; //filter mask
            msg += "00000000"; //filter code
            // An 11-bit ID is padded to 8 characters with five zeros, so "001" becomes "00000001".
            // A 2.0B ID is sent as typed, up to 8 digits. In Uart Switch mode with an ID length of
            // 0, the switch's default ID is sent instead of the Pair Connection ID.
            if (cbCANmode.SelectedIndex == 0)
            {
                if (cbCommunicationMode.SelectedIndex == 4 && cbUartIDlength.SelectedIndex == 0) //uart switch
                    msg += ("00000" + tbDefaultTxCANID.Text); //CAN ID
                else
                    msg += ("00000" + tbFixedTxCANID.Text); //CAN ID
            }
            else
            {
                if (cbCommunicationMode.SelectedIndex == 4 && cbUartIDlength.SelectedIndex == 0) //uart switch
                    msg += (tbDefaultTxCANID.Text);
                else 
                    msg += (tbFixedTxCANID.Text); //CAN ID
            } 
            msg += cbCommunicationMode.SelectedIndex.ToString("D");
            if (ckbFixTxCANID.Checked)
                msg += "1";
            else
                msg += "0";
            // In mode 4 the response flag comes from the Uart Switch checkbox; in every other mode
            // it comes from the Pair Connection checkbox.
            if (cbCommunicationMode.SelectedIndex == 4)
            {
                if (ckbSwitchResponseCANID.Checked)
                    msg += "1";
                else
                    msg += "0";
            }
            else
            {
                if (ckbResponseCANID.Checked)
                    msg += "1";
                else
                    msg += "0";
            }
            msg += cbEndofChar.SelectedIndex.ToString("D");
            if (ckbEnCANFD.Checked)
                msg += "1";
            else
                msg += "0";
            //計算checksum
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }

        private string ConfigCANBaud()
        {
            // The value in k bps is multiplied by 1000 to give bits per second, truncated, and
            // sent as 5 hex digits: 125 becomes 125000, "1E848". FillCANBaud divides by 1000 on
            // the way back.
            string msg = "$P207";
            msg += ((Int32)(Convert.ToDouble(this.tbCANBaudrate.Text) * 1000.0)).ToString("X5");
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }

        private string ConfigCANBaud_N()
        {
            // Same value in 6 hex digits, so 125 gives "01E848". Used for firmware 102 and later.
            string msg = "$P208";
            msg += ((Int32)(Convert.ToDouble(this.tbCANBaudrate.Text) * 1000)).ToString("X6");
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }

        //CANFD ADD 20200805 START
        private string ConfigCANFDBaud()
        {
            // Same encoding as ConfigCANBaud_N: 1000 k bps gives 1000000, sent as "0F4240".
            string msg = "$P808";
            msg += ((Int32)(Convert.ToDouble(this.tbCANFDBaudrate.Text) * 1000)).ToString("X6");
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }
		private string ConfigCANSP()
        {
            // Each sample point multiplied by 10 in 3 hex digits, nominal first, then data. 87.5
            // and 80 give "36B" and "320".
            string msg = "$P908";
            msg += ((Int32)(Convert.ToDouble(this.tbCANSP.Text) * 10)).ToString("X3");
            msg += ((Int32)(Convert.ToDouble(this.tbCANDataSP.Text) * 10)).ToString("X3");
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }
        //CANFD ADD 20200805 END
		
        //***************MODBUS ADDRESS********************************************
        private string ConfigModbus()
        {
            // The two hex digits of the Modbus address follow the header as typed.
            string msg = "$P304";
            msg += tbModbusAddr.Text;
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }

        //*************CAN filter***************************************************
        private bool OpenCANIDFile()
        {
            // Loads a .flt file into _CANIDByteAry and works out how many frames to send. Example:
            // 2058 bytes split into 102 full frames with 18 bytes left, so _SectionCount is 103
            // and the last frame carries 18 bytes. A 40-byte file gives 2 frames, with _remainder
            // set to 20 so that the last frame is full.
            int _filesize = 0;
            bool returnvalue = false; 
            OpenFileDialog _openfiledialog = new OpenFileDialog();
            _openfiledialog.Filter = "FLT Files (*.flt)|*.flt";
            _openfiledialog.FilterIndex = 1;
            _openfiledialog.Multiselect = false;
            if (_openfiledialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Open needs an existing file. Only the first 2058 bytes are read, and
                // the count actually read drives the division.
                FileStream stream = File.Open(_openfiledialog.FileName, FileMode.Open);
                BinaryReader br = new BinaryReader(stream);
                _filesize = br.Read(_CANIDByteAry, 0, 2058);//2058 bytes        
                br.Close();
                _quotient = Math.DivRem(_filesize, _SectorByteSize, out _remainder);
                if (_remainder > 0)
                    _SectionCount = (byte)(_quotient + 1);
                else
                {
                    _SectionCount = (byte)_quotient;
                    _remainder = _SectorByteSize;
                }
                _CurrentSector = 0;            
                returnvalue = true;
            }
            else
            {
                // On cancel, the receive state returns to discarding and nothing else changes.
                _SerialRecState = 0;  
            }
            return returnvalue;
        }

        // $P6@yy0000000000000000000000000000000000000000zz 20 bytes send @ yy yyy header
        // $P6~yy0000000000000000000000000000000000000000zz 20 bytes send ~ yy yyy header
        // $P6*yy0000000000000000zz < 20 bytes send * yy yyy finish
        private void ConfigCANFilter()
        {
            // Sends one filter frame per call. With _SectionCount at 0 it first loads a file and
            // sends the "@" frame, whose header carries the frame count rather than a sector
            // index. Later calls send "~" frames of 20 bytes, then a final "*" frame of _remainder
            // bytes, each headed by _CurrentSector in two hex digits. AssignConfigControl advances
            // _CurrentSector and calls back for the next frame.
            byte _sCheckSum = 0;
            // Byte offset of the current sector: sector 3 starts at byte 60.
            int _TempIndexPointer = _CurrentSector * _SectorByteSize;
            string _ConfigMsg = "";   

            if (_SectionCount == 0)
            {
               
                if (OpenCANIDFile()) 
                {
                    DisableAllControls();
                    _ConfigMsg = "$P6@" + _SectionCount.ToString("X2");
                    int id = 0;
                    for (int i = 0; i < _SectorByteSize; i++)
                    {
                        _ConfigMsg += _CANIDByteAry[id].ToString("X2");
                        id++;
                    }
                }
                else
                {
                    // The file dialog was cancelled: nothing is sent.
                    return;
                }
            }
            else
            {
                // The last sector index is _SectionCount - 1, so a transfer of 103 frames ends
                // with sector 0x66.
                if (_CurrentSector == (_SectionCount - 1))
                {
                    _ConfigMsg = "$P6*" + _CurrentSector.ToString("X2");
                    int id = _TempIndexPointer;
                    for (int i = 0; i < _remainder; i++)
                    {
                        _ConfigMsg += _CANIDByteAry[id].ToString("X2");
                        id++;
                    }
                }
                else
                {
                    _ConfigMsg = "$P6~" + _CurrentSector.ToString("X2");
                    int id = _TempIndexPointer;
                    for (int i = 0; i < _SectorByteSize; i++)
                    {
                        _ConfigMsg += _CANIDByteAry[id].ToString("X2");
                        id++;
                    }
                }
            }
            // The checksum covers the whole frame text, header included, and goes in before the
            // CR.
            _sCheckSum = CommonFunction.CalculateChecksum(_ConfigMsg);
            _ConfigMsg += _sCheckSum.ToString("X2");
            AssignConfigControl(AskCOMPort(COMPort, _ConfigMsg + '\r'));
        }

        //**********************add specific CAN ID to memory address**********************
        // $P5 SIDA SIDB 0000 EID1 EID2 EID3 EID0 checksum 40 ascii code
        private string ConfigCID2MAD()
        {
            // Older format: every ID goes into one command as 8 hex characters, with no count
            // field. The 11-bit ID 0x123 becomes "0000" + "23" + "01", the low byte before the top
            // three bits. A 29-bit ID gets bit 31 set, so 0x456 becomes 0x80000456, sent as bytes
            // 2, 3, 0, 1: "00805604".
            string _ConfigMsg = "$P5";
            UInt32 _value = 0;
            string[] _rowValue = new string[2];
            for (int i = 0; i < _sCIDcount; i++)
            {
                _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, i);
                if (_rowValue[0] == "11-bit")
                {
                    _value = UInt32.Parse(_rowValue[1], System.Globalization.NumberStyles.HexNumber);
                    _ConfigMsg += "0000";
                    _ConfigMsg += (_value & 0x00000ff).ToString("X2");
                    _ConfigMsg += ((_value >> 8) & 0x00000007).ToString("X2");
                }
                else
                {
                    _value = 0x80000000 + UInt32.Parse(_rowValue[1], System.Globalization.NumberStyles.HexNumber);                                                  
                    _ConfigMsg += ((_value >> 16) & 0x000000ff).ToString("X2");
                    _ConfigMsg += ((_value >> 24) & 0x000000ff).ToString("X2");
                    _ConfigMsg += (_value & 0x000000ff).ToString("X2");
                    _ConfigMsg += ((_value >> 8) & 0x000000ff).ToString("X2");                                     
                }                
            }
            _ConfigMsg += CommonFunction.CalculateChecksum(_ConfigMsg).ToString("X2");
            _ConfigMsg += '\r';
            return _ConfigMsg;
        }

        /// <summary>
        /// Newer format, with at most 20 IDs (160 characters) per frame. _pack_cnt is the frame
        /// count rounded up, so 45 IDs give 3. Every frame but the last is sent from inside the
        /// loop and its reply is not checked. The last frame is returned for ConfigModule to send
        /// and check.
        /// </summary>
        private string ConfigCID2MAD_N()
        {
            string _ConfigMsg = "";
            UInt32 _value = 0;
            string[] _rowValue = new string[2];

            int j = 0;
            int _pack_cnt = 0;
            string _ConfigMsgStr = string.Empty, _ConfigMsgSendStr = string.Empty,_tempstr=string.Empty;

            _pack_cnt = _sCIDcount/20;
            if(0 < (_sCIDcount%20))
            {
                _pack_cnt ++;
            }           

            for (int i = 0; i < _sCIDcount;i++)
            {

                 // Reaching the 21st, 41st and later IDs sends the 20 collected so far. The first
                 // frame is "$P5@" + frame count + total IDs, so 45 IDs give "$P5@032D". Later
                 // frames are "$P5~" + frame index, such as "$P5~01".
                 if((_ConfigMsgStr.Length+8) > 160)
                 {
                     if(0 == j)
                     {
                         _ConfigMsg = "$P5@" + _pack_cnt.ToString("X2") + _sCIDcount.ToString("X2");
                     }
                     else
                     {
                         _ConfigMsg = "$P5~" + j.ToString("X2");
                     }
                     // Uses this class's own CalculateCheckSum, the low byte of the character sum.
                     _tempstr = CalculateCheckSum(_ConfigMsg + _ConfigMsgStr);
                     AskCOMPort(COMPort,_ConfigMsg + _ConfigMsgStr + _tempstr + "\r");
                     j++;   
                     _ConfigMsgStr = string.Empty;
                     _tempstr = string.Empty;
                 }

                _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, i);
                if (_rowValue[0] == "11-bit")
                {
                    _value = UInt32.Parse(_rowValue[1], System.Globalization.NumberStyles.HexNumber);
                    // 11-bit IDs go out most significant byte first here, so 0x123 is sent as
                    // "00000123". The readers keep only its last three characters.
                    _ConfigMsgStr += "0000";
                    _ConfigMsgStr += ((_value >> 8) & 0x00000007).ToString("X2");                  
                    _ConfigMsgStr += (_value & 0x00000ff).ToString("X2");
                }
                else
                {
                    // Setting bit 31 makes the first hex digit 8 or more. That is how
                    // FillSpecialCID_N and AssignFillControlA tell a 29-bit entry from an 11-bit
                    // one, which starts with '0'. 0x456 goes out as "80000456".
                    _value = 0x80000000 + UInt32.Parse(_rowValue[1], System.Globalization.NumberStyles.HexNumber);
                    _ConfigMsgStr += ((_value >> 24) & 0x000000ff).ToString("X2");   
                    _ConfigMsgStr += ((_value >> 16) & 0x000000ff).ToString("X2");
                    _ConfigMsgStr += ((_value >> 8) & 0x000000ff).ToString("X2");
                    _ConfigMsgStr += (_value & 0x000000ff).ToString("X2");
                }                  
            }

            if (_ConfigMsgStr != string.Empty)
            {
               // A single frame (20 IDs or fewer) keeps the "@" form with a frame count of 01, so
               // 20 IDs give "$P5@0114". Otherwise the last frame is "$P5*" + its index, such as
               // "$P5*02" for 45 IDs.
               if(_pack_cnt==1)
               {
                   _ConfigMsg = "$P5@01" + _sCIDcount.ToString("X2");
               }
               else
               {
                    _ConfigMsg = "$P5*" + j.ToString("X2");
               }
                _tempstr = CalculateCheckSum(_ConfigMsg + _ConfigMsgStr);
            }
            else // for clear config
            {
                // With no IDs, the frame is "$P5@0100" followed by its checksum, with no ID data.
                _ConfigMsg = "$P5@01" + _sCIDcount.ToString("X2");
                _tempstr = CalculateCheckSum(_ConfigMsg + _ConfigMsgStr);
            }
            _ConfigMsgSendStr = _ConfigMsg + _ConfigMsgStr + _tempstr + "\r";
            return _ConfigMsgSendStr;
        }

        private string ConfigUartSwitch()
        {
            // The offset, length and direction indexes go out as one hex digit each.
            // FillUartSwitch reads them back from positions 2 to 4 of the reply.
            string msg = "$U05";
            msg += cbUartIDoffset.SelectedIndex.ToString("X");
            msg += cbUartIDlength.SelectedIndex.ToString("X");
            msg += cbUartSwitchDIR.SelectedIndex.ToString("X");
            msg += CommonFunction.CalculateChecksum(msg).ToString("X2");
            msg += '\r';
            return msg;
        }

        //**********************************************************
        // Function : 控制項ComboBox事件程式
        //**********************************************************

        //----------Mode setting-------------------
        private void CommunicationMode_ComboBoxSelectedIndexChangeEvent(object sender, EventArgs e)
        {
            // Enables the groups each mode uses. Pair Connection, Modbus Slave and Modbus Master
            // set checksum, error response and timestamp to No and lock them, and each mode except
            // Uart Switch locks the Uart Switch controls.
            switch (cbCommunicationMode.SelectedIndex)
            {
                case 0: //Normal
                    gpModbus.Enabled = false;
                    gpPairConnection.Enabled = false;
                    cbChecksum.Enabled = true;
                    cbErrorResponse.Enabled = true;
                    cbTimeStamp.Enabled = true;
                    gpUartSwitch.Enabled = false;
                    cbUartIDoffset.Enabled = false;
                    cbUartIDlength.Enabled = false;
                    cbUartSwitchDIR.Enabled = false;
                    break;
                case 1://Pair Connection                   
                    gpModbus.Enabled = false;
                    gpPairConnection.Enabled = true;
                    tbPairCTimeout.Enabled = true;
                    tbPairUTimeout.Enabled = true;                                        
                    // If this changes the index, EndofChar_ComboBoxSelectedIndexChangeEvent runs:
                    // it clears and locks response-with-ID and unlocks the timeouts.
                    cbEndofChar.SelectedIndex = 0;
                    ckbFixTxCANID.Enabled = true;
                    ckbResponseCANID.Enabled = true;                    
                    cbErrorResponse.SelectedIndex = 0;
                    cbErrorResponse.Enabled = false;
                    cbChecksum.SelectedIndex = 0;
                    cbChecksum.Enabled = false;
                    cbTimeStamp.SelectedIndex = 0;
                    cbTimeStamp.Enabled = false;
                    gpUartSwitch.Enabled = false;
                    cbUartIDoffset.Enabled = false;
                    cbUartIDlength.Enabled = false;
                    cbUartSwitchDIR.Enabled = false;
                    break;
                case 2: //Modbus Slave
                    gpModbus.Enabled = true;
                    gpPairConnection.Enabled = false;
                    cbErrorResponse.SelectedIndex = 0;
                    cbErrorResponse.Enabled = false;
                    cbChecksum.SelectedIndex = 0;
                    cbChecksum.Enabled = false;
                    cbTimeStamp.SelectedIndex = 0;
                    cbTimeStamp.Enabled = false;
                    gpUartSwitch.Enabled = false;
                    cbUartIDoffset.Enabled = false;
                    cbUartIDlength.Enabled = false;
                    cbUartSwitchDIR.Enabled = false;
                    break;
                case 3: //Modbus Master
                    gpModbus.Enabled = false;
                    gpPairConnection.Enabled = false;
                    cbErrorResponse.SelectedIndex = 0;
                    cbErrorResponse.Enabled = false;
                    cbChecksum.SelectedIndex = 0;
                    cbChecksum.Enabled = false;
                    cbTimeStamp.SelectedIndex = 0;
                    cbTimeStamp.Enabled = false;
                    gpUartSwitch.Enabled = false;
                    cbUartIDoffset.Enabled = false;
                    cbUartIDlength.Enabled = false;
                    cbUartSwitchDIR.Enabled = false;
                    // Acts only after the first read has finished, so FillCAN's own mode
                    // assignment does not open the window. Firmware below 111 is sent back to
                    // Normal.
                    if (LoadFinished)
                    {
                        if (FirmwareVer >= 111)
                        {
                            // InitDataTable defines the columns only once, so tables returned by
                            // an earlier session of the window keep their rows.
                            InitDataTable();

                            MBMasterConfig _MBMasterConfig = new MBMasterConfig(this);

                            _MBMasterConfig.dtMBRCmd = dtMBRCmd;
                            _MBMasterConfig.dtMBRCANMapping = dtMBRCANMapping;
                            _MBMasterConfig.dtMBTCmd = dtMBTCmd;
                            _MBMasterConfig.COMPort = COMPort;
                            _MBMasterConfig.ErrRepCANID = ErrRepCANID;
                            _MBMasterConfig.ErrRepCANSpec = ErrRepCANSpec;
                            _MBMasterConfig.EnableRepErr = EnableRepErr;
                            _MBMasterConfig.IsPassively = IsPassively;
                            _MBMasterConfig.SlaveRepTimeout = SlaveRepTimeout;
                            _MBMasterConfig.CAN_RepInv = CAN_RepInv;
                            _MBMasterConfig.GroupNum = MBGroupNum;
                            // _ModeChange receives the CAN command that ConfigCAN would send at
                            // this moment, with mode 3 already in it.
                            _MBMasterConfig._ModeChange = ConfigCAN();

                            _MBMasterConfig.StartPosition = FormStartPosition.CenterScreen;

                            // Values edited in the window come back through
                            // _MBMasterConfig_FormClosed. Show is modeless, so this handler
                            // returns at once.
                            _MBMasterConfig.FormClosed += new FormClosedEventHandler(_MBMasterConfig_FormClosed);
                            _MBMasterConfig.Show();
                        }
                        else
                        {
                            // Setting index 0 runs this handler again for Normal before the
                            // message appears.
                            cbCommunicationMode.SelectedIndex = 0;
                            MessageBox.Show("This firmaware version can not support this function!");
                        }
                    }
                    break;
                case 4: //Uart Switch
                    if (LoadFinished)
                    {
                        // Uart Switch needs firmware 210 or later. The default TX ID box is
                        // enabled only while the ID offset is 0.
                        if (FirmwareVer >= 210)
                        {
                            gpUartSwitch.Enabled = true;
                            gpModbus.Enabled = false;
                            gpPairConnection.Enabled = false;
                            cbUartIDoffset.Enabled = true;
                            if (cbUartIDoffset.SelectedIndex == 0)
                            {
                                tbDefaultTxCANID.Enabled = true;
                            }
                            else
                            {
                                tbDefaultTxCANID.Enabled = false;
                            }
                            cbUartIDlength.Enabled = true;
                            cbUartSwitchDIR.Enabled = true;
                        }
                        else
                        {
                            cbCommunicationMode.SelectedIndex = 0;
                            MessageBox.Show("This firmaware version can not support this function!");
                        }
                    }
                    break;

            }
        }

        private void EndofChar_ComboBoxSelectedIndexChangeEvent(object sender, EventArgs e)
        {
            // With None selected, the Pair timeouts are editable and response-with-ID is cleared
            // and locked. Any terminator reverses this.
            if (cbEndofChar.SelectedIndex == 0)
            {
                this.ckbResponseCANID.Enabled = false;
                this.ckbResponseCANID.Checked = false;
                this.tbPairCTimeout.Enabled = true;
                this.tbPairUTimeout.Enabled = true;
            }
            else
            {
                this.ckbResponseCANID.Enabled = true;
                this.tbPairCTimeout.Enabled = false;
                this.tbPairUTimeout.Enabled = false;
            }
        }

        private void CANBaudrate_ComboBoxSelectedIndexChangeEvent(object sender, EventArgs e)
        {
            // Only the User-defined entry (9 + 6 = 15) unlocks the free baud box. Choosing a baud
            // also resets the nominal sample point to 80 for index 7 (800 k), 75 for index 8 (1000
            // k) and 87.5 otherwise, overwriting any typed value.
            if ((cbCANBaudrate.SelectedIndex + _SetDefBaudValue) == 15)
            {
                tbCANBaudrate.Enabled = true;
            }
            else
            {
                tbCANBaudrate.Enabled = false;
            }
            if (cbCANBaudrate.SelectedIndex == 7)
            {
                tbCANSP.Text = (80).ToString();
            }
            else if (cbCANBaudrate.SelectedIndex == 8)
            {
                tbCANSP.Text = (75).ToString();
            }
            else
            {
                tbCANSP.Text = (87.5).ToString();
            }
        }

        //------A11 CAN ID or Mode select 29 CAN ID -------------            
        private void rdb11bitID_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to 11-bit keeps the last three digits and clamps anything above 0x7FF. For
            // example, "00000ABC" becomes "ABC", which is 2748 and so becomes "7FF". Switching to
            // 29-bit pads a three-digit ID with five zeros.
            if (rdb11bitID.Checked)
            {
                if (tbSpecialCID.Text.Length > 3)
                {
                    tbSpecialCID.Text = tbSpecialCID.Text.Substring(tbSpecialCID.Text.Length - 3, 3);
                }
                tbSpecialCID.MaxLength = 3;
                if (tbSpecialCID.Text != "")
                {
                    if (Int32.Parse(tbSpecialCID.Text, System.Globalization.NumberStyles.HexNumber) > 2047) //maximum 2E31
                        tbSpecialCID.Text = "7FF";
                }
                // Removing with a new delegate works because delegates to the same static method
                // compare equal, so the old validator is detached before the other one is added.
                tbSpecialCID.Validated -= new EventHandler(CommonFunction.TBValidated_Text_8_0_limit);
                tbSpecialCID.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);
            }
            else
            {
                if (tbSpecialCID.Text.Length == 3)
                {
                    tbSpecialCID.Text = "00000" + tbSpecialCID.Text;
                }
                tbSpecialCID.MaxLength = 8;
                tbSpecialCID.Validated -= new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);
                tbSpecialCID.Validated += new EventHandler(CommonFunction.TBValidated_Text_8_0_limit);
            }
        }
        //================================================        
        //  Function : 控制項Button事件程式
        //================================================        
        private void btnAddSpecialCID_Click(object sender, EventArgs e)
        {
            // The first entry goes straight into row 0. Later entries are checked for duplicates
            // and then placed in order by SortAddCANIDTable, which also updates _20A_Count.
            if (_sCIDcount < MaxCIDNum)
            {
                string[] rowValue = new string[2];
                if (rdb11bitID.Checked)
                {
                    rowValue[0] = "11-bit";
                }
                else
                {
                    rowValue[0] = "29-bit";
                }
                // The ID is taken as typed; its length follows the 3- or 8-digit limit set by the
                // radio buttons.
                rowValue[1] = tbSpecialCID.Text;
                if (_sCIDcount > 0)
                {
                    bool repeatCANID = CheckCANIDTable(rowValue);
                    if (repeatCANID)
                    {
                        MessageBox.Show("Repeated CAN ID.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        SortAddCANIDTable(rowValue);
                        _sCIDcount++;
                    }
                }
                else
                {
                    if (rdb11bitID.Checked)
                        _20A_Count++;
                    CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, rowValue, _sCIDcount);
                    _sCIDcount++;
                }
            }
            else
            {
                MessageBox.Show("Maximum support " + MaxCIDNum + " Specific CAN IDs.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);                
            }
        }

        //====================================
        // Function : CheckCANIDTable
        //====================================
        private bool CheckCANIDTable(string[] canID)
        {
            // Compares type and ID as text over the used rows, so a match needs the same digits
            // with the same padding.
            bool returnvalue = false;
            string[] _rowValue = new string[2];
            for (int i = 0; i < _sCIDcount; i++)
            {
                _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, i);
                if (_rowValue[0] == canID[0] && _rowValue[1] == canID[1])
                {
                    returnvalue = true;
                }
            }
            return returnvalue;
        }

       //=========================================
       //  Function : SortAddCANIDTable
       //=========================================
        private void SortAddCANIDTable(string[] newCanID)
        {
            // Keeps 11-bit IDs in rows 0 to _20A_Count - 1 and 29-bit IDs after them, each part in
            // ascending numeric order. A new ID goes before the first larger ID of its own type,
            // or at the end of its part. Example: with 11-bit rows 010 and 100, a new 050 is
            // inserted at row 1. Insert_DGV_Row gets the target row and the count of used rows.
            string[] _rowValue = new string[2];
            bool _added = false;
            if (newCanID[0] == "11-bit")
            {
                if (_20A_Count == 0)
                {
                    CommonFunction.Insert_DGV_Row(dgvSpecialCIDList, newCanID, 0, 2, _sCIDcount);
                    _20A_Count++;
                }
                else
                {
                    for (int i = 0; i < _20A_Count; i++)
                    {
                        if (_added)
                        {
                            break;
                        }
                        _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, i);
                        if (_rowValue[0] == newCanID[0] && int.Parse(newCanID[1], System.Globalization.NumberStyles.HexNumber) < int.Parse(_rowValue[1], System.Globalization.NumberStyles.HexNumber))
                        {
                            CommonFunction.Insert_DGV_Row(dgvSpecialCIDList, newCanID, i, 2, _sCIDcount);
                            _added = true;
                            _20A_Count++;
                        }
                    }
                    if (!_added)
                    {
                        CommonFunction.Insert_DGV_Row(dgvSpecialCIDList, newCanID, _20A_Count, 2, _sCIDcount);
                        _20A_Count++;
                    }
                }
            }
            else
            {
                // With no 29-bit entries yet, the ID simply takes the first free row.
                if (_20A_Count == _sCIDcount)
                {
                    CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, newCanID, _sCIDcount);
                }
                else
                {
                    for (int i = _20A_Count; i < _sCIDcount; i++)
                    {
                        if (_added)
                        {
                            break;
                        }
                        _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, i);
                        if (_rowValue[0] == newCanID[0] && int.Parse(newCanID[1], System.Globalization.NumberStyles.HexNumber) < int.Parse(_rowValue[1], System.Globalization.NumberStyles.HexNumber))
                        {
                            CommonFunction.Insert_DGV_Row(dgvSpecialCIDList, newCanID, i, 2, _sCIDcount);
                            _added = true;
                        }
                    }
                    if (!_added)
                    {
                        CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, newCanID, _sCIDcount);
                    }
                }
            }
        }

        /// <summary>
        /// Only a used row can be deleted. The 11-bit count drops first, so the boundary between
        /// the 11-bit and 29-bit parts stays correct.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string[] _rowValue = new string[2];
            if (dgvSpecialCIDList.CurrentRow.Index < _sCIDcount)
            {
                _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, dgvSpecialCIDList.CurrentRow.Index);
                if (_rowValue[0] == "11-bit")
                {
                    _20A_Count--;
                }
                CommonFunction.Delete_DGV_Row(dgvSpecialCIDList, dgvSpecialCIDList.CurrentRow.Index, 2, _sCIDcount);
                _sCIDcount--;
            }
        }

        /// <summary>
        /// Opens the filter editor as a separate modeless window. It shares no state with this
        /// form.
        /// </summary>
        private void btnConfigCANFilter_Click(object sender, EventArgs e)
        {
            Filterconfig fc = new Filterconfig();
            fc.Show();
        }

        /// <summary>
        /// DataReceived is unhooked before the port closes, so no receive event runs against a
        /// closed, disposed port.
        /// </summary>
        private void CloseSerialPort()
        {
            _spPcPort.DataReceived -= new SerialDataReceivedEventHandler(DataReceived);
            _spPcPort.Close();
            _spPcPort.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseSerialPort();
            this.Close();
        }

        /// <summary>
        /// Resets every control to its default value and then writes them straight away through
        /// ConfigureModule, so the module changes without a further click.
        /// </summary>
        private void btnDefaultsConfig_Click(object sender, EventArgs e)
        {
            this.cbCOMBaudrate.SelectedIndex = 9;
            this.cbDataBit.SelectedIndex = 3;
            this.cbStopBit.SelectedIndex = 0;
            this.cbParity.SelectedIndex = 0;
            this.cbChecksum.SelectedIndex = 0;
            cbChecksum.Enabled = true;
            this.cbErrorResponse.SelectedIndex = 0;
            cbErrorResponse.Enabled = true;
            this.cbTimeStamp.SelectedIndex = 0;

            this.cbCANmode.SelectedIndex = 0;
            // Index 8 is 1000 k bps.
            this.cbCANBaudrate.SelectedIndex = 8;
            tbCANBaudrate.Text = "83.333";
            this.tbCANFDBaudrate.Text = "1000";
            this.tbCANBaudrate.Enabled = false;
            this.ckbEnCANFilter.Checked = false; 
            this.ckbEnCANFD.Checked = false;   
            
            
            this.cbEndofChar.SelectedIndex = 0;
            this.tbFixedTxCANID.Text = "001";
            this.ckbFixTxCANID.Checked = true;
            this.ckbFixTxCANID.Enabled = false;
            this.ckbResponseCANID.Enabled = false;
            this.ckbResponseCANID.Checked = false;
            this.gpPairConnection.Enabled = false;
            this.tbPairCTimeout.Text = "500";
            this.tbPairUTimeout.Text = "3000";

            this.tbModbusAddr.Text = "01";
            this.rdb11bitID.Checked = true;
            this.tbSpecialCID.Text = "001";
            // The grid is cleared and rebuilt with empty rows, and both counters reset, so the
            // write sends an empty ID list.
            this.dgvSpecialCIDList.Rows.Clear();
            CommonFunction.Add_DGV_Rows(dgvSpecialCIDList, MaxCIDNum, 15);
            _sCIDcount = 0;
            _20A_Count = 0;
            this.gpModbus.Enabled = false;
            // Choosing mode 0 runs the mode handler, which unlocks the COM options again.
            this.cbCommunicationMode.SelectedIndex = 0;

            this.cbUartIDoffset.SelectedIndex = 0;
            this.cbUartIDlength.SelectedIndex = 0;
            this.cbUartSwitchDIR.SelectedIndex = 0;
            ConfigureModule();
        }

       
       //***********Read Commands**************************************************

        private void FillCOMPort(string rString)
        {
            // The reply layout is the command without "$P0": "09", the two-digit baud code, then
            // data bits, stop bits, parity, checksum and the combined timestamp/error digit. Only
            // the low digit of the baud code, at index 3, is read, so code 0B gives index 9.
            int countR = rString.Length;
            if (countR < 2)
                return;
            int intTemp;
            // Every Fill method checks the same way. The checksum is computed over all but the
            // last two characters and compared digit by digit with those two. On a mismatch, or
            // an empty reply when the module does not answer or the port cannot be opened, the
            // controls keep their previous values.
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '0') && (rString[1] == '9'))
                {
                    intTemp = Int32.Parse(rString.Substring(3, 1), System.Globalization.NumberStyles.HexNumber);
                    if ((intTemp > 13) || (intTemp < 2))
                    {
                        cbCOMBaudrate.SelectedIndex = 12;
                    }
                    else
                    {
                        cbCOMBaudrate.SelectedIndex = intTemp - 2;
                    }
                    // The masks keep each index inside its list: data bits & 3 gives 0–3, and stop
                    // bit & 1 gives 0–1. A parity value above 2 becomes None.
                    cbDataBit.SelectedIndex = Int32.Parse(rString.Substring(4, 1), System.Globalization.NumberStyles.HexNumber) & 0x03;
                    cbStopBit.SelectedIndex = Int32.Parse(rString.Substring(5, 1), System.Globalization.NumberStyles.HexNumber) & 0x01;
                    intTemp = Int32.Parse(rString.Substring(6, 1), System.Globalization.NumberStyles.HexNumber);
                    if (intTemp > 2)
                    {
                        cbParity.SelectedIndex = 0;
                    }
                    else
                    {
                        cbParity.SelectedIndex = intTemp;
                    }
                    cbChecksum.SelectedIndex = Int32.Parse(rString.Substring(7, 1), System.Globalization.NumberStyles.HexNumber) & 0x01;
                    cbErrorResponse.SelectedIndex = Int32.Parse(rString.Substring(8, 1), System.Globalization.NumberStyles.HexNumber) & 0x01;
                    // Bit 1 of the same digit is the timestamp flag, so a digit of 3 sets both
                    // boxes to Yes.
                    cbTimeStamp.SelectedIndex = (Int32.Parse(rString.Substring(8, 1), System.Globalization.NumberStyles.HexNumber) & 0x02) >> 1;
                }
            }
        }

        private void FillCAN(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                // Reads the record written by ConfigCAN at fixed offsets after "22": mode at 2,
                // baud code at 3, filter flag at 4, the two filter fields at 5–12 and 13–20, the
                // CAN ID at 21–28, the communication mode at 29, then the fixed-ID, response,
                // terminator and FD flags at 30–33.
                if ((rString[0] == '2') && (rString[1] == '2'))
                {
                    // Setting the CAN mode first runs cbCANmode_SelectedIndexChanged, which
                    // reshapes the ID boxes. The ID-length list below is then set again to match.
                    cbCANmode.SelectedIndex = Int16.Parse(rString.Substring(2, 1), System.Globalization.NumberStyles.HexNumber);
                    if (cbCANmode.SelectedIndex == 1)//CAN 2.0B
                    {
                        string[] _Uart2CANIDlength = new string[5] { "0", "1", "2", "3", "4" };
                        CommonFunction.Set_ComboBox_Items(cbUartIDlength, 0, _Uart2CANIDlength);
                    }
                    else//CAN 2.0A
                    {
                        string[] _Uart2CANIDlength = new string[3] { "0", "1", "2" };
                        CommonFunction.Set_ComboBox_Items(cbUartIDlength, 0, _Uart2CANIDlength);
                    }
                    // Codes above 9, such as F for user-defined, land on index 9.
                    if (Int16.Parse(rString.Substring(3, 1), System.Globalization.NumberStyles.HexNumber) > 9)
                        cbCANBaudrate.SelectedIndex = 9;
                    else
                        cbCANBaudrate.SelectedIndex = Int16.Parse(rString.Substring(3, 1), System.Globalization.NumberStyles.HexNumber);
                    if (rString[4] == '1')
                    {
                        ckbEnCANFilter.Checked = true;
                    }
                    else
                    {
                        ckbEnCANFilter.Checked = false;
                    }
                    tbACCcode.Text = rString.Substring(5, 8); //Filter mask
                    tbACCmask.Text = rString.Substring(13, 8); //Filter code
                    
                    // For 2.0A only the last three digits of the ID field are kept.
                    if (cbCANmode.SelectedIndex == 0)
                    {
                        tbFixedTxCANID.Text = rString.Substring(26, 3);
                        tbDefaultTxCANID.Text = rString.Substring(26, 3);
                    }
                    else
                    {
                        tbFixedTxCANID.Text = rString.Substring(21, 8);
                        tbDefaultTxCANID.Text = rString.Substring(21, 8);
                    }

                    // Setting the mode runs the mode handler. LoadFinished is still false at this
                    // point, so Modbus Master does not open its window and Uart Switch changes
                    // nothing.
                    cbCommunicationMode.SelectedIndex = Int16.Parse(rString.Substring(29, 1), System.Globalization.NumberStyles.HexNumber);
                    if (cbCommunicationMode.SelectedIndex != 4)
                        gpUartSwitch.Enabled = false;

                    if (rString[30] == '1')
                    {
                        ckbFixTxCANID.Checked = true;
                    }
                    else
                    {
                        ckbFixTxCANID.Checked = false;
                    }
                    // One response flag feeds both the Pair Connection and the Uart Switch
                    // checkboxes.
                    if (rString[31] == '1')
                    {
                        ckbResponseCANID.Checked = true;
                        ckbSwitchResponseCANID.Checked = true;
                    }
                    else
                    {
                        ckbResponseCANID.Checked = false;
                        ckbSwitchResponseCANID.Checked = false;
                    }
                    cbEndofChar.SelectedIndex = Int16.Parse(rString.Substring(32, 1), System.Globalization.NumberStyles.HexNumber);
                                       
                   if(rString[33] == '1')
                    {
                        ckbEnCANFD.Checked = true;
                        MasterFD = 1;
                    }
                    else
                    {
                        ckbEnCANFD.Checked = false;
                        MasterFD = 0;
                    }
                }
            }
        }
        

        private void FillCANBaud(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '0') && (rString[1] == '7'))
                {
                    // Five hex digits in bits per second, divided by 1000: "1E848" gives 125.
                    int _temp = Int32.Parse(rString.Substring(2, 5), System.Globalization.NumberStyles.HexNumber);             
                    tbCANBaudrate.Text = (Convert.ToSingle(_temp) / 1000).ToString();
                }
            }
        }

        private void FillCANBaud_N(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '0') && (rString[1] == '8'))
                {
                    // Six hex digits, the form used from firmware 102 on. "01E848" also gives 125.
                    int _temp = Int32.Parse(rString.Substring(2, 6), System.Globalization.NumberStyles.HexNumber);
                    tbCANBaudrate.Text = (Convert.ToSingle(_temp) / 1000).ToString();
                }
            }
        }

        private void FillCANFDBaud(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '0') && (rString[1] == '8'))
                {
                    // Same six-digit encoding for the FD data baud: "0F4240" gives 1000.
                    int _temp = Int32.Parse(rString.Substring(2, 6), System.Globalization.NumberStyles.HexNumber);
                    tbCANFDBaudrate.Text = (Convert.ToSingle(_temp) / 1000).ToString();
                }
            }
          }

        private void FillCANSP(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '0') && (rString[1] == '8'))
                {
                    // Two 3-digit fields divided by 10 and shown with one decimal: "36B" gives
                    // 87.5 and "320" gives 80.0.
                    int _temp = Int32.Parse(rString.Substring(2, 3), System.Globalization.NumberStyles.HexNumber);
                    int _tempdata = Int32.Parse(rString.Substring(5, 3), System.Globalization.NumberStyles.HexNumber);
                    tbCANSP.Text = (Convert.ToSingle(_temp) / 10).ToString("F1");
                    tbCANDataSP.Text = (Convert.ToSingle(_tempdata) / 10).ToString("F1");
                }
            }
              

        }


          
   
        private void FillModbus(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '0') && (rString[1] == '4'))
                {
                    // The two characters after "04" are copied into the address box unchanged.
                    tbModbusAddr.Text = rString.Substring(2, 2);
                }
            }
        }
        
        private void FillPairNoneTimeout(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            UInt32 _value;
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '1') && (rString[1] == '2'))
                {
                    // Two 8-digit hex values, the CAN timeout and then the UART timeout, go into
                    // both the Pair Connection and the Uart Switch boxes as decimal: "000001F4"
                    // shows as 500.
                    _value = UInt32.Parse(rString.Substring(2, 8), System.Globalization.NumberStyles.HexNumber);
                    tbPairCTimeout.Text = _value.ToString();
                    tbSwitchCTimeout.Text = _value.ToString();
                    _value = UInt32.Parse(rString.Substring(10, 8), System.Globalization.NumberStyles.HexNumber);
                    tbPairUTimeout.Text = _value.ToString();
                    tbSwitchUTimeout.Text = _value.ToString();
                }
            }
        }

        private void FillFirmwareVersion(string rString)
        {
            string sTempStr = "";
            int countR = rString.Length;
            if (countR < 2)
                return;
            sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if (countR >= 8)
                {
                    // The version is built as the digit at index 2 × 100 plus the two digits at
                    // 4–5. For example, '2' and "10" give 210. The thresholds elsewhere (102, 111,
                    // 200, 210) compare against this number. The read chain starts here, so every
                    // later step sees the module's version.
                    FirmwareVer = (Convert.ToInt16(rString.Substring(2, 1)) * 100 + Convert.ToInt16(rString.Substring(4, 2)));
                    // The label gets everything between the two leading characters and the
                    // checksum, appended to its caption.
                    lbFirmwareVersion.Text += rString.Substring(2,rString.Length - 4);
                    // Older firmware allows only 10 specific IDs.
                    if (FirmwareVer < 102)
                    {
                        MaxCIDNum = 10;
                    }
                    else
                    {
                        MaxCIDNum = 100;
                    }
                }
            }            
        }

        /// <summary>
        /// Parses the raw text from AskCOMPort_F. The text is split at each CR, and the piece after
        /// the last CR is dropped. The last two characters of each record must match the checksum
        /// of the rest. The first character marks the frame type, and characters 1–2 hold the frame
        /// count or the sector number.
        /// </summary>
        private void FillCANFilter(string rString)
        {
            byte[] _SaveFileBinArray = new byte[_SectorByteSize];          
            string _tempCheckSum = "";
            int i = 0;
            string[] _rString;

            _rString = rString.Split('\r');            
            for (int k = 0; k < _rString.Length - 1; k++)
            {
                _tempCheckSum = CommonFunction.CalculateChecksum(_rString[k].ToCharArray(0, _rString[k].Length - 2)).ToString("X2");
                if (_tempCheckSum.Equals(_rString[k].Substring(_rString[k].Length - 2)))
                {
                    switch (_rString[k][0])
                    {
                        case '@':
                            _SectionCount = Byte.Parse(_rString[k].Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                            _CurrentSector = 1;
                            if (_SectionCount == 1)
                            {
                                // A lone "@" frame holds whatever remains after 1 marker, 2 count
                                // and 2 checksum characters, so a 25-character record gives (25 -
                                // 5) / 2 = 10 bytes.
                                i = (_rString[k].Length - 5) / 2;
                                _SaveFileBinArray = new byte[i];
                            }
                            else
                            {
                                // Otherwise the first frame is taken as a full 20 bytes.
                                i = _SectorByteSize;
                            }
                            for (int j = 0, y = 3; j < i; j++)
                            {
                                _SaveFileBinArray[j] = Byte.Parse(_rString[k].Substring(y, 2), System.Globalization.NumberStyles.HexNumber);
                                y += 2;
                            }
                            bw.Write(_SaveFileBinArray);
                            if (_SectionCount == 1)
                            {
                                _IsReceived = true;
                                bw.Close();
                                timer1.Enabled = false;
                                EnableAllControls();
                            }
                            break;
                        case '~':
                            _CurrentSector++;
                            // A middle frame must be 45 characters (1 + 2 + 40 + 2), and its
                            // sector must equal the running count, which is 1 after the "@" frame
                            // and goes up with each following frame. A frame failing either test
                            // is skipped without writing.
                            if (_rString[k].Length == 45 && _CurrentSector == Byte.Parse(_rString[k].Substring(1, 2), System.Globalization.NumberStyles.HexNumber))
                            {
                                for (int j = 0, y = 3; j < _SectorByteSize; j++)
                                {
                                    _SaveFileBinArray[j] = Byte.Parse(_rString[k].Substring(y, 2), System.Globalization.NumberStyles.HexNumber);
                                    y += 2;
                                }
                                bw.Write(_SaveFileBinArray);
                            }
                            break;
                        case '*':
                            _CurrentSector++;
                            // The closing frame is written only if its sector number follows on.
                            // The file is then closed, the controls unlock and the timer stops.
                            if (_CurrentSector == Byte.Parse(_rString[k].Substring(1, 2), System.Globalization.NumberStyles.HexNumber))
                            {
                                _SaveFileBinArray = new byte[((_rString[k].Length - 5) / 2)];
                                for (int j = 0, y = 3; j < ((_rString[k].Length - 5) / 2); j++)
                                {
                                    _SaveFileBinArray[j] = Byte.Parse(_rString[k].Substring(y, 2), System.Globalization.NumberStyles.HexNumber);
                                    y += 2;
                                }
                                bw.Write(_SaveFileBinArray);
                                bw.Close();
                                EnableAllControls();
                                timer1.Enabled = false;
                            }
                            // A closing record that does not match is left to the timeout,
                            // which closes the file.
                            _IsReceived = true;
                            break;
                        default:
                            _IsReceived = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Characters 2 to 4 are single digits turned into indexes by subtracting '0' (0x30), so
        /// "012" gives offset 0, length 1 and direction 2.
        /// </summary>
        private void FillUartSwitch(string rString)
        {
            int countR = rString.Length;
            if (countR < 2)
                return;
            string sTempStr = CommonFunction.CalculateChecksum(rString.ToCharArray(0, countR - 2)).ToString("X2");
            if ((sTempStr[0].ToString() == rString[countR - 2].ToString()) && (sTempStr[1].ToString() == rString[countR - 1].ToString()))
            {
                if ((rString[0] == '0') && (rString[1] == '5'))
                {
                    cbUartIDoffset.SelectedIndex = (Convert.ToByte(rString[2])) - 0x30;
                    cbUartIDlength.SelectedIndex = (Convert.ToByte(rString[3])) - 0x30;
                    cbUartSwitchDIR.SelectedIndex = (Convert.ToByte(rString[4])) - 0x30;

                    // These lines run after the SelectedIndexChanged handler raised by the length
                    // assignment, so the state they give the default ID box is the one that
                    // remains.
                    if (cbUartIDlength.SelectedIndex == 0)
                        tbDefaultTxCANID.Enabled = false;
                    else
                        tbDefaultTxCANID.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Creates the target file first, then sets the receive state and starts the two-second
        /// timer before sending the query. If the last frame never arrives, timer1_Tick still
        /// closes the file.
        /// </summary>
        private void readCANFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog _SaveFileDialog = new SaveFileDialog();
            _SaveFileDialog.Filter = "FLT Files (*.flt)|*.flt";
            _SaveFileDialog.FilterIndex = 1;
            if (_SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                DisableAllControls();
                // FileMode.Create replaces any existing file of that name.
                FileStream fstream = File.Open(_SaveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                bw = new BinaryWriter(fstream);
                _SerialRecState = 1;
                _TimeCounter = 0;
                timer1.Enabled = true;
                GetModuleInfoCmd(6);
            }
        }

        private void FillSpecialCID(string rString)
        {
            string[] _rowValue = new string[2];
            UInt64 _value = 0;
            int _command_position = 0;
            // A single hex digit gives the ID count here, so this format can list at most 15
            // entries, from index 1. The checksum position is derived from that count.
            int _canIDcount = int.Parse(rString.Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
            int _Checksum_position = _canIDcount * 8 + 1;
            string _CheckSum = CommonFunction.CalculateChecksum(rString.ToCharArray(0, _Checksum_position)).ToString("X2");
            if (_CheckSum[0] == rString[_Checksum_position] && _CheckSum[1] == rString[_Checksum_position + 1])
            {
                _sCIDcount = 0;
                for (int i = 0; i < _canIDcount; i++)
                {
                    // Each entry is 8 characters long, starting after the count. A first digit of
                    // '0' marks an 11-bit entry, whose ID is its last three characters. Any other
                    // entry is masked to 29 bits, so "80000456" gives "00000456".
                    _command_position = 1 + i * 8;
                    if (rString[_command_position] == '0')
                    {
                        _rowValue[0] = "11-bit";
                        _rowValue[1] = rString.Substring(_command_position + 5, 3);
                        // Counted so that later adds and deletes know where the 11-bit rows end.
                        _20A_Count++;
                    }
                    else
                    {
                        _rowValue[0] = "29-bit";
                        _value = UInt64.Parse(rString.Substring(_command_position, 8), System.Globalization.NumberStyles.HexNumber);
                        _value &= 0x1fffffff;
                        _rowValue[1] = _value.ToString("X8");
                    }
                    CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, _rowValue, _sCIDcount);
                    _sCIDcount++;
                }
                
            }

        }

        /// <summary>
        /// Same layout as FillSpecialCID with a two-digit hex count, so up to 255 entries, and the
        /// checksum after count × 8 + 2 characters. Three IDs put it at position 26.
        /// </summary>
        private void FillSpecialCID_N(string rString)
        {
            string[] _rowValue = new string[2];
            UInt64 _value = 0;
            int _command_position = 0;

            int _canIDcount = int.Parse(rString.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            int _Checksum_position = _canIDcount * 8 + 2;
            string _CheckSum = CommonFunction.CalculateChecksum(rString.ToCharArray(0, _Checksum_position)).ToString("X2");
            if (_CheckSum[0] == rString[_Checksum_position] && _CheckSum[1] == rString[_Checksum_position + 1])
            {
                _sCIDcount = 0;
                for (int i = 0; i < _canIDcount; i++)
                {
                    _command_position = 2 + i * 8;
                    if (rString[_command_position] == '0')
                    {
                        _rowValue[0] = "11-bit";
                        _rowValue[1] = rString.Substring(_command_position + 5, 3);
                        _20A_Count++;
                    }
                    else
                    {
                        _rowValue[0] = "29-bit";
                        _value = UInt64.Parse(rString.Substring(_command_position, 8), System.Globalization.NumberStyles.HexNumber);
                        _value &= 0x1fffffff;
                        _rowValue[1] = _value.ToString("X8");
                    }
                    CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, _rowValue, _sCIDcount);
                    _sCIDcount++;
                }
                }
        }

        //===============================================
        // Function : GetModuleInfoCmd 指定取得模組現有參數cmd
        //===============================================
        private void GetModuleInfoCmd(int cmd)
        {
            // Sends the query for one read step and passes the reply to the matching parser. Step
            // 5 reads several frames through AskCOMPortReturnArray, step 6 reads the whole filter
            // bank through AskCOMPort_F, and every other step expects one CR-terminated line.
            switch (cmd)
            {
                case 0:
                    _Procedure = 0;
                    AssignFillControl(AskCOMPort(COMPort, "#P0" + '\r'));
                    break;
                case 1:
                    _Procedure = 1;
                    AssignFillControl(AskCOMPort(COMPort, "#P1" + '\r'));
                    break;
                case 2:
                    _Procedure = 2;
                    AssignFillControl(AskCOMPort(COMPort, "#P2" + '\r'));
                    break;
                case 3:
                    _Procedure = 3;
                    AssignFillControl(AskCOMPort(COMPort, "#P3" + '\r'));                    
                    break;
                case 4:
                    _Procedure = 4;
                    AssignFillControl(AskCOMPort(COMPort, "#P4" + '\r'));                   
                    break;
                case 5:// Ask For Get CAN ID to Memory Address
                    _Procedure = 5;
                    AssignFillControlA(AskCOMPortReturnArray(COMPort, "#P5" + '\r', out _CmdCnt));
                    break;
                case 6:// Ask For Get CAN Filter Bank from Mini720
                    _Procedure = 6;
                    AssignFillControl(AskCOMPort_F(COMPort, "#P6" + '\r'));
                    break;                
                case 7:// Ask For Get Firmware Version
                    _Procedure = 7;
                    AssignFillControl(AskCOMPort(COMPort, "#A" + '\r'));
                    break;
                case 8:                    
                    _Procedure = 8;
                    AssignFillControl(AskCOMPort(COMPort, "#P8" + '\r'));
                    break;
                case 9:
                    _Procedure = 9;
                    AssignFillControl(AskCOMPort(COMPort, "#P9" + '\r'));
                    break;
                case 10:
                    _Procedure = 10;
                    AssignFillControl(AskCOMPort(COMPort, "#U" + '\r'));
                    break;
                default:
                    break;
            }
        }

        //*****************************************************
        // 依次送出 GetModuleInfo[] 做為命令字串送給模組
        //*****************************************************
        private void AssignFillControl(string msg)
        {
            // Parses the reply for _Procedure and starts the next read. The order is: 7 version, 0
            // COM, 1 CAN, 2 baud, 3 Modbus. After 3 it goes straight to 5 for firmware below 102,
            // to 10 (Uart Switch) and then 4 above 200, or to 4 otherwise. Step 4 leads to 8 (FD
            // baud), then 9 (sample points), then 5.
            switch (_Procedure)
            {
                case 0:
                    FillCOMPort(msg);
                    GetModuleInfoCmd(1);
                    break;
                case 1:
                    FillCAN(msg);
                    // Set after FillCAN so that mode assignments made while filling do not open
                    // windows or show version messages. Changes made later by the user do.
                    LoadFinished = true;
                    GetModuleInfoCmd(2);
                    break;
                case 2:
                    // The version, read first, decides which baud format the reply uses.
                    if (FirmwareVer < 102)
                    {
                        FillCANBaud(msg);
                    }
                    else
                    {
                        FillCANBaud_N(msg);
                    }
                    GetModuleInfoCmd(3);
                    break;
                case 3:
                    FillModbus(msg);
                    if (FirmwareVer < 102)
                    {
                        GetModuleInfoCmd(5);
                    }
                    // for hardware HW14
                    else if (FirmwareVer > 200)
                    {
                        GetModuleInfoCmd(10);
                    }
                    else
                    {
                        GetModuleInfoCmd(4);
                    }
                    break;
                case 4:
                    FillPairNoneTimeout(msg);
                    GetModuleInfoCmd(8);
                    break;
                case 5:
                    if (FirmwareVer < 102)
                    {
                        FillSpecialCID(msg);
                    }
                    else
                    {
                        FillSpecialCID_N(msg);
                    }
                    // Step 5 ends the chain: the timer and the receive state are cleared.
                    _TimeCounter = 0;
                    timer1.Enabled = false;
                    _SerialRecState = 0;
                    break;
                case 6:
                    FillCANFilter(msg);
                    _SerialRecState = 0;
                    // The read shares the section count with the upload, where zero means no
                    // transfer is in progress.
                    _SectionCount = 0;
                    break;
                case 7:
                    FillFirmwareVersion(msg);  
                    // The version comes first, then the COM settings, so every later parser sees
                    // the module's firmware.
                    GetModuleInfoCmd(0);                 
                    break;
                case 8:
                    FillCANFDBaud(msg);   
                    GetModuleInfoCmd(9);
                    break;
                case 9:
                    FillCANSP(msg);   
                    GetModuleInfoCmd(5);
                    break;
                case 10:
                    FillUartSwitch(msg);
                    GetModuleInfoCmd(4);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Parses the frames from AskCOMPortReturnArray, appending rows from _sCIDcount on. An "@"
        /// frame has the total ID count at characters 3–4 and at most 20 IDs from character 5. "~"
        /// frames carry 20 IDs from character 3. The "*" frame carries the total mod 20 IDs, or 20
        /// when that is 0. Example: 45 IDs arrive as 20, 20 and 5.
        /// </summary>
        private void AssignFillControlA(string[] msg)
        {
            string[] _rowValue = new string[2];
            int _command_position = 0;
            string _temp = string.Empty;
            int _msg_total_cnt = 0;
            UInt64 _value = 0;
			for (int id = 0; id < _CmdCnt; id++)
			{
                 if(msg[id][0] == '@')
                 {
                     count = 0;
                     _temp = msg[id].Substring(3,2);
                     _msg_total_cnt = System.Convert.ToUInt16(_temp,16);
                     if(_msg_total_cnt > 20)
                     {
                         for (int i = 0; i < 20; i++)
                         {
                             _command_position = 5 + i * 8;
                             // A first digit of '0' marks an 11-bit entry, whose ID is its last
                             // three characters. Otherwise bit 31 is masked off to leave the
                             // 29-bit ID.
                             if (msg[id][_command_position] == '0')
                             {
                                 _rowValue[0] = "11-bit";
                                 _rowValue[1] = msg[id].Substring(_command_position + 5, 3);
                                 _20A_Count++;
                             }
                             else
                             {
                                 _rowValue[0] = "29-bit";
                                 _value = UInt64.Parse(msg[id].Substring(_command_position, 8), System.Globalization.NumberStyles.HexNumber);
                                 _value &= 0x1fffffff;
                                 _rowValue[1] = _value.ToString("X8");
                             }
                             CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, _rowValue, _sCIDcount);
                             _sCIDcount++;
                         }
                     }
                     else
                     {
                         for (int i = 0; i < _msg_total_cnt; i++)
                         {
                             _command_position = 5 + i * 8;
                             if (msg[id][_command_position] == '0')
                             {
                                 _rowValue[0] = "11-bit";
                                 _rowValue[1] = msg[id].Substring(_command_position + 5, 3);
                                 _20A_Count++;
                             }
                             else
                             {
                                 _rowValue[0] = "29-bit";
                                 _value = UInt64.Parse(msg[id].Substring(_command_position, 8), System.Globalization.NumberStyles.HexNumber);
                                 _value &= 0x1fffffff;
                                 _rowValue[1] = _value.ToString("X8");
                             }
                             CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, _rowValue, _sCIDcount);
                             _sCIDcount++;
                         }
                     }                   
                 }
                 if (msg[id][0] == '~')
                 {
                     for (int i = 0; i < 20; i++)
                     {
                         _command_position = 3 + i * 8;
                         if (msg[id][_command_position] == '0')
                         {
                             _rowValue[0] = "11-bit";
                             _rowValue[1] = msg[id].Substring(_command_position + 5, 3);
                             _20A_Count++;
                         }
                         else
                         {
                             _rowValue[0] = "29-bit";
                             _value = UInt64.Parse(msg[id].Substring(_command_position, 8), System.Globalization.NumberStyles.HexNumber);
                             _value &= 0x1fffffff;
                             _rowValue[1] = _value.ToString("X8");
                         }
                         CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, _rowValue, _sCIDcount);
                         _sCIDcount++;
                     }
                 }
                 if (msg[id][0] == '*')
                 {
                     int x = _msg_total_cnt % 20;
                     if (x == 0)
                     {
                         x = 20;
                     }
                     for (int i = 0; i < x; i++)
                     {
                         _command_position = 3 + i * 8;
                         if (msg[id][_command_position] == '0')
                         {
                             _rowValue[0] = "11-bit";
                             _rowValue[1] = msg[id].Substring(_command_position + 5, 3);
                             _20A_Count++;
                         }
                         else
                         {
                             _rowValue[0] = "29-bit";
                             _value = UInt64.Parse(msg[id].Substring(_command_position, 8), System.Globalization.NumberStyles.HexNumber);
                             _value &= 0x1fffffff;
                             _rowValue[1] = _value.ToString("X8");
                         }
                         CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, _rowValue, _sCIDcount);
                         _sCIDcount++;
                     }
                 }
            }         

        }

        //===========================================================

        private void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the serial port's event thread, so complete lines are handed to the form
            // through Invoke. In state 0 the input is read and dropped, which keeps the receive
            // buffer empty.
            if (_SerialRecState == 0)
            {
                _spPcPort.ReadExisting();
                return;
            }
            // Any incoming data resets the timeout count.
            _TimeCounter = 0;
            char _recChar;
            string _recString = _spPcPort.ReadExisting();
            for (int i = 0; i < _recString.Length; i++)
            {
                _recChar = _recString[i];
                // A CR ends a line and is not kept. Text after the last CR stays in _RecStringBuf
                // for the next event.
                if (_recChar == '\r')
                {
                    switch (_SerialRecState)
                    {
                        case 1:
                            this.Invoke(m_GetModuleInfoCmd, _RecStringBuf);
                            break;
                        case 2:
                            this.Invoke(m_ConfigModuleCmd, _RecStringBuf);
                            break;
                        case 0:
                        default:
                            break;
                    }
                    _RecStringBuf = "";
                }
                else
                {
                    _RecStringBuf += _recChar;
                }
            }
        }

        /// <summary>
        /// 2.0A: the ID boxes are cut to their last three digits, clamped to 7FF and limited to 3
        /// digits, and the ID-length list shrinks to 0–2. 2.0B: three-digit IDs are padded to
        /// eight, so "001" becomes "00000001", the limit becomes 8 and the list becomes 0–4.
        /// Validators are swapped the same way as in rdb11bitID_CheckedChanged.
        /// </summary>
        private void cbCANmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCANmode.SelectedIndex == 0)
            {
                if (tbFixedTxCANID.Text.Length > 3)
                {
                    tbFixedTxCANID.Text = tbFixedTxCANID.Text.Substring(tbFixedTxCANID.Text.Length - 3, 3);
                }
                tbFixedTxCANID.MaxLength = 3;
                if (tbFixedTxCANID.Text != "")
                {
                    if (Int32.Parse(tbFixedTxCANID.Text, System.Globalization.NumberStyles.HexNumber) > 2047) //maximum 2E31
                        tbFixedTxCANID.Text = "7FF";
                }
                tbFixedTxCANID.Validated -= new EventHandler(CommonFunction.TBValidated_Text_8_0_limit);
                tbFixedTxCANID.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);
                if (tbDefaultTxCANID.Text.Length > 3)
                {
                    tbDefaultTxCANID.Text = tbDefaultTxCANID.Text.Substring(tbDefaultTxCANID.Text.Length - 3, 3);
                }
                tbDefaultTxCANID.MaxLength = 3;
                if (tbDefaultTxCANID.Text != "")
                {
                    if (Int32.Parse(tbDefaultTxCANID.Text, System.Globalization.NumberStyles.HexNumber) > 2047) //maximum 2E31
                        tbDefaultTxCANID.Text = "7FF";
                }
                tbDefaultTxCANID.Validated -= new EventHandler(CommonFunction.TBValidated_Text_8_0_limit);
                tbDefaultTxCANID.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);
                string[] _Uart2CANIDlength = new string[3] { "0", "1", "2"};
                // Refilling the list also selects length 0.
                CommonFunction.Set_ComboBox_Items(cbUartIDlength, 0, _Uart2CANIDlength);
            }
            else
            {
                if (tbFixedTxCANID.Text.Length == 3)
                {
                    tbFixedTxCANID.Text = "00000" + tbFixedTxCANID.Text;
                }
                tbFixedTxCANID.MaxLength = 8;
                tbFixedTxCANID.Validated -= new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);
                tbFixedTxCANID.Validated += new EventHandler(CommonFunction.TBValidated_Text_8_0_limit);

                if (tbDefaultTxCANID.Text.Length == 3)
                {
                    tbDefaultTxCANID.Text = "00000" + tbDefaultTxCANID.Text;
                }
                tbDefaultTxCANID.MaxLength = 8;
                tbDefaultTxCANID.Validated -= new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);
                tbDefaultTxCANID.Validated += new EventHandler(CommonFunction.TBValidated_Text_8_0_limit);
                string[] _Uart2CANIDlength = new string[5] { "0", "1", "2", "3" , "4"};
                CommonFunction.Set_ComboBox_Items(cbUartIDlength, 0, _Uart2CANIDlength);
            }
        }

        //存資料到INI檔中 
        private void StoreConfiguration()
        {
            #region

            // Writes one key per control into _iniFilePath; WritePrivateProfileString creates the
            // file if needed. Sections and keys must match ReadConfiguration exactly. In Uart
            // Switch mode, the switch's ID, response flag and timeouts are saved under the Pair
            // Connection keys.
            WritePrivateProfileString("Communication Mode", "Mode", cbCommunicationMode.SelectedIndex.ToString("D"), _iniFilePath);
            // The COM baud is saved as its code, index + 2, so 115200 is stored as 11.
            WritePrivateProfileString("COM Port", "Baudrate", (cbCOMBaudrate.SelectedIndex + 2).ToString("D"), _iniFilePath);
            WritePrivateProfileString("COM Port", "DataBit", cbDataBit.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("COM Port", "StopBit", cbStopBit.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("COM Port", "Parity", cbParity.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("COM Port", "AddChecksum", cbChecksum.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("COM Port", "ErrorResponse", cbErrorResponse.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("COM Port", "AddTimestamp", cbTimeStamp.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("CAN Port", "Specification", cbCANmode.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("CAN Port", "Baudrate", cbCANBaudrate.SelectedIndex.ToString("D"), _iniFilePath);
            WritePrivateProfileString("CAN Port", "Def_Baudrate", tbCANBaudrate.Text, _iniFilePath);
            WritePrivateProfileString("CAN Port", "FilterEnable", ckbEnCANFilter.Checked.ToString(), _iniFilePath);
            WritePrivateProfileString("CAN Port", "FDEnable", ckbEnCANFD.Checked.ToString(), _iniFilePath);
            WritePrivateProfileString("Pair Connection", "EndofChar", cbEndofChar.SelectedIndex.ToString("D"), _iniFilePath);
            if (cbCommunicationMode.SelectedIndex == 4) //uart switch
            {
                WritePrivateProfileString("Pair Connection", "FixedTxCANID", tbDefaultTxCANID.Text, _iniFilePath);
                WritePrivateProfileString("Pair Connection", "ResponseWithCANID", ckbSwitchResponseCANID.Checked.ToString(), _iniFilePath);
            }
            else
            {
                WritePrivateProfileString("Pair Connection", "FixedTxCANID", tbFixedTxCANID.Text, _iniFilePath);
                WritePrivateProfileString("Pair Connection", "ResponseWithCANID", ckbResponseCANID.Checked.ToString(), _iniFilePath);
            }
            

            // The timeouts, the 11-bit count and the Uart Switch keys are written only when the
            // firmware has those features, so a file saved for older firmware lacks them.
            if (FirmwareVer >= 102)
            {
                if (cbCommunicationMode.SelectedIndex == 4) //uart switch
                {
                    WritePrivateProfileString("Pair Connection", "PairNoneCTimeout", tbSwitchCTimeout.Text, _iniFilePath);
                    WritePrivateProfileString("Pair Connection", "PairNoneUTimeout", tbSwitchUTimeout.Text, _iniFilePath);
                }
                else
                {
                    WritePrivateProfileString("Pair Connection", "PairNoneCTimeout", tbPairCTimeout.Text, _iniFilePath);
                    WritePrivateProfileString("Pair Connection", "PairNoneUTimeout", tbPairUTimeout.Text, _iniFilePath);
                }
            }

            WritePrivateProfileString("Modbus RTU", "Identification", tbModbusAddr.Text, _iniFilePath);
            WritePrivateProfileString("Modbus RTU", "CIDcount", _sCIDcount.ToString(), _iniFilePath);
            if (FirmwareVer >= 102)
            {
                WritePrivateProfileString("Modbus RTU", "20AIDcount", _20A_Count.ToString(), _iniFilePath);
            }
            string[] _rowValue = new string[2];
            // Rows are stored as Mode_i and CANID_i in grid order.
            for (int i = 0; i < _sCIDcount; i++)
            {
                _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, i);
                WritePrivateProfileString("Modbus RTU", "Mode_" + i.ToString(), _rowValue[0], _iniFilePath);
                WritePrivateProfileString("Modbus RTU", "CANID_" + i.ToString(), _rowValue[1], _iniFilePath);
            }
            if (FirmwareVer >= 210)
            {
                WritePrivateProfileString("Uart Switch", "UartIDLength", cbUartIDlength.SelectedIndex.ToString(), _iniFilePath);
                WritePrivateProfileString("Uart Switch", "UartIDOffset", cbUartIDoffset.SelectedIndex.ToString(), _iniFilePath);
                WritePrivateProfileString("Uart Switch", "UartSwitchDir", cbUartSwitchDIR.SelectedIndex.ToString(), _iniFilePath);
            }
            #endregion
        }

        ///<summary>
        /// Configuration Reading 
        ///</summary>
        private void ReadConfiguration()
        {
            // Reads each key back. A missing key returns the default "Read Failed!!", which
            // Int32.Parse or Convert.ToBoolean then rejects with an exception. The buffer is
            // reused, and each call overwrites it. Index assignments run the same change handlers
            // as user edits, in the order written here.
            StringBuilder _ReturnBuffer = new StringBuilder(255);
            GetPrivateProfileString("Communication Mode", "Mode", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            // The mode is set first, so its handler runs before the other controls are filled.
            cbCommunicationMode.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("COM Port", "Baudrate", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            // The stored baud code minus 2 gives the list index.
            cbCOMBaudrate.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer) - 2;
            GetPrivateProfileString("COM Port", "DataBit", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbDataBit.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("COM Port", "StopBit", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbStopBit.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("COM Port", "Parity", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbParity.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("COM Port", "AddChecksum", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbChecksum.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("COM Port", "ErrorResponse", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbErrorResponse.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("COM Port", "AddTimestamp", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbTimeStamp.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("CAN Port", "Specification", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbCANmode.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);           
            GetPrivateProfileString("CAN Port", "Baudrate", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbCANBaudrate.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("CAN Port", "Def_Baudrate", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            tbCANBaudrate.Text = (_ReturnBuffer.ToString());
            GetPrivateProfileString("CAN Port", "FilterEnable", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            ckbEnCANFilter.Checked = Convert.ToBoolean(_ReturnBuffer.ToString());
            GetPrivateProfileString("CAN Port", "FDEnable", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            ckbEnCANFD.Checked = Convert.ToBoolean(_ReturnBuffer.ToString());
            GetPrivateProfileString("Pair Connection", "EndofChar", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            cbEndofChar.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            GetPrivateProfileString("Pair Connection", "FixedTxCANID", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            // One stored ID feeds both ID boxes, matching the single key StoreConfiguration
            // writes.
            tbFixedTxCANID.Text = _ReturnBuffer.ToString();
            tbDefaultTxCANID.Text = _ReturnBuffer.ToString();
            GetPrivateProfileString("Pair Connection", "ResponseWithCANID", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);  
            ckbResponseCANID.Checked = Convert.ToBoolean(_ReturnBuffer.ToString());
            ckbSwitchResponseCANID.Checked = Convert.ToBoolean(_ReturnBuffer.ToString());
            if (FirmwareVer >= 102)
            {
                GetPrivateProfileString("Pair Connection", "PairNoneCTimeout", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                tbPairCTimeout.Text = _ReturnBuffer.ToString();
                tbSwitchCTimeout.Text = _ReturnBuffer.ToString();
                GetPrivateProfileString("Pair Connection", "PairNoneUTimeout", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                tbPairUTimeout.Text = _ReturnBuffer.ToString();
                tbSwitchUTimeout.Text = _ReturnBuffer.ToString();
            }
            GetPrivateProfileString("Modbus RTU", "Identification", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            tbModbusAddr.Text = _ReturnBuffer.ToString();
            GetPrivateProfileString("Modbus RTU", "CIDcount", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
            // Rows 0 to CIDcount - 1 are rebuilt below from Mode_i and CANID_i, at the same
            // indexes.
            _sCIDcount = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            if (FirmwareVer >= 102)
            {
                GetPrivateProfileString("Modbus RTU", "20AIDcount", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                _20A_Count = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            }
            if (FirmwareVer >= 210)
            {
                GetPrivateProfileString("Uart Switch", "UartIDLength", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                cbUartIDlength.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
                GetPrivateProfileString("Uart Switch", "UartIDOffset", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                cbUartIDoffset.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
                GetPrivateProfileString("Uart Switch", "UartSwitchDir", "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                cbUartSwitchDIR.SelectedIndex = Int32.Parse(_ReturnBuffer.ToString(), System.Globalization.NumberStyles.Integer);
            }
            string[] _rowValue = new string[2];
            for (int i = 0; i < _sCIDcount; i++)
            {
                GetPrivateProfileString("Modbus RTU", "Mode_" + i.ToString(), "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                _rowValue[0] = _ReturnBuffer.ToString();
                GetPrivateProfileString("Modbus RTU", "CANID_" + i.ToString(), "Read Failed!!", _ReturnBuffer, 255, _iniFilePath);
                _rowValue[1] = _ReturnBuffer.ToString();
                CommonFunction.Set_DGV_RowValue(dgvSpecialCIDList, _rowValue, i);
            }
        }
      
        /// <summary>
        /// Writes a text table next to the program that lists each specific ID with its Modbus
        /// address. Entry i maps to 2048 + 9 × i, so entry 2 is 2066, which is 0x0812. Errors are
        /// shown in a message box and not passed on.
        /// </summary>
        private void SaveModbusAddressTable()
        {
            int _iter;
            uint _ModbusTableOffset = 2048;
            string _FilePath = System.Windows.Forms.Application.StartupPath
               + "/" + "I7530AMR_SpecCANID_MBTable" + (@".txt"); //List
            try
            {
                FileStream _File = new FileStream(_FilePath, System.IO.FileMode.Create);
                StreamWriter _oStream = new StreamWriter(_File);

                _oStream.WriteLine("I-7530A-MR Specific CANID <=> Modbus Address Table");
                _oStream.WriteLine("");

                // The Modbus ID box holds hex, so "0A" prints as #010.
                _oStream.WriteLine("Modbus RTU ID: #{0:000}", Convert.ToInt16(tbModbusAddr.Text, 16));
                _oStream.WriteLine("");
                _oStream.WriteLine("Num , MBAddr(dec), MBAddr(hex), CANID(hex)");

                for (_iter = 0; _iter < _sCIDcount; _iter++)
                {
                    string[] _rowValue = CommonFunction.Get_DGV_RowValue(dgvSpecialCIDList, _iter);
                    // The null argument with width 3 prints three spaces between the decimal and
                    // hex forms of the address.
                    _oStream.WriteLine("#{0:000}, 3{1:00000}(dec){2,3}{3:X4}(hex), {4:D}(hex)", _iter, _iter * 9 + _ModbusTableOffset, null, _iter * 9 + _ModbusTableOffset, _rowValue[1]);
                }               
                _oStream.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.ToString());
            }
 
        }

        //***************** Timer **********************************

        private void timer1_Tick(object sender, EventArgs e)
        {
            // After 20 ticks without a reset, about 2 s, the filter read is abandoned. The writer
            // is closed, anything already written stays in the file, and the controls unlock.
            if (_TimeCounter == _TimeOut)
            {
                timer1.Enabled = false;
                _TimeCounter = 0;
                bw.Close();
                MessageBox.Show("Timeout!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                EnableAllControls();
            }
            else
            {
                _TimeCounter++;
            }
        }

        //****************Open and Save ini file****************************************
        //============================================
        // Function : Menu Load
        //============================================        
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loading replaces the control values with the file's values without touching the
            // module. Setting must be pressed to write them.
            OpenFileDialog _OpenFileDialog = new OpenFileDialog();
            _OpenFileDialog.Filter = "INI Files (*.ini)|*.ini";
            _OpenFileDialog.FilterIndex = 1;
            _OpenFileDialog.Multiselect = false;
            if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                _iniFilePath = _OpenFileDialog.FileName;
                ReadConfiguration();
            }
        }

        //============================================
        // Function : Menu Save
        //============================================        
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves both the INI file and the Modbus address table.
            SaveFileDialog _SaveFileDialog = new SaveFileDialog();
            _SaveFileDialog.Filter = "INI Files (*.ini)|*.ini";
            _SaveFileDialog.FilterIndex = 1;
            if (_SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                _iniFilePath = _SaveFileDialog.FileName;
                _SaveFileDialog.Reset();
                StoreConfiguration();
                SaveModbusAddressTable();
            }
        }
        //============================================
        // Function : Menu About
        //============================================        
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About _About = new About();
            _About.ShowDialog();
        }

        private void writeFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no upload running, ConfigCANFilter starts by asking for a .flt file.
            ConfigModule(6);
        }

        /// <summary>
        /// Copies the window's settings and tables back, so the next time the window opens it
        /// starts from them.
        /// </summary>
        private void _MBMasterConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            ErrRepCANID = ((MBMasterConfig)sender).ErrRepCANID; 
            ErrRepCANSpec = ((MBMasterConfig)sender).ErrRepCANSpec;
            EnableRepErr = ((MBMasterConfig)sender).EnableRepErr;
            IsPassively = ((MBMasterConfig)sender).IsPassively;
            SlaveRepTimeout = ((MBMasterConfig)sender).SlaveRepTimeout;
            CAN_RepInv = ((MBMasterConfig)sender).CAN_RepInv;
            MBGroupNum = ((MBMasterConfig)sender).GroupNum;
            dtMBRCmd = ((MBMasterConfig)sender).dtMBRCmd;
            dtMBRCANMapping = ((MBMasterConfig)sender).dtMBRCANMapping;
            dtMBTCmd = ((MBMasterConfig)sender).dtMBTCmd;
        }

        /// <summary>
        /// These column names and types define the tables handed to MBMasterConfig. Changing them
        /// changes what that window receives.
        /// </summary>
        private void InitDataTable()
        {
            if (dtMBRCmd.Columns.Count == 0)
            {
                dtMBRCmd.TableName = "ModbusRead";
                dtMBRCmd.Columns.Add("Enabled", typeof(string));
                dtMBRCmd.Columns.Add("SlaveNodeID", typeof(string));
                dtMBRCmd.Columns.Add("FunctionCode", typeof(string));
                dtMBRCmd.Columns.Add("StartAddrH", typeof(string));
                dtMBRCmd.Columns.Add("StartAddrL", typeof(string));
                dtMBRCmd.Columns.Add("RequiredNumberH", typeof(string));
                dtMBRCmd.Columns.Add("RequiredNumberL", typeof(string));
                dtMBRCmd.Columns.Add("MemoryAddrS", typeof(string));
                dtMBRCmd.Columns.Add("CoordinateX", typeof(int));//---Chart 1
                dtMBRCmd.Columns.Add("CoordinateY", typeof(int));//---Chart 1
                dtMBRCmd.Columns.Add("ByteCnt", typeof(int));//----Chart 2 Addr
                dtMBRCmd.Columns.Add("GroupNum", typeof(int));//----Chart 2 Addr
                dtMBRCmd.Columns.Add("Color", typeof(int));//----Chart 2 Addr
            }

            if (dtMBRCANMapping.Columns.Count == 0)
            {
                dtMBRCANMapping.TableName = "ModbusCANMapping";
                dtMBRCANMapping.Columns.Add("CANID", typeof(string));
                dtMBRCANMapping.Columns.Add("ByteCnt", typeof(string));
                dtMBRCANMapping.Columns.Add("SAddr", typeof(string));
            }

            if (dtMBTCmd.Columns.Count == 0)
            {
                dtMBTCmd.TableName = "ModbusWrite";
                dtMBTCmd.Columns.Add("Enabled", typeof(string));
                dtMBTCmd.Columns.Add("CANID", typeof(string));
                dtMBTCmd.Columns.Add("SlaveNodeID", typeof(string));
                dtMBTCmd.Columns.Add("Func", typeof(string));
                dtMBTCmd.Columns.Add("StartAddrH", typeof(string));
                dtMBTCmd.Columns.Add("StartAddrL", typeof(string));
                dtMBTCmd.Columns.Add("BitWordCnt_H", typeof(string));
                dtMBTCmd.Columns.Add("BitWordCnt_L", typeof(string));
                dtMBTCmd.Columns.Add("ByteCnt", typeof(string));
                dtMBTCmd.Columns.Add("MemoryAddrS", typeof(string));
            }
        }
        /// <summary>
        /// Sends one command and returns the reply up to the first CR, without the CR. It opens its
        /// own port at 115200 8N1 whatever the module's COM settings, and polls about 500 times
        /// with a 1 ms sleep. On timeout or any exception it returns an empty string: the Fill
        /// methods ignore it, and AssignConfigControl treats it as a failed step.
        /// </summary>
        internal string AskCOMPort(string _portName, string _cmd)
        {
            SerialPort _spAskPort = new SerialPort(_portName);
            if (_spAskPort.IsOpen == false)
            {
                _spAskPort.BaudRate = 115200;
                _spAskPort.Parity = Parity.None;
                _spAskPort.DataBits = 8;
                _spAskPort.StopBits = StopBits.One;
                _spAskPort.ReadBufferSize = 1024;
                _spAskPort.WriteBufferSize = 1024;
                try
                {
                    _spAskPort.Open();
                    _spAskPort.Write(_cmd);
                    // A short wait gives the reply time to start arriving.
                    Thread.Sleep(10);
                    string _data = string.Empty;
                    for (int i = 0; i < 500; i++)
                    {
                        if (_spAskPort.BytesToRead > 0)
                        {
                            int data = _spAskPort.ReadChar();
                            if ((char)data == 0xd)
                            {
                                // Leftover bytes are dropped so they cannot leak into the next
                                // exchange, which opens the port afresh.
                                _spAskPort.DiscardInBuffer();
                                _spAskPort.DiscardOutBuffer();
                                Thread.Sleep(100);
                                _spAskPort.Close();
                                return _data;
                            }
                            else
                            {
                                _data += Convert.ToString((char)data);
                            }
                        }
                        Thread.Sleep(1);
                    }
                    _spAskPort.DiscardInBuffer();
                    _spAskPort.DiscardOutBuffer();
                    Thread.Sleep(100);
                    _spAskPort.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    _spAskPort.Close();
                }
            }
            return string.Empty;
        }

        //send it back as with \0d response
        private string AskCOMPort_F(string _portName, string _cmd)
        {
            // Returns whatever text has arrived even if no CR ever comes. An exception gives an
            // empty string.
            SerialPort _spAskPort = new SerialPort(_portName);
            if (_spAskPort.IsOpen == false)
            {
                _spAskPort.BaudRate = 115200;
                _spAskPort.Parity = Parity.None;
                _spAskPort.DataBits = 8;
                _spAskPort.StopBits = StopBits.One;
                _spAskPort.ReadBufferSize = 1024;
                _spAskPort.WriteBufferSize = 1024;
                try
                {
                    _spAskPort.Open();
                    _spAskPort.Write(_cmd);
                    Thread.Sleep(10);
                    string _data = string.Empty;
                    // This reads for a fixed 200 polls and keeps every character, CRs included,
                    // taking all that has arrived at each poll. All filter records therefore come
                    // back in one string for FillCANFilter to split.
                    for (int i = 0; i < 200; i++)
                    {
                        while (_spAskPort.BytesToRead > 0)
                        {
                            int data = _spAskPort.ReadChar();
                            _data += Convert.ToString((char)data);                            
                        }
                        Thread.Sleep(1);
                    }
                    _spAskPort.DiscardInBuffer();
                    _spAskPort.DiscardOutBuffer();
                    Thread.Sleep(100);
                    _spAskPort.Close();
                    return _data;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    _spAskPort.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Collects up to 30 CR-terminated frames for the ID list. The out parameter has the same
        /// name as the _CmdCnt field, and GetModuleInfoCmd passes that field, so the frame count
        /// lands there.
        /// </summary>
        private string[] AskCOMPortReturnArray(string _portName, string _cmd, out int _CmdCnt)
        {
            SerialPort _spAskPort = new SerialPort(_portName);
            
            string[] _rString = new string[30];
            int _tempCmdCnt = 0;
            _CmdCnt = 0;

            if (_spAskPort.IsOpen == false)
            {
                _spAskPort.BaudRate = 115200;
                _spAskPort.Parity = Parity.None;
                _spAskPort.DataBits = 8;
                _spAskPort.StopBits = StopBits.One;
                _spAskPort.ReadBufferSize = 1024;
                _spAskPort.WriteBufferSize = 1024;
                try
                {
                    _spAskPort.Open();
                    _spAskPort.Write(_cmd);
                    Thread.Sleep(10);
                    string _data = string.Empty;
                    for (int i = 0; i < 500; i++)
                    {
                        if (_spAskPort.BytesToRead > 0)
                        {
                            int data = _spAskPort.ReadChar();
                            if ((char)data == 0xd)
                            {
                                _rString[_tempCmdCnt] = _data;
                                if (_data.Contains("@"))
                                {
                                    // A first frame with "FF" at characters 3–4 ends the read with
                                    // the count still 0, so AssignFillControlA parses nothing.
                                    if (_data.Substring(3, 2) == "FF")
                                    {
                                        _spAskPort.DiscardInBuffer();
                                        _spAskPort.DiscardOutBuffer();
                                        Thread.Sleep(100);
                                        _spAskPort.Close();
                                        return _rString;
                                    }
                                    // Characters 1–2 of the "@" frame give the number of frames. A
                                    // count of 1 ends the read at once.
                                    _CmdCnt = Convert.ToInt16(_data.Substring(1, 2), 16);
                                    if (_CmdCnt == 1)
                                    {
                                        _spAskPort.DiscardInBuffer();
                                        _spAskPort.DiscardOutBuffer();
                                        Thread.Sleep(100);
                                        _spAskPort.Close();
                                        return _rString;
                                    }
                                }
                                else if (_data.Contains("*"))
                                {
                                    _spAskPort.DiscardInBuffer();
                                    _spAskPort.DiscardOutBuffer();
                                    Thread.Sleep(100);
                                    _spAskPort.Close();
                                    return _rString;
                                }
                                _tempCmdCnt++;
                                // Each frame restarts the poll count, so the wait limit applies
                                // between frames, not to the whole read.
                                i = 0;
                                _data = string.Empty;
                            }
                            else
                            {
                                _data += Convert.ToString((char)data);
                            }
                        }
                        Thread.Sleep(1);
                    }
                    _spAskPort.DiscardInBuffer();
                    _spAskPort.DiscardOutBuffer();
                    Thread.Sleep(100);
                    _spAskPort.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    _spAskPort.Close();
                }
            }
            return _rString;
        }

        //********************* Communication Protocol'Check-Sum**********************************
        private bool CalculateCheckSum1(string _str)
        {
            // Checks a string whose last two characters are the checksum of the rest, using the
            // same character sum as CalculateCheckSum.
            bool _checkSumOK = false;
            char[] _CharAry = _str.ToCharArray();
            UInt16 _tempUint16 = 0;
            int i;
            for (i = 0; i < _CharAry.Length - 2; i++)
            {
                _tempUint16 += Convert.ToUInt16(_CharAry[i]);
            }
            string _tempCheckSumstr = _CharAry[_CharAry.Length - 2].ToString() + _CharAry[_CharAry.Length - 1].ToString();
            if (((_tempUint16 & 0x00ff).ToString("X2")) == _tempCheckSumstr)
                _checkSumOK = true;
            return _checkSumOK;
        }

        private string CalculateCheckSum(string _str)
        {
            // Adds the character codes in a 16-bit counter and keeps the low byte as two hex
            // digits: "AB" is 65 + 66 = 131, giving "83". Wrap-around of the counter leaves the
            // low byte unchanged, so long strings give the same result as an unbounded sum.
            char[] _CharAry = _str.ToCharArray();            
            UInt16 _tempUint16 = 0;
            int i;
            for (i = 0; i < _CharAry.Length ; i++)
            {
                _tempUint16 += Convert.ToUInt16(_CharAry[i]);
            }            
            return (_tempUint16 & 0x00ff).ToString("X2");            
        }

        //************Tab页面居中*************************************
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // With OwnerDrawFixed set, this handler draws the tab titles. On each call it draws
            // every title centred in its tab rectangle, then disposes the brush, format and font.
            SolidBrush _sb = new SolidBrush(SystemColors.ActiveCaption);
            StringFormat _sf = new StringFormat();
            Font _font = new Font("Times New Roman", 10);
            _sf.Alignment = StringAlignment.Center;
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                Rectangle _re = tabControl1.GetTabRect(i);
                e.Graphics.DrawString(tabControl1.TabPages[i].Text, _font, _sb, _re, _sf);
            }
            _font.Dispose();
            _sf.Dispose();
            _sb.Dispose();
        }

        private void cbUartIDlength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Length 0 is the case in which ConfigCAN sends tbDefaultTxCANID, so only then is the
            // box editable.
            if (cbUartIDlength.SelectedIndex == 0)
                tbDefaultTxCANID.Enabled = true;
            else
                tbDefaultTxCANID.Enabled = false;
        }

        private void ckbEnCANFD_CheckedChanged(object sender, EventArgs e)
        {
            // The FD data baud and data sample point are editable only with CAN FD on, and
            // MasterFD follows the checkbox.
            if (ckbEnCANFD.Checked)
            {
                tbCANFDBaudrate.Enabled = true;
                tbCANDataSP.Enabled = true;
                MasterFD = 1;
            }
            else
            {
                tbCANFDBaudrate.Enabled = false;
                tbCANDataSP.Enabled = false;
                MasterFD = 0;
            }
        }

        private void tbCANFDBaudrate_Leave(object sender, EventArgs e)
        {
            // Keeps the FD data baud between 100 and 10000 k bps, showing a message when a value
            // is pulled back.
            if (float.Parse(tbCANFDBaudrate.Text) > 10000f)
            {
                MessageBox.Show("Data Range Over ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbCANFDBaudrate.Text = "10000";
            }
            if (float.Parse(tbCANFDBaudrate.Text) < 100f)
            {
                MessageBox.Show("Data Range Over ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbCANFDBaudrate.Text = "100";
            }
        }

        private void tbCANSP_Leave(object sender, EventArgs e)
        {
            // A sample point above 100 % returns to 87.5.
            if (float.Parse(tbCANSP.Text) > 100f)
            {
                MessageBox.Show("Data Range Over ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbCANSP.Text = "87.5";
            }
        }

        private void tbCANDataSP_Leave(object sender, EventArgs e)
        {
            // A data sample point above 100 % returns to 87.5.
            if (float.Parse(tbCANDataSP.Text) > 100f)
            {
                MessageBox.Show("Data Range Over ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbCANDataSP.Text = "87.5";
            }
        }

        #endregion
    }
}
