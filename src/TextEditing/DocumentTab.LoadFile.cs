using System.IO;

namespace TextEditing
{
    internal partial class DocumentTab
    {
        /// <summary>
        /// Loads the text of the opened file (the file loader of ActiveEditorTextCodeKlasse.LadeDatei
        /// on the document's line store). A listing is kept in the file and read line by line.
        /// A file opened with an error (not a listing or log) is read from datei with its tabs
        /// replaced; the working copy arbeitsKopie, when it differs, replaces the whole text as
        /// one change that can be undone.
        /// </summary>
        internal void LadeDatei(string datei, string arbeitsKopie, GmsManager.ErrorType error)
        {
            string endung = Path.GetExtension(datei).ToUpper();
            bool istListingDatei = endung == ".LST" || endung == ".LOG";
            ZeilenSpeicher zeilen;

            if (endung == ".LST")
                zeilen = new ZeilenSpeicher(true, datei);
            else
            {
                if (!PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(datei, out zeilen))
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, string.Concat("Error reading file ", datei, "."), GmsManager.Severity.critical, true);
                // An empty file still gets one empty line, so later code that reads the last line
                // always finds one.
                if (zeilen.Count == 0)
                    zeilen.HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN("");
                if (error != GmsManager.ErrorType.none && !istListingDatei)
                    for (int i = 0; i < zeilen.Count; i++)
                    {
                        string zeile = zeilen[i];
                        ABGMBHFBNCBHBCCDHJGCEFBABAEMBOGMKDLM(0, ref zeile);
                        zeilen[i] = zeile;
                    }
                if (!istListingDatei)
                    TrimEndLines(ref zeilen);
            }
            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = zeilen;
            // The document, its key processor and both views with their folding margins, made
            // before the file was known, are known by its path.
            Name = LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = Path.GetFullPath(datei);
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA.FileName = BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA.FileName = LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            // The edit history of the file, kept under its path.
            LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK = new AppShell.UndoHistory<System.Collections.Generic.List<UndoRecord>>(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC);
            // The file on disk is watched from the next tick of the watch timer on, so a change by
            // another program offers a reload.
            MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Enabled = true;
            PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM = true;
            // Typed changes are reported to the document under its file path.
            DPNLNLAKEGPJAPFOHFEGPIODLCCPOGCHIDFL.DokumentSchluessel = Path.GetFullPath(datei);

            // Without a named working copy (a project load names none) the tab's own, given when it
            // was made, is read: after a crash it holds the edits the recovery keeps.
            if (string.IsNullOrEmpty(arbeitsKopie))
                arbeitsKopie = JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;
            if (error == GmsManager.ErrorType.none || istListingDatei || string.IsNullOrEmpty(arbeitsKopie) || !File.Exists(arbeitsKopie))
                return;
            // The read-only streams with FileShare.ReadWrite let the files be read while another
            // process has them open for writing.
            string alterText, neuerText;
            using (StreamReader reader = new StreamReader(new FileStream(datei, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), GmsManager.Base.TextFileFormatEncoding))
                alterText = reader.ReadToEnd();
            using (StreamReader reader = new StreamReader(new FileStream(arbeitsKopie, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), GmsManager.Base.TextFileFormatEncoding))
                neuerText = reader.ReadToEnd();
            if (alterText != neuerText)
            {
                bool handled;
                // Replaces the whole text, from line 0 column 0 to the end of the last line, with
                // the working copy minus its closing line break, which the editor writes as the
                // system's own ("\n" off Windows).
                MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(neuerText.Substring(0, neuerText.Length - System.Environment.NewLine.Length), 0, zeilen.Count - 1, 0, zeilen[zeilen.Count - 1].Length, false, false, GmsManager.ReplaceType.none, false, out handled, true);
            }
        }
    }
}
