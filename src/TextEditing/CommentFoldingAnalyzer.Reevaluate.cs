using System;
using System.Collections.Generic;
using System.Linq;

namespace TextEditing
{
    internal partial class CommentFoldingAnalyzer
    {
        /// <summary>
        /// Re-evaluates comments, quotes and code foldings for an edit. The edit is described in
        /// the same order as for the shift calculation (rows, columns, row counts, word counts);
        /// the lists of the source are updated and handed back by ref. The first row of the
        /// changed range and its last row (widened by the comments and declarations met) are
        /// returned, with whether a comment changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CommentFoldingAnalyzer(object verwaltung, GmsManager.CommentsStruct comments, HighlightedDocumentTab quelle, ZeilenSpeicher zeilen,
            int geloeschteZeilen, int eingefuegteZeilen, ref int anfangsZeile, int aktuelleZeile, int endZeile, out int maxZeile, int endeSpalte, int aenderungStartSpalte, int aenderungEndSpalte,
            ref List<List<Tuple<int, int>>> quotesPaare, ref List<List<int>> quotePositionen, ref List<List<Tuple<int, GmsManager.CommentTyp>>> kommentarMarker,
            ref List<GmsManager.CommentPositionenStruct> kommentare, ref List<GmsManager.CodeFoldingPositionStruct> codeFoldings, ref List<GmsManager.CodeFoldingPositionStruct> zusatzCodeFoldings,
            out bool kommentarGeaendert, string neuerZeilenText, string alterZeilenText, string[] neueZeilen, string[] alteZeilen, string zeilenTextDanach, int zeilenEnde,
            bool kommentarUeberBereich, bool vollstaendigNeu)
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
            Verwaltung = verwaltung as AppShell.MainForm;
            Comments = comments;
            KommentarZeichen = comments.CommentFirstPlaceChar.ToString();
            Zeilen = zeilen;
            DeklarationsListe = quelle.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;
            GeloeschteZeilen = geloeschteZeilen;
            EingefuegteZeilen = eingefuegteZeilen;
            AnfangsZeile = anfangsZeile;
            AktuelleZeile = aktuelleZeile;
            KommentarSpalte = endZeile;
            // The range ends at the last changed row; a single-row edit has equal start and end.
            EndZeile = GmsManager.MathBase.Min(GmsManager.MathBase.Max(anfangsZeile, endZeile), zeilen.Count - 1);
            EndeSpalte = endeSpalte;
            AenderungStartSpalte = aenderungStartSpalte;
            AenderungEndSpalte = aenderungEndSpalte;
            SuchStartSpalte = aenderungStartSpalte;
            DocumentTab.DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE(neueZeilen, alteZeilen, out NeueZeilenAnzahl, out NeueSpaltenAnzahl, out AlteZeilenAnzahl, out AlteSpaltenAnzahl);
            NeuerZeilenText = neuerZeilenText;
            AlterZeilenText = alterZeilenText;
            ZeilenTextDanach = zeilenTextDanach;
            KommentarUeberBereichTrue = kommentarUeberBereich;
            VollstaendigNeuTrue = vollstaendigNeu;
            MinZeile = AnfangsZeile;
            MaxZeile = GmsManager.MathBase.Max(EndZeile, zeilenEnde);
            // Without stored lists (first evaluation: missing, or still empty as the document
            // hands them over before its first analysis) one empty entry per line is made.
            QuotesPaareJeZeile = quotesPaare?.Count > 0 ? quotesPaare : NeueZeilenListe<Tuple<int, int>>();
            QuotePositionenJeZeile = quotePositionen?.Count > 0 ? quotePositionen : NeueZeilenListe<int>();
            KommentarMarkerJeZeile = kommentarMarker?.Count > 0 ? kommentarMarker : null;
            CommentPositionenListe = kommentare ?? new List<GmsManager.CommentPositionenStruct>();
            CodeFoldingPositionenListe = codeFoldings ?? new List<GmsManager.CodeFoldingPositionStruct>();
            // The second folding list belongs to a second view; it is only kept when there is one.
            ZusatzCodeFoldingTrue = zusatzCodeFoldings != null;
            ZusatzCodeFoldingPositionenListe = zusatzCodeFoldings;

            KommentareVorbereiten(quelle, out int kommentarIndex, out List<GmsManager.CommentPositionenStruct> ausgeschnitten, out _, out _, out _);
            // With no change of the comment structure the shifted positions stand; otherwise the
            // range grows over the cut-out comments and is evaluated again.
            if (!KommentareIgnorierenTrue)
            {
                KommentareNeuAuswerten(quelle, kommentarIndex, ref ausgeschnitten);
            }
            // The separators of the evaluated lines that lie outside quotes and comments: the
            // scanner looks among them for brackets and the other characters it searches.
            ZeichenPositionenSammeln(GmsManager.Base.TrennzeichenOhneQuotesHash.Where(c => c != ' ' && c != '\t').ToArray(), kommentarIndex, QuotePositionenJeZeile, true, AnfangsZeile, false);

            quotesPaare = QuotesPaareJeZeile;
            quotePositionen = QuotePositionenJeZeile;
            kommentarMarker = KommentarMarkerJeZeile;
            kommentare = CommentPositionenListe;
            codeFoldings = CodeFoldingPositionenListe;
            zusatzCodeFoldings = ZusatzCodeFoldingPositionenListe;
            anfangsZeile = GmsManager.MathBase.Min(AnfangsZeile, MinZeile);
            maxZeile = MaxZeile;
            kommentarGeaendert = KommentarGeaendertTrue;
        }

        private List<List<T>> NeueZeilenListe<T>()
        {
            List<List<T>> liste = new List<List<T>>();
            for (int zeile = 0; zeile < Zeilen.Count; zeile++)
            {
                liste.Add(new List<T>());
            }
            return liste;
        }
    }
}
