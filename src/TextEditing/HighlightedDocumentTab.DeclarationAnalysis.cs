namespace TextEditing {
    using System;
    using System.Collections.Generic;
    using GmsManager;
    using SearchAndReplace;

    internal partial class HighlightedDocumentTab : DocumentTab {
        /// <summary>
        /// A tab taken again from the history drops the analysis lists of its earlier showing, so
        /// the refresh that follows rebuilds them for the current lines as for a new tab.
        /// </summary>
        internal void CKBOFMMNAKADIFHPCDNDGONFFJGIACKPBNAI() {
            MFAEGBJFMDOIGGGBEGLBBMDMPDJOPDFCMHNC();
            AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = null;
            FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = null;
            BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON = null;
            NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = null;
        }

        /// <summary>
        /// Analyses the declaration words the last scan collected, up to row endRow, and files each
        /// analysed declaration into the declaration list, sorted by its system-name row; one
        /// already standing at the same row and column is replaced. A full analysis
        /// (initialisierung) starts the list afresh. Words the analyser rejects (wrong name, word
        /// inside a definition, error) are left out. ersteZeile and letzteZeile give the rows the
        /// filed declarations cover, -1 when none was filed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NPFAMJEGILJBLCJHJLOKPEPJHEPJHIEHNJLO(bool initialisierung, int endRow, CommentsStruct comments, out int ersteZeile, out int letzteZeile, bool GmsManagerSystem) {
            ersteZeile = -1;
            letzteZeile = -1;
            if (initialisierung || HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF == null) {
                HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = new List<DeklarationsSystemNameUndDeklarationenStruct>();
            }
            if (NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB == null) {
                return;
            }
            for (int i = 0; i < NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB.Count; i++) {
                DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct deklaration = NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB[i];
                // The collected words are sorted by position, so the first one past endRow ends
                // the pass.
                if (deklaration.DeklarationsPosition.Item1 > endRow) {
                    break;
                }
                int wortLaenge = 0;
                AnalyseResultat resultat;
                try {
                    resultat = new SourceAnalysis.DeclarationAnalyzer().KHNNMNAJLMGCLJLKBMMPJNGNBEAKOBGDJAAD(ErneutUeberpruefEnum.Initialisierung, this, deklaration.DeklarationsPosition.Item1, ref deklaration, ref wortLaenge, HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF);
                } catch (Exception exc) {
                    AppShell.ErrorLog.bdt(exc, "Error 1018a", this, Severity.Normal);
                    continue;
                }
                if (resultat != AnalyseResultat.Semikolon && resultat != AnalyseResultat.SystemNameGefunden) {
                    continue;
                }
                NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB[i] = deklaration;
                DeklarationsSystemNameUndDeklarationenStruct systemDaten = deklaration.DeklarationsSystemNameUndDeklarationen;
                int zeile = systemDaten.ZeileSystemNameAbs;
                int spalte = systemDaten.PositionSystemName.Item2;
                List<DeklarationsSystemNameUndDeklarationenStruct> liste = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;
                int index = BinarySearchCompare.FindSystemNameIndex(liste, zeile, 0, liste.Count - 1, false);
                // Several declarations may start on one row; the column orders them there.
                while (index > 0 && index <= liste.Count && liste[index - 1].ZeileSystemNameAbs == zeile) {
                    index--;
                }
                while (index < liste.Count && liste[index].ZeileSystemNameAbs == zeile && liste[index].PositionSystemName.Item2 < spalte) {
                    index++;
                }
                if (index < liste.Count && liste[index].ZeileSystemNameAbs == zeile && liste[index].PositionSystemName.Item2 == spalte) {
                    liste[index] = systemDaten;
                } else {
                    liste.Insert(index, systemDaten);
                }
                if (ersteZeile == -1) {
                    ersteZeile = zeile;
                }
                letzteZeile = systemDaten.PositionDeklarationsEnde != null ? MathBase.Max(zeile, systemDaten.PositionDeklarationsEnde.Item1) : zeile;
            }
        }

        /// <summary>
        /// Builds the loop information for each loop word the last scan collected (row and the
        /// column behind the word) and files it into the loop list, sorted by the loop word's row;
        /// a loop already standing at the same position is replaced. A loop whose header cannot be
        /// read (null from the builder) is left out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ODNAAPPMBHPLEOEABPGDHBEBAGFDAPKMPGJG(CommentsStruct comments) {
            if (AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM == null) {
                return;
            }
            if (FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM == null) {
                FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM = new List<LoopInformationenStruct>();
            }
            List<LoopInformationenStruct> liste = FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM;
            foreach (Tuple<int, int> position in AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM) {
                LoopInformationenStruct loop;
                try {
                    loop = new SourceAnalysis.LoopHeaderScanner().CCPIECIMCDJLJDCBEFIIDOLHMJFOAPCCJEJJ(this, position.Item1, position.Item2);
                } catch (Exception exc) {
                    AppShell.ErrorLog.bdt(exc, "Error 1018b", this, Severity.Normal);
                    continue;
                }
                if (loop == null) {
                    continue;
                }
                int index = BinarySearchCompare.FindLoopIndex(liste, position.Item1, 0, liste.Count - 1, false);
                while (index > 0 && index <= liste.Count && liste[index - 1].PositionLoopBegriff.Item1 == position.Item1) {
                    index--;
                }
                while (index < liste.Count && liste[index].PositionLoopBegriff.Item1 == position.Item1 && liste[index].PositionLoopBegriff.Item2 < position.Item2) {
                    index++;
                }
                if (index < liste.Count && liste[index].PositionLoopBegriff.Item1 == position.Item1 && liste[index].PositionLoopBegriff.Item2 == position.Item2) {
                    liste[index] = loop;
                } else {
                    liste.Insert(index, loop);
                }
            }
        }
    }
}
