/*
 * Handles context-menu actions on the node selected in the counts view: opening its list file,
 * processing it, opening and refreshing its page, and selecting its page. Each click handler
 * rechecks the selection, and every handler except AddCallerMenu logs any exception it catches.
 * AddCallerMenu builds a submenu of files that call a given file and stores that file's name in
 * JMPNOKKACPKDFBMIGKNNOFNJKGPKEMCDLMGI. CallerMenuItem_Click later reads that field, so the menu
 * must be built before one of its items is clicked. Each caller item's text carries a path and a
 * one-based row, which the click handler parses back.
 */
using Eto.Drawing;
using Eto.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TalroDor.Managers
{
    internal partial class CountsController
    {
        internal void OpenListFile_Click(object a, EventArgs b)
        {
            try
            {
                if (GetSelectedNode() != null)
                {
                    if (Tools.Validation.IsValidPath(GetSelectedNode().FilePath) && Path.IsPathRooted(GetSelectedNode().FilePath) && File.Exists(GetSelectedNode().FilePath) && GetSelectedNode().Entry != null)
                    {
                        // The opened path is built from the directory of the project file, the
                        // entry name and ".lst", so it sits beside the project file and not beside
                        // the node's own file.
                        GetWorkspace().OpenFile(Core.PathTools.Combine(Path.GetDirectoryName(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Config.ProjectFile), GetSelectedNode().Entry.Name, ".lst"), GetSelectedNode().Entry.Name, true, false, GmsManager.ErrorType.none);
                    }
                }
            }
            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error opening list file", GmsManager.Severity.critical, true);
            }
        }

        internal void ProcessNode_Click(object a, EventArgs b)
        {
            try
            {
                if (GetSelectedNode() != null)
                {
                    ProcessNode(GetSelectedNode());
                }
            }
            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error TC1084", GmsManager.Severity.Normal, true);
            }
        }

        internal void OpenAndRefresh_Click(object a, EventArgs b)
        {
            try
            {
                // The page can only be opened and refreshed under Windows. Any other system
                // leaves the panel as it is.
                if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
                {
                    return;
                }

                if (GetSelectedNode() != null && Tools.Validation.IsValidPath(GetSelectedNode().FilePath) && Path.IsPathRooted(GetSelectedNode().FilePath) && File.Exists(GetSelectedNode().FilePath) && GetWorkspace().Project.Files.ContainsKey(GetSelectedNode().Entry.Name))
                {
                    // The file is opened only when the file tree's selection names a different
                    // entry. Once the right file is active, the panel is refreshed either way.
                    if (GetWorkspace().Project.FileTree.GetSelectedNode() != null && GetWorkspace().Project.FileTree.GetSelectedNode().Entry.Name != GetSelectedNode().Entry.Name)
                    {
                        GetWorkspace().OpenFile(GetSelectedNode().Entry.Name, GetSelectedNode().Entry.Name, true, false, GmsManager.ErrorType.none);
                    }

                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.CountsPanel.OnRefresh(a, b);
                }
            }
            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error terminating process.", GmsManager.Severity.critical);
            }
        }

        internal void SelectPage_Click(object a, EventArgs b)
        {
            Model.GmsFile c = default;

            try
            {
                if (GetSelectedNode() != null && Tools.Validation.IsValidPath(GetSelectedNode().FilePath) && Path.IsPathRooted(GetSelectedNode().FilePath) && File.Exists(GetSelectedNode().FilePath) && GetWorkspace().Project.Files.ContainsKey(GetSelectedNode().Entry.Name))
                {
                    c = GetWorkspace().Project.Files[GetSelectedNode().Entry.Name];

                    // A page is selected only when the panel already holds one under the entry
                    // name; it is selected by the file's Id.
                    if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.CountsPanel.Pages.ContainsKey(GetSelectedNode().Entry.Name))
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.CountsPanel.Pages[GetSelectedNode().Entry.Name].Select(c.Id);
                    }
                }
            }
            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error terminating process.", GmsManager.Severity.critical);
            }
        }

        private void CallerMenuItem_Click(object a, EventArgs b)
        {
            int d;
            string e;
            int f;

            try
            {
                MenuItem c = (MenuItem)a;

                // Item text has the form "<path> - Row: <n>", as built in AddCallerMenu. If the
                // separator is missing, d is -1, so Substring throws and the catch below logs the
                // error.
                d = c.Text.IndexOf(" - Row: ");
                e = "";
                f = 0;
                e = c.Text.Substring(0, d);
                if (Tools.Validation.IsValidPath(e) == false)
                {
                    return;
                }

                // The row shown is one-based. For "x - Row: 12", f becomes 12 and then 11,
                // matching the zero-based value stored by AddCallerMenu. Unparsable text leaves f
                // at 0, and Max clamps it to 0.
                int.TryParse(c.Text.Substring(d + " - Row: ".Length), out f);
                f = Math.Max(f - 1, 0);

                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Workspace.Project.FileTree.GetSelectedNode();
                // This field is set by AddCallerMenu; without it, the click has no file to open.
                if (JMPNOKKACPKDFBMIGKNNOFNJKGPKEMCDLMGI == null)
                {
                    return;
                }

                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Workspace.Project.Files.ContainsKey(JMPNOKKACPKDFBMIGKNNOFNJKGPKEMCDLMGI) == false)
                {
                    return;
                }

                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Workspace.OpenFile(e, JMPNOKKACPKDFBMIGKNNOFNJKGPKEMCDLMGI, true, false, GmsManager.ErrorType.none);
                // The editor is looked up by the caller's path e, which OpenFile has just opened.
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Workspace.Project.Editors[e].GoToLine(f, 0, 0, "", true, false, true);
            }
            catch (Exception g)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "Error opening file.", GmsManager.Severity.critical);
            }
        }

        private void AddCallerMenu(ref ContextMenu a, string b)
        {
            try
            {
                // The key comparison follows the application's string comparer. This empty
                // dictionary is replaced by FindCallers' out value.
                Dictionary<string, int> c = new Dictionary<string, int>(GmsManager.Base.stringComparer);

                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Workspace.Project.Files.ContainsKey(b) == false)
                {
                    return;
                }

                Model.GmsFile e = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Workspace.Project.Files[b];

                // Callers are searched only when the file's include index has an entry for its own
                // name; otherwise no submenu is added.
                if (e.Includes.Index.ContainsKey(b) == false)
                {
                    return;
                }

                // The name is stored before the search so that items clicked later know which
                // project file the menu belongs to.
                JMPNOKKACPKDFBMIGKNNOFNJKGPKEMCDLMGI = e.Name;
                e.Includes.FindCallers(Path.Combine(e.GetDirectory(), e.BaseName + ".fil"), b, e.Encoding, e.GetLines(), out c);

                if (c.Count > 0)
                {
                    ButtonMenuItem f = new ButtonMenuItem { Text = "Called by files..." };

                    foreach (KeyValuePair<string, int> h in c)
                    {
                        // Keys are caller paths and values are zero-based rows, shown plus one
                        // here.
                        f.Items.Add(new ButtonMenuItem(new EventHandler<EventArgs>(CallerMenuItem_Click)) { Text = h.Key + " - Row: " + (h.Value + 1), Image = null });
                    }

                    a.Items.Add(f);
                }
            }
            catch (Exception)
            {
            }
        }

        private bool IsCountEnabled(out int a)
        {
            Counting.CountList b = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Workspace.Project.Counts;
            // The out index is whatever IndexOf returns for the selected node's path and entry.
            // Only a non-negative index reads the item's Enabled flag; any other value gives
            // false.
            a = b.IndexOf(GetSelectedNode().FilePath, GetSelectedNode().Entry);

            if (a > -1)
            {
                return b.Items[a].Enabled;
            }

            return false;
        }
    }
}
