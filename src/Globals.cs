/*
 * Holds the process-wide GRADE in one shared static instance.
 */
namespace VelviTra
{
    class Globals
    {
        public GRADE    Grade;

        #region static

        public static Globals Global = new Globals();

        #endregion static
    }
}
