/*
 * Holds a device configuration as three packed integers plus a few plain fields and strings. Each
 * property reads or writes only its own bits of m_value, m_value_16 or m_value_30 by clearing its
 * mask and OR-ing in the new bits, so other settings in the same word are kept. Value, Value_16
 * and Value_30 with their Set methods expose whole words, and the Have* flags test characters of
 * the string passed to SetFunction.
 */
using System;
using VelviTra.Properties;

namespace VelviTra
{
    public class ConfigurationData
    {
        /// <summary>
        /// Bit layout: 0x000F edition, 0x0010 and 0x0020 error auto-clear flags, 0x0080 RTS flow
        /// control, 0x0F00 bit rate, 0x4000 stop bits and 0x8000 data bits; no property here
        /// touches 0x0040 or 0x3000.
        /// </summary>
        private int m_value;
        /// <summary>
        /// Only its low two bits are used, by DumpMode.
        /// </summary>
        private int m_value_16;
        /// <summary>
        /// Bit 0x0001 is RTS line control, 0x0002 is date-time file names and 0x0004 means the
        /// buzzer is off.
        /// </summary>
        private int m_value_30;
        private string m_version;
        private string m_function;

        public string IdCode { get; protected set; }

        public const int COMMAND_EDITION = 0x01;
        public const int SCRIPT_EDITION = 0x02;

        public int Edition
        {
            // The setter keeps only the low four bits, so Edition = 0x12 stores 2.
            get { return (m_value & 0x0F); }
            set 
            {
                m_value &= (~0x0F);
                m_value |= (value & 0x0F);
            }
        }

        public bool CommErrorAutoClear
        {
            get { return ((m_value & 0x0010) != 0); }
            set
            {
                m_value &= (~0x0010);
                m_value |= (value ? 0x0010 : 0);
            }
        }

        public bool FileErrorAutoClear
        {
            get { return ((m_value & 0x0020) != 0); }
            set
            {
                m_value &= (~0x0020);
                m_value |= (value ? 0x0020 : 0);
            }
        }

        public bool RtsFlowControl
        {
            get { return ((m_value & 0x0080) != 0); }
            set
            {
                m_value &= (~0x0080);
                m_value |= (value ? 0x0080 : 0);
            }
        }

        public int BitRate
        {
            // The bit rate is kept in place, not shifted: callers pass and get the RATE_ constants
            // unchanged, e.g. RATE_9600 is 0x0400, and bits outside 0x0F00 are dropped.
            get { return (m_value & 0x0F00); }
            set
            {
                m_value &= (~0x0F00);
                m_value |= (value & 0x0F00);
            }
        }

        /// <summary>
        /// Returns STOPBITS_1 or STOPBITS_2 itself rather than a count; DataBits likewise returns
        /// DATABITS_8 or DATABITS_7.
        /// </summary>
        public int StopBits
        {
            get { return (m_value & 0x04000); }
            set
            {
                m_value &= (~0x4000);
                m_value |= (value & 0x4000);
            }
        }

        public int DataBits
        {
            get { return (m_value & 0x8000); }
            set
            {
                m_value &= (~0x8000);
                m_value |= (value & 0x8000);
            }
        }

        public const int RATE_300 = 0x0000;
        public const int RATE_1200 = 0x0100;
        public const int RATE_2400 = 0x0200;
        public const int RATE_4800 = 0x0300;
        public const int RATE_9600 = 0x0400;
        public const int RATE_19200 = 0x0500;
        public const int RATE_38400 = 0x0600;
        public const int RATE_57600 = 0x0700;
        public const int RATE_115200 = 0x0800;
        public const int RATE_230400 = 0x0900;

        public const int STOPBITS_1 = 0x0000;
        public const int STOPBITS_2 = 0x4000;

        public const int DATABITS_8 = 0x0000;
        public const int DATABITS_7 = 0x8000;

    
        public bool RtsLineConvControl
        {
            get { return ((m_value_30 & 0x0001) != 0); }
            set
            {
                m_value_30 &= (~0x0001);
                m_value_30 |= (value ? 0x0001 : 0);
            }
        }

