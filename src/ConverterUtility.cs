using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace UART2CAN_Utility
{
    public partial class ConverterUtility : Form
    {
        public ConverterUtility()
        {
            InitializeComponent();
            // The list offers the ports found; a name can also be typed, as under Mono a port
            // name is a path (COM1 opens ./COM1).
            cbPortName.Items.AddRange(SerialPort.GetPortNames());
            cbPortName.Text = "COM1";
        }

        //************ Online: read and write the module ************
        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            Configuation _Configuation = new Configuation(this, new SerialPort(cbPortName.Text), Filterconfig.Global.DeviceName, false);
            this.Visible = false;
            _Configuation.Show();
        }

        //************ Read-only view of a saved configuration ************
        private void btnOpenConfigFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog _OpenFileDialog = new OpenFileDialog();
            _OpenFileDialog.Filter = "INI Files (*.ini)|*.ini";
            _OpenFileDialog.FilterIndex = 1;
            _OpenFileDialog.Multiselect = false;
            if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                Configuation _Configuation = new Configuation(this, new SerialPort(cbPortName.Text), Filterconfig.Global.DeviceName, true, _OpenFileDialog.FileName);
                this.Visible = false;
                _Configuation.Show();
            }
        }
    }
}
