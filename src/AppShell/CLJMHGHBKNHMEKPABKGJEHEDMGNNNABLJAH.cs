using System;
using System.Collections.Generic;
using System.IO;
using Eto.Forms;

namespace AppShell
{
    /// <summary>
    /// Menu part shared by the project tree and the tab strip: "Called by files..." lists each
    /// file that includes a file, with the line of its include; a click opens that file at the line.
    /// </summary>
    internal static class CLJMHGHBKNHMEKPABKGJEHEDMGNNNABLJAH
    {
        /// <summary>
        /// Adds the submenu for the file when its base file's include summary (.fil) names files
        /// that include it, read as the project tree reads it; the rows are stored 0-based and
        /// shown 1-based.
        /// </summary>
        internal static void AddCallerMenu(WorkspaceCore.Workspace project, ref ContextMenu menu, string file)
        {
            try
            {
                if (file == null || !project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(file))
                    return;
                CompileResults.CompileFileInfo parser = project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file];
                Prepare.LstFileAnalyzer listing = parser.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB;
                if (listing == null || listing.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG == null || !listing.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(file))
                    return;
                listing.FindIncludingFiles(Path.Combine(parser.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), parser.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil"),
                                           file, parser.CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, parser.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), out Dictionary<string, int> calls);
                if (calls.Count == 0)
                    return;
                ButtonMenuItem callers = new ButtonMenuItem { Text = "Called by files..." };
                foreach (KeyValuePair<string, int> call in calls)
                    callers.Items.Add(new ButtonMenuItem((sender, e) => OpenAtLine(project, call.Key, call.Value)) { Text = call.Key + " - Row: " + (call.Value + 1) });
                menu.Items.Add(callers);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the including file (with its base file, when it has one) and moves to the line.
        /// </summary>
        static void OpenAtLine(WorkspaceCore.Workspace project, string file, int line)
        {
            try
            {
                string owner = project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(file) ? project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD : null;
                project.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(file, owner, true, false, GmsManager.ErrorType.none);
                if (project.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(file))
                    project.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file].LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(line, 0, 0, "", true, false, true);
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening file.", GmsManager.Severity.critical);
            }
        }
    }
}
