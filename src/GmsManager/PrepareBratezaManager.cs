/*
 * Opens or reuses a named tab in the JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL strip and passes it to
 * PADBHOOEACEDGIKDIMFPMNPDACGCINEGDCLJ. The ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC dictionary, keyed
 * by path, is kept in step with that call. Comment syntax is worked out from directives in a
 * file's first lines, with gaps filled from earlier comment sets or AGDLateCommentCharacter
 * defaults. The HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP view is synced to the selected tab, using
 * HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ and ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC entries looked up
 * by the tab's GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD name.
 */
using Eto.Drawing;
using System;
using System.Collections.Generic;
using System.IO;
using GmsManager;

namespace WorkspaceCore
{
    internal partial class Workspace
    {
        /// <summary>
        /// Returns the tab named NameNeu, creating and registering it if the strip lacks one. The
        /// tab is selected before PADBHOOEACEDGIKDIMFPMNPDACGCINEGDCLJ runs and selected again
        /// afterwards, so it ends selected whatever that call does.
        /// </summary>
        internal TabStrips.TabStrip.StripTab OHMGCALJOKKLJFKFLJMDHLOPIONODEMPEBHN(string NameNeu, string Path, Color ColoriereFarbe, string ZeilenNr1, string ZeilenNr2, string ZeilenNr3, bool Loeschen, TextEditing.DocumentTab RunEntry, ErrorType ErrorFilterTyp, bool DoReplacement)
        {
            TabStrips.TabStrip.StripTab NeuText;
            CompileResults.CompileFileInfo Vorlage;

            // An existing tab with this name is reused, so calling twice with the same NameNeu
            // yields the same StripTab object.
            if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(NameNeu))
            {
                NeuText = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[NameNeu];
            }
            else
            {
                // A new tab gets NameNeu and ZeilenNr1 and is passed to
                // DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA before it is selected or set up.
                NeuText = new TabStrips.TabStrip.StripTab(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL, NameNeu, ZeilenNr1, null);
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL, NeuText);
            }

            // Selection is skipped when the tab is already the current one.
            if (!ReferenceEquals(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO(), NeuText))
                JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(NeuText);

            // After this and the next statement, Vorlage holds the entry stored under Path
            // whenever Path is non-null and a key, even when Path equals NameNeu; otherwise it is
            // null.
            Vorlage = (Path == null || Path == NameNeu || !ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(Path)) ? null : ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[Path];
            if (Path != null && ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(Path))
                Vorlage = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[Path];

