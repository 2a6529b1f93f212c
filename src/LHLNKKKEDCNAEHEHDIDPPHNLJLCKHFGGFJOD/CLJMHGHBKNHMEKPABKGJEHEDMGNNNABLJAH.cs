using System;
using Eto.Forms;

namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    /// <summary>
    /// Menu part shared by the project tree and the tab strip: "Called by files..." lists each
    /// line of the including file that includes a file; a click opens that file at the line.
    /// </summary>
    internal static class CLJMHGHBKNHMEKPABKGJEHEDMGNNNABLJAH
    {
        /// <summary>
        /// Adds the submenu for the file when its base file's listing knows who includes it; the
        /// rows are stored 0-based and shown 1-based.
        /// </summary>
        internal static void AddCallerMenu(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE project, ref ContextMenu menu, string file)
        {
            try
            {
                if (file == null || !project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(file))
                    return;
                Prepare.CDAJEBHHICLHBKPLBIHMOAMGMAOAFMJNGAMK listing = project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file].CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB;
                if (listing == null || listing.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG == null || !listing.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(file))
                    return;
                GmsManager.FilPositionenInDateiStruct calls = listing.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[file];
                if (string.IsNullOrEmpty(calls.CalledByDateiName) || calls.PositionenCallsInDateiStartListe == null || calls.PositionenCallsInDateiStartListe.Count == 0)
                    return;
                ButtonMenuItem callers = new ButtonMenuItem { Text = "Called by files..." };
                foreach (int row in calls.PositionenCallsInDateiStartListe)
                {
                    int line = row;
                    callers.Items.Add(new ButtonMenuItem((sender, e) => OpenAtLine(project, calls.CalledByDateiName, line)) { Text = calls.CalledByDateiName + " - Row: " + (row + 1) });
                }
                menu.Items.Add(callers);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the including file (with its base file, when it has one) and moves to the line.
        /// </summary>
        static void OpenAtLine(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE project, string file, int line)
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
                GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening file.", GmsManager.Severity.critical);
            }
        }
    }
}
