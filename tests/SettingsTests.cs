/*
 * Checks that a saved port, with the other settings left at their defaults, reads back correctly
 * in a new Settings instance, using a throwaway XDG_DATA_HOME folder.
 */
using System;
using System.IO;
using VelviTra.Properties;
using Xunit;

namespace VelviTra.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Exit_saves_the_port_settings_left_at_their_defaults_so_the_next_start_reads_them()
        {
            // Mono keeps user settings under XDG_DATA_HOME; an empty folder stands for a new machine.
            var home = Path.Combine(Path.GetTempPath(), "velvitra-settings-" + Guid.NewGuid().ToString("N"));
            // The previous value is kept so that the finally block can restore it for the other
            // tests running in this process.
            var saved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            try
            {
                // As FormMain_FormClosing does after the saved port was opened.
                var settings = new Settings();
                settings.PortName = "/tmp/velvitra-logger";
                settings.Save();

                // A second instance reads back what the first one wrote.
                var next = new Settings();
                Assert.Equal("/tmp/velvitra-logger", next.PortName);
                Assert.Equal("None", next.Parity);
                Assert.Equal("One", next.StopBits);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", saved);
                // The check covers a Save that never created the folder.
                if (Directory.Exists(home))
                {
                    Directory.Delete(home, true);
                }
            }
        }
    }
}
