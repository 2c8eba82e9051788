/*
 * Lets the user pick a .mot file and write it to the logger. SetPort must run before Update is
 * clicked, because it builds the UpdateSession, and it reads ParentForm at that moment, so the
 * control should already sit on a FormMain. A click parses the whole file first, then marks the
 * form busy, awaits UpdateSession.Execute, and shows success or the returned error in the form's
 * status line.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VelviTra
{
    /// <summary>
    /// The firmware update screen: reads a Motorola S-record file and writes it to the logger.
    /// </summary>
    public partial class UserControlUpdate : UserControl
    {
        private PELDEVEXCommPort m_port;
        private UpdateSession m_session;
        /// <summary>
        /// The cast runs on every read: null while the control has no parent form, and
        /// InvalidCastException when the parent isn't a FormMain.
        /// </summary>
        private FormMain m_form
        {
            get
            {
                return (FormMain)ParentForm;
            }
        }

        public UserControlUpdate()
        {
            InitializeComponent();
        }

        public void SetPort(PELDEVEXCommPort port)
        {
            m_port = port;
            m_session = new UpdateSession(m_port, m_form);
        }

        public void UpdateControlState(bool opened, bool busy)
        {
            // Update is clickable only while the port is open and no job is running.
            buttonUpdate.Enabled = (opened && !busy);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Motorola S-record (*.mot)|*.mot";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxFileName.Text = dialog.FileName;
                }
            }
        }

        private async void buttonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing file or a parse error throws here, before the form is marked busy, and
                // ends in the message box below.
                var data = MotFile.Read(File.OpenRead(textBoxFileName.Text));

                m_form.UpdateControlState(true);

                m_form.ShowProgress(0);
                m_form.ShowStatus(Properties.Resources.Executing, StatusColor.Excecute);

                var status = await m_session.Execute(data);

                // Execute reports success as null; any other value is error text, shown in
                // brackets after the Error string.
                if (status == null)
                {
                    m_form.ShowStatus(Properties.Resources.Success, StatusColor.Success);
                    m_form.ShowProgress(100);
                }
                else
                {
                    m_form.ShowStatus(string.Format("{0} : [{1}]", Properties.Resources.Error, status), StatusColor.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs on every path, including thrown exceptions, so the form never stays in
                // its busy state.
                m_form.UpdateControlState(false);
            }
        }
    }
}
