using System;
using System.Collections.Generic;
using System.Linq;
using WorkspaceCore;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// Updates the cached comment lists, search results and entry for this file after an edit.
        /// The sign of anzahlAddEinzufuegenderZeichen picks the path: negative means that many
        /// lines were removed, positive means that many were inserted, and zero is handled only
        /// when geloescht is set. Every path returns none except the zero path, which returns
        /// CalculationError when one of its steps throws.
        /// </summary>
        internal GmsManager.ErrorType OHHNIOFAELICEFIBJEGJKELOILBNIMKLIKCD(bool IsPlusString, int StatusComment, int PositionComment, int AktualPosition, int SuchPosition, int stringld, int stringldList, string[] SuchStrings, string[] LiterselStrings, int anzahlAddEinzufuegenderZeichen, bool geloescht)
        {
            CompileResults.CompileFileInfo aktuellerEintrag = null;

            // The entry stays null when the key is missing, so the entry update and the per-line
            // insertion below are skipped for this file.
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
            {
                aktuellerEintrag = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
            }

            if (anzahlAddEinzufuegenderZeichen < 0)
            {
                // These three run before the per-line lists shrink, in the same order as on the
                // insert and zero paths.
                NFOCBOJDEANDJOGBNGCJMEJBBEJHMGOOKFEF(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);
                HAOFOCDBPNDHPPOKEMNMCKPKMMFKBCBEEDHF(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);
                ENACKKFNIHNHBJMGNDJNMFFKMHGADOIPHEEL(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);

                if (aktuellerEintrag != null && aktuellerEintrag.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null)
                {
                    aktuellerEintrag.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.AMHEODCOCINNJANPKBPDPMGBFNLJDIOGKHDC(ref aktuellerEintrag, LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen, IsPlusString, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL);

                    // The entry is passed by ref and may be replaced by the call above, so it is
                    // written back into the dictionary only when this flag is false.
                    if (!OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID)
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = aktuellerEintrag;
                    }
                }

                // anzahlAddEinzufuegenderZeichen is negative here, so the test is Count >
                // StatusComment + removed lines. This keeps RemoveRange inside the first list. The
                // other two lists get no check of their own and must have the same length. If the
                // test fails, nothing is removed and the lists keep their old length.
                if (BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON != null && BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count > StatusComment - anzahlAddEinzufuegenderZeichen)
                {
                    // Removes the removed-line count starting at StatusComment. For example,
                    // StatusComment 5 and -2 drop indices 5 and 6 from all three lists.
                    BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.RemoveRange(StatusComment, -anzahlAddEinzufuegenderZeichen);
                    FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI.RemoveRange(StatusComment, -anzahlAddEinzufuegenderZeichen);
                    AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.RemoveRange(StatusComment, -anzahlAddEinzufuegenderZeichen);
                }

                return GmsManager.ErrorType.none;
            }

            if (anzahlAddEinzufuegenderZeichen > 0)
            {
                NFOCBOJDEANDJOGBNGCJMEJBBEJHMGOOKFEF(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);
                HAOFOCDBPNDHPPOKEMNMCKPKMMFKBCBEEDHF(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);
                ENACKKFNIHNHBJMGNDJNMFFKMHGADOIPHEEL(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);

                if (aktuellerEintrag != null && aktuellerEintrag.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null)
                {
                    aktuellerEintrag.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.AMHEODCOCINNJANPKBPDPMGBFNLJDIOGKHDC(ref aktuellerEintrag, LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen, IsPlusString, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL);

                    if (!OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID)
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = aktuellerEintrag;
                    }
                }

                // The three early returns come after the shared updates. A missing list, a count
                // that has reached MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM, or a missing entry leaves
                // the per-line lists unchanged.
                if (BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON == null)
                {
                    return GmsManager.ErrorType.none;
                }

                if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count >= MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                {
                    return GmsManager.ErrorType.none;
                }

                if (aktuellerEintrag == null)
                {
                    return GmsManager.ErrorType.none;
                }

                List<List<int>> neueZahlenListen = new List<List<int>>();
                List<List<Tuple<int, GmsManager.CommentTyp>>> neueKommentarListen = new List<List<Tuple<int, GmsManager.CommentTyp>>>();
                List<List<Tuple<int, int>>> neueTupelListen = new List<List<Tuple<int, int>>>();

                // Adds one fresh, empty list per inserted line to each of the three sets. Separate
                // instances keep later edits to one line from showing up on another.
                for (int zaehler = 0; zaehler < anzahlAddEinzufuegenderZeichen; zaehler++)
                {
                    neueZahlenListen.Add(new List<int>());
                    neueTupelListen.Add(new List<Tuple<int, int>>());
                    neueKommentarListen.Add(new List<Tuple<int, GmsManager.CommentTyp>>());
                }

                // Picks where the new lines go. A negative StatusComment puts them at the
                // front. Otherwise they go after line StatusComment. They are appended when that
                // position is at or past the end. With Count 10, StatusComment 9 appends and
                // StatusComment 3 inserts at 4.
                if (StatusComment < 0)
                {
                    BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.InsertRange(0, neueKommentarListen);
                    FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI.InsertRange(0, neueZahlenListen);
                    AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.InsertRange(0, neueTupelListen);
                }
                else if (BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count <= StatusComment + 1)
                {
                    BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.AddRange(neueKommentarListen);
                    FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI.AddRange(neueZahlenListen);
                    AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.AddRange(neueTupelListen);
                }
                else
                {
                    // The same index is used for all three lists so they stay aligned line by
                    // line.
                    BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.InsertRange(StatusComment + 1, neueKommentarListen);
                    FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI.InsertRange(StatusComment + 1, neueZahlenListen);
                    AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.InsertRange(StatusComment + 1, neueTupelListen);
                }

                return GmsManager.ErrorType.none;
            }

            // A zero line count with no deletion changes nothing, so none is returned at once.
            if (geloescht == false)
            {
                return GmsManager.ErrorType.none;
            }

            // Zero-count updates apply only when the two values are equal. Otherwise they are
            // skipped without error.
            if (EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK != GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL)
            {
                return GmsManager.ErrorType.none;
            }

            // Each step has its own try block, so the logged code (1014a, b, d, c) names the step
            // that failed. A failure returns CalculationError and skips all later steps, which
            // leaves the data partly updated.
            try
            {
                NFOCBOJDEANDJOGBNGCJMEJBBEJHMGOOKFEF(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 1014a", this, GmsManager.Severity.Normal);
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                HAOFOCDBPNDHPPOKEMNMCKPKMMFKBCBEEDHF(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 1014b", this, GmsManager.Severity.Normal);
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                ENACKKFNIHNHBJMGNDJNMFFKMHGADOIPHEEL(IsPlusString, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 1014d", this, GmsManager.Severity.Normal);
                return GmsManager.ErrorType.CalculationError;
            }

            try
            {
                if (aktuellerEintrag != null && aktuellerEintrag.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null)
                {
                    aktuellerEintrag.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.AMHEODCOCINNJANPKBPDPMGBFNLJDIOGKHDC(ref aktuellerEintrag, LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, SuchStrings, LiterselStrings, anzahlAddEinzufuegenderZeichen, IsPlusString, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL);

                    if (!OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID)
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = aktuellerEintrag;
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 1014c", this, GmsManager.Severity.Normal);
                return GmsManager.ErrorType.CalculationError;
            }

            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Returns the lengths of the first and last string in each array. A one-element array
        /// gives the same value for both. A null or empty array leaves its pair at 0. Elements must
        /// be strings, or the casts throw.
        /// </summary>
        internal static void DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE(object ersteZeilen, object zweiteZeilen, out int ersteAnfangLaenge, out int ersteEndeLaenge, out int zweiteAnfangLaenge, out int zweiteEndeLaenge)
        {
            ersteAnfangLaenge = 0;
            ersteEndeLaenge = 0;
            zweiteAnfangLaenge = 0;
            zweiteEndeLaenge = 0;


            if (ersteZeilen != null && ((Array)ersteZeilen).Length != 0)
            {
                ersteAnfangLaenge = ((string)((object[])ersteZeilen)[0]).Length;
                ersteEndeLaenge = ((string)((object[])ersteZeilen)[((Array)ersteZeilen).Length - 1]).Length;
            }

            if (zweiteZeilen == null)
            {
                return;
            }

            // The second pair stays 0 here, but the first pair may already be set.
            if (((Array)zweiteZeilen).Length == 0)
            {
                return;
            }



            zweiteAnfangLaenge = ((string)((object[])zweiteZeilen)[0]).Length;
            zweiteEndeLaenge = ((string)((object[])zweiteZeilen)[((Array)zweiteZeilen).Length - 1]).Length;

        }

        /// <summary>
        /// Removes one error record from the lists that hold it. The whole list and the first
        /// mapping list always lose it. The search list loses it only when the second mapping list
        /// is present and contains it.
        /// </summary>
        private void MHKLFKILCJCGJHFJEBFFKCGFLOPEDOIDPLAI(GmsManager.LstFileFehlerStartEndeZeileNummerKlasse AktuelleListeS, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> gesamtListe, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> suchListe, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> ersteZuordnungsListe, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> zweiteZuordnungsListe)
        {
            gesamtListe.Remove(AktuelleListeS);

            ersteZuordnungsListe.Remove(AktuelleListeS);

            if (zweiteZuordnungsListe != null)
            {
                if (zweiteZuordnungsListe.Contains(AktuelleListeS))
                {
                    zweiteZuordnungsListe.Remove(AktuelleListeS);
                    suchListe.Remove(AktuelleListeS);
                }
            }
        }



        private void OGDFIBOOBMEACCPNFAJPBGFFKDJBCBKILFLA(bool IsPlusString, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> gesamtListe, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> suchListe, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> ersteZuordnungsListe, ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> zweiteZuordnungsListe, int msSuchAuswertungListenIndex, int StatusComment, int PositionComment, int AktualPosition, int SuchPosition, int stringld, int stringldList, int suchStringListIndex, int suchStringEnd, int iia, int aktEDGAL_FMMarkierungL, int aktEDGAL_FMMarkierungLange)
        {
            // msSuchAuswertungListenIndex must be a valid index into ersteZuordnungsListe, or the
            // indexer throws.
            GmsManager.LstFileFehlerStartEndeZeileNummerKlasse MsAuswertungEinzelnListe = ersteZuordnungsListe[msSuchAuswertungListenIndex];

            int zeileAnfang;
            int posInZeile;

            // The end is passed as FehlerPositionenEnde + 1, so the range given to the calculation
            // has an exclusive end.
            GmsManager.ErhoehenLoeschenEnum gc = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(StatusComment, PositionComment, AktualPosition, SuchPosition, stringld, stringldList, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, aktEDGAL_FMMarkierungLange, iia, suchStringListIndex, aktEDGAL_FMMarkierungL, suchStringEnd, IsPlusString, false, MsAuswertungEinzelnListe.FehlerZeile, MsAuswertungEinzelnListe.FehlerPositionenStart, MsAuswertungEinzelnListe.FehlerPositionenEnde + 1, out zeileAnfang, out posInZeile);

            // The record lies in the changed text and is dropped from every list. The caller's
            // index into ersteZuordnungsListe then points at the next record.
            if (gc == GmsManager.ErhoehenLoeschenEnum.Loeschen)
            {
                MHKLFKILCJCGJHFJEBFFKCGFLOPEDOIDPLAI(MsAuswertungEinzelnListe, ref gesamtListe, ref suchListe, ref ersteZuordnungsListe, ref zweiteZuordnungsListe);
                return;
            }

            // Start and end move by the same column offset, so the marked length stays the same.
            // Any other result leaves the record unchanged.
            if (gc == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte)
            {
                MsAuswertungEinzelnListe.FehlerPositionenStart += posInZeile;
                MsAuswertungEinzelnListe.FehlerPositionenEnde += posInZeile;
                //Zeile
                MsAuswertungEinzelnListe.FehlerZeile += zeileAnfang;
            }
        }

        /// <summary>
        /// Looks for the first search-word record at or after the start index whose line, after the
        /// edit correction, equals MissingPos. The early return when a corrected line passes
        /// MissingPos only works if the list is sorted by ascending corrected line. On false,
        /// ListenEinstellungen is 0, which is also a valid index, so the return value must be
        /// checked first.
        /// </summary>
        private bool OFPBIEFNNFPAFJFAGEAKNBNINDNGJEHCIOAE(int AnfangV, int EndeV, int KePosV, int ElementPositionV, int ElementbBisPositionV, int StringLen, int StringLenAktuell, int InitialPosition, int InitialPositionLen, int SuchStringListIndex, int MarkierungL, int SuchStringEnd, bool IstPlusString, int UebersprungenerIndex, List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeDerDatei, int MissingPos, out int ListenEinstellungen)
        {
            // The index from the lookup is clamped to at least 0, so a negative result starts the
            // scan at the beginning.
            int startIndex = GmsManager.MathBase.Max(SearchAndReplace.BinarySearchCompare.CKCGAPMLKPNOLIMAAHOPFGBKNLKEAHBONPML(LstFileSuchWortStartEndeZeileNummerListeDerDatei, AnfangV, 0, LstFileSuchWortStartEndeZeileNummerListeDerDatei.Count - 1), 0);
            ListenEinstellungen = 0;

            for (int i = startIndex; i < LstFileSuchWortStartEndeZeileNummerListeDerDatei.Count; i++)
            {
                // The record at UebersprungenerIndex is never matched, so the caller can leave out
                // the record it is working on.
                if (i != UebersprungenerIndex)
                {
                    GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse AktuelleListeS = LstFileSuchWortStartEndeZeileNummerListeDerDatei[i];

                    int Zeilenkorrektur;
                    int spalteinZeile;

                    // Only the first start position of each record is used, passed as both start
                    // and end. Records with an empty SuchWortPositionenStart throw here.
                    WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(AnfangV, EndeV, KePosV,
                    ElementPositionV,
                    ElementbBisPositionV,
                    StringLen,
                    StringLenAktuell,
                    InitialPosition,
                    InitialPositionLen,
                    SuchStringListIndex,
                    MarkierungL,
                    SuchStringEnd,
                    IstPlusString,
                    false,
                    AktuelleListeS.SuchWortZeile,
                    AktuelleListeS.SuchWortPositionenStart[0], AktuelleListeS.SuchWortPositionenStart[0], out Zeilenkorrektur, out spalteinZeile);

                    if ((AktuelleListeS.SuchWortZeile + Zeilenkorrektur) == MissingPos)
                    {
                        ListenEinstellungen = i;
                        return true;
                    }

                    if ((AktuelleListeS.SuchWortZeile + Zeilenkorrektur) > MissingPos)
                    {
                        //MissingPos wurde in dieser Einstellung nicht gefunden
                        return false;
                    }
                }
            }
            return false;
        }
    }
}
