/*
 * Extension methods that read hex digit characters from a BinaryReader and return their value,
 * e.g. "01F" gives 31.
 */
using System;
using System.IO;
using System.Globalization;

namespace VelviTra
{
    static class Static
    {
        public static int ReadHexChars(this BinaryReader reader, int n)
        {
            var text = new String(reader.ReadChars(n));
            return int.Parse(text, NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Uses the stream's total length as the character count.
        /// </summary>
        public static int ReadHexChars(this BinaryReader reader)
        {
            return reader.ReadHexChars((int)reader.BaseStream.Length);
        }
    }
}
