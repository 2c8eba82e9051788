/*
 * Main window that owns the serial port, the shared ConfigurationData and the
 * ConfigurationSession. On load it builds the port settings from saved application settings, lists
 * the serial ports, removes the second configuration tab and opens the port. Opening hands the
 * port to the user controls, creates a fresh session and starts an asynchronous version query.
 * That query's result fills the version label and decides which optional items the controls keep.
 * UpdateControlState keeps the buttons in step with whether the port is open and whether an
 * exchange is running. ShowProgress is the IProgress callback the session workers call from pool
 * threads.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using VelviTra.Properties;


namespace VelviTra
{
    public partial class FormMain : Form, IProgress
    {
        ConfigurationSession    m_session;

        /// <summary>
        /// Single port object for the window's lifetime; it is reopened with new settings rather
        /// than replaced.
        /// </summary>
        PELDEVEXCommPort    m_port = new PELDEVEXCommPort();

        /// <summary>
        /// One data object shared by both configuration controls and filled by the version query.
        /// </summary>
        ConfigurationData   m_data = new ConfigurationData();

        PELDEVEXCommPort.COMM_PORT_CONFIGURATION    m_portConfig = new PELDEVEXCommPort.COMM_PORT_CONFIGURATION();

        public FormMain()
        {
            InitializeComponent();

            // Restores the saved grade into the process-wide holder before any control reads it.
            Globals.Global.Grade = (GRADE)Settings.Default.Grade;

            // 設定データセット
            userControlConfiguration.SetData(m_data);
            // Both configuration controls get the same m_data, so values read or written through
            // one are seen by the other.
            userControlConfiguration_2.SetData(m_data);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // バージョン表記
                this.Text += string.Format(" ({0})", Application.ProductVersion);

                // COM 通信ポート設定
                m_portConfig.PortName = Settings.Default.PortName;
                m_portConfig.BaudRate = Settings.Default.BaudRate;
                // Enum.Parse throws when the saved text is not a member name; the catch then shows
                // the message and the rest of loading, including port listing and opening, is
                // skipped.
                m_portConfig.Parity = (Parity)Enum.Parse(typeof(Parity), Settings.Default.Parity);
                m_portConfig.DataBits = Settings.Default.DataBits;
                m_portConfig.StopBits = (StopBits)Enum.Parse(typeof(StopBits), Settings.Default.StopBits);

                // COM ポート
                foreach (var port in SerialPort.GetPortNames())
                {
                     comboBoxPorts.Items.Add(port);
                }

                comboBoxPorts.Text = m_portConfig.PortName;

                // When the saved port name matches no listed port, nothing is selected and the
                // first port is chosen; with no ports at all, the saved name stays as text.
                if (comboBoxPorts.SelectedIndex < 0 && comboBoxPorts.Items.Count > 0)
                    comboBoxPorts.SelectedIndex = 0;

                // 設定2タブ削除
                tabControl.TabPages.RemoveAt(1);
                
                // RemoveAt(1) removes the second configuration tab, so index 0 is the first
                // configuration tab and index 1 is now the update tab.
                tabControl.SelectedIndex = 0;

                // COM ポートオープン
                PortOpen();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
       }

        /// <summary>
        /// Saving here also persists the port name and the serial settings stored earlier in the
        /// session, since those are only assigned to Settings.Default elsewhere.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.Grade = (int)Globals.Global.Grade;
            Settings.Default.TabIndex = tabControl.SelectedIndex;
            Settings.Default.Save();
        }

        /// <summary>
        /// busy disables connect, exit and the tabs during an exchange; an open port locks the port
        /// list and serial setup so they cannot change under the live connection.
        /// </summary>
        public void UpdateControlState(bool busy)
        {
            // 状態確認
            bool    isOpened = (m_port!= null ? m_port.IsOpened() : false);

            // 各コントロール制御
            checkBoxConnect.Checked = isOpened;
            comboBoxPorts.Enabled = !isOpened;
            buttonSetup.Enabled = !isOpened;
            checkBoxConnect.Enabled = !busy;
            buttonExit.Enabled = !busy;
            tabControl.Enabled = !busy;
            userControlConfiguration.UpdateControlState(isOpened, busy);
            userControlConfiguration_2.UpdateControlState(isOpened, busy);
            userControlUpdate.UpdateControlState(isOpened, busy);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkBoxConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // AutoCheck is off, so Checked still shows the state before the click: true means
                // the port is open and should be closed.
                if (checkBoxConnect.Checked)
                {
                    // COM ポートクローズ
                    m_port.Close();

                    // 各コントロール制御
                    UpdateControlState(false);
                }
                else
                {
                    // Takes whatever port name the combo box shows, typed or selected, before
                    // opening.
                    m_portConfig.PortName = comboBoxPorts.Text;

                    // COM ポートオープン
                    PortOpen();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// The port name is saved only after Open succeeds. A failed open throws to the caller, but
        /// the catch block still refreshes the controls; after a good open GetVersion does that
        /// once the version query ends.
        /// </summary>
        void    PortOpen()
        {
            try
            {
                // COM ポートオープン
                m_port.Open(m_portConfig);

		        // COM ポート名保存
		        Settings.Default.PortName = m_portConfig.PortName;

                // 設定更新処理クラスにCOM ポートを登録
                userControlConfiguration.SetPort(m_port);
                userControlConfiguration_2.SetPort(m_port);
                userControlUpdate.SetPort(m_port);

               // A new session is created per open, so the Available flags start fresh for each
               // connection.
               m_session = new ConfigurationSession(m_port, this);

                // バージョン取得呼び出し
                GetVersion();
            }
            catch
            {
                // 各コントロール制御
                UpdateControlState(false);
                // Rethrow so the caller's catch shows the message box after the controls have been
                // reset.
                throw;
            }
        }
        /// <summary>
        /// async void means nobody awaits it, so every exception is handled here, and finally
        /// always re-enables the controls.
        /// </summary>
        async void  GetVersion()
        {
            try
            {
                UpdateControlState(true);

                 // ステータス初期化
                ShowProgress(0);
                ShowStatus(Resources.Executing, StatusColor.Excecute);
                // Cleared first so a failed query does not leave the previous device's version
                // showing.
                userControlConfiguration.labelVersion.Text = "";

                // バージョン取得
                string  status = await m_session.GetVersion(m_data);
                
                // ステータス表示
                if (status == null)
                {
                    ShowStatus(Resources.Success, StatusColor.Success);
                    ShowProgress(100);

                    // バージョン表示
                    userControlConfiguration.labelVersion.Text = m_data.Version;
                 }
                else
                    ShowStatus(string.Format("{0} : [{1}]",Resources.Error, status), StatusColor.Error);
        
                // 使用不可能な設定項目は削除
                userControlConfiguration.UpdateControlEnable();
                // Runs on success and on error alike, so optional items the session dropped are
                // hidden either way.
                userControlConfiguration_2.UpdateControlEnable();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
            finally
            {
                UpdateControlState(false);
            }
        }

        private void buttonSetup_Click(object sender, EventArgs e)
        {
            try
            {
                // 通信設定ダイアログ
                using FormCommSetup   dialog = new FormCommSetup(m_portConfig);

                // The dialog edits m_portConfig directly; OK only copies those values into
                // Settings for saving, and a port that is open keeps its current settings until it
                // is reopened.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // 通信設定を保存
                    Settings.Default.BaudRate = m_portConfig.BaudRate;
                    Settings.Default.Parity = m_portConfig.Parity.ToString();
                    Settings.Default.DataBits = m_portConfig.DataBits;
                    Settings.Default.StopBits = m_portConfig.StopBits.ToString();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        // Implements IProgress for ConfigurationSession
        public void    ShowProgress(int value)
        {
            // Session workers call this from pool threads; Invoke runs the same method
            // synchronously on the UI thread and the worker waits for it.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                    {
                        ShowProgress(value);
                    });

                return;
            }

            // ProgressBar.Value throws for values outside its range; the session only sends values
            // from 0 to 100.
            progressBarProgress.Value = value;
        }

        public void    ShowStatus(string message, Color color)
        {
            // Not marshalled, so it must be called on the UI thread, as GetVersion does after its
            // await resumes there.
            textBoxStatus.Text = message;
            textBoxStatus.BackColor = color;
        }
    }
}
