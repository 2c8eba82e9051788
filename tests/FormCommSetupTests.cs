/*
 * Drives FormCommSetup only through its named controls: the dialog is shown, its combo boxes are
 * read and set, OK is clicked, and then the configuration object given to the constructor is
 * checked. The first test expects OK to copy all four edited values into that object. The second
 * expects an unknown parity to leave the object untouched while a timer closes whatever is left
 * open. The shared "Forms" collection keeps xUnit from running these tests in parallel with other
 * tests of that collection.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelviTra.Tests
{
    /// <summary>
    /// The Setup job: FormCommSetup edits the configuration that FormMain hands it.
    /// </summary>
    [Collection("Forms")]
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
                // Passing true searches nested containers too; [0] throws if no control has that
                // name.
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

            // These hold only if the dialog writes into the very object the test passed in, since
            // the dialog is already disposed here.
            Assert.Equal(19200, config.BaudRate);
            Assert.Equal(Parity.Odd, config.Parity);
            Assert.Equal(7, config.DataBits);
            Assert.Equal(StopBits.Two, config.StopBits);
        }

        [Fact]
        public void OK_with_an_unknown_value_keeps_the_dialog_open_and_the_configuration_as_it_was()
        {
            // Only the two fields checked at the end are set; the rest keep their defaults.
            var config = new PELDEVEXCommPort.COMM_PORT_CONFIGURATION { BaudRate = 38400, Parity = Parity.None };
            using (var dialog = new FormCommSetup(config))
            using (var closer = new Timer { Interval = 100 })
            {
                // closes the error message box, then the dialog itself, which leaves it as Cancel
                closer.Tick += (sender, e) =>
                    (Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != dialog) ?? dialog).Close();
                // The values are set once the dialog is shown. The timer starts before OK is
                // clicked because any modal box that OK opens blocks this handler until that box
                // closes, while the timer's ticks still fire.
                dialog.Shown += (sender, e) =>
                {
                    ((ComboBox)dialog.Controls.Find("comboBoxBitRate", true)[0]).Text = "19200";
                    ((ComboBox)dialog.Controls.Find("comboBoxParity", true)[0]).Text = "Uneven";
                    closer.Start();
                    ((Button)dialog.Controls.Find("buttonOk", true)[0]).PerformClick();
                };

                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            }

            // Even the valid 19200 entered beside the bad parity was not stored, so a rejected OK
            // writes nothing at all.
            Assert.Equal(38400, config.BaudRate);
            Assert.Equal(Parity.None, config.Parity);
        }
    }
}
