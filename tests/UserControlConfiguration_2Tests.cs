using System.Windows.Forms;
using Xunit;

namespace VelviTra.Tests
{
    /// <summary>
    /// The second settings set's control fills its fields from the data when it loads.
    /// </summary>
    [Collection("Forms")]
    public class UserControlConfiguration_2Tests
    {
        [Fact]
        public void Load_takes_a_frame_timer_below_three_tenths_as_off()
        {
            var control = new UserControlConfiguration_2();
            control.SetData(new ConfigurationData { DetectFrame = 2 });
            using (var form = new Form())
            {
                form.Controls.Add(control);
                form.Show();

                Assert.False(((CheckBox)control.Controls.Find("checkBoxDetectFrame", true)[0]).Checked);
            }
        }
    }
}
