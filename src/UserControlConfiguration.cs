/*
 * Lets the user view and edit a device configuration held in a ConfigurationData object and
 * exchange it with the device through ConfigurationSession. SetData and SetPort must run before
 * the control loads or a button is pressed, because SetControlValues reads m_data and the buttons
 * use m_session. SetControlValues copies the data into the controls and GetControlValues copies it
 * back. buttonGet fills m_data from the device and then refreshes the controls; buttonSet does the
 * reverse. The grade in Globals.Global.Grade sets the ID code and whether 230400 appears in the
 * bit rate list.
 */
using System;
using System.Windows.Forms;

namespace VelviTra
{
    public partial class UserControlConfiguration : UserControl
    {
        private PELDEVEXCommPort m_port;
        private ConfigurationSession m_session;
        private ConfigurationData m_data;
        /// <summary>
        /// Casts the hosting form on each read, so it is null until the control sits on a form and
        /// throws if the host is not a FormMain.
        /// </summary>
        private FormMain m_form
        {
            get
            {
                return (FormMain)ParentForm;
            }
        }

        public UserControlConfiguration()
        {
            InitializeComponent();
            // textBoxValue shows the raw Value, LimitsFiles and Value_30 that SetControlValues and
            // GetControlValues write.
            textBoxValue.Visible = false;       // DEBUG:
            checkBoxRtsLineConvControl.Visible = true;
            labelFileName.Visible = comboBoxFileName.Visible = true;
            labelLimitsFiles.Visible = numericUpDownLimitsFiles.Visible = checkBoxAutoErase.Visible = true;
            labelBuzzer.Visible = checkBoxBuzzerSounds.Visible = true;
        }

        public void SetData(ConfigurationData data)
        {
            m_data = data;
        }

        public void SetPort(PELDEVEXCommPort port)
        {
            m_port = port;
            // The session gets whatever form hosts the control at this moment, so SetPort has to
            // run after the control is placed on its FormMain.
            m_session = new ConfigurationSession(m_port, m_form);
        }

        public void UpdateControlState(bool opened, bool busy)
        {
            // The grade selector stays disabled regardless of port state; only Set and Get follow
            // opened and busy.
            comboBoxGrade.Enabled = false;

            buttonSet.Enabled = (opened && !busy);
            buttonGet.Enabled = (opened && !busy);
        }

        /// <summary>
        /// Reads m_session, so it is valid only after SetPort. AvailableConfiguration_30 gates the
        /// file-name and buzzer settings, and AvailableConfiguration_1 gates the file-limit
        /// settings. buttonGet_Click calls this after each read.
        /// </summary>
        public void UpdateControlEnable()
        {
            labelFileName.Enabled = comboBoxFileName.Enabled = m_session.AvailableConfiguration_30;
            labelLimitsFiles.Enabled = numericUpDownLimitsFiles.Enabled = checkBoxAutoErase.Enabled = m_session.AvailableConfiguration_1;
            labelBuzzer.Enabled = checkBoxBuzzerSounds.Enabled = m_session.AvailableConfiguration_30;
        }

        #region ControlValues