            // ZeilenNr2 is passed ahead of ZeilenNr1, and ZeilenNr3 comes after both.
            PADBHOOEACEDGIKDIMFPMNPDACGCINEGDCLJ(NameNeu, ZeilenNr2, ZeilenNr1, ZeilenNr3, Vorlage, ColoriereFarbe, Loeschen, NeuText, RunEntry, ErrorFilterTyp, DoReplacement);
            // A base file made here is found under its own path from now on.
            if (DoReplacement && Vorlage == null && NeuText.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null)
                ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[NameNeu] = NeuText.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP;
            JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(NeuText);
            return NeuText;
        }

        /// <summary>
        /// Fills commentSigns from directives in the file's first lines, matched
        /// case-insensitively. Only fields whose directive is found and valid are written, and all
        /// others keep their incoming values. When evaluate is false, only the $ONTEXT/$OFFTEXT
        /// state is tracked and nothing is written.
        /// </summary>
        private void ReadCommentFlags(TextEditing.ZeilenSpeicher file, bool evaluate, ref CommentsStruct commentSigns)
        {
            bool inText = false;

            // At most the first 10 lines are scanned; a shorter file is read to its end, and an
            // empty file changes nothing.
            for (int lineIndex = 0; lineIndex < MathBase.Min(10, file.Count); lineIndex++)
            {
                string line = file[lineIndex];
                string upperLine = line.ToUpper();

                // Lines inside a $ONTEXT block are ignored. Both markers must match the whole
                // line, so trailing spaces stop them from matching. The $OFFTEXT line clears the
                // flag before the skip check, but it matches no directive.
                if (upperLine == "$ONTEXT")
                    inText = true;
                if (upperLine == "$OFFTEXT")
                    inText = false;
                if (inText)
                    continue;

                // One separator character after the keyword is skipped and the rest is trimmed.
                // For example, "$comment *" gives '*'. A value longer than one character is
                // ignored.
                if (evaluate && upperLine.StartsWith("$COMMENT") && line.Length > "$COMMENT".Length + 1)
                {
                    string commentChar = line.Substring("$COMMENT".Length + 1).Trim();
                    if (commentChar.Length == 1)
                        commentSigns.CommentFirstPlaceChar = commentChar[0];
                    continue;
                }

                // Trailing whitespace is allowed, and the flag is only ever switched on here,
                // never off.
                if (evaluate && upperLine.TrimEnd() == "$ONEOLCOM" && !commentSigns.CommentEOLTrue)
                {
                    commentSigns.CommentEOLTrue = true;
                    continue;
                }

                // "$eolcom //" gives "//"; values of three or more characters are ignored.
                if (evaluate && upperLine.StartsWith("$EOLCOM") && line.Length > "$EOLCOM".Length + 1)
                {
                    string eolComment = line.Substring("$EOLCOM".Length + 1).Trim();
                    if (eolComment.Length == 1 || eolComment.Length == 2)
                        commentSigns.CommentEOLString = eolComment;
                    continue;
                }

                if (evaluate && upperLine.TrimEnd() == "$ONINLINE" && !commentSigns.CommentILTrue)
                {
                    commentSigns.CommentILTrue = true;
                    continue;
                }

                if (evaluate && upperLine.StartsWith("$INLINECOM") && line.Length > "$INLINECOM".Length + 1)
                {
                    string inlineComment = line.Substring("$INLINECOM".Length + 1).Trim();
                    int splitPos = 0;
                    if (inlineComment.Length > 1 && inlineComment[1] == ' ')
                        splitPos = 1;
                    else if (inlineComment.Length > 2 && inlineComment[2] == ' ')
                        splitPos = 2;

                    if (splitPos > 0 && inlineComment.Length > splitPos)
                    {
                        string startString = inlineComment.Substring(0, splitPos).Trim();
                        string endString = inlineComment.Substring(splitPos).Trim();
                        // If the end marker is not one or two characters long, neither inline
                        // string is changed.
                        if (endString.Length == 1 || endString.Length == 2)
                        {
                            commentSigns.CommentILStartString = startString;
                            commentSigns.CommentILEndeString = endString;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Settles the comment syntax for a file. A fallback is built for each field: the value all
        /// VorhandeneComments share, or the AGDLateCommentCharacter default. File directives are
        /// then read, and only fields still unset are filled from the fallbacks. A null
        /// commentSigns is replaced by a new object, returned through ref.
        /// </summary>
        private void BBFPILKKKHFNNIOHANEGLLEIGLBDIEBGPHDF(TextEditing.ZeilenSpeicher file, ref CommentsStruct commentSigns, List<CommentsStruct> VorhandeneComments)
        {
            char cfirstplace = AGDLateCommentCharacter.CommentFirstPlaceChar;
            string ceol = AGDLateCommentCharacter.CommentEOLString;
            string cilS = AGDLateCommentCharacter.CommentILStartString;
            string cilE = AGDLateCommentCharacter.CommentILEndeString;
            string crs = AGDLateCommentCharacter.RegionStartString;
            string cre = AGDLateCommentCharacter.RegionEndString;

            if (commentSigns == null)
            {
                commentSigns = new CommentsStruct();
            }

            var rfirstplace = cfirstplace;
            var reol = ceol;
            var rilS = cilS;
            var rilE = cilE;
            var rrs = crs;
            var rre = cre;

            // A field keeps the first entry's value only while every later entry matches it; any
            // mismatch resets it to the default. For example, EOL strings "//", "//", "#" yield
            // ceol. An empty list leaves every fallback at its default.
            if (VorhandeneComments.Count > 0)
            {
                rfirstplace = VorhandeneComments[0].CommentFirstPlaceChar;
                reol = VorhandeneComments[0].CommentEOLString;
                rilS = VorhandeneComments[0].CommentILStartString;
                rilE = VorhandeneComments[0].CommentILEndeString;
                rrs = VorhandeneComments[0].RegionStartString;
                rre = VorhandeneComments[0].RegionEndString;

                for (int I = 1; I < VorhandeneComments.Count; I++)
                {
                    if (rfirstplace != VorhandeneComments[I].CommentFirstPlaceChar)
                        rfirstplace = cfirstplace;

                    if (reol != VorhandeneComments[I].CommentEOLString)
                        reol = ceol;

                    if (rilS != VorhandeneComments[I].CommentILStartString)
                        rilS = cilS;

                    if (rilE != VorhandeneComments[I].CommentILEndeString)
                        rilE = cilE;

                    if (rrs != VorhandeneComments[I].RegionStartString)
                        rrs = crs;

                    if (rre != VorhandeneComments[I].RegionEndString)
                        rre = cre;
                }
            }
            var bad = true;
            // Directives are read before the fallbacks are applied, so a directive in the file
            // takes priority.
            ReadCommentFlags(file, bad, ref commentSigns);

            // A zero char or a null/empty string counts as unset. Region strings are never set by
            // ReadCommentFlags, so they come from the incoming object or the fallback.
            if (commentSigns.CommentFirstPlaceChar == 0)
                commentSigns.CommentFirstPlaceChar = rfirstplace;
            if (string.IsNullOrEmpty(commentSigns.CommentEOLString))
                commentSigns.CommentEOLString = reol;
            if (string.IsNullOrEmpty(commentSigns.CommentILStartString))
                commentSigns.CommentILStartString = rilS;
            if (string.IsNullOrEmpty(commentSigns.CommentILEndeString))
                commentSigns.CommentILEndeString = rilE;
            if (string.IsNullOrEmpty(commentSigns.RegionStartString))
                commentSigns.RegionStartString = rrs;
            if (string.IsNullOrEmpty(commentSigns.RegionEndString))
                commentSigns.RegionEndString = rre;
        }

        /// <summary>
        /// Points the HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP view at the selected tab's data. It
        /// either clears the view, leaves it as is, or copies that tab's fields and calls
        /// UpdateView(true).
        /// </summary>
        internal void PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(bool Visible, bool forceUpdate)
        {
            string NameInDictionary;

            // This is switched off first and is not re-enabled anywhere in this method.
            HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Enabled = false;

            // With no tab selected, the entry list is emptied, its Maximum is set to 0 and
            // CurrentSymbol is cleared.
            if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
            {
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = new GdxSetParVarEntryStruct[0];
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = 0;
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.CurrentSymbol = null;
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                return;
            }

            NameInDictionary = "";
            if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                NameInDictionary = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;

            // If the tab's HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ entry is missing or null, the
            // method returns and the view keeps its old content.
            if (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ == null)
                return;
            if (!HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(NameInDictionary))
                return;
            if (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[NameInDictionary] == null)
                return;

            // The view is cleared when the name has no ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC entry
            // or ends in .LST in any case, for example "run.lst".
            if (!ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(NameInDictionary) || NameInDictionary.ToUpper().EndsWith(".LST"))
            {
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = null;
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = new GdxSetParVarEntryStruct[0];
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.SchreibGeschuetzt = null;
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.CurrentSymbol = null;
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.Clear();
                HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                return;
            }

            // Without forceUpdate, nothing is redrawn when the view's
            // AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM already equals (==) the entry's.
            if (!forceUpdate && HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM == ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[NameInDictionary].AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM)
                return;

            // The entry's data, the tab name, the SchreibGeschuetzt setting and case sensitivity
            // are copied before UpdateView, so the redraw sees all of them.
            HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[NameInDictionary].AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;
            HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.SchreibGeschuetzt = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[NameInDictionary].Settings.SchreibGeschuetzt;
            HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.CaseSensitive = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[NameInDictionary].CaseSensitive;
            HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.UpdateView(true);
        }

        /// <summary>
        /// Returns without effect when the strip, a selected tab or that tab's
        /// HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ entry is missing.
        /// </summary>
        internal void TriggerRefreshOfCurrentText()
        {
            TabStrips.TabStrip.StripTab currentText;
            TextEditing.DocumentTab runEntry;

            if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL == null)
                return;

            currentText = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
            if (currentText == null)
                return;

            if (!HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(currentText.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                return;

            runEntry = HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[currentText.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
            // Counter is set to MaximumCounter and the EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI object
            // is enabled; this method does nothing else to the tab.
            runEntry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = runEntry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.MaximumCounter;
            runEntry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
        }
    }
}
