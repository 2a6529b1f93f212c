namespace TextEditing
{
    internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DeclarationRecheck(
            HighlightedDocumentTab owner
            , bool useFirstPass, int startRow, int lastRow, int startColumn, int maxRow, int lengthTotal, int lengthOffset, int targetColumn, int wordColumn, int extraValue, string firstText, string secondText, string[] firstWords, string[] secondWords, bool strictMatching, System.Collections.Generic.HashSet<char> ListeVonTrennungsZeichen, bool option)
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();

            try {

                EDNMHHKOHOGFKLAANACCDFIENMBANEMPLMNB = new System.Collections.Generic.List<GmsManager.RowPosStartEndeStruct>();
                System.Diagnostics.Stopwatch.StartNew();

                OLPJDCAJPILOGKOLAKBFLFFNJLBPMJJOFLCI = option;

                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
                EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = owner;

                DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC = startRow;
                NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG = lastRow;
                ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL = startColumn;

                // The four outputs derived from both word arrays are passed on to the shift
                // calculation for every entry.
                DocumentTab.DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE(firstWords, secondWords,
                    out ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI,
                    out AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG,
                    out PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO,
                    out LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ);

                JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD = strictMatching;
                MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL = startRow;
                NOBADAACHJMBNCFLDEEOMLEJPFEGDAELJNIF = useFirstPass;

                ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN = maxRow;
                EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK = lengthTotal;
                GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL = lengthOffset;
                // The remaining length is the total minus the offset, e.g. 20 and 5 give 15.
                GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI = lengthTotal - lengthOffset;
                EJEAFAEOLEACJOLGGDOKIHAJPMCFLHNLDIHP = owner.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC = targetColumn;
                MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG = wordColumn;
                PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP = extraValue;
                FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ = firstText;
                GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = secondText;

                PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF = ListeVonTrennungsZeichen;

                IDFJBOICPPKLAGBNPPFMGIAHLOJAPNDJHIEN = false;
                IKJLIILMKMPEBADIBMBFGNOMEONNNBJBBHCE = false;

                HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = owner.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;
                LEDLJADIOHIKEDCGDOFGGCIKCDJDALCNNPHI = new System.Collections.Generic.List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct>();

                // Only one of the two passes runs for a given edit.
                if (useFirstPass)
                {
                    KEGACPLMIPILCLKOGCHLMEAOKBGPKLBJPFDH();
                }
                else
                {
                    NNOGEHIOKLEOCNLNODEKEPFOPAFJNDIMLOKN();
                }

                // The working list is handed back to the owner after the pass, since removals
                // replace entries in it.
                owner = EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;
                owner.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;

            }
            catch (System.Exception error)
            {
                // Errors are logged and the constructor returns normally, so the owner's list may
                // be left unassigned.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(error, "Error 1315", GmsManager.Severity.Normal, false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AAMBLMAAFNGHNCCLOCNHHNADLIHBDAHGPPGM(int anzahlVorher, ref int index, ref int endeIndex, bool mitVorgaengerPruefung) {

            int zeile = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index].ZeileSystemNameAbs;
            int spalte = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index].PositionSystemName.Item2;

            // The predecessor check runs only while nothing has been collected yet in the second
            // list and a predecessor exists, so index - 1 never falls below zero.
            if (mitVorgaengerPruefung
                    &&
                    LEDLJADIOHIKEDCGDOFGGCIKCDJDALCNNPHI.Count == 0
                    &&
                    index > 0) {

                // The end row is the predecessor's absolute row plus its own relative end offset,
                // and the end column comes from the predecessor too; both feed the overlap test
                // below.
                int vorgaengerEnde = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].ZeileSystemNameAbs + HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].PositionDeklarationsEnde.Item1;
                int vorgaengerEndeSpalte = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].PositionDeklarationsEnde.Item2;

                // An overlap counts when the predecessor ends on a later row, or on the same row
                // at or past this entry's start column; only then is the neighbouring removal
                // recorded before this entry goes.
                if (vorgaengerEnde > zeile
                        ||
                        (vorgaengerEnde == zeile && vorgaengerEndeSpalte >= spalte)) {

                    LLJPMBMBNKCEBBLDGJLFOMPBJPLLCJADLAGH(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index], ref index, ref endeIndex);
                }
            }

            this.EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index]);

            HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(index);

            CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;

            // Stepping index back by one makes the caller's loop increment land on the element
            // that slid into the removed slot.
            index = index - 1;

            // The end index shrinks only if the list really got shorter than the count the caller
            // took before dispatching; an earlier removal inside the same step is therefore
            // counted once.
            if (anzahlVorher != HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count) {
                endeIndex = endeIndex - 1;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MLAIEONLNLFFDCPHIFDPKKEPNEPIMJLMDAIO(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, int zeilenVersatz, int spaltenVersatz, ref int index, ref int endeIndex, bool mitAnpassung, bool breakErkannt) {

            int anzahlVorher = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count;

            // Row shift applies to the absolute row and to Item1; the column shift applies to both
            // Item2 and Item3, keeping the name's width unchanged, e.g. columns 4..9 shifted by 3
            // become 7..12.
            deklaration.ZeileSystemNameAbs += zeilenVersatz;

            deklaration.PositionSystemName =
                new System.Tuple<int, int, int>(
                    deklaration.PositionSystemName.Item1 + zeilenVersatz,
                    deklaration.PositionSystemName.Item2 + spaltenVersatz,
                    deklaration.PositionSystemName.Item3 + spaltenVersatz
                );

            // Once a semicolon result has been seen in this pass, later entries are only shifted,
            // not re-analysed.
            if (!breakErkannt
                    ) ECCCFNDCIHEMEPLDFECHOBLAHMELLNHLEPEB(ref deklaration, ref index, PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF, out int Korrektur, ref endeIndex, mitAnpassung);

            // If the adjustment call removed or inserted entries, index no longer points at this
            // declaration, so writing it back would overwrite a different entry.
            if (anzahlVorher != HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count) return;

            // Bounds are rechecked because the adjustment call can move index by reference.
            if (index < 0) return;
            if (index >= HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count) return;

            // The declaration is a struct, so the shifted copy has to be stored back into the
            // list, and every info entry gets the new copy as its back reference, since the old
            // one still holds the stale position.
            HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index] = deklaration;

            for (int m = 0; m < deklaration.DeklarationsInformationenListe.Count; m++) {
                deklaration.DeklarationsInformationenListe[m].DeklarationsSystemNameUndDeklarationen = deklaration;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NNOGEHIOKLEOCNLNODEKEPFOPAFJNDIMLOKN() {

            SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(
                 HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, out int startIndex, out int endeIndex, true);

            // The scan starts one entry before the first one found for the start row, so a
            // declaration that begins earlier but reaches into the edited rows is also checked;
            // Max keeps it at zero or above.
            startIndex = GmsManager.MathBase.Max(startIndex - 1, 0);

            // Count is reread on each pass because entries are removed inside the loop.
            for (int index = startIndex; index < HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count; index++) {

                try {
                    int vorherigerIndex = index;

                    GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklarationsSystemNameUndDeklarationen = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index];

                    MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = false;

                    int anzahlVorher = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count;

                    // An entry with no info items whose span, from its row to row plus end offset,
                    // touches the edited rows is dropped outright without asking for a shift.
                    if (deklarationsSystemNameUndDeklarationen.DeklarationsInformationenListe.Count == 0
                            &&
                            DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC
                              <=
                            deklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + deklarationsSystemNameUndDeklarationen.PositionDeklarationsEnde.Item1
                            &&
                            NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG >= deklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs) {

                        IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(deklarationsSystemNameUndDeklarationen);

                        HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(index);

                        CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;

                        // Decrementing before continue keeps the next element, which moved into
                        // this slot, from being skipped.
                        index--;

                        continue;
                    }

                    GmsManager.ErhoehenLoeschenEnum erhoehenLoeschenEnum = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(
                        DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC,
                        NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG,
                        ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL,
                        CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC,
                        MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG,
                        PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP,
                        GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL,
                        GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI,
                        PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO,
                        ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI,
                        LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ,
                        AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG,
                        JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD,
                        true,
                        deklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs,
                        deklarationsSystemNameUndDeklarationen.PositionSystemName.Item2,
                        deklarationsSystemNameUndDeklarationen.PositionSystemName.Item3,
                        out int zeilenVersatz,
                        out int spaltenVersatz);

                    switch (erhoehenLoeschenEnum)
                    {
                        case GmsManager.ErhoehenLoeschenEnum.none:
                            {
                                ECCCFNDCIHEMEPLDFECHOBLAHMELLNHLEPEB(
                                      ref deklarationsSystemNameUndDeklarationen,
                                      ref index,
                                      PMCLPHFBOFJPNCMMHNIPNOPIOMPPOCNDGMBF,
                                      out int Korrektur,
                                      ref endeIndex,
                                      false);

                                // The result is written back only when the list size is unchanged,
                                // otherwise index may point elsewhere.
                                if (anzahlVorher == HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count) {
                                    HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index] = deklarationsSystemNameUndDeklarationen;
                                }

                                // Whatever the callee did to index, the loop never goes back more
                                // than one entry before where this step started, which keeps the
                                // scan moving forward.
                                index = GmsManager.MathBase.Max(index, vorherigerIndex - 1);

                                break;
                            }

                        case GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte:
                            {
                                MLAIEONLNLFFDCPHIFDPKKEPNEPIMJLMDAIO(ref deklarationsSystemNameUndDeklarationen, zeilenVersatz, spaltenVersatz, ref index, ref endeIndex, false, IKJLIILMKMPEBADIBMBFGNOMEONNNBJBBHCE);

                                // The flag is sticky: once any shifted entry ends in a semicolon
                                // result, it stays set for the rest of the scan and suppresses
                                // re-analysis in the shift helper.
                                if (!IKJLIILMKMPEBADIBMBFGNOMEONNNBJBBHCE) {
                                    IKJLIILMKMPEBADIBMBFGNOMEONNNBJBBHCE = deklarationsSystemNameUndDeklarationen.analyseResultat == GmsManager.AnalyseResultat.Semikolon;
                                }

                                index = GmsManager.MathBase.Max(index, vorherigerIndex - 1);

                                break;
                            }

                        case GmsManager.ErhoehenLoeschenEnum.Loeschen:
                            {
                                AAMBLMAAFNGHNCCLOCNHHNADLIHBDAHGPPGM(anzahlVorher, ref index, ref endeIndex, true);

                                break;
                            }

                        case GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend:
                            {
                                // The word count is taken into account only when the entry starts
                                // exactly on the last edited row at the word column.
                                bool mitWordCount =
                                    NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG == deklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs
                                    &&
                                    MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG == deklarationsSystemNameUndDeklarationen.PositionSystemName.Item2;

                                // When the name ends at the target column that end column is
                                // tested; otherwise the column just before the name's start is
                                // tested. Both are read on the edit's first line, which holds the
                                // name once lines are joined.
                                int spalte = (deklarationsSystemNameUndDeklarationen.PositionSystemName.Item3 == CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC)
                                    ? deklarationsSystemNameUndDeklarationen.PositionSystemName.Item3
                                    : deklarationsSystemNameUndDeklarationen.PositionSystemName.Item2 - 1;

                                // If the adjoining text still qualifies, the entry is kept and
                                // shifted with adjustment; otherwise it is removed like a plain
                                // deletion.
                                if (KIMFFMFNGMJDIMHGPIAHFHOIMLEKDPBGNIGG(
                                     EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM
                                          .HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC],
                                     spalte,
                                     mitWordCount
                                    )
                                ) {
                                    MLAIEONLNLFFDCPHIFDPKKEPNEPIMJLMDAIO(ref deklarationsSystemNameUndDeklarationen, zeilenVersatz, spaltenVersatz, ref index, ref endeIndex, true, IKJLIILMKMPEBADIBMBFGNOMEONNNBJBBHCE);
                                }
                                else {
                                    AAMBLMAAFNGHNCCLOCNHHNADLIHBDAHGPPGM(anzahlVorher, ref index, ref endeIndex, true);
                                }

                                break;
                            }
                    }
                } catch (System.Exception error) {
                    // Any failure aborts the rest of the scan, leaving later entries unshifted.
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(error, "Error 1314b", GmsManager.Severity.Normal, false);
                    return;
                }
            }
        }

        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() {
            return true;
        }

		internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
        {
            return false;
        }
	}
}
