namespace VelviTra
{
    /// <summary>
    /// Receives the progress (0..100) of a session running on a worker thread.
    /// </summary>
    public interface IProgress
    {
        void ShowProgress(int value);
    }
}
