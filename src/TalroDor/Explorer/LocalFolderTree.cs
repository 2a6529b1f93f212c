/*
 * Shows the local file system as a lazily loaded tree, with drives on Windows or the directories
 * under "/" elsewhere as roots. Opening a folder through LHAGPGLAEAGLHGCNPBFJNGDLDCHNPOGNHBDN
 * reads its entries with RefreshFolder and registers a FolderWatcher for its path. Closing it
 * through EJCLOBLGHKCDEEFCPNHFGODFPGPNKNHLBIDP drops its children and stops that watcher. Watcher
 * events collect folder paths in changedFolders and start changeTimer, whose tick hands over to
 * refreshTimer. refreshTimer then drains the set, refreshing each folder, or the roots on a null
 * entry. rootNodes, visibleNodes, folderWatchers and changedFolders are shared by all these steps.
 */
using GmsManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using FolderTreeBase = WorkspaceTrees.WorkspaceTree;
using FolderNode = WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode;
using FolderWatcher = AppShell.FileWatcher;
namespace TalroDor.Explorer

{
    internal partial class LocalFolderTree : FolderTreeBase
    {
        /// <summary>
        /// Maps a watched folder path to its watcher; the key "" holds the root-level watcher added
        /// by RefreshRoots. Each entry is stopped before it is removed.
        /// </summary>
        private Dictionary<string, FolderWatcher> folderWatchers;

		/// <summary>
		/// Enabled only by OnChangeTimerTick and switched off on its own tick, so each burst of
		/// changes is handled by one pass over changedFolders.
		/// </summary>
		private Eto.Forms.UITimer refreshTimer;


        /// <summary>
        /// Counts the leading elements that are equal, comparing strings with ==, so case matters.
        /// For {"C:","x","y"} and {"C:","x","z"} it returns 2; if one array is a prefix of the
        /// other, it returns the shorter length.
        /// </summary>
        internal int CommonPrefixLength(string[] a, string[] b)
		{
			int result;
			int i;
			for (i = 0; i < Math.Min(a.Length, b.Length); i++)
			{
				if (a[i] != b[i])
				{
					return i;
				}
			}
			result = i;
			return result;
		}

		internal void ExpandToCurrentFile()
		{
			// Both collections are replaced with new empty ones here, so any watchers already in
			// the old dictionary are no longer tracked.
			this.folderWatchers = new Dictionary<string, FolderWatcher>(GmsManager.Base.stringComparer);
			this.changedFolders = new HashSet<string>(GmsManager.Base.stringComparer);
			// For example, "C:\a\b.txt" splits to {"C:","a","b.txt"}, and "/home/u/f.txt" splits
			// to {"","home","u","f.txt"}, with the empty first element coming from the leading
			// slash.
			string[] array = this.mainWindow.CurrentFile.FullPath.Split(new char[]
			{
				Path.DirectorySeparatorChar
			});
			string text;
			// The root key must match how RefreshRoots names roots: "/home" from
			// Directory.GetDirectories("/"), or "C:\" from DriveInfo.Name. A missing key makes the
			// indexer below throw.
			if (GmsManager.Base.FileSystem != FileSystemEnum.Windows)
			{
				text = "/" + array[1];
			}
			else
			{
				text = array[0] + Path.DirectorySeparatorChar;
			}
			FolderNode rootNode = this.rootNodes[text];
			string rootPath = text;
			FolderNode parentNode = rootNode;
			this.LHAGPGLAEAGLHGCNPBFJNGDLDCHNPOGNHBDN(text, parentNode);
			int num = this.IndexOfNode(rootNode);
			int i;
			if (GmsManager.Base.FileSystem == FileSystemEnum.Windows)
			{
				i = 1;
			}
			else
			{
				i = 2;
			}
			// Starts after the root segment and stops before the last one, which is the file name,
			// so only the folders on the way down are opened.
			for (; i < array.Length - 1; i++)
			{
				// Dot-named segments are skipped, just as RefreshFolder and RefreshRoots create no
				// node for dot-named entries.
				if (GmsManager.Base.FileSystem != FileSystemEnum.Windows && array[i].StartsWith("."))
				{
					continue;
				}
				text = Path.Combine(text, array[i]);
				FolderNode node;
				if (rootNode.Descendants.ContainsKey(text))
				{
					node = rootNode.Descendants[text];
				}
				else
				{
					node = new FolderNode(this, ref parentNode, text, array[i], rootPath, num, true);
				}
				// The step is opened with the parent node, then marked open itself. It then
				// becomes the parent, and its row index num is used when the next node is created.
				this.LHAGPGLAEAGLHGCNPBFJNGDLDCHNPOGNHBDN(text, parentNode);
				node.ImageKey = FileImageKeys.OpenedFolder;
				node.IsExpanded = true;
				parentNode = node;
				num = this.IndexOfNode(parentNode);
			}
			string currentFolder = Path.GetDirectoryName(this.mainWindow.CurrentFile.FullPath);
			if (!rootNode.Descendants.ContainsKey(currentFolder))
			{
				return;
			}
			num = this.IndexOfNode(rootNode.Descendants[currentFolder]);
			// Puts the current folder one row below the top. Row 5 gives an offset of 4, and row 0
			// stays at 0.
			this.scrollOffset = Math.Max(0, num - 1);
			this.ScrollToRow(num);
			this.Redraw();
			verticalScrollBar.Value = this.scrollOffset;
		}

