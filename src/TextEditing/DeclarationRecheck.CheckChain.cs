using System;
using System.Linq;
using System.Collections.Generic;
using TextEditing;
using SearchAndReplace;

namespace TextEditing
{
    internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts PJAFAPMCAJLLPJAPBAGDPPBHFDNNMJBIENAA(
            ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct declaration,
            GmsManager.DeklarationsInformationenStruct entry,
            int declarationIndex,
            int entryIndex,
            int startIndex,
            int changeLine,
            int foregroundCheck,
            int referenceCheck,
            int expressionCheck,
            HashSet<char> ListeVonTrennungsZeichen,
            bool extended,
            ref int loopIndex,
            bool ignoreSeparators)
        {
            // Separator checks apply only when ignoreSeparators is false and the changed
            // characters include '/', ';', '"' or '\''. Any one of these four is enough.
            bool separatorChanged = !ignoreSeparators && (ListeVonTrennungsZeichen.Contains('/') || ListeVonTrennungsZeichen.Contains(';') || ListeVonTrennungsZeichen.Contains('"') || ListeVonTrennungsZeichen.Contains('\''));
            try
            {
                // The six checks run in this fixed order and share entryIndex by ref, so a later
                // check sees any index change made by an earlier one.
                GmsManager.ErhoeheAllesEndeNichts firstResult = this.BFFGJBGOJBONFIELDDIEELPPNGIJIAPPCFOG(ref declaration, entry, declarationIndex, separatorChanged, ref entryIndex);
                // GanzeDeklarationErhoeht, Error and DeklarationsAnalyseGestartet end the chain at
                // once. Any other result falls through to the next check.
                switch (firstResult)
                {
                    case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                    case GmsManager.ErhoeheAllesEndeNichts.Error:
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        return firstResult;
                }

                GmsManager.ErhoeheAllesEndeNichts secondResult = this.KDIALEKLIFODIEEEPPMOJAOJKNDEMEOOIDGM(ref declaration, entry, declarationIndex, separatorChanged, ref entryIndex);
                switch (secondResult)
                {
                    case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                    case GmsManager.ErhoeheAllesEndeNichts.Error:
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        return secondResult;
                }

                GmsManager.ErhoeheAllesEndeNichts thirdResult = this.MPBJHIHKICONGJKEJGNPBFCPGNGIICJFFECF(ref declaration, entry, declarationIndex, separatorChanged, ref entryIndex);
                switch (thirdResult)
                {
                    case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                    case GmsManager.ErhoeheAllesEndeNichts.Error:
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        return thirdResult;
                }

                GmsManager.ErhoeheAllesEndeNichts fourthResult = this.OODNFPHHIDFMFCPDNCMKKHKDALLNHCFLGIJE(ref declaration, entry, declarationIndex, separatorChanged, ref entryIndex);
                switch (fourthResult)
                {
                    case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                    case GmsManager.ErhoeheAllesEndeNichts.Error:
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        return fourthResult;
                }

                GmsManager.ErhoeheAllesEndeNichts fifthResult = this.EDBCLPHODFDBHOCGHDJOBCAGJAPEMDKKKIIN(ref declaration, entry, declarationIndex, separatorChanged, ref entryIndex);
                switch (fifthResult)
                {
                    case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                    case GmsManager.ErhoeheAllesEndeNichts.Error:
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        return fifthResult;
                }

                GmsManager.ErhoeheAllesEndeNichts sixthResult = this.HLKAFAFJNDIBMJHLAPFHOBDJHLFDIBFMIGLN(ref declaration, entry, declarationIndex, separatorChanged, ref entryIndex);
                switch (sixthResult)
                {
                    case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                    case GmsManager.ErhoeheAllesEndeNichts.Error:
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        return sixthResult;
                }

                //no condition matched
                return GmsManager.ErhoeheAllesEndeNichts.none;
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as Error. The caller then treats it like a
                // failed check and drops the declaration.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1312b", GmsManager.Severity.Normal, false);
                return GmsManager.ErhoeheAllesEndeNichts.Error;
            }
        }

