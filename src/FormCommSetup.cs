using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace VelviTra
{
    public partial class FormCommSetup : Form
    {
        /// <summary>
        /// The dialog edits this object directly, so changes persist even if the caller discards
        /// the result.
        /// </summary>
        private PELDEVEXCommPort.COMM_PORT_CONFIGURATION m_portConf;
        
        public FormCommSetup(PELDEVEXCommPort.COMM_PORT_CONFIGURATION portConf)
        {
            m_portConf = portConf;
            InitializeComponent();
        }
        private void FormCommSetup_Load(object sender, EventArgs e)
        {
            // Enum values are shown by name so Enum.Parse in the OK handler can read them back.
            comboBoxBitRate.Text = m_portConf.BaudRate.ToString();
            comboBoxParity.Text = m_portConf.Parity.ToString();
            comboBoxDataBits.Text = m_portConf.DataBits.ToString();
            comboBoxStopBits.Text = m_portConf.StopBits.ToString();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try {
                // Fields are assigned one by one; if a later parse fails, earlier fields keep
                // their new values.
                m_portConf.BaudRate = int.Parse(comboBoxBitRate.Text);
                m_portConf.Parity = (Parity)Enum.Parse(typeof(Parity), comboBoxParity.Text);
                m_portConf.DataBits = int.Parse(comboBoxDataBits.Text);
                m_portConf.StopBits = (StopBits)Enum.Parse(typeof(StopBits), comboBoxStopBits.Text);
            }
            catch(Exception ex) {
                // The error is shown, but the OK button's DialogResult still closes the dialog as
                // OK.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
