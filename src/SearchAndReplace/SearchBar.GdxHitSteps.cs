/*
 * Moves a search one hit forward or back, either in a GDX grid view or across text files. The two
 * overloads at the top step a current-hit index on the view's result grid, scroll to that row and
 * mark it, then set the view's row and/or column from the hit. For file searches, one method finds
 * the nearest hit from the editor cursor with a binary search, keeps the result grid in step and
 * selects the text in the open tab. When a file has no further hit, another method picks the
 * neighbouring file, opens it and puts the cursor at its start or end. A recursive binary search
 * by line number and a per-file filter are helpers for these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;
using System.Windows.Forms;
using System.IO;
using Eto;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// Steps through row/column hits: the new index is the grid's stored current index plus or
        /// minus one, and nothing changes unless that index lies inside the hit list, so stepping
        /// past either end does not wrap.
        /// </summary>
        internal void DJGPLBHKKHELJCLCBFMNFBIEOGPLMMOHOAHP(ZALTARIA.GdxPage view, System.Collections.Generic.List<GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse> GDXLstSuchWortStartEndeZeileNummerListeIn, bool forward, bool option)
        {
            int nextIndex = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH + (forward ? 1 : -1);
            // The null check is evaluated first, so a view with no hit list is left unchanged
            // rather than throwing on Count.
            if(view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO != null && nextIndex > -1 && nextIndex < view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count)
            {
                // The grid scrolls to one row above the hit, so the previous row stays visible,
                // but only when the list is longer than the value the grid method returns;
                // otherwise it scrolls to the top. Example: stepping forward from index 3 gives
                // nextIndex 4 and scrollRow 3.
                int scrollRow = nextIndex > 0 && view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count > view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() ? nextIndex - 1: 0;
                // The same scrollRow goes first to the grid and then to the handler in a
                // ScrollEventArgs at (0, scrollRow), so both use one target row.
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(scrollRow);
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, scrollRow)));
                // The index is stored only after scrolling, and the next call starts from this
                // value.
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = nextIndex;
                // The highlight is rebuilt as a single entry for this hit, one more than the list
                // index, so any earlier highlight is replaced.
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(nextIndex + 1, 0, nextIndex + 1, 5) };
                GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse match = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO[nextIndex];
                // A hit found in a row sets only the view's row field, and any other hit sets only
                // the column field; the other field keeps its old value.
                if (match.ColOderRow == "Row")
                {
                    view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO[nextIndex].SuchWortZeileOderSpalte;
                }
                else
                {
                    view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO[nextIndex].SuchWortZeileOderSpalte;
                }
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(match);
            }
        }

        /// <summary>
        /// Same stepping as the row/column overload, but for value hits that carry both a row and a
        /// column.
        /// </summary>
        internal void DJGPLBHKKHELJCLCBFMNFBIEOGPLMMOHOAHP(ZALTARIA.GdxPage view, System.Collections.Generic.List<GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse> GDXValueLstSuchWortStartEndeZeileNummerListeIn, bool forward, bool option)
        {
            int nextIndex = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH + (forward ? 1 : -1);
            // The upper bound comes from the value-hit list, while the null check and the scroll
            // test on the next line use the row/column list.
            if (nextIndex > -1 && view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO != null && nextIndex < view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC.Count)
            {
                int scrollRow = nextIndex > 0 && view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.MDLIFNIJKMCELEILBOHLKIADDPCEFAMCPLIO.Count > view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() ? nextIndex - 1 : 0;
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(scrollRow);
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, scrollRow)));
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = nextIndex;
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(nextIndex + 1, 0, nextIndex + 1, 5) };
                GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse match = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC[nextIndex];
                // Value hits set row and column together, so the view lands on the exact cell.
                view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC[nextIndex].SuchWortRow;
                view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC[nextIndex].SuchWortCol;
                view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.AHPHDGMOCOBIKEHBGHELKDGDHMCGBKNKDPBB(match);
            }
        }

        /// <summary>
        /// Returns the hits whose file name equals fileName, in input order, as a new list; with no
        /// match the list is empty, not null.
        /// </summary>
        private System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> NHKFFBHCOAIKBBKGEKJKHKBHNFPNBBCOJAPB(string fileName, System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn)
        {
            System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> result = new System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>();
            for (int i = 0; i < LstFileSuchWortStartEndeZeileNummerListeIn.Count; i++)
            {
                // The comparison uses string equality, so it is case-sensitive and two spellings
                // of one path count as different files.
                if (LstFileSuchWortStartEndeZeileNummerListeIn[i].VerzeichnisDateiName == fileName)
                {
                    result.Add(LstFileSuchWortStartEndeZeileNummerListeIn[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Recursive binary search on SuchWortZeile; the list must be sorted by line ascending. On
        /// a hit it returns that index, and with duplicate lines it may return any one of them.
        /// </summary>
        internal static int JKGAOJEIJIEDGOKECNDEDCAKGKLANAJDAIEC(System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe_, int line, int low, int high, bool returnLow)
        {
            if (high < low)
            {
                if (returnLow)
                {
                    return low;
                }
                else
                {

                    return high;
                }
            }
            // Addition binds tighter than the shift, so this is (low + high) / 2 for non-negative
            // bounds.
            int mid = low + high >> 1;
            int midLine = LstFileSuchWortStartEndeZeileNummerListe_[mid].SuchWortZeile;
            if (line > midLine)
            {
                return JKGAOJEIJIEDGOKECNDEDCAKGKLANAJDAIEC(LstFileSuchWortStartEndeZeileNummerListe_, line, mid + 1, high, returnLow);
            }
            else if (line < midLine)
            {
                return JKGAOJEIJIEDGOKECNDEDCAKGKLANAJDAIEC(LstFileSuchWortStartEndeZeileNummerListe_, line, low, mid - 1, returnLow);
            }
            return mid;
        }

        /// <summary>
        /// Chooses the file that holds the next or previous hits, or returns null. The candidates
        /// are the keys of the per-file hit dictionary, in its enumeration order.
        /// </summary>
        private string HCDMJOENKIEMJOJLOIOKDJJKNKFJFBGKCKIA(System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn, System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeDerDatei, string currentFile, bool forward)
        {
            // With no hits at all there is no file to move to.
            if(LstFileSuchWortStartEndeZeileNummerListeIn.Count == 0)
            {
                return null;
            }

            // Compile information is looked up only when the search is not a directory search and
            // the current file has an entry; otherwise the plain neighbour walk below is used.
            CompileResults.CompileFileInfo fileInfo = GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC != GmsManager.SearchType.Directory && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(currentFile) ? DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[currentFile] : null;
            // The keys are copied to an array so the loops can index them in both directions.
            string[] fileNames = new string[LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Count];
            int index = 0;
            foreach (string key in LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Keys)
            {
                fileNames[index++] = key;
            }
            // If the compile data records a PositionCall for the current file, files are ordered
            // by that value instead of by key order.
            if (fileInfo != null && fileInfo.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(currentFile))
            {
                int position = LstFileSuchWortStartEndeZeileNummerListeIn[0].AdditionalInformation != null ? fileInfo.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[currentFile].PositionCall: fileInfo.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[currentFile].PositionCall;
                try
                { 
                    // Forward takes the first other file in key order whose PositionCall is
                    // greater than the current one. This is the first such file in key order, not
                    // the one with the smallest greater value.
                    if (forward)
                    {
                        for (index = 0; index < fileNames.Length; index++)
                        {
                            if (fileInfo.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(fileNames[index]) && fileNames[index] != currentFile && fileInfo.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[fileNames[index]].PositionCall > position)
                            {
                                return fileNames[index];
                            }
                        }
                    }
                    else
                    {
                        // Backward scans keys from the end and takes the first other file with a
                        // smaller PositionCall.
                        for (index = fileNames.Length-1; index >= 0; index--)
                        {
                            if (fileInfo.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(fileNames[index]) && fileNames[index] != currentFile && fileInfo.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[fileNames[index]].PositionCall < position)
                            {
                                return fileNames[index];
                            }
                        }
                    }

                }
                catch (Exception)
                {
                    return null;
                }
                // In position mode nothing wraps around: with no file beyond the current position
                // the result is null.
                return null;
            }
            // Plain mode returns the key right after, or before, the current file and wraps at the
            // ends.
            try
            {
                bool found = false;
                if (forward)
                {
                    // found turns true at the current file, and the next key after it is returned.
                    for (index = 0; index < fileNames.Length; index++)
                    {
                        if (fileNames[index] == currentFile)
                        {
                            found = true;
                        }
                        else if (found)
                        {
                            return fileNames[index];
                        }
                    }
                    // Wraps to the first key when the current file is last or not a key at all. If
                    // the current file is the only key, that file is returned itself.
                    if (fileNames.Length != 0)
                    {
                        return fileNames[0];
                    }
                }
                else
                {
                    // Mirror of the forward walk, scanning from the last key down.
                    for (index = fileNames.Length-1; index >= 0; index--)
                    {
                        if (fileNames[index] == currentFile)
                        {
                            found = true;
                        }
                        else if (found)
                        {
                            return fileNames[index];
                        }
                    }
                    // Wraps to the last key when the walk reaches the front without another file.
                    if (fileNames.Length != 0)
                    {
                        return fileNames[fileNames.Length-1];
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Finds the nearest hit from the editor cursor in the direction given, scrolls and marks
        /// it in the result grid, and selects it in its tab. foundRow ends as -1 when nothing is
        /// found, and resultEditor stays as editor unless a match tab is selected.
        /// </summary>
        private void PBDIJPFBEEJGIPJCFIIGMEFBCPFPMHHKEIEL(System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe_, TextEditing.DocumentTab editor, bool forward, bool option, GmsManager.ReplaceType replaceType, out int foundRow, out TextEditing.DocumentTab resultEditor)
        {
            // The out values are set before the early returns so callers always get defined
            // results.
            foundRow = -1;
            resultEditor = editor;
            CompileResults.CompileFileInfo fileInfo = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(editor.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC) ? LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[editor.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] : null;
            // Without compile data for the file, a result grid or any hits there is nothing to
            // find.
            if (fileInfo == null || LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG == null || LstFileSuchWortStartEndeZeileNummerListe_ == null || LstFileSuchWortStartEndeZeileNummerListe_.Count == 0)
            {
                return;
            }
            // Gets the starting index for the search from the file name and the cursor line; -1
            // means no start could be found.
            int startIndex = fileInfo.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.HEPJLPFPEGIEGHOOCNPELJENILMKDOCKHPOK(fileInfo, editor.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);
            if (startIndex == -1)
            {
                return;
            }
            int actualMatchIndex = -1;
            // The cursor column is moved one step in the search direction before searching, so the
            // hit under the cursor is not found again. actualMatchIndex receives which occurrence
            // on the found line was matched.
            foundRow = BinarySearchCompare.LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(fileInfo, LstFileSuchWortStartEndeZeileNummerListe_, startIndex, editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + (forward ? 1 : -1), 0, FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count - 1, GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC == GmsManager.SearchType.Symbols, !forward, ref actualMatchIndex);
            if (foundRow > -1 && foundRow < LstFileSuchWortStartEndeZeileNummerListe_.Count)
            {
                // match is read at the search index before foundRow is remapped below, so match is
                // the hit while foundRow becomes the grid row.
                GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse match = LstFileSuchWortStartEndeZeileNummerListe_[foundRow];
                // When the grid has a row map, the hit index is turned into a grid row through it;
                // an index beyond the map's length keeps its value.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN != null && foundRow < LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN.Length)
                {
                    foundRow = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN[foundRow];
                }
                // When this grid flag is false the rows are shown in reverse order, so the index
                // is mirrored. Example: 10 hits and index 2 give row 7.
                if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
                {
                    foundRow = LstFileSuchWortStartEndeZeileNummerListe_.Count - foundRow - 1;
                }
                // Same scroll rule as the grid overloads: one row above the hit once the list is
                // longer than the value the grid method returns.
                int scrollRow = foundRow > 0 && LstFileSuchWortStartEndeZeileNummerListe_.Count > LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() ? foundRow - 1 : 0;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(scrollRow);
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, scrollRow)));
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(foundRow + 1, 0, foundRow + 1, 5) };
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.BackgroundColor = Eto.Drawing.Colors.White;
                // A hit in another file first goes through the open call, so its tab can exist
                // before the lookup below.
                if (editor.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC != match.VerzeichnisDateiName)
                {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(match.VerzeichnisDateiName, fileInfo.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, GmsManager.ErrorType.none);
                }
                // Selection only happens if a tab for the file is in the dictionary; otherwise the
                // grid is updated but no text is selected.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(match.VerzeichnisDateiName))
                {
                    // Without a valid occurrence index the selection starts at column 0.
                    int matchStart = (actualMatchIndex == -1 || actualMatchIndex >= match.SuchWortPositionenStart.Count) ? 0 : match.SuchWortPositionenStart[actualMatchIndex];
                    // A search type equal to the enum default gives length 0 and an empty
                    // replacement text, so nothing is highlighted. Otherwise the length of that
                    // occurrence is used, or the first one when the index is out of range.
                    int matchLength = GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC == default(GmsManager.SearchType) ? 0 : match.SuchTextLaenge[actualMatchIndex > -1 && actualMatchIndex < match.SuchTextLaenge.Count ? actualMatchIndex : 0];
                    resultEditor = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[match.VerzeichnisDateiName];
                    // resultEditor is set first so the caller continues in the tab where the hit
                    // was selected.
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[match.VerzeichnisDateiName].LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(match.SuchWortZeile, matchStart, matchLength, GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC == default(GmsManager.SearchType) ? "" : LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB, true, false, true);
                }
            }
        }

        /// <summary>
        /// Moves the search into the neighbouring file and puts the cursor at its start (forward)
        /// or end (backward). Returns true only when that file's tab is open and the ref state has
        /// been reset for it.
        /// </summary>
        private bool NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA(ref TextEditing.DocumentTab editor, System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn, ref System.Collections.Generic.List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> fileMatches, ref int matchIndex, ref string fileName, bool forward, ref bool fileChanged)
        {
            // The next file comes from the neighbour rules above; null means there is nowhere to
            // go.
            string nextFile = HCDMJOENKIEMJOJLOIOKDJJKNKFJFBGKCKIA(LstFileSuchWortStartEndeZeileNummerListeIn, fileMatches, fileName, forward);
            if (nextFile == null)
            {
                return false;
            }
            // fileName is updated before the tab check, so the caller sees the new name even when
            // false is returned.
            fileName = nextFile;
            // The file is passed to the open call before the tab lookup, so a file that is not yet
            // open can get a tab.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new string[] { fileName }, false);
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(fileName))
            {
                editor = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[fileName];
                // The cursor line and the second line field both go to the first or last line, so
                // no range is selected.
                editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = forward ? 0 : editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
                editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
                // The column becomes 0 going forward, or the length of the last line going
                // backward, so the next search covers the whole file in that direction.
                editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = forward ? 0 : editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1].Length;
                editor.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[fileName]);
                // The new file's hits come from the same dictionary whose keys supplied nextFile,
                // so the key is present.
                fileMatches = LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[fileName];
                // The hit index starts at the first hit going forward or the last going backward,
                // matching the cursor position.
                matchIndex = forward ? 0 : fileMatches.Count - 1;
                fileChanged = true;
                return true;
            }
            // A file that has no tab after the open call ends this move as a failure.
            return false;
        }
    }
}
