using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace TextEditing
{
    internal partial class HighlightedDocumentTab : DocumentTab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(
  string text,
  int line,
  int column,
  int endLine,
  int endColumn,
  bool keepSelection,
  bool isMultiLine,
  GmsManager.ReplaceType replaceType,
  bool isReplace,
  out bool changed,
  bool skipUndo,
  ref bool modified,
  ref bool cancel,
  ref int lineOffset,
  ref int columnOffset,
  bool updateView)
        {
            // The line count before the edit is compared with MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM
            // afterwards to detect the document crossing that threshold in either direction.
            int lineCountBefore = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;
            NIKHMBCLFMPNDJJKOHLGFOJBABJAAHLKEPIC = false;
            // The inserted text is split only on '\r', so each element is one typed line, which is
            // used to work out the end position of the insertion.
            string[] textLines = text.Split(new char[] { '\r' });
            bool result = base.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(text, line, column, endLine, endColumn, keepSelection, isMultiLine, replaceType, isReplace, out changed, skipUndo, ref modified, ref cancel, ref lineOffset, ref columnOffset, updateView);
            int positionLine;
            int positionColumn;
            // The end position is computed only after the base insert, so it reflects the text as
            // it was actually inserted.
            PBDDNCIPFPDFJFMMGPEMIFJMCODGMNMKOFEO(isMultiLine, textLines, line, column, out positionLine, endLine, endColumn, out positionColumn, changed);
            if (!skipUndo)
            {
                bool changedFlag = changed;
                // Undo entries are recorded only while the document was below the line threshold
                // before the edit.
                if (lineCountBefore < MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                {
                    DPNLNLAKEGPJAPFOHFEGPIODLCCPOGCHIDFL.HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(new GmsManager.EingegebenesZeichenPositionStruct(changedFlag, line, column, positionLine, endLine, endColumn, positionColumn, text, OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK, PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL));
                }
                modified = true;
                if (updateView)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                }
                // The pending texts are appended to the running totals before the per-edit buffers
                // below are cleared. Reversing these two steps would lose the current edit.
                JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ += OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA;
                KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM + OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ;
            }
            // The per-edit buffers and counters are reset on every call, including when skipUndo
            // is set, so the next edit starts empty.
            EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK = 0;
            GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL = 0;
            PACAGHIEAKPMIGKNGPEAEKOKLPJPLNAFAIGI = true;
            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
            OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new System.Text.StringBuilder();
            NIKHMBCLFMPNDJJKOHLGFOJBABJAAHLKEPIC = true;
            if (updateView)
            {
                // When the document grows past the threshold, a different refresh runs and the
                // shrink check below is skipped.
                if (lineCountBefore < MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count > MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                {
                    CFAHMHOOIAONMOKJGMLKBHFADIIPBHIOKMFJ();
                    return result;
                }
                if (lineCountBefore > MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count < MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                    LDBMKGMDMAFDHLOLOHHCPKIHEOLEAKKMMFNE();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LDBMKGMDMAFDHLOLOHHCPKIHEOLEAKKMMFNE()
        {
            if (!FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC)
                return;
            // The per-line lists are rebuilt only when the feature flag is on and an object is
            // available to receive them.
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null)
                return;
            // One empty entry is added to each of the three lists for every document line, keeping
            // them aligned with the line list.
            for (int index = 0; index < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count; index++)
            {
                AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.Add(new List<Tuple<int, int>>());
                FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI.Add(new List<int>());
                BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Add(new List<Tuple<int, GmsManager.CommentTyp>>());
            }
            FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(new object[2] { HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(
  int line,
  ref int column,
  int endLine,
  ref int endColumn,
  Eto.Forms.KeyEventRelEnum key,
  bool keepSelection,
  bool isMultiLine,
  GmsManager.ReplaceType replaceType,
  bool isReplace,
  out bool changed,
  ref bool handled,
  ref bool modified,
  ref int lineOffset,
  ref int columnOffset,
  bool updateView)
        {
            int lineCountBefore = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;
            base.JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(line, ref column, endLine, ref endColumn, key, keepSelection, isMultiLine, replaceType, isReplace, out changed, ref handled, ref modified, ref lineOffset, ref columnOffset, updateView);
            // Multi-line key edits return right after the base call, so no undo entry is recorded,
            // no view update happens and the buffers are not reset.
            if (isMultiLine)
                return;
            ExpandSelection(key, ref line, ref column, ref endLine, ref endColumn, keepSelection);
            if (lineCountBefore < MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
            {
                // When no text was removed, "\b" is stored as the removed text so that the undo
                // entry still records a key action.
                DPNLNLAKEGPJAPFOHFEGPIODLCCPOGCHIDFL.HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(new GmsManager.EingegebenesZeichenPositionStruct(changed, line, column, line, endLine, endColumn, endLine, OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA, OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Length == 0 ? "\b" : OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK, PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL));
            }
            ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(updateView);
            if (!updateView)
            {
                modified = true;
            }
            else
            {
                // Disabling and then re-enabling restarts it.
                KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = false;
                KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = true;
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
                // Only shrinking below the threshold triggers a rebuild of the per-line lists
                // here.
                if (lineCountBefore > MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count < MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                    LDBMKGMDMAFDHLOLOHHCPKIHEOLEAKKMMFNE();
            }
            JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ += OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA;
            KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM + OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ;
            PACAGHIEAKPMIGKNGPEAEKOKLPJPLNAFAIGI = true;
            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
            GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL = 0;
            OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new StringBuilder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<int> FKIFODDOOOJFNFNLCFOMBIOMFANIJGCKOPNI(int a, int b)
        {
            List<int> intList = new List<int>();
            // Both bounds are inclusive; when a is greater than b the result is an empty list.
            for (int index = a; index <= b; ++index)
            {
                // The trimmed, upper-cased string is discarded; only the index is kept.
                HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[index].TrimEnd(Array.Empty<char>()).ToUpper();
                intList.Add(index);
            }
            return intList;
        }

        /// <summary>
        /// Returns tableName or afterName when the position lies strictly inside an
        /// element-definition range, and none when it lies in no such range or when an error
        /// occurs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ElementePosition FBBBCMBPFIHNLCJLKCGPLKLPACIPBGCNCAEP(
  Tuple<int, int> DeklarationsPosition)
        {
            int AbsDb;
            int AbsDe;
            SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, DeklarationsPosition.Item1, out AbsDb, out AbsDe, true);
            if (AbsDb != -1)
            {
                int index1 = AbsDb;
                int num1 = AbsDe;
                for (int index2 = index1; index2 <= num1; ++index2)
                {
                    try
                    {
                        GmsManager.DeklarationsSystemNameUndDeklarationenStruct declarationenStruct = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index2];
                        int AbsVb;
                        int AbsVe;
                        SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(declarationenStruct, DeklarationsPosition.Item1, out AbsVb, out AbsVe, true);
                        if (AbsVb >= 0)
                        {
                            int index3 = AbsVb;
                            int num2 = AbsVe;
                            for (int index4 = index3; index4 <= num2; ++index4)
                            {
                                try
                                {
                                    bool flag = false;
                                    GmsManager.DeklarationsInformationenStruct declarationsInformationen = declarationenStruct.DeklarationsInformationenListe[index4];
                                    int num3 = declarationenStruct.ZeileSystemNameAbs + declarationsInformationen.ZeileDeklarationsSymbolRel;
                                    // The start counts as passed only from the next column onward;
                                    // the position exactly at the start is outside the range.
                                    if (DeklarationsPosition.Item1 > num3 + declarationsInformationen.PositionElementeDefinitionsStart.Item1)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        int item1 = DeklarationsPosition.Item1;
                                        int num4 = num3 + declarationsInformationen.PositionElementeDefinitionsStart.Item1;
                                        if (item1 == num4 && DeklarationsPosition.Item2 > declarationsInformationen.PositionElementeDefinitionsStart.Item2)
                                            flag = true;
                                    }
                                    if (flag)
                                    {
                                        int item1 = DeklarationsPosition.Item1;
                                        int num4 = num3 + declarationsInformationen.PositionElementeDefinitionsEnde.Item1;
                                        if (item1 < num4)
                                            return declarationenStruct.SystemName.ToUpper() == "TABLE" || declarationenStruct.SystemName == "SET TABLE" ? GmsManager.ElementePosition.tableName : GmsManager.ElementePosition.afterName;
                                        // On the end line, the end column itself is excluded.
                                        if (DeklarationsPosition.Item1 == num3 + declarationsInformationen.PositionElementeDefinitionsEnde.Item1 && DeklarationsPosition.Item2 < declarationsInformationen.PositionElementeDefinitionsEnde.Item2)
                                            return declarationenStruct.SystemName.ToUpper() == "TABLE" || declarationenStruct.SystemName == "SET TABLE" ? GmsManager.ElementePosition.tableName : GmsManager.ElementePosition.afterName;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppShell.ErrorLog.bdt(ex, "Error 1019", this, GmsManager.Severity.Normal);
                                    return GmsManager.ElementePosition.none;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AppShell.ErrorLog.bdt(ex, "Error 1019a", this, GmsManager.Severity.Normal);
                        return GmsManager.ElementePosition.none;
                    }
                }
            }
            return GmsManager.ElementePosition.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private HighlightedDocumentTab.BlockTrimResult AMDCNHFDIAJJFMBMEOAGHBJPNLLLOLEKEHOC(
  GmsManager.DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemNameUndDeklarationen,
  ref int Index,
  ref List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> Collection,
  ref int left,
  ref int right)
        {
            // The first block in the collection has no predecessor to trim, so 0 is returned.
            if (Index < 1)
                return HighlightedDocumentTab.BlockTrimResult.Behalten;

            // Only the block just before Index is examined; its end line is its absolute start
            // line plus the relative end line stored in PositionDeklarationsEnde.
            GmsManager.DeklarationsSystemNameUndDeklarationenStruct previous = Collection[Index - 1];
            int previousEndLine = previous.ZeileSystemNameAbs + previous.PositionDeklarationsEnde.Item1;
            // A previous block that ends on an earlier line, or on the same line at or before the
            // new block's name column, does not overlap, so nothing is trimmed and 0 stops the
            // caller's loop.
            if (previousEndLine <= DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs)
            {
                if (previousEndLine != DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs)
                    return HighlightedDocumentTab.BlockTrimResult.Behalten;
                if (previous.PositionDeklarationsEnde.Item2 <= DeklarationsSystemNameUndDeklarationen.PositionSystemName.Item2)
                    return HighlightedDocumentTab.BlockTrimResult.Behalten;
            }

            // A table declaration is cut off where the new block's name begins. The comparison is
            // case-insensitive for "TABLE" but exact for "SET TABLE".
            if (previous.SystemName.ToUpper() == "TABLE" || previous.SystemName == "SET TABLE")
            {
                if (previous.DeklarationsInformationenListe.Count > 0)
                {
                    previous.DeklarationsInformationenListe[0].PositionEndeDeklaration = new Tuple<int, int>(DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs - previous.ZeileSystemNameAbs, DeklarationsSystemNameUndDeklarationen.PositionSystemName.Item2);
                    // When the new block's name sits in column 0, the element definitions end at
                    // the last column of the line above, for example a name on absolute line 12
                    // with the table on line 10 gives (1, length of line 11). Otherwise they end
                    // one column before the name on the same relative line.
                    previous.DeklarationsInformationenListe[0].PositionElementeDefinitionsEnde = DeklarationsSystemNameUndDeklarationen.PositionSystemName.Item2 == 0 ? new Tuple<int, int>(DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs - previous.ZeileSystemNameAbs - 1, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs - 1].Length) : new Tuple<int, int>(DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs - previous.ZeileSystemNameAbs, DeklarationsSystemNameUndDeklarationen.PositionSystemName.Item2 - 1);
                    previous.PositionDeklarationsEnde = previous.DeklarationsInformationenListe[0].PositionEndeDeklaration;
                }
                Collection[Index - 1] = previous;
                // A trimmed table that still spans more than its own name line is kept; only a
                // table reduced to a single line is removed below.
                if (previous.ZeileSystemNameAbs + previous.PositionDeklarationsEnde.Item1 > previous.ZeileSystemNameAbs)
                    return HighlightedDocumentTab.BlockTrimResult.Behalten;
                // After the removal, Index is decremented so that the loop in the insert method
                // compares the new block against the next earlier entry. left and right report the
                // lines from the removed block's start up to the line before the new block.
                Collection.RemoveAt(Index - 1);
                Index = Index - 1;
                left = previous.ZeileSystemNameAbs;
                right = DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs - 1;
                return HighlightedDocumentTab.BlockTrimResult.Entfernt;
            }

            int firstIndex;
            int lastIndex;
            // This looks up the range of entries in the previous block's declaration list that
            // relates to the new block's start line; -1 means there is no such entry and nothing
            // is trimmed.
            SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(previous, DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs, out firstIndex, out lastIndex, true);
            if (firstIndex == -1)
                return HighlightedDocumentTab.BlockTrimResult.Behalten;

            // cutIndex starts one past the range, and the loop stops at the first entry that ends
            // after the new block's start line, or ends on that line before the new block's end
            // column.
            int cutIndex = lastIndex + 1;
            for (int index = firstIndex; index <= lastIndex && cutIndex == lastIndex + 1; index++)
            {
                GmsManager.DeklarationsInformationenStruct information = previous.DeklarationsInformationenListe[index];
                int informationEndLine = previous.ZeileSystemNameAbs + information.ZeileDeklarationsSymbolRel + information.PositionEndeDeklaration.Item1;
                if (informationEndLine > DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs
                    || (informationEndLine == DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs && information.PositionDeklarationsSymbol.Item2 < DeklarationsSystemNameUndDeklarationen.PositionDeklarationsEnde.Item2))
                    cutIndex = index;
            }

            // When no entry overlaps, cutIndex stays past the list end and the previous block is
            // left unchanged.
            if (cutIndex >= previous.DeklarationsInformationenListe.Count)
                return HighlightedDocumentTab.BlockTrimResult.Behalten;
            previous.DeklarationsInformationenListe.RemoveRange(cutIndex, previous.DeklarationsInformationenListe.Count - cutIndex);

            // If every entry was cut, the whole previous block is removed, handled the same way as
            // a collapsed table.
            if (previous.DeklarationsInformationenListe.Count == 0)
            {
                Collection.RemoveAt(Index - 1);
                Index = Index - 1;
                left = previous.ZeileSystemNameAbs;
                right = DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs - 1;
                return HighlightedDocumentTab.BlockTrimResult.Entfernt;
            }

            if (cutIndex <= 0)
                return HighlightedDocumentTab.BlockTrimResult.Behalten;

            GmsManager.DeklarationsInformationenStruct lastInformation = previous.DeklarationsInformationenListe[cutIndex - 1];
            // The block's end becomes the end of its last kept entry, translated into the block's
            // own relative line numbering.
            previous.PositionDeklarationsEnde = new Tuple<int, int>(lastInformation.ZeileDeklarationsSymbolRel + lastInformation.PositionEndeDeklaration.Item1, lastInformation.PositionEndeDeklaration.Item2);
            for (int index = 0; index < cutIndex; index++)
                previous.DeklarationsInformationenListe[index].DeklarationsSystemNameUndDeklarationen = previous;
            Collection[Index - 1] = previous;
            return HighlightedDocumentTab.BlockTrimResult.Behalten;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GJFAOGAKJNPNOJDFJFJMICEFPBBOMJGMFCMJ(
  GmsManager.DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemNameUndDeklarationen,
  int Index,
  ref List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> Collection,
  ref int left,
  ref int right)
        {
            // The declaration entries are passed on for processing before the block is placed into
            // the collection.
            DeclarationRecheck.EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this, new List<GmsManager.DeklarationsInformationenStruct>(), DeklarationsSystemNameUndDeklarationen.DeklarationsInformationenListe, 0, 0);
            if (Index < Collection.Count)
                Collection.Insert(Index, DeklarationsSystemNameUndDeklarationen);
            else
                Collection.Add(DeklarationsSystemNameUndDeklarationen);

            // Trimming repeats toward the start of the collection while each earlier block is
            // removed completely. It stops at index 0 or at the first block that is left in place
            // or only shortened.
            while (Index > 0 && AMDCNHFDIAJJFMBMEOAGHBJPNLLLOLEKEHOC(DeklarationsSystemNameUndDeklarationen, ref Index, ref Collection, ref left, ref right) == HighlightedDocumentTab.BlockTrimResult.Entfernt)
            {
            }
        }
    }
}
