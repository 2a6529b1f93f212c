/*
 * Forwards each typed change, described by a position struct, to the highlighted document tab that
 * the owning form holds under DokumentSchluessel. The tab is looked up again by key on every
 * access, so no reference to it is kept here.
 */
using System;
using AppShell;
using System.Windows.Forms;
using gms = GmsManager.Base;


namespace TextEditing {
    internal class EingabeVerarbeiter {

        MainForm Besitzer;
        internal string DokumentSchluessel;

        bool disposed;

        /// <summary>Typed changes of the document registered under DokumentSchluessel in the owner's workspace.</summary>
        internal EingabeVerarbeiter(MainForm besitzer) {
            Besitzer = besitzer;
        }


        /// <summary>
        /// Returns the tab stored under DokumentSchluessel in the owner's collection, or null when
        /// no entry has that key; the stored value is cast, so it must be a HighlightedDocumentTab.
        /// </summary>
        TextEditing.HighlightedDocumentTab
                AktuellesDokument() {
            if (!Besitzer.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.
                    HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(DokumentSchluessel)) { return null; }
            return (TextEditing.HighlightedDocumentTab)Besitzer.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.
                    HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[DokumentSchluessel];
        }

        #region Dispose
        ~EingabeVerarbeiter() => Dispose(true);
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        void Dispose(bool disposing) {
            if (disposed) { return; }
            disposed = true;
        }
        #endregion

        internal void HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(GmsManager.EingegebenesZeichenPositionStruct position) {
            // Any exception is written to the error log with the tab as context instead of
            // reaching the caller.
            try{
                // Skips the change when one of the tab's counts is greater than a bound the tab
                // holds; an equal count still passes.
                if (AktuellesDokument().HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count > AktuellesDokument().MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM) { return; }
                // Unpacks all thirteen fields of the struct in the order the tab's method takes
                // them.
                AktuellesDokument().AJOIPBABCJHHOPCOLFICMGALOGLEAICGLICB(position.BlockFormatTrue, position.RowMin, position.DelRowMax, position.InsRowMax, position.ColMin, position.DelColMax, position.InsColMax, position.BlockTextAlsEineZeile, position.GeloeschterText, position.BlockZeilenAnzahlGeaendert, position.BlockTextNettoLaenge, position.NeueZeilenAnzahl, position.GeloeschteZeilenAnzahl);
            } catch (Exception ex) {ErrorLog.bdt(ex, "Error ota1001", AktuellesDokument(), GmsManager.Severity.Normal); }
        }


    }
}
