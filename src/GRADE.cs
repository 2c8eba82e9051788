namespace VelviTra
{
    /// <summary>
    /// Product grade; the stored setting is its index, and each grade has its own ID code.
    /// </summary>
    public enum GRADE
    {
        BASIC,
        ADVANCED,
    }
}
