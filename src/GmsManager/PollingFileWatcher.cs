/*
 * Polls the disk on each timer tick and raises FileSystemEventArgs events in one of three modes
 * chosen by NotifyFilter: subdirectories and filter-matched files under Path appearing or
 * vanishing, logical drives appearing or vanishing, or one named file's attributes and timestamps
 * changing. The Path, Filter and NotifyFilter setters take the baselines, which are the two hash
 * sets and the file* fields, and each tick compares the disk against them. A check that finds a
 * difference raises one event and ends the tick, so at most one event fires per tick. Exceptions
 * from the Path and Filter setters and from the tick go to Alert instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using System.IO;

namespace GmsManager
{
    public partial class PollingFileWatcher
    {
        /// <summary>
        /// Source of the polling ticks: EnableRaisingEvents and Interval write straight through to
        /// it, and Dispose unhooks OnTimerTick from its Tick.
        /// </summary>
        private TimerKlasse timer;
        /// <summary>
        /// Baseline of the watched file. The tick raises Changed when any of these four values
        /// differs from the disk, then overwrites them.
        /// </summary>
        private FileAttributes fileAttributes;
        private DateTime fileAccessTime;
        private DateTime fileCreationTime;
        private DateTime fileWriteTime;
        /// <summary>
        /// Set only when Filter has no '*' and names an existing file under path; while it is null
        /// the attribute checks are off.
        /// </summary>
        private string filePath;
        private string filter;
        private NotifyFilters notifyFilter;
        /// <summary>
        /// Makes Deleted fire once per disappearance of the watched file. It is cleared when the
        /// file comes back.
        /// </summary>
        private bool deletionReported;
        private bool disposed;
        private string path;

        /// <summary>
        /// Plain delegate fields; every call site null-checks them, so an unassigned handler also
        /// switches off the check that would raise it.
        /// </summary>
        public System.EventHandler<FileSystemEventArgs> Changed;
        public System.EventHandler<FileSystemEventArgs> Created;
        public System.EventHandler<FileSystemEventArgs> Deleted;
        public System.EventHandler<ErrorEventArgs> Alert;

        public NotifyFilters NotifyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return notifyFilter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                notifyFilter = value;

                // With Path still null this listing is skipped and the Path setter takes the
                // baseline later, so either setter order ends with one. Unlike in the Path and
                // Filter setters, errors here reach the caller.
                if (value.HasFlag(NotifyFilters.DirectoryName) && Path != null)
                {
                    NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(Directory.GetDirectories(Path), Base.stringComparer);
                    // The file set takes the current Filter, as the tick's listing does.
                    GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH = new HashSet<string>(Directory.GetFiles(Path, Filter ?? "*"), Base.stringComparer);
                }
                else if (NotifyFilter.HasFlag(NotifyFilters.DiskName))
                    NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(Directory.GetLogicalDrives());
            }
        }

        public bool EnableRaisingEvents { [MethodImpl(MethodImplOptions.NoInlining)] set => timer.Enabled = value; }
        public int Interval { [MethodImpl(MethodImplOptions.NoInlining)] set => timer.Interval = value; }

        public string Filter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => filter;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                try
                {
                    filter = value;
                    // A '*' value is a listing pattern and only refreshes the file baseline from
                    // Path. A plain name, e.g. "app.ini" under path "C:\data", selects
                    // "C:\data\app.ini" for attribute watching, and a name with no existing file
                    // records nothing. A null value or null path throws and is reported through
                    // Alert.
                    if (value.Contains('*'))
                    {
                        GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH = new HashSet<string>(Directory.GetFiles(Path, value), Base.stringComparer);
                    }
                    else if (File.Exists(System.IO.Path.Combine(path, value)))
                    {

                        filePath = System.IO.Path.Combine(path, value);

                        fileAttributes = File.GetAttributes(filePath);
                        fileAccessTime = File.GetLastAccessTime(filePath);
                        fileCreationTime = File.GetCreationTime(filePath);
                        fileWriteTime = File.GetLastWriteTime(filePath);
                    }
                }
                catch (Exception ex)
                {
                    if (Alert != null)
                        Alert(this, new ErrorEventArgs(ex));
                }
            }
        }
        public string Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => path;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                try
                {
                    path = value;
                    // The listing follows NotifyFilter as it stands now; files use Filter, or "*"
                    // while Filter is null.
                    if (NotifyFilter.HasFlag(NotifyFilters.DirectoryName))
                    {
                        NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(Directory.GetDirectories(value), Base.stringComparer);
                        GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH = new HashSet<string>(Directory.GetFiles(Path, Filter ?? "*"), Base.stringComparer);
                    }
                    else if (NotifyFilter.HasFlag(NotifyFilters.DiskName))
                        NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(Directory.GetLogicalDrives());

                }
                catch (Exception ex)
                {
                    if (Alert != null)
                        Alert(this, new ErrorEventArgs(ex));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose(bool disposing)
        {
            // Only the Tick subscription is released. With disposing false nothing is unhooked,
            // but the instance is still marked so later calls do nothing.
            if (disposed) return;
            if (disposing) timer.Tick -= OnTimerTick;
            disposed = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckDrives()
        {
            string[] drives = null;

            // The first drive not in the snapshot raises Created, and the whole current list
            // replaces the snapshot. With snapshot {C:\} and disks {C:\, D:\, E:\}, only D:\ gets
            // an event and E:\ is absorbed unreported. A null snapshot disables both passes.
            if (Created != null && NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB != null)
            {
                drives = Directory.GetLogicalDrives();
                foreach (string drive in drives)
                {
                    if (!NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB.Contains(drive))
                    {
                        Created(this, new FileSystemEventArgs(WatcherChangeTypes.Created, Path, drive));
                        NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(drives, Base.stringComparer);
                        return true;
                    }
                }
            }

            if (Deleted != null && NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB != null)
            {
                // Reuses the listing from the Created pass, so both passes compare against one
                // read of the drives.
                if (drives == null)
                    drives = Directory.GetLogicalDrives();
                foreach (string drive in NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB)
                {
                    if (drives.Contains(drive)) continue;

                    Deleted(this, new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path, drive));
                    NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(drives, Base.stringComparer);
                    return true;
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckDirectories()
        {
            // This fires on every tick while Path stays missing, since no flag records it. Without
            // a Deleted handler, the listing below throws for a missing Path and the tick reports
            // through Alert.
            if (!Directory.Exists(Path) && Deleted != null)
            {
                Deleted(this, new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path, Path));
                return true;
            }

            string[] directories = null;
            // Listed before any check so that whichever event fires, the file baseline is replaced
            // by this same listing.
            HashSet<string> files = new HashSet<string>(Directory.GetFiles(Path, Filter), Base.stringComparer);

            // The checks run in this order: new subdirectories, vanished subdirectories, vanished
            // files, new files. The first hit replaces both snapshots, so a new folder and a new
            // file in one tick yield only the folder's Created.
            if (Created != null && NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB != null)
            {
                directories = Directory.GetDirectories(Path);
                foreach (string directory in directories)
                {
                    if (!NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB.Contains(directory))
                    {
                        Created(this, new FileSystemEventArgs(WatcherChangeTypes.Created, Path, directory));
                        GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH = files;
                        NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(directories, Base.stringComparer);
                        return true;
                    }
                }
            }

            if (directories == null)
                directories = Directory.GetDirectories(Path);

            // Vanished entries are only looked for when Deleted has a handler; the file pass runs
            // even if the directory snapshot is null.
            if (Deleted != null)
            {
                if (NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB != null)
                {
                    foreach (string directory in NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB)
                    {
                        if (directories.Contains(directory)) continue;

                        Deleted(this, new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path, directory));
                        GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH = files;
                        NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(directories, Base.stringComparer);
                        return true;
                    }
                }

                foreach (string file in GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH)
                {
                    if (files.Contains(file)) continue;

                    Deleted(this, new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path, file));
                    GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH = files;
                    NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(directories, Base.stringComparer);
                    return true;
                }
            }

            // New files are judged against the file baseline, which may come from the Filter or
            // Path setter or from an earlier tick.
            if (Created != null)
            {
                foreach (string file in files)
                {
                    if (GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH.Contains(file)) continue;

                    Created(this, new FileSystemEventArgs(WatcherChangeTypes.Created, Path, file));
                    GGJEOILMBDNECAACIPBAGJPKDKCKDANMBNHH = files;
                    NHKNDDBBLPIFPJCAENOJKGMECPLBEEOICFKB = new HashSet<string>(directories, Base.stringComparer);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reassigning Path and then Filter takes the snapshots and the file baseline again from
        /// the disk as it is now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetAttributes()
        {
            Path = path;
            Filter = filter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTimerTick(object sender, EventArgs e)
        {
            FileAttributes attributes;
            DateTime lastAccessTime, lastWriteTime, creationTime;
            try
            {
                // DirectoryName takes precedence, and drives are polled only when it is absent.
                if (NotifyFilter.HasFlag(NotifyFilters.DirectoryName))
                {
                    if (CheckDirectories())
                    {
                        return;
                    }
                }

                if (NotifyFilter.HasFlag(NotifyFilters.DiskName) && !NotifyFilter.HasFlag(NotifyFilters.DirectoryName))
                {
                    if (CheckDrives())
                    {
                        return;
                    }
                }

                // Existence tracking needs a Deleted handler. Without one, a missing file just
                // ends the tick below, and a returning file is compared against its baseline from
                // before it vanished.
                if (NotifyFilter.HasFlag(NotifyFilters.Attributes) && filePath != null && Deleted != null)
                {
                    if (!File.Exists(filePath))
                    {
                        if (!deletionReported)
                        {
                            deletionReported = true;
                            // Events raised here and below pass the tick's sender, not this
                            // watcher, unlike the drive and directory checks and Alert.
                            Deleted(sender, new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path, filePath));
                        }
                        return;
                    }

                    // The file is back after a reported deletion. The baseline is retaken before
                    // Created, so the next tick does not also raise Changed for the recreation.
                    if (deletionReported)
                    {
                        deletionReported = false;
                        fileAttributes = File.GetAttributes(filePath);
                        fileAccessTime = File.GetLastAccessTime(filePath);
                        fileCreationTime = File.GetCreationTime(filePath);
                        fileWriteTime = File.GetLastWriteTime(filePath);
                        if (Created != null)
                            Created(sender, new FileSystemEventArgs(WatcherChangeTypes.Created, Path, filePath));
                        return;
                    }
                }

                if (Changed == null || !NotifyFilter.HasFlag(NotifyFilters.Attributes) || filePath == null)
                    return;

                if (!File.Exists(filePath))
                    return;

                attributes = File.GetAttributes(filePath);
                lastAccessTime = File.GetLastAccessTime(filePath);
                creationTime = File.GetCreationTime(filePath);
                lastWriteTime = File.GetLastWriteTime(filePath);

                // All four values must match to skip. A move of the last-access time alone is
                // enough to raise Changed.
                if (attributes == fileAttributes && lastAccessTime == fileAccessTime
                    && creationTime == fileCreationTime && lastWriteTime == fileWriteTime)
                    return;

                // The baseline is stored before Changed runs, so a throwing handler still leaves
                // the next tick comparing against the new values.
                fileAttributes = attributes;
                fileAccessTime = lastAccessTime;
                fileCreationTime = creationTime;
                fileWriteTime = lastWriteTime;

                Changed(sender, new FileSystemEventArgs(WatcherChangeTypes.Changed, Path, filePath));
            }

            catch (Exception ex)
            {
                // Any failure in a check or a handler ends the tick here. The snapshots keep
                // whatever state they had reached.
                if (Alert != null)
                    Alert(this, new ErrorEventArgs(ex));
            }
        }
    }
}
