/*
 * Handles the search bar's replace-next action. The event handler stops early if the search word
 * is empty, if the flag it reads is set, or if the collection it checks is empty. Otherwise it
 * looks up the current document by file name and passes it to ReplaceNextInFile. That method
 * reruns the search when the stored results can no longer be reused. If the editor selection
 * exactly covers a stored match, it replaces the match, records an undo list and selects and
 * scrolls to the following result row. When neither path returns early and the result list has
 * entries, it falls back to LHEIKCABABMDECEDBJLHLIOKMKIFHBLFIDFM with ReplaceNext.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GmsManager;

namespace SearchAndReplace
{
    /// <summary>
    /// Search and replace in the code files of a project.
    /// </summary>
    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// Replaces the selected search result in the given code file and moves on to the next result.
        /// </summary>
        /// <param name="codeFile"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReplaceNextInFile(TextEditing.DocumentTab codeFile)
        {
            string fullFileName;
            int selStartLine, selEndLine, selStartColumn, selEndColumn;
            bool gefundenGleich;
            int positionIndex, resultIndex;
            string selectedText;
            GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse result;
            int row, scrollRow;
            bool isLastPosition;
            bool isReplaced;

            // These two calls run before the early exit below, so they happen on every call, even
            // one that returns at once.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH = 0;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.DLDBCFJLODCKCOJIGNMDMPMIGHIOIPCKMJDD(FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, true, GmsManager.SearchReplaceNoneEnum.Replace);

            // The stopwatch is started on every call, including calls that return at the next
            // check.
            codeFile.DJHKPDBOAINBCJFJACOKOAAEDIIGADOPBEBG = Stopwatch.StartNew();

            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                return;
            }

            // The stored results are used only when this document flag is false; when it is true,
            // control goes straight to the fallback at the end of the method.
            if (codeFile.DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP == false)
            {
                #region NO RESULTS FOR THIS SEARCH WORD - SEARCH AGAIN
                // Any of these four conditions means the stored results cannot be reused: the
                // settings changed, there is no result dictionary, the dictionary is empty, or the
                // stored search word differs from the text box. The search is rerun for the
                // current document, and control then falls through to the fallback at the end.
                if (!SearchSettingsUnchanged()
                    || LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM == null
                    || LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Count == 0
                    || LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB != BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text)
                {
                    fullFileName = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                    ELGBECLANDBFCHMGKLHHHEAKIBMHIKNBIDNG(fullFileName, GmsManager.ReplaceType.ReplaceNext, true);
                }
                #endregion
                #region REPLACE THE SELECTED RESULT
                else
                {
                    // Reads the selection as start and end line and column; the checks below
                    // compare it against the stored match.
                    codeFile.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(false, out selStartLine, out selEndLine, out selStartColumn, out selEndColumn);

                    // A replace happens only when the document has stored results and the
                    // selection stays on one line with a width equal to the search word length.
                    // For example, a 5-letter word needs columns 10 to 15.
                    if (LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(codeFile.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                        && selStartLine == selEndLine
                        && selEndColumn - selStartColumn == LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.Length)
                    {
                        // Binary search over this document's results, from index 0 to Count - 1,
                        // keyed by the selection's start line and column. The check below requires
                        // both output indices to be non-negative and gefundenGleich to be true.
                        resultIndex = SearchAndReplace.BinarySearchCompare.IGPHJKPEMKPJPIGAILELKJEKCOIMOJGGLODN(LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[codeFile.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC], selStartLine, selStartColumn, 0, LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[codeFile.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].Count - 1, out gefundenGleich, out positionIndex);

                        // The width was already checked to equal the word length, so this
                        // substring is exactly as long as the search word.
                        selectedText = codeFile.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[selStartLine].Substring(selStartColumn, selEndColumn - selStartColumn);

                        if (resultIndex > -1 && positionIndex > -1 && gefundenGleich)
                        {
                            // An exact match always qualifies; a match that ignores case through
                            // ToUpper qualifies only when this call returns false.
                            if (selectedText == LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB
                                || (!OKMCHMALJIFPBNMGACGCDDAPFHPMFFOCLAHH.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP() && selectedText.ToUpper() == LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.ToUpper()))
                            {
                                result = LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[codeFile.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC][resultIndex];
                                // row is the result's position in the result list, which drives
                                // the row selection and scrolling below.
                                row = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.IndexOf(result);

                                // isLastPosition is true only when the result has more than one
                                // position and the current one is the last. For example, with 3
                                // positions and positionIndex 2 it is true; with a single position
                                // it stays false, so row is not advanced.
                                isLastPosition = result.SuchWortPositionenStart.Count > 1 && positionIndex == result.SuchWortPositionenStart.Count - 1;

                                // A fresh undo list is started, and one default record is added
                                // before the replace call. After the replace, the list is handed
                                // on with true.
                                codeFile.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE = new List<TextEditing.DocumentTab.UndoRecord>();
                                codeFile.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO = false;
                                codeFile.KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                                codeFile.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add(default(TextEditing.DocumentTab.UndoRecord));
                                codeFile.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text, selStartLine, selEndLine, selStartColumn, selEndColumn, false, false, GmsManager.ReplaceType.ReplaceNext, false, out isReplaced, false);
                                codeFile.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(codeFile.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE, true);
                                codeFile.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;

                                #region SELECT THE NEXT RESULT ROW
                                if (isLastPosition)
                                {
                                    row++;
                                }

                                // Past the last row there is nothing left to select, so the method
                                // returns without running the fallback.
                                if (row >= FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count)
                                {
                                    return;
                                }

                                // When this array exists and covers the row, the row is remapped
                                // through it.
                                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN != null
                                    && row < LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN.Length)
                                {
                                    row = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN[row];
                                }

                                if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
                                {
                                    // When this flag is false, rows are counted from the other
                                    // end; for example, with 10 rows, row 2 becomes 7.
                                    row = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count - row - 1;
                                }

                                // Scrolls to one row above the target when the target is not row 0
                                // and the list has more rows than this call returns; otherwise it
                                // scrolls to the top. For example, row 4 in a 30-row list scrolls
                                // to 3.
                                if (row > 0 && FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count > LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK())
                                {
                                    scrollRow = row - 1;
                                }
                                else
                                {
                                    scrollRow = 0;
                                }

                                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(scrollRow);
                                // The scroll handler is invoked directly with the computed offset,
                                // so dependent state follows the new position.
                                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, scrollRow)));

                                // Marks the chosen row; row + 1 is passed as both the start and
                                // end line, so row 0 becomes 1.
                                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>
                                {
                                    new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(row + 1, 0, row + 1, 5)
                                };

                                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.DNPEEMFMAOLFCBAECENBMPFPMLDGMOBLAOPF(this, null);
                                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                                #endregion

                                // Returning here skips the fallback at the end of the method.
                                return;
                            }
                        }
                    }
                }
                #endregion
            }

            // Reached after a rerun search, a rejected selection, or when the document flag is
            // true; the fallback runs only when the result list has entries.
            if (FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count > 0)
            {
                LHEIKCABABMDECEDBJLHLIOKMKIFHBLFIDFM(false, GmsManager.ReplaceType.ReplaceNext);
            }
        }

        /// <summary>
        /// Replaces the next match in the selected code file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReplaceNextRegExOrPlainText(Object sender, EventArgs e)
        {
            string fullFileName;
            try
            {
                // An empty search word ends the action with no change.
                if (this.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text == "") return;

                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) return;

                // Without entries in this collection there is no document to act on; otherwise the
                // file name read below serves as the key for looking up the document.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count == 0) return;
                fullFileName = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;

                ReplaceNextInFile(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[fullFileName]);
            }
            catch (Exception Ex)
            {
                // Any exception from the lookup or the replace is logged under code 13201 with
                // Normal severity instead of propagating to the caller.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Ex, "Error 13201", GmsManager.Severity.Normal, true);
            }
        }
    }
}
