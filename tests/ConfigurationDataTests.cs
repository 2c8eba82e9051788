using Xunit;

namespace VelviTra.Tests
{
    public class ConfigurationDataTests
    {
        [Fact]
        public void Defaults_pack_into_the_words_as_the_setters_say()
        {
            var data = new ConfigurationData();

            // script edition 0x02 | comm error auto clear 0x10 | 9600 bit/s 0x0400
            Assert.Equal(0x0412, data.Value);
            // the buzzer sounds: its inverted bit stays clear
            Assert.Equal(0x0000, data.Value_30);
            Assert.Equal(65500, data.LimitsFiles);

            data.BuzzerSounds = false;
            data.DatetimeFilename = true;
            Assert.Equal(0x0006, data.Value_30);
        }
    }
}
