/*
 * Runs an update over a PELDEVEX command port as a fixed sequence of commands: start, ID code,
 * erase, write, chunked put, close and end. Execute moves the work to the thread pool and returns
 * null on success, or otherwise a message naming the stage that failed. Each stage checks m_active
 * and sends its command through sendCommand, which turns a device error status into an exception.
 * It then reports progress to the optional IProgress form.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.Windows.Forms;

namespace VelviTra
{
    class UpdateSession
    {
        /// <summary>
        /// Largest payload sent in one put command.
        /// </summary>
        const int PUT_SIZE_MAX = 512;
        PELDEVEXCommPort m_port;
        PELDEVEXCommand m_cmdSession;
        IProgress m_form;
        /// <summary>
        /// Execute sets this to true. abortCheck throws once it is false, ending the session at the
        /// next stage or chunk boundary.
        /// </summary>
        bool m_active;
        public UpdateSession(PELDEVEXCommPort port, IProgress form)
        {
            m_port = port;
            m_cmdSession = new PELDEVEXCommand(m_port);
            m_form = form;
        }

        /// <summary>
        /// The task completes after every command has run or a stage has failed. Errors come back
        /// in the returned string rather than as exceptions.
        /// </summary>
        public async Task<string> Execute(UpdateData data)
        {
            m_active = true;
            string status = null;
            await Task.Run(() =>
            {
                status = ExecuteThread(data);
            });
            return status;
        }

        /// <summary>
        /// バックグラウンドで処理を実行
        /// </summary>
        /// <returns>送信結果(NULL / エラーメッセージ)</returns>
        protected string ExecuteThread(UpdateData data)
        {
            try
            {
                // セッション開始
                try
                {
                    abortCheck();

                    sendCommand("p", "start");

                    showProgress(2);
                }
                catch (Exception ex)
                {
                    // Each stage has its own catch, so the message carries that stage's resource
                    // text and shows where the sequence stopped. An abort is reported the same
                    // way.
                    return Properties.Resources.Starting_1 + " : " + ex.Message;
                }

                // IDコード送信
                try
                {
                    abortCheck();

                    byte[] code = data.GetIdCode();
                    string param = "code";
                    // The ID code is sent as 32 uppercase hex digits after "code", so GetIdCode
                    // must return at least 16 bytes.
                    for (int i = 0; i < 16; i++)
                    {
                        param += string.Format("{0:X2}", code[i]);
                    }
                    sendCommand("p", param);

                    showProgress(4);
                }
                catch (Exception ex)
                {
                    return Properties.Resources.Starting_2 + " : " + ex.Message;
                }

                // 書き込みエリアのイレース
                try
                {
                    abortCheck();

                    // The block number is padded to two digits, so block 1 becomes "erase01".
                    sendCommand("p", string.Format("erase{0:d2}", data.GetBlock()));

                    showProgress(6);
                }
                catch (Exception ex)
                {
                    return Properties.Resources.Erasing + " : " + ex.Message;
                }

                // 書き込み準備
                try
                {
                    abortCheck();

                    sendCommand("p", string.Format("write{0:d2}", data.GetBlock()));

                    showProgress(8);
                }
                catch (Exception ex)
                {
                    return Properties.Resources.Write_Staring + " : " + ex.Message;
                }

                // データ送信
                try
                {
                    BinaryReader reader = new BinaryReader(new MemoryStream(data.Data));

                    int totalLength = data.Data.Length;
                    int length = totalLength;
                    while (length > 0)
                    {
                        abortCheck();

                        // Every chunk is 512 bytes except possibly the last, which takes the
                        // remainder.
                        int putLength = (length > PUT_SIZE_MAX) ? PUT_SIZE_MAX : length;

                        sendCommand("p", "put", reader.ReadBytes(putLength));

                        // Progress is computed before length shrinks, so the puts report from 10
                        // up to just under 100; with 1024 bytes the two puts report 10 and 55. An
                        // empty Data array skips the loop and never divides by zero.
                        showProgress(100 - (length * 90 / totalLength));

                        length -= putLength;
                    }
                }
                catch (Exception ex)
                {
                    return Properties.Resources.Writing + " : " + ex.Message;
                }

                // 書き込み終了
                try
                {
                    abortCheck();

                    sendCommand("p", "close");

                    showProgress(99);
                }
                catch (Exception ex)
                {
                    return Properties.Resources.Write_Ending + " : " + ex.Message;
                }

                // セッション終了
                try
                {
                    abortCheck();

                    sendCommand("p", "end");

                    showProgress(100);
                }
                catch (Exception ex)
                {
                    return Properties.Resources.Ending + " : " + ex.Message;
                }
                
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return null;
        }

        protected byte[] sendCommand(string command, string param, byte[] data = null)
        {
            var response = m_cmdSession.SendCommand(command, param, data);

            if (m_cmdSession.IsStatusError(response))
            {
                // The response code is shown in uppercase hex with at least three digits.
                throw new Exception(string.Format("{0}:{1:X03}", Properties.Resources.Logger_Error, response));
            }

            // Only reached when the status is not an error.
            return m_cmdSession.GetReceiveData();
        }

        protected void showProgress(int value)
        {
            // With no form, progress is simply not reported.
            if (m_form != null)
            {
                m_form.ShowProgress(value);
            }
        }

        protected void abortCheck()
        {
            if (!m_active)
            {
                throw new SessionAbortException();
            }
        }
    }
}