        private void SetControlValues()
        {
            // Keeps the designer from reading m_data, which is unset there.
            if (DesignMode)
            {
                return;
            }

            // The list holds script edition at index 0 and command edition at index 1; an unknown
            // value shows as script.
            switch (m_data.Edition)
            {
                case ConfigurationData.COMMAND_EDITION:
                    comboBoxEdition.SelectedIndex = 1;
                    break;
                case ConfigurationData.SCRIPT_EDITION:
                    comboBoxEdition.SelectedIndex = 0;
                    break;
                default:
                    comboBoxEdition.SelectedIndex = 0;
                    break;
            }

            switch (m_data.BitRate)
            {
                case ConfigurationData.RATE_300: comboBoxBitRate.SelectedIndex = 0; break;
                case ConfigurationData.RATE_1200: comboBoxBitRate.SelectedIndex = 1; break;
                case ConfigurationData.RATE_2400: comboBoxBitRate.SelectedIndex = 2; break;
                case ConfigurationData.RATE_4800: comboBoxBitRate.SelectedIndex = 3; break;
                case ConfigurationData.RATE_9600: comboBoxBitRate.SelectedIndex = 4; break;
                case ConfigurationData.RATE_19200: comboBoxBitRate.SelectedIndex = 5; break;
                case ConfigurationData.RATE_38400: comboBoxBitRate.SelectedIndex = 6; break;
                case ConfigurationData.RATE_57600: comboBoxBitRate.SelectedIndex = 7; break;
                case ConfigurationData.RATE_115200: comboBoxBitRate.SelectedIndex = 8; break;
                // Index 9 exists only after OnChangedBy has inserted 230400; when it is missing,
                // this case leaves the previous selection.
                case ConfigurationData.RATE_230400: if (comboBoxBitRate.Items.Count > 9) { comboBoxBitRate.SelectedIndex = 9; } break;
                default: comboBoxBitRate.SelectedIndex = 9; break;
            }

            switch (m_data.DataBits)
            {
                // Index 0 is 7 bits and index 1 is 8 bits; unknown values show as 8.
                case ConfigurationData.DATABITS_8: comboBoxDataBits.SelectedIndex = 1; break;
                case ConfigurationData.DATABITS_7: comboBoxDataBits.SelectedIndex = 0; break;
                default: comboBoxDataBits.SelectedIndex = 1; break;
            }

            switch (m_data.StopBits)
            {
                // Index 0 is one stop bit and index 1 is two; unknown values show as one.
                case ConfigurationData.STOPBITS_1: comboBoxStopBits.SelectedIndex = 0; break;
                case ConfigurationData.STOPBITS_2: comboBoxStopBits.SelectedIndex = 1; break;
                default: comboBoxStopBits.SelectedIndex = 0; break;
            }

            // Setting this box to true also fires its CheckedChanged handler, which clears the
            // line-conversion box.
            checkBoxRtsFlowControl.Checked = true;      // 固定
            checkBoxCommErrorAutoClear.Checked = m_data.CommErrorAutoClear;

            checkBoxRtsLineConvControl.Checked = false;     // 対応していないので固定

            comboBoxFileName.SelectedIndex = m_data.DatetimeFilename ? 1 : 0;

            if (m_data.LimitsFiles <= 0)    // [0～65535] 0:Unlimited
            {
                // Changing Checked fires checkBoxAutoErase_CheckedChanged, which enables or
                // disables numericUpDownLimitsFiles to match. When the box is off, the count box
                // keeps its previous value.
                checkBoxAutoErase.Checked = false;
            }
            else
            {
                checkBoxAutoErase.Checked = true;
                numericUpDownLimitsFiles.Value = m_data.LimitsFiles;
            }

            checkBoxBuzzerSounds.Checked = m_data.BuzzerSounds;


            // X04 pads to four uppercase hex digits (18 shows as 0012), while the limit is printed
            // in decimal.
            textBoxValue.Text = string.Format("{0:X04} {1} {2:X04}", m_data.Value, m_data.LimitsFiles, m_data.Value_30);
        }

        /// <summary>
        /// The inverse of SetControlValues: each combo index maps back to its constant. An index
        /// not listed, such as -1 when nothing is selected, leaves that m_data field unchanged.
        /// </summary>
        private void GetControlValues()
        {
            switch (comboBoxEdition.SelectedIndex)
            {
                case 0:
                    m_data.Edition = ConfigurationData.SCRIPT_EDITION;
                    break;
                case 1:
                    m_data.Edition = ConfigurationData.COMMAND_EDITION;
                    break;
            }

            switch (comboBoxBitRate.SelectedIndex)
            {
                case 0: m_data.BitRate = ConfigurationData.RATE_300; break;
                case 1: m_data.BitRate = ConfigurationData.RATE_1200; break;
                case 2: m_data.BitRate = ConfigurationData.RATE_2400; break;
                case 3: m_data.BitRate = ConfigurationData.RATE_4800; break;
                case 4: m_data.BitRate = ConfigurationData.RATE_9600; break;
                case 5: m_data.BitRate = ConfigurationData.RATE_19200; break;
                case 6: m_data.BitRate = ConfigurationData.RATE_38400; break;
                case 7: m_data.BitRate = ConfigurationData.RATE_57600; break;
                case 8: m_data.BitRate = ConfigurationData.RATE_115200; break;
                case 9: m_data.BitRate = ConfigurationData.RATE_230400; break;
            }

            switch (comboBoxDataBits.SelectedIndex)
            {
                case 0: m_data.DataBits = ConfigurationData.DATABITS_7; break;
                case 1: m_data.DataBits = ConfigurationData.DATABITS_8; break;
            }

            switch (comboBoxStopBits.SelectedIndex)
            {
                case 0: m_data.StopBits = ConfigurationData.STOPBITS_1; break;
                case 1: m_data.StopBits = ConfigurationData.STOPBITS_2; break;
            }
            m_data.RtsFlowControl = checkBoxRtsFlowControl.Checked;
            m_data.CommErrorAutoClear = checkBoxCommErrorAutoClear.Checked;
            m_data.RtsLineConvControl = checkBoxRtsLineConvControl.Checked;
            m_data.DatetimeFilename = (comboBoxFileName.SelectedIndex == 1);
            // A cleared auto-erase box stores 0, the unlimited value. Otherwise the count is
            // stored, so a checked box set to 50 gives LimitsFiles 50.
            if (!checkBoxAutoErase.Checked)
            {
                m_data.LimitsFiles = 0;
            }
            else
            {
                m_data.LimitsFiles = (int)numericUpDownLimitsFiles.Value;
            }
            m_data.BuzzerSounds = checkBoxBuzzerSounds.Checked;

            textBoxValue.Text = string.Format("{0:X04} {1} {2:X04}", m_data.Value, m_data.LimitsFiles, m_data.Value_30);
        }
        #endregion

