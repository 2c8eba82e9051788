/*
 * Runs configuration exchanges with the device over the port's command session, off the UI thread.
 * Each public async method sets m_active and awaits a worker on a thread-pool task. The worker
 * sends a fixed sequence of "f" commands: start, the identity code, the data items, a write step
 * for the Set variants only, then end, reporting percentages through IProgress. It returns null on
 * success. A failed required step returns a stage-prefixed message. A failed optional item instead
 * clears its Available flag, and every later call on this instance skips that item, including
 * calls made by the other variants that share the flag.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

using VelviTra.Properties;

namespace VelviTra
{
    public class ConfigurationSession
    {
        /// <summary>
        /// Port passed in by the owner; the command session built on it performs all traffic.
        /// </summary>
        PELDEVEXCommPort   m_port;
        PELDEVEXCommand    m_cmdSession;
        /// <summary>
        /// Receives progress percentages from the worker threads; may be null, in which case
        /// showProgress does nothing.
        /// </summary>
        IProgress      m_form;
        /// <summary>
        /// Optional-item flags start true and are only ever set to false in this class, so one
        /// failure removes an item for the lifetime of this session object.
        /// </summary>
        public bool    AvailableConfiguration_1 { get; private set; } = true;
        public bool    AvailableConfiguration_16 { get; private set; } = true;
        public bool    AvailableConfiguration_17 { get; private set; } = true;
        public bool    AvailableConfiguration_30 { get; private set; } = true;
        public bool    AvailableGetVersion { get; private set; } = true;
        public bool    AvailableGetFunction { get; private set; } = true;
        /// <summary>
        /// Read by abortCheck before every step; each public entry point sets it true before
        /// starting its worker.
        /// </summary>
        bool           m_active;

        /// <summary>
        /// The command session is created once here and reused by every exchange, so all calls on
        /// one instance talk through the same port object.
        /// </summary>
        public ConfigurationSession(PELDEVEXCommPort port, IProgress form)
        {
            m_port = port;
            m_cmdSession = new PELDEVEXCommand(m_port);
            m_form = form;
        }

        /// <summary>
        /// Awaits SetThread on the thread pool; the closure writes status, which is read only after
        /// the await completes, giving null for success or an error text.
        /// </summary>
        public async Task<string> Set(ConfigurationData data)
        {
            // 設定処理を開始する
            m_active = true;

            string  status = null;

            // Running the blocking serial exchange on the pool keeps the caller's thread,
            // typically the UI thread, free while the device replies.
            await Task.Run(() =>
                {
                    status = SetThread(data);
                });

            return status;
        }

        /// <summary>
        /// Writes the settings in the order start, code, s0, optional s1 and s30, write, end.
        /// Progress runs 20, 40, 60, 70 (only if s1 succeeds), 80, 100. The first required step
        /// that throws ends the exchange, and no later command is sent, so a failed "code" means no
        /// write or end is issued.
        /// </summary>
        protected string SetThread(ConfigurationData data)
        {
            try
            {
                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Start 送信
                    sendCommand("f", "start");

                    // ステータス画面更新
                    showProgress(20);
                }
                catch (Exception e)
                {
                    return Resources.Starting_1 + " : " + e.Message;
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Code 送信
                    string  code = "code";

                    // Concatenation turns a null IdCode into an empty text, so the command would
                    // be just "code".
                    code += data.IdCode;

                    sendCommand("f", code);

                    // ステータス画面更新
                    showProgress(40);
                }
                catch (Exception e)
                {
                    return Resources.Starting_2 + " : " + e.Message;
                }

                // The value goes out as at least four upper-case hex digits, zero-padded; an
                // integral Value of 26 is sent as "s0001A".
                try
                {
                    // 操作中断確認
                    abortCheck();

                    // データ書込
                    sendCommand("f", string.Format("s0{0:X04}", data.Value));

                    // ステータス画面更新
                    showProgress(60);
                }
                catch (Exception e)
                {
                    return Resources.Value_0_Sending + " : " + e.Message;
                }

                // Optional item: an exception here only clears the flag and the exchange carries
                // on to the next step without reporting an error.
                if (AvailableConfiguration_1)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ書込
                        sendCommand("f", string.Format("s1{0:X04}", data.LimitsFiles));

                        // ステータス画面更新
                        showProgress(70);
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_1 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                // Same rule as s1, but this step reports no progress, so the bar stays at 70 or 60
                // until the write step.
                if (AvailableConfiguration_30)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ書込
                        sendCommand("f", string.Format("s30{0:X04}", data.Value_30));
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_30 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                // Issued after all data commands, so the write step follows every value already
                // sent in this exchange.
                try
                {
                    // 操作中断確認
                    abortCheck();

                     // Write 送信
                    sendCommand("f", "write");

                    // ステータス画面更新
                    showProgress(80);
                }
                catch (Exception e)
                {
                    return Resources.Writing + " : " + e.Message;
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // End 送信
                    sendCommand("f", "end");

                    // ステータス画面更新
                    showProgress(100);
                }
                catch (Exception e)
                {
                    return Resources.Ending + " : " + e.Message;
                }
            }
            catch (Exception e)
            {
                // Reached only for exceptions raised outside the per-stage handlers; the bare
                // message is returned without a stage prefix.
                return e.Message;
            }

            // Null signals success to the awaiting caller; optional items that were dropped do not
            // make this non-null.
            return null;
        }

        /// <summary>
        /// Same threading pattern as Set, using the second command set.
        /// </summary>
        public async Task<string> Set_2(ConfigurationData data)
        {
            // 設定処理を開始する
            m_active = true;

            string  status = null;

            await Task.Run(() =>
                {
                    status = SetThread_2(data);
                });

            return status;
        }

        /// <summary>
        /// Sends start, code, optional s_6 and s_7, write, end. Progress grows by 16 per successful
        /// step: 16, 32, 48, 64, then write at 80 when both options succeed. If s_6 is unavailable,
        /// write shows 64. End always jumps to 100.
        /// </summary>
        protected string SetThread_2(ConfigurationData data)
        {
            try
            {
                // Running counter shared by the steps so skipped optional items do not leave gaps
                // in the sequence.
                int     progress = 0;
                int     step = 16;

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Start 送信
                    sendCommand("f", "start");

                    // ステータス画面更新
                    showProgress(progress += step);
                }
                catch (Exception e)
                {
                    return Resources.Starting_1 + " : " + e.Message;
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Code 送信
                    string  code = "code";

                    code += data.IdCode;

                    sendCommand("f", code);

                    // ステータス画面更新
                    showProgress(progress += step);
                }
                catch (Exception e)
                {
                    return Resources.Starting_2 + " : " + e.Message;
                }

                // Uses the same flags as Get_2, so an item that failed during a read is not
                // written either.
                if (AvailableConfiguration_16)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ書込
                        sendCommand("f", string.Format("s_6{0:X04}", data.Value_16));

                        // ステータス画面更新
                        showProgress(progress += step);
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_16 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                if (AvailableConfiguration_17)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ書込
                        sendCommand("f", string.Format("s_7{0:X04}", data.DetectFrame));

                        // ステータス画面更新
                        showProgress(progress += step);
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_17 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                // Same write step as SetThread, taken only after the optional items have been
                // tried.
                try
                {
                    // 操作中断確認
                    abortCheck();

                     // Write 送信
                    sendCommand("f", "write");

                    // ステータス画面更新
                    showProgress(progress += step);
                }
                catch (Exception e)
                {
                    return Resources.Writing + " : " + e.Message;
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // End 送信
                    sendCommand("f", "end");

                    // ステータス画面更新
                    showProgress(100);
                }
                catch (Exception e)
                {
                    return Resources.Ending + " : " + e.Message;
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }

            return null;
        }
        /// <summary>
        /// Reads the current settings into data; same await-and-capture pattern as Set.
        /// </summary>
        public async Task<string> Get(ConfigurationData data)
        {
            // 設定処理を開始する
            m_active = true;

            string  status = null;

            await Task.Run(() =>
                {
                    status = GetThread(data);
                });

            return status;
        }

        /// <summary>
        /// Reads without a write step: start, code, g0, optional g1 and g30, end, with progress 25,
        /// 50, 75, 85 (only if g1 succeeds) and 100. Each reply's bytes are wrapped in a
        /// BinaryReader and parsed by Static.ReadHexChars before being stored on data.
        /// </summary>
        protected string GetThread(ConfigurationData data)
        {
            try
            {
                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Start 送信
                    sendCommand("f", "start");

                    // ステータス画面更新
                    showProgress(25);
                }
                catch (Exception e)
                {
                    return Resources.Starting_1 + " : " + e.Message;
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Code 送信
                    string  code = "code";

                    code += data.IdCode;

                    sendCommand("f", code);

                    // ステータス画面更新
                    showProgress(50);
                }
                catch (Exception e)
                {
                    return Resources.Starting_2 + " : " + e.Message;
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // データ読込
                    var reader = new BinaryReader(new MemoryStream(sendCommand("f", "g0")));

                    // A failure in sending or in parsing the reply both end the exchange with the
                    // receiving error, leaving the earlier fields of data as they were.
                    data.SetValue(Static.ReadHexChars(reader));

                    // ステータス画面更新
                    showProgress(75);
                }
                catch (Exception e)
                {
                    return Resources.Value_0_Receiving + " : " + e.Message;
                }

                // Failure here, whether sending or parsing, drops the item for later calls and
                // keeps whatever LimitsFiles held before.
                if (AvailableConfiguration_1)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ読込
                        var reader = new BinaryReader(new MemoryStream(sendCommand("f", "g1")));

                        data.LimitsFiles = Static.ReadHexChars(reader);

                        // ステータス画面更新
                        showProgress(85);
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_1 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                if (AvailableConfiguration_30)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ読込
                        var reader = new BinaryReader(new MemoryStream(sendCommand("f", "g30")));

                        data.SetValue_30(Static.ReadHexChars(reader));
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_30 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                // End is sent even when optional reads were skipped, so the device session is
                // closed after every exchange that gets this far.
                try
                {
                    // 操作中断確認
                    abortCheck();

                    // End 送信
                    sendCommand("f", "end");

                    // ステータス画面更新
                    showProgress(100);
                }
                catch (Exception e)
                {
                    return Resources.Ending + " : " + e.Message;
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }

            return null;
        }

        /// <summary>
        /// Reads the second group of settings with the same await pattern.
        /// </summary>
        public async Task<string> Get_2(ConfigurationData data)
        {
            // 設定処理を開始する
            m_active = true;

            string  status = null;

            await Task.Run(() =>
                {
                    status = GetThread_2(data);
                });

            return status;
        }

        /// <summary>
        /// Start, code, optional g_6 and g_7, end, with progress 20, 40, 60, 80 and 100; g_6 and
        /// g_7 are the read counterparts of the s_6 and s_7 items written by SetThread_2.
        /// </summary>
        protected string GetThread_2(ConfigurationData data)
        {
            try
            {
                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Start 送信
                    sendCommand("f", "start");

                    // ステータス画面更新
                    showProgress(20);
                }
                catch (Exception e)
                {
                    return Resources.Starting_1 + " : " + e.Message;
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // Code 送信
                    string  code = "code";

                    code += data.IdCode;

                    sendCommand("f", code);

                    // ステータス画面更新
                    showProgress(40);
                }
                catch (Exception e)
                {
                    return Resources.Starting_2 + " : " + e.Message;
                }

                if (AvailableConfiguration_16)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ読込
                        var reader = new BinaryReader(new MemoryStream(sendCommand("f", "g_6")));

                        data.SetValue_16(Static.ReadHexChars(reader));

                        // ステータス画面更新
                        showProgress(60);
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_16 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                if (AvailableConfiguration_17)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // データ読込
                        var reader = new BinaryReader(new MemoryStream(sendCommand("f", "g_7")));

                        // The "g_7" reply is the frame-detection timer that SetThread_2 sends as "s_7".
                        data.DetectFrame = Static.ReadHexChars(reader);

                        // ステータス画面更新
                        showProgress(80);
                    }
                    catch (Exception)
                    {
                        AvailableConfiguration_17 = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                try
                {
                    // 操作中断確認
                    abortCheck();

                    // End 送信
                    sendCommand("f", "end");

                    // ステータス画面更新
                    showProgress(100);
                }
                catch (Exception e)
                {
                    return Resources.Ending + " : " + e.Message;
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }

            return null;
        }

        /// <summary>
        /// Queries version and function text; FormMain calls this right after opening the port.
        /// </summary>
        public async Task<string> GetVersion(ConfigurationData data)
        {
            // 設定処理を開始する
            m_active = true;

            string  status = null;

            await Task.Run(() =>
                {
                    status = GetVersionThread(data);
                });

            return status;
        }

        /// <summary>
        /// Unlike the other workers, this one sends no start or end. A rejected query does not fail
        /// the call: it clears the matching flag and the method still returns null, so a device
        /// without "ver" leaves the version at null and reports success.
        /// </summary>
        protected string GetVersionThread(ConfigurationData data)
        {
            try
            {
                // Resets the version with null before querying, so a skipped or failed query ends
                // with that null rather than an earlier reply.
                data.SetVersion(null);
                
                // Once a query has failed, later calls skip it without sending, leaving the value
                // null.
                if (AvailableGetVersion)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // Get Version 送信
                        var result =  sendCommand("f", "ver");

                        // The reply bytes are taken as ASCII text; any byte above 0x7F becomes
                        // '?'.
                        data.SetVersion(Encoding.ASCII.GetString(result));
                    }
                    catch (Exception)
                    {
                        AvailableGetVersion = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                // ステータス画面更新
                showProgress(50);

                // Reset the same way as the version before its own query.
                data.SetFunction(null);

                if (AvailableGetFunction)
                {
                    try
                    {
                        // 操作中断確認
                        abortCheck();

                        // Get Function 送信
                        var result =  sendCommand("f", "fnc");

                        data.SetFunction(Encoding.ASCII.GetString(result));
                    }
                    catch (Exception)
                    {
                        AvailableGetFunction = false;   // エラーの場合は使用出来ない設定項目と判断しする
                    }
                }

                // ステータス画面更新
                showProgress(100);
            }
            catch (Exception e)
            {
                return e.Message;
            }

            // Reached even when both queries were skipped or failed.
            return null;
        }

        /// <summary>
        /// Central send: every exchange step goes through here, so a device error status becomes an
        /// exception that the stage handlers turn into a message or a dropped option.
        /// </summary>
        protected byte[]    sendCommand(string command, string param, byte[] data = null)
        {
            // コマンド実行
            int     status = m_cmdSession.SendCommand(command, param, data);

            // The status appears in the message as at least three hex digits; a status of 42 reads
            // "...:02A".
            if (m_cmdSession.IsStatusError(status))
                throw new Exception(string.Format("{0}:{1:X03}", Properties.Resources.Logger_Error, status));

            // Reply bytes are fetched only after a non-error status; the callers wrap them in a
            // reader or decode them as text.
            return m_cmdSession.GetReceiveData();
        }

        protected void showProgress(int value)
        {
            if (m_form != null)
                m_form.ShowProgress(value);
        }

        /// <summary>
        /// Called before every command, so an exchange can stop between steps; the exception is
        /// caught by the stage handler and returned as that stage's error text.
        /// </summary>
        protected void abortCheck()
        {
            if (!m_active)
                throw new SessionAbortException();
        }
    }

    /// <summary>
    /// Carries no message of its own; it marks a stopped exchange.
    /// </summary>
    class SessionAbortException : Exception
    {
        public SessionAbortException()
        {
        }
    }

}
