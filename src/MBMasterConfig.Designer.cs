namespace UART2CAN_Utility
{
    partial class MBMasterConfig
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageRead = new System.Windows.Forms.TabPage();
            this.tabPageMapping = new System.Windows.Forms.TabPage();
            this.tabPageWrite = new System.Windows.Forms.TabPage();
            this.dgvMBRCmd = new System.Windows.Forms.DataGridView();
            this.dgvMBRCANMapping = new System.Windows.Forms.DataGridView();
            this.dgvMBTCmd = new System.Windows.Forms.DataGridView();
            this.gpErrorReport = new System.Windows.Forms.GroupBox();
            this.lbErrRepCANID = new System.Windows.Forms.Label();
            this.tbErrRepCANID = new System.Windows.Forms.TextBox();
            this.lbErrRepCANSpec = new System.Windows.Forms.Label();
            this.cbErrRepCANSpec = new System.Windows.Forms.ComboBox();
            this.ckbEnableRepErr = new System.Windows.Forms.CheckBox();
            this.ckbIsPassively = new System.Windows.Forms.CheckBox();
            this.lbSlaveRepTimeout = new System.Windows.Forms.Label();
            this.nudSlaveRepTimeout = new System.Windows.Forms.NumericUpDown();
            this.lbCANRepInv = new System.Windows.Forms.Label();
            this.nudCANRepInv = new System.Windows.Forms.NumericUpDown();
            this.lbGroupNum = new System.Windows.Forms.Label();
            this.nudGroupNum = new System.Windows.Forms.NumericUpDown();
            this.btnSetting = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageRead.SuspendLayout();
            this.tabPageMapping.SuspendLayout();
            this.tabPageWrite.SuspendLayout();
            this.gpErrorReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMBRCmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMBRCANMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMBTCmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlaveRepTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCANRepInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGroupNum)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageRead);
            this.tabControl1.Controls.Add(this.tabPageMapping);
            this.tabControl1.Controls.Add(this.tabPageWrite);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(560, 300);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageRead
            // 
            this.tabPageRead.Controls.Add(this.dgvMBRCmd);
            this.tabPageRead.Location = new System.Drawing.Point(4, 24);
            this.tabPageRead.Name = "tabPageRead";
            this.tabPageRead.Size = new System.Drawing.Size(552, 272);
            this.tabPageRead.TabIndex = 0;
            this.tabPageRead.Text = "Modbus Read";
            this.tabPageRead.UseVisualStyleBackColor = true;
            // 
            // dgvMBRCmd
            // 
            this.dgvMBRCmd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMBRCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMBRCmd.Name = "dgvMBRCmd";
            this.dgvMBRCmd.TabIndex = 0;
            // 
            // tabPageMapping
            // 
            this.tabPageMapping.Controls.Add(this.dgvMBRCANMapping);
            this.tabPageMapping.Location = new System.Drawing.Point(4, 24);
            this.tabPageMapping.Name = "tabPageMapping";
            this.tabPageMapping.Size = new System.Drawing.Size(552, 272);
            this.tabPageMapping.TabIndex = 1;
            this.tabPageMapping.Text = "CAN Mapping";
            this.tabPageMapping.UseVisualStyleBackColor = true;
            // 
            // dgvMBRCANMapping
            // 
            this.dgvMBRCANMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMBRCANMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMBRCANMapping.Name = "dgvMBRCANMapping";
            this.dgvMBRCANMapping.TabIndex = 0;
            // 
            // tabPageWrite
            // 
            this.tabPageWrite.Controls.Add(this.dgvMBTCmd);
            this.tabPageWrite.Location = new System.Drawing.Point(4, 24);
            this.tabPageWrite.Name = "tabPageWrite";
            this.tabPageWrite.Size = new System.Drawing.Size(552, 272);
            this.tabPageWrite.TabIndex = 2;
            this.tabPageWrite.Text = "Modbus Write";
            this.tabPageWrite.UseVisualStyleBackColor = true;
            // 
            // dgvMBTCmd
            // 
            this.dgvMBTCmd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMBTCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMBTCmd.Name = "dgvMBTCmd";
            this.dgvMBTCmd.TabIndex = 0;
            // 
            // gpErrorReport
            // 
            this.gpErrorReport.Controls.Add(this.lbErrRepCANID);
            this.gpErrorReport.Controls.Add(this.tbErrRepCANID);
            this.gpErrorReport.Controls.Add(this.lbErrRepCANSpec);
            this.gpErrorReport.Controls.Add(this.cbErrRepCANSpec);
            this.gpErrorReport.Controls.Add(this.ckbEnableRepErr);
            this.gpErrorReport.Controls.Add(this.ckbIsPassively);
            this.gpErrorReport.Controls.Add(this.lbSlaveRepTimeout);
            this.gpErrorReport.Controls.Add(this.nudSlaveRepTimeout);
            this.gpErrorReport.Controls.Add(this.lbCANRepInv);
            this.gpErrorReport.Controls.Add(this.nudCANRepInv);
            this.gpErrorReport.Controls.Add(this.lbGroupNum);
            this.gpErrorReport.Controls.Add(this.nudGroupNum);
            this.gpErrorReport.Location = new System.Drawing.Point(12, 320);
            this.gpErrorReport.Name = "gpErrorReport";
            this.gpErrorReport.Size = new System.Drawing.Size(560, 110);
            this.gpErrorReport.TabIndex = 1;
            this.gpErrorReport.TabStop = false;
            this.gpErrorReport.Text = "Error Report";
            // 
            // lbErrRepCANID
            // 
            this.lbErrRepCANID.Location = new System.Drawing.Point(10, 24);
            this.lbErrRepCANID.Name = "lbErrRepCANID";
            this.lbErrRepCANID.Size = new System.Drawing.Size(110, 20);
            this.lbErrRepCANID.TabIndex = 0;
            this.lbErrRepCANID.Text = "Error CAN ID (hex):";
            // 
            // tbErrRepCANID
            // 
            this.tbErrRepCANID.MaxLength = 3;
            this.tbErrRepCANID.Location = new System.Drawing.Point(125, 21);
            this.tbErrRepCANID.Name = "tbErrRepCANID";
            this.tbErrRepCANID.Size = new System.Drawing.Size(80, 23);
            this.tbErrRepCANID.TabIndex = 1;
            // 
            // lbErrRepCANSpec
            // 
            this.lbErrRepCANSpec.Location = new System.Drawing.Point(10, 52);
            this.lbErrRepCANSpec.Name = "lbErrRepCANSpec";
            this.lbErrRepCANSpec.Size = new System.Drawing.Size(110, 20);
            this.lbErrRepCANSpec.TabIndex = 2;
            this.lbErrRepCANSpec.Text = "CAN Specification:";
            // 
            // cbErrRepCANSpec
            // 
            this.cbErrRepCANSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbErrRepCANSpec.Location = new System.Drawing.Point(125, 49);
            this.cbErrRepCANSpec.Name = "cbErrRepCANSpec";
            this.cbErrRepCANSpec.Size = new System.Drawing.Size(80, 23);
            this.cbErrRepCANSpec.TabIndex = 3;
            // 
            // ckbEnableRepErr
            // 
            this.ckbEnableRepErr.Location = new System.Drawing.Point(10, 80);
            this.ckbEnableRepErr.Name = "ckbEnableRepErr";
            this.ckbEnableRepErr.Size = new System.Drawing.Size(160, 22);
            this.ckbEnableRepErr.TabIndex = 4;
            this.ckbEnableRepErr.Text = "Enable Error Report";
            // 
            // ckbIsPassively
            // 
            this.ckbIsPassively.Location = new System.Drawing.Point(175, 80);
            this.ckbIsPassively.Name = "ckbIsPassively";
            this.ckbIsPassively.Size = new System.Drawing.Size(160, 22);
            this.ckbIsPassively.TabIndex = 5;
            this.ckbIsPassively.Text = "Passive Mode";
            // 
            // lbSlaveRepTimeout
            // 
            this.lbSlaveRepTimeout.Location = new System.Drawing.Point(230, 24);
            this.lbSlaveRepTimeout.Name = "lbSlaveRepTimeout";
            this.lbSlaveRepTimeout.Size = new System.Drawing.Size(180, 20);
            this.lbSlaveRepTimeout.TabIndex = 6;
            this.lbSlaveRepTimeout.Text = "Slave Response Timeout (ms):";
            // 
            // nudSlaveRepTimeout
            // 
            this.nudSlaveRepTimeout.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudSlaveRepTimeout.Location = new System.Drawing.Point(415, 21);
            this.nudSlaveRepTimeout.Name = "nudSlaveRepTimeout";
            this.nudSlaveRepTimeout.Size = new System.Drawing.Size(80, 23);
            this.nudSlaveRepTimeout.TabIndex = 7;
            // 
            // lbCANRepInv
            // 
            this.lbCANRepInv.Location = new System.Drawing.Point(230, 52);
            this.lbCANRepInv.Name = "lbCANRepInv";
            this.lbCANRepInv.Size = new System.Drawing.Size(180, 20);
            this.lbCANRepInv.TabIndex = 8;
            this.lbCANRepInv.Text = "CAN Response Interval (ms):";
            // 
            // nudCANRepInv
            // 
            this.nudCANRepInv.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudCANRepInv.Location = new System.Drawing.Point(415, 49);
            this.nudCANRepInv.Name = "nudCANRepInv";
            this.nudCANRepInv.Size = new System.Drawing.Size(80, 23);
            this.nudCANRepInv.TabIndex = 9;
            // 
            // lbGroupNum
            // 
            this.lbGroupNum.Location = new System.Drawing.Point(350, 82);
            this.lbGroupNum.Name = "lbGroupNum";
            this.lbGroupNum.Size = new System.Drawing.Size(60, 20);
            this.lbGroupNum.TabIndex = 10;
            this.lbGroupNum.Text = "Group:";
            // 
            // nudGroupNum
            // 
            this.nudGroupNum.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudGroupNum.Location = new System.Drawing.Point(415, 79);
            this.nudGroupNum.Name = "nudGroupNum";
            this.nudGroupNum.Size = new System.Drawing.Size(80, 23);
            this.nudGroupNum.TabIndex = 11;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(472, 440);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 32);
            this.btnSetting.TabIndex = 2;
            this.btnSetting.Text = "Setting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // MBMasterConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 484);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gpErrorReport);
            this.Controls.Add(this.btnSetting);
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MBMasterConfig";
            this.Text = "Modbus Master";
            this.Load += new System.EventHandler(this.MBMasterConfig_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBMasterConfig_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPageRead.ResumeLayout(false);
            this.tabPageMapping.ResumeLayout(false);
            this.tabPageWrite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMBRCmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMBRCANMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMBTCmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlaveRepTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCANRepInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGroupNum)).EndInit();
            this.gpErrorReport.ResumeLayout(false);
            this.gpErrorReport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageRead;
        private System.Windows.Forms.TabPage tabPageMapping;
        private System.Windows.Forms.TabPage tabPageWrite;
        private System.Windows.Forms.DataGridView dgvMBRCmd;
        private System.Windows.Forms.DataGridView dgvMBRCANMapping;
        private System.Windows.Forms.DataGridView dgvMBTCmd;
        private System.Windows.Forms.GroupBox gpErrorReport;
        private System.Windows.Forms.Label lbErrRepCANID;
        private System.Windows.Forms.TextBox tbErrRepCANID;
        private System.Windows.Forms.Label lbErrRepCANSpec;
        private System.Windows.Forms.ComboBox cbErrRepCANSpec;
        private System.Windows.Forms.CheckBox ckbEnableRepErr;
        private System.Windows.Forms.CheckBox ckbIsPassively;
        private System.Windows.Forms.Label lbSlaveRepTimeout;
        private System.Windows.Forms.NumericUpDown nudSlaveRepTimeout;
        private System.Windows.Forms.Label lbCANRepInv;
        private System.Windows.Forms.NumericUpDown nudCANRepInv;
        private System.Windows.Forms.Label lbGroupNum;
        private System.Windows.Forms.NumericUpDown nudGroupNum;
        private System.Windows.Forms.Button btnSetting;
    }
}