        /// <summary>
        /// Gives the subfolders of a in b and the files shown in c, both sorted with the default
        /// string order.
        /// </summary>
        private void ReadFolder(string a, out string[] b, out string[] c)
		{
			// The outputs are set to empty first, so every early return leaves the caller with no
			// entries.
			b = new string[0];
			c = new string[0];
			// A root whose drive reports not ready, such as an empty optical drive, yields no
			// entries instead of a failed read.
			if (this.rootNodes.ContainsKey(a))
			{
				DriveInfo[] drives = DriveInfo.GetDrives();
				for (int i = 0; i < drives.Length; i++)
				{
					DriveInfo driveInfo = drives[i];
					if (driveInfo.Name == a && !driveInfo.IsReady)
					{
						return;
					}
				}
			}
			string[] array2 = new string[0];
			try
			{
				array2 = Directory.GetFiles(a, "*.*", SearchOption.TopDirectoryOnly);
			}
			catch (Exception)
			{
				return;
			}
			List<string> list = new List<string>();
			HashSet<string> selectedExtensions = BaseUni.SteuerungsDateiInformationen.SelectedExtensions;
			// ".*" in the selection means every file is kept. Otherwise the extension with its
			// dot, such as ".txt", must be in the set, matched by the set's own comparer.
			if (selectedExtensions.Contains(".*"))
			{
				list = array2.ToList<string>();
			}
			else
			{
				string[] array = array2;
				for (int j = 0; j < array.Length; j++)
				{
					string item2 = array[j];
					if (selectedExtensions.Contains(Path.GetExtension(item2)))
					{
						list.Add(item2);
					}
				}
			}
			c = list.ToArray();
			Array.Sort(c);
			// Unlike GetFiles above, an exception here is not caught in this method and goes to
			// the caller.
			b = Directory.GetDirectories(a);
			Array.Sort(b);
		}

        /// <summary>
        /// Forgets entry a under parent c: it is taken out of the Descendants of every owner of c,
        /// or of c itself when c has no owners. Node b is also dropped from the visible rows, and
        /// any watcher on path a is stopped. It does not touch c.Children, which RefreshFolder has
        /// already rebuilt.
        /// </summary>
        private void RemoveEntry(string a, FolderNode b, FolderNode c)
		{
			if (c.Owners != null)
			{
				for (int i = 0; i < c.Owners.Length; i++)
				{
					c.Owners[i].Descendants.Remove(a);
				}
			}
			else
			{
				c.Descendants.Remove(a);
			}
			if (this.visibleNodes.Contains(b))
			{
				this.visibleNodes.Remove(b);
			}
			if (this.folderWatchers.ContainsKey(a))
			{
				this.folderWatchers[a].Stop();
				this.folderWatchers.Remove(a);
			}
		}

