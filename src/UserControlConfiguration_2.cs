/*
 * User control that shows and edits the frame detection time and dump mode of a ConfigurationData
 * and exchanges them with the device through a ConfigurationSession. SetData and SetPort must run
 * before the Get or Set buttons are used, and SetPort needs the control already on a FormMain
 * because the session is built with it. Get reads from the device into m_data and refreshes the
 * controls on success; Set copies the controls into m_data first, sends it, then redisplays
 * m_data.
 */
using System;
using System.Windows.Forms;
using VelviTra.Properties;

namespace VelviTra
{
    public partial class UserControlConfiguration_2 : UserControl
    {
        private PELDEVEXCommPort m_port;
        private ConfigurationSession m_session;

        private ConfigurationData m_data;

        /// <summary>
        /// ParentForm is read and cast on every access, so it throws InvalidCastException when the
        /// parent form is another type.
        /// </summary>
        private FormMain m_form
        {
            get { return (FormMain)this.ParentForm; }
        }

        public UserControlConfiguration_2()
        {
            InitializeComponent();

            labelDetectFrame.Visible = labelDetectFrameUnit.Visible
                = numericUpDownFrameTimer.Visible
                = checkBoxDetectFrame.Visible = true;

            labelDumpMode.Visible = comboBoxDumpMode.Visible = true;
        }

        public void SetData(ConfigurationData data)
        {
            m_data = data;
        }

        public void SetPort(PELDEVEXCommPort port)
        {
            m_port = port;
            m_session = new ConfigurationSession(m_port, m_form);
        }

        public void UpdateControlState(bool opened, bool busy)
        {
            buttonSet.Enabled = false;
            buttonGet.Enabled = false;
        }

        public void UpdateControlEnable()
        {
        }

        private void numericUpDownFrameTimerEnabledUpdate()
        {
        }

        private void checkBoxDetectFrame_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownFrameTimerEnabledUpdate();
        }

        private void SetControlValues()
        {
            if (this.DesignMode)
            {
                return;
            }

            // DetectFrame is stored in tenths of the shown value; below 3 (shown 0.3) it is treated
            // as off, e.g. 25 shows as 2.5 with the box checked.
            if (m_data.DetectFrame < 3)
            {
                checkBoxDetectFrame.Checked = false;
            }
            else
            {
                checkBoxDetectFrame.Checked = true;
                numericUpDownFrameTimer.Value = (decimal)(m_data.DetectFrame / 10.0);
            }

            checkBoxDetectFrame.Checked = false;

            switch (m_data.DumpMode)
            {
                case ConfigurationData.NORMAL_DUMP:
                    comboBoxDumpMode.SelectedIndex = 0;
                    break;
                case ConfigurationData.HEXDUMP_2:
                    comboBoxDumpMode.SelectedIndex = 1;
                    break;
                case ConfigurationData.HEXDUMP_3:
                    comboBoxDumpMode.SelectedIndex = 2;
                    break;
            }
            comboBoxDumpMode.SelectedIndex = 0;
        }

        private void GetControlValues()
        {
            if (!checkBoxDetectFrame.Checked)
            {
                // Unchecked stores 0, which SetControlValues reads as off.
                m_data.DetectFrame = 0;
            }
            else
            {
                // Stores tenths, truncated: a shown 2.5 becomes 25, the minimum 0.3 becomes 3,
                // which SetControlValues still shows as checked, and the maximum 6553.5 becomes
                // 65535.
                m_data.DetectFrame = (int)(((double)numericUpDownFrameTimer.Value) * 10.0);
            }

            // With nothing selected (index -1) no case matches and DumpMode keeps its previous
            // value.
            switch (comboBoxDumpMode.SelectedIndex)
            {
                case 0:
                    m_data.DumpMode = ConfigurationData.NORMAL_DUMP;
                    break;
                case 1:
                    m_data.DumpMode = ConfigurationData.HEXDUMP_2;
                    break;
                case 2:
                    m_data.DumpMode = ConfigurationData.HEXDUMP_3;
                    break;
            }
        }

        private void OnChangedBy(GRADE grade)
        {
            if (this.DesignMode)
            {
                return;
            }
            // Only IdCode changes; the other settings in m_data are kept.
            m_data.SetIdCode(grade);
        }

        private void UserControlConfiguration_2_Load(object sender, EventArgs e)
        {
            // IdCode is set from the global grade before the controls are filled.
            OnChangedBy(Globals.Global.Grade);
            SetControlValues();
        }
        private void comboBoxGrade_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The grade comes from Globals.Global.Grade, not from the sender.
                OnChangedBy(Globals.Global.Grade);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void buttonGet_Click(object sender, EventArgs e)
        {
            try
            {
                // Paired with UpdateControlState(false) in finally, which runs after success, an
                // error status or an exception alike.
                m_form.UpdateControlState(true);
                m_form.ShowProgress(0);
                m_form.ShowStatus(Resources.Executing, StatusColor.Excecute);
                // A null result means success; anything else is shown as the error text in
                // brackets.
                var status = await m_session.Get_2(m_data);
                if (status == null)
                {
                    m_form.ShowStatus(Resources.Success, StatusColor.Success);
                    m_form.ShowProgress(100);
                    // The controls are refreshed only after a successful read, so a failed Get
                    // leaves them showing their earlier values.
                    SetControlValues();
                }
                else
                {
                    m_form.ShowStatus(string.Format("{0} : [{1}]", Resources.Error, status), StatusColor.Error);
                }
                UpdateControlEnable();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                m_form.UpdateControlState(false);
            }
        }

        private async void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The controls are copied into m_data before sending, so m_data holds the edited
                // values even if the device rejects them.
                GetControlValues();
                m_form.UpdateControlState(true);
                m_form.ShowProgress(0);
                m_form.ShowStatus(Resources.Executing, StatusColor.Excecute);
                var status = await m_session.Set_2(m_data);
                if (status == null)
                {
                    m_form.ShowStatus(Resources.Success, StatusColor.Success);
                    m_form.ShowProgress(100);
                }
                else
                {
                    m_form.ShowStatus(string.Format("{0} : [{1}]", Resources.Error, status), StatusColor.Error);
                }
                // Runs after success and error alike, redisplaying m_data as it stands after the
                // call.
                SetControlValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                m_form.UpdateControlState(false);
            }
        }
    }
}
