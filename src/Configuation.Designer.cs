namespace UART2CAN_Utility
{
    partial class Configuation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuation));
            this.gpModbus = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.gpCANIDType = new System.Windows.Forms.GroupBox();
            this.rdb29bitID = new System.Windows.Forms.RadioButton();
            this.rdb11bitID = new System.Windows.Forms.RadioButton();
            this.tbSpecialCID = new System.Windows.Forms.TextBox();
            this.dgvSpecialCIDList = new System.Windows.Forms.DataGridView();
            this.btnAddSpecialCID = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.tbModbusAddr = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnConfigCANFilter = new System.Windows.Forms.Button();
            this.ckbEnCANFilter = new System.Windows.Forms.CheckBox();
            this.gpPairConnection = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbPairUTimeout = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPairCTimeout = new System.Windows.Forms.TextBox();
            this.ckbFixTxCANID = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.ckbResponseCANID = new System.Windows.Forms.CheckBox();
            this.tbFixedTxCANID = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cbEndofChar = new System.Windows.Forms.ComboBox();
            this.gpCANPort = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tbCANSP = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tbCANDataSP = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tbCANFDBaudrate = new System.Windows.Forms.TextBox();
            this.ckbEnCANFD = new System.Windows.Forms.CheckBox();
            this.tbACCmask = new System.Windows.Forms.TextBox();
            this.tbACCcode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbACM = new System.Windows.Forms.Label();
            this.lbHex2 = new System.Windows.Forms.Label();
            this.lbHex1 = new System.Windows.Forms.Label();
            this.lbACC = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbCANBaudrate = new System.Windows.Forms.TextBox();
            this.cbCANmode = new System.Windows.Forms.ComboBox();
            this.cbCANBaudrate = new System.Windows.Forms.ComboBox();
            this.gpCOMPort = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbTimeStamp = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbErrorResponse = new System.Windows.Forms.ComboBox();
            this.cbChecksum = new System.Windows.Forms.ComboBox();
            this.cbStopBit = new System.Windows.Forms.ComboBox();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.cbDataBit = new System.Windows.Forms.ComboBox();
            this.cbCOMBaudrate = new System.Windows.Forms.ComboBox();
            this.btnSettingModule = new System.Windows.Forms.Button();
            this.btnDefaultsConfig = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.cbCommunicationMode = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbFirmwareVersion = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gpUartSwitch = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tbDefaultTxCANID = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbSwitchUTimeout = new System.Windows.Forms.TextBox();
            this.cbUartIDoffset = new System.Windows.Forms.ComboBox();
            this.cbUartSwitchDIR = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbUartIDlength = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbSwitchCTimeout = new System.Windows.Forms.TextBox();
            this.ckbSwitchResponseCANID = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gpModbus.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gpCANIDType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialCIDList)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.gpPairConnection.SuspendLayout();
            this.gpCANPort.SuspendLayout();
            this.gpCOMPort.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.gpUartSwitch.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpModbus
            // 
            this.gpModbus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gpModbus.Controls.Add(this.groupBox6);
            this.gpModbus.Controls.Add(this.label41);
            this.gpModbus.Controls.Add(this.tbModbusAddr);
            this.gpModbus.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpModbus.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpModbus.Location = new System.Drawing.Point(9, 19);
            this.gpModbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpModbus.Name = "gpModbus";
            this.gpModbus.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpModbus.Size = new System.Drawing.Size(236, 415);
            this.gpModbus.TabIndex = 65;
            this.gpModbus.TabStop = false;
            this.gpModbus.Text = "Modbus Slave";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnDelete);
            this.groupBox6.Controls.Add(this.gpCANIDType);
            this.groupBox6.Controls.Add(this.dgvSpecialCIDList);
            this.groupBox6.Controls.Add(this.btnAddSpecialCID);
            this.groupBox6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(10, 59);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(192, 348);
            this.groupBox6.TabIndex = 67;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Sepcific CAN ID ";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnDelete.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnDelete.Location = new System.Drawing.Point(112, 23);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(78, 29);
            this.btnDelete.TabIndex = 58;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gpCANIDType
            // 
            this.gpCANIDType.Controls.Add(this.rdb29bitID);
            this.gpCANIDType.Controls.Add(this.rdb11bitID);
            this.gpCANIDType.Controls.Add(this.tbSpecialCID);
            this.gpCANIDType.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpCANIDType.Location = new System.Drawing.Point(6, 57);
            this.gpCANIDType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpCANIDType.Name = "gpCANIDType";
            this.gpCANIDType.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpCANIDType.Size = new System.Drawing.Size(197, 74);
            this.gpCANIDType.TabIndex = 57;
            this.gpCANIDType.TabStop = false;
            this.gpCANIDType.Text = "CAN ID Type";
            // 
            // rdb29bitID
            // 
            this.rdb29bitID.AutoSize = true;
            this.rdb29bitID.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdb29bitID.ForeColor = System.Drawing.Color.Black;
            this.rdb29bitID.Location = new System.Drawing.Point(94, 18);
            this.rdb29bitID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdb29bitID.Name = "rdb29bitID";
            this.rdb29bitID.Size = new System.Drawing.Size(73, 19);
            this.rdb29bitID.TabIndex = 1;
            this.rdb29bitID.TabStop = true;
            this.rdb29bitID.Text = "29-bit ID";
            this.rdb29bitID.UseVisualStyleBackColor = true;
            // 
            // rdb11bitID
            // 
            this.rdb11bitID.AutoSize = true;
            this.rdb11bitID.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdb11bitID.ForeColor = System.Drawing.Color.Black;
            this.rdb11bitID.Location = new System.Drawing.Point(12, 18);
            this.rdb11bitID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdb11bitID.Name = "rdb11bitID";
            this.rdb11bitID.Size = new System.Drawing.Size(72, 19);
            this.rdb11bitID.TabIndex = 0;
            this.rdb11bitID.TabStop = true;
            this.rdb11bitID.Text = "11-bit ID";
            this.rdb11bitID.UseVisualStyleBackColor = true;
            // 
            // tbSpecialCID
            // 
            this.tbSpecialCID.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSpecialCID.Location = new System.Drawing.Point(12, 39);
            this.tbSpecialCID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbSpecialCID.Name = "tbSpecialCID";
            this.tbSpecialCID.Size = new System.Drawing.Size(159, 21);
            this.tbSpecialCID.TabIndex = 11;
            // 
            // dgvSpecialCIDList
            // 
            this.dgvSpecialCIDList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpecialCIDList.Location = new System.Drawing.Point(7, 139);
            this.dgvSpecialCIDList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvSpecialCIDList.Name = "dgvSpecialCIDList";
            this.dgvSpecialCIDList.RowTemplate.Height = 24;
            this.dgvSpecialCIDList.Size = new System.Drawing.Size(183, 192);
            this.dgvSpecialCIDList.TabIndex = 55;
            // 
            // btnAddSpecialCID
            // 
            this.btnAddSpecialCID.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnAddSpecialCID.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnAddSpecialCID.Location = new System.Drawing.Point(20, 23);
            this.btnAddSpecialCID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddSpecialCID.Name = "btnAddSpecialCID";
            this.btnAddSpecialCID.Size = new System.Drawing.Size(78, 29);
            this.btnAddSpecialCID.TabIndex = 56;
            this.btnAddSpecialCID.Text = "Add";
            this.btnAddSpecialCID.UseVisualStyleBackColor = false;
            this.btnAddSpecialCID.Click += new System.EventHandler(this.btnAddSpecialCID_Click);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(19, 32);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(89, 15);
            this.label41.TabIndex = 54;
            this.label41.Text = "Device ID (hex)";
            // 
            // tbModbusAddr
            // 
            this.tbModbusAddr.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbModbusAddr.Location = new System.Drawing.Point(109, 29);
            this.tbModbusAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbModbusAddr.Name = "tbModbusAddr";
            this.tbModbusAddr.Size = new System.Drawing.Size(75, 22);
            this.tbModbusAddr.TabIndex = 10;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnConfigCANFilter);
            this.groupBox4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(6, 335);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(228, 73);
            this.groupBox4.TabIndex = 64;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "CAN Filter Config";
            // 
            // btnConfigCANFilter
            // 
            this.btnConfigCANFilter.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnConfigCANFilter.Font = new System.Drawing.Font("PMingLiU", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnConfigCANFilter.Location = new System.Drawing.Point(6, 26);
            this.btnConfigCANFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfigCANFilter.Name = "btnConfigCANFilter";
            this.btnConfigCANFilter.Size = new System.Drawing.Size(214, 38);
            this.btnConfigCANFilter.TabIndex = 42;
            this.btnConfigCANFilter.Text = "Create CAN Filter File";
            this.btnConfigCANFilter.UseVisualStyleBackColor = false;
            this.btnConfigCANFilter.Click += new System.EventHandler(this.btnConfigCANFilter_Click);
            // 
            // ckbEnCANFilter
            // 
            this.ckbEnCANFilter.AutoSize = true;
            this.ckbEnCANFilter.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbEnCANFilter.ForeColor = System.Drawing.Color.Black;
            this.ckbEnCANFilter.Location = new System.Drawing.Point(12, 306);
            this.ckbEnCANFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbEnCANFilter.Name = "ckbEnCANFilter";
            this.ckbEnCANFilter.Size = new System.Drawing.Size(149, 21);
            this.ckbEnCANFilter.TabIndex = 41;
            this.ckbEnCANFilter.TabStop = false;
            this.ckbEnCANFilter.Text = "Enable CAN Filter";
            // 
            // gpPairConnection
            // 
            this.gpPairConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gpPairConnection.Controls.Add(this.label19);
            this.gpPairConnection.Controls.Add(this.tbPairUTimeout);
            this.gpPairConnection.Controls.Add(this.label17);
            this.gpPairConnection.Controls.Add(this.label16);
            this.gpPairConnection.Controls.Add(this.label3);
            this.gpPairConnection.Controls.Add(this.tbPairCTimeout);
            this.gpPairConnection.Controls.Add(this.ckbFixTxCANID);
            this.gpPairConnection.Controls.Add(this.label25);
            this.gpPairConnection.Controls.Add(this.ckbResponseCANID);
            this.gpPairConnection.Controls.Add(this.tbFixedTxCANID);
            this.gpPairConnection.Controls.Add(this.label38);
            this.gpPairConnection.Controls.Add(this.cbEndofChar);
            this.gpPairConnection.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpPairConnection.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpPairConnection.Location = new System.Drawing.Point(251, 19);
            this.gpPairConnection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpPairConnection.Name = "gpPairConnection";
            this.gpPairConnection.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpPairConnection.Size = new System.Drawing.Size(252, 193);
            this.gpPairConnection.TabIndex = 62;
            this.gpPairConnection.TabStop = false;
            this.gpPairConnection.Text = "Pair Connection";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(184, 129);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 15);
            this.label19.TabIndex = 44;
            this.label19.Text = "us";
            // 
            // tbPairUTimeout
            // 
            this.tbPairUTimeout.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPairUTimeout.Location = new System.Drawing.Point(104, 126);
            this.tbPairUTimeout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPairUTimeout.Name = "tbPairUTimeout";
            this.tbPairUTimeout.Size = new System.Drawing.Size(72, 21);
            this.tbPairUTimeout.TabIndex = 43;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(6, 155);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(81, 15);
            this.label17.TabIndex = 42;
            this.label17.Text = "CAN Timeout";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(184, 161);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 15);
            this.label16.TabIndex = 41;
            this.label16.Text = "us";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(6, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 15);
            this.label3.TabIndex = 40;
            this.label3.Text = "UART Timeout";
            // 
            // tbPairCTimeout
            // 
            this.tbPairCTimeout.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPairCTimeout.Location = new System.Drawing.Point(106, 155);
            this.tbPairCTimeout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPairCTimeout.Name = "tbPairCTimeout";
            this.tbPairCTimeout.Size = new System.Drawing.Size(72, 21);
            this.tbPairCTimeout.TabIndex = 39;
            // 
            // ckbFixTxCANID
            // 
            this.ckbFixTxCANID.AutoSize = true;
            this.ckbFixTxCANID.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbFixTxCANID.ForeColor = System.Drawing.Color.Black;
            this.ckbFixTxCANID.Location = new System.Drawing.Point(6, 70);
            this.ckbFixTxCANID.Name = "ckbFixTxCANID";
            this.ckbFixTxCANID.Size = new System.Drawing.Size(118, 19);
            this.ckbFixTxCANID.TabIndex = 38;
            this.ckbFixTxCANID.TabStop = false;
            this.ckbFixTxCANID.Text = "Fixed Tx CAN ID";
            this.ckbFixTxCANID.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(200, 73);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(22, 15);
            this.label25.TabIndex = 0;
            this.label25.Text = "(h)";
            // 
            // ckbResponseCANID
            // 
            this.ckbResponseCANID.AutoSize = true;
            this.ckbResponseCANID.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbResponseCANID.ForeColor = System.Drawing.Color.Black;
            this.ckbResponseCANID.Location = new System.Drawing.Point(6, 99);
            this.ckbResponseCANID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbResponseCANID.Name = "ckbResponseCANID";
            this.ckbResponseCANID.Size = new System.Drawing.Size(150, 19);
            this.ckbResponseCANID.TabIndex = 35;
            this.ckbResponseCANID.TabStop = false;
            this.ckbResponseCANID.Text = "Response with CAN ID";
            // 
            // tbFixedTxCANID
            // 
            this.tbFixedTxCANID.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFixedTxCANID.Location = new System.Drawing.Point(130, 67);
            this.tbFixedTxCANID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbFixedTxCANID.Name = "tbFixedTxCANID";
            this.tbFixedTxCANID.Size = new System.Drawing.Size(64, 21);
            this.tbFixedTxCANID.TabIndex = 9;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(3, 36);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(97, 15);
            this.label38.TabIndex = 37;
            this.label38.Text = "End of Command";
            // 
            // cbEndofChar
            // 
            this.cbEndofChar.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEndofChar.Location = new System.Drawing.Point(104, 36);
            this.cbEndofChar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbEndofChar.Name = "cbEndofChar";
            this.cbEndofChar.Size = new System.Drawing.Size(105, 23);
            this.cbEndofChar.TabIndex = 8;
            // 
            // gpCANPort
            // 
            this.gpCANPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.gpCANPort.Controls.Add(this.label34);
            this.gpCANPort.Controls.Add(this.tbCANSP);
            this.gpCANPort.Controls.Add(this.label33);
            this.gpCANPort.Controls.Add(this.label32);
            this.gpCANPort.Controls.Add(this.tbCANDataSP);
            this.gpCANPort.Controls.Add(this.label31);
            this.gpCANPort.Controls.Add(this.label30);
            this.gpCANPort.Controls.Add(this.label29);
            this.gpCANPort.Controls.Add(this.tbCANFDBaudrate);
            this.gpCANPort.Controls.Add(this.ckbEnCANFD);
            this.gpCANPort.Controls.Add(this.tbACCmask);
            this.gpCANPort.Controls.Add(this.tbACCcode);
            this.gpCANPort.Controls.Add(this.ckbEnCANFilter);
            this.gpCANPort.Controls.Add(this.label1);
            this.gpCANPort.Controls.Add(this.label18);
            this.gpCANPort.Controls.Add(this.groupBox4);
            this.gpCANPort.Controls.Add(this.lbACM);
            this.gpCANPort.Controls.Add(this.lbHex2);
            this.gpCANPort.Controls.Add(this.lbHex1);
            this.gpCANPort.Controls.Add(this.lbACC);
            this.gpCANPort.Controls.Add(this.label15);
            this.gpCANPort.Controls.Add(this.label14);
            this.gpCANPort.Controls.Add(this.tbCANBaudrate);
            this.gpCANPort.Controls.Add(this.cbCANmode);
            this.gpCANPort.Controls.Add(this.cbCANBaudrate);
            this.gpCANPort.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpCANPort.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpCANPort.Location = new System.Drawing.Point(244, 18);
            this.gpCANPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpCANPort.Name = "gpCANPort";
            this.gpCANPort.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpCANPort.Size = new System.Drawing.Size(259, 416);
            this.gpCANPort.TabIndex = 63;
            this.gpCANPort.TabStop = false;
            this.gpCANPort.Text = "CAN Port";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(216, 126);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(18, 15);
            this.label34.TabIndex = 74;
            this.label34.Text = "%";
            // 
            // tbCANSP
            // 
            this.tbCANSP.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.tbCANSP.Location = new System.Drawing.Point(113, 126);
            this.tbCANSP.Multiline = true;
            this.tbCANSP.Name = "tbCANSP";
            this.tbCANSP.Size = new System.Drawing.Size(88, 22);
            this.tbCANSP.TabIndex = 73;
            this.tbCANSP.Leave += new System.EventHandler(this.tbCANSP_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(6, 123);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 15);
            this.label33.TabIndex = 72;
            this.label33.Text = "Sample point";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(216, 290);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(18, 15);
            this.label32.TabIndex = 71;
            this.label32.Text = "%";
            // 
            // tbCANDataSP
            // 
            this.tbCANDataSP.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.tbCANDataSP.Location = new System.Drawing.Point(117, 284);
            this.tbCANDataSP.Multiline = true;
            this.tbCANDataSP.Name = "tbCANDataSP";
            this.tbCANDataSP.Size = new System.Drawing.Size(85, 21);
            this.tbCANDataSP.TabIndex = 70;
            this.tbCANDataSP.Leave += new System.EventHandler(this.tbCANDataSP_Leave);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(9, 287);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(105, 15);
            this.label31.TabIndex = 69;
            this.label31.Text = "Data Sample point";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(9, 262);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(85, 15);
            this.label30.TabIndex = 68;
            this.label30.Text = "Data Baudrate";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(216, 262);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(36, 15);
            this.label29.TabIndex = 67;
            this.label29.Text = "k bps";
            // 
            // tbCANFDBaudrate
            // 
            this.tbCANFDBaudrate.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCANFDBaudrate.Location = new System.Drawing.Point(117, 259);
            this.tbCANFDBaudrate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbCANFDBaudrate.Name = "tbCANFDBaudrate";
            this.tbCANFDBaudrate.Size = new System.Drawing.Size(84, 21);
            this.tbCANFDBaudrate.TabIndex = 66;
            this.tbCANFDBaudrate.Leave += new System.EventHandler(this.tbCANFDBaudrate_Leave);
            // 
            // ckbEnCANFD
            // 
            this.ckbEnCANFD.AutoSize = true;
            this.ckbEnCANFD.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ckbEnCANFD.Location = new System.Drawing.Point(7, 229);
            this.ckbEnCANFD.Name = "ckbEnCANFD";
            this.ckbEnCANFD.Size = new System.Drawing.Size(137, 23);
            this.ckbEnCANFD.TabIndex = 65;
            this.ckbEnCANFD.Text = "Enable CAN FD";
            this.ckbEnCANFD.UseVisualStyleBackColor = true;
            this.ckbEnCANFD.CheckedChanged += new System.EventHandler(this.ckbEnCANFD_CheckedChanged);
            // 
            // tbACCmask
            // 
            this.tbACCmask.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbACCmask.Location = new System.Drawing.Point(104, 201);
            this.tbACCmask.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbACCmask.Name = "tbACCmask";
            this.tbACCmask.Size = new System.Drawing.Size(88, 21);
            this.tbACCmask.TabIndex = 16;
            // 
            // tbACCcode
            // 
            this.tbACCcode.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbACCcode.Location = new System.Drawing.Point(104, 174);
            this.tbACCcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbACCcode.Name = "tbACCcode";
            this.tbACCcode.Size = new System.Drawing.Size(88, 21);
            this.tbACCcode.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(216, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 39;
            this.label1.Text = "k bps";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(216, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 15);
            this.label18.TabIndex = 39;
            this.label18.Text = "k bps";
            // 
            // lbACM
            // 
            this.lbACM.AutoSize = true;
            this.lbACM.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbACM.ForeColor = System.Drawing.Color.Black;
            this.lbACM.Location = new System.Drawing.Point(2, 201);
            this.lbACM.Name = "lbACM";
            this.lbACM.Size = new System.Drawing.Size(103, 15);
            this.lbACM.TabIndex = 42;
            this.lbACM.Text = "Acceptance Mask";
            // 
            // lbHex2
            // 
            this.lbHex2.AutoSize = true;
            this.lbHex2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHex2.ForeColor = System.Drawing.Color.Black;
            this.lbHex2.Location = new System.Drawing.Point(198, 204);
            this.lbHex2.Name = "lbHex2";
            this.lbHex2.Size = new System.Drawing.Size(33, 15);
            this.lbHex2.TabIndex = 42;
            this.lbHex2.Text = "(hex)";
            // 
            // lbHex1
            // 
            this.lbHex1.AutoSize = true;
            this.lbHex1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHex1.ForeColor = System.Drawing.Color.Black;
            this.lbHex1.Location = new System.Drawing.Point(198, 177);
            this.lbHex1.Name = "lbHex1";
            this.lbHex1.Size = new System.Drawing.Size(33, 15);
            this.lbHex1.TabIndex = 42;
            this.lbHex1.Text = "(hex)";
            // 
            // lbACC
            // 
            this.lbACC.AutoSize = true;
            this.lbACC.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbACC.ForeColor = System.Drawing.Color.Black;
            this.lbACC.Location = new System.Drawing.Point(4, 177);
            this.lbACC.Name = "lbACC";
            this.lbACC.Size = new System.Drawing.Size(99, 15);
            this.lbACC.TabIndex = 42;
            this.lbACC.Text = "Acceptance Code";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(7, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 15);
            this.label15.TabIndex = 42;
            this.label15.Text = "Baudrate";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(7, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 15);
            this.label14.TabIndex = 41;
            this.label14.Text = "Specification";
            // 
            // tbCANBaudrate
            // 
            this.tbCANBaudrate.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCANBaudrate.Location = new System.Drawing.Point(113, 98);
            this.tbCANBaudrate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbCANBaudrate.Name = "tbCANBaudrate";
            this.tbCANBaudrate.Size = new System.Drawing.Size(88, 21);
            this.tbCANBaudrate.TabIndex = 14;
            // 
            // cbCANmode
            // 
            this.cbCANmode.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCANmode.Location = new System.Drawing.Point(114, 33);
            this.cbCANmode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCANmode.Name = "cbCANmode";
            this.cbCANmode.Size = new System.Drawing.Size(88, 23);
            this.cbCANmode.TabIndex = 12;
            this.cbCANmode.SelectedIndexChanged += new System.EventHandler(this.cbCANmode_SelectedIndexChanged);
            // 
            // cbCANBaudrate
            // 
            this.cbCANBaudrate.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCANBaudrate.Location = new System.Drawing.Point(113, 64);
            this.cbCANBaudrate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCANBaudrate.Name = "cbCANBaudrate";
            this.cbCANBaudrate.Size = new System.Drawing.Size(88, 23);
            this.cbCANBaudrate.TabIndex = 13;
            // 
            // gpCOMPort
            // 
            this.gpCOMPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gpCOMPort.Controls.Add(this.label13);
            this.gpCOMPort.Controls.Add(this.label12);
            this.gpCOMPort.Controls.Add(this.label11);
            this.gpCOMPort.Controls.Add(this.label2);
            this.gpCOMPort.Controls.Add(this.label7);
            this.gpCOMPort.Controls.Add(this.label8);
            this.gpCOMPort.Controls.Add(this.cbTimeStamp);
            this.gpCOMPort.Controls.Add(this.label10);
            this.gpCOMPort.Controls.Add(this.label9);
            this.gpCOMPort.Controls.Add(this.label6);
            this.gpCOMPort.Controls.Add(this.label5);
            this.gpCOMPort.Controls.Add(this.label4);
            this.gpCOMPort.Controls.Add(this.cbErrorResponse);
            this.gpCOMPort.Controls.Add(this.cbChecksum);
            this.gpCOMPort.Controls.Add(this.cbStopBit);
            this.gpCOMPort.Controls.Add(this.cbParity);
            this.gpCOMPort.Controls.Add(this.cbDataBit);
            this.gpCOMPort.Controls.Add(this.cbCOMBaudrate);
            this.gpCOMPort.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpCOMPort.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpCOMPort.Location = new System.Drawing.Point(9, 19);
            this.gpCOMPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpCOMPort.Name = "gpCOMPort";
            this.gpCOMPort.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpCOMPort.Size = new System.Drawing.Size(216, 361);
            this.gpCOMPort.TabIndex = 61;
            this.gpCOMPort.TabStop = false;
            this.gpCOMPort.Text = "COM Port";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(189, 57);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 15);
            this.label13.TabIndex = 12;
            this.label13.Text = "bit";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(189, 119);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 15);
            this.label12.TabIndex = 15;
            this.label12.Text = "bit";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(189, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 15);
            this.label11.TabIndex = 18;
            this.label11.Text = "bit";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(7, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 15);
            this.label2.TabIndex = 41;
            this.label2.Text = "Timestamp Response";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(189, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 15);
            this.label7.TabIndex = 19;
            this.label7.Text = "bps";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(7, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 15);
            this.label8.TabIndex = 20;
            this.label8.Text = "Parity";
            // 
            // cbTimeStamp
            // 
            this.cbTimeStamp.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTimeStamp.ForeColor = System.Drawing.Color.Black;
            this.cbTimeStamp.Location = new System.Drawing.Point(131, 207);
            this.cbTimeStamp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTimeStamp.Name = "cbTimeStamp";
            this.cbTimeStamp.Size = new System.Drawing.Size(52, 23);
            this.cbTimeStamp.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(7, 181);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 15);
            this.label10.TabIndex = 21;
            this.label10.Text = "Error Response";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(7, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 15);
            this.label9.TabIndex = 22;
            this.label9.Text = "Add Checksum";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(7, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 15);
            this.label6.TabIndex = 23;
            this.label6.Text = "Stop Bit";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(7, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 15);
            this.label5.TabIndex = 24;
            this.label5.Text = "Data Bit";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(7, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 15);
            this.label4.TabIndex = 25;
            this.label4.Text = "BaudRate";
            // 
            // cbErrorResponse
            // 
            this.cbErrorResponse.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbErrorResponse.ForeColor = System.Drawing.Color.Black;
            this.cbErrorResponse.Location = new System.Drawing.Point(104, 176);
            this.cbErrorResponse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbErrorResponse.Name = "cbErrorResponse";
            this.cbErrorResponse.Size = new System.Drawing.Size(79, 23);
            this.cbErrorResponse.TabIndex = 6;
            // 
            // cbChecksum
            // 
            this.cbChecksum.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbChecksum.ForeColor = System.Drawing.Color.Black;
            this.cbChecksum.Location = new System.Drawing.Point(104, 145);
            this.cbChecksum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbChecksum.Name = "cbChecksum";
            this.cbChecksum.Size = new System.Drawing.Size(79, 23);
            this.cbChecksum.TabIndex = 5;
            // 
            // cbStopBit
            // 
            this.cbStopBit.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStopBit.ForeColor = System.Drawing.Color.Black;
            this.cbStopBit.Location = new System.Drawing.Point(104, 114);
            this.cbStopBit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbStopBit.Name = "cbStopBit";
            this.cbStopBit.Size = new System.Drawing.Size(79, 23);
            this.cbStopBit.TabIndex = 4;
            // 
            // cbParity
            // 
            this.cbParity.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParity.ForeColor = System.Drawing.Color.Black;
            this.cbParity.Location = new System.Drawing.Point(104, 52);
            this.cbParity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(79, 23);
            this.cbParity.TabIndex = 2;
            // 
            // cbDataBit
            // 
            this.cbDataBit.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDataBit.ForeColor = System.Drawing.Color.Black;
            this.cbDataBit.Location = new System.Drawing.Point(104, 83);
            this.cbDataBit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDataBit.Name = "cbDataBit";
            this.cbDataBit.Size = new System.Drawing.Size(79, 23);
            this.cbDataBit.TabIndex = 3;
            // 
            // cbCOMBaudrate
            // 
            this.cbCOMBaudrate.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCOMBaudrate.ForeColor = System.Drawing.Color.Black;
            this.cbCOMBaudrate.Location = new System.Drawing.Point(104, 21);
            this.cbCOMBaudrate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCOMBaudrate.Name = "cbCOMBaudrate";
            this.cbCOMBaudrate.Size = new System.Drawing.Size(79, 23);
            this.cbCOMBaudrate.TabIndex = 1;
            // 
            // btnSettingModule
            // 
            this.btnSettingModule.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnSettingModule.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingModule.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnSettingModule.Location = new System.Drawing.Point(321, 45);
            this.btnSettingModule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSettingModule.Name = "btnSettingModule";
            this.btnSettingModule.Size = new System.Drawing.Size(174, 52);
            this.btnSettingModule.TabIndex = 60;
            this.btnSettingModule.Text = "Setting";
            this.btnSettingModule.UseVisualStyleBackColor = false;
            this.btnSettingModule.Click += new System.EventHandler(this.btnSettingModule_Click);
            // 
            // btnDefaultsConfig
            // 
            this.btnDefaultsConfig.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnDefaultsConfig.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultsConfig.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnDefaultsConfig.Location = new System.Drawing.Point(9, 388);
            this.btnDefaultsConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDefaultsConfig.Name = "btnDefaultsConfig";
            this.btnDefaultsConfig.Size = new System.Drawing.Size(214, 42);
            this.btnDefaultsConfig.TabIndex = 59;
            this.btnDefaultsConfig.Text = "Defaults";
            this.btnDefaultsConfig.UseVisualStyleBackColor = false;
            this.btnDefaultsConfig.Click += new System.EventHandler(this.btnDefaultsConfig_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label42.Location = new System.Drawing.Point(10, 64);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(124, 15);
            this.label42.TabIndex = 57;
            this.label42.Text = "Communication Mode";
            // 
            // cbCommunicationMode
            // 
            this.cbCommunicationMode.Location = new System.Drawing.Point(136, 60);
            this.cbCommunicationMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCommunicationMode.Name = "cbCommunicationMode";
            this.cbCommunicationMode.Size = new System.Drawing.Size(120, 23);
            this.cbCommunicationMode.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbFirmwareVersion
            // 
            this.lbFirmwareVersion.AutoSize = true;
            this.lbFirmwareVersion.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbFirmwareVersion.Location = new System.Drawing.Point(13, 30);
            this.lbFirmwareVersion.Name = "lbFirmwareVersion";
            this.lbFirmwareVersion.Size = new System.Drawing.Size(136, 19);
            this.lbFirmwareVersion.TabIndex = 67;
            this.lbFirmwareVersion.Text = "Firmware Version: ";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(539, 24);
            this.menuStrip1.TabIndex = 68;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.readFilterToolStripMenuItem,
            this.writeFilterToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveToolStripMenuItem.Text = "Save...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // readFilterToolStripMenuItem
            // 
            this.readFilterToolStripMenuItem.Name = "readFilterToolStripMenuItem";
            this.readFilterToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.readFilterToolStripMenuItem.Text = "Read filter...";
            this.readFilterToolStripMenuItem.Click += new System.EventHandler(this.readCANFilterToolStripMenuItem_Click);
            // 
            // writeFilterToolStripMenuItem
            // 
            this.writeFilterToolStripMenuItem.Name = "writeFilterToolStripMenuItem";
            this.writeFilterToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.writeFilterToolStripMenuItem.Text = "Write filter...";
            this.writeFilterToolStripMenuItem.Click += new System.EventHandler(this.writeFilterToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // gpUartSwitch
            // 
            this.gpUartSwitch.BackColor = System.Drawing.Color.AliceBlue;
            this.gpUartSwitch.Controls.Add(this.label28);
            this.gpUartSwitch.Controls.Add(this.label22);
            this.gpUartSwitch.Controls.Add(this.tbDefaultTxCANID);
            this.gpUartSwitch.Controls.Add(this.label21);
            this.gpUartSwitch.Controls.Add(this.tbSwitchUTimeout);
            this.gpUartSwitch.Controls.Add(this.cbUartIDoffset);
            this.gpUartSwitch.Controls.Add(this.cbUartSwitchDIR);
            this.gpUartSwitch.Controls.Add(this.label23);
            this.gpUartSwitch.Controls.Add(this.label20);
            this.gpUartSwitch.Controls.Add(this.label24);
            this.gpUartSwitch.Controls.Add(this.cbUartIDlength);
            this.gpUartSwitch.Controls.Add(this.label27);
            this.gpUartSwitch.Controls.Add(this.label26);
            this.gpUartSwitch.Controls.Add(this.tbSwitchCTimeout);
            this.gpUartSwitch.Controls.Add(this.ckbSwitchResponseCANID);
            this.gpUartSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gpUartSwitch.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpUartSwitch.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpUartSwitch.Location = new System.Drawing.Point(251, 207);
            this.gpUartSwitch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpUartSwitch.Name = "gpUartSwitch";
            this.gpUartSwitch.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpUartSwitch.Size = new System.Drawing.Size(255, 227);
            this.gpUartSwitch.TabIndex = 63;
            this.gpUartSwitch.TabStop = false;
            this.gpUartSwitch.Text = "Uart Switch";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(210, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(22, 15);
            this.label28.TabIndex = 45;
            this.label28.Text = "(h)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(184, 150);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 15);
            this.label22.TabIndex = 51;
            this.label22.Text = "us";
            // 
            // tbDefaultTxCANID
            // 
            this.tbDefaultTxCANID.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDefaultTxCANID.Location = new System.Drawing.Point(146, 26);
            this.tbDefaultTxCANID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbDefaultTxCANID.Name = "tbDefaultTxCANID";
            this.tbDefaultTxCANID.Size = new System.Drawing.Size(64, 21);
            this.tbDefaultTxCANID.TabIndex = 46;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(6, 104);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 15);
            this.label21.TabIndex = 41;
            this.label21.Text = "Direction";
            // 
            // tbSwitchUTimeout
            // 
            this.tbSwitchUTimeout.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSwitchUTimeout.Location = new System.Drawing.Point(103, 150);
            this.tbSwitchUTimeout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbSwitchUTimeout.Name = "tbSwitchUTimeout";
            this.tbSwitchUTimeout.Size = new System.Drawing.Size(72, 21);
            this.tbSwitchUTimeout.TabIndex = 50;
            // 
            // cbUartIDoffset
            // 
            this.cbUartIDoffset.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUartIDoffset.Location = new System.Drawing.Point(106, 56);
            this.cbUartIDoffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbUartIDoffset.Name = "cbUartIDoffset";
            this.cbUartIDoffset.Size = new System.Drawing.Size(37, 23);
            this.cbUartIDoffset.TabIndex = 8;
            // 
            // cbUartSwitchDIR
            // 
            this.cbUartSwitchDIR.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUartSwitchDIR.Items.AddRange(new object[] {
            "Bidirection",
            "Uart -> CAN",
            "CAN -> Uart"});
            this.cbUartSwitchDIR.Location = new System.Drawing.Point(90, 96);
            this.cbUartSwitchDIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbUartSwitchDIR.Name = "cbUartSwitchDIR";
            this.cbUartSwitchDIR.Size = new System.Drawing.Size(104, 23);
            this.cbUartSwitchDIR.TabIndex = 40;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(12, 184);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(81, 15);
            this.label23.TabIndex = 49;
            this.label23.Text = "CAN Timeout";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(9, 27);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 15);
            this.label20.TabIndex = 39;
            this.label20.Text = "CAN-ID Length";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(184, 187);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(19, 15);
            this.label24.TabIndex = 48;
            this.label24.Text = "us";
            // 
            // cbUartIDlength
            // 
            this.cbUartIDlength.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUartIDlength.Location = new System.Drawing.Point(106, 24);
            this.cbUartIDlength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbUartIDlength.Name = "cbUartIDlength";
            this.cbUartIDlength.Size = new System.Drawing.Size(37, 23);
            this.cbUartIDlength.TabIndex = 38;
            this.cbUartIDlength.SelectedIndexChanged += new System.EventHandler(this.cbUartIDlength_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(10, 150);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(87, 15);
            this.label27.TabIndex = 47;
            this.label27.Text = "UART Timeout";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(9, 64);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(88, 15);
            this.label26.TabIndex = 37;
            this.label26.Text = "CAN-ID Offset";
            // 
            // tbSwitchCTimeout
            // 
            this.tbSwitchCTimeout.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSwitchCTimeout.Location = new System.Drawing.Point(104, 184);
            this.tbSwitchCTimeout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbSwitchCTimeout.Name = "tbSwitchCTimeout";
            this.tbSwitchCTimeout.Size = new System.Drawing.Size(72, 21);
            this.tbSwitchCTimeout.TabIndex = 46;
            // 
            // ckbSwitchResponseCANID
            // 
            this.ckbSwitchResponseCANID.AutoSize = true;
            this.ckbSwitchResponseCANID.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSwitchResponseCANID.ForeColor = System.Drawing.Color.Black;
            this.ckbSwitchResponseCANID.Location = new System.Drawing.Point(9, 123);
            this.ckbSwitchResponseCANID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbSwitchResponseCANID.Name = "ckbSwitchResponseCANID";
            this.ckbSwitchResponseCANID.Size = new System.Drawing.Size(150, 19);
            this.ckbSwitchResponseCANID.TabIndex = 45;
            this.ckbSwitchResponseCANID.TabStop = false;
            this.ckbSwitchResponseCANID.Text = "Response with CAN ID";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.gpCOMPort);
            this.groupBox1.Controls.Add(this.gpCANPort);
            this.groupBox1.Controls.Add(this.btnDefaultsConfig);
            this.groupBox1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(503, 438);
            this.groupBox1.TabIndex = 65;
            this.groupBox1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(13, 96);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(514, 470);
            this.tabControl1.TabIndex = 69;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(506, 438);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Module Config";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(506, 438);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced Config";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.gpModbus);
            this.groupBox2.Controls.Add(this.gpUartSwitch);
            this.groupBox2.Controls.Add(this.gpPairConnection);
            this.groupBox2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(503, 435);
            this.groupBox2.TabIndex = 70;
            this.groupBox2.TabStop = false;
            // 
            // Configuation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(539, 578);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnSettingModule);
            this.Controls.Add(this.lbFirmwareVersion);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.cbCommunicationMode);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Configuation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.fomConfiguation_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Configuation_FormClosed);
            this.gpModbus.ResumeLayout(false);
            this.gpModbus.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.gpCANIDType.ResumeLayout(false);
            this.gpCANIDType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialCIDList)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.gpPairConnection.ResumeLayout(false);
            this.gpPairConnection.PerformLayout();
            this.gpCANPort.ResumeLayout(false);
            this.gpCANPort.PerformLayout();
            this.gpCOMPort.ResumeLayout(false);
            this.gpCOMPort.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gpUartSwitch.ResumeLayout(false);
            this.gpUartSwitch.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpModbus;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnAddSpecialCID;
        private System.Windows.Forms.TextBox tbSpecialCID;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox tbModbusAddr;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnConfigCANFilter;
        private System.Windows.Forms.CheckBox ckbEnCANFilter;
        private System.Windows.Forms.GroupBox gpPairConnection;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox ckbResponseCANID;
        private System.Windows.Forms.TextBox tbFixedTxCANID;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cbEndofChar;
        private System.Windows.Forms.GroupBox gpCANPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbCANBaudrate;
        private System.Windows.Forms.ComboBox cbCANmode;
        private System.Windows.Forms.ComboBox cbCANBaudrate;
        private System.Windows.Forms.GroupBox gpCOMPort;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbTimeStamp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbErrorResponse;
        private System.Windows.Forms.ComboBox cbChecksum;
        private System.Windows.Forms.ComboBox cbStopBit;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.ComboBox cbDataBit;
        private System.Windows.Forms.ComboBox cbCOMBaudrate;
        private System.Windows.Forms.Button btnSettingModule;
        private System.Windows.Forms.Button btnDefaultsConfig;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbCommunicationMode;
        private System.Windows.Forms.GroupBox gpCANIDType;
        private System.Windows.Forms.RadioButton rdb29bitID;
        private System.Windows.Forms.RadioButton rdb11bitID;
        private System.Windows.Forms.Label lbHex2;
        private System.Windows.Forms.Label lbHex1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbFirmwareVersion;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvSpecialCIDList;
        private System.Windows.Forms.CheckBox ckbFixTxCANID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPairCTimeout;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbPairUTimeout;
        private System.Windows.Forms.GroupBox gpUartSwitch;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbUartIDoffset;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbUartIDlength;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbUartSwitchDIR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbSwitchUTimeout;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbSwitchCTimeout;
        private System.Windows.Forms.CheckBox ckbSwitchResponseCANID;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbDefaultTxCANID;
        private System.Windows.Forms.ToolStripMenuItem readFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeFilterToolStripMenuItem;
        public System.Windows.Forms.CheckBox ckbEnCANFD;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tbCANFDBaudrate;
        private System.Windows.Forms.TextBox tbACCmask;
        private System.Windows.Forms.TextBox tbACCcode;
        private System.Windows.Forms.Label lbACM;
        private System.Windows.Forms.Label lbACC;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbCANDataSP;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tbCANSP;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
    }
}
