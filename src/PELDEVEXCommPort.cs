/*
 * Wraps one SerialPort: Open builds and opens it from a COMM_PORT_CONFIGURATION, the send, receive
 * and purge methods use it directly, and Close drops it.
 */
using System.IO.Ports;

namespace VelviTra
{
    public class PELDEVEXCommPort
    {
        private const int READ_TIMEOUT = 2000;
        private const int WRITE_TIMEOUT = 1000;

        private SerialPort m_port = null;

        public class COMM_PORT_CONFIGURATION
        {
            public string PortName = "";
            public int BaudRate;
            public Parity Parity;
            public int DataBits;
            public StopBits StopBits;
        }

        public bool Open(COMM_PORT_CONFIGURATION cfg)
        {
            try
            {
                if (m_port != null)
                {
                    this.Close();
                }
                m_port = new SerialPort(cfg.PortName, cfg.BaudRate, cfg.Parity, cfg.DataBits, cfg.StopBits);
                // Reads time out after 2000 ms and writes after 1000 ms, so ReceiveByte with no
                // incoming data throws TimeoutException after two seconds.
                m_port.ReadTimeout = READ_TIMEOUT;
                m_port.WriteTimeout = WRITE_TIMEOUT;
                m_port.Open();
                // Discards anything buffered before the caller's first exchange.
                this.Purge();
            }
            catch
            {
                // Open failures reach the caller as exceptions; true is the only value returned.
                throw;
            }
            return true;
        }

        public void Close()
        {
            try
            {
                if (!this.IsOpened())
                {
                    return;
                }
                var port = m_port;
                // m_port is cleared before Close so IsOpened reports false even when Close throws,
                // and that exception is swallowed.
                m_port = null;
                port.Close();
            }
            catch
            {          
            }
        }

        public bool IsOpened()
        {
            try
            {
                if (m_port == null)
                {
                    return false;
                }
                return m_port.IsOpen;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// These methods need an opened port; before Open, m_port is null and they throw.
        /// </summary>
        public void SendBlock(byte[] data)
        {
            m_port.Write(data, 0, data.Length);
        }

        public int ReceiveByte()
        {
            return m_port.ReadByte();
        }

        public void Purge()
        {
            m_port.DiscardInBuffer();
            m_port.DiscardOutBuffer();
        }
    }
}
