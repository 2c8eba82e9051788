/*
 * Runs the configuration and update sessions over a real PELDEVEXCommPort against a LoggerStandIn.
 * xUnit builds a new instance for each test, so every test gets its own pseudo-terminal, linked at
 * a fresh temp path and opened at 38400 baud, 8 data bits, no parity, one stop bit. Tests set the
 * device's public fields (Version, Function, ImagePath) before a session to fix its replies.
 * Dispose closes the port first and then the device, which removes the link.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading.Tasks;
using VelviTra.Stubs;
using Xunit;

namespace VelviTra.Tests
{
    /// <summary>
    /// The serial jobs through a real PELDEVEXCommPort on the logger stand-in's pseudo-terminal;
    /// the test run preloads stubs/bin/ptyshim.so.
    /// </summary>
    public class SerialJobsTests : IDisposable
    {
        /// <summary>
        /// Keeps only the last value reported, which the update test expects to be 100.
        /// </summary>
        class ProgressRecorder : IProgress
        {
            public int Last = -1;
            public void ShowProgress(int value) { Last = value; }
        }

        /// <summary>
        /// A new GUID for each instance gives every test its own link path in the shared temp
        /// folder.
        /// </summary>
        readonly string m_path = Path.Combine(Path.GetTempPath(), "velvitra-test-" + Guid.NewGuid().ToString("N"));
        readonly LoggerStandIn m_logger;
        readonly PELDEVEXCommPort m_port = new PELDEVEXCommPort();
        readonly PELDEVEXCommPort.COMM_PORT_CONFIGURATION m_config;

        public SerialJobsTests()
        {
            m_logger = new LoggerStandIn(m_path);
            m_config = new PELDEVEXCommPort.COMM_PORT_CONFIGURATION
            {
                PortName = m_path, BaudRate = 38400, Parity = Parity.None, DataBits = 8, StopBits = StopBits.One,
            };
            m_port.Open(m_config);
        }

        public void Dispose()
        {
            m_port.Close();
            m_logger.Dispose();
        }

        [Fact]
        public void Port_opens_closes_and_opens_again()
        {
            m_port.Close();
            Assert.False(m_port.IsOpened());

            // A closed port must open again with the same configuration.
            Assert.True(m_port.Open(m_config));
            Assert.True(m_port.IsOpened());
        }

        [Fact]
        public async Task GetVersion_fills_the_version_and_the_function_flags()
        {
            m_logger.Version = "2.15";
            // The asserts below expect the digits of "101" to map in order to the long file name,
            // frame detection and hex dump flags: set, clear, set.
            m_logger.Function = "101";
            var data = new ConfigurationData();

            Assert.Null(await new ConfigurationSession(m_port, null).GetVersion(data));

            Assert.Equal("2.15", data.Version);
            Assert.True(data.HaveLongFileName);
            Assert.False(data.HaveDetectFrame);
            Assert.True(data.HaveHexDump);
        }

        [Fact]
        public async Task Set_then_Get_reads_back_the_same_settings()
        {
            var sent = new ConfigurationData
            {
                Edition = ConfigurationData.COMMAND_EDITION,
                BitRate = ConfigurationData.RATE_115200,
                StopBits = ConfigurationData.STOPBITS_2,
                DataBits = ConfigurationData.DATABITS_7,
                LimitsFiles = 1234,
                DatetimeFilename = true,
                BuzzerSounds = false,
            };
            var session = new ConfigurationSession(m_port, null);
            Assert.Null(await session.Set(sent));

            var read = new ConfigurationData();
            Assert.Null(await session.Get(read));

            // Comparing the packed words checks every field set above at once, not only the ones
            // named in asserts.
            Assert.Equal(sent.Value, read.Value);
            Assert.Equal(1234, read.LimitsFiles);
            Assert.Equal(sent.Value_30, read.Value_30);
        }

        [Fact]
        public async Task Set_2_then_Get_2_reads_back_the_frame_timer_and_the_dump_mode()
        {
            var session = new ConfigurationSession(m_port, null);
            Assert.Null(await session.Set(new ConfigurationData { LimitsFiles = 300 }));
            Assert.Null(await session.Set_2(new ConfigurationData { DetectFrame = 25, DumpMode = ConfigurationData.HEXDUMP_3 }));

            // The device holds 300 from the Set above, yet 777 is expected to survive, so Get_2
            // must leave LimitsFiles alone.
            var read = new ConfigurationData { LimitsFiles = 777 };
            Assert.Null(await session.Get_2(read));

            Assert.Equal(25, read.DetectFrame);
            Assert.Equal(ConfigurationData.HEXDUMP_3, read.DumpMode);
            Assert.Equal(777, read.LimitsFiles);
        }

        [Fact]
        public async Task An_advanced_id_code_is_refused_by_a_basic_logger()
        {
            var data = new ConfigurationData();
            data.SetIdCode(GRADE.ADVANCED);

            // The device keeps its default basic ID code, so it refuses the advanced code at the
            // "code" step, and the status is expected to begin with the Starting_2 text.
            var status = await new ConfigurationSession(m_port, null).Get(data);

            Assert.StartsWith(Properties.Resources.Starting_2 + " : ", status);
        }

        [Fact]
        public async Task Update_writes_the_firmware_image_into_the_logger()
        {
            // Without an ImagePath, the device answers "close" with the error status, so the
            // session could not finish.
            m_logger.ImagePath = m_path + ".bin";
            var data = MotFileTests.Read(MotFileTests.Firmware(0x12, 0x34, 0x56));
            var progress = new ProgressRecorder();

            try
            {
                Assert.Null(await new UpdateSession(m_port, progress).Execute(data));

                // The whole 0x20000-byte window is compared, so the 0xFF fill around the three
                // data bytes must arrive intact as well.
                Assert.Equal(data.Data, File.ReadAllBytes(m_logger.ImagePath));
                Assert.Equal(100, progress.Last);
            }
            finally
            {
                // The file is deleted in finally so a failed assert doesn't leave the image in the
                // temp folder.
                File.Delete(m_logger.ImagePath);
            }
        }
    }
}
