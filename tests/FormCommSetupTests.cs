using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace VelviTra.Tests
{
    /// <summary>
    /// The Setup job: FormCommSetup edits the configuration that FormMain hands it.
    /// </summary>
    public class FormCommSetupTests
    {
        [Fact]
        public void Setup_shows_the_configuration_and_OK_stores_the_new_values()
        {
            var config = new PELDEVEXCommPort.COMM_PORT_CONFIGURATION
            {
                PortName = "COM1", BaudRate = 38400, Parity = Parity.None, DataBits = 8, StopBits = StopBits.One,
            };
            using (var dialog = new FormCommSetup(config))
            {
                dialog.Show();
                ComboBox Box(string name) => (ComboBox)dialog.Controls.Find(name, true)[0];

                Assert.Equal("38400", Box("comboBoxBitRate").Text);
                Assert.Equal("None", Box("comboBoxParity").Text);
                Assert.Equal("8", Box("comboBoxDataBits").Text);
                Assert.Equal("One", Box("comboBoxStopBits").Text);

                Box("comboBoxBitRate").Text = "19200";
                Box("comboBoxParity").Text = "Odd";
                Box("comboBoxDataBits").Text = "7";
                Box("comboBoxStopBits").Text = "Two";
                ((Button)dialog.Controls.Find("buttonOk", true)[0]).PerformClick();
            }

            Assert.Equal(19200, config.BaudRate);
            Assert.Equal(Parity.Odd, config.Parity);
            Assert.Equal(7, config.DataBits);
            Assert.Equal(StopBits.Two, config.StopBits);
        }
    }
}
