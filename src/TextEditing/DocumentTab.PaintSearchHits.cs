using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void JIOJOJFOJDPOBGNKAMNEHPODHFLLJNIEIEIJ(EditorViews.EditorCanvas options, int[] lineNumbers, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] paintTypes)
        {
            // The value checked here is passed to the context lookup further down.
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB == null)
            { return; }
            else
            { /* OK */ }
            // The || chain short-circuits, so the null checks must stay ahead of ContainsKey and
            // the indexer. A missing or empty hit list for the current file means nothing to
            // paint.
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM == null ||
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC) == false ||
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] == null ||
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].Count == 0)
            { return; }
            else
            { /* OK */ }
            List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> GesuchterPaintAlleEintraege = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
            try
            {
                foreach (GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse Eintrag in GesuchterPaintAlleEintraege)
                {
                    try
                    {
                            // Only hits on visible lines that belong to the current file are
                            // painted.
                            if (lineNumbers.Contains(Eintrag.SuchWortZeile) == true &&
                            Eintrag.VerzeichnisDateiName == LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                            {                            
                            int QuellCodeZeilenIndex = 0;
              
                            // The returned index is bounds-checked before it is used as a row into
                            // paintTypes.
                            int SichtbarerZeilenIndex = SearchAndReplace.BinarySearchCompare.JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(lineNumbers, Eintrag.SuchWortZeile, 0, lineNumbers.Length - 1);
                            if (SichtbarerZeilenIndex >= 0 && SichtbarerZeilenIndex < lineNumbers.Length)
                            {
                                foreach (int CharPos in Eintrag.SuchWortPositionenStart)
                                {
                                    int rkz;
                                    // The lengths are matched to the hit positions by order,
                                    // counted in QuellCodeZeilenIndex despite its name. With no
                                    // lengths a hit has length 0. With fewer lengths than
                                    // positions, the first length is reused. Example: lengths 5
                                    // and 3 with hits at 2, 10 and 20 give spans 2..7, 10..13 and
                                    // 20..25.
                                    if (Eintrag.SuchTextLaenge.Count == 0)
                                    { rkz = 0; }
                                    else if (QuellCodeZeilenIndex < Eintrag.SuchTextLaenge.Count)
                                    { rkz = Eintrag.SuchTextLaenge[QuellCodeZeilenIndex]; }
                                    else
                                    { rkz = Eintrag.SuchTextLaenge[0]; }
                                    ++QuellCodeZeilenIndex;
                                    // Entries without additional information are painted as plain
                                    // hits. The others need the line text to reach CharPos.
                                    // HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC is indexed by source
                                    // line number, not by visible row.
                                    if (Eintrag.AdditionalInformation == null && CharPos >= 0)
                                    {
                                        CBPCLLDEJJKOIALLBEAJPOOHGPKECOBJCHKI(lineNumbers, SichtbarerZeilenIndex, SichtbarerZeilenIndex, CharPos, CharPos + rkz, WorkspaceCore.PaintTypes.PaintType.SearchResult, AlleZeilenFuerPaintVorbereitung, ref paintTypes);
                                    }
                                    else if (CharPos >= 0 && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Eintrag.SuchWortZeile].Length >= CharPos)
                                    {
                                        int Ablf = rkz;

                                        // Ablf goes in holding the hit length and the call may
                                        // change it. The context is painted from the returned
                                        // position, clamped to 0, up to the hit start.
                                        int KlammerAufPos = WorkspaceCore.TextPassBase.JONIANLAMEMIMFLGGKOEGGEAMGGAGKDKDMCB(AlleZeilenFuerPaintVorbereitung, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB, SichtbarerZeilenIndex, CharPos, ref Ablf);
                                            CBPCLLDEJJKOIALLBEAJPOOHGPKECOBJCHKI(lineNumbers, SichtbarerZeilenIndex, SichtbarerZeilenIndex, GmsManager.MathBase.Max(KlammerAufPos, 0), CharPos, WorkspaceCore.PaintTypes.PaintType.SearchResultContext, AlleZeilenFuerPaintVorbereitung, ref paintTypes);

                                        // The hit is painted again at the returned position with
                                        // the returned length, after the context. This only
                                        // happens when the call found a position and left a
                                        // positive length.
                                        if (KlammerAufPos >= 0 && CharPos >= 0 && Ablf > 0)
                                        {
                                            CBPCLLDEJJKOIALLBEAJPOOHGPKECOBJCHKI(lineNumbers, SichtbarerZeilenIndex, SichtbarerZeilenIndex, KlammerAufPos, KlammerAufPos + Ablf, WorkspaceCore.PaintTypes.PaintType.SearchResult, AlleZeilenFuerPaintVorbereitung, ref paintTypes);
                                        }
                                    }
                                }
                            }
                            }
                    }
                    catch (Exception Exc2)
                    {
                        // A failure on one entry is reported with code 1401 and ends the whole
                        // pass, so later entries stay unpainted.
                        JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(options, Exc2, 1401);
                        return;
                    }
                }
                
            }
            catch (Exception)
            {
              // Errors outside the per-entry handler end the pass without a report.
              return;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void GNDPOBJOKNNPIBJHCKCEEOAOOHEFOPNHACPE(EditorViews.EditorCanvas options, int[] lineNumbers, int lineCount, ref StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorTypes)
        {
            // The null checks must precede the Contains and ContainsKey calls. The current file
            // must appear in the list and also have an entry in the error table.
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null ||
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ == null ||
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB == null ||
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK == null ||
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK.Contains(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC) == false ||
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC) == false)
            { return; }
            else
            { /* OK */ }
            try
            {
                foreach (GmsManager.LstFileFehlerStartEndeZeileNummerKlasse Eintrag in OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC])
                {
                    try
                    {
                        int QuellCodeZeilenIndex = Eintrag.FehlerZeile;
                        if (lineNumbers.Contains(QuellCodeZeilenIndex) == true)
                        {
                            int SichtbarerZeilenIndex = SearchAndReplace.BinarySearchCompare.JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(lineNumbers, QuellCodeZeilenIndex, 0, lineNumbers.Length - 1);
                            if (SichtbarerZeilenIndex >= 0 && SichtbarerZeilenIndex < lineNumbers.Length)
                            {
                                // The end is an index inside the line, so a line of length 10
                                // accepts an end up to 9. The check uses the source line number,
                                // while the marker goes on the visible row.
                                if (Eintrag.FehlerPositionenStart >= 0 && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[QuellCodeZeilenIndex].Length - 1 >= Eintrag.FehlerPositionenEnde)
                                {
                                    GKNIMCHLHFLECDAOHOADELFILOPJLBMOCPNL(SichtbarerZeilenIndex, Eintrag.FehlerPositionenStart, Eintrag.FehlerPositionenEnde, Eintrag.fixedNormalErrorType, ref errorTypes);
                                }
                            }
                        }
                    }
                    catch (Exception Exc2)
                    {
                        // A failure is reported with code 1402 and ends the pass, so later markers
                        // are skipped.
                        JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(options, Exc2, 1402);
                        return;
                    }
                }
            }
            catch (Exception)
            {
              return;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void BINAKDJPFMCEPOLJKGHCOCKOFDFIKHHIHAJI(int[] lineNumbers, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] paintTypes)
        {
            // Both row fields are reset on every pass. They stay -1 when no visible row has a hit;
            // otherwise they hold the first and last row with a hit.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LFGBAKHLJIEOIFPBHDPDFNEFNIBEKDOABKNA = -1; DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DEAPDCILHOFIPDCHJLAJNMFPHCHFLNMPDIMD = -1;
            if (IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA != null && HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG != null)
            {
                // The loop stops at the first row whose line number is not below
                // DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG(). The hit lists are indexed by visible
                // row.
                for (int ZeilenIndex = 0; ZeilenIndex < lineNumbers.Length && lineNumbers[ZeilenIndex] < DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG(); ZeilenIndex++)
                {
                    if (HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG[ZeilenIndex] != null)
                    {
                        for (int TrefferIndex = 0; TrefferIndex < HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG[ZeilenIndex].Count; TrefferIndex++)
                        {
                            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LFGBAKHLJIEOIFPBHDPDFNEFNIBEKDOABKNA == -1)
                            {
                                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LFGBAKHLJIEOIFPBHDPDFNEFNIBEKDOABKNA = ZeilenIndex;
                            }
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DEAPDCILHOFIPDCHJLAJNMFPHCHFLNMPDIMD = ZeilenIndex;
                            int TrefferPos = HMBLEOECFIPMMFAOFPNCOMNOCDNNGKLKPFDG[ZeilenIndex][TrefferIndex];
                            // Example: a 4-character word at position 7 is painted from 7 to 11.
                            CBPCLLDEJJKOIALLBEAJPOOHGPKECOBJCHKI(lineNumbers, ZeilenIndex, ZeilenIndex, TrefferPos, TrefferPos + IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA.Length, WorkspaceCore.PaintTypes.PaintType.WordHighlight, AlleZeilenFuerPaintVorbereitung, ref paintTypes);
                        }
                    }
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void GGNJFBAIBOGCKMLFCBFNFKPCFGCCLKCJIIIM(EditorViews.EditorCanvas options, int[] lineNumbers, ref StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorTypes)
        {
            // NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB is only ever set here, never cleared. It
            // becomes true when the previous pass flagged a line change or this pass finds one.
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CPADOIFLGHONABJPABDLHENLOBDGOJPLIPIA == true)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
            }
            // The flag is cleared before the early returns, so a pass that returns early leaves it
            // false.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CPADOIFLGHONABJPABDLHENLOBDGOJPLIPIA = false;
            // The empty check must come before lineNumbers[0] is read.
            if (options.NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI == false ||
                options.CJBHPPNGCCAHAMHEOBFNKODJJNMEOMPPECAP == false ||
                options.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP == null ||
                lineNumbers.Length == 0)
            { return; }
            // The cursor line must lie between the first and last visible line numbers.
            if (options.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP.Item1 < lineNumbers[0] ||
                options.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP.Item1 > lineNumbers[lineNumbers.Length - 1])
            { return; }
            int CursorZeilenIndex = SearchAndReplace.BinarySearchCompare.JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(lineNumbers, options.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP.Item1, 0, lineNumbers.Length - 1);
            if (CursorZeilenIndex < 0 || CursorZeilenIndex >= lineNumbers.Length)
            { return; }
            // GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA is compared here but not updated.
            if (GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA != lineNumbers[CursorZeilenIndex])
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CPADOIFLGHONABJPABDLHENLOBDGOJPLIPIA = true;
            }
            // The end passed is Item3 - 1. Example: Item2 4 and Item3 9 pass 4 and 8.
            GKNIMCHLHFLECDAOHOADELFILOPJLBMOCPNL(CursorZeilenIndex, options.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP.Item2, options.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP.Item3 - 1, GmsManager.FixedNormalErrorType.CursorUnderline, ref errorTypes);
        }

        /// <summary>
        /// wordIndex must be a valid index into the word list. An out-of-range index throws before
        /// any try block.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void JOMDCGNBHBKLDKLADBPLNFCOAJFIGOADDBOJ(int[] lineNumbers, int lineIndex, int wordIndex, List<Tuple<int, string>> ReservierteWoerterDerAktuellenZeile, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] paintTypes, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] markerTypes, ref StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorTypes)
        {
            Tuple<int, string> Wort = ReservierteWoerterDerAktuellenZeile[wordIndex];
            // Reserved words take precedence over the symbol table.
            if (LanguageData.GmsLanguageTables.JKEGLONHHEFELDMIMJALFDLOKLFKFAHPGFHM.Contains(Wort.Item2))
            {
                CABMAGKPDFELABHIBBHGBFCOIHPEAAKGPHFE(lineNumbers, lineIndex, Wort.Item1, Wort.Item2.Length, AlleZeilenFuerPaintVorbereitung, ref paintTypes,
                    ref markerTypes, ref errorTypes);

            }
            else
            {
                if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null &&
                   OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN
                   != null &&
                   OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(Wort.Item2))
                {

                    // Failures here are swallowed, and the word stays uncoloured.
                    try
                    {
                        GmsManager.BratezaSymbolVereinfachtStruct SymbolEintrag = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[Wort.Item2];
                        // Symbol types without a colour entry stay uncoloured.
                        if (EditorViews.EditorFontStyles.MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK.ContainsKey(SymbolEintrag.SymbolTyp) == true)
                          {
                            GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineIndex, lineIndex, Wort.Item1, Wort.Item1 + Wort.Item2.Length, EditorViews.EditorFontStyles.MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK[SymbolEintrag.SymbolTyp], true, AlleZeilenFuerPaintVorbereitung, ref paintTypes, ref markerTypes, ref errorTypes);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void BIFLFKDLEJBGPEOFGLEELEKKGPINILHBICIL(EditorViews.EditorCanvas options, int[] lineNumbers, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] paintTypes, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] markerTypes)
        {

            // The first list wins whenever it is non-empty. It is read without a null check, so it
            // must not be null; the second list may be null.
            List<GmsManager.CodeFoldingPositionStruct> CodeFoldingListe =
                options.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0 ? options.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD : options.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
            if (CodeFoldingListe == null || CodeFoldingListe.Count == 0)
            { return; }
            else
            { /* OK */ }
            // This runs whenever the folding list has entries, even when no lines are visible.
            EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO();
            if (lineNumbers.Length == 0)
            { return; }
            else
            { /* OK */ }
            int CodeFoldingListeIndexStart;
            // The two indices belong to the first shown line and to that line plus
            // EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK().
            FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(options, options.MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO, out CodeFoldingListeIndexStart);
            int CodeFoldingListeIndexEnde;
            FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(options, options.MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), out
CodeFoldingListeIndexEnde);
            // If both lookups fail there is nothing to do. If only the start fails, the loop
            // begins at the first entry. The end is clamped to the last entry of the chosen list.
            // An end of -1 on its own leaves the loop empty.
            if (CodeFoldingListeIndexStart == -1 &&
            CodeFoldingListeIndexEnde == -1)
            { return; }
            else
            { /* OK */ }
            if (CodeFoldingListeIndexStart == -1)
            {
                CodeFoldingListeIndexStart = 0;
            }
            else
            { /* OK */ }
            if (CodeFoldingListeIndexEnde >= CodeFoldingListe.Count)
            {
                CodeFoldingListeIndexEnde = CodeFoldingListe.Count - 1;
            }
            else
            { /* OK */ }
            for (int Nr = CodeFoldingListeIndexStart; Nr <= CodeFoldingListeIndexEnde; ++Nr)
            {
                GmsManager.CodeFoldingPositionStruct CodeFoldingEintrag = CodeFoldingListe[Nr];
                if (CodeFoldingEintrag.ZeilenNrStart <= lineNumbers[lineNumbers.Length - 1] && CodeFoldingEintrag.ZeilenNrEnde >=
                lineNumbers[0] && CodeFoldingEintrag.IndirektEingeklapptTrue == false && CodeFoldingEintrag.ExtendedTrue == false)
                {
                    // The mark goes on the row of the region's start line. The bounds check guards
                    // the row indexing into markerTypes and AlleZeilenFuerPaintVorbereitung.
                    int KezCollZeile = SearchAndReplace.BinarySearchCompare.JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(lineNumbers, CodeFoldingEintrag.ZeilenNrStart, 0, lineNumbers.Length - 1);
                    if (KezCollZeile >= 0 && KezCollZeile < lineNumbers.Length)
                    {
                        switch (CodeFoldingEintrag.CodeFoldingType)
                        {
                            // This type gets no marking.
                            case GmsManager.CodeFoldingType.SearchShrinkElementeBeforeStart:

                                break;
                            case GmsManager.CodeFoldingType.SearchShrinkElemente:
                                // Only folding start and end markers on the row are swapped for
                                // the search-shrink variants. Other markers stay as they are, and
                                // nothing is painted.
                                for (int KezColl = 0; KezColl < markerTypes[KezCollZeile].Count; KezColl++)
                                {
                                    switch (markerTypes[KezCollZeile][KezColl].Information)
                                    {
                                        case WorkspaceCore.PaintTypes.PaintType.FoldingMarkerStart:
                                            markerTypes[KezCollZeile][KezColl].Information = WorkspaceCore.PaintTypes.PaintType.SearchShrinkMarkerStart;
                                            break;
                                        case WorkspaceCore.PaintTypes.PaintType.FoldingMarkerEnd:
                                            markerTypes[KezCollZeile][KezColl].Information = WorkspaceCore.PaintTypes.PaintType.SearchShrinkMarkerEnd;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            default:
                                // Other folding types paint the whole row text, from 0 to its
                                // length.
                                CBPCLLDEJJKOIALLBEAJPOOHGPKECOBJCHKI(lineNumbers, KezCollZeile, KezCollZeile, 0,
                                     AlleZeilenFuerPaintVorbereitung[KezCollZeile].Length,
                                      WorkspaceCore.PaintTypes.PaintType.CodeFolding, AlleZeilenFuerPaintVorbereitung, ref paintTypes);
                                break;
                        }
                    }
                }
               
            }
        }
    }
}
