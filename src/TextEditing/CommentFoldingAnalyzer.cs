using System;
using System.Collections.Generic;
using System.Linq;
using AppShell;
using TextEditing;
using SearchAndReplace;

namespace TextEditing
{
    internal partial class CommentFoldingAnalyzer
    {
        private MainForm Verwaltung;
        internal List<List<Tuple<int, int>>> QuotesPaareJeZeile;
        private List<List<Tuple<int, GmsManager.CommentTyp>>> KommentarMarkerJeZeile;
        internal List<GmsManager.CommentPositionenStruct> CommentPositionenListe;
        private List<GmsManager.CodeFoldingPositionStruct> CodeFoldingPositionenListe;
        private List<GmsManager.CodeFoldingPositionStruct> ZusatzCodeFoldingPositionenListe;
        private List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> DeklarationsListe;
        private GmsManager.CommentsStruct Comments;
        private bool ZusatzCodeFoldingTrue;
        private bool KommentarGeaendertTrue;
        private bool VollstaendigNeuTrue;
        private bool KommentareIgnorierenTrue;
        private bool KommentarUeberBereichTrue;
        private int AnfangsZeile;        // (temp-) Anfang
        private int EndZeile;        // (temp-) Ende
        private int AktuelleZeile;        // AuxiliaryVariable
        private int KommentarSpalte;        // Wert der Komment-Spalte
        private int EndeSpalte;        // Wert der Spalte 72
        private int AenderungStartSpalte;
        private int AenderungEndSpalte;
        private int SuchStartSpalte;
        private int MinZeile;
        private int MaxZeile;
        private int EingefuegteZeilen;
        private int GeloeschteZeilen;
        private int AltAnfangsZeile;
        private int AltEndZeile;
        private int NeueZeilenAnzahl;
        private int NeueSpaltenAnzahl;
        private int AlteZeilenAnzahl;
        private int AlteSpaltenAnzahl;
        private List<int> AnzahlZeichenKumuliert;
        internal List<List<int>> QuotePositionenJeZeile;
        private string AlterZeilenText;
        private string GesamtText;
        private string KommentarZeichen;
        private string NeuerZeilenText;
        private string ZeilenTextDanach;
        private ZeilenSpeicher Zeilen;

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CodeFoldingEintragAktualisieren(List<GmsManager.CodeFoldingPositionStruct> CodeFoldingPositionenListe_, object kommentarObjekt)
        {
            List<GmsManager.CodeFoldingPositionStruct> liste = CodeFoldingPositionenListe_;
            int anfang;                  // first position found in the list
            int ende;                  // last
            int index;
            GmsManager.CodeFoldingPositionStruct neuerEintrag;
            int einfuegePosition;
            GmsManager.CommentPositionenStruct kommentar = (GmsManager.CommentPositionenStruct)kommentarObjekt;
            if (liste == null)
            {
                return;
            }
            anfang = 0;
            // The search index is capped at Count - 1, so a "not found" result past the end still
            // points at the last entry.
            ende = GmsManager.MathBase.Min(liste.Count - 1,
                SearchAndReplace.BinarySearchCompare.AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM
                (liste, kommentar.ZeilenNrStart, 0, liste.Count - 1, true));
            if (ende > -1)
            {
                // Walk backwards so RemoveAt does not skip entries. Entries that start on the same
                // line, or that enclose the new start with the same kind of block, are replaced by
                // the new entry.
                for (index = ende; index >= anfang; index--)
                {
                    if (liste[index].ZeilenNrStart == kommentar.ZeilenNrStart ||
                        // bestehende contains neue:
                        (liste[index].ZeilenNrStart < kommentar.ZeilenNrStart &&
                        liste[index].ZeilenNrEnde > kommentar.ZeilenNrStart &&
                        ((liste[index].CodeFoldingType == GmsManager.CodeFoldingType.Ontext &&
                          kommentar.commentTypStart == GmsManager.CommentTyp.Ontext) ||
                         (liste[index].CodeFoldingType == GmsManager.CodeFoldingType.Region &&
                          kommentar.commentTypStart == GmsManager.CommentTyp.RegionStart))))  // herauswerfen: ersetzen
                    {
                        liste.RemoveAt(index);
                    }
                }
            }
            if (kommentar.commentTypStart == GmsManager.CommentTyp.Ontext)
            {
                neuerEintrag = new GmsManager.CodeFoldingPositionStruct(GmsManager.CodeFoldingType.Ontext, kommentar.ZeilenNrStart, kommentar.ZeilenNrEnde);
            }
            else
            {
                neuerEintrag = new GmsManager.CodeFoldingPositionStruct(GmsManager.CodeFoldingType.Region, kommentar.ZeilenNrStart, kommentar.ZeilenNrEnde);
            }
            // Entries created here are marked as extended.
            neuerEintrag.ExtendedTrue = true;
            einfuegePosition = SearchAndReplace.BinarySearchCompare.OPOOAGHKLNGIGBFOCJJKKLECPGFKAPIGLBFD(liste, kommentar.ZeilenNrStart);
            // A negative insert position means the new start lies after every entry, so it is
            // appended.
            if (einfuegePosition > -1)
            {
                liste.Insert(einfuegePosition, neuerEintrag);
                return;
            }
            liste.Add(neuerEintrag);
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(object quelle, ref List<GmsManager.CodeFoldingPositionStruct> CodeFoldingPositionen, object alteDaten, object neueDaten,
            int eingefuegteZeilen, int geloeschteZeilen, int anfangsZeile, int aktuelleZeile, int kommentarSpalte, int endeSpalte,
            int aenderungStartSpalte, int aenderungEndSpalte, bool kommentarUeberBereichTrue)
        {
            int neueZeilenAnzahl, neueSpaltenAnzahl, alteZeilenAnzahl, alteSpaltenAnzahl;
            int index;             // auxiliary variables
            int zeilenAenderung;
            int spaltenAenderung;
            int endeAenderung;
            int endeSpalteStart;
            GmsManager.ErhoehenLoeschenEnum startErgebnis;
            GmsManager.ErhoehenLoeschenEnum endeErgebnis;
            DocumentTab.DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE
                (alteDaten, neueDaten, out neueZeilenAnzahl, out neueSpaltenAnzahl, out alteZeilenAnzahl, out alteSpaltenAnzahl);
            index = CodeFoldingPositionen.Count - 1;
            // Entries are ordered by line, so the walk stops at the first folding that ends before
            // the change; nothing before it can move.
            while (index >= 0)  // vom Ende bis zur Aenderung
            {
                if (CodeFoldingPositionen[index].ZeilenNrEnde < anfangsZeile)
                {
                    return;
                }
                // Starts beyond the current line count cannot be indexed in the line list and are
                // dropped.
                if (CodeFoldingPositionen[index].ZeilenNrStart >= ((DocumentTab)quelle).HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                {
                    CodeFoldingPositionen.RemoveAt(index);
                    index--;
                    continue;
                }
                startErgebnis = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO
                    (anfangsZeile, aktuelleZeile, kommentarSpalte, endeSpalte, aenderungStartSpalte, aenderungEndSpalte, eingefuegteZeilen, geloeschteZeilen,
                     alteZeilenAnzahl, neueZeilenAnzahl, alteSpaltenAnzahl, neueSpaltenAnzahl, kommentarUeberBereichTrue, true,
                     CodeFoldingPositionen[index].ZeilenNrStart, 0, ((DocumentTab)quelle)
                     .HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[CodeFoldingPositionen[index].ZeilenNrStart].Length,
                      out zeilenAenderung, out spaltenAenderung);
                CodeFoldingPositionen[index].ZeilenNrStart += zeilenAenderung;
                endeSpalteStart = WorkspaceCore.TextPassBase.
                    AILPMABMJJDKIOJNKHNMIGFMJEBGKDLICGPE(CodeFoldingPositionen[index]);
                endeErgebnis = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO
                    (anfangsZeile, aktuelleZeile, kommentarSpalte, endeSpalte, aenderungStartSpalte, aenderungEndSpalte, eingefuegteZeilen, geloeschteZeilen,
                     alteZeilenAnzahl, neueZeilenAnzahl, alteSpaltenAnzahl, neueSpaltenAnzahl, kommentarUeberBereichTrue, true,
                     CodeFoldingPositionen[index].ZeilenNrEnde + geloeschteZeilen, endeSpalteStart, endeSpalteStart, out zeilenAenderung, out endeAenderung);
                CodeFoldingPositionen[index].ZeilenNrEnde += zeilenAenderung;
                if (startErgebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen ||
                    startErgebnis == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend ||
                    endeErgebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen ||
                    endeErgebnis == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend ||
                    (startErgebnis == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte && spaltenAenderung != 0))
                {
                    CodeFoldingPositionen.RemoveAt(index);
                }
                index--;
            }
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CodeFoldingListeAnpassen(DocumentTab quelle, ref List<GmsManager.CodeFoldingPositionStruct> CodeFoldingPositionen,
            out List<GmsManager.CodeFoldingPositionStruct> entfernt)
        {
            int index;
            int zeilenAenderung, spaltenAenderung, endeSpaltenAenderung;
            int endeSpalteStart;
            GmsManager.CodeFoldingPositionStruct eintrag;
            GmsManager.ErhoehenLoeschenEnum startErgebnis, endeErgebnis;
            entfernt = new List<GmsManager.CodeFoldingPositionStruct>();
            KommentareIgnorierenTrue = false;
            // The walk runs from the back so RemoveAt does not shift entries that are still
            // unvisited.
            for (index = CodeFoldingPositionen.Count - 1; index >= 0; index--)
            {
                eintrag = CodeFoldingPositionen[index];
                // A folding that starts past the last line cannot be shifted or looked up in
                // Zeilen.
                if (eintrag.ZeilenNrStart >= Zeilen.Count)
                {
                    CodeFoldingPositionen.RemoveAt(index);
                    continue;
                }
                startErgebnis = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO
                    (AnfangsZeile, AktuelleZeile, KommentarSpalte, EndeSpalte, AenderungStartSpalte, AenderungEndSpalte,
                     EingefuegteZeilen, GeloeschteZeilen, AlteZeilenAnzahl, NeueZeilenAnzahl, AlteSpaltenAnzahl, NeueSpaltenAnzahl,
                     KommentarUeberBereichTrue, true, eintrag.ZeilenNrStart, 0, Zeilen[eintrag.ZeilenNrStart].Length,
                     out zeilenAenderung, out spaltenAenderung);
                eintrag.ZeilenNrStart += zeilenAenderung;
                endeSpalteStart = WorkspaceCore.TextPassBase.AILPMABMJJDKIOJNKHNMIGFMJEBGKDLICGPE(eintrag);
                endeErgebnis = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO
                    (AnfangsZeile, AktuelleZeile, KommentarSpalte, EndeSpalte, AenderungStartSpalte, AenderungEndSpalte,
                     EingefuegteZeilen, GeloeschteZeilen, AlteZeilenAnzahl, NeueZeilenAnzahl, AlteSpaltenAnzahl, NeueSpaltenAnzahl,
                     KommentarUeberBereichTrue, false, eintrag.ZeilenNrEnde, 0, endeSpalteStart,
                     out zeilenAenderung, out endeSpaltenAenderung);
                eintrag.ZeilenNrEnde += zeilenAenderung;
                // The return value is discarded; this call only reads the line.
                ZeilenAnfangErmitteln(AktuelleZeile).ToUpper();
                // Ontext foldings whose end was hit are removed only when the start is also hit.
                // Region foldings go as soon as either end is hit; otherwise a lost region end is
                // searched again in the branch below.
                if (startErgebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen ||
                    startErgebnis == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend ||
                    ((endeErgebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen ||
                      endeErgebnis == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend) &&
                     eintrag.CodeFoldingType == GmsManager.CodeFoldingType.Region) ||
                    (startErgebnis == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte && spaltenAenderung != 0))
                {
                    // Removed foldings widen the rescan range back to their start, so their
                    // markers are evaluated again.
                    AnfangsZeile = GmsManager.MathBase.Min(AnfangsZeile, eintrag.ZeilenNrStart);
                    entfernt.Add(eintrag);
                    CodeFoldingPositionen.RemoveAt(index);
                }
                else if (endeErgebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen ||
                         endeErgebnis == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend)
                {
                    // Region-Ende neu suchen
                    int zeile = eintrag.ZeilenNrStart;
                    int spalte = 0;
                    int position = 0;
                    int listenIndex = 0;
                    int quoteIndex = 0;
                    // A synthetic RegionStart marker at the folding's start line is re-evaluated
                    // with a throwaway list, which searches for the region end again.
                    Tuple<int, GmsManager.CommentTyp> marker = new Tuple<int, GmsManager.CommentTyp>(eintrag.ZeilenNrStart, GmsManager.CommentTyp.RegionStart);
                    List<GmsManager.CommentPositionenStruct> hilfsListe = new List<GmsManager.CommentPositionenStruct>();
                    KommentarMarkerAuswerten(marker, ref zeile, ref spalte, ref position, ref hilfsListe, ref listenIndex, null, new List<int>(), ref quoteIndex);
                }
            }
        }

        /// <summary>
        /// Returns the first 1 + RegionEndString.Length chars of the current line, or "$OFFTEXT"
        /// for a bare $offtext line. It reads AktuelleZeile; the zeile parameter is not used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ZeilenAnfangErmitteln(int zeile)
        {
            if (AktuelleZeile >= Zeilen.Count)
            {
                return "";
            }
            if (Zeilen[AktuelleZeile].TrimEnd().ToUpper() == "$OFFTEXT")
            {
                return "$OFFTEXT";
            }
            if (Zeilen[AktuelleZeile].Length >= 1 + Comments.RegionEndString.Length)
            {
                return Zeilen[AktuelleZeile].Substring(0, 1 + Comments.RegionEndString.Length);
            }
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PositionIgnorieren(int zeile, object zeilenText, object kommentarZeichen, List<Tuple<int, int>> QuotesPaareInDerZeile,
            List<GmsManager.CommentPositionenStruct> CommentPositionenListe_, ref int kommentarIndex, int spalte, bool pruefenTrue)
        {
            // Nothing to test against, so no position can be ignored.
            if (QuotesPaareInDerZeile.Count == 0 && CommentPositionenListe_.Count == 0)
            {
                return false;
            }
            // Whole-line comments and $-directive lines are ignored as a whole.
            if (((string)zeilenText).StartsWith((string)kommentarZeichen) || ((string)zeilenText).StartsWith("$"))
            {
                return true;
            }
            if (pruefenTrue)
            {
                if (CommentPositionenListe_.Count > kommentarIndex && kommentarIndex > -1)
                {
                    GmsManager.CommentPositionenStruct kommentar = CommentPositionenListe_[kommentarIndex];
                    if (kommentar.ZeilenNrStart < zeile || (kommentar.ZeilenNrStart == zeile && kommentar.PositionInZeileStart < spalte))
                    {
                        if (kommentar.ZeilenNrEnde > zeile || (kommentar.ZeilenNrEnde == zeile && kommentar.PositionInZeileEnde > spalte))
                        {
                            // The position lies inside this comment, so the cursor moves past it
                            // to the next entry that has a real start. Entries made only from an
                            // end marker are skipped.
                            kommentarIndex = kommentarIndex + 1;
                            while (kommentarIndex < CommentPositionenListe_.Count && !CommentPositionenListe_[kommentarIndex].StartExistiertTrue)
                            {
                                kommentarIndex = kommentarIndex + 1;
                            }
                            return true;
                        }
                    }
                }
                // Strict bounds: a position on the quote char itself is not inside the pair.
                for (int index = 0; index < QuotesPaareInDerZeile.Count; index++)  // prüfe, ob die Position im Quote liegt.
                {
                    if (QuotesPaareInDerZeile[index].Item1 < spalte && QuotesPaareInDerZeile[index].Item2 > spalte)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool RegionStartSuchen(ref GmsManager.CodeFoldingPositionStruct eintrag, GmsManager.CommentTyp startTyp, GmsManager.CommentTyp endeTyp,
            out int endZeile, ref int startSpalte)
        {
            endZeile = Zeilen.Count;
            // The search runs backwards from the line above the end. Meeting another end marker
            // first means this end has no free start.
            for (int zeile = eintrag.ZeilenNrEnde - 1; zeile >= 0; zeile--)
            {
                for (int position = 0; position < KommentarMarkerJeZeile[zeile].Count; position++)
                {
                    if (KommentarMarkerJeZeile[zeile][position].Item2 == endeTyp)
                    {
                        return false;
                    }
                    // Only regions move their start to the found line; other kinds only report
                    // that a start exists.
                    if (KommentarMarkerJeZeile[zeile][position].Item2 == startTyp && zeile >= eintrag.ZeilenNrStart)
                    {
                        if (eintrag.CodeFoldingType == GmsManager.CodeFoldingType.Region)
                        {
                            eintrag.ZeilenNrStart = zeile;
                            startSpalte = 0;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ScanStepResult KommentarMarkerBisQuoteAuswerten
            (ref int zeile, ref int spalte, string endeString, List<int> QuotesInDerZeile, ref List<Tuple<int, GmsManager.CommentTyp>> markerListe,
            ref Tuple<int, GmsManager.CommentTyp> marker, ref int quotePosition, ref int quoteIndex, ref List<GmsManager.CommentPositionenStruct> liste,
            ref int markerIndex, ref int kommentarIndex)
        {
            int letzterMarkerIndex;
            letzterMarkerIndex = -1;
            // falls normaler Kommentar:
            while (!KommentareIgnorierenTrue && marker != null && letzterMarkerIndex != markerIndex)
            {                             // prüfe auf Comment bis Quotes-Ende
                letzterMarkerIndex = markerIndex;
                int alteZeile;
                alteZeile = zeile;
                ScanStepResult ergebnis;
                ergebnis = KommentarMarkerAuswerten(
                        marker, ref zeile, ref spalte, ref markerIndex, ref liste, ref kommentarIndex, endeString, QuotesInDerZeile, ref quoteIndex);
                if (ergebnis == ScanStepResult.Error)
                    return ScanStepResult.Error;
                if (ergebnis == ScanStepResult.EndeGefunden)
                    return ScanStepResult.EndeGefunden;
                // Still on the same line: move the quote cursor past the marker just handled, then
                // take the next marker.
                if (alteZeile == zeile && markerIndex - 1 < markerListe.Count && markerIndex > 0)  // erhöhe Liste in derselben Zeile:
                {
                    marker = markerListe.Count > markerIndex - 1 ? markerListe[markerIndex - 1] : null;
                    bool hinterMarker;
                    hinterMarker = quotePosition > marker.Item1;
                    while (!hinterMarker && quoteIndex < QuotesInDerZeile.Count)
                    {
                        quoteIndex = quoteIndex + 1;
                        if (quoteIndex < QuotesInDerZeile.Count)
                        {
                            quotePosition = QuotesInDerZeile[quoteIndex];
                            hinterMarker = quotePosition > marker.Item1;
                        }
                    }
                    marker = markerListe.Count > markerIndex ? markerListe[markerIndex] : null;
                }
                else if (alteZeile != zeile)   // neue Zeilennummer, neue Liste:
                {
                    markerListe = KommentarMarkerJeZeile[zeile];
                    marker = markerListe.Count > markerIndex ? markerListe[markerIndex] : null;
                }
            }
            return ScanStepResult.OK;
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int KommentarPositionSuchen(
            List<GmsManager.CommentPositionenStruct> CommentPositionenListe, object kommentarDaten,
            object zeilenText, int zeile,
            int spalte, int anfang, int ende, bool startTrue)
        {
            int mitte, startZeile, endZeile;
            // Binary search over comments sorted by position. When the target is not found, an
            // insert search returns the slot after the range, and a start search returns the last
            // entry before it.
            if (ende < anfang)     // not found, return liste[start] if Start = false
            {
                if (startTrue == false)
                {
                    return anfang;       // return possible position for new component
                }
                return ende;
            }
            // Midpoint by shift; the indices are non-negative list positions.
            mitte = (anfang + ende) >> 1;
            startZeile = CommentPositionenListe[mitte].ZeilenNrStart;
            endZeile = CommentPositionenListe[mitte].ZeilenNrEnde;
            if (zeile > endZeile)
            {
                return KommentarPositionSuchen(CommentPositionenListe, kommentarDaten, zeilenText, zeile, spalte, mitte + 1, ende, startTrue);
            }
            if (zeile < startZeile)
            {
                return KommentarPositionSuchen(CommentPositionenListe, kommentarDaten, zeilenText, zeile, spalte, anfang, mitte - 1, startTrue);
            }
            // On the comment's end line, a column past its end is after it; on its start line, a
            // column before its start is before it. Anything else counts as inside.
            if (zeile == endZeile && spalte > CommentPositionenListe[mitte].PositionInZeileEnde)
            {
                return KommentarPositionSuchen(CommentPositionenListe, kommentarDaten, zeilenText, zeile, spalte, mitte + 1, ende, startTrue);
            }
            if (zeile == startZeile && spalte < CommentPositionenListe[mitte].PositionInZeileStart)
            {
                return KommentarPositionSuchen(CommentPositionenListe, kommentarDaten, zeilenText, zeile, spalte, anfang, mitte - 1, startTrue);
            }
            return mitte;
        }


        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int KommentarPositionSuchen(
            List<GmsManager.CommentPositionenStruct> CommentPositionenListe, int zeile,
            int anfang, int ende, bool startTrue)
        {
            // in welches Token ist die Zeilennummer eingeordnet
            int mitte, startZeile, endZeile;
            if (ende < anfang)     // not found, return liste[start] if Start = false
            {
                if (startTrue == false)
                {
                    return anfang;       // return possible position for new component
                }
                return ende;
            }
            mitte = (anfang + ende) >> 1;
            startZeile = CommentPositionenListe[mitte].ZeilenNrStart;
            endZeile = CommentPositionenListe[mitte].ZeilenNrEnde;
            // Line-only version: any line from start to end of an entry matches.
            if (zeile > endZeile)
            {
                return KommentarPositionSuchen
                    (CommentPositionenListe, zeile, mitte + 1, ende, startTrue);
            }
            if (zeile < startZeile)
            {
                return KommentarPositionSuchen
                    (CommentPositionenListe, zeile, anfang, mitte - 1, startTrue);
            }
            return mitte;
        }


        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool KommentarStrukturGeaendert()
        {
            string regionStart, regionEnde;
            int zeile;
            string zeilenText;
            // Any of the checks below forces a full re-evaluation. Only a single-line edit that
            // touches no comment, $ontext/$offtext or region marker keeps the stored positions.
            if (VollstaendigNeuTrue)
            {
                return true;
            }
            if (AnfangsZeile < EndZeile)
            {
                return true;
            }
            // An edit at column 0 of a line starting with the comment char may create or remove a
            // whole-line comment.
            if (EndeSpalte == 0 && Zeilen[AnfangsZeile].StartsWith(KommentarZeichen))
            {
                return true;
            }
            if (Comments.CommentEOLTrue)
            {
                if (AlterZeilenText != null && AlterZeilenText.Contains(Comments.CommentEOLString))
                {
                    return true;
                }
                if (NeuerZeilenText != null && NeuerZeilenText.Contains(Comments.CommentEOLString))
                {
                    return true;
                }
                if (ZeilenTextDanach != null && ZeilenTextDanach.Contains(Comments.CommentEOLString))
                {
                    return true;
                }
            }
            if (Comments.CommentILTrue)
            {
                if (AlterZeilenText != null &&
                    (AlterZeilenText.Contains(Comments.CommentILStartString) || AlterZeilenText.Contains(Comments.CommentILEndeString)))
                {
                    return true;
                }
                if (NeuerZeilenText != null &&
                    (NeuerZeilenText.Contains(Comments.CommentILStartString) || NeuerZeilenText.Contains(Comments.CommentILEndeString)))
                {
                    return true;
                }
                if (ZeilenTextDanach != null &&
                    (ZeilenTextDanach.Contains(Comments.CommentILStartString) || ZeilenTextDanach.Contains(Comments.CommentILEndeString)))
                {
                    return true;
                }
            }
            for (zeile = AnfangsZeile; zeile <= EndZeile; zeile++)
            {
                zeilenText = Zeilen[zeile].ToUpper();
                if (zeilenText.Contains("$ONTEXT") || zeilenText.Contains("$OFFTEXT"))
                {
                    return true;
                }
            }
            // The old, new and following line text are checked too, because a marker may have been
            // removed from the live lines.
            if (AlterZeilenText != null &&
                (AlterZeilenText.ToUpper() == "$ONTEXT" || AlterZeilenText.ToUpper() == "$OFFTEXT"))
            {
                return true;
            }
            if (NeuerZeilenText != null &&
                (NeuerZeilenText.ToUpper() == "$ONTEXT" || NeuerZeilenText.ToUpper() == "$OFFTEXT"))
            {
                return true;
            }
            if (ZeilenTextDanach != null &&
                (ZeilenTextDanach.ToUpper() == "$ONTEXT" || ZeilenTextDanach.ToUpper() == "$OFFTEXT"))
            {
                return true;
            }
            // Region markers only count at the line start after the comment char, so StartsWith is
            // used, not Contains.
            regionStart = Comments.CommentFirstPlaceChar.ToString() + Comments.RegionStartString;
            regionEnde = Comments.CommentFirstPlaceChar.ToString() + Comments.RegionEndString;
            for (zeile = AnfangsZeile; zeile <= EndZeile; zeile++)
            {
                zeilenText = Zeilen[zeile].ToUpper();
                if (zeilenText.StartsWith(regionStart) || zeilenText.StartsWith(regionEnde))
                {
                    return true;
                }
            }
            if (AlterZeilenText != null &&
                (AlterZeilenText.ToUpper() == regionStart || AlterZeilenText.ToUpper() == regionEnde))
            {
                return true;
            }
            if (NeuerZeilenText != null &&
                (NeuerZeilenText.ToUpper() == regionStart || NeuerZeilenText.ToUpper() == regionEnde))
            {
                return true;
            }
            if (ZeilenTextDanach != null &&
                (ZeilenTextDanach.ToUpper() == regionStart || ZeilenTextDanach.ToUpper() == regionEnde))
            {
                return true;
            }
            return false;
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool KommentarPositionenAktualisieren()
        {
            bool ergebnis;
            int startIndex, endIndex;
            int index;
            GmsManager.CommentPositionenStruct kommentar;
            int laenge;
            int zeilenAenderung, spaltenAenderung, endZeilenAenderung, endSpaltenAenderung;
            int startErgebnis;
            GmsManager.ErhoehenLoeschenEnum endeErgebnis;
            ergebnis = KommentarStrukturGeaendert();
            SearchAndReplace.BinarySearchCompare.MEPINDFJJPJABPDDFKGAKCMBCMBDIBCEGOJH
                (CommentPositionenListe, AnfangsZeile, out startIndex, out endIndex, false);
            // Shifts every stored comment from the first one touching the edited line to the end
            // of the list. Each one also checks whether the edit touched it.
            for (index = GmsManager.MathBase.Max(startIndex, 0); index < CommentPositionenListe.Count; index++)
            {
                kommentar = CommentPositionenListe[index];
                // A comment beyond the text means lines were cut from the end, so everything must
                // be rebuilt.
                if (kommentar.ZeilenNrStart >= Zeilen.Count)
                {
                    return true;
                }
                laenge = WorkspaceCore.TextPassBase.IELJGDIJJIGPADHLPBMMMKCMHLKDNEDAHKAJ
                    (kommentar, Comments, Zeilen[kommentar.ZeilenNrStart], kommentar.ZeilenNrStart);
                // Comments on or before the edited line are flagged when the edit column falls
                // inside them or within one marker length of their ends.
                if (kommentar.ZeilenNrStart <= AnfangsZeile)
                {
                    if (kommentar.ZeilenNrStart == AnfangsZeile && kommentar.PositionInZeileStart >= SuchStartSpalte &&
                        (kommentar.ZeilenNrEnde != AnfangsZeile ||
                         (AlterZeilenText != null && kommentar.PositionInZeileEnde <= SuchStartSpalte + AlterZeilenText.Length)))
                    {
                        ergebnis = true;
                    }
                    if (kommentar.ZeilenNrStart == AnfangsZeile && kommentar.PositionInZeileStart <= AenderungStartSpalte + laenge &&
                        (kommentar.ZeilenNrEnde != AnfangsZeile || kommentar.PositionInZeileEnde >= EndeSpalte - laenge))
                    {
                        ergebnis = true;
                    }
                    if (kommentar.ZeilenNrStart != AnfangsZeile && kommentar.ZeilenNrEnde == AnfangsZeile &&
                        kommentar.PositionInZeileEnde >= EndeSpalte - laenge)
                    {
                        ergebnis = true;
                    }
                }
                zeilenAenderung = 0;
                spaltenAenderung = 0;
                startErgebnis = 0;
                if (kommentar.StartExistiertTrue)
                {
                    startErgebnis = (int)WorkspaceCore
                        .TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO
                        (AnfangsZeile, AktuelleZeile,
                        KommentarSpalte, EndeSpalte,
                        AenderungStartSpalte, AenderungEndSpalte,
                        EingefuegteZeilen, GeloeschteZeilen,
                        AlteZeilenAnzahl, NeueZeilenAnzahl,
                        AlteSpaltenAnzahl, NeueSpaltenAnzahl,
                        KommentarUeberBereichTrue, true, kommentar.ZeilenNrStart, kommentar.PositionInZeileStart,
                        kommentar.PositionInZeileStart, out zeilenAenderung, out spaltenAenderung);
                }
                endZeilenAenderung = 0;
                endSpaltenAenderung = 0;
                endeErgebnis = kommentar.EndeExistiertTrue
                    ? WorkspaceCore
                        .TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(
                            AnfangsZeile, AktuelleZeile,
                            KommentarSpalte, EndeSpalte,
                            AenderungStartSpalte, AenderungEndSpalte,
                            EingefuegteZeilen, GeloeschteZeilen,
                            AlteZeilenAnzahl, NeueZeilenAnzahl,
                            AlteSpaltenAnzahl, NeueSpaltenAnzahl,
                            KommentarUeberBereichTrue, true, kommentar.ZeilenNrEnde,
                            kommentar.PositionInZeileEnde, kommentar.PositionInZeileEnde, out endZeilenAenderung, out endSpaltenAenderung)
                    : default(GmsManager.ErhoehenLoeschenEnum);
                // 2 is the numeric value of a delete result; the start result is kept as an int.
                if (startErgebnis == 2 || endeErgebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen)
                {
                    ergebnis = true;
                }
                if (startErgebnis == 1)
                {
                    kommentar.ZeilenNrStart += zeilenAenderung;
                    kommentar.PositionInZeileStart += spaltenAenderung;
                }
                if (endeErgebnis == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte)
                {
                    // The line change is added to ZeilenNrEnde, the column change to the end column.
                    kommentar.ZeilenNrEnde += endZeilenAenderung;
                    kommentar.PositionInZeileEnde += endSpaltenAenderung;
                }
            }
            return ergebnis;
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BetroffeneKommentareAusschneiden
            (ref List<GmsManager.CommentPositionenStruct> liste, out int anfangsIndex, out List<GmsManager.CommentPositionenStruct> ausgeschnitten)
        {
            int endIndex;              // last comment in range
            int anfang;                  // range start
            anfangsIndex = -1;
            ausgeschnitten = new List<GmsManager.CommentPositionenStruct>();
            // A false result means no comment structure changed; the stored positions were already
            // shifted, so no re-scan is needed.
            KommentareIgnorierenTrue = KommentarPositionenAktualisieren() == false;
            if (KommentareIgnorierenTrue)
            {
                return;
            }
            // Finds the first comment at or after the change start. For a single-line edit the
            // search column is EndeSpalte, otherwise the whole line from 0.
            anfangsIndex = KommentarPositionSuchen(liste, Comments,
                                                   Zeilen[AnfangsZeile],
                                                   AnfangsZeile, // Anfang
                AnfangsZeile == EndZeile
                ? EndeSpalte : 0,
                0, liste.Count - 1, false);
            // The last comment at or before the change end; int.MaxValue takes the whole end line.
            endIndex = KommentarPositionSuchen(liste, Comments,
                                               Zeilen[EndZeile],
                                               EndZeile,
                AnfangsZeile == EndZeile
                ? AenderungStartSpalte : int.MaxValue,
                0, liste.Count - 1, true);  // letzte Position im Suchbereich
            // An empty range is only kept in a full rebuild, and only when the entry at the start
            // index lies inside the edited lines.
            if (anfangsIndex > endIndex)
            {
                if (!VollstaendigNeuTrue || liste.Count <= anfangsIndex ||
                    liste[anfangsIndex].ZeilenNrStart < AnfangsZeile || liste[anfangsIndex].ZeilenNrStart > EndZeile)
                {
                    return;
                }
                endIndex = anfangsIndex;
            }
            if (anfangsIndex == -1)
            {
                anfangsIndex = anfangsIndex + 1;
            }
            // The first entry may end before the changed lines; it stays in the list.
            anfang = liste[anfangsIndex].ZeilenNrEnde < AnfangsZeile ? anfangsIndex + 1 : anfangsIndex;  // endet vor Anfang
            // An insert-style index can equal Count; clamp it before GetRange.
            if (endIndex == liste.Count)
            {
                endIndex--;
            }
            if (anfang <= endIndex)
            {
                ausgeschnitten = liste.GetRange(anfang, endIndex - anfang + 1);
                liste.RemoveRange(anfang, endIndex - anfang + 1);
            }
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BereichUmDeklarationenErweitern
            (GmsManager.CommentPositionenStruct kommentar, List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> DeklarationsSystemNameUndDeklarationenListe_,
             ref int minZeile, ref int maxZeile)
        {
            int erster, letzter;

            // An edit inside a single line that hits a non-region comment sets this flag.
            if (kommentar != null && kommentar.commentTypStart != GmsManager.CommentTyp.RegionStart &&
                AnfangsZeile == EndZeile)
            {
                KommentarGeaendertTrue = true;
            }
            if (DeklarationsSystemNameUndDeklarationenListe_ == null)
            {
                return;
            }
            // Widens the range to whole declarations that overlap its edges: their full span at
            // the bottom, their first line at the top.
            SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(DeklarationsSystemNameUndDeklarationenListe_,
                                                                                                          maxZeile, out erster, out letzter, true);
            if (erster > -1)
            {
                for (int index = erster; index <= letzter; index++)
                {
                    maxZeile = GmsManager.MathBase.Max(maxZeile, DeklarationsSystemNameUndDeklarationenListe_[index]
                        .ZeileSystemNameAbs + DeklarationsSystemNameUndDeklarationenListe_[index].PositionDeklarationsEnde.Item1);
                }
            }
            SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(DeklarationsSystemNameUndDeklarationenListe_,
                                                                                                          minZeile, out erster, out letzter, true);
            if (erster > -1)
            {
                for (int index = erster; index <= letzter; index++)
                {
                    minZeile = GmsManager.MathBase.Min(minZeile, DeklarationsSystemNameUndDeklarationenListe_[index].ZeileSystemNameAbs);
                }
            }
            // Keeps the bound within the line count.
            maxZeile = GmsManager.MathBase.Min(maxZeile, Zeilen.Count);
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KommentareNeuAuswerten
            (DocumentTab quelle, int kommentarIndex, ref List<GmsManager.CommentPositionenStruct> liste)
        {
            int ende;
            List<List<int>> quotesJeZeile;
            List<string> bereichsZeilen;
            int index;          // running index to the comment array index to check for regioning
            int zeile;
            // The edit range grows to cover every cut-out comment, clamped to the last line;
            // non-region comments also set the changed flag.
            for (index = 0; index < liste.Count; index++)
            {
                EndZeile = GmsManager.MathBase.Min
                    (GmsManager.MathBase.Max(EndZeile, liste[index].ZeilenNrEnde), Zeilen.Count - 1);
                AnfangsZeile = GmsManager.MathBase.Min(AnfangsZeile, liste[index].ZeilenNrStart);
                if (liste[index].commentTypStart == GmsManager.CommentTyp.RegionStart)
                {
                    continue;
                }
                KommentarGeaendertTrue = true;
            }
            ende = EndZeile;
            BereichUmDeklarationenErweitern(null, quelle.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, ref AnfangsZeile, ref ende);
            quotesJeZeile = new List<List<int>>();
            for (zeile = AnfangsZeile; zeile <= EndZeile; zeile++)
            {
                quotesJeZeile.Add(new List<int>());
            }
            bereichsZeilen = Zeilen.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH
                (AnfangsZeile, GmsManager.MathBase.Max(EndZeile - AnfangsZeile + 1, 0));
            AnzahlZeichenKumuliert = WorkspaceCore.TextPassBase.IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(bereichsZeilen, 0);
            GesamtText = string.Join("\n", bereichsZeilen);
            // The marker list is handed to the source, filled for the range, then taken back,
            // because the scanner writes into the source's copy.
            quelle.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON = KommentarMarkerJeZeile;
            quelle.LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(AnfangsZeile, EndZeile, GmsManager.ReservedSuchTyp.CommentSuche, Comments);
            KommentarMarkerJeZeile = quelle.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON;
            ZeichenPositionenSammeln(new[] { '\"', '\'' }, kommentarIndex, quotesJeZeile, false, AnfangsZeile, true);
            KommentareAuswerten(quotesJeZeile, kommentarIndex, ref liste, Comments.CommentILEndeString);
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KommentareVorbereiten
            (DocumentTab quelle,
             out int kommentarIndex, out List<GmsManager.CommentPositionenStruct> ausgeschnitten, out List<GmsManager.CodeFoldingPositionStruct> codeFoldings,
             out List<GmsManager.CodeFoldingPositionStruct> zusatzCodeFoldings, out List<List<int>> quotesJeZeile)
        {
            bool neuAngelegt;
            ZeilenSpeicher bereich;
            int zeile;
            quotesJeZeile = new List<List<int>>();
            neuAngelegt = false;
            // First use: one empty marker list per line, so the per-line reset below is not
            // needed.
            if (KommentarMarkerJeZeile == null)
            {
                neuAngelegt = true;
                KommentarMarkerJeZeile = new List<List<Tuple<int, GmsManager.CommentTyp>>>();
                for (zeile = 0; zeile < quelle.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count; zeile++)
                {
                    KommentarMarkerJeZeile.Add(new List<Tuple<int, GmsManager.CommentTyp>>());
                }
            }
            for (zeile = AnfangsZeile; zeile <= EndZeile; zeile++)
            {
                QuotePositionenJeZeile[zeile] = new List<int>();
                QuotesPaareJeZeile[zeile] = new List<Tuple<int, int>>();
                if (!neuAngelegt)
                {
                    KommentarMarkerJeZeile[zeile] = new List<Tuple<int, GmsManager.CommentTyp>>();
                }
            }
            // A full-range edit reuses the line list; otherwise only the affected lines are
            // copied.
            if (AnfangsZeile == 0 && EndZeile == Zeilen.Count - 1)
            {
                bereich = Zeilen;
            }
            else
            {
                bereich = new ZeilenSpeicher(Zeilen.DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP,
                    Zeilen.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(AnfangsZeile, EndZeile - AnfangsZeile + 1));
            }
            AnzahlZeichenKumuliert   // Liste mit NrOfCharsCumulated
                = WorkspaceCore.TextPassBase.IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(bereich, 0);
            GesamtText = bereich.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n");
            int textAnfangsZeile = AnfangsZeile;
            for (zeile = AnfangsZeile; zeile <= EndZeile; zeile++)
            {
                quotesJeZeile.Add(new List<int>());
            }
            // cut the area of list regarding the useful candidates only
            BetroffeneKommentareAusschneiden(ref CommentPositionenListe, out kommentarIndex, out ausgeschnitten);
            // Foldings are adjusted after the comment cut, which can widen AnfangsZeile; both
            // steps use the same range.
            CodeFoldingListeAnpassen(quelle, ref CodeFoldingPositionenListe, out codeFoldings);
            if (ZusatzCodeFoldingTrue)
            {
                CodeFoldingListeAnpassen(quelle, ref ZusatzCodeFoldingPositionenListe, out zusatzCodeFoldings);
            }
            else
            {
                zusatzCodeFoldings = new List<GmsManager.CodeFoldingPositionStruct>();
            }
            ZeichenPositionenSammeln(new[] { '\"', '\'' }, kommentarIndex, quotesJeZeile, false, textAnfangsZeile, true);
            // When no comment structure changed, the marker rescan is skipped.
            if (KommentareIgnorierenTrue)
            {
                return;
            }
            quelle.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON = KommentarMarkerJeZeile;
            quelle.LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(AnfangsZeile, EndZeile, GmsManager.ReservedSuchTyp.CommentSuche, Comments);
            KommentarMarkerJeZeile = quelle.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON;
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool InQuotes(object zeilenText, int zeile, int spalte, object kommentarZeichen, List<Tuple<int, int>> QuotesPaareInDerZeile)
        {
            if (QuotesPaareInDerZeile.Count == 0) // abortive-check
            {
                return false;
            }
            // Unlike PositionIgnorieren, a comment or $ line is treated as not in quotes.
            if (((string)zeilenText).StartsWith((string)kommentarZeichen) || ((string)zeilenText).StartsWith("$"))
            {
                return false;
            }
            for (int index = 0; index < QuotesPaareInDerZeile.Count; index++)  // prüfe, ob die Startposition im Quote liegt.
            {
                if (QuotesPaareInDerZeile[index].Item1 < spalte && QuotesPaareInDerZeile[index].Item2 > spalte)
                {
                    return true;
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool KommentarEndeSuchen
            (ref GmsManager.CommentPositionenStruct kommentar, GmsManager.CommentTyp startTyp, GmsManager.CommentTyp endeTyp, out int endZeile,
            out int endSpalte, ref int markerIndex, string endeString)
        {
            int zeile, position, alterIndex;
            bool ignorieren;
            GmsManager.CommentTyp typ;
            endZeile = Zeilen.Count;
            endSpalte = 0;
            for (zeile = kommentar.ZeilenNrStart; zeile < Zeilen.Count; zeile++)
            {
                for (position = 0; position < KommentarMarkerJeZeile[zeile].Count; position++)
                {
                    if (KommentarMarkerJeZeile[zeile][position].Item2 != endeTyp)
                    {
                        continue;
                    }
                    // On the start line, a marker at or before the start column cannot close this
                    // comment. This rule keeps an end marker that equals the start string from
                    // matching itself.
                    if (zeile == kommentar.ZeilenNrStart && KommentarMarkerJeZeile[zeile][position].Item1 <= kommentar.PositionInZeileStart)
                    {
                        continue;
                    }
                    alterIndex = markerIndex;
                    // An empty text with column 0 makes PositionIgnorieren only check whether the
                    // marker lies inside a known comment or quote pair; markerIndex may advance as
                    // a side effect.
                    ignorieren = PositionIgnorieren(zeile, "", KommentarZeichen, QuotesPaareJeZeile[zeile], CommentPositionenListe, ref markerIndex, 0, true);
                    // Special case: the only stored comment is an Ontext block and the probe
                    // skipped past it, so this block takes that block's end line instead of
                    // searching further.
                    if (ignorieren && kommentar.commentTypStart == GmsManager.CommentTyp.Ontext && markerIndex != alterIndex &&
                        CommentPositionenListe.Count == 1 && CommentPositionenListe[0].commentTypStart == GmsManager.CommentTyp.Ontext)
                    {
                        kommentar.ZeilenNrEnde = CommentPositionenListe[0].ZeilenNrEnde;
                        // PositionInZeileEnde is stored relative to the start column: the end is
                        // put at 32767 minus the start and the "$Ontext" length, so start + end +
                        // keyword length + 1 always sums to 32767. For a start at 0 this gives
                        // 32767 - 0 - 1 - 7 = 32759.
                        kommentar.PositionInZeileEnde = 32767 - kommentar.PositionInZeileStart - 1 - "$Ontext".Length;
                        endSpalte = kommentar.PositionInZeileEnde;
                        return true;
                    }
                    if (ignorieren)
                    {
                        continue;
                    }
                    kommentar.EndeExistiertTrue = true;
                    typ = kommentar.commentTypStart;
                    if (typ == GmsManager.CommentTyp.Ontext)
                    {
                        kommentar.ZeilenNrEnde = zeile;
                        // Same encoding as the single-block case: the end column is a fixed sum
                        // minus the start column, so an Ontext block always reaches past any real
                        // line end.
                        kommentar.PositionInZeileEnde = 32767 - kommentar.PositionInZeileStart - 1 - "$Ontext".Length;
                        markerIndex = 0;
                        endZeile = kommentar.ZeilenNrEnde;
                        endSpalte = kommentar.PositionInZeileEnde;
                        return true;
                    }
                    if (typ == GmsManager.CommentTyp.InlineStart)
                    {
                        kommentar.ZeilenNrEnde = zeile;
                        // An inline comment ends on the last char of its end marker. For example,
                        // a marker at column 10 with a two-char end string gives an end column of
                        // 11.
                        kommentar.PositionInZeileEnde = KommentarMarkerJeZeile[zeile][position].Item1 + endeString.Length - 1;
                        // Continue scanning this line's markers after the end marker; the markers
                        // before it belong to this comment.
                        markerIndex = position + 1;
                        endZeile = kommentar.ZeilenNrEnde;
                        endSpalte = kommentar.PositionInZeileEnde;
                        return true;
                    }
                    if (typ == GmsManager.CommentTyp.RegionStart)
                    {
                        kommentar.ZeilenNrEnde = zeile;
                        // Regions take one more char off than Ontext (the leading comment char),
                        // so start + 1 + 1 + marker length + end = 32767.
                        kommentar.PositionInZeileEnde = 32767 - kommentar.PositionInZeileStart - 1 - 1 - Comments.RegionStartString.Length;
                        markerIndex = 0;
                        return true;
                    }
                    return true;
                }
            }
            return false;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KommentarEndeBestimmen
            (ref GmsManager.CommentPositionenStruct kommentar, out int endZeile, out int endSpalte, ref int markerIndex, string endeString)
        {
            GmsManager.CommentTyp endeTyp;
            endZeile = Zeilen.Count;
            endSpalte = 0;
            switch (kommentar.commentTypStart)
            {
                case GmsManager.CommentTyp.EOL:
                    kommentar.EndeExistiertTrue = true;
                    kommentar.ZeilenNrEnde = kommentar.ZeilenNrStart;
                    // EOL comments run to the line end. The end column is stored as 1073741823
                    // minus the start and the marker length, so it always lies past any real
                    // column while start + end stays in int range.
                    kommentar.PositionInZeileEnde = 1073741823 - kommentar.PositionInZeileStart - Comments.CommentEOLString.Length - 1;
                    endZeile = kommentar.ZeilenNrEnde;
                    endSpalte = kommentar.PositionInZeileEnde;
                    markerIndex = KommentarMarkerJeZeile[endZeile].Count;
                    return;
                case GmsManager.CommentTyp.Ontext:
                    endeTyp = GmsManager.CommentTyp.Offtext;
                    break;
                case GmsManager.CommentTyp.InlineStart:
                    endeTyp = GmsManager.CommentTyp.InlineEnde;
                    break;
                case GmsManager.CommentTyp.RegionStart:
                    endeTyp = GmsManager.CommentTyp.RegionEnde;
                    break;
                default:
                    return;
            }
            if (!KommentarEndeSuchen(ref kommentar, kommentar.commentTypStart, endeTyp, out endZeile, out endSpalte, ref markerIndex, endeString))
            {
                // No closing marker up to the last line: the comment stays open to the end of the
                // text, one past the last valid line index.
                kommentar.ZeilenNrEnde = Zeilen.Count;
                kommentar.PositionInZeileEnde = 0;
                markerIndex = 0;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void QuotesImKommentarEntfernen
            (GmsManager.CommentPositionenStruct kommentar, int kommentarIndex)
        {
            int letzteZeile;
            int zeile;
            int index;
            letzteZeile = GmsManager.MathBase.Min(kommentar.ZeilenNrEnde, Zeilen.Count - 1);
            // Lines fully inside the comment lose all their quotes. The end line keeps only quotes
            // at or after the comment end.
            for (zeile = GmsManager.MathBase.Min(kommentar.ZeilenNrStart, EndZeile); zeile < letzteZeile; zeile++)
            {
                QuotesPaareJeZeile[zeile] = new List<Tuple<int, int>>();
                QuotePositionenJeZeile[zeile] = new List<int>();
            }
            // An open-ended comment has no end line to trim.
            if (kommentar.ZeilenNrEnde >= Zeilen.Count)
            {
                return;
            }
            for (index = QuotesPaareJeZeile[kommentar.ZeilenNrEnde].Count - 1; index >= 0; index--)
            {
                if (QuotesPaareJeZeile[kommentar.ZeilenNrEnde][index].Item1 < kommentar.PositionInZeileEnde)
                {
                    QuotesPaareJeZeile[kommentar.ZeilenNrEnde].RemoveAt(index);
                }
            }
            for (index = QuotePositionenJeZeile[kommentar.ZeilenNrEnde].Count - 1; index >= 0; index--)
            {
                if (QuotePositionenJeZeile[kommentar.ZeilenNrEnde][index] < kommentar.PositionInZeileEnde)
                {
                    QuotePositionenJeZeile[kommentar.ZeilenNrEnde].RemoveAt(index);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool KollidiertMitKommentar
            (int startZeile, int endZeile, int startSpalte, int endSpalte, int index)
        {
            if (index >= CommentPositionenListe.Count || index < 0)
            {
                return false;
            }
            // A stored comment collides if it starts inside the new span: after the start point
            // and at or before the end point.
            if (!(CommentPositionenListe[index].ZeilenNrStart == startZeile && CommentPositionenListe[index].PositionInZeileStart >= startSpalte) &&
                CommentPositionenListe[index].ZeilenNrStart <= startZeile)
            {
                return false;
            }
            if (CommentPositionenListe[index].ZeilenNrStart == endZeile && CommentPositionenListe[index].PositionInZeileStart <= endSpalte)
            {
                return true;
            }
            return CommentPositionenListe[index].ZeilenNrStart < endZeile;
        }
        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KollidierendeKommentareEntfernen
            (int startZeile, int endZeile, int startSpalte, int endSpalte, ref int index)
        {
            int position;    // save pos for removing on higher columns during array crawlng
            if (CommentPositionenListe.Count > index)
            {
                // Entries before the index are removed first, moving the index down. Then entries
                // at the index are removed until none collides. Each removal widens the rescan
                // start.
                while (KollidiertMitKommentar(startZeile, endZeile, startSpalte, endSpalte, index - 1))
                {
                    AnfangsZeile = GmsManager.MathBase.Min(AnfangsZeile, CommentPositionenListe[index - 1].ZeilenNrStart);
                    CommentPositionenListe.RemoveAt(index - 1);
                    index = index - 1;
                }
                position = index;
                while (KollidiertMitKommentar(startZeile, endZeile, startSpalte, endSpalte, position))
                {
                    AnfangsZeile = GmsManager.MathBase.Min(AnfangsZeile, CommentPositionenListe[position].ZeilenNrStart);
                    CommentPositionenListe.RemoveAt(position);
                }
                return;
            }
            // An index past the list end checks the tail of the list instead.
            while (KollidiertMitKommentar(startZeile, endZeile, startSpalte, endSpalte, CommentPositionenListe.Count - 1))
            {           // remove other structs at the end of the list
                AnfangsZeile = GmsManager.MathBase.Min(AnfangsZeile, CommentPositionenListe[CommentPositionenListe.Count - 1].ZeilenNrStart);
                CommentPositionenListe.RemoveAt(CommentPositionenListe.Count - 1);
                index = index - 1;
            }
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int LetzteRegionSuchen
            (List<GmsManager.CodeFoldingPositionStruct> CodeFoldingPositionenListe_, int zeile)
        {
            int erster, letzter;
            // Takes the last region folding at or before the line, so a region end closes the
            // nearest open region.
            SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(CodeFoldingPositionenListe_, zeile, out erster, out letzter, false, true);     // search for line after existence or the next entry found
            for (int index = letzter; index >= 0; index--)
            {
                if (CodeFoldingPositionenListe_[index].CodeFoldingType == GmsManager.CodeFoldingType.Region)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ScanStepResult KommentarMarkerAuswerten(Tuple<int, GmsManager.CommentTyp>
             AktuellerComment, ref int zeile, ref int spalte, ref int markerIndex, ref List<GmsManager.CommentPositionenStruct> liste, ref int kommentarIndex, string endeString,
            List<int> QuotesInDerZeile, ref int quoteIndex)
        {
            int alterQuoteIndex = quoteIndex;
            GmsManager.CommentPositionenStruct kommentar = new GmsManager.CommentPositionenStruct();         // temporär, ggf. in Comment-Liste zu übertragen.
            if (KommentareIgnorierenTrue == false)
            {
                switch (AktuellerComment.Item2)
                {
                    // An end marker with no matching start becomes an entry with only an end, and
                    // the start type is filled in.
                    case GmsManager.CommentTyp.Offtext:         //EndeOffText
                    case GmsManager.CommentTyp.InlineEnde:     //EndeInline
                    case GmsManager.CommentTyp.RegionEnde:      //EndeRegionBlock
                        kommentar.StartExistiertTrue = false;
                        kommentar.EndeExistiertTrue = true;
                        switch (AktuellerComment.Item2)
                        {
                            case GmsManager.CommentTyp.Offtext:
                                kommentar.commentTypStart = GmsManager.CommentTyp.Ontext;
                                break;
                            case GmsManager.CommentTyp.InlineEnde:
                                kommentar.commentTypStart = GmsManager.CommentTyp.InlineStart;
                                break;
                            case GmsManager.CommentTyp.RegionEnde:
                                kommentar.commentTypStart = GmsManager.CommentTyp.RegionStart;
                                break;
                        }
                        kommentar.ZeilenNrStart = zeile;
                        kommentar.ZeilenNrEnde = zeile;
                        kommentar.PositionInZeileStart = AktuellerComment.Item1;
                        kommentar.PositionInZeileEnde = AktuellerComment.Item1;
                        // A region end moves the end of the nearest region folding above it to
                        // this line.
                        if (AktuellerComment.Item2 == GmsManager.CommentTyp.RegionEnde)    // Codefolding-Ende in letzte Zeile setzen:
                        {
                            int regionIndex;
                            regionIndex = LetzteRegionSuchen(CodeFoldingPositionenListe, zeile);
                            if (regionIndex > -1)
                            {
                                CodeFoldingPositionenListe[regionIndex].ZeilenNrEnde = zeile;
                            }
                            if (ZusatzCodeFoldingTrue)
                            {
                                regionIndex = LetzteRegionSuchen(ZusatzCodeFoldingPositionenListe, zeile);
                                if (regionIndex > -1)
                                {
                                    ZusatzCodeFoldingPositionenListe[regionIndex].ZeilenNrEnde = zeile;
                                }
                            }
                        }
                        break;
                    default:
                        kommentar.StartExistiertTrue = true;
                        kommentar.commentTypStart = AktuellerComment.Item2;
                        kommentar.ZeilenNrStart = zeile;
                        kommentar.PositionInZeileStart = AktuellerComment.Item1;
                        int neueZeile = zeile;
                        kommentarIndex = KommentarPositionSuchen(CommentPositionenListe,
                                                                 Comments, Zeilen[kommentar.ZeilenNrStart],
                                                                 kommentar.ZeilenNrStart,
                                                                 kommentar.PositionInZeileStart, 0, CommentPositionenListe.Count - 1, false);
                        // falls Start innerhalb eines vorhandenen Kommentars liegt: gar nix machen
                        if (kommentarIndex < CommentPositionenListe.Count && kommentarIndex >= 0)
                        {
                            if ((CommentPositionenListe[kommentarIndex].ZeilenNrStart == kommentar.ZeilenNrStart &&
                                 CommentPositionenListe[kommentarIndex].PositionInZeileStart <= spalte) ||
                                CommentPositionenListe[kommentarIndex].ZeilenNrStart < kommentar.ZeilenNrStart)
                            {
                                if ((CommentPositionenListe[kommentarIndex].ZeilenNrEnde == kommentar.ZeilenNrStart &&
                                     CommentPositionenListe[kommentarIndex].PositionInZeileEnde >= spalte) ||
                                    CommentPositionenListe[kommentarIndex].ZeilenNrEnde > kommentar.ZeilenNrStart)
                                {
                                    return ScanStepResult.Error;
                                }
                            }
                        }
                        // falls StartPos innerhalb von Quotes liegt: ignoriere:
                        if (InQuotes(Zeilen[kommentar.ZeilenNrStart],
                            kommentar.ZeilenNrStart, kommentar.PositionInZeileStart, KommentarZeichen, QuotesPaareJeZeile[kommentar.ZeilenNrStart]))
                        {
                            return ScanStepResult.Error;
                        }
                        KommentarEndeBestimmen(ref kommentar, out neueZeile, out spalte, ref markerIndex, endeString);
                        // Regions do not enter the comment list; they only produce foldings below.
                        if (AktuellerComment.Item2 != GmsManager.CommentTyp.RegionStart)   // falls normaler Kommentar:
                        {
                            KollidierendeKommentareEntfernen(kommentar.ZeilenNrStart, kommentar.ZeilenNrEnde, kommentar.PositionInZeileStart, kommentar.PositionInZeileEnde, ref kommentarIndex);
                            if (CommentPositionenListe.Count <= kommentarIndex)     // ans Listenende
                            {
                                CommentPositionenListe.Add(kommentar);
                            }
                            else                      // an Position wie gefunden
                            {
                                CommentPositionenListe.Insert(kommentarIndex, kommentar);
                            }

                            MinZeile = GmsManager.MathBase.Min
                                (MinZeile, kommentar.ZeilenNrStart);
                            MaxZeile = GmsManager.MathBase.Max
                                (MaxZeile, kommentar.ZeilenNrEnde);
                            BereichUmDeklarationenErweitern
                                (kommentar, DeklarationsListe,   // Bezogen auf Variablentabelle ...
                                    ref MinZeile, ref MaxZeile);
                            QuotesImKommentarEntfernen(kommentar, kommentarIndex);
                        }
                        if (AktuellerComment.Item2 == GmsManager.CommentTyp.Ontext ||
                            AktuellerComment.Item2 == GmsManager.CommentTyp.RegionStart)
                        {
                            CodeFoldingEintragAktualisieren(CodeFoldingPositionenListe, kommentar);
                            CodeFoldingEintragAktualisieren(ZusatzCodeFoldingPositionenListe, kommentar);
                        }
                        // Moves past the new entry and any end-only entries, so the next start
                        // search begins at a real start.
                        kommentarIndex++;
                        while (kommentarIndex < CommentPositionenListe.Count)
                        {
                            if (CommentPositionenListe[kommentarIndex].StartExistiertTrue)
                            {
                                break;
                            }
                            kommentarIndex++;
                        }
                        if (AktuellerComment.Item2 != GmsManager.CommentTyp.RegionStart)   // falls normaler Kommentar:
                        {
                            // A comment that spans lines moves scanning to its end line. Past the
                            // range end, evaluation stops.
                            if (KommentareIgnorierenTrue == false && neueZeile != zeile)    // ganze neue logische Zeile
                            {
                                zeile = neueZeile;
                                quoteIndex = QuotesInDerZeile.Count;
                                if (zeile > EndZeile)
                                {
                                    if (EndZeile > Zeilen.Count - 1)
                                    {
                                        EndZeile =
                                            Zeilen.Count - 1;
                                    }
                                    zeile = EndZeile;
                                    return ScanStepResult.EndeGefunden;
                                }
                            }
                            else                        // falls Quotes dazwischen, wieder zurücksetzen:
                            {
                                // Same line: the quote cursor goes back to the quote just before
                                // the comment end, but never below where it started.
                                for (int quote = quoteIndex; quote < QuotesInDerZeile.Count; quote++)
                                {
                                    if (QuotesInDerZeile[quote] > spalte)
                                    {
                                        quoteIndex = GmsManager.MathBase.Max(quote - 1, alterQuoteIndex);
                                        return ScanStepResult.OK;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            return ScanStepResult.OK;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<int> AbschnittHolen(List<int> AnzahlZeichenKumuliertGesamt, int start)
        {
            // Returns up to 100 cumulative counts from start; fewer at the end of the list.
            int anzahl = GmsManager.MathBase.Min(start + 100, AnzahlZeichenKumuliertGesamt.Count) - start;
            return AnzahlZeichenKumuliertGesamt.GetRange(start, anzahl);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ZeichenPositionenSammeln(char[] zeichen, int kommentarIndex, List<List<int>> FillList, bool pruefenTrue, int zeilenOffset, bool ohneOffsetTrue)
        {
            int abschnittStart = 0;
            int abschnittEnde = 100;
            List<int> abschnitt = AbschnittHolen(AnzahlZeichenKumuliert, 0);
            bool weiter = true;
            int position = -1;
            int index = kommentarIndex;
            while (weiter)
            {
                // Finds every quote char in the joined text. The cumulative counts map each hit
                // back to its line and column, one block of 100 lines at a time.
                position = GesamtText.IndexOfAny(zeichen, position + 1);
                if (position == -1)
                {
                    weiter = false;
                    continue;
                }
                // Moves to the block that contains the hit position.
                while (AnzahlZeichenKumuliert.Count > abschnittEnde && AnzahlZeichenKumuliert[abschnittEnde] <= position)
                {
                    abschnittStart += 100;
                    abschnitt = AbschnittHolen(AnzahlZeichenKumuliert, abschnittStart);
                    abschnittEnde = abschnittStart + abschnitt.Count;
                }
                try
                {
                    int zeile = WorkspaceCore.TextPassBase.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(position, abschnitt);
                    zeile += abschnittStart;
                    // Hits beyond the line list are skipped.
                    if (zeile + zeilenOffset < Zeilen.Count && zeile < AnzahlZeichenKumuliert.Count)
                    {
                        int spalte = position - AnzahlZeichenKumuliert[zeile];
                        if (!PositionIgnorieren(zeilenOffset + zeile, Zeilen[zeile + zeilenOffset], KommentarZeichen, QuotesPaareJeZeile[zeile],
                            CommentPositionenListe, ref index, spalte, pruefenTrue))
                        {
                            FillList[zeile + (ohneOffsetTrue ? 0 : zeilenOffset)].Add(spalte);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A lookup error is logged and the scan stops; quotes found so far are kept.
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error S1000a", GmsManager.Severity.Normal, false);
                    break;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ScanStepResult ZeileMitQuotesAuswerten(string zeilenText, ref int zeile, ref int spalte, string endeString,
            List<int> QuotesInDerZeile, List<Tuple<int, GmsManager.CommentTyp>> CommentTypenInDerZeile, ref Tuple<int, GmsManager.CommentTyp> marker,
            ref List<GmsManager.CommentPositionenStruct> liste, ref int markerIndex, ref int kommentarIndex)
        {
            // The -2 and -1 start values let the first quote be processed; the pair keeps a marker
            // from being re-run on the same quote.
            int vorletzterQuote = -2;
            int letzterQuote = -1;
            for (int quoteIndex = 0; quoteIndex < QuotesInDerZeile.Count; quoteIndex++)
            {
                int quotePosition = QuotesInDerZeile[quoteIndex];
                if (marker != null && marker.Item1 < quotePosition && vorletzterQuote != quoteIndex)
                {
                    if (KommentarMarkerBisQuoteAuswerten(ref zeile, ref spalte, endeString, QuotesInDerZeile, ref CommentTypenInDerZeile, ref marker,
                        ref quotePosition, ref quoteIndex, ref liste, ref markerIndex, ref kommentarIndex) == ScanStepResult.EndeGefunden)
                    {
                        return ScanStepResult.EndeGefunden;
                    }
                    vorletzterQuote = letzterQuote;
                    letzterQuote = quoteIndex;
                    // The same quote is handled again after the markers before it are done.
                    quoteIndex--;
                }
                else
                {
                    char quoteZeichen = zeilenText[QuotesInDerZeile[quoteIndex]];
                    bool gefunden = false;
                    Tuple<int, int> paar;
                    bool hinterMarker;
                    for (int naechster = quoteIndex + 1; naechster < QuotesInDerZeile.Count && !gefunden; naechster++)
                    {
                        if (zeilenText[QuotesInDerZeile[naechster]] == quoteZeichen)
                        {
                            gefunden = true;
                            QuotesPaareJeZeile[zeile].Add(new Tuple<int, int>(QuotesInDerZeile[quoteIndex], QuotesInDerZeile[naechster]));
                            quoteIndex = naechster;
                        }
                    }
                    if (!gefunden)
                    {
                        // An unclosed quote runs to the end of the line.
                        QuotesPaareJeZeile[zeile].Add(new Tuple<int, int>(QuotesInDerZeile[quoteIndex], Zeilen[zeile].Length));
                    }
                    quotePosition = QuotesInDerZeile[quoteIndex];
                    paar = QuotesPaareJeZeile[zeile][QuotesPaareJeZeile[zeile].Count - 1];
                    // Comments that overlap a string are dropped.
                    KollidierendeKommentareEntfernen(zeile, zeile, paar.Item1, paar.Item2, ref kommentarIndex);
                    hinterMarker = marker != null && marker.Item1 > quotePosition;
                    // Markers inside or before the quote are skipped.
                    while (!hinterMarker && markerIndex < CommentTypenInDerZeile.Count)
                    {
                        markerIndex = markerIndex + 1;
                        if (markerIndex < CommentTypenInDerZeile.Count)
                        {
                            marker = CommentTypenInDerZeile[markerIndex];
                            hinterMarker = marker.Item1 > quotePosition;
                        }
                    }
                    // After the last quote, the markers left on the line are evaluated up to the
                    // line end.
                    if (marker != null && quoteIndex + 1 >= QuotesInDerZeile.Count)
                    {
                        quotePosition = zeilenText.Length;
                        if (KommentarMarkerBisQuoteAuswerten(ref zeile, ref spalte, endeString, QuotesInDerZeile, ref CommentTypenInDerZeile, ref marker,
                            ref quotePosition, ref quoteIndex, ref liste, ref markerIndex, ref kommentarIndex) == ScanStepResult.EndeGefunden)
                        {
                            return ScanStepResult.EndeGefunden;
                        }
                    }
                }
            }
            return ScanStepResult.OK;
        }

        /// <summary> Code-Foldings: code evaluating
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ScanStepResult KommentareAuswerten
            (List<List<int>> QuotesJeZeile, int startIndex,
            ref List<GmsManager.CommentPositionenStruct> liste, string endeString)
        {
            int kommentarIndex;
            int spalte;
            int markerIndex;
            kommentarIndex = startIndex;
            spalte = 0;
            markerIndex = 0;
            // Markers are consumed line by line. Evaluation may move zeile forward past a
            // multi-line comment, and markerIndex resets for each new line.
            for (int zeile = AnfangsZeile; zeile <= EndZeile; zeile++)
            {
                List<int> quotes = QuotesJeZeile[zeile - AnfangsZeile];       // Quotesliste
                List<Tuple<int, GmsManager.CommentTyp>> marker = KommentarMarkerJeZeile[zeile];
                if (quotes.Count > 0 || marker.Count > 0)
                {
                    string ZeilenString = Zeilen[zeile].ToUpper();
                    // Whole-line comments are skipped unless they are region markers or match the
                    // helper check.
                    if (WorkspaceCore.TextPassBase.OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(Comments, ZeilenString) ||
                        ZeilenString.StartsWith(KommentarZeichen) == false ||
                        ZeilenString.StartsWith(Comments.CommentFirstPlaceChar.ToString() +
                                                Comments.RegionStartString.ToUpper()) ||
                        ZeilenString.StartsWith(Comments.CommentFirstPlaceChar.ToString() +
                                                Comments.RegionEndString.ToUpper()))
                    {
                        Tuple<int, GmsManager.CommentTyp> aktuellerMarker = marker.Count > markerIndex ? marker[markerIndex] : null;
                        if (quotes.Count == 0)       // falls keine Anfuehrungsstriche in der aktuellen Zeile existieren:
                        {
                            if (KommentareIgnorierenTrue == false)
                            {
                                int quoteIndex = 0;
                                // With no quotes, the stop position lies past the line end, so
                                // every marker on the line is handled.
                                int quotePosition = ZeilenString.Length + 1;
                                if (KommentarMarkerBisQuoteAuswerten(ref zeile, ref spalte, endeString, quotes, ref marker,
                                    ref aktuellerMarker, ref quotePosition, ref quoteIndex, ref liste, ref markerIndex, ref kommentarIndex) == ScanStepResult.EndeGefunden)
                                {
                                    return ScanStepResult.EndeGefunden;
                                }
                            }
                        }
                        else if (ZeileMitQuotesAuswerten(ZeilenString, ref zeile, ref spalte, endeString, quotes, marker,
                            ref aktuellerMarker, ref liste, ref markerIndex, ref kommentarIndex) == ScanStepResult.EndeGefunden)
                        {
                            return ScanStepResult.EndeGefunden;
                        }
                    }
                }
                markerIndex = 0;
            }
            return ScanStepResult.OK;
        }
    }
}
