/*
 * Carries out a replace-all over stored search hits across several files. The click handler
 * ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN reuses the hit dictionary
 * LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM when the settings and the text in
 * BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN are unchanged; otherwise it calls
 * ELGBECLANDBFCHMGKLHHHEAKIBMHIKNBIDNG with ReplaceAll. Reuse runs
 * HDPJPAGDBBPNPBFAOBMFBBOJHMMHEMFLJMIO, which opens each listed file and passes its document to
 * DDBODJOICMEKHKHKOKMBAIDBIAIMEKLOJPKO, which replaces that document's hits back to front,
 * rebuilds its undo list and places the cursor. The flag NOCMBNNCMBFCIKNDPNCNIGDGLNFKCAFLNCBC can
 * stop the work between files or hits. The counter FKLCEBFADIHOFFFKNGEHPFLLEINHHMDACEHK, reset by
 * the handler and summed per document, decides whether the final UI step runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using GmsManager.Properties;

namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// Replaces every stored hit in one document and reports where the cursor ends up;
        /// ResultError tells the caller to skip this document, ResultTrue covers both the no-hit
        /// case and a finished replacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultTrueFalseError DDBODJOICMEKHKHKOKMBAIDBIAIMEKLOJPKO(TextEditing.DocumentTab document, out int line, out int caretPosition)
        {
            // The out values stay 0 on every early return.
            line = 0;
            caretPosition = 0;
            if (document.DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
            {
                return ResultTrueFalseError.ResultError;
            }

            // ToList copies the hits, so the dictionary entry can be removed below while this list
            // is still walked.
            List<LstFileSuchWortStartEndeZeileNummerKlasse> matches = LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[document.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].ToList();
            if (matches.Count == 0)
            {
                return ResultTrueFalseError.ResultTrue;
            }

            // Removes the block in FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL from this document's first
            // hit to its last, inclusive; with indices 4 and 7 that removes four entries, whatever
            // lies between them.
            int firstIndex = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.IndexOf(matches[0]);
            int lastIndex = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.IndexOf(matches[matches.Count - 1]);
            FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.RemoveRange(firstIndex, lastIndex - firstIndex + 1);
            LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Remove(document.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC);

            // A fresh undo list holds only the entries made by this pass.
            document.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE = new List<TextEditing.DocumentTab.UndoRecord>();
            document.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO = false;
            document.KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);

            int lastMatchIndex = matches.Count - 1;
            LstFileSuchWortStartEndeZeileNummerKlasse lastMatch = matches[lastMatchIndex];
            line = lastMatch.SuchWortZeile;
            // End of the last inserted text, taking the IPNNFPMONCMBAOCMAPOCEAJODDODLFNAKAGF
            // length as inserted and the LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB length as removed at
            // each earlier hit on that line: hits at 3 and 10, lengths 2 and 3, give 10 + 2·2 −
            // 3·1 = 11.
            caretPosition = lastMatch.SuchWortPositionenStart[lastMatch.SuchWortPositionenStart.Count - 1] + IPNNFPMONCMBAOCMAPOCEAJODDODLFNAKAGF.Length * lastMatch.SuchWortPositionenStart.Count - LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.Length * (lastMatch.SuchWortPositionenStart.Count - 1);
            document.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD = new List<CodeFoldingPositionStruct>();

            // Working from the last hit backward keeps the stored offsets of earlier hits valid,
            // since a replacement only shifts text after it.
            for (int matchIndex = matches.Count - 1; matchIndex >= 0; matchIndex--)
            {
                // A cancel stops mid-document and returns ResultError; the edits made so far are
                // not undone here.
                if (NOCMBNNCMBFCIKNDPNCNIGDGLNFKCAFLNCBC)
                {
                    return ResultTrueFalseError.ResultError;
                }

                LstFileSuchWortStartEndeZeileNummerKlasse match = matches[matchIndex];
                for (int positionIndex = match.SuchWortPositionenStart.Count - 1; positionIndex >= 0; positionIndex--)
                {
                    int row = match.SuchWortZeile;
                    int start = match.SuchWortPositionenStart[positionIndex];
                    // Lengths are taken per position, and when SuchTextLaenge is shorter than the
                    // position list its last length is reused: lengths {4} with three positions
                    // give 4 each time.
                    int end = start + match.SuchTextLaenge[GmsManager.MathBase.Min(positionIndex, match.SuchTextLaenge.Count - 1)];

                    // An entry with two empty strings goes into the undo list before each
                    // replacement call.
                    TextEditing.DocumentTab.UndoRecord marker = default(TextEditing.DocumentTab.UndoRecord);
                    marker.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = "";
                    marker.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = "";
                    document.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add(marker);

                    bool replaced;
                    // Replaces columns start to end on this row with
                    // IPNNFPMONCMBAOCMAPOCEAJODDODLFNAKAGF, marked as ReplaceAll.
                    document.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(IPNNFPMONCMBAOCMAPOCEAJODDODLFNAKAGF, row, row, start, end, false, false, ReplaceType.ReplaceAll, false, out replaced, false);
                }
            }

            // All cursor fields are set from the position computed before the loop.
            document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = line;
            document.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = caretPosition;
            document.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            document.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            // Undo takes the entries back from the first on, redo from the last: the replacement made last comes first.
            document.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Reverse();
            document.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(document.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE, true);
            document.FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(document.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);

            // Only one of the two calls can run; the KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD
            // comparison wins when both hold.
            if (document.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL > document.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD)
            {
                document.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(document.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD);
            }
            else if (document.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL > document.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC)
            {
                document.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(document.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC);
            }

            // Adds the number of undo entries, markers included; the caller reads a total of zero
            // as nothing replaced.
            FKLCEBFADIHOFFFKNGEHPFLLEINHHMDACEHK += document.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Count;
            // Redraws the list from the remaining hits, since this document's entries were removed
            // above.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.DLDBCFJLODCKCOJIGNMDMPMIGHIOIPCKMJDD(FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, false, SearchReplaceNoneEnum.Replace);
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            return ResultTrueFalseError.ResultTrue;
        }

        /// <summary>
        /// Walks every file still holding hits, opens it, replaces its hits and moves its cursor;
        /// stops early when the cancel flag is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HDPJPAGDBBPNPBFAOBMFBBOJHMMHEMFLJMIO()
        {
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH = 0;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.DLDBCFJLODCKCOJIGNMDMPMIGHIOIPCKMJDD(FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, true, SearchReplaceNoneEnum.Replace);
            // Clears any earlier cancel so only a cancel during this run can stop it.
            NOCMBNNCMBFCIKNDPNCNIGDGLNFKCAFLNCBC = false;

            // The keys are copied first because DDBODJOICMEKHKHKOKMBAIDBIAIMEKLOJPKO removes
            // entries from the dictionary, which would break a loop over its live Keys.
            List<string> list = new List<string>();
            foreach (string key in LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Keys)
            {
                list.Add(key);
            }

            foreach (string item in list)
            {
                if (NOCMBNNCMBFCIKNDPNCNIGDGLNFKCAFLNCBC)
                {
                    return;
                }

                // ToLower makes the skip case-insensitive, so ".LST" and ".Log" are passed over
                // too.
                string extension = Path.GetExtension(item).ToLower();
                if (extension == ".lst")
                {
                    continue;
                }

                if (extension == ".log")
                {
                    continue;
                }

                _ = LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[item];
                CompileResults.CompileFileInfo fileView = WorkspaceCore.Workspace.MNOIBGKCFOJMNAKGMKJFGIDJOHNLFKDPKJMB(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL, item);
                // With no stored file info the file is opened with null data and a white colour.
                if (fileView != null)
                {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(item, fileView.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, fileView.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, fileView.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, true, false, true, ErrorType.none, true);
                }
                else
                {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(item, null, Colors.White, null, false, true, false, true, ErrorType.none, true);
                }

                int line;
                int caretPosition;
                // The document is looked up by the same key, after the call above; on ResultError
                // the file is skipped, and a cancel is caught at the top of the next pass.
                if (DDBODJOICMEKHKHKOKMBAIDBIAIMEKLOJPKO(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[item], out line, out caretPosition) == ResultTrueFalseError.ResultError)
                {
                    continue;
                }

                // Cursor fields are set again on the document and then passed to
                // LOPBDOKHBBANFEFGKCBGHBBAGBECNDDIDOMO as a triple with 0 as the third value.
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[item].POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = line;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[item].GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = line;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[item].MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = caretPosition;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[item].EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = caretPosition;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[item].KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = caretPosition;
                LOPBDOKHBBANFEFGKCBGHBBAGBECNDDIDOMO(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[item], new Tuple<int, int, int>(line, caretPosition, 0));
            }

            // A cancel during the last file ends here, before the list is reset to the None state.
            if (NOCMBNNCMBFCIKNDPNCNIGDGLNFKCAFLNCBC)
            {
                return;
            }

            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.DLDBCFJLODCKCOJIGNMDMPMIGHIOIPCKMJDD(FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, false, SearchReplaceNoneEnum.None);
            // With no undo entries counted, the final UI step is skipped.
            if (FKLCEBFADIHOFFFKNGEHPFLLEINHHMDACEHK == 0)
            {
                return;
            }

            GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(DNHOJBCIMKBFHIGFFAOAFLLOGMHNOBBJFGIK));
        }

        /// <summary>
        /// Replace-all button handler; any exception is logged as error 13202 rather than raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens while this flag is set, when the collection is empty or when the
                // search text is empty.
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    return;
                }

                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count == 0)
                {
                    return;
                }

                if (BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text == "")
                {
                    return;
                }

                // Resets the per-run counter and takes the replacement text before choosing a
                // path.
                FKLCEBFADIHOFFFKNGEHPFLLEINHHMDACEHK = 0;
                IPNNFPMONCMBAOCMAPOCEAJODDODLFNAKAGF = ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text;
                // Stored hits are reused only when settings and search text match the run that
                // produced them and at least one file still holds hits.
                if (SearchSettingsUnchanged()
                    && LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM != null
                    && LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB == BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text
                    && LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Count != 0)
                {
                    // While the worker is busy, only ReplaceAll is recorded in
                    // HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH and no replacement starts now.
                    if (GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy)
                    {
                        HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH = ReplaceType.ReplaceAll;
                    }
                    else
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Replacing...");
                        HDPJPAGDBBPNPBFAOBMFBBOJHMMHEMFLJMIO();
                    }

                    return;
                }

                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                {
                    return;
                }

                // Otherwise a fresh pass starts from the result of
                // IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO, which is called twice and must be non-null
                // both times.
                ELGBECLANDBFCHMGKLHHHEAKIBMHIKNBIDNG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, ReplaceType.ReplaceAll, true);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 13202", Severity.Normal, true);
            }
        }

        /// <summary>
        /// Moves position forward past entries below limit, stopping at the array end: values {2,
        /// 5, 9}, limit 6, position 0 ends at 2; a position already at or past the end stays as it
        /// is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AHCNKCPCKPKPCAMCMECEJGJCGEMDDAOOIACK(int[] values, int limit, ref int position)
        {
            for (int index = position; index < values.Length && values[index] < limit; index++)
            {
                position++;
            }
        }
    }
}
