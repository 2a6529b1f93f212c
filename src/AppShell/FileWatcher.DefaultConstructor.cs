namespace AppShell
{
    internal partial class FileWatcher
    {
        // A watcher made without asking for its error; the project tree creates one so.
        internal FileWatcher() : this(out GmsManager.ErrorType _)
        {
        }
    }
}
