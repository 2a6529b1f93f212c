/*
 * Runs a search over one symbol's data on a background worker and hands the hits out in batches.
 * StartSearch unpacks the view data and search type from the worker argument and resets the shared
 * result lists and counter. It then dispatches: Symbols, AllFiles and Directory go to
 * ICILHOPGJOLOFJEAJPKDMEGNOAABPGHHJBAD, ColRows runs SearchRows and then SearchColumns, and Values
 * runs SearchValues. The row and column workers walk their range in blocks of
 * FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG entries, refill MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC for
 * each block and report a copy of it as progress. ShowSearchResult refreshes the result display,
 * and three handlers pass typed result lists on in Search or Replace mode.
 */
using System.Linq;

namespace SearchAndReplace {
    /// <summary>
    /// Klasse zum Suchen
    /// </summary>
    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// Worker, der in den Werten sucht
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SearchValues(AppShell.TimedWorker worker, ref System.ComponentModel.DoWorkEventArgs e)
        {
            // Each worker builds its own SymbolValueTable, so no searcher state carries over from
            // an earlier run.
            SymbolValues.SymbolValueTable searcher = new SymbolValues.SymbolValueTable();
            int rowCount, columnCount, startIndex;

            rowCount = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            columnCount = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
            // Copies the view data's LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC value into a shared
            // field before the searcher is set up; all three workers do this the same way.
            MNPMIPABCMLAKHKDCPHOCJCDAKEJEOCFFECM = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            // Sets the searcher over the full grid from 0,0, passing columnCount then rowCount;
            // the row and column workers use the same order with 1 in one of these slots.
            searcher.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, 0, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, columnCount, rowCount, true, null);
            startIndex = 0;
            // Unlike the row and column workers there is no block loop: one
            // EKCENNAKGPMOCAIBCHOBOFDNKHIHNKIMOPOK call covers the whole range from index 0, and
            // its result is returned unchanged.
            CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC = new System.Collections.Generic.List<GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse>();
            return EKCENNAKGPMOCAIBCHOBOFDNKHIHNKIMOPOK(worker, ref e, searcher, startIndex, columnCount, rowCount, columnCount);
        }

        /// <summary>
        /// Worker, der blockweise in den Zeilen sucht
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SearchRows(AppShell.TimedWorker worker, ref System.ComponentModel.DoWorkEventArgs e)
        {
            SymbolValues.SymbolValueTable searcher = new SymbolValues.SymbolValueTable();
            int rowCount, startIndex, endIndex, blockEnd;

            rowCount = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            MNPMIPABCMLAKHKDCPHOCJCDAKEJEOCFFECM = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            // An empty AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ array ends the worker with true, so
            // StartSearch still goes on to the column pass.
            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length == 0) return true;

            // One column by rowCount rows.
            searcher.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, 0, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, rowCount, true, null);
            startIndex = 0;
            // The first block ends at the smaller of rowCount and the block size; with rowCount
            // 250 and block size 100, endIndex starts at 100.
            endIndex = rowCount < FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG ? rowCount : FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG;

            // For that example the blocks are 0..100, 101..200 and 201..250, after which
            // startIndex is 301 and the loop stops. Because the test is <=, rowCount itself lies
            // in the last block, and rowCount 0 still gives one call over 0..0.
            while (startIndex <= rowCount)
            {
                // A fresh list for each block means each progress report carries only that block's
                // hits.
                MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC = new System.Collections.Generic.List<GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse>();
                // Clips the last block: in the example, 300 becomes 250.
                blockEnd = GmsManager.MathBase.Min(endIndex, rowCount);
                // A false result from the block search stops the loop, and StartSearch then skips
                // the column pass entirely.
                if (!FMFACFPJCAONLNADPLHAAOMJAALIJIGONMPK(worker, ref e, searcher, startIndex, blockEnd, rowCount)) return false;

                startIndex = endIndex + 1;
                // Progress is reported with the unclipped endIndex, so the last report in the
                // example says 300, not 250. ToList hands the handler a list separate from the
                // field.
                worker.ReportProgress(endIndex, MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC.ToList());
                endIndex += FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG;
            }
            return true;
        }

        /// <summary>
        /// Worker, der blockweise in den Spalten sucht
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SearchColumns(AppShell.TimedWorker worker, ref System.ComponentModel.DoWorkEventArgs e)
        {
            SymbolValues.SymbolValueTable searcher = new SymbolValues.SymbolValueTable();
            int columnCount, startIndex, endIndex, blockEnd;

            columnCount = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
            MNPMIPABCMLAKHKDCPHOCJCDAKEJEOCFFECM = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            // An empty CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM array ends the column pass with true
            // before any setup.
            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length == 0) return true;

            // The mirror of the row pass: columnCount columns by one row.
            searcher.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, 0, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, columnCount, 1, true, null);
            startIndex = 0;
            endIndex = columnCount < FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG ? columnCount : FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG;

            // Same block walk as SearchRows, over columnCount and with
            // AMHMOAICKIEDKLJFFKOJJLPMNKNCPJBCBBHM searching each block.
            while (startIndex <= columnCount)
            {
                MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC = new System.Collections.Generic.List<GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse>();
                blockEnd = GmsManager.MathBase.Min(endIndex, columnCount);
                if (!AMHMOAICKIEDKLJFFKOJJLPMNKNCPJBCBBHM(worker, ref e, searcher, startIndex, blockEnd, columnCount)) return false;

                startIndex = endIndex + 1;
                worker.ReportProgress(endIndex, MIIJDMIHGHFMNAPLNMHCMLEMCOBLGPJHGHOC.ToList());
                endIndex += FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG;
            }
            return true;
        }

        #region BackgroundWorker
        /// <summary>
        /// Startet die Suche
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void StartSearch(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The argument must be an object array holding the view data at 0 and a SearchType
                // at 1. Any other shape throws, and the catch below stores that exception in
                // e.Result.
                object[] arguments = (object[])e.Argument;
                ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = (SymbolViews.SymbolViewData)arguments[0];
                FDGOALBEGMLBBLOPLFMNAHGOFLECBPKOOMEE = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK;
                GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC = (GmsManager.SearchType)arguments[1];
                // The three result lists and the counter are reset, so hits from an earlier run do
                // not mix with this one.
                HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM = new System.Collections.Generic.List<GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse>();
                CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC = new System.Collections.Generic.List<GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse>();
                JKDNHIKPCIDOHHAOOBKPKELOLBJBLJNDIMEO = new System.Collections.Generic.List<GmsManager.GDXSymbolLstSuchWortStartEndeZeileNummerKlasse>();
                MHMPAKDCCCIHLFCFFPMBGCMLAMOIANIGKLBN = 0;

                // A SearchType not listed here does nothing and leaves e.Result unset.
                switch (GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC)
                {
                    case GmsManager.SearchType.Symbols:
                    case GmsManager.SearchType.AllFiles:
                    case GmsManager.SearchType.Directory:
                        // All three types share one search routine and pass the worker held in
                        // JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB rather than sender.
                        ICILHOPGJOLOFJEAJPKDMEGNOAABPGHHJBAD(JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB, ref e);
                        break;
                    case GmsManager.SearchType.ColRows:
                        {
                            // Rows are searched first; a false return ends the search without the
                            // column pass and without setting
                            // BJHMNANHKIBLOPNPMMFABKOPMOFIBHPGNJHL.
                            if (!SearchRows(JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB, ref e))
                                return;
                            // Stores the count of HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM after the
                            // row pass and before the column pass starts.
                            BJHMNANHKIBLOPNPMMFABKOPMOFIBHPGNJHL = HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM.Count;
                            // The column pass's bool is ignored, so StartSearch ends the same way
                            // whether it finishes or stops early.
                            SearchColumns(JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB, ref e);
                            break;
                        }
                    case GmsManager.SearchType.Values:
                        {
                            // As with columns, the value search's return value is not checked.
                            SearchValues(JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB, ref e);
                            break;
                        }
                }
            }
            catch (System.Exception error)
            {
                // While a cancellation is pending the exception is dropped. Otherwise it is stored
                // in e.Result instead of being rethrown.
                if (JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.CancellationPending) return;
                e.Result = error;
            }
        }

        /// <summary>
        /// Zeigt das Ergebnis im Ergebnisdialog an, wird ausgeführt, sobald die Suche beendet wird.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowSearchResult(object sender, System.EventArgs e)
        {
            try
            {
                // Disables NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA and passes an empty string to
                // IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ before the result text is set.
                NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA.Enabled = false;
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("");

                // The text takes its number from FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, not from
                // the lists StartSearch resets; with 12 entries it reads "Search Results: 12".
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Search Results: " + FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count;
                // Passes the text just set on to KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG with false.
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
            }
            catch (System.Exception error)
            {
                // Any failure while updating the display is logged as "Error 13101" at Normal
                // severity and is not rethrown.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(error, "Error 13101", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Liefert Änderungen vom Suchthread auf den UI-Thread
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FICKHEMOJHJKNDJBDBCDENNDEHKJEACDFFAK(System.Collections.Generic.List<GmsManager.GDXColRowLstSuchWortStartEndeZeileNummerKlasse> GDXLstSuchWortStartEndeZeileNummerListe, bool checkFile, bool replace)
        {
            // The replace flag selects Replace or Search mode, while the second argument is always
            // true.
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.HEOHOLHBPFFHHOFOCLJEHJPIHMPGANAELCIC(GDXLstSuchWortStartEndeZeileNummerListe, true, replace ? GmsManager.SearchReplaceNoneEnum.Replace : GmsManager.SearchReplaceNoneEnum.Search);
            // ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL receives BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE
            // from the same HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK() result.
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE);
            // & binds tighter than &&, so this reads ((non-null & checkFile) &&
            // !JFCKCBCCFCDNGNJJLFAJGNBEAGNEHIICMLIP) && Length == 1. When the array is null the
            // chain stops before Length is read.
            if (FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA != null & checkFile && !JFCKCBCCFCDNGNJJLFAJGNBEAGNEHIICMLIP && FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA.Length == 1)
            {
                FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA.Contains(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
            }
        }

        /// <summary>
        /// Liefert Änderungen vom Suchthread auf den UI-Thread
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PFDFMJCAMBMPGGAMOLBHAGGMNCNAOCBGJGJN(System.Collections.Generic.List<GmsManager.GDXValueLstSuchWortStartEndeZeileNummerKlasse> GDXValueLstSuchWortStartEndeZeileNummerListe, bool checkFile, bool replace)
        {
            // Same steps as the row and column handler, but value entries go through
            // EGIFOIKOOOPJLHHDOABNEPGGPMJKMJBMKOHC.
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.EGIFOIKOOOPJLHHDOABNEPGGPMJKMJBMKOHC(GDXValueLstSuchWortStartEndeZeileNummerListe, true, replace ? GmsManager.SearchReplaceNoneEnum.Replace : GmsManager.SearchReplaceNoneEnum.Search);
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE);
        }

        /// <summary>
        /// Liefert Änderungen vom Suchthread auf den UI-Thread
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KDIPILHDALKPOODOFCFEMFNFGMFBJEGEEPEI(System.Collections.Generic.List<GmsManager.GDXSymbolLstSuchWortStartEndeZeileNummerKlasse> GDXSymbolLstSuchWortStartEndeZeileNummerListe, bool checkFile, bool replace)
        {
            // Symbol entries go through ECPEHEJIOCNGLHLNEPENLCJNBLPKFLPBBNNK, with the same flag
            // and mode choice as the other two handlers.
            HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().OAMOLJLJPEMAODJGMELNLDFLLILMHBJLOMBH.ECPEHEJIOCNGLHLNEPENLCJNBLPKFLPBBNNK(GDXSymbolLstSuchWortStartEndeZeileNummerListe, true, replace ? GmsManager.SearchReplaceNoneEnum.Replace : GmsManager.SearchReplaceNoneEnum.Search);
            HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE);
        }
        #endregion
    }
}
