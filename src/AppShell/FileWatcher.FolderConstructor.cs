using GmsManager;

namespace AppShell
{
    internal partial class FileWatcher
    {
        /// <summary>
        /// A watcher of the folder, every file of it in view ("*.*"); it polls once its filter is
        /// set and it is switched on.
        /// </summary>
        internal FileWatcher(string folder, out ErrorType fehler) : this(out fehler)
        {
            Path = folder;
            Filter = "*.*";
        }

        /// <summary>
        /// Ends the polling of a watcher that is given up.
        /// </summary>
        internal void Stop() => Enabled = false;
    }
}