        internal void RefreshFolder(string a)
		{
			FolderNode folderNode = this.FindVisibleNode(a);
			// A closed folder shows no entries; it is read again when it is opened.
			if (folderNode == null || !folderNode.IsExpanded)
			{
				return;
			}
			int num = this.IndexOfNode(folderNode);
			FolderNode ownerNode;
			// Descendants lookups use the first owner when there is one, otherwise the folder node
			// itself.
			if (folderNode.Owners != null)
			{
				ownerNode = folderNode.Owners[0];
			}
			else
			{
				ownerNode = folderNode;
			}
			this.ReadFolder(a, out string[] array, out string[] array2);
			HashSet<string> hashSet = new HashSet<string>(array, GmsManager.Base.stringComparer);
			HashSet<string> hashSet2 = new HashSet<string>(array2, GmsManager.Base.stringComparer);
			Dictionary<string, FolderNode> dictionary = new Dictionary<string, FolderNode>(GmsManager.Base.stringComparer);
			Dictionary<string, FolderNode> dictionary2 = new Dictionary<string, FolderNode>(GmsManager.Base.stringComparer);
			// Old children are split into folders and files by whether their image key is a folder
			// key. This lets each group be matched against the matching disk listing.
			foreach (KeyValuePair<string, FolderNode> keyValuePair in folderNode.Children)
			{
				if (GmsManager.Base.FolderImageKeys.Contains(keyValuePair.Value.ImageKey))
				{
					dictionary.Add(keyValuePair.Key, keyValuePair.Value);
				}
				else
				{
					dictionary2.Add(keyValuePair.Key, keyValuePair.Value);
				}
			}
			// Children is rebuilt from scratch. Survivors are put back, entries gone from disk go
			// through RemoveEntry, and entries new on disk get new nodes.
			folderNode.Children = new Dictionary<string, FolderNode>(GmsManager.Base.stringComparer);
			foreach (KeyValuePair<string, FolderNode> keyValuePair in dictionary)
			{
				if (!hashSet.Contains(keyValuePair.Key))
				{
					this.RemoveEntry(keyValuePair.Key, keyValuePair.Value, folderNode);
				}
			}
			foreach (KeyValuePair<string, FolderNode> keyValuePair in dictionary2)
			{
				if (!hashSet2.Contains(keyValuePair.Key))
				{
					this.RemoveEntry(keyValuePair.Key, keyValuePair.Value, folderNode);
				}
			}
			foreach (string file in hashSet2)
			{
				if (dictionary2.ContainsKey(file))
				{
					folderNode.Children.Add(file, dictionary2[file]);
				}
				if (!ownerNode.Descendants.ContainsKey(file))
				{
					new FolderNode(this, ref folderNode, file, Path.GetFileName(file), folderNode.RootPath, num, false);
				}
			}
			// Each folder's icon is set by one rule: an empty folder is closed, and a non-empty
			// one looks opened only if it already has loaded children. Any exception in the disk
			// checks leaves it closed.
			foreach (string text in hashSet)
			{
				FolderNode childNode = null;
				if (dictionary.ContainsKey(text))
				{
					folderNode.Children.Add(text, dictionary[text]);
					childNode = dictionary[text];
				}
				else if (!ownerNode.Descendants.ContainsKey(text))
				{
					string text2;
					if (text.Contains(Path.DirectorySeparatorChar))
					{
						text2 = text.Substring(text.LastIndexOf(Path.DirectorySeparatorChar) + 1);
					}
					else
					{
						text2 = text;
					}
					string text3 = text2;
					// Dot-named folders get no node; a folder found here is not read yet, so it is
					// closed until it is opened.
					if (!text3.StartsWith("."))
					{
						childNode = new FolderNode(this, ref folderNode, text, text3, folderNode.RootPath, num, false);
					}
				}
				try
				{
					// When childNode is null, the disk checks still run, but nothing is assigned.
					if (childNode == null || Directory.GetDirectories(text).Length == 0)
					{
						if (Directory.GetFiles(text).Length == 0)
						{
							if (childNode != null)
							{
								childNode.ImageKey = FileImageKeys.ClosedFolder;
							}
						}
						else if (childNode != null)
						{
							if (childNode.Children.Count > 0)
							{
								childNode.ImageKey = FileImageKeys.OpenedFolder;
							}
							else
							{
								childNode.ImageKey = FileImageKeys.ClosedFolder;
							}
						}
					}
					else if (childNode.Children.Count > 0)
					{
						childNode.ImageKey = FileImageKeys.OpenedFolder;
					}
					else
					{
						childNode.ImageKey = FileImageKeys.ClosedFolder;
					}
				}
				catch
				{
					if (childNode != null)
					{
						childNode.ImageKey = FileImageKeys.ClosedFolder;
					}
				}
			}
			// Old subfolders that did not survive are closed as well, so their own children leave
			// Descendants and their watchers are stopped.
			foreach (KeyValuePair<string, FolderNode> keyValuePair3 in dictionary)
			{
				if (!folderNode.Children.ContainsKey(keyValuePair3.Key))
				{
					this.EJCLOBLGHKCDEEFCPNHFGODFPGPNKNHLBIDP(keyValuePair3.Key, keyValuePair3.Value);
				}
			}
			// The redraw is left to redrawTimer instead of being done here, so several refreshes
			// in one pass share one redraw.
			this.redrawTimer.Enabled = true;
		}

