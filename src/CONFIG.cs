/*
 * Declares compile-time bool feature switches, all set to true; as const values they are fixed
 * when the code is compiled.
 */
namespace VelviTra
{
    public class CONFIG
    {
        public const bool ENABLE_DETECT_FRAME = true;
        public const bool ENABLE_HEX_DUMP = true;
        public const bool ENABLE_LINE_CONVERTER_CONTROL = true;
        public const bool ENABLE_DATETIME_FILENAME = true;
        public const bool ENABLE_AUTOERASE = true;
        public const bool ENABLE_BUZZER_CONFIGURATION = true;
    }
}
