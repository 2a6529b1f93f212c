namespace GmsManagerTasten
{
    internal partial class GebAlleTabellenkopiTaste : GmsSteuerelemente.Buttn
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void ClickAction(bool showValue)
        {
            GmsManager.GDXZeilenUndSpaltenMarkierungsStruct gridMarkierung;
            int anfangsspalteGDX, endspalteGDX, anfangszeileGDX, endzeileGDX;
            double[][] valueArray_;
            System.Text.StringBuilder copyString_;
            int decimalCount, relativeDecimalCount, kopfzeilenOffset;
            GmsManager.TabSpaceMitOhnePunktEnum gdxCopyTabSpaceMitUndOhnePunkt;
            bool kopfzeilenEinfuegen;
            GmsDaten.DataClass dataClass_;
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

            // Nothing is copied unless the grid has a current selection and a current row; either
            // index below zero means there is nothing to read.
            if (AktuellesGrid().AuswahlIndex < 0)
            {
                return;
            }

            if (AktuellesGrid().ZeilenIndex < 0)
            {
                return;
            }

            // Only the first marked block is used. The plain copy path further down also insists
            // on exactly one block, but the sum/min/max path does not.
            gridMarkierung = MarkierungsBloecke[0];
            // Grid positions are shifted into data coordinates and clamped at 0. With
            // showValueAdjust = 2, a block from grid column 1 to 5 becomes data columns 0 to 3.
            anfangsspalteGDX = System.Math.Max(gridMarkierung.Links - this.showValueAdjust, 0);
            endspalteGDX = System.Math.Max(gridMarkierung.Rechts - this.showValueAdjust, 0);
            // The symbol row offset is subtracted only while the column header field is unchecked.
            // When it is checked, the grid rows already line up with the data rows.
            anfangszeileGDX = System.Math.Max(gridMarkierung.Oben - (this.gdxColumnHeaderFieldChecked ? 0 : this.symbolRowOffset), 0);
            endzeileGDX = System.Math.Max(gridMarkierung.Unten - (this.gdxColumnHeaderFieldChecked ? 0 : this.symbolRowOffset), 0);

            valueArray_ = new double[endspalteGDX - anfangsspalteGDX + 1][];

            copyString_ = new System.Text.StringBuilder();

            // A setting of "Max" becomes -1 and any other value is parsed as an integer. A value
            // that is neither makes int.Parse throw, and the click handlers report that as a copy
            // error.
            decimalCount = GmsManager.BaseUni.SteuerungsDateiInformationen.DecimalCount == "Max" ? -1 : int.Parse(GmsManager.BaseUni.SteuerungsDateiInformationen.DecimalCount);
            relativeDecimalCount = GmsManager.BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount == "Max" ? -1 : int.Parse(GmsManager.BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount);

            // The header offset is one row smaller when that flag is set or sequenceCount exceeds
            // 1. With symbolRowOffset = 3, that gives 2 instead of 3.
            kopfzeilenOffset = this.symbolRowOffset - ((!ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL && this.sequenceCount <= 1) ? 0 : 1);

            // The space-without-point option wins over space-with-point. If neither is checked,
            // the output is tab-separated only.
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.Hauptfenster().GdxOptionen.CopySpaceOhnePunkt.Checked)
            {
                gdxCopyTabSpaceMitUndOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.SpaceOhnePunkt;
            }
            else if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.Hauptfenster().GdxOptionen.CopySpaceMitPunkt.Checked)
            {
                gdxCopyTabSpaceMitUndOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.SpaceMitPunkt;
            }
            else
            {
                gdxCopyTabSpaceMitUndOhnePunkt = GmsManager.TabSpaceMitOhnePunktEnum.NurTab;
            }

            anzahlValues = 3;

            kopfzeilenEinfuegen = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.Hauptfenster().GdxOptionen.CopyKopfzeilen.Checked;

            // Sum/min/max mode writes its own summary and returns early. It never reaches the
            // column-marking reset or the clipboard assignment below.
            if (GridViewWertSumUel == GmsManager.GridViewWertSumUelEnum.SumMinMax)
            {
                SummeMinMaxKopieren(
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

            // A plain copy needs exactly one marked block. Several blocks, or none, copy nothing.
            if (MarkierungsBloecke == null || MarkierungsBloecke.Count != 1)
            {
                return;
            }

            dataClass_ = new GmsDaten.DataClass();
            dataClass_.Initialisieren(AktuellesGrid(), anfangsspalteGDX, anfangszeileGDX, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, endspalteGDX - anfangsspalteGDX + 1, endzeileGDX - anfangszeileGDX + 1, true, null);
            // The column count is at least 1, even when the grid has no column indices.
            dataClass_.SpaltenAnzahl = System.Math.Max(AktuellesGrid().SpaltenIndizes.Length, 1);

            converterArray = null;
            indexArray = null;

            // This replaces the array allocated above, so from here on its length comes from the
            // data class and not from the marked column range.
            valueArray_ = dataClass_.GetValueArray(ref converterArray, ref indexArray, ref BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK, showValue, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.Einstellungen().GdxCopyHeaders != GmsManager.CopyHeaderEnum.CopyWithoutHeaders);

            // For a plain copy, an undo history for the symbol is created on first use before the
            // symbol content is read.
            if (!showValue)
            {
                symbolContentArray = new double[valueArray_.Length][];
                int x;
                for (x = 0; x < valueArray_.Length; x++)
                {
                    // Every inner array takes the length of the first value column, so at least
                    // one column must be present.
                    symbolContentArray[x] = new double[valueArray_[0].Length];
                }

                if (!AktuellesGrid().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.UndoVerlaeufe.ContainsKey(AktuellesGrid().SymbolName))
                {
                    AktuellesGrid().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.UndoVerlaeufe.Add(AktuellesGrid().SymbolName, new GmsAllgemein.UndoRedoVerlauf<GebAlleTabellenkopiTaste.UndoEintrag>(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.UndoTiefe, AktuellesGrid().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC));
                }

                _ = AktuellesGrid().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.UndoVerlaeufe[AktuellesGrid().SymbolName];
                _ = new GebAlleTabellenkopiTaste.ZellEintrag[valueArray_.Length * valueArray_[0].Length];

                // An empty index array is passed through unchanged. Otherwise it is transposed
                // from [row][column] to [column][row] before the content is read.
                if (indexArray.Length == 0)
                {
                    dataClass_.GetSymbolContentArray(indexArray, converterArray, symbolContentArray, out anzahlZeilen, false, false);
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

                    dataClass_.GetSymbolContentArray(transponiertesIndexArray, converterArray, symbolContentArray, out anzahlZeilen, false, false);
                }
            }

            lowerUpperArray = dataClass_.GetLowerUpperArray(indexArray, converterArray, true);

            // The comparison layout follows where the comparison index appears. If it is among the
            // column indices, columns are compared; otherwise, if it is among the row indices,
            // rows are compared; if it is in neither, there is no comparison.
            if (System.Linq.Enumerable.Contains(dataClass_.SpaltenIndizes, dataClass_.VergleichsIndex))
            {
                columnRow_ = GmsManager.ColumnRowsBoth.ColumnCompare;
            }
            else if (System.Linq.Enumerable.Contains(dataClass_.ZeilenIndizes, dataClass_.VergleichsIndex))
            {
                columnRow_ = GmsManager.ColumnRowsBoth.RowCompare;
            }
            else
            {
                columnRow_ = GmsManager.ColumnRowsBoth.NoCompare;
            }

            precisionModelDict = dataClass_.PrecisionModelDict;

            // Comparison cells are added only when the global flag is on and CompareColumns is not
            // zero.
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue)
            {
                compareValues = GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns != 0;
            }
            else
            {
                compareValues = false;
            }

            addValueCells = true;
            addAbsoluteCells = false;
            addRelativeChangeCells = false;
            // The end column is capped to the columns actually returned, so the column reset loop
            // below stays within the fetched range.
            endspalteGDX = System.Math.Min(endspalteGDX, anfangsspalteGDX + valueArray_.Length);

            if (compareValues)
            {
                addValueCells = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowValuesTrue;
                addAbsoluteCells = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAbsoluteDifferenceTrue;
                addRelativeChangeCells = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowRelativeChangeTrue;
            }

            // onlyValueCells is true when values are shown and neither kind of difference is. Each
            // table row then takes one output line instead of a block of two or three lines.
            onlyValueCells = addValueCells && !addAbsoluteCells && !addRelativeChangeCells;
            columnHeaderArray = null;
            spaltenBreitenArray = null;

            // Column widths are needed only for space alignment. For tab output both arrays stay
            // null.
            if (gdxCopyTabSpaceMitUndOhnePunkt != GmsManager.TabSpaceMitOhnePunktEnum.NurTab)
            {
                SpaltenBreitenBerechnen(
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
                        OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.Einstellungen().GdxCopyHeaders,
                        gdxCopyTabSpaceMitUndOhnePunkt,
                        kopfzeilenEinfuegen,
                        out columnHeaderArray,
                        out spaltenBreitenArray);
            }

            workCopyHeaderEnum = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.Einstellungen().GdxCopyHeaders;

            if (workCopyHeaderEnum != GmsManager.CopyHeaderEnum.CopyWithoutHeaders)
            {
                AlleTabellenKopfzeilenEinfuegen(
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
                        OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.Einstellungen().GdxCopyHeaders == GmsManager.CopyHeaderEnum.CopyHidden,
                        gdxCopyTabSpaceMitUndOhnePunkt,
                        anzahlValues,
                        kopfzeilenEinfuegen,
                        columnHeaderArray,
                        spaltenBreitenArray);
            }
            else
            {
                // Without headers, each table row gives value, absolute and relative lines in that
                // order, each only if enabled. No line break follows the last enabled line of a
                // row, so the line break at the end of the row closes it.
                for (tabellenzeile = 0; tabellenzeile < valueArray_[0].Length; tabellenzeile++)
                {
                    if (onlyValueCells)
                    {
                        ZeileAnfuegen(ref copyString_, GmsManager.ShowValueType.Value, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);
                    }
                    else
                    {
                        if (addValueCells)
                        {
                            ZeileAnfuegen(ref copyString_, GmsManager.ShowValueType.Value, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);
                            copyString_.AppendLine();
                        }

                        if (addAbsoluteCells)
                        {
                            ZeileAnfuegen(ref copyString_, GmsManager.ShowValueType.AbsoluteDiff, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);

                            if (addRelativeChangeCells)
                            {
                                copyString_.AppendLine();
                            }
                        }

                        if (addRelativeChangeCells)
                        {
                            ZeileAnfuegen(ref copyString_, GmsManager.ShowValueType.RelativeDiff, dataClass_, columnRow_, lowerUpperArray, precisionModelDict, valueArray_, anfangszeileGDX, tabellenzeile, decimalCount, relativeDecimalCount, onlyValueCells, gdxCopyTabSpaceMitUndOhnePunkt, spaltenBreitenArray, anzahlValues);
                        }
                    }

                    // No line break is added after the last row of the marked range, so the
                    // clipboard text has no trailing empty line.
                    if (tabellenzeile < endzeileGDX - anfangszeileGDX)
                    {
                        copyString_.AppendLine();
                    }
                }
            }

            // After a plain copy, the marking of every copied column is cleared. The grid is then
            // scrolled to its current horizontal position at vertical 0 to redraw it.
            if (!showValue)
            {
                // The loop starts at showValueAdjust or later, so spalte - showValueAdjust is
                // never negative.
                for (spalte = System.Math.Max(anfangsspalteGDX, this.showValueAdjust); spalte <= endspalteGDX; spalte++)
                {
                    AktuellesGrid().SpaltenMarkiert[spalte - this.showValueAdjust] = false;
                    AktuellesGrid().SpaltenMarkierungsIndex[spalte - this.showValueAdjust] = 0;
                }

                GridScrollen(this, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(HorizontaleScrollPosition(), 0)));
            }

            Eto.Forms.Clipboard clipboard_;

            clipboard_ = new Eto.Forms.Clipboard();
            // The clipboard is written last, so if any earlier step throws, the clipboard keeps
            // its old text.
            clipboard_.Text = copyString_.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BtGridKopiere_Click(object a, System.EventArgs b)
        {
            try
            {
                // Both buttons share ClickAction. False means a plain copy, which also clears the
                // column markings; any exception is reported as a critical error.
                ClickAction(false);
            }
            catch (System.Exception created)
            { HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(created, "Error copying cell content", GmsManager.Severity.critical, true); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BtGridKopiereMitWerte_Click(object a, System.EventArgs b)
        {
            try
            {
                ClickAction(true);
            }
            catch (System.Exception created)
            { HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(created, "Error copying cell content", GmsManager.Severity.critical, true); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void TreeStructureMasksUndo_Click()
        {
            GmsAllgemein.UndoRedoVerlauf<GebAlleTabellenkopiTaste.UndoEintrag> undoVerlauf;
            GmsDaten.DataClass dataClass_;

            // Undo needs an existing history for the current symbol with at least one step. If
            // either is missing, nothing happens.
            if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.UndoVerlaeufe.ContainsKey(AktuellesGrid().SymbolName))
            {
                return;
            }

            undoVerlauf = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.UndoVerlaeufe[AktuellesGrid().SymbolName];

            if (!undoVerlauf.KannRueckgaengig())
            {
                return;
            }

            dataClass_ = new GmsDaten.DataClass();
            // A 1x1 data class at 0,0 is enough here, because only the stored undo entry is
            // applied.
            dataClass_.Initialisieren(AktuellesGrid(), 0, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);
            // The current entry is applied before the history steps back. Reversing the two lines
            // would undo the wrong entry.
            dataClass_.UndoRedoAnwenden(undoVerlauf.AktuellerEintrag, GmsManager.UndoRedoEnum.Undo);
            undoVerlauf.Zurueck();

            // The file's changed flag is recomputed after undo, because the undo can bring back
            // the saved state.
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Konfiguration.Dateien[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].Geaendert = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AenderungsStatus();
        }
    }
}