		/// <summary>
		/// Rebuilds rootNodes in the order of the keys as sorted by Array.Sort, then rebuilds the
		/// visible rows from it.
		/// </summary>
		private void SortRootNodes()
		{
			string[] array = new string[this.rootNodes.Count];
			KeyValuePair<string, FolderNode>[] array2 = new KeyValuePair<string, FolderNode>[this.rootNodes.Count];
			int num = 0;
			foreach (KeyValuePair<string, FolderNode> keyValuePair in this.rootNodes)
			{
				array2[num] = new KeyValuePair<string, FolderNode>(keyValuePair.Key, keyValuePair.Value);
				array[num++] = keyValuePair.Key;
			}
			// Sorts the pair array in step with the key array, so each key stays with its node.
			Array.Sort<string, KeyValuePair<string, FolderNode>>(array, array2);
			this.rootNodes = new Dictionary<string, FolderNode>(GmsManager.Base.stringComparer);
			KeyValuePair<string, FolderNode>[] array3 = array2;
			for (int i = 0; i < array3.Length; i++)
            {
				KeyValuePair<string, FolderNode> keyValuePair2 = array3[i];
				this.rootNodes.Add(keyValuePair2.Key, keyValuePair2.Value);
			}
			this.RebuildVisibleNodes();
		}

		/// <summary>
		/// Returns the first visible node whose RootPath equals a, compared with ==, or null if
		/// there is none.
		/// </summary>
		private FolderNode FindVisibleNode(string a)
		{
			foreach (FolderNode node in this.visibleNodes)
			{
				if (node.RootPath == a)
				{
					return node;
				}
			}
			return null;
		}

