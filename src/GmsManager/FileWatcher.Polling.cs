/*
 * Polls the file system on each timer tick and raises Created, Deleted, Changed or Error by
 * comparing fresh readings with stored baselines. The baselines are snapshots of one directory's
 * subfolders and matching files, a set of logical drives, or one file's attributes and timestamps.
 * Setting Path, Filter or NotifyFilter rebuilds the baselines, and Refresh reapplies the first
 * two. OnTick runs the directory scan, then the drive scan, then the single-file checks, and stops
 * at the first one that reports. Exceptions from the Path and Filter setters and from OnTick are
 * reported through Error instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GmsManager;
using FileSystemEventArgs = GmsManager.FileSystemEventArgs;
using ErrorEventArgs = GmsManager.ErrorEventArgs;
using NotifyFilters = GmsManager.NotifyFilters;
using WatcherChangeTypes = GmsManager.WatcherChangeTypes;

namespace AppShell
{
    internal partial class FileWatcher
    {
        /// <summary>
        /// Its Tick event drives OnTick; Dispose detaches that handler again.
        /// </summary>
        private TimerKlasse timer;
        /// <summary>
        /// Baseline for the single watched file, filled by the Filter setter and again when the
        /// file reappears; OnTick compares new readings against it.
        /// </summary>
        private System.IO.FileAttributes fileAttributes;
        private DateTime lastAccessTime;
        private DateTime creationTime;
        private DateTime lastWriteTime;
        /// <summary>
        /// Full path of the one file watched for attribute and time changes; it is set only by a
        /// Filter without '*' that names an existing file under path.
        /// </summary>
        private string watchedFile;
        private string filter;
        private NotifyFilters notifyFilter;
        /// <summary>
        /// Set once the watched file is found missing, so Deleted is raised once per disappearance
        /// rather than on every tick.
        /// </summary>
        private bool fileMissing;
        private bool disposed;
        private string path;

        /// <summary>
        /// These handlers are public delegate fields. A null handler also turns off the matching
        /// check: with Deleted null, no removals are looked for, and the single-file branch in
        /// OnTick is skipped.
        /// </summary>
        public EventHandler<FileSystemEventArgs> Changed;
        public EventHandler<FileSystemEventArgs> Created;
        public EventHandler<FileSystemEventArgs> Deleted;
        public EventHandler<ErrorEventArgs> Error;

        public NotifyFilters NotifyFilter
        {
            get { return notifyFilter; }
            set
            {
                notifyFilter = value;
                // A snapshot is taken only once Path is set. Exceptions from the Directory calls
                // here reach the caller, because this setter has no try/catch. A DiskName snapshot
                // is taken only when DirectoryName is absent, matching the order used in OnTick.
                if (value.HasFlag(NotifyFilters.DirectoryName) && Path != null)
                {
                    knownDirectories
                     = new HashSet<string>(Directory.GetDirectories(Path), Base.stringComparer);
                    knownFiles
                     = new HashSet<string>(Directory.GetFiles(Path, Filter ?? "*"), Base.stringComparer);
                }
                else if (NotifyFilter.HasFlag(NotifyFilters.DiskName))
                {
                    // This set is built without the shared comparer, unlike the directory sets.
                    knownDirectories
                        = new HashSet<string>(Directory.GetLogicalDrives());
                }
            }
        }

        public bool Enabled
        {
            set { this.timer.Enabled = value; }
        }

        public int Interval
        {
            set { timer.Interval = value; }
        }

        public string Filter
        {
            get { return filter; }
            set
            {
                // The value is stored before the try block, so it is kept even when taking the
                // snapshot fails. For a null value, Contains throws and the exception goes to
                // Error.
                filter = value;
                try
                {
                    // A wildcard filter rebuilds the file snapshot. A plain name such as
                    // "app.config" switches to single-file mode instead, and its current
                    // attributes and times become the baseline.
                    if (value.Contains('*'))
                    {
                        knownFiles = new HashSet<string>(Directory.GetFiles(Path, value), Base.stringComparer);
                    }
                    else if (File.Exists(System.IO.Path.Combine(path, value)))
                    {
                        watchedFile = System.IO.Path.Combine(path, value);
                        fileAttributes = File.GetAttributes(watchedFile);
                        lastAccessTime = File.GetLastAccessTime(watchedFile);
                        creationTime = File.GetCreationTime(watchedFile);
                        lastWriteTime = File.GetLastWriteTime(watchedFile);
                    }
                }
                catch (Exception error)
                {
                    if (Error != null)
                    {
                        Error(this, new ErrorEventArgs(error));
                    }
                }
            }
        }

        public string Path
        {
            get { return path; }
            set
            {
                try
                {
                    // The value is stored before any Directory call, so a nonexistent path is
                    // still kept. The failure goes to Error, and CheckDirectories then reports it
                    // as Deleted on the next tick.
                    path = value;
                    if (NotifyFilter.HasFlag(NotifyFilters.DirectoryName))
                    {
                        knownDirectories
                         = new HashSet<string>(Directory.GetDirectories(value), Base.stringComparer);
                        knownFiles
                         = new HashSet<string>(Directory.GetFiles(Path, Filter ?? "*"), Base.stringComparer);
                    }
                    else if (NotifyFilter.HasFlag(NotifyFilters.DiskName))
                    {
                        knownDirectories
                            = new HashSet<string>(Directory.GetLogicalDrives());
                    }
                }
                catch (Exception error)
                {
                    if (Error != null)
                    {
                        Error(this, new ErrorEventArgs(error));
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. Only the disposing path detaches OnTick
        /// from the timer.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                // A new delegate with the same target and method is equal to the subscribed one,
                // so this removes the original subscription.
                timer.Tick -=
                   new EventHandler<EventArgs>(OnTick);
            }
            disposed = true;
        }

        /// <summary>
        /// The first drive found added or removed raises a single event, and the whole current list
        /// then becomes the baseline. Example: with known {C:\} and current {C:\, E:\, F:\}, only
        /// E:\ is reported and F:\ is absorbed silently.
        /// </summary>
        private bool CheckDrives()
        {
            string[] drives = null;
            if (Created != null && knownDirectories != null)
            {
                drives = Directory.GetLogicalDrives();
                foreach (var item in drives)
                {
                    if (knownDirectories.Contains(item))
                    {
                        continue;
                    }
                    Created(this,
                        new FileSystemEventArgs(
                            WatcherChangeTypes.Created, Path, item));
                    knownDirectories = new HashSet<string>(drives, Base.stringComparer);
                    return true;
                }
            }
            if (Deleted != null && knownDirectories != null)
            {
                // This reuses the list already read when the Created block ran, so both checks see
                // the same snapshot.
                if (drives == null)
                {
                    drives = Directory.GetLogicalDrives();
                }
                foreach (var item in knownDirectories)
                {
                    if (drives.Contains(item))
                    {
                        continue;
                    }
                    Deleted(this,
                        new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path, item));
                    knownDirectories = new HashSet<string>(drives, Base.stringComparer);
                    // The method returns right after knownDirectories is replaced, so the foreach
                    // never continues over a collection that has changed.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks, in order, for the watched directory vanishing, new subfolders, removed
        /// subfolders, removed files and new files. Each change found raises one event, resets both
        /// snapshots to the current state and returns true, so at most one event fires per tick.
        /// </summary>
        private bool CheckDirectories()
        {
            // Deleted is raised with Path as the name on every tick while the directory is
            // missing. With Deleted null, GetFiles below throws instead, and OnTick reports that
            // through Error.
            if (!Directory.Exists(Path) && Deleted != null)
            {
                Deleted(this,
                    new FileSystemEventArgs(WatcherChangeTypes.Deleted, Path, Path));
                return true;
            }

            HashSet<string> currentFiles =
                new HashSet<string>(Directory.GetFiles(Path, Filter), Base.stringComparer);
            string[] directories = Directory.GetDirectories(Path);

            if (Created != null && knownDirectories != null)
            {
                foreach (var item in directories)
                {
                    if (knownDirectories.Contains(item))
                    {
                        continue;
                    }
                    Created(this,
                        new FileSystemEventArgs(
                            WatcherChangeTypes.Created, Path, item));
                    knownFiles = currentFiles;
                    knownDirectories = new HashSet<string>(directories, Base.stringComparer);
                    return true;
                }
            }

            if (Deleted != null && knownDirectories != null)
            {
                foreach (var item in knownDirectories)
                {
                    if (directories.Contains(item))
                    {
                        continue;
                    }
                    Deleted(this,
                        new FileSystemEventArgs(
                            WatcherChangeTypes.Deleted, Path, item));
                    knownFiles = currentFiles;
                    knownDirectories = new HashSet<string>(directories, Base.stringComparer);
                    return true;
                }
            }

            // The file checks have no null guard on knownFiles; that set comes from the setters'
            // snapshots.
            if (Deleted != null)
            {
                foreach (var item in knownFiles)
                {
                    if (currentFiles.Contains(item))
                    {
                        continue;
                    }
                    Deleted(this,
                        new FileSystemEventArgs(
                            WatcherChangeTypes.Deleted, Path, item));
                    knownFiles = currentFiles;
                    knownDirectories = new HashSet<string>(directories, Base.stringComparer);
                    return true;
                }
            }

            if (Created != null)
            {
                foreach (var item in currentFiles)
                {
                    if (knownFiles.Contains(item))
                    {
                        continue;
                    }
                    Created(this,
                        new FileSystemEventArgs(
                            WatcherChangeTypes.Created, Path, item));
                    knownFiles = currentFiles;
                    knownDirectories = new HashSet<string>(directories, Base.stringComparer);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reapplies both setters to rebuild the baselines from disk. Path goes first because the
        /// Filter setter combines it with the file name.
        /// </summary>
        public void Refresh()
        {
            Path = path;
            Filter = filter;
        }

        /// <summary>
        /// Events from the single-file branch pass the timer's sender, while the scan methods pass
        /// this.
        /// </summary>
        private void OnTick(
            object sender, EventArgs e)
        {
            try
            {
                if (NotifyFilter.HasFlag(NotifyFilters.DirectoryName) && CheckDirectories())
                {
                    return;
                }
                // Drive polling runs only when DirectoryName is not set, because both modes share
                // knownDirectories.
                if (NotifyFilter.HasFlag(NotifyFilters.DiskName) && !NotifyFilter.HasFlag(NotifyFilters.DirectoryName) && CheckDrives())
                {
                    return;
                }

                // Any of these four flags enables single-file mode. A missing file raises Deleted
                // once, then the branch returns on every tick until the file exists again.
                if ((NotifyFilter & (NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime)) != 0 && watchedFile != null && Deleted != null)
                {
                    if (!File.Exists(watchedFile))
                    {
                        if (fileMissing)
                        {
                            return;
                        }
                        fileMissing = true;
                        Deleted(sender,
                            new FileSystemEventArgs(
                                WatcherChangeTypes.Deleted, Path, watchedFile));
                        return;
                    }
                    // When the file reappears, the baseline is reread before Created fires, so the
                    // same tick does not also report Changed.
                    if (fileMissing)
                    {
                        fileMissing = false;
                        fileAttributes = File.GetAttributes(watchedFile);
                        lastAccessTime = File.GetLastAccessTime(watchedFile);
                        creationTime = File.GetCreationTime(watchedFile);
                        lastWriteTime = File.GetLastWriteTime(watchedFile);
                        Created(sender,
                            new FileSystemEventArgs(
                                WatcherChangeTypes.Created, Path, watchedFile));
                        return;
                    }
                }

                if (Changed != null
                    && (NotifyFilter & (NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime)) != 0
                    && watchedFile != null
                    && File.Exists(watchedFile))
                {
                    var attributes = File.GetAttributes(watchedFile);
                    DateTime accessTime = File.GetLastAccessTime(watchedFile);
                    DateTime created = File.GetCreationTime(watchedFile);
                    DateTime written = File.GetLastWriteTime(watchedFile);
                    // Last access time is stored but not compared, so a plain read of the file
                    // never raises Changed. The flag that was set makes no difference: a write is
                    // reported even when only Attributes was requested.
                    if (attributes != fileAttributes
                        || creationTime != created
                        || lastWriteTime != written)
                    {
                        fileAttributes = attributes;
                        lastAccessTime = accessTime;
                        creationTime = created;
                        lastWriteTime = written;
                        Changed(sender, new FileSystemEventArgs
                            (WatcherChangeTypes.Changed, Path, watchedFile));
                    }
                }
            }
            catch (Exception error)
            {
                if (Error != null)
                {
                    Error(this, new ErrorEventArgs(error));
                }
            }
        }
    }
}
