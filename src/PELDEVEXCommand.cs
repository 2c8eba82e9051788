/*
 * Runs one request-response exchange over PELDEVEXCommPort: SendCommand purges, sends an ASCII
 * header and any payload, then reads a status and, when it announces a length, that many data
 * bytes. GetStatus and GetReceiveData return what the last exchange left.
 */
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

namespace VelviTra
{
    public class PELDEVEXCommand
    {
        private const int MAX_DATA_LENGTH = 0x200;
        private const int STATUS_LENGTH = 4;

        private PELDEVEXCommPort m_port;

        public PELDEVEXCommand(PELDEVEXCommPort port)
        {
            m_port = port;
        }

        private string m_status;
        private byte[] m_data;

        public int SendCommand(string command, string param, byte[] data = null)
        {
            this.Flush();

            // Cleared first so a reply without data leaves null rather than the previous reply's
            // bytes.
            m_data = null;
            var msg = this.MakeCommand(command, param, data);
            m_port.SendBlock(Encoding.ASCII.GetBytes(msg));
            if (data != null)
            {
                m_port.SendBlock(data);
            }
            return this.ReceiveSession();
        }

        public string GetStatus()
        {
            return m_status;
        }

        public byte[] GetReceiveData()
        {
            return m_data;
        }

        public bool IsStatusError(int status)
        {
            return (status < 0 || status > MAX_DATA_LENGTH);
        }

        protected void Flush()
        {
            m_port.Purge();
        }

        protected string MakeCommand(string command, string param, byte[] data)
        {
            if (data == null)
            {
                return string.Format("{0}:{1}\r", command, param);
            }
            // The payload length follows param as three uppercase hex digits, e.g. command "A",
            // param "B" and 16 bytes give "A:B010\r".
            return string.Format("{0}:{1}{2:X3}\r", command, param, data.Length);
        }

        protected int ReceiveSession()
        {
            m_status = this.ReceiveStatus();
            // The status text is hex, e.g. "0010" is 16; a reply starting with CR gives an empty
            // string, which int.Parse rejects with FormatException.
            var status = int.Parse(m_status, NumberStyles.AllowHexSpecifier);
            // Only 1 to 0x200 (512) means a data block follows; 0 and larger values return with
            // m_data still null.
            if (status > 0 && status <= MAX_DATA_LENGTH)
            {
                m_data = this.ReceiveData(status);
            }
            return status;
        }

        protected string ReceiveStatus()
        {
            var stream = new StringBuilder();
            // Reads at most four characters, stopping early at CR, which is not kept.
            for (int n = 0; n < STATUS_LENGTH; ++n)
            {
                var ch = m_port.ReceiveByte();
                if (ch == 0x0D)
                {
                    break;
                }
                stream.Append((char)ch);
            }
            return stream.ToString();
        }

        protected byte[] ReceiveData(int length)
        {
            var writer = new BinaryWriter(new MemoryStream(length));
            for (int n = 0; n < length; ++n)
            {
                writer.Write((byte)m_port.ReceiveByte());
            }
            return ((MemoryStream)writer.BaseStream).ToArray();
        }
    }
}
