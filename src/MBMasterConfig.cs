using System;
using System.Data;
using System.Windows.Forms;

namespace UART2CAN_Utility
{
    /// <summary>
    /// The Modbus Master window. Configuation hands in its three command tables, the port and
    /// the CAN command with the mode set to Modbus Master, and copies the members back when the
    /// window closes.
    /// </summary>
    public partial class MBMasterConfig : Form
    {
        public DataTable dtMBRCmd = new DataTable();
        public DataTable dtMBRCANMapping = new DataTable();
        public DataTable dtMBTCmd = new DataTable();
        public string COMPort = string.Empty;
        public string _ModeChange = string.Empty;
        public string ErrRepCANID = "7FF";
        public int ErrRepCANSpec = 0;
        public bool EnableRepErr = false;
        public bool IsPassively = false;
        public uint SlaveRepTimeout = 100;
        public uint CAN_RepInv = 1;
        public int GroupNum = 0;

        private Configuation _Owner;

        public MBMasterConfig(Configuation owner)
        {
            InitializeComponent();
            _Owner = owner;
        }

        private void MBMasterConfig_Load(object sender, EventArgs e)
        {
            // The grids edit the tables handed in, so rows added here stay in them.
            dgvMBRCmd.DataSource = dtMBRCmd;
            dgvMBRCANMapping.DataSource = dtMBRCANMapping;
            dgvMBTCmd.DataSource = dtMBTCmd;

            tbErrRepCANID.Text = ErrRepCANID;
            tbErrRepCANID.KeyPress += new KeyPressEventHandler(CommonFunction.TBKeyPress_HexNum);
            tbErrRepCANID.Validated += new EventHandler(CommonFunction.TBValidated_Text_3_0_limit);
            CommonFunction.Set_ComboBox_Items(cbErrRepCANSpec, (byte)ErrRepCANSpec, new string[] { "2.0A", "2.0B" });
            ckbEnableRepErr.Checked = EnableRepErr;
            ckbIsPassively.Checked = IsPassively;
            nudSlaveRepTimeout.Value = SlaveRepTimeout;
            nudCANRepInv.Value = CAN_RepInv;
            nudGroupNum.Value = GroupNum;
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            if (_Owner.AskCOMPort(COMPort, _ModeChange) == "!P1A2")
            {
                MessageBox.Show("Setting OK. All setting will take effect after rebooting the module.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Setting Failed!!!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MBMasterConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row still being edited is committed to its table before Configuation copies it.
            foreach (DataGridView dgv in new DataGridView[] { dgvMBRCmd, dgvMBRCANMapping, dgvMBTCmd })
            {
                if (dgv.IsCurrentRowDirty)
                {
                    dgv.EndEdit();
                    BindingContext[dgv.DataSource].EndCurrentEdit();
                }
            }
            ErrRepCANID = tbErrRepCANID.Text;
            ErrRepCANSpec = cbErrRepCANSpec.SelectedIndex;
            EnableRepErr = ckbEnableRepErr.Checked;
            IsPassively = ckbIsPassively.Checked;
            SlaveRepTimeout = (uint)nudSlaveRepTimeout.Value;
            CAN_RepInv = (uint)nudCANRepInv.Value;
            GroupNum = (int)nudGroupNum.Value;
        }
    }
}