        #region EventProcessor

        /// <summary>
        /// Sets the ID code for the grade on m_data. For grades at or below ADVANCED in enum order,
        /// it also adds the 230400 rate as index 9. The count check prevents a second insert when a
        /// grade is chosen again; the item is never removed.
        /// </summary>
        private void OnChangedBy(GRADE grade)
        {
            if (DesignMode)
            {
                return;
            }

            m_data.SetIdCode(grade);

            if (grade <= GRADE.ADVANCED)
            {
                if (comboBoxBitRate.Items.Count <= 9)
                {
                    comboBoxBitRate.Items.Insert(9, "230400");
                }
            }
        }

        /// <summary>
        /// Applies the stored grade before filling the controls, so the 230400 item already exists
        /// when SetControlValues selects the bit rate. Grades other than BASIC and ADVANCED leave
        /// the grade selector unchanged.
        /// </summary>
        private void UserControlConfiguration_Load(object sender, EventArgs e)
        {
            OnChangedBy(Globals.Global.Grade);
            switch (Globals.Global.Grade)
            {
                case GRADE.BASIC:
                    comboBoxGrade.SelectedIndex = 0;
                    break;
                case GRADE.ADVANCED:
                    comboBoxGrade.SelectedIndex = 1;
                    break;
            }
            SetControlValues();
        }

        /// <summary>
        /// Writes the chosen grade to the global setting that the Load handler reads, then
        /// re-applies it to the ID code and the rate list.
        /// </summary>
        private void comboBoxGrade_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                switch (comboBoxGrade.SelectedIndex)
                {
                    case 0:
                        Globals.Global.Grade = GRADE.BASIC;
                        break;
                    case 1:
                        Globals.Global.Grade = GRADE.ADVANCED;
                        break;
                }
                OnChangedBy(Globals.Global.Grade);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The handler is async void, so every exception is caught here and shown in a message box.
        /// The finally block re-enables the form's controls on every path.
        /// </summary>
        private async void buttonGet_Click(object sender, EventArgs e)
        {
            try
            {
                m_form.UpdateControlState(true);

                m_form.ShowProgress(0);
                m_form.ShowStatus(Properties.Resources.Executing, StatusColor.Excecute);

                // A null status means success, and only then are the controls refreshed from the
                // data Get filled in. UpdateControlEnable runs on both paths.
                var status = await m_session.Get(m_data);

                if (status == null)
                {
                    m_form.ShowStatus(Properties.Resources.Success, StatusColor.Success);
                    m_form.ShowProgress(100);
                    SetControlValues();
                }
                else
                {
                    m_form.ShowStatus(string.Format("{0} : [{1}]", Properties.Resources.Error, status), StatusColor.Error);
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
                // Controls are read into m_data before the form is locked, so exactly what the
                // user sees is what gets sent.
                GetControlValues();

                m_form.UpdateControlState(true);

                m_form.ShowProgress(0);
                m_form.ShowStatus(Properties.Resources.Executing, StatusColor.Excecute);

                var status = await m_session.Set(m_data);

                if (status == null)
                {
                    m_form.ShowStatus(Properties.Resources.Success, StatusColor.Success);
                    m_form.ShowProgress(100);
                }
                else
                {
                    m_form.ShowStatus(string.Format("{0} : [{1}]", Properties.Resources.Error, status), StatusColor.Error);
                }

                // Runs on both success and failure, reloading the controls from m_data, which also
                // reapplies the fixed RTS settings.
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

        /// <summary>
        /// The two RTS options are mutually exclusive: checking either one clears the other. The
        /// cleared box's handler then does nothing, because that box is now unchecked.
        /// </summary>
        private void checkBoxRtsFlowControl_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRtsFlowControl.Checked)
            {
                checkBoxRtsLineConvControl.Checked = false;
            }
        }

        private void checkBoxRtsLineConvControl_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRtsLineConvControl.Checked)
            {
                checkBoxRtsFlowControl.Checked = false;
            }
        }

        /// <summary>
        /// The file count can be edited only while auto erase is on.
        /// </summary>
        private void checkBoxAutoErase_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownLimitsFiles.Enabled = ((CheckBox)sender).Checked;
        }
        #endregion
    }
}