		private void OnRefreshTimerTick(object a, EventArgs b)
		{
			try
			{
				// Switched off first, so this tick runs once until OnChangeTimerTick enables it
				// again.
				this.refreshTimer.Enabled = false;
				string[] array = this.changedFolders.ToArray<string>();
				// The set is swapped before the work starts, so changes reported while folders are
				// refreshed go into the new set for the next pass.
				this.changedFolders = new HashSet<string>(GmsManager.Base.stringComparer);
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string text = array2[i];
					// A null entry stands for the roots, so roots are reloaded and the tree
					// redrawn instead of a folder refresh.
					if (text != null)
					{
						this.RefreshFolder(text);
					}
					else
					{
						this.RefreshRoots(false);
						this.Redraw();
					}
				}
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "TV1087", Severity.Normal, false);
			}
		}

		/// <summary>
		/// Second stage of the delay: when the change timer ticks while enabled, it switches itself
		/// off and starts refreshTimer.
		/// </summary>
		internal void OnChangeTimerTick(object a, EventArgs b)
		{
			try
			{
				if (this.changeTimer.Enabled)
				{
					this.changeTimer.Enabled = false;
					this.refreshTimer.Enabled = true;
				}
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "TV1088", Severity.Normal, false);
			}
		}

		/// <summary>
		/// Created, Changed and Deleted events record the event's folder; the set drops repeats of
		/// the same folder. Other change types record nothing, but every event, recorded or not,
		/// enables changeTimer.
		/// </summary>
		internal void OnFolderChanged(object a, GmsManager.FileSystemEventArgs b)
		{
			try
			{
				GmsManager.WatcherChangeTypes changeType = b.ChangeType;
				if (changeType != GmsManager.WatcherChangeTypes.Created && changeType != GmsManager.WatcherChangeTypes.Changed)
				{
					if (changeType == GmsManager.WatcherChangeTypes.Deleted)
					{
						this.changedFolders.Add(b.directory);
					}
				}
				else
				{
					this.changedFolders.Add(b.directory);
				}
				this.changeTimer.Enabled = true;
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "TV1089", Severity.Normal, false);
			}
		}

		/// <summary>
		/// Closes folder node b at path a. It marks b closed and removes its direct children from
		/// the owner's Descendants and from the visible rows. It also clears Children and stops the
		/// watcher on a. On error it logs and returns FileError.
		/// </summary>
		internal override ErrorType EJCLOBLGHKCDEEFCPNHFGODFPGPNKNHLBIDP(string a, FolderNode b)
		{
			try
			{
				b.IsExpanded = false;
				// Windows drive roots keep their drive icon; every other folder gets the closed
				// folder icon.
				if (!this.rootNodes.ContainsKey(b.RootPath) || GmsManager.Base.FileSystem != FileSystemEnum.Windows)
				{
					b.ImageKey = FileImageKeys.ClosedFolder;
				}
				FolderNode ownerNode;
				if (b.Owners != null)
				{
					ownerNode = b.Owners[0];
				}
				else
				{
					ownerNode = b;
				}
				foreach (KeyValuePair<string, FolderNode> keyValuePair in b.Children)
                {
					if (!this.visibleNodes.Contains(keyValuePair.Value))
					{
						ownerNode.Descendants.Remove(keyValuePair.Key);
					}
					else
					{
						this.visibleNodes.Remove(keyValuePair.Value);
						ownerNode.Descendants.Remove(keyValuePair.Key);
					}
				}
				// A closed folder keeps no entries; opening it reads them again.
				b.Children = new Dictionary<string, FolderNode>(GmsManager.Base.stringComparer);
				if (this.folderWatchers.ContainsKey(a))
				{
					this.folderWatchers[a].Stop();
					this.folderWatchers.Remove(a);
				}
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 21801", Severity.Normal, false);
				return ErrorType.FileError;
			}
			return ErrorType.none;
		}

		/// <summary>
		/// Opens folder node b at path a. It marks b expanded and reads its entries, then starts
		/// watching a if no watcher exists for it. It returns FileError after logging a critical
		/// error if any step throws.
		/// </summary>
		internal override ErrorType LHAGPGLAEAGLHGCNPBFJNGDLDCHNPOGNHBDN(string a, FolderNode b)
		{
			try
			{
				// This must come before RefreshFolder, which does nothing for a folder that is not
				// expanded.
				b.IsExpanded = true;
				if (!this.rootNodes.ContainsKey(b.RootPath) || GmsManager.Base.FileSystem != FileSystemEnum.Windows)
				{
					b.ImageKey = FileImageKeys.OpenedFolder;
				}
				int num = this.IndexOfNode(b);
				FolderNode node = this.visibleNodes[num];
				this.RefreshFolder(a);
				int count = node.Children.Count;
				ErrorType errorType;
				// A new watcher is built on every open, but it is registered only if it was
				// created without error and a has no watcher yet. This keeps a reopened folder
				// from being watched twice.
				FolderWatcher folderWatcher = new FolderWatcher(a, out errorType);
				if (errorType == ErrorType.none && !this.folderWatchers.ContainsKey(a))
				{
					folderWatcher.Error += this.OnWatcherError;
					folderWatcher.NotifyFilter = GmsManager.NotifyFilters.FileName | GmsManager.NotifyFilters.DirectoryName | GmsManager.NotifyFilters.CreationTime;
					// Poll interval in milliseconds: the code gives none, 2000 is chosen.
					folderWatcher.Interval = 2000;
					folderWatcher.Changed += this.OnFolderChanged;
					folderWatcher.Created += this.OnFolderChanged;
					folderWatcher.Deleted += this.OnFolderChanged;
					folderWatcher.Enabled = true;
					this.folderWatchers.Add(a, folderWatcher);
				}
				this.redrawTimer.Enabled = true;
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error opening folder " + a, Severity.critical, true);
				return ErrorType.FileError;
			}
			return ErrorType.none;
		}

		private void OnWatcherError(object a, GmsManager.ErrorEventArgs b)
		{
			AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(b.Exception, "Error FS1001", Severity.Normal, false);
		}

		/// <summary>
		/// Compares the current roots with rootNodes: roots that are new get nodes, and roots that
		/// are gone are refreshed, hidden, removed and unwatched. Parameter a is not read.
		/// </summary>
		internal void RefreshRoots(bool a)
		{
			List<string> list = new List<string>();
			List<DriveType> list2 = new List<DriveType>();
			List<string> list3 = new List<string>();
			if (GmsManager.Base.FileSystem == FileSystemEnum.Windows)
			{
				DriveInfo[] drives = DriveInfo.GetDrives();
				for (int j = 0; j < drives.Length; j++)
				{
					DriveInfo driveInfo = drives[j];
					list3.Add(driveInfo.Name);
					if (!this.rootNodes.ContainsKey(driveInfo.Name))
					{
						list.Add(driveInfo.Name);
						list2.Add(driveInfo.DriveType);
					}
				}
			}
			else
			{
				// Off Windows, every directory under "/" not starting with "/." becomes a root of
				// type Fixed.
				string[] directories = Directory.GetDirectories("/");
				for (int i = 0; i < directories.Length; i++)
				{
					string item = directories[i];
					list3.Add(item);
					if (!this.rootNodes.ContainsKey(item) && !item.StartsWith("/."))
					{
						list.Add(item);
						list2.Add(DriveType.Fixed);
					}
				}
			}
			List<string> list4 = new List<string>();
			foreach (string item2 in this.rootNodes.Keys)
			{
				if (!list3.Contains(item2))
				{
					list4.Add(item2);
				}
			}
			for (int k = 0; k < list.Count; k++)
			{
				string text = list[k];
				FolderNode parentNode = null;
				// Roots have no parent and are created with index -1.
				FolderNode rootNode = new FolderNode(this.mainWindow.FolderTree, ref parentNode, text, text, text, -1, false);
				if (GmsManager.Base.FileSystem != FileSystemEnum.Windows)
				{
					rootNode.ImageKey = FileImageKeys.OpenedFolder;
				}
				else
				{
					rootNode.ImageKey = list2[k] == DriveType.CDRom ? FileImageKeys.CdDrive : FileImageKeys.Drive;
				}
				this.rootNodes.Add(text, rootNode);
			}
			foreach (string a2 in list4)
			{
				this.RefreshFolder(a2);
				FolderNode node = this.FindVisibleNode(a2);
				if (node != null && this.visibleNodes.Contains(node))
				{
					this.visibleNodes.Remove(node);
				}
				this.rootNodes.Remove(a2);
				if (this.folderWatchers.ContainsKey(a2))
				{
					this.folderWatchers[a2].Stop();
					this.folderWatchers.Remove(a2);
				}
			}
			// Resorting happens only when a root was added or removed.
			if (list.Count > 0 || list4.Count > 0)
			{
				this.SortRootNodes();
			}
			ErrorType errorType;
			// The watcher for disk changes is kept under the key "" and is added only once.
			FolderWatcher folderWatcher = new FolderWatcher(out errorType);
			if (errorType == ErrorType.none && !this.folderWatchers.ContainsKey(""))
			{
				folderWatcher.Error += this.OnWatcherError;
				folderWatcher.NotifyFilter = GmsManager.NotifyFilters.DiskName;
				// Poll interval in milliseconds: the code gives none, 2000 is chosen.
				folderWatcher.Interval = 2000;
				folderWatcher.Changed += this.OnFolderChanged;
				folderWatcher.Created += this.OnFolderChanged;
				folderWatcher.Deleted += this.OnFolderChanged;
				folderWatcher.Enabled = true;
				this.folderWatchers.Add("", folderWatcher);
			}
			this.redrawTimer.Enabled = true;
		}
	}
}
