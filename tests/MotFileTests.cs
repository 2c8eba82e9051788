/*
 * Builds S-record text in memory and checks what MotFile.Read makes of it. Record assembles one
 * line with its count and checksum. Firmware joins an S0 header, an S1 ID code record, an S3 data
 * record and an S7 end. Read feeds the text through a MemoryStream. The tests check where bytes
 * land, that bytes before the block window are dropped without shifting later ones, and that a bad
 * checksum throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace VelviTra.Tests
{
    public class MotFileTests
    {
        /// <summary>
        /// One S-record line: type, count, address of addressLength bytes, data and checksum.
        /// </summary>
        internal static string Record(char type, long address, int addressLength, params byte[] data)
        {
            var bytes = new byte[1 + addressLength + data.Length];
            // The count covers the address, data and checksum bytes. For example, 2 address bytes
            // and 6 data bytes give 9.
            bytes[0] = (byte)(addressLength + data.Length + 1);
            for (int i = 0; i < addressLength; i++)
            {
                bytes[1 + i] = (byte)(address >> (8 * (addressLength - 1 - i)));
            }
            data.CopyTo(bytes, 1 + addressLength);
            int sum = bytes.Sum(b => b);
            // The checksum is the one's complement of the low byte of the sum of the count,
            // address and data bytes. For example, a sum of 0x1F2 gives (~0x1F2) & 0xFF = 0x0D.
            return "S" + type + string.Concat(bytes.Select(b => b.ToString("X2"))) + ((~sum) & 0xFF).ToString("X2");
        }

        /// <summary>
        /// A firmware file: the BASIC ID code ("EMC04X") at address 0, data in block 1, an S7 end.
        /// </summary>
        internal static string Firmware(params byte[] data)
        {
            return string.Join("\n",
                Record('0', 0, 2, Encoding.ASCII.GetBytes("test")),
                Record('1', 0x0000, 2, Encoding.ASCII.GetBytes("EMC04X")),
                Record('3', 0xFFFC0010, 4, data),
                Record('7', 0xFFFC0000, 4)) + "\n";
        }

        internal static UpdateData Read(string text)
        {
            return MotFile.Read(new MemoryStream(Encoding.ASCII.GetBytes(text)));
        }

        [Fact]
        public void Read_fills_the_id_code_and_the_block_window()
        {
            var data = Read(Firmware(0x01, 0x02, 0x03));

            Assert.Equal("454D4330345800000000000000000000", string.Concat(data.GetIdCode().Select(b => b.ToString("X2"))));
            Assert.Equal(1, data.GetBlock());
            Assert.Equal(0x20000, data.Data.Length);
            // Window index 0x10 is address 0xFFFC0010 minus the window start 0xFFFC0000; the bytes
            // on either side keep their 0xFF fill.
            Assert.Equal(new byte[] { 0xFF, 0x01, 0x02, 0x03, 0xFF }, data.Data.Skip(0x0F).Take(5).ToArray());
        }

        [Fact]
        public void Read_drops_the_bytes_of_a_record_before_the_block_window_without_shifting_the_rest()
        {
            // The record starts two bytes before 0xFFFC0000, so 0xAA and 0xBB fall outside the
            // window and 0x01 lands at index 0.
            var data = Read(Record('3', 0xFFFBFFFE, 4, 0xAA, 0xBB, 0x01, 0x02) + "\n");

            Assert.Equal(new byte[] { 0x01, 0x02, 0xFF }, data.Data.Take(3).ToArray());
        }

        [Fact]
        public void Read_rejects_a_record_with_a_wrong_checksum()
        {
            var line = Record('1', 0x0000, 2, 0x45, 0x4D);
            // The last two hex digits become "00", or "01" when they already are "00", so the
            // checksum always differs from the correct one.
            var bad = line.Substring(0, line.Length - 2) + (line.EndsWith("00") ? "01" : "00");

            var e = Assert.Throws<Exception>(() => Read(bad + "\n"));
            Assert.Equal("Checksum Error", e.Message);
        }
    }
}
