using System;
using System.Collections.Generic;
using GmsManager;

namespace AppShell
{
    /// <summary>
    /// The program's own file watcher under the name its callers use: the polling watcher whose
    /// body stands in src/GmsManager/TalroDor.cs (Changed, Created, Deleted, Error, NotifyFilter,
    /// Path, Filter, Interval, Enabled, Refresh, Dispose). The callers set the filter, path, poll
    /// interval and events, then switch it on; after the program saves the file itself it calls
    /// the refresh, so its own write is taken as the new baseline and not reported.
    /// </summary>
    internal partial class FileWatcher : IDisposable
    {
        // Snapshots of the folder's subfolders and files (or drives) the polls compare against.
        private HashSet<string> knownDirectories;
        private HashSet<string> knownFiles;

        internal FileWatcher(out ErrorType fehler)
        {
            fehler = ErrorType.KeinFehler;
            try
            {
                timer = new TimerKlasse();
                timer.Tick += new EventHandler<EventArgs>(OnTick);
            }
            catch (Exception ex)
            {
                fehler = ErrorType.EventError;
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error FW1000", Severity.Normal);
            }
        }

        internal EventHandler<FileSystemEventArgs> ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ { get => Changed; set => Changed = value; }
        internal EventHandler<FileSystemEventArgs> GBBNOPFKGFDBHGKMBPGKHHHDHOPAMHKKOAKL { get => Created; set => Created = value; }
        internal EventHandler<FileSystemEventArgs> FOODODPGEJGJMCAFKBJFNGLKJABLCDMBBCMJ { get => Deleted; set => Deleted = value; }
        internal EventHandler<ErrorEventArgs> GCLGJEGPMCLIOMJOMPHDOMBFLNCCBJJHPCKK { get => Error; set => Error = value; }

        internal void ALOJEABIJDDAJOMILFLHKCHIPJMJLEKEKAAI(NotifyFilters filters) => NotifyFilter = filters;
        internal void FKGBDDGOHFJADFGJCCHECFNAAJELJLPHPHDJ(int interval) => Interval = interval;
        internal void JMNCDANONDBBPEPHDLADIMEOFNINEGPGBLFF(string filter) => Filter = filter;
        internal void HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(bool enabled) => Enabled = enabled;
        internal void FCCHBFGHDGFNMDJJCHJAFBMKIDCLADKLDGFF() => Refresh();
        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB() => Dispose();
    }
}
