/*
 * Parses Motorola S-record text into an UpdateData image. Read passes each line to ParseLine.
 * ParseLine checks the 'S' header and the record type, hex-decodes the rest of the line, and
 * verifies the checksum and byte count. It then reads the big-endian address and hands data
 * records to OnSRecordData, which writes each byte into either the Attribute array or the Data
 * array of one shared UpdateData. Block maps an address to a numbered memory block.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace VelviTra
{
    class MotFile
    {
        /// <summary>
        /// OnSRecordData fills this in place as lines are parsed, and Read returns this same
        /// instance.
        /// </summary>
        private UpdateData m_data = new UpdateData();

        /// <summary>
        /// Any malformed line throws out of the loop, so the caller gets either a fully parsed
        /// image or an exception. Lines are handled in file order, so a later record for the same
        /// address overwrites an earlier one.
        /// </summary>
        public static UpdateData Read(Stream file)
        {
            var recorder = new MotFile();

            StreamReader r = new StreamReader(file, Encoding.ASCII);
            try
            {
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    recorder.ParseLine(line);
                }
            }
            finally
            {
                if (r != null)
                {
                    // Disposing the StreamReader also closes the caller's stream.
                    r.Dispose();
                }
            }
            return recorder.m_data;
        }

        /// <summary>
        /// Throws on a missing 'S', an unknown type character, a non-hex or unpaired digit, a
        /// checksum mismatch or a count mismatch.
        /// </summary>
        protected void ParseLine(string str_src)
        {
            int type = 0;
            int length = 0;
            int offset = 0;
            long address = 0;

            StringReader sr = new StringReader(str_src);

            if (sr.Read() != 'S')
            {
                throw new Exception("Header Error");
            }
            type = sr.Read();
            // offset is the number of address bytes after the count byte: S1 has 2, S2 has 3 and
            // S3 has 4. The end records S9, S8 and S7 use the same sizes, and S0 is read with 2.
            switch (type)
            {
                case '0':
                case '1':
                case '9': offset = 2; break;
                case '2':
                case '8': offset = 3; break;
                case '3':
                case '7': offset = 4; break;
                default: throw new Exception("Type Error");
            }

            // Everything after the two type characters (count, address, payload and checksum)
            // becomes one byte per hex pair.
            byte[] data = decode(sr);
            // The checksum runs on its own reader, so r below starts again at the count byte.
            if (!sumcheck(new BinaryReader(new MemoryStream(data))))
            {
                throw new Exception("Checksum Error");
            }

            BinaryReader r = new BinaryReader(new MemoryStream(data));

            length = getint(r, 1);
            // The count byte covers every byte after itself. For S113 followed by a 2-byte
            // address, 16 data bytes and a checksum, data holds 20 bytes and the count 0x13 is 19.
            if (length != (data.Length - 1))
            {
                throw new Exception("Length Error");
            }

            address = getlong(r, offset);

            switch (type)
            {
                case '0':
                    OnSRecordHeader(r, length - 2);
                    break;
                case '1':
                case '2':
                case '3':
                    // Payload size is the count minus the address bytes and the checksum byte, so
                    // 19 - 2 - 1 = 16 in the S1 example.
                    OnSRecordData(address, r, length - offset - 1);
                    break;
                case '7':
                case '8':
                case '9':
                    OnSRecordEnd(address);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Peek returns -1 at the end of the line, which ends the loop. A trailing single hex digit
        /// makes hexdecimal fail and throws.
        /// </summary>
        protected byte[] decode(StringReader s)
        {
            BinaryWriter w = new BinaryWriter(new MemoryStream());
            while (s.Peek() > 0)
            {
                int value;
                if (!hexdecimal(s, out value))
                {
                    throw new Exception("Decord Error");
                }
                w.Write((byte)value);
            }
            return (w.BaseStream as MemoryStream).ToArray();
        }

        /// <summary>
        /// Reads exactly two characters, high nibble first, and accepts either case: "1F" gives
        /// 1*16 + 15 = 31. A read past the end returns -1, which is not a digit, so the result is
        /// false.
        /// </summary>
        protected bool hexdecimal(StringReader s, out int ans)
        {
            int ch;
            ans = 0;
            for (int i = 2; i > 0; i--)
            {
                ch = s.Read();
                ans *= 16;
                if ('0' <= ch && ch <= '9')
                {
                    ans += ch - '0';
                }
                else if ('A' <= ch && ch <= 'F')
                {
                    ans += ch - 'A' + 10;
                }
                else if ('a' <= ch && ch <= 'f')
                {
                    ans += ch - 'a' + 10;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds every byte but the last (count, address and payload) and compares the low byte of
        /// the sum's ones' complement with the last byte. For example, bytes 03 00 00 sum to 3, and
        /// ~3 &amp; 0xFF is 0xFC.
        /// </summary>
        protected bool sumcheck(BinaryReader data)
        {
            int sum = 0;
            int i;
            for (i = 0; i < (data.BaseStream.Length - 1); i++)
            {
                sum += data.ReadByte();
            }
            return ((0x0ff & ~sum) == data.ReadByte());
        }

        /// <summary>
        /// Big-endian: bytes 12 34 read with length 2 give 0x1234.
        /// </summary>
        protected long getlong(BinaryReader p, int length)
        {
            long value = 0;
            for (; length > 0; length--)
            {
                value *= 256;
                value += p.ReadByte();
            }
            return value;
        }

        protected int getint(BinaryReader p, int length)
        {
            return (int)getlong(p, length);
        }

        /// <summary>
        /// Header records arrive here with the count less the two address bytes, and their contents
        /// are ignored.
        /// </summary>
        protected void OnSRecordHeader(BinaryReader p, int length)
        {
        }

        /// <summary>
        /// Addresses from 0 up to Attribute.Length go to Attribute at the same index. Any other
        /// address goes to Data at address minus GetOffset() when it falls inside Data. Bytes
        /// outside both ranges are dropped without error. address advances once per byte, so one
        /// record can span both areas.
        /// </summary>
        protected void OnSRecordData(long address, BinaryReader p, int length)
        {
            for (; length > 0; length--)
            {
                byte value = p.ReadByte();

                if (0x00000000 <= address && address < m_data.Attribute.Length)
                {
                    m_data.Attribute[address] = value;
                }
                else
                {
                    long offset = m_data.GetOffset();

                    if ((offset <= address) && (address < (offset + m_data.Data.Length)))
                    {
                        m_data.Data[(address - offset)] = value;
                    }
                }
                address++;
            }
        }

        protected void OnSRecordEnd(long address)
        {
            // do nothing;
        }
    }

    /// <summary>
    /// メモリマップのブロック分け定義
    /// </summary>
    class Block
    {
        int block;
        long address;
        long length;

        Block(int _block, long _address, long _length)
        {
            block = _block;
            address = _address;
            length = _length;
        }

        /// <summary>
        /// Each entry maps the half-open range from address up to address + length to a block
        /// number.
        /// </summary>
        static readonly Block[] table = new Block[]
        {
            new Block(1, 0xFFFC0000, 0x00020000),
        };

        /// <summary>
        /// Returns the block number of the first entry whose range holds the address, or -1 when
        /// none does.
        /// </summary>
        public static int Get(long address)
        {
            foreach (Block b in table)
            {
                if (b.address <= address && address < (b.address + b.length))
                {
                    return b.block;
                }
            }
            return -1;
        }
    }
}
