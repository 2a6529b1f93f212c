/*
 * Finds where the declaration around a given line and column begins and ends in an open document.
 * The start search walks upward from the column and the end search downward, one line per pass. On
 * each line a semicolon, a reserved word from the language table or a known neighbouring
 * declaration boundary can stop the walk, and the hit nearest the column wins. The word helpers
 * collect the accepted occurrences of each reserved word into a position-sorted list that the
 * searches read from one end. Found positions travel through ref and out parameters, with -1
 * meaning no column yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace TalroDor
{
    /// <summary>
    /// Holds no instance state; each call gets the lines and all earlier results through its
    /// parameters.
    /// </summary>
    class DeklarationsGrenzenSuche : SourceAnalysis.SourceScanner
    {
        internal static string SetNamenImLoopKennung = "SetNamenImLoop";
        /// <summary>
        /// Stored in the found word when a neighbouring declaration boundary was taken, so the
        /// callers see a non-empty word and do not add one to the column as they do after a bare
        /// semicolon.
        /// </summary>
        internal static string DeklarationsSymbolNameEndeKennung = "DeklarationsSymbolNameEnde";
        /// <summary>
        /// Tells whether a candidate column can replace the current start hit: it must lie right of
        /// the column already found (any column counts while that is -1), then any earlier line
        /// qualifies, while otherwise the column must be left of the reference column. Example:
        /// reference (5, 10), found 3, candidate (5, 7) gives true; candidate (5, 3) gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LiegtVorPosition(int referenzZeile, int zeile, int referenzSpalte, int gefundeneSpalte, int kandidatZeile, int kandidatSpalte)
        {
            if (((gefundeneSpalte != -1) && (kandidatSpalte <= gefundeneSpalte)))
            {
                return false;
            }
            if (((kandidatZeile < referenzZeile)))
            {
                return true;
            }
            return ((kandidatSpalte < referenzSpalte));
        }
        /// <summary>
        /// Mirror for the end search: a candidate must lie left of the column already found, then
        /// any later line qualifies, while otherwise the column must be at or right of the
        /// reference column, the reference column itself counting as after.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LiegtNachPosition(int zeile, int referenzZeile, int referenzSpalte, int gefundeneSpalte, int kandidatZeile, int kandidatSpalte)
        {
            if (((gefundeneSpalte != -1) && (kandidatSpalte >= gefundeneSpalte)))
            {
                return false;
            }
            if (((kandidatZeile > referenzZeile)))
            {
                return true;
            }
            return ((kandidatSpalte >= referenzSpalte));
        }
        /// <summary>
        /// Returns the first index whose stored position is greater than the new one, so the list
        /// stays sorted ascending and an equal position lands after the existing entries. Example:
        /// positions 2 and 9 with new position 5 give 1; a position past all entries gives a value
        /// the caller treats as an append.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static int FindeEinfuegeIndex(int position, List<Tuple<int, string>> ReservierteGefundeneWoerter)
        {
            for (int index = 0; (index < ReservierteGefundeneWoerter.Count); index++)
            {
                if (((ReservierteGefundeneWoerter[index].Item1 > position)))
                {
                    return index;
                }
            }
            return ((ReservierteGefundeneWoerter.Count + 1));
        }
        /// <summary>
        /// Adds each case-insensitive occurrence of the word in the text to the sorted list when
        /// the DocumentTab check rates it GanzSingular; occurrences failing that check are skipped
        /// but still advance the search.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SucheReservierteWoerter(object text, object wort, ref List<Tuple<int, string>> gefundeneWoerter)
        {
            int wortLaenge = ((string)wort).Length;
            int position = 0;
            while (((position <= ((string)text).Length - ((string)wort).Length)))
            {
                position = ((string)text).IndexOf(((string)wort), position, StringComparison.InvariantCultureIgnoreCase);
                if (((position == -1)))
                {
                    break;
                }
                if ((TextEditing.DocumentTab.AOALAOMOCKCMEIAICPFNMLANECAKBOMJJCDO(text, position, wortLaenge, false) == GaldalorManager.GanzesWortTrueEnum.GanzSingular))
                {
                    int einfuegeIndex = FindeEinfuegeIndex(position, gefundeneWoerter);
                    if (((einfuegeIndex >= gefundeneWoerter.Count)))
                    {
                        gefundeneWoerter.Add(new System.Tuple<int, string>((position), ((string)wort)));
                    }
                    else
                    {
                        gefundeneWoerter.Insert(einfuegeIndex, new System.Tuple<int, string>((position), ((string)wort)));
                    }
                }
                // Jumping by the word length means an occurrence overlapping the previous one is
                // not found.
                position += ((string)wort).Length;
            }
        }
        /// <summary>
        /// Finds on one line the reserved word nearest to the left of the start column and stores
        /// its start column and text. A word qualifies by its end column: it must end before the
        /// start column on the start line, or anywhere on an earlier line, and end right of any
        /// column the caller already found, such as a semicolon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SucheLetztesReserviertesWort(object zeilen, List<GaldalorManager.CommentPositionenStruct> CommentPositionenListe, object kontext, int startZeile, int zeile, int startSpalte, ref int gefundeneSpalte, out string gefundenesWort)
        {
            gefundenesWort = "";
            string zeilenText = ((TextEditing.ZeilenSpeicher)zeilen)[zeile];
            int kommentarIndex = 0;
            // The search runs on the text returned for the comment positions and context, not on
            // the raw line.
            zeilenText = WorkspaceCore.TextPassBase.IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(CommentPositionenListe,kontext,ref kommentarIndex,zeilenText,zeile);
            List<Tuple<int, string>> gefundeneWoerter = new List<Tuple<int, string>>();
            foreach (string wort in LanguageData.GmsLanguageTables.BHOJCBAPIGDPIFJBGGGPFPFAAMFPDIOFDKOJ)
            {
                SucheReservierteWoerter(zeilenText, wort, ref gefundeneWoerter);
            }
            // The list is sorted by position, so walking from the back accepts the rightmost
            // qualifying word first.
            for (int index = gefundeneWoerter.Count - 1; index >= 0;index--)
            {
                System.Tuple<int, string> treffer = gefundeneWoerter[index];
                if ((LiegtVorPosition(startZeile, zeile, startSpalte, gefundeneSpalte, zeile, treffer.Item1 + treffer.Item2.Length) && LanguageData.GmsLanguageTables.BHOJCBAPIGDPIFJBGGGPFPFAAMFPDIOFDKOJ.Contains(treffer.Item2)))
                {
                    gefundenesWort = gefundeneWoerter[index].Item2;
                    gefundeneSpalte = treffer.Item1;
                    return;
                }
            }
        }
        /// <summary>
        /// Mirror for the end search: stores the start column and text of the leftmost reserved
        /// word starting at or after position on the start line, or anywhere on a later line, and
        /// left of any column already found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SucheErstesReserviertesWort(object zeilen, List<GaldalorManager.CommentPositionenStruct> CommentPositionenListe, object kontext, int zeile, int startZeile, int position, ref int gefundeneSpalte, out string gefundenesWort)
        {
            gefundenesWort = "";
            string zeilenText = ((TextEditing.ZeilenSpeicher)zeilen)[zeile];
            int kommentarIndex = 0;
            zeilenText = WorkspaceCore.TextPassBase.IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(CommentPositionenListe,kontext,ref kommentarIndex,zeilenText,zeile);
            List<Tuple<int, string>> gefundeneWoerter = new List<Tuple<int, string>>();
            foreach (string wort in LanguageData.GmsLanguageTables.BHOJCBAPIGDPIFJBGGGPFPFAAMFPDIOFDKOJ)
            {
                SucheReservierteWoerter(zeilenText, wort, ref gefundeneWoerter);
            }
            // Walks from the leftmost hit, so the first one accepted is the leftmost word at or
            // after the position.
            for (int index = 0; index < gefundeneWoerter.Count;index++)
            {
                System.Tuple<int, string> treffer = gefundeneWoerter[index];
                // The word start is compared with position as the semicolon scan left it, not with
                // the caller's start column.
                if ((LiegtNachPosition(zeile, startZeile, position, gefundeneSpalte, zeile, treffer.Item1) && LanguageData.GmsLanguageTables.BHOJCBAPIGDPIFJBGGGPFPFAAMFPDIOFDKOJ.Contains(treffer.Item2)))
                {
                    gefundenesWort = gefundeneWoerter[index].Item2;
                    gefundeneSpalte = treffer.Item1;
                    return;
                }
            }
        }
        /// <summary>
        /// Adopts the previous declaration's end as start boundary when it lies on the current
        /// line, before the start column and right of any found column; its column plus one is
        /// taken so the start lies just after it. A boundary on another line is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UebernimmVorherigesDeklarationsEnde(int startZeile, ref int zeile, int startSpalte, System.Tuple<int, int> VorherigesDeklarationsEnde, ref int gefundeneSpalte, ref string gefundenesWort)
        {
            if (((VorherigesDeklarationsEnde.Item1 > -1) && LiegtVorPosition(startZeile, zeile, startSpalte, gefundeneSpalte, VorherigesDeklarationsEnde.Item1, VorherigesDeklarationsEnde.Item2)))
            {
                if (((zeile != VorherigesDeklarationsEnde.Item1)))
                {
                    return;
                }
                gefundeneSpalte = ((VorherigesDeklarationsEnde.Item2) + 1);
                zeile = VorherigesDeklarationsEnde.Item1;
                gefundenesWort = DeklarationsSymbolNameEndeKennung;
            }
        }
        /// <summary>
        /// Adopts the next declaration's start as end boundary under the same rules, keeping its
        /// column unchanged so the end column equals that start column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UebernimmNaechstenDeklarationsAnfang(int startZeile, ref int zeile, int position, System.Tuple<int, int> NaechsterDeklarationsAnfang, ref int gefundeneSpalte, ref string gefundenesWort)
        {
            if (((NaechsterDeklarationsAnfang.Item1 > -1) && LiegtNachPosition(zeile, startZeile, position, gefundeneSpalte, NaechsterDeklarationsAnfang.Item1, NaechsterDeklarationsAnfang.Item2)))
            {
                if (((zeile != NaechsterDeklarationsAnfang.Item1)))
                {
                    return;
                }
                gefundeneSpalte = NaechsterDeklarationsAnfang.Item2;
                zeile = NaechsterDeklarationsAnfang.Item1;
                gefundenesWort = DeklarationsSymbolNameEndeKennung;
            }
        }
        /// <summary>
        /// Searches downward from the start position for the declaration's end and reports it in
        /// endZeile and endSpalte. Each pass scans one line from position; with no hit the walk
        /// moves to column 0 of the next line, bounded by maxZeile and the line count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SucheDeklarationsEnde(object daten, object kontext, List<GaldalorManager.CommentPositionenStruct> CommentPositionenListe, int startZeile, int startSpalte, System.Tuple<int, int> NaechsterDeklarationsAnfang, int maxZeile, out int endZeile, out int endSpalte)
        {
            TextEditing.ZeilenSpeicher zeilen = ((TextEditing.DocumentTab)daten).HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            List<List<Tuple<int, int>>> zeilenBereiche = ((TextEditing.DocumentTab)daten).AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG;
            List<List<int>> zeilenPositionen = ((TextEditing.DocumentTab)daten).FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI;
            endSpalte = -1;
            endZeile = startZeile;
            int position = startSpalte;
            // When the document flag is off or its line count exceeds the DocumentTab value it is
            // compared with, no scan runs and the end is the full length of the start line; a
            // start line past the last line leaves endSpalte at -1.
            if ((!((TextEditing.DocumentTab)daten).FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC || (zeilen.Count > ((TextEditing.DocumentTab)daten).MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)))
            {
                if (((endZeile < zeilen.Count)))
                {
                    endSpalte = zeilen[endZeile].Length;
                }
                return;
            }
            while (((endSpalte == -1)))
            {
                char gefundenesZeichen;
                string gefundenesWort = "";
                // Lines whose SourceScanner text trims to nothing are passed over without any
                // search.
                if ((SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(kontext,CommentPositionenListe,zeilen[endZeile],endZeile).Trim().Length > 0))
                {
                    string zeilenText = zeilen[endZeile];
                    List<int> positionen = zeilenPositionen[endZeile];
                    List<Tuple<int, int>> bereiche = zeilenBereiche[endZeile];
                    HashSet<char> endZeichen = new HashSet<char>();
                    endZeichen.Add(';');
                    SourceAnalysis.SourceScanner.KJCKNAIKEBDCPKMDOMNOCKCJMGPAEGMNDLDB(zeilenText,positionen,bereiche,ref position,out gefundenesZeichen,endZeichen,'\n');
                    if (((gefundenesZeichen == ';')))
                    {
                        endSpalte = position;
                    }
                    // A reserved word or the next declaration's start on this line, left of a
                    // found semicolon, replaces it as the end.
                    SucheErstesReserviertesWort(zeilen,CommentPositionenListe,kontext,endZeile,startZeile,position,ref endSpalte,out gefundenesWort);
                    UebernimmNaechstenDeklarationsAnfang(startZeile,ref endZeile,position,NaechsterDeklarationsAnfang,ref endSpalte,ref gefundenesWort);
                }
                if (((endSpalte == -1)))
                {
                    if (((endZeile < zeilen.Count)))
                    {
                        endZeile = endZeile + 1;
                    }
                    else
                    {
                        endSpalte = zeilen[endZeile].Length;
                    }
                    position = 0;
                }
                else
                {
                    if (((gefundenesWort == "")))
                    {
                        // Only a bare semicolon is included in the declaration: a semicolon at
                        // column 5 gives end column 6, while a word or boundary hit keeps its own
                        // start column.
                        endSpalte = endSpalte + 1;
                    }
                }
                // Stops past maxZeile or the last line without a hit and takes the full length of
                // the limit line, which also ends the loop.
                if (((endSpalte == -1) && ((endZeile > maxZeile) || (endZeile > zeilen.Count - 1))))
                {
                    endZeile = GaldalorManager.MathBase.Min(maxZeile,zeilen.Count - 1);
                    endSpalte = zeilen[endZeile].Length;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SucheDeklarationsAnfang(object daten, object kontext, List<GaldalorManager.CommentPositionenStruct> CommentPositionenListe, int startZeile, int startSpalte, System.Tuple<int, int> VorherigesDeklarationsEnde, int minZeile, out int anfangZeile, out int anfangSpalte)
        {
            TextEditing.ZeilenSpeicher zeilen = ((TextEditing.DocumentTab)daten).HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            List<List<int>> zeilenPositionen = ((TextEditing.DocumentTab)daten).FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI;
            anfangSpalte = -1;
            anfangZeile = startZeile;
            // Same early exit as the end search: the start becomes column 0 of the start line.
            if ((!((TextEditing.DocumentTab)daten).FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC || (zeilen.Count > ((TextEditing.DocumentTab)daten).MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)))
            {
                anfangSpalte = 0;
                return;
            }
            int position = startSpalte - 1;
            while (((anfangSpalte == -1)))
            {
                char gefundenesZeichen;
                string gefundenesWort = "";
                if ((SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(kontext,CommentPositionenListe,zeilen[anfangZeile],anfangZeile).Trim().Length > 0))
                {
                    string zeilenText = zeilen[anfangZeile];
                    List<int> positionen = zeilenPositionen[anfangZeile];
                    HashSet<char> endZeichen = new HashSet<char>();
                    endZeichen.Add(';');
                    SourceAnalysis.SourceScanner.GDIDALAJOFDOAFBCOGBFMGICBCMFADICEDKD(zeilenText,positionen,ref position,out gefundenesZeichen,endZeichen,'\n',true);
                    if (((gefundenesZeichen == ';')))
                    {
                        anfangSpalte = position;
                    }
                    // The rightmost reserved word ending between a found semicolon and the start
                    // column replaces it, then a previous declaration end on this line may replace
                    // that in turn.
                    SucheLetztesReserviertesWort(zeilen,CommentPositionenListe,kontext,startZeile,anfangZeile,startSpalte,ref anfangSpalte,out gefundenesWort);
                    UebernimmVorherigesDeklarationsEnde(startZeile,ref anfangZeile,startSpalte,VorherigesDeklarationsEnde,ref anfangSpalte,ref gefundenesWort);
                }
                if (((anfangSpalte == -1)))
                {
                    if (((anfangZeile > 0)))
                    {
                        anfangZeile = anfangZeile - 1;
                    }
                    else
                    {
                        anfangSpalte = 0;
                    }
                    position = zeilen[anfangZeile].Length;
                }
                else
                {
                    if (((gefundenesWort == "")))
                    {
                        // A bare semicolon is left out of the declaration: with the semicolon at
                        // column 1, the start becomes column 2.
                        anfangSpalte = anfangSpalte + 1;
                    }
                }
                // Falling below minZeile clamps to column 0 of the larger of minZeile and 0 in the
                // same pass, before the next pass would read that line.
                if ((anfangZeile < minZeile || anfangZeile < 0))
                {
                    anfangZeile = GaldalorManager.MathBase.Max(minZeile,0);
                    anfangSpalte = 0;
                }
            }
        }
    }
}
