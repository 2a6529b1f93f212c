using AppShell;
using System;
using GmsManager;
using TextEditing;
using System.ComponentModel;
using System.Collections.Generic;
using Eto.Forms;
using LanguageData;
using System.Text;
namespace CompileResults
{
    internal partial class ReferenceData:System.IDisposable
    {
        /// <summary>
        /// Main form; gives access to the tab collections used by the timer handler and the filter
        /// builder, and is passed on for path resolution.
        /// </summary>
        private MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        /// <summary>
        /// Current document. It is set by arming, by the initial fill and by edit updates, and
        /// cleared by Dispose(true). The timer handler does nothing while it is null.
        /// </summary>
        internal CompileFileInfo LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP;
        /// <summary>
        /// Polling timer. It is enabled when arming, and disabled once the filter has been built,
        /// on an exception, or after 300 ticks.
        /// </summary>
        private Eto.Forms.UITimer BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD;
        /// <summary>
        /// Symbols by name. The initial fill takes the dictionary object from the supplied symbol
        /// data, so symbols that ZeileAuswerten adds go into that same dictionary.
        /// </summary>
        internal Dictionary<string, BratezaSymbolVereinfachtStruct> BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
        /// <summary>
        /// Maps the kind word in field 4 of a listing line to its enum value. An unknown word
        /// throws, and the throw ends the reading of the listing.
        /// </summary>
        private Dictionary<string, DeclDefEnum> MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND;
        /// <summary>
        /// Records per symbol name (case-insensitive). The filter builder only looks at the first
        /// record of each list.
        /// </summary>
        internal Dictionary<string, List<DeklarationDefinitionAssignStruct>> ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE;
        /// <summary>
        /// Records per resolved file key. Edit updates search a list by start line and column, so
        /// the order of each list matters.
        /// </summary>
        internal Dictionary<string, List<DeklarationDefinitionAssignStruct>> KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL;
        /// <summary>
        /// File keys known to the document. A path from the listing is accepted only if its key is
        /// in here.
        /// </summary>
        private Dictionary<string, int> KBHNDOHIEGHLJIMHHHGEEJENMBIKMFJHAOLC;
        /// <summary>
        /// Busy flag. It is true while the initial fill runs, and edit updates return at once or
        /// stop mid-walk when they see it set.
        /// </summary>
        internal bool ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID;
        /// <summary>
        /// Disposed flag; makes a second Dispose call do nothing.
        /// </summary>
        private bool LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA;
        /// <summary>
        /// Counts timer ticks since the last arming.
        /// </summary>
        private int IGEAJJLHEFCEDGNPOLEDHHAPLDMECEAPLBNK;
        private string CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN;
        private string MFBDIIKONBJPGIGDMHMKHDEHMNEBBMCPLDOF;
        /// <summary>
        /// File name of the armed tab. It is checked against the document's position data and used
        /// to look the tab up again.
        /// </summary>
        private string EKCMDADOMNEMHJMILCNGOHJMMMNNFCBKKHFI;
        /// <summary>
        /// Uppercase symbol names, sorted so that a binary search can run over them.
        /// </summary>
        internal string[] MHLELKMIJPOIPGPMHFABIIGGJDPMGAFEMLHF;
        /// <summary>
        /// Cache indexed by the file number in field 9. Null means not resolved yet; an empty
        /// string means resolved but not a known file. In both cases the lookup runs at most once
        /// per number.
        /// </summary>
        private string[] EICIBIGPCMADPDLIBJAACFCLFOEABCGEIDLP;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~ReferenceData()
        {
            // The finalizer passes false, so the timer handler is detached and the document cleared
            // only on explicit Dispose.
            Dispose(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Passing true also detaches the timer handler and drops the document reference.
            Dispose(true);
            // Finalization is no longer needed once the work has been done here.
            GC.SuppressFinalize(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Dispose(bool disposing)
        {
            // Guards against repeated calls.
            if (LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA)
            {
                return;
            }

            if (disposing)
            {
                // Removing the handler stops the timer from calling back into this instance.
                if (BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD != null)
                {
                    BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD.Elapsed -= new System.EventHandler<EventArgs>(AFHGNGDFKKKHACOGEOFPPOLPLBAOCJHHLODJ);
                }

                // Clearing the document makes any tick that still arrives return at its null
                // check.
                LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
            }

            LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA = true;
        }


        /// <summary>
        /// Recursive binary search over ascending line numbers. It returns the index of an exact
        /// match, or else the insertion point: the index of the first larger value, or Count. For
        /// example, with [10, 20, 30] and zeile 25 it checks 20 and then 30, and returns 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int SucheCallIndex(
            List<int> ZeilenNrnDerCallsImFile,
            int zeile,
            int unten,
            int oben)
        {
            if (oben < unten)
            {
                return unten;
            }
            // Shifting right by one halves the sum; for a list of three lines, (0 + 2) >> 1 = 1.
            int mitte = (unten + oben) >> 1;
            int wert = ZeilenNrnDerCallsImFile[mitte];
            if (zeile > wert)
            {
                return SucheCallIndex(ZeilenNrnDerCallsImFile, zeile, mitte + 1, oben);
            }
            else if (zeile < wert)
            {
                return SucheCallIndex(ZeilenNrnDerCallsImFile, zeile, unten, mitte - 1);
            }
            return mitte;
        }

        /// <summary>
        /// Copies the document's symbol data, keeping only the names in
        /// OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF plus the "*" entry. The copy becomes the document's
        /// filtered symbol data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SymbolDatenFiltern()
        {
            GdxSymbolData quelle;
            quelle = LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM;
            GdxSymbolData ziel = new GdxSymbolData();
            // Without a symbol dictionary nothing is built, and the document's filtered data stays
            // as it was.
            if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN == null)
            {
                return;
            }
            // A "*" set entry is added once, with no domains, and its last argument is the length
            // of the source array.
            if (!BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey("*")) //6.11.2022
            {
                BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add("*", new BratezaSymbolVereinfachtStruct("*", "", 0, SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new string[] { }, quelle.BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG.Length));
            }

            ziel.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN = new Dictionary<string, BratezaSymbolVereinfachtStruct>(StringComparer.InvariantCultureIgnoreCase);
            ziel.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add("*", BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["*"]);

            // "*" gets an index list covering every position of that array. For a length of 3 the
            // list is {0, 1, 2}.
            if (!quelle.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey("*"))
            {
                int[] indizes = new int[quelle.BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG.Length];
                for (int i2 = 0; i2 < indizes.Length; i2++)
                {
                    indizes[i2] = i2;
                }
                quelle.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.Add("*", indizes);
            }

            // The first pass copies the symbols in the filter set. Any exception here returns
            // silently and leaves the document unchanged.
            try
            {
                foreach (KeyValuePair<string, BratezaSymbolVereinfachtStruct> kvp in quelle.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN)
                {
                    if (!OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF.Contains(kvp.Key))
                    {
                        continue;
                    }
                    ziel.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add(kvp.Key, kvp.Value);
                }
            }
            catch (Exception)
            {
                return;
            }

            ziel.BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG = quelle.BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG;
            ziel.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD = new Dictionary<string, int[]>(StringComparer.InvariantCultureIgnoreCase);
            // "*" is copied explicitly because the filter builder never puts "*" into the set, so
            // the loop below would skip it.
            if (quelle.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.Count > 0)
            {
                ziel.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.Add("*", quelle.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD["*"]);
            }

            try
            {
                foreach (KeyValuePair<string, int[]> kvp in quelle.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD)
                {
                    if (!OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF.Contains(kvp.Key))
                    {
                        continue;
                    }
                    ziel.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.Add(kvp.Key, kvp.Value);
                }

                // Domain data is copied only for kept symbols. Aliases and main domains are cut
                // down to names in the set, while subsets are copied in full into a new
                // case-insensitive set.
                ziel.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO = new Dictionary<string, HauptDomainAndSubSetsStruct>(StringComparer.InvariantCultureIgnoreCase);
                foreach (KeyValuePair<string, HauptDomainAndSubSetsStruct> kvp in quelle.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO)
                {
                    if (OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF.Contains(kvp.Key))
                    {
                        string[] alleAliases = kvp.Value.Aliases;
                        List<string> Aliases = new List<string>();
                        foreach (string alias in alleAliases)
                        {
                            if (OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF.Contains(alias))
                            {
                                Aliases.Add(alias);
                            }
                        }
                        List<string> HauptDomains = kvp.Value.HauptDomains;
                        List<string> DomainsErweitert = new List<string>();
                        for (int i = 0; i < HauptDomains.Count; i++)
                        {
                            if (OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF.Contains(HauptDomains[i]))
                            {
                                DomainsErweitert.Add(HauptDomains[i]);
                            }
                        }
                        HashSet<string> SubSets = kvp.Value.SubSets;
                        HashSet<string> SubSetsErw = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                        foreach (string x in SubSets)
                        {
                            SubSetsErw.Add(x);
                        }
                        ziel.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Add(kvp.Key, new HauptDomainAndSubSetsStruct(DomainsErweitert, SubSetsErw, Aliases.ToArray()));
                    }
                }
                // Reached only when every pass has succeeded; a failure is logged instead and the
                // document keeps its previous filtered data.
                LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON = ziel;
            }
            catch (Exception e) { ErrorLog.bdw(e, "14302", LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP, Severity.harmless); }
        }


        /// <summary>
        /// Tick handler armed by KPOMIMBBKIFCFDNMFOKNGHJBJLEAGFOIKEKK. It polls until the
        /// document's position data contains the tab's file, then builds the filter set, filters
        /// the symbol data and hands this instance to the matching tab entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AFHGNGDFKKKHACOGEOFPPOLPLBAOCJHHLODJ(object sender, EventArgs args)
        {
            try
            {
                // Ticks that arrive after the timer has been disabled are ignored.
                if (!BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD.Enabled)
                {
                    return;
                }
                if (LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == null)
                {
                    return;
                }
                if (LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG == null)
                {
                    return;
                }
                // Until the position data contains the tab's file, a tick only advances the
                // counter.
                if (LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(EKCMDADOMNEMHJMILCNGOHJMMMNNFCBKKHFI))
                {
                    // Disabling first means the work runs at most once per arming, even when it
                    // returns early because of an error.
                    BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD.Enabled = false;
                    if (HDLDOBENMCEGDOPEBGIPMGOKLANKECLKNPBF(LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG) != ErrorType.none)
                    {
                        return;
                    }
                    // The filter uses the set that was just rebuilt by the call above.
                    SymbolDatenFiltern();
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL
                        .PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false, false);
                    // Only a tab entry registered under the document's own key receives this
                    // instance.
                    if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA
                        .KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                        .LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL
                        .ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC
                        .ContainsKey(LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD))
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA
                            .KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                            .LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL
                            .ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD]
                            .AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = this;
                    }
                }
                // After 300 ticks without the data appearing, polling stops; the count is reset by
                // the next arming.
                IGEAJJLHEFCEDGNPOLEDHHAPLDMECEAPLBNK++;
                if (IGEAJJLHEFCEDGNPOLEDHHAPLDMECEAPLBNK == 300)
                {
                    BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD.Enabled = false;
                }
            }
            catch (Exception e)
            { BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD.Enabled = false;
             ErrorLog.bdw(e, "Error 14300", LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP, Severity.harmless); 
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void KPOMIMBBKIFCFDNMFOKNGHJBJLEAGFOIKEKK(CompileFileInfo dokument, DocumentTab aufruf)
        {
            // The stored file name must match a key of the document's position data before the
            // tick handler does any work.
            EKCMDADOMNEMHJMILCNGOHJMMMNNFCBKKHFI = aufruf.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
            LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = dokument;
            // Enabled last, after the fields the handler reads have been set.
            BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD.Enabled = true;
            IGEAJJLHEFCEDGNPOLEDHHAPLDMECEAPLBNK = 0;
        }


        /// <summary>
        /// Maps a line of file dateiName to an absolute line. It picks the last call start at or
        /// before the line, adds that call's offset from absolute end to start, and returns -1 when
        /// the file has no position data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int HEPJLPFPEGIEGHOOCNPELJENILMKDOCKHPOK(
            CompileFileInfo dokument,
            string dateiName,
            int zeile)
        {
            if (!dokument.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(dateiName))
            {
                return -1;
            }
            FilPositionenInDateiStruct positionen = dokument.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[dateiName];
            int index = -1;
            // The search runs only if the list is empty or the line lies after the first call
            // start; otherwise index stays -1. With an empty list the search returns 0, which the
            // step back below turns into -1.
            if (positionen.PositionenCallsInDateiStartListe.Count == 0 ||
                zeile > positionen.PositionenCallsInDateiStartListe[0])
            {
                index = SucheCallIndex(
                    positionen.PositionenCallsInDateiStartListe,
                    zeile,
                    0,
                    positionen.PositionenCallsInDateiStartListe.Count - 1);
                if (index >= positionen.PositionenCallsInDateiStartListe.Count ||
                    positionen.PositionenCallsInDateiStartListe[index] > zeile)
                {
                    index--;
                }
            }
            // If the end list is shorter than the index, the last recorded end is used as the base
            // and the line is added to it.
            if (index >= positionen.PositionenCallsAbsolutEndeListe.Count)
            {
                return positionen.PositionenCallsAbsolutEndeListe[
                    positionen.PositionenCallsAbsolutEndeListe.Count - 1] + zeile;
            }
            int versatz;
            if (index == -1)
            {
                versatz = positionen.PositionCall;
            }
            else
            {
                versatz = positionen.PositionenCallsAbsolutEndeListe[index] -
                    positionen.PositionenCallsInDateiStartListe[index];
            }
            int ergebnis = versatz + zeile;
            // Files other than the document's own key get one more line.
            if (dokument != null && dokument.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD != dateiName)
            {
                ergebnis++;
            }
            return ergebnis;
        }

        /// <summary>
        /// Rebuilds the filter set from the armed tab's cursor. A symbol is added when its first
        /// record comes before the cursor in absolute-line order, and the method returns EventError
        /// on any failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ErrorType HDLDOBENMCEGDOPEBGIPMGOKLANKECLKNPBF(Dictionary<string, FilPositionenInDateiStruct> FilPositionenInDateienDict)
        {
            try
            {
                // If the tab is not found, the set is left as it was and none is returned.
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA
                    .KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                    .LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL
                    .HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(EKCMDADOMNEMHJMILCNGOHJMMMNNFCBKKHFI))
                {
                    DocumentTab symbolAufruf = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL
                        .HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[EKCMDADOMNEMHJMILCNGOHJMMMNNFCBKKHFI];
                    // The set is rebuilt from scratch on every call, so symbols from earlier
                    // cursors do not remain.
                    OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                    int LetzerCallZumSymbol = -1;
                    try
                    {

                        // The tab's file name and line are mapped to an absolute line, so that
                        // they can be compared with records from other files.
                        LetzerCallZumSymbol = HEPJLPFPEGIEGHOOCNPELJENILMKDOCKHPOK(
                            LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP,
                            symbolAufruf.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC,
                            symbolAufruf.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA
                            );
                        if (LetzerCallZumSymbol == -1)
                        {
                            return ErrorType.EventError;
                        }
                    }
                    catch (Exception e)
                    {
                        ErrorLog.bdt(e, "14304", symbolAufruf, Severity.harmless);
                        return ErrorType.EventError;
                    }
                    if (LetzerCallZumSymbol == -1)
                    {
                        return ErrorType.none;
                    }

                    if (ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE != null)
                    {
                        try
                        {
                            foreach (KeyValuePair<string, List<DeklarationDefinitionAssignStruct>> kvp in ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE)
                            {
                                try
                                {
                                    // Only the first record of each symbol counts, and only if its
                                    // file has position data.
                                    if (kvp.Value.Count > 0 && FilPositionenInDateienDict.ContainsKey(kvp.Value[0].DateiName))
                                    {
                                        int LetzterCallDesKommandos = HEPJLPFPEGIEGHOOCNPELJENILMKDOCKHPOK(
                                            LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP,
                                            kvp.Value[0].DateiName,
                                            kvp.Value[0].ZeilenNrInDatei
                                            );
                                        // "*" is never added here; SymbolDatenFiltern puts it in
                                        // separately.
                                        if (LetzterCallDesKommandos > -1 && kvp.Key != null && kvp.Key != "*" && kvp.Value.Count > 0)
                                        {
                                            if (LetzterCallDesKommandos < LetzerCallZumSymbol ||
                                                (LetzterCallDesKommandos == LetzerCallZumSymbol && kvp.Value[0].PositionInZeile < symbolAufruf.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD))
                                            {
                                                OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF.Add(kvp.Key.ToUpper());
                                            }
                                        }
                                    }
                                }
                                catch (Exception e_2)
                                {
                                    // One failing symbol aborts the whole build with EventError,
                                    // and the set stays partly filled.
                                    ErrorLog.bdt(e_2, "Error 14303b", symbolAufruf, Severity.harmless);
                                    return ErrorType.EventError;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            return ErrorType.EventError;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 14303", Severity.Normal);
                return ErrorType.EventError;
            }
            return ErrorType.none;
        }

        /// <summary>
        /// Joins fields 10 to the end with single spaces, putting back a path that the split on
        /// spaces broke apart. For example, fields 10 and 11 "C:\My" and "Model.txt" become "C:\My
        /// Model.txt".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string RestZusammensetzen(string[] teile)
        {
            int i;
            StringBuilder sb;
            sb = new StringBuilder();
            for (i = 10; i < teile.Length - 1; i++)
            {
                sb.Append(teile[i] + " ");
            }
            sb.Append(teile[teile.Length - 1]);
            return sb.ToString();
        }

        /// <summary>
        /// Turns the file number and path of a listing line into a known file key, or an empty
        /// string, and caches the result per file number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string DateiSchluesselErmitteln(string[] teile)
        {
            // A non-numeric field, or a number outside the cache array, throws; ZeileAuswerten
            // catches it and stops reading.
            int ZumSetgehoeren = int.Parse(teile[9]);

            // A cached entry, including an empty one, is returned without resolving the path
            // again.
            if (EICIBIGPCMADPDLIBJAACFCLFOEABCGEIDLP[ZumSetgehoeren] != null)
            {
                return EICIBIGPCMADPDLIBJAACFCLFOEABCGEIDLP[ZumSetgehoeren];
            }
            // Two PathTools steps turn the path text into the form used as a key in the document's
            // file dictionary.
            string schluessel = PathTools.LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA(
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN,
                MFBDIIKONBJPGIGDMHMKHDEHMNEBBMCPLDOF, RestZusammensetzen(teile));
            schluessel = PathTools.GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(
                CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, MFBDIIKONBJPGIGDMHMKHDEHMNEBBMCPLDOF, schluessel);
            // Paths that do not match a known file are cached as empty, and the caller skips such
            // lines.
            if (!KBHNDOHIEGHLJIMHHHGEEJENMBIKMFJHAOLC.ContainsKey(schluessel))
            {
                schluessel = "";
            }
            EICIBIGPCMADPDLIBJAACFCLFOEABCGEIDLP[ZumSetgehoeren] = schluessel;
            return EICIBIGPCMADPDLIBJAACFCLFOEABCGEIDLP[ZumSetgehoeren];
        }

        /// <summary>
        /// Handles one listing line. It returns false to stop reading, which happens at a line
        /// whose field 0 is "0" or on any exception, and true to go on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ZeileAuswerten(string Zeile)
        {
            // The split is on single spaces, so the field positions used below hold only if the
            // fields are separated by exactly one space.
            string[] A = Zeile.Split(' ');
            if (A[0] == "0")
            {
                return false;
            }
            try
            {
                string BefehlDerZeile = A[2].ToUpper();
                if (!BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(BefehlDerZeile))
                {
                    // An unknown symbol whose type name in field 3 is not recognised is skipped
                    // without stopping the read.
                    if (!Base.SymbolTypJeNameDict.ContainsKey(A[3]))
                    {
                        return true;
                    }
                    if (BefehlDerZeile == "SAMEAS")
                    {
                        return true;
                    }
                    // A new symbol gets the current dictionary count as its number and "*" as its
                    // only domain. With 57 symbols already present, the new one gets 57.
                    BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add(BefehlDerZeile, new BratezaSymbolVereinfachtStruct(A[2], "", BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count,
                        Base.SymbolTypJeNameDict[A[3]], SymbolTypenSpezifizierungen.none,
                        new string[] { "*" }, 0));
                    // The new symbol gets an empty record list, so the lookups by name below find
                    // one.
                    ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.Add(BefehlDerZeile, new List<DeklarationDefinitionAssignStruct>());
                }
                // SAMEAS lines are never recorded, even when the symbol already exists.
                if (BefehlDerZeile == "SAMEAS")
                {
                    return true;
                }

                BratezaSymbolVereinfachtStruct Temp = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[BefehlDerZeile];
                // A one-domain set that has an assigned record is added to
                // CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG.
                if (Temp.SymbolTyp == SymbolTypen.BRATEZASet &&
                    Temp.Domains.Length == 1 &&
                    MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND[A[4]] == DeclDefEnum.assigned)
                {
                    CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG.Add(BefehlDerZeile);
                }

                string DateiSchluessel = DateiSchluesselErmitteln(A);
                // A record in a file that is not known is dropped, but reading goes on.
                if (string.IsNullOrEmpty(DateiSchluessel))
                {
                    return true;
                }

                if (!KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL.ContainsKey(DateiSchluessel))
                {
                    KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL.Add(DateiSchluessel, new List<DeklarationDefinitionAssignStruct>());
                }
                DeklarationDefinitionAssignStruct NeuesElement = new DeklarationDefinitionAssignStruct(BefehlDerZeile,
                    MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND[A[4]], int.Parse(A[6]) - 1, int.Parse(A[7]) - 1, DateiSchluessel);
                // The record is added to both its symbol's list and its file's list.
                ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[BefehlDerZeile].Add(NeuesElement);
                KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL[DateiSchluessel].Add(NeuesElement);
            }
            catch (Exception)
            {
                // Any failure, such as an unknown kind word or a missing field, ends the whole
                // read.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Liefert die Stelle, an der das Element im SortierteReihenfolge steht.
        /// Binaere Suche
        /// </summary>
        /// <param name="SortierteReiheFolge"></param>
        /// <param name="gesucht"></param>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int JFONHJFBINLKNFAEJHPNDCBDCFPDBIAINJKF(string[] SortierteReiheFolge, string gesucht, int von, int bis)
        {
            // Returns the index of gesucht or, if it is absent, its insertion point. For ["A",
            // "B", "D"] and "C" it returns 2.
            int mitte, vergleich;
            if (bis < von)
            {
                return von;
            }
            mitte = (von + bis) / 2;
            // String.Compare orders by the current culture, the same order that Array.Sort uses
            // for the name array.
            vergleich = String.Compare(SortierteReiheFolge[mitte], gesucht);
            if (vergleich > 0)
            {
                return JFONHJFBINLKNFAEJHPNDCBDCFPDBIAINJKF(SortierteReiheFolge, gesucht, von, mitte - 1);
            }
            else if (vergleich < 0)
            {
                return JFONHJFBINLKNFAEJHPNDCBDCFPDBIAINJKF(SortierteReiheFolge, gesucht, mitte + 1, bis);
            }
            return mitte;
        }

        /// <summary>
        /// Updates the records of one file after a text change. Starting at the edit's start
        /// position, each record is either deleted from both lists or shifted by the line and
        /// column offsets chosen by TextPassBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AMHEODCOCINNJANPKBPDPMGBFNLJDIOGKHDC(
            ref CompileFileInfo dokument,
            string dateiName,
            int startZeile,
            int endeZeile,
            int neueEndeZeile,
            int startSpalte,
            int endeSpalte,
            int neueEndeSpalte,
            string[] Bezeichner,
            string[] Hintergrundcode,
            int modus,
            bool option,
            int versatz
            )
        {
            List<DeklarationDefinitionAssignStruct> eintraege;
            int index;
            DeklarationDefinitionAssignStruct eintrag;
            int grenze1, grenze2, grenze3, grenze4;
            int zeilenVersatz, spaltenVersatz;
            ErhoehenLoeschenEnum aktion;

            // Without an index, or while the initial fill runs, there is nothing consistent to
            // update.
            if (ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE == null)
            {
                return;
            }
            if (ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID)
            {
                return;
            }
            // The passed document becomes the current one even if the method returns early below.
            LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = dokument;
            try
            {
                if (KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL == null)
                {
                    return;
                }
                if (!KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL.ContainsKey(dateiName))
                {
                    return;
                }
                eintraege = KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL[dateiName];
                // The search result is clamped to 0, so a negative result starts the walk at the
                // first record.
                index = MathBase.Max(
                    SearchAndReplace.BinarySearchCompare.NNNOLJMDLDMFMNCCOMNFCLGAGOIPHPIGPOJE(
                        eintraege, startZeile, startSpalte, 0, eintraege.Count - 1, false), 0);
                for (; index < eintraege.Count; index++)
                {
                    // Checked again on every step, so an initial fill that starts mid-walk stops
                    // the update.
                    if (ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID)
                    {
                        return;
                    }
                    eintrag = eintraege[index];
                    // In mode 0 the walk ends at the first record past the edit's end line; other
                    // modes walk to the end of the list.
                    if (modus == 0 && eintrag.ZeilenNrInDatei > endeZeile)
                    {
                        return;
                    }
                    // The four bounds depend only on Bezeichner and Hintergrundcode, so they are
                    // the same on every pass.
                    DocumentTab.DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE(
                        Bezeichner,
                        Hintergrundcode,
                        out grenze1,
                        out grenze2,
                        out grenze3,
                        out grenze4);
                    // TextPassBase takes the edit ranges, the bounds and the record's line and
                    // column, and returns the action together with the offsets to apply.
                    aktion = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(
                        startZeile, endeZeile, neueEndeZeile, startSpalte, endeSpalte, neueEndeSpalte, versatz, modus,
                        grenze3, grenze1, grenze4, grenze2, option, false, eintrag.ZeilenNrInDatei, 0, eintrag.PositionInZeile,
                        out zeilenVersatz,
                        out spaltenVersatz);
                    if (ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID)
                    {
                        return;
                    }
                    if (aktion == ErhoehenLoeschenEnum.Loeschen)
                    {
                        // Removing from the list being walked moves the next record into the
                        // current slot, so the index is stepped back to visit that record next.
                        eintraege.Remove(eintrag);
                        index--;
                        // The record is also removed from its symbol's list, so that both
                        // dictionaries stay in step.
                        ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[eintrag.SymbolName].Remove(eintrag);
                    }
                    else if (aktion == ErhoehenLoeschenEnum.ErhoeheZeileSpalte)
                    {
                        eintrag.ZeilenNrInDatei = eintrag.ZeilenNrInDatei + zeilenVersatz;
                        eintrag.PositionInZeile = eintrag.PositionInZeile + spaltenVersatz;
                    }
                    if (ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // An exception ends the update without handing this instance to the document.
                return;
            }
            // Only a walk that reaches the end of the list hands this instance to the document;
            // early returns skip this step.
            LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = this;
        }

        /// <summary>
        /// Fills the name array from the per-symbol keys, uppercased and sorted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DFNEDDONALCHPDEFGKPOBIEPPIAOILMAKBNB()
        {
            MHLELKMIJPOIPGPMHFABIIGGJDPMGAFEMLHF = new string[ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.Count];
            try
            {
                int i = 0;
                foreach (string schluessel in ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.Keys)
                {
                    MHLELKMIJPOIPGPMHFABIIGGJDPMGAFEMLHF[i++] = schluessel.ToUpper();
                }
            }
            catch (Exception)
            {
                // On an exception the array is left partly filled and unsorted.
                return;
            }

            // The sort puts the names in the current-culture order that
            // JFONHJFBINLKNFAEJHPNDCBDCFPDBIAINJKF expects for its search.
            Array.Sort(MHLELKMIJPOIPGPMHFABIIGGJDPMGAFEMLHF);
        }

        //Execute chargé du premier remplissage of the dictionary.
        #region Erstbefuellung

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void IIOHIKACAEOCEBAADOLNILDGKPDFFIKONLDM(
            ref DoWorkEventArgs workerArgs,
            CompileFileInfo dokument,
            GdxSymbolData symbolDaten,
            string quelle)
        {
            // Initial fill: sets up the lookup state from the document, creates an empty list for
            // each known symbol, builds the name array, then reads the listing text until a line
            // stops it.
            string[] zeilen;
            bool weiter;
            int index;

            LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = dokument;
            CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN = dokument.CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN;
            MFBDIIKONBJPGIGDMHMKHDEHMNEBBMCPLDOF = dokument.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM();
            KBHNDOHIEGHLJIMHHHGEEJENMBIKMFJHAOLC = dokument.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD;
            // Ten extra slots beyond the file count; a file number in field 9 from 0 up to count +
            // 9 fits.
            EICIBIGPCMADPDLIBJAACFCLFOEABCGEIDLP = new string[dokument.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD.Count + 10];
            // Set before anything else, so edit updates ignore the half-built index.
            ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID = true;
            CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            // The words in field 4 that a listing line may carry; any other word stops the read.
            MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND = new Dictionary<string, DeclDefEnum>();
            MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND.Add("declared", DeclDefEnum.declared);
            MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND.Add("defined", DeclDefEnum.defined);
            MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND.Add("assigned", DeclDefEnum.assigned);
            MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND.Add("ref", DeclDefEnum.reference);
            MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND.Add("control", DeclDefEnum.control);
            MOPBIPNDKHPEILCCIPCMLCMKPMGHJJPMAFND.Add("impl-asn", DeclDefEnum.implasn);

            // The symbol dictionary is shared with symbolDaten, not copied.
            BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN = symbolDaten.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
            ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE = new Dictionary<string, List<DeklarationDefinitionAssignStruct>>(
                StringComparer.InvariantCultureIgnoreCase);
            KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL = new Dictionary<string, List<DeklarationDefinitionAssignStruct>>(
                StringComparer.InvariantCultureIgnoreCase);

            try
            {
                foreach (string symbol in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Keys)
                {
                    // A cancelled worker returns before the listing is read.
                    if (workerArgs.Cancel)
                    {
                        return;
                    }
                    ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.Add(symbol, new List<DeklarationDefinitionAssignStruct>());
                }
            }
            catch (Exception) { }
            // The name array is built before the listing is read, so symbols that ZeileAuswerten
            // adds are not in it.
            DFNEDDONALCHPDEFGKPOBIEPPIAOILMAKBNB();

            if (!DocumentTab.PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(quelle, out zeilen))
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.MHHMMLMMELOPPBOGEHPBJAKOPODDBIIJFNGI();
            }
            weiter = true;
            // Reading stops at the first line for which ZeileAuswerten returns false.
            for (index = 0; index < zeilen.Length && weiter; index++)
            {
                weiter = ZeileAuswerten(zeilen[index]);
            }
            // Cleared only when the loop finishes, so edit updates start working again from here
            // on.
            ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID = false;
        }
        #endregion
    }
}