        public bool DatetimeFilename
        {
            get { return ((m_value_30 & 0x0002) != 0); }
            set
            {
                m_value_30 &= (~0x0002);
                m_value_30 |= (value ? 0x0002 : 0);
            }
        }

        /// <summary>
        /// The stored bit means disabled, so the property is its inverse: BuzzerSounds = true
        /// clears 0x0004.
        /// </summary>
        private const int BUZZER_DISABLE_MASK = 0x0004;
        public bool BuzzerSounds
        {
            get { return ((m_value_30 & BUZZER_DISABLE_MASK) == 0); }
            set
            {
                m_value_30 &= (~BUZZER_DISABLE_MASK);
                m_value_30 |= (value ? 0 : BUZZER_DISABLE_MASK);
            }
        }

        /// <summary>
        /// LimitsFiles and DetectFrame are plain fields outside the packed words, so the SetValue
        /// methods do not change them.
        /// </summary>
        public int LimitsFiles = 65500;

        public const int NORMAL_DUMP = 0;
        public const int HEXDUMP_2 = 1;
        public const int HEXDUMP_3 = 2;

        public int DetectFrame = 0;

        public int DumpMode
        {
            get { return (m_value_16 & 0x0003); }
            set
            {
                m_value_16 &= (~0x0003);
                m_value_16 |= (value & 0x0003);
            }
        }

        /// <summary>
        /// Any grade other than BASIC and ADVANCED leaves IdCode as it was.
        /// </summary>
        public void SetIdCode(GRADE grade)
        {
            switch (grade)
            {
                case GRADE.BASIC:
                    this.IdCode = "454D4330345800000000000000000000";
                    break;
                case GRADE.ADVANCED:
                    this.IdCode = "454D4330344100000000000000000000";
                    break;
            }
        }

        public int Value { get { return m_value; } }

        /// <summary>
        /// Replaces every packed setting at once, e.g. SetValue(0) makes Edition 0, BitRate
        /// RATE_300 and every flag false.
        /// </summary>
        public void SetValue(int value)
        {
            m_value = value;
        }

        public int Value_16 { get { return m_value_16; } }

        public void SetValue_16(int value)
        {
            m_value_16 = value;
        }

        public int Value_30 { get { return m_value_30; } }

        public void SetValue_30(int value)
        {
            m_value_30 = value;
        }

        public string Version { get { return m_version; } }

        public void SetVersion(string version)
        {
            m_version = version;
        }

        /// <summary>
        /// Each Have* flag tests one character of m_function (index 0, 1 or 2) for '1'; while
        /// m_function is null or too short the indexing throws and the catch returns false.
        /// </summary>
        public bool HaveLongFileName
        {
            get { try { return m_function[0] == '1'; } catch { return false; } }
        }

        public bool HaveDetectFrame
        {
            get { try { return m_function[1] == '1'; } catch { return false; } }
        }

        public bool HaveHexDump
        {
            get { try { return m_function[2] == '1'; } catch { return false; } }
        }

        public string Function
        {
            get { return m_function; }
        }

        public void SetFunction(string function)
        {
            m_function = function;
        }

        /// <summary>
        /// With these defaults m_value becomes 0x0412 (edition 2, bit 0x0010, RATE_9600),
        /// m_value_30 stays 0 because BuzzerSounds true leaves the disable bit clear, and
        /// m_value_16 is 0; IdCode matches the string SetIdCode uses for GRADE.BASIC.
        /// </summary>
        public ConfigurationData()
        {
            // デフォルト値（初期化データ値）はここで定義しておく．以下その前提で設定する．
            IdCode = "454D4330345800000000000000000000";
            Edition = SCRIPT_EDITION;
            CommErrorAutoClear = true;
            FileErrorAutoClear = false;
            RtsFlowControl = false;
            BitRate = RATE_9600;
            StopBits = STOPBITS_1;
            DataBits = DATABITS_8;
            RtsLineConvControl = false;
            DatetimeFilename = false;
            LimitsFiles = 65500;
            BuzzerSounds = true;

            DetectFrame = 0;
            DumpMode = 0;
        }
    }
}
