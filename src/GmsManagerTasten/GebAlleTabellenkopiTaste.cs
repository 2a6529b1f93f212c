/*
 * Copies the single selected block of a GDX table grid to the clipboard as text, and undoes stored
 * value-change steps. The copy method turns the selection edges into data coordinates and loads a
 * SymbolValueTable for that block. It then picks a text layout (tab-only, or space-padded with or
 * without point) and decides which kinds of cells to emit: values, absolute differences or
 * relative changes. The text is built in a StringBuilder, either by a header-writing helper or row
 * by row here, and is finally set as the clipboard text. Two click handlers run the copy with
 * showValue false or true and log any exception. When showValue is false the copy also registers
 * an undo history for the current key, which the undo handler reads back later.
 */
namespace VALDAREN
{
    internal partial class GdxTableGrid
    {
        /// <summary>
        /// Builds the clipboard text for the first selection entry. showValue is passed on to
        /// GetValueArray; when it is false, the method also fills a content array, makes sure an
        /// undo history exists, and resets per-column state at the end. The method leaves without
        /// copying when either of two properties is negative or the selection is not exactly one
        /// entry. In SumMinMax view the work is handed to JBILPJCFAHEFNJIOCIEELPJOBFBNGNOAGDNM
        /// instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(bool showValue)
        {
            GmsManager.GDXZeilenUndSpaltenMarkierungsStruct gridMarkierung;
            int anfangsspalteGDX, endspalteGDX, anfangszeileGDX, endzeileGDX;
            double[][] valueArray_;
            System.Text.StringBuilder copyString_;
            int decimalCount, relativeDecimalCount, kopfzeilenOffset;
            GmsManager.TabSpaceMitOhnePunktEnum gdxCopyTabSpaceMitUndOhnePunkt;
            bool kopfzeilenEinfuegen;
            SymbolValues.SymbolValueTable dataClass_;
            int[][] converterArray, indexArray;
            GmsManager.bratezaLMUpLoEnum[] lowerUpperArray;
            GmsManager.ColumnRowsBoth columnRow_;
            System.Collections.Generic.Dictionary<GmsManager.bratezaLMUpLoEnum, double> precisionModelDict;
            bool addValueCells, addAbsoluteCells, addRelativeChangeCells, onlyValueCells, compareValues;
            int[] columnHeaderArray, spaltenBreitenArray;
            double[][] symbolContentArray;
            int anzahlValues;
            int[][] transponiertesIndexArray;
            int tabellenzeile, spaltennummer, zeilennummer, spalte, anzahlZeilen;
            GmsManager.CopyHeaderEnum workCopyHeaderEnum;

            // A negative value in either of these two properties ends the method before the
            // selection is read or the clipboard is touched.
            if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO < 0)
            {
                return;
            }

            if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA < 0)
            {
                return;
            }

            gridMarkierung = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
            // Selection edges are grid columns, so the offset IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE
            // is subtracted, and Math.Max clamps the result at 0. For example, with offset 2,
            // Links 1 and Rechts 5, the copy covers data columns 0 to 3.
            anfangsspalteGDX = System.Math.Max(gridMarkierung.Links - this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, 0);
            endspalteGDX = System.Math.Max(gridMarkierung.Rechts - this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, 0);
            // The row offset is subtracted only when gdxColumnHeaderFieldChecked is false; when it
            // is true, the selection rows are used unchanged. For example, with offset 3, Oben 4
            // and Unten 6 give rows 1 to 3 when the field is unchecked.
            anfangszeileGDX = System.Math.Max(gridMarkierung.Oben - (this.gdxColumnHeaderFieldChecked ? 0 : this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP), 0);
            endzeileGDX = System.Math.Max(gridMarkierung.Unten - (this.gdxColumnHeaderFieldChecked ? 0 : this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP), 0);

            valueArray_ = new double[endspalteGDX - anfangsspalteGDX + 1][];

            copyString_ = new System.Text.StringBuilder();

            // Both decimal settings are strings. "Max" becomes -1, and any other text goes through
            // int.Parse, which throws on non-numeric text; the click handlers catch and log that
            // exception.
            decimalCount = GmsManager.BaseUni.SteuerungsDateiInformationen.DecimalCount == "Max" ? -1 : int.Parse(GmsManager.BaseUni.SteuerungsDateiInformationen.DecimalCount);
            relativeDecimalCount = GmsManager.BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount == "Max" ? -1 : int.Parse(GmsManager.BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount);

