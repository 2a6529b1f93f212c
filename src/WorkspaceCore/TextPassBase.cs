using System;
using System.Collections.Generic;
using GmsManager;
using GmsManager.BaseStatic;

namespace WorkspaceCore
{
    /// <summary>
    /// Base of the editor document and of the passes that work on its text. Holds the separator
    /// set of a pass; its static helpers for brackets, quotes, comments, folded lines and the
    /// shift of stored positions after an edit are those of LibFunctions, under the names the
    /// callers use.
    /// </summary>
    internal class TextPassBase
    {
        /// <summary>Separator characters of the running pass.</summary>
        internal HashSet<char> PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF;

        /// <summary>Releases the state of the base: the separator set.</summary>
        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
        {
            PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF = null;
        }

        /// <summary>Opening bracket to its closing partner.</summary>
        internal static readonly Dictionary<char, char> AMHHBJOBOEAGIHFJEEHPBGEANMAPFCAAFMLK = LibFunctions.KlammerPaare;

        /// <summary>Closing bracket to its opening partner.</summary>
        internal static readonly Dictionary<char, char> CGAJOHCPHJIMIJDAEMLKGGDDKECBOEOMDAKB = LibFunctions.KlammerPaareUmgekehrt;

        #region Quotes

        internal static bool ONGMIEGKNBDIJGHEINANFNIKNFALBMAEOADB(object line, int position) => LibFunctions.IsInQuotes((string)line, position);

        internal static int PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML(string line, char searchChar) => LibFunctions.LastIndexOfOutsideQuotes(line, searchChar);

        internal static int BAPGHPCANFCOBKCCJOMCNOGMLOANFANIKPAO(string line, string searchText) => LibFunctions.LastIndexOfWord(line, searchText);

        #endregion

        #region Brackets

        internal static int BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM(string zeile, List<int> sonderzeichen, List<Tuple<int, int>> quotes, int offset, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char aufKlammer, out char zuKlammer, out int maxEbene)
            => LibFunctions.FindBracketPair(zeile, sonderzeichen, quotes, offset, out ebene, out klammern, out aufKlammer, out zuKlammer, out maxEbene);

        internal static int BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM(string zeile, int offset, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char aufKlammer, out char zuKlammer, out int maxEbene)
            => LibFunctions.FindBracketPair(zeile, offset, out ebene, out klammern, out aufKlammer, out zuKlammer, out maxEbene);

