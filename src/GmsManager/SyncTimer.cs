namespace GmsManager
{
    /// <summary>
    /// a thread-safe timer class
    /// </summary>
    public class SyncTimer : TimerKlasse //proxy class
    {
    }
}