            // One row is taken off the header offset unless ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL
            // is false and EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD is at most 1. For example, an
            // offset of 3 with that flag true gives 2.
            kopfzeilenOffset = this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP - ((!ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL && this.EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD <= 1) ? 0 : 1);

            // The radio buttons are checked in order: space-without-point wins, then
            // space-with-point, and any other state falls back to tab-only.
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK.spaceWithoutPointRadio.Checked)
            {
                gdxCopyTabSpaceMitUndOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.SpaceOhnePunkt;
            }
            else if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK.spaceWithPointRadio.Checked)
            {
                gdxCopyTabSpaceMitUndOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.SpaceMitPunkt;
            }
            else
            {
                gdxCopyTabSpaceMitUndOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.NurTab;
            }

            // Fixed at 3 and passed to the SumMinMax, header and row writers alike.
            anzahlValues = 3;

            // Eto's CheckBox.Checked is a nullable bool, so comparing with true treats an
            // undetermined state as unchecked.
            kopfzeilenEinfuegen = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().CHKMGHAPNLPLJDBIBCPFDMBFMDHMLPAJMNOK.quotedNamesCheckBox.Checked == true;

            // The SumMinMax path gets the coordinates computed above and loads no SymbolValueTable
            // here.
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.SumMinMax)
            {
                JBILPJCFAHEFNJIOCIEELPJOBFBNGNOAGDNM(
                        gridMarkierung,
                        anfangsspalteGDX,
                        endspalteGDX,
                        anfangszeileGDX,
                        endzeileGDX,
                        decimalCount,
                        kopfzeilenOffset,
                        gdxCopyTabSpaceMitUndOhnePunkt,
                        anzahlValues,
                        kopfzeilenEinfuegen);
                return;
            }

            // Only one rectangular selection is copied; a null, empty or multi-part selection
            // returns here without touching the clipboard.
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count != 1)
            {
                return;
            }

            dataClass_ = new SymbolValues.SymbolValueTable();
            // The block size is end minus start plus one in each direction; for example, columns 0
            // to 3 give a width of 4.
            dataClass_.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), anfangsspalteGDX, anfangszeileGDX, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, endspalteGDX - anfangsspalteGDX + 1, endzeileGDX - anfangszeileGDX + 1, true, null);
            // Math.Max keeps this at least 1 even when CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM is
            // empty.
            dataClass_.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = System.Math.Max(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length, 1);

            converterArray = null;
            indexArray = null;

            // converterArray and indexArray start null and are filled by reference here, so every
            // later call that takes them must follow this one. The last argument requests header
            // data unless the header setting is CopyWithoutHeaders. The result is indexed by
            // column then row: its Length is the column count and each inner Length is the row
            // count.
            valueArray_ = dataClass_.GetValueArray(ref converterArray, ref indexArray, ref BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK, showValue, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyHeaders != GmsManager.CopyHeaderEnum.CopyWithoutHeaders);

            if (!showValue)
            {
                // A zero-filled array with the same column-by-row shape as the value array; its
                // row length is taken from the first column.
                symbolContentArray = new double[valueArray_.Length][];
                int x;
                for (x = 0; x < valueArray_.Length; x++)
                {
                    symbolContentArray[x] = new double[valueArray_[0].Length];
                }

                // The undo history for the current key is created on first use, so
                // TreeStructureMasksUndo_Click can find it later.
                if (!NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK))
                {
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.Add(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK, new AppShell.UndoHistory<GdxTableGrid.ValueChangeStep>(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC));
                }

                _ = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK];
                _ = new GdxTableGrid.ValueChangeStep.Record[valueArray_.Length * valueArray_[0].Length];

                // An empty index array is passed on as it is. Otherwise it is transposed so its
                // second dimension becomes the first; for example, 2 arrays of 3 indexes become 3
                // arrays of 2.
                if (indexArray.Length == 0)
                {
                    dataClass_.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(indexArray, converterArray, symbolContentArray, out anzahlZeilen, false, false);
                }
                else
                {
                    transponiertesIndexArray = new int[indexArray[0].Length][];
                    for (spaltennummer = 0; spaltennummer < indexArray[0].Length; spaltennummer++)
                    {
                        transponiertesIndexArray[spaltennummer] = new int[indexArray.Length];
                        for (zeilennummer = 0; zeilennummer < indexArray.Length; zeilennummer++)
                        {
                            transponiertesIndexArray[spaltennummer][zeilennummer] = indexArray[zeilennummer][spaltennummer];
                        }
                    }

                    dataClass_.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(transponiertesIndexArray, converterArray, symbolContentArray, out anzahlZeilen, false, false);
                }
            }

            // This needs the index and converter arrays that GetValueArray produced above.
            lowerUpperArray = dataClass_.NGMKMMEMMBCLNIMCLJEEBGCIOFDLJMNJCNKN(indexArray, converterArray, true);

            // If the HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA value is found in the first array,
            // column comparison is used. Otherwise, if it is in the second array, row comparison
            // is used, and if it is in neither there is no comparison. When both arrays contain
            // it, the column test wins.
            if (System.Linq.Enumerable.Contains(dataClass_.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, dataClass_.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
            {
                columnRow_ = GmsManager.ColumnRowsBoth.ColumnCompare;
            }
            else if (System.Linq.Enumerable.Contains(dataClass_.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, dataClass_.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
            {
                columnRow_ = GmsManager.ColumnRowsBoth.RowCompare;
            }
            else
            {
                columnRow_ = GmsManager.ColumnRowsBoth.NoCompare;
            }

            precisionModelDict = dataClass_.LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP;

            // Comparison is on only when GdxCopyCompareValuesTrue is set and CompareColumns is
            // nonzero.
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue)
            {
                compareValues = GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns != 0;
            }
            else
            {
                compareValues = false;
            }

            // By default only value cells are written. The three Show settings replace these
            // defaults only when comparison is on.
            addValueCells = true;
            addAbsoluteCells = false;
            addRelativeChangeCells = false;
            // The end column is capped at the start plus the number of value columns; for example,
            // start 0 with 4 columns turns an end of 10 into 4.
            endspalteGDX = System.Math.Min(endspalteGDX, anfangsspalteGDX + valueArray_.Length);

            if (compareValues)
            {
                addValueCells = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowValuesTrue;
                addAbsoluteCells = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAbsoluteDifferenceTrue;
                addRelativeChangeCells = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowRelativeChangeTrue;
            }

            // onlyValueCells is true when value cells are the only kind selected. If all three
            // kinds are off, it is false and no branch writes cell text, so each row adds only
            // line breaks.
            onlyValueCells = addValueCells && !addAbsoluteCells && !addRelativeChangeCells;
            columnHeaderArray = null;
            spaltenBreitenArray = null;

            // Column headers and widths are computed only for the space layouts. In tab-only mode
            // both stay null and are passed on as null.
            if (gdxCopyTabSpaceMitUndOhnePunkt != GmsManager.TabSpaceMitOhnePunktEnum.NurTab)
            {
                MAKPIMLKFEJBMIGCKNMIJKLNBKIJMAJBBCFA(
                        dataClass_,
                        anfangszeileGDX,
                        indexArray,
                        valueArray_,
                        converterArray,
                        onlyValueCells,
                        addValueCells,
                        columnRow_,
                        lowerUpperArray,
                        precisionModelDict,
                        addAbsoluteCells,
                        addRelativeChangeCells,
                        decimalCount,
                        relativeDecimalCount,
                        OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyHeaders,
                        gdxCopyTabSpaceMitUndOhnePunkt,
                        kopfzeilenEinfuegen,
                        out columnHeaderArray,
                        out spaltenBreitenArray);
            }

            workCopyHeaderEnum = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyHeaders;

            // With headers, one helper writes the whole text; it is told with a bool whether the
            // setting is CopyHidden.
            if (workCopyHeaderEnum != GmsManager.CopyHeaderEnum.CopyWithoutHeaders)
            {
                DOONAGOOIGBMNDLILFABHPMNFIBDHMCNHAFL(
                        ref copyString_,
                        kopfzeilenOffset,
                        dataClass_,
                        anfangsspalteGDX,
                        endspalteGDX,
                        anfangszeileGDX,
                        endzeileGDX,
                        indexArray,
                        valueArray_,
                        converterArray,
                        onlyValueCells,
                        addValueCells,
                        columnRow_,
                        lowerUpperArray,
                        precisionModelDict,
                        addAbsoluteCells,
                        addRelativeChangeCells,
                        decimalCount,
                        relativeDecimalCount,
                        OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyHeaders == GmsManager.CopyHeaderEnum.CopyHidden,
                        gdxCopyTabSpaceMitUndOhnePunkt,
                        anzahlValues,
                        kopfzeilenEinfuegen,
                        columnHeaderArray,
                        spaltenBreitenArray);
            }
            else
            {
                // Without headers, each row of the value array is written here. In mixed mode one
                // row gives up to three lines: values, absolute differences and relative changes.
                // For example, with absolute and relative on and values off, the result is an
                // absolute line, a break, then a relative line.
                for (tabellenzeile = 0; tabellenzeile < valueArray_[0].Length; tabellenzeile++)
                {
                    if (onlyValueCells)
                    {
                        GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(ref copyString_, GmsManager.ShowValueType.Value, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);
                    }
                    else
                    {
                        if (addValueCells)
                        {
                            GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(ref copyString_, GmsManager.ShowValueType.Value, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);
                            // This branch runs only when absolute or relative cells follow, so the
                            // break always separates the value line from a later line.
                            copyString_.AppendLine();
                        }

                        if (addAbsoluteCells)
                        {
                            GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(ref copyString_, GmsManager.ShowValueType.AbsoluteDiff, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);

                            if (addRelativeChangeCells)
                            {
                                copyString_.AppendLine();
                            }
                        }

                        if (addRelativeChangeCells)
                        {
                            GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(ref copyString_, GmsManager.ShowValueType.RelativeDiff, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);
                        }
                    }

                    // The row break is left out once the row index reaches the selected row span.
                    // For example, rows 1 to 3 give breaks after rows 0 and 1, so the text does
                    // not end with a line break.
                    if (tabellenzeile < endzeileGDX - anfangszeileGDX)
                    {
                        copyString_.AppendLine();
                    }
                }
            }

            if (!showValue)
            {
                // Each column from the larger of the start column and the offset up to the end
                // column has its flag cleared and its counter zeroed. Both arrays are indexed by
                // the column minus the offset.
                for (spalte = System.Math.Max(anfangsspalteGDX, this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE); spalte <= endspalteGDX; spalte++)
                {
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH[spalte - this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] = false;
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP[spalte - this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] = 0;
                }

                // A ScrollEventArgs at x BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() and y 0 is passed
                // to AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA with this grid as sender.
                AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA(this, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), 0)));
            }

            Eto.Forms.Clipboard clipboard_;

            clipboard_ = new Eto.Forms.Clipboard();
            // The clipboard text is replaced on every call that gets this far, even when the built
            // string is empty.
            clipboard_.Text = copyString_.ToString();
        }

        /// <summary>
        /// Copy button handler: runs the copy with showValue false. Any exception is logged as
        /// critical with a fixed message and true as the last argument, so nothing propagates to
        /// the UI event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BtGridKopiere_Click(object a, System.EventArgs b)
        {
            try
            {
                EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(false);
            }
            catch (System.Exception created)
            { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(created, "Error copying cell content", GmsManager.Severity.critical, true); }
        }

        /// <summary>
        /// Same as the other copy handler, but with showValue true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BtGridKopiereMitWerte_Click(object a, System.EventArgs b)
        {
            try
            {
                EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(true);
            }
            catch (System.Exception created)
            { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(created, "Error copying cell content", GmsManager.Severity.critical, true); }
        }

        /// <summary>
        /// Undoes one step for the current key. It does nothing when no history exists for that key
        /// or when LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void TreeStructureMasksUndo_Click()
        {
            AppShell.UndoHistory<GdxTableGrid.ValueChangeStep> undoVerlauf;
            SymbolValues.SymbolValueTable dataClass_;

            if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK))
            {
                return;
            }

            undoVerlauf = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK];

            if (!undoVerlauf.LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC())
            {
                return;
            }

            dataClass_ = new SymbolValues.SymbolValueTable();
            // A 1-by-1 table at 0,0 is loaded only so that the step
            // GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH can be applied in Undo mode.
            // PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC is then called on the history, after the step
            // has been applied.
            dataClass_.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), 0, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);
            dataClass_.ANBGLLFGHEJJFNKCFEJCLIFGKDGBAMJHLNKF(undoVerlauf.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH, GmsManager.UndoRedoEnum.Undo);
            undoVerlauf.PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC();

            // The entry at index LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC gets the current result of
            // LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM() after the undo.
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM();
        }
    }
}