        internal static int GFENDGFHMOOPNEBLFIEAKBLHIGJOHHNDMANM(string zeile, List<int> sonderzeichen, List<Tuple<int, int>> quotes, int offset, int start, char aufKlammer, char zuKlammer, ref int ebene, ref List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
            => LibFunctions.FindClosingBracket(zeile, sonderzeichen, quotes, offset, start, aufKlammer, zuKlammer, ref ebene, ref klammern, ref maxEbene);

        internal static int HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI(string zeile, out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char aufKlammer, out char zuKlammer, out int maxEbene)
            => LibFunctions.FindBracketPairBackwards(zeile, out ebene, out klammern, out aufKlammer, out zuKlammer, out maxEbene);

        internal static int DKEKOIPEPJGOMECBONPODGMCGHFBBOECHKBN(string zeile, int start, char aufKlammer, char zuKlammer, ref int ebene, ref List<KlammerPositionUndEbeneStruct> klammern, ref int maxEbene)
            => LibFunctions.FindOpeningBracket(zeile, start, aufKlammer, zuKlammer, ref ebene, ref klammern, ref maxEbene);

        internal static int JONIANLAMEMIMFLGGKOEGGEAMGGAGKDKDMCB(List<string> zeilen, string wort, int zeilenNr, int endePosition, ref int gefundenePosition)
            => LibFunctions.FindWholeWordBackwards(zeilen, wort, zeilenNr, endePosition, ref gefundenePosition);

        #endregion

        #region Comments

        internal static bool OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(object comments, object line) => LibFunctions.IsCommentLine((CommentsStruct)comments, (string)line);

        internal static string IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(List<CommentPositionenStruct> CommentPositionenListe, object comments, ref int index, object line, int lineNr)
            => LibFunctions.RemoveCommentsKeepPositions(CommentPositionenListe, (CommentsStruct)comments, ref index, (string)line, lineNr);

        internal static string OCCCOKEIOOKHLCKPMBEINFEBICIHDKAJMJDP(List<CommentPositionenStruct> CommentPositionenListe, object comments, string line, int lineNr, int start, int end)
            => LibFunctions.GetSubstringWithoutComments(CommentPositionenListe, (CommentsStruct)comments, line, lineNr, start, end);

        internal static bool GNEOPPMKBAELICAKJCJIJEJKPPLNHGKEFCKC(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string line, int lineNr, out bool inComment)
            => LibFunctions.IsCodeLine(CommentPositionenListe, comments, line, lineNr, out inComment);

        internal static bool GNEOPPMKBAELICAKJCJIJEJKPPLNHGKEFCKC(List<CommentPositionenStruct> CommentPositionenListe, CommentsStruct comments, string line, int lineNr, out bool inComment, int startIndex, int endIndex, string erstesWort)
            => LibFunctions.IsCodeLine(CommentPositionenListe, comments, line, lineNr, out inComment, startIndex, endIndex, erstesWort);

        internal static int IELJGDIJJIGPADHLPBMMMKCMHLKDNEDAHKAJ(CommentPositionenStruct kommentar, CommentsStruct comments, string regionString, int lineNr)
            => LibFunctions.GetCommentStartLength(kommentar, comments, regionString, lineNr);

        #endregion

        #region Lines and folding

        /// <summary>Line starts of the editor's line store or of a list of lines.</summary>
        internal static List<int> IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(object zeilen, int start)
            => zeilen is TextEditing.ZeilenSpeicher speicher
                ? LibFunctions.BerechneAnzahlZeichenKumuliert(speicher, start)
                : LibFunctions.BerechneAnzahlZeichenKumuliert(zeilen as List<string> ?? new List<string>((IEnumerable<string>)zeilen), start);

        internal static int LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(int position, List<int> kumuliert) => LibFunctions.GetLineIndex(position, kumuliert);

        internal static int AILPMABMJJDKIOJNKHNMIGFMJEBGKDLICGPE(CodeFoldingPositionStruct eintrag) => LibFunctions.GetFoldingEndLength(eintrag);

        internal static int HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(List<CodeFoldingPositionStruct> suchFaltungen, List<CodeFoldingPositionStruct> faltungen, int zeilenAnzahl)
            => LibFunctions.GetVisibleLineCount(suchFaltungen, faltungen, zeilenAnzahl);

        internal static int OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(List<CodeFoldingPositionStruct> suchFaltungen, List<CodeFoldingPositionStruct> faltungen, int index, int zeile)
            => LibFunctions.GetVisibleLine(suchFaltungen, faltungen, index, zeile);

        internal static int FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(List<CodeFoldingPositionStruct> suchFaltungen, List<CodeFoldingPositionStruct> faltungen, int index, int zeile, out int letzterFoldingIndex)
            => LibFunctions.GetRealLine(suchFaltungen, faltungen, index, zeile, out letzterFoldingIndex);

        internal static int JDHFLADFBFHBBBOAJBBDNGNLHINJOMBDKCEA(List<CodeFoldingPositionStruct> faltungen, int startIndex, int zeile)
            => LibFunctions.FindListDisplayBaseIndex(faltungen, startIndex, zeile);

        internal static DeklarationOderLoopTyp IEDEMCEDJNBJDKPMNOKKCMAOIAGOGHGAJBMD(string wort) => LibFunctions.GetDeklarationOderLoopTyp(wort);

        #endregion

        #region Edit shift

        internal static ErhoehenLoeschenEnum FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(int editStartLine, int editEndLine, int editStartIndex, int editStartColumn, int editEndColumn, int editEndIndex, int lineCountDelta, int lineShift, int newLength, int insertedLength, int columnAfter, int columnBefore, bool isDeletion, bool deleteAdjacent, int itemLine, int itemColumn, int itemEndColumn, out int lineOffset, out int columnOffset)
            => LibFunctions.GetErhoehenLoeschenTyp(editStartLine, editEndLine, editStartIndex, editStartColumn, editEndColumn, editEndIndex, lineCountDelta, lineShift, newLength, insertedLength, columnAfter, columnBefore, isDeletion, deleteAdjacent, itemLine, itemColumn, itemEndColumn, out lineOffset, out columnOffset);

        #endregion
    }
}
