using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LandeNix
{
    /// <summary>
    /// File > Connect. OK stores the chosen port in CDefine.T_ComPort, which the main form opens.
    /// </summary>
    public partial class FormPort : Form
    {
        public FormPort()
        {
            InitializeComponent();
        }

        private void FormPort_Load(object sender, EventArgs e)
        {
            // The list holds the ports found now; a port name can also be typed.
            CBB_Port.Items.AddRange(SerialPort.GetPortNames());
            CBB_Port.Text = CDefine.T_ComPort;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (CBB_Port.Text.Trim() == "")
            {
                MessageBox.Show("Please choose Com Port. ", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CDefine.T_ComPort = CBB_Port.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
