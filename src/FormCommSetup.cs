/*
 * Modal dialog that edits a serial port configuration in place: Load writes the current values
 * into the combo boxes as text, and OK parses them back into the object the caller passed in.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace VelviTra
{
    public partial class FormCommSetup : Form
    {
        /// <summary>
        /// Shared with the caller, not copied, so a successful OK changes the caller's
        /// configuration directly.
        /// </summary>
        private PELDEVEXCommPort.COMM_PORT_CONFIGURATION m_portConf;
        
        public FormCommSetup(PELDEVEXCommPort.COMM_PORT_CONFIGURATION portConf)
        {
            m_portConf = portConf;
            InitializeComponent();
        }
        private void FormCommSetup_Load(object sender, EventArgs e)
        {
            comboBoxBitRate.Text = m_portConf.BaudRate.ToString();
            // Enum values show as their names, e.g. Parity.None as "None", which Enum.Parse in
            // buttonOk_Click reads back.
            comboBoxParity.Text = m_portConf.Parity.ToString();
            comboBoxDataBits.Text = m_portConf.DataBits.ToString();
            comboBoxStopBits.Text = m_portConf.StopBits.ToString();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try {
                // Every field is parsed before any is assigned, so a failed parse leaves the
                // configuration as it was.
                int baudRate = int.Parse(comboBoxBitRate.Text);
                Parity parity = (Parity)Enum.Parse(typeof(Parity), comboBoxParity.Text);
                int dataBits = int.Parse(comboBoxDataBits.Text);
                m_portConf.StopBits = (StopBits)Enum.Parse(typeof(StopBits), comboBoxStopBits.Text);
                m_portConf.BaudRate = baudRate;
                m_portConf.Parity = parity;
                m_portConf.DataBits = dataBits;
                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            }
            catch(Exception ex) {
                // The error is shown and the dialog stays open.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