        /// <summary>
        /// Finds the entries of one declaration that the edit touches, rechecks them, and shifts
        /// the positions of the entries after them. When a recheck fails, the declaration is
        /// removed and declarationIndex and declarationCount are lowered by one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts ECCCFNDCIHEMEPLDFECHOBLAHMELLNHLEPEB(
            ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct declaration,
            ref int declarationIndex,
            HashSet<char> ListeVonTrennungsZeichen,
            out int lastIndex,
            ref int declarationCount,
            bool ignoreSeparators)
        {
            // This refers to the same list object as the declaration. It is read again after each
            // call that may replace the declaration's list.
            List<GmsManager.DeklarationsInformationenStruct> DeklarationsInformationenListeNeu = declaration.DeklarationsInformationenListe;
            int firstIndex;
            // firstIndex and lastIndex bound the entries around the change line. firstIndex is -1
            // when no entry matches.
            SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(declaration, this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, out firstIndex, out lastIndex, true);
            // An empty entry list leaves nothing to shift, so the method returns none without any
            // other work.
            if (DeklarationsInformationenListeNeu.Count == 0)
            {//Fall bei dem eine neue Deklaration eingefügt wurde, z.B. A,B.g; A = g(B)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            }


            // No entry matches, for example when a name is inserted before the existing ones.
            if (firstIndex == -1)
            {//Fall falls z.B. ein neuer Name vor einem vorhandenen Name eingefügt wurde: A,B; -> D,A,B;
                // Restart from the first entry only if the change lies above the first entry's
                // absolute line and the line shift is not zero. Otherwise the whole declaration is
                // handed to the other check.
                if (
                    this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC < declaration.ZeileSystemNameAbs + DeklarationsInformationenListeNeu[0].ZeileDeklarationsSymbolRel &&
                    this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI != 0)
                {
                    firstIndex = 0;
                }
                else
                {
                    // Every result of this call is returned unchanged. In this branch the loop
                    // below never runs.
                    GmsManager.ErhoeheAllesEndeNichts result = this.KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE(ref declaration, ref declarationIndex, ref firstIndex, ref declarationCount, ignoreSeparators);
                    switch (result)
                    {
                        case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                        case GmsManager.ErhoeheAllesEndeNichts.Error:
                            DeklarationsInformationenListeNeu = declaration.DeklarationsInformationenListe;
                            return result;

                        case GmsManager.ErhoeheAllesEndeNichts.DeklarationenRemoved:
                            return result;

                        default:
                            return result;
                    }


                }
            }

            int systemNameLine = declaration.ZeileSystemNameAbs;
            bool extended = false;
            // Widens the range by one entry on each side, clamped to the list. For example, 3..5
            // in a list of 6 becomes 2..5.
            firstIndex = GmsManager.MathBase.Max(firstIndex - 1, 0);//erweitert a primär nach vorne, für den Fall: (CSquad)^2 if von einer nachfolger variable die Rede ist
            lastIndex = GmsManager.MathBase.Min(lastIndex + 1, DeklarationsInformationenListeNeu.Count - 1);//erweitert auch sekundär nach hinten
            // When the range starts at the first entry, the declaration as a whole is checked
            // first. The three stopping results and the removal of the declaration end the
            // method here.
            if (firstIndex == 0)
            {
                GmsManager.ErhoeheAllesEndeNichts result = this.KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE(ref declaration, ref declarationIndex, ref firstIndex, ref declarationCount, ignoreSeparators);
                switch (result)
                {
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationenRemoved:
                    case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                    case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                    case GmsManager.ErhoeheAllesEndeNichts.Error:
                        DeklarationsInformationenListeNeu = declaration.DeklarationsInformationenListe;
                        return result;
                }
            }
            for (int index = firstIndex; index <= lastIndex; index++)
            {
                try
                {
                    // Records the index currently being processed for the called checks.
                    this.EMJNPCCPBJPMMKIMAAJBGPFDEAHBPNJPMNHB = index;
                    GmsManager.DeklarationsInformationenStruct entry =
                        DeklarationsInformationenListeNeu[index];
                    // The entry's line is stored relative to the system name line, so the two are
                    // added to give the absolute line.
                    this.CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK =
                        entry.ZeileDeklarationsSymbolRel + systemNameLine;
                    // index is passed by ref, so a check can move the loop forward or back.
                    GmsManager.ErhoeheAllesEndeNichts result = this.PJAFAPMCAJLLPJAPBAGDPPBHFDNNMJBIENAA(
                        ref declaration,
                        entry,
                        declarationIndex,
                        index,
                        firstIndex,
                        this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC,
                        this.EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK,//0 or 3 or 5: abhängig funktion à vordergrundfunktion
                        this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL,//1 or 4: innere verarbeitung à referenzen und im external
                        this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC,//2: innere verarbeitung à expression
                        ListeVonTrennungsZeichen,
                        extended,
                        ref index,
                        ignoreSeparators);
                    // The checks may replace the declaration's list, so later indexing must use
                    // the current one.
                    DeklarationsInformationenListeNeu = declaration.DeklarationsInformationenListe;
                    switch (result)
                    {
                        case GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet:
                        case GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht:
                            return result;

                        case GmsManager.ErhoeheAllesEndeNichts.Error:
                            // The affected line range is recorded before the declaration is
                            // removed, while its positions are still available.
                            this.IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(declaration);
                            this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(declarationIndex);
                            // These decrements keep the caller's loop from skipping the
                            // declaration that moves into this slot.
                            declarationIndex--;
                            declarationCount--;
                            this.CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;
                            return GmsManager.ErhoeheAllesEndeNichts.DeklarationenRemoved;

                        default:
                            // Keeps lastIndex inside the list if a check removed entries.
                            lastIndex = GmsManager.MathBase.Min(lastIndex, DeklarationsInformationenListeNeu.Count - 1);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    if (ex != null)
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1313", GmsManager.Severity.Normal, false);
                    return GmsManager.ErhoeheAllesEndeNichts.Error;
                }
            }
            // Entries after the checked range are not analysed again. Only their symbol positions
            // are shifted.
            for (int index = lastIndex + 1; index < DeklarationsInformationenListeNeu.Count; index++)
            {
                Tuple<int, int> position = DeklarationsInformationenListeNeu[index].PositionDeklarationsSymbol;
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum.DeklarationsSymbol, DeklarationsInformationenListeNeu[index], ref position);
                DeklarationsInformationenListeNeu[index].PositionDeklarationsSymbol = position;
                // The relative line is kept equal to the shifted position's line.
                DeklarationsInformationenListeNeu[index].ZeileDeklarationsSymbolRel = position.Item1;
            }
            declaration.DeklarationsInformationenListe = DeklarationsInformationenListeNeu;

            return GmsManager.ErhoeheAllesEndeNichts.none;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum checkKind, GmsManager.DeklarationsInformationenStruct entry, ref Tuple<int, int> position)
        {
            // When the condition below is false, both shifts stay 0 and the position keeps its
            // values in a new tuple.
            int lineShift = 0, columnShift = 0;
            if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
            {
                // For DeklarationsSymbol, position.Item1 is already relative to the system name.
                // For other kinds it is relative to the symbol line, so that line is added too.
                int line = entry.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + (checkKind == GmsManager.ErneutUeberpruefEnum.DeklarationsSymbol ? 0 : entry.ZeileDeklarationsSymbolRel) + position.Item1;
                FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG, this.ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL, this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC, this.MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG, this.PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP, this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, this.PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, this.ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, this.LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, this.AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, false, line, position.Item2, position.Item2, out lineShift, out columnShift);
            }
            position = new Tuple<int, int>(position.Item1 + lineShift, position.Item2 + columnShift);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum checkKind, GmsManager.DeklarationsInformationenStruct entry, ref Tuple<int, int, int> position)
        {
            int lineShift, columnShift;
            // Same line rule as the two-value overload, except here the shift is always computed.
            int line = entry.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + (checkKind == GmsManager.ErneutUeberpruefEnum.DeklarationsSymbol ? 0 : entry.ZeileDeklarationsSymbolRel) + position.Item1;
            FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG, this.ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL, this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC, this.MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG, this.PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP, this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, this.PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, this.ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, this.LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, this.AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, false, line, position.Item2, position.Item3, out lineShift, out columnShift);
            // Start and end columns move by the same amount, so the span width is kept.
            position = new Tuple<int, int, int>(position.Item1 + lineShift, position.Item2 + columnShift, position.Item3 + columnShift);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ref Tuple<int, int, int> position)
        {
            int lineShift, columnShift;
            // Positions above the change line are not affected by the edit.
            if (position.Item1 < this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC)
                return;
            if (FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG, this.ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL, this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC, this.MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG, this.PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP, this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, this.PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, this.ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, this.LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, this.AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, false, position.Item1, position.Item2, position.Item3, out lineShift, out columnShift) != GmsManager.ErhoehenLoeschenEnum.Loeschen)
            {
                position = new Tuple<int, int, int>(position.Item1 + lineShift, position.Item2 + columnShift, position.Item3 + columnShift);
            }
            else if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
            {
                // On deletion the span width is kept. The start moves by the length difference of
                // the two strings. For example, a start of 10 with lengths 7 and 3 and a span of 4
                // gives 14..18.
                int span = position.Item3 - position.Item2;
                int start = position.Item2 + this.FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.Length - this.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.Length;
                position = new Tuple<int, int, int>(position.Item1 + this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, start, start + span);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum checkKind, ref GmsManager.DeklarationsInformationenStruct entry, ref Tuple<int, int> position)
        {
            // This must be compared before shifting, because the shift overwrites position.
            bool endMatches = entry.PositionEndeDeklaration.Item1 == position.Item1 && entry.PositionEndeDeklaration.Item2 == position.Item2;
            this.FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(checkKind, entry, ref position);
            // The declaration end moves only when it was the same point as the shifted position.
            if (endMatches)
            {
                entry.PositionEndeDeklaration = new Tuple<int, int>(position.Item1, position.Item2);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(GmsManager.DeklarationsSystemNameUndDeklarationenStruct declaration)
        {//Speicherung für den genauen beginn, und das genaue ende
            // The end only grows: it is the declaration's absolute end line plus the offset in
            // this field.
            this.BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM = GmsManager.MathBase.Max(
                                this.BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM,
                                declaration.ZeileSystemNameAbs + declaration.PositionDeklarationsEnde.Item1 + this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI);
            // The start only shrinks, and it is never later than the change line.
            this.MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL = GmsManager.MathBase.Min(
                this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC,
                GmsManager.MathBase.Min(this.MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL, declaration.ZeileSystemNameAbs));
        }

        /// <summary>
        /// Returns the index of the last original entry whose symbol lies strictly before entry,
        /// ordered by line and then by column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType LFKNDAPDKIHEMBMLFJNAGKPBGJEKPCBNIMHN(
            List<GmsManager.DeklarationsInformationenStruct> DeklarationsInformationenListeOri,
            GmsManager.DeklarationsInformationenStruct entry,//Zu überprüfender Eintrag
            out int foundIndex)
        {
            int firstIndex = 0;
            try
            {
                SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(
                    DeklarationsInformationenListeOri, entry.ZeileDeklarationsSymbolRel - this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, entry.PositionEndeDeklaration.Item1, out firstIndex, out int lastIndex, false, false);
                // When no range is found (-1) or the range runs past the end, firstIndex is
                // returned as is.
                if (firstIndex == -1 || lastIndex == DeklarationsInformationenListeOri.Count)
                {
                    foundIndex = firstIndex;
                    return GmsManager.ErrorType.none;
                }
                // The scan runs backward, so the nearest preceding entry is found first.
                for (int index = lastIndex; index >= firstIndex; index--)
                {
                    GmsManager.DeklarationsInformationenStruct candidate = DeklarationsInformationenListeOri[index];
                    if (
                        (candidate.ZeileDeklarationsSymbolRel < entry.ZeileDeklarationsSymbolRel) ||
                        (candidate.ZeileDeklarationsSymbolRel == entry.ZeileDeklarationsSymbolRel &&
                         candidate.PositionDeklarationsSymbol.Item2 < entry.PositionDeklarationsSymbol.Item2))
                    {
                        foundIndex = index;
                        return GmsManager.ErrorType.none;
                    }
                }
                // No entry precedes entry in the range. The result may be -1.
                foundIndex = firstIndex - 1;
                return GmsManager.ErrorType.none;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1303", GmsManager.Severity.Normal, false);
                foundIndex = -1;
                return GmsManager.ErrorType.CalculationError;
            }
        }

        /// <summary>
        /// Returns the index of the first original entry that lies after entry in both symbol
        /// position and end position, and whose name does not occur in the new list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType HCADFIHDEJLDPCPKAFBACLAGICGPMDGPDJGN(
            List<GmsManager.DeklarationsInformationenStruct> DeklarationsInformationenListeOri,
            List<GmsManager.DeklarationsInformationenStruct> DeklarationsInformationenListeNeu,
            GmsManager.DeklarationsInformationenStruct entry,//Zu überprüfender Eintrag
            out int foundIndex)
        {
            try
            {
                SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(
                    DeklarationsInformationenListeOri, entry.ZeileDeklarationsSymbolRel,
                    entry.PositionEndeDeklaration.Item1, out int firstIndex, out int lastIndex, true, false);
                // Here lastIndex is returned, not firstIndex, unlike the preceding-entry search.
                if (firstIndex == -1 || lastIndex == DeklarationsInformationenListeOri.Count)
                {
                    foundIndex = lastIndex;
                    return GmsManager.ErrorType.none;
                }
                for (int index = firstIndex; index <= lastIndex; index++)
                {
                    try
                    {
                        GmsManager.DeklarationsInformationenStruct candidate = DeklarationsInformationenListeOri[index];
                        if (
                            (candidate.ZeileDeklarationsSymbolRel > entry.ZeileDeklarationsSymbolRel) ||
                            (candidate.ZeileDeklarationsSymbolRel == entry.ZeileDeklarationsSymbolRel &&
                             candidate.PositionDeklarationsSymbol.Item2 > entry.PositionDeklarationsSymbol.Item2))
                        {
                            // Candidates whose end is not after the entry's end are skipped, even
                            // when they start after it.
                            if ((candidate.PositionEndeDeklaration.Item1 > entry.PositionEndeDeklaration.Item1) ||
                                (candidate.PositionEndeDeklaration.Item1 == entry.PositionEndeDeklaration.Item1 &&
                                    candidate.PositionEndeDeklaration.Item2 > entry.PositionEndeDeklaration.Item2))
                            {
                                bool found = false;
                                // The search stops at the first entry with the same name. Entries
                                // still present in the new list are not counted as removed.
                                for (int newIndex = 0; newIndex < DeklarationsInformationenListeNeu.Count && !found; newIndex++)
                                {
                                    if (DeklarationsInformationenListeNeu[newIndex].DeklarationsSymbolName == candidate.DeklarationsSymbolName)
                                    {
                                        found = true;
                                    }
                                }
                                if (!found)
                                {
                                    foundIndex = index;
                                    return GmsManager.ErrorType.none;
                                }
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex1, "Error 1304a", GmsManager.Severity.Normal, false);
                        foundIndex = -1;
                        return GmsManager.ErrorType.CalculationError;
                    }
                }
                // No candidate matched, so the position just after the range is returned.
                foundIndex = lastIndex + 1;
                return GmsManager.ErrorType.none;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1304", GmsManager.Severity.Normal, false);
                foundIndex = -1;
                return GmsManager.ErrorType.CalculationError;
            }
        }
    }
}
