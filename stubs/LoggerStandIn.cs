// Stand-in for the data logger, a device that can't be had here: it answers the logger's
// serial protocol on a pseudo-terminal whose slave side is linked at a given path.
// A request is "<cmd>:<param>\r"; a "put" param ends in 3 hex digits of length and that many
// bytes follow. A reply is a 4-hex-digit status and, for 1..0x200, that many data bytes;
// FFFF is the error status.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace VelviTra.Stubs
{
    public class LoggerStandIn : IDisposable
    {
        public const string BASIC_ID_CODE = "454D4330345800000000000000000000";
        private const string ERROR = "FFFF";
        private const int BLOCK_SIZE = 0x20000;

        public string IdCode = BASIC_ID_CODE;
        public string Version = "1.00";
        public string Function = "111";
        public string ImagePath;

        private readonly int m_master;
        private readonly int m_slave;
        private readonly string m_path;
        private readonly Thread m_thread;
        private volatile bool m_stop;

        private string m_session;      // the command ("f" or "p") whose start was accepted
        private bool m_unlocked;
        private readonly Dictionary<string, int> m_values = new Dictionary<string, int>
        {
            { "0", 0 }, { "1", 0 }, { "30", 0 }, { "_6", 0 }, { "_7", 0 },
        };
        private readonly Dictionary<int, byte[]> m_blocks = new Dictionary<int, byte[]>
        {
            { 1, NewBlock() },
        };
        private byte[] m_writeBlock;
        private int m_writePosition;

        public LoggerStandIn(string path)
        {
            if (openpty(out m_master, out m_slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) != 0)
            {
                throw new IOException("openpty failed");
            }
            var termios = new byte[256];
            tcgetattr(m_slave, termios);
            cfmakeraw(termios);
            tcsetattr(m_slave, 0, termios);

            m_path = path;
            File.Delete(path);
            if (symlink(Marshal.PtrToStringAnsi(ttyname(m_slave)), path) != 0)
            {
                throw new IOException("symlink failed: " + path);
            }
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        public void Dispose()
        {
            m_stop = true;
            m_thread.Join();
            File.Delete(m_path);
            close(m_master);
            close(m_slave);
        }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: LoggerStandIn.exe <path> [--id-code HEX] [--version TEXT] [--function FLAGS] [--image FILE]");
                return 2;
            }
            using (var logger = new LoggerStandIn(args[0]))
            {
                for (int i = 1; i + 1 < args.Length; i += 2)
                {
                    switch (args[i])
                    {
                        case "--id-code": logger.IdCode = args[i + 1]; break;
                        case "--version": logger.Version = args[i + 1]; break;
                        case "--function": logger.Function = args[i + 1]; break;
                        case "--image": logger.ImagePath = args[i + 1]; break;
                        default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                    }
                }
                Console.WriteLine("logger stand-in on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        private static byte[] NewBlock()
        {
            var block = new byte[BLOCK_SIZE];
            for (int i = 0; i < block.Length; i++)
            {
                block[i] = 0xFF;
            }
            return block;
        }

        private void Serve()
        {
            var line = new StringBuilder();
            int ch;
            while ((ch = ReadByte()) >= 0)
            {
                if (ch != '\r')
                {
                    line.Append((char)ch);
                    continue;
                }
                var request = line.ToString();
                line.Clear();
                int colon = request.IndexOf(':');
                string command = colon < 0 ? request : request.Substring(0, colon);
                string param = colon < 0 ? "" : request.Substring(colon + 1);
                byte[] data = null;
                if (param.StartsWith("put") && param.Length == 6)
                {
                    data = ReadBytes(int.Parse(param.Substring(3), NumberStyles.AllowHexSpecifier));
                    if (data == null)
                    {
                        return;
                    }
                    param = "put";
                }
                string reply;
                try
                {
                    reply = Handle(command, param, data);
                }
                catch (Exception)
                {
                    reply = ERROR;
                }
                var bytes = Encoding.ASCII.GetBytes(reply);
                write(m_master, bytes, (IntPtr)bytes.Length);
            }
        }

        /// <summary>
        /// Answers one request: "0000" for done, a length and data for a reply, or the error status.
        /// The version and the function flags are read outside a session, as the program's
        /// GetVersion asks for them right after opening the port.
        /// </summary>
        private string Handle(string command, string param, byte[] data)
        {
            if (param == "start" && (command == "f" || command == "p"))
            {
                m_session = command;
                m_unlocked = false;
                return "0000";
            }
            if (command == "f" && param == "ver")
            {
                return Reply(Version);
            }
            if (command == "f" && param == "fnc")
            {
                return Reply(Function);
            }
            if (command != m_session)
            {
                return ERROR;
            }
            if (param.StartsWith("code"))
            {
                m_unlocked = string.Equals(param.Substring(4), IdCode, StringComparison.OrdinalIgnoreCase);
                return m_unlocked ? "0000" : ERROR;
            }
            if (!m_unlocked)
            {
                return ERROR;
            }
            if (param == "end")
            {
                m_session = null;
                m_unlocked = false;
                return "0000";
            }
            return command == "f" ? HandleSettings(param) : HandleFirmware(param, data);
        }

        private string HandleSettings(string param)
        {
            if (param == "write")
            {
                return "0000";
            }
            if (param.StartsWith("g") && m_values.ContainsKey(param.Substring(1)))
            {
                return Reply(m_values[param.Substring(1)].ToString("X4"));
            }
            if (param.StartsWith("s") && param.Length > 5)
            {
                string key = param.Substring(1, param.Length - 5);
                if (m_values.ContainsKey(key))
                {
                    m_values[key] = int.Parse(param.Substring(param.Length - 4), NumberStyles.AllowHexSpecifier);
                    return "0000";
                }
            }
            return ERROR;
        }

        private string HandleFirmware(string param, byte[] data)
        {
            if (param.StartsWith("erase"))
            {
                m_blocks[int.Parse(param.Substring(5))] = NewBlock();
                return "0000";
            }
            if (param.StartsWith("write"))
            {
                m_writeBlock = m_blocks[int.Parse(param.Substring(5))];
                m_writePosition = 0;
                return "0000";
            }
            if (param == "put" && m_writeBlock != null && m_writePosition + data.Length <= m_writeBlock.Length)
            {
                Array.Copy(data, 0, m_writeBlock, m_writePosition, data.Length);
                m_writePosition += data.Length;
                return "0000";
            }
            if (param == "close" && m_writeBlock != null && ImagePath != null)
            {
                File.WriteAllBytes(ImagePath, m_writeBlock);
                m_writeBlock = null;
                return "0000";
            }
            return ERROR;
        }

        private static string Reply(string text)
        {
            return text.Length.ToString("X4") + text;
        }

        private byte[] ReadBytes(int length)
        {
            var data = new byte[length];
            for (int n = 0; n < length; n++)
            {
                int ch = ReadByte();
                if (ch < 0)
                {
                    return null;
                }
                data[n] = (byte)ch;
            }
            return data;
        }

        private readonly byte[] m_buffer = new byte[4096];
        private int m_bufferLength;
        private int m_bufferPosition;

        /// <summary>
        /// The next byte from the master side, or -1 once Dispose asks the thread to stop.
        /// </summary>
        private int ReadByte()
        {
            while (m_bufferPosition >= m_bufferLength)
            {
                if (m_stop)
                {
                    return -1;
                }
                var fds = new PollFd { fd = m_master, events = POLLIN };
                if (poll(ref fds, (IntPtr)1, 100) <= 0 || (fds.revents & POLLIN) == 0)
                {
                    continue;
                }
                m_bufferLength = (int)read(m_master, m_buffer, (IntPtr)m_buffer.Length);
                m_bufferPosition = 0;
                if (m_bufferLength < 0)
                {
                    m_bufferLength = 0;
                }
            }
            return m_buffer[m_bufferPosition++];
        }

        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc")]
        private static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termios, IntPtr winsize);
        [DllImport("libc")]
        private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")]
        private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")]
        private static extern IntPtr ttyname(int fd);
        [DllImport("libc")]
        private static extern int symlink(string target, string path);
        [DllImport("libc")]
        private static extern int poll(ref PollFd fds, IntPtr count, int timeout);
        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
