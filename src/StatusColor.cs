using System.Drawing;

namespace VelviTra
{
    /// <summary>
    /// Background colors for the status box: running, success and error states.
    /// </summary>
    public class StatusColor
    {
        public static Color Excecute { get { return Color.LightBlue; } }
        public static Color Success { get { return Color.LightGreen; } }
        public static Color Error { get { return Color.LightPink; } }
    }
}
