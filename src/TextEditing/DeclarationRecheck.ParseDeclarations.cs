using System;
using System.Collections.Generic;

namespace TextEditing
{
    using GmsManager;

    internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
    {
        #region Parse Deklarationen
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ErrorType ParseDeklaration(DocumentTab DeklarationsSystemName, string DeklarationsSymbolName, DeklarationsInformationenStruct Deklaration, ref CompileResults.ReferenceData SymbolListe, ref CompileResults.CompileFileInfo DeklarationsSystemNameDaten)
        {
            try
            {
                // A file that is not registered is skipped with success. So is a file included
                // from a file that is not registered.
                if (!DeklarationsSystemNameDaten.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD.ContainsKey(DeklarationsSystemName.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                {
                    return ErrorType.none;
                }
                // Absolute line = block start line + line relative to the block. For example, 40 +
                // 3 = 43.
                int ZeileSymbolAktuell = Deklaration.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + Deklaration.ZeileDeklarationsSymbolRel;
                string tmpDateiName = DeklarationsSystemNameDaten.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[DeklarationsSystemName.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].CalledByDateiName;
                if (tmpDateiName != null && !DeklarationsSystemNameDaten.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD.ContainsKey(tmpDateiName))
                {
                    return ErrorType.none;
                }

                int ZeileDeklarierungInAbsoluteWerte = ZeileSymbolAktuell;
                // The column just after the symbol name. For example, start column 5 and "demand"
                // (6 characters) give 11.
                int SpalteText = Deklaration.PositionDeklarationsSymbol.Item2 + DeklarationsSymbolName.Length;
                DeklarationDefinitionAssignStruct tmp = new DeklarationDefinitionAssignStruct(DeklarationsSymbolName, DeclDefEnum.declared, ZeileDeklarierungInAbsoluteWerte, SpalteText, DeklarationsSystemName.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC);


                if (SymbolListe.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.ContainsKey(DeklarationsSymbolName))
                {
                    if (SymbolListe.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[DeklarationsSymbolName].Count == 0)
                    {
                        SymbolListe.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[DeklarationsSymbolName].Add(tmp);
                    }
                    else if (DeklarationsSystemName.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC == tmp.DateiName)
                    {
                        // The declaration is kept at index 0. An older declaration there is
                        // overwritten, and other entries are pushed back by an insert.
                        if (SymbolListe.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[DeklarationsSymbolName][0].declDef == DeclDefEnum.declared)
                        {
                            SymbolListe.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[DeklarationsSymbolName][0] = tmp;
                        }
                        else
                        {
                            SymbolListe.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[DeklarationsSymbolName].Insert(0, tmp);
                        }
                    }

                    DHIIFEDGNCIOAHLOKOKKHHHOCPBDOFAJPEOF(DeklarationsSystemName.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, ZeileSymbolAktuell, SpalteText, tmp, ref SymbolListe);

                    return ErrorType.none;
                }

                string[] WertListeAuelteste = GBEBCEFNOMADBABCBLOJCOCBEIJHGOECGGNM(DeklarationsSystemName, Deklaration, DeklarationsSystemNameDaten, ZeileSymbolAktuell);

                // The index argument is the current count of SymbolListe's BGFOL entries. The
                // description is empty.
                BratezaSymbolVereinfachtStruct BratezaSymbol = new BratezaSymbolVereinfachtStruct(DeklarationsSymbolName, "", SymbolListe.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count, Deklaration.DeklarationsSystemNameUndDeklarationen.symbolTyp, SymbolTypenSpezifizierungen.none, WertListeAuelteste, 0);
                // Upsert, so a re-declaration overwrites the cached symbol instead of throwing.
                if (DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(DeklarationsSymbolName))
                {
                    DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[DeklarationsSymbolName] = BratezaSymbol;
                }
                else
                {
                    DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add(DeklarationsSymbolName, BratezaSymbol);
                }

                // Every domain name gets an entry with "*" as its only main domain, so the lookups
                // below find it. Existing entries are left as they are.
                foreach (string str in WertListeAuelteste)
                {
                    if (!DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(str))
                    {
                        DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Add(str, new HauptDomainAndSubSetsStruct(new List<string>() { "*" }, new HashSet<string>(StringComparer.InvariantCultureIgnoreCase), new string[0]));
                    }
                }

                // Only sets with exactly one domain get main-domain and subset links. Any other
                // symbol has its entry removed at 110.
                if (BratezaSymbol.SymbolTyp == SymbolTypen.Set && BratezaSymbol.Domains.Length == 1)
                {
                    List<string> tmpHauptDomains = new List<string>();
                    string HauptDom = BratezaSymbol.Domains[0];
                    // The entry starts with "*" followed by the domain's own main domains. The
                    // domain name itself is not added. If the domain's entry holds only "*", the
                    // result is ["*", "*"].
                    tmpHauptDomains.Add("*");
                    if (DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(HauptDom))
                    {
                        List<string> tempHauptDomains = DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[HauptDom].HauptDomains;
                        tmpHauptDomains.AddRange(tempHauptDomains);
                        foreach (string hauptdomain in tmpHauptDomains)
                        {
                            if (DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(hauptdomain))
                            {
                                // SubSets are case-insensitive HashSets, so repeated names in
                                // tmpHauptDomains add the symbol only once.
                                DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[hauptdomain].SubSets.Add(DeklarationsSymbolName);
                            }
                        }
                        // This replaces any previous entry for this symbol with empty SubSets, so
                        // subsets recorded under it earlier are dropped.
                        HauptDomainAndSubSetsStruct tmpsubset = new HauptDomainAndSubSetsStruct(tmpHauptDomains, new HashSet<string>(StringComparer.InvariantCultureIgnoreCase), new string[0]);
                        if (DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(DeklarationsSymbolName))
                        {
                            DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO[DeklarationsSymbolName] = tmpsubset;
                        }
                        else
                        {
                            DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Add(DeklarationsSymbolName, tmpsubset);
                        }
                    }
                }
                else
                {
                    if (DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.ContainsKey(DeklarationsSymbolName))
                    {
                        DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Remove(DeklarationsSymbolName);
                    }
                }

                // Add would throw on a duplicate key. Names that already exist returned at 56, so
                // only new names reach this line.
                SymbolListe.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.Add(DeklarationsSymbolName, new List<DeklarationDefinitionAssignStruct> { tmp });
                DHIIFEDGNCIOAHLOKOKKHHHOCPBDOFAJPEOF(DeklarationsSystemName.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, ZeileSymbolAktuell, SpalteText, tmp, ref SymbolListe);


                // The known-name path returns at 56 before this write-back.
                DeklarationsSystemNameDaten.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = SymbolListe;

                // Only the first declaration is copied into OMDL. Later re-declarations update
                // JFCJ at 62/68 but never overwrite this copy.
                if (!DeklarationsSystemNameDaten.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(DeklarationsSymbolName) && DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(DeklarationsSymbolName))
                {
                    DeklarationsSystemNameDaten.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add(DeklarationsSymbolName, DeklarationsSystemNameDaten.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[DeklarationsSymbolName]);
                }
            }
            catch (Exception e)
            {
                // Any exception is swallowed and reported only as FileError.
                e.ToString();
                return ErrorType.FileError;
            }


            return ErrorType.none;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ErrorType EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(object ZweitWuerdigeSymbole, object DeklarationsSystemName, List<DeklarationsInformationenStruct> DeklarationsInformationenListeOri, List<DeklarationsInformationenStruct> DeklarationsInformationenListeNeu, int Start, int End)
        {
            try
            {
                if (!((AppShell.MainForm)ZweitWuerdigeSymbole).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(((DocumentTab)DeklarationsSystemName).LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                {
                    return ErrorType.none;
                }

                CompileResults.CompileFileInfo DeklarationsSystemNameDaten = ((AppShell.MainForm)ZweitWuerdigeSymbole).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[((DocumentTab)DeklarationsSystemName).LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];

                CompileResults.ReferenceData tmpSymbolListe = DeklarationsSystemNameDaten.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;
                // Old entries in the range Start to End (exclusive) go to KJNK first. The first
                // failure aborts before any new entry is parsed.
                for (int i = Start; i < End; i++)
                {
                    if (KJNKDOGHONOJALMIKLDIPIGFLLJKOMBPBIHB(DeklarationsSystemName, DeklarationsInformationenListeOri[i].DeklarationsSymbolName, ref tmpSymbolListe, DeklarationsSystemNameDaten.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK) != ErrorType.none)
                    {
                        return ErrorType.FileError;
                    }
                }
                // Entries are handled in order. On failure the ones already parsed stay applied.
                for (int i = 0; i < DeklarationsInformationenListeNeu.Count; i++)
                {
                    // Zuerst wird eine Liste der Deklarationen angelegt.
                    if (ParseDeklaration((DocumentTab)DeklarationsSystemName, DeklarationsInformationenListeNeu[i].DeklarationsSymbolName, DeklarationsInformationenListeNeu[i], ref tmpSymbolListe, ref DeklarationsSystemNameDaten) != ErrorType.none)
                    {
                        return ErrorType.FileError;
                    }
                }

                // Start <= End also holds for an empty range, so with Start == End the refresh and
                // the flag run even when nothing was added or removed.
                if (DeklarationsInformationenListeNeu.Count > 0 || Start <= End)
                {
                    DeklarationsSystemNameDaten.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.DFNEDDONALCHPDEFGKPOBIEPPIAOILMAKBNB();
                    ((DocumentTab)DeklarationsSystemName).HNFFHNBIDIAFAFAPACAPFIGJPMGBOHDBPEKP = true;
                }

                ((AppShell.MainForm)ZweitWuerdigeSymbole).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[((DocumentTab)DeklarationsSystemName).LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = DeklarationsSystemNameDaten;

                return ErrorType.none;
            }
            catch (Exception)
            {
                // Bad casts and out-of-range indices end up here as FileError.
                return ErrorType.FileError;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemName)
        {
            // Full pass: the whole list with no new entries. The result is ignored.
            EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, DeklarationsSystemName.DeklarationsInformationenListe, new List<DeklarationsInformationenStruct>(), 0, DeklarationsSystemName.DeklarationsInformationenListe.Count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JKGMMCMKDPJPDMPECPCCHPDMJBLAFOILLEPM(ref DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemName, ErneutUeberpruefEnum Reason, List<DeklarationsInformationenStruct> DeklarationsInformationenListeOri, List<DeklarationsInformationenStruct> DeklarationsInformationenListeNeu, AnalyseResultat reason, out int GeaenderteLaenge)
        {
            int Start = 0;
            int End = 0;

            // -1 means "from the beginning". Values below -1 leave the prefix empty as well.
            Start = EMJNPCCPBJPMMKIMAAJBGPFDEAHBPNJPMNHB;

            List<DeklarationsInformationenStruct> newList = new List<DeklarationsInformationenStruct>();
            DeklarationsInformationenStruct LastElement = null;
            DeklarationsInformationenStruct CurrLastElement = null;

            if (Start == -1)
            {
                Start = 0;
            }
            else if (Start >= 0)
            {

                // The old entries before Start are kept as they are. A Start past the end keeps
                // the whole old list.
                if (Start < DeklarationsInformationenListeOri.Count)
                {
                    newList.AddRange(DeklarationsInformationenListeOri.GetRange(0, Start));
                }
                else
                {
                    newList.AddRange(DeklarationsInformationenListeOri);
                }
            }
            int IndexNacheDeklarationsInformationenIst = newList.Count;

            if (DeklarationsInformationenListeNeu.Count > 0)
            {
                // The ref parameter is replaced with the block of the first new entry, and the
                // caller sees this.
                DeklarationsSystemName = DeklarationsInformationenListeNeu[0].DeklarationsSystemNameUndDeklarationen;
                // MDBP only ever moves down, to the end line of this declaration block.
                MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL = GmsManager.MathBase.Min(MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL, DeklarationsSystemName.ZeileSystemNameAbs + DeklarationsSystemName.PositionDeklarationsEnde.Item1);
                // On failure nothing is parsed and the prefix length is reported.
                if (HCADFIHDEJLDPCPKAFBACLAGICGPMDGPDJGN(DeklarationsInformationenListeOri, DeklarationsInformationenListeNeu, DeklarationsInformationenListeNeu[DeklarationsInformationenListeNeu.Count - 1], out End) != ErrorType.none)
                {
                    GeaenderteLaenge = newList.Count;
                    return;
                }
                if (DeklarationsInformationenListeOri.Count > 0)
                {
                    LastElement = DeklarationsInformationenListeOri[DeklarationsInformationenListeOri.Count - 1];
                }
                else
                {
                    LastElement = null;
                }
                CurrLastElement = DeklarationsInformationenListeNeu[DeklarationsInformationenListeNeu.Count - 1];
                try
                {
                    newList.AddRange(DeklarationsInformationenListeNeu);
                    // After a semicolon everything from Start to the end of the old list is
                    // reprocessed. BIKI is raised to the last old declaration's end line so the
                    // affected range reaches it.
                    if (reason == AnalyseResultat.Semikolon)
                    {
                        End = DeklarationsInformationenListeOri.Count;
                        if (DeklarationsInformationenListeOri.Count > 0 && Start < DeklarationsInformationenListeOri.Count - 1)
                        {
                            BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM = MathBase.Max(BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM,
                                DeklarationsInformationenListeOri[DeklarationsInformationenListeOri.Count - 1].DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + DeklarationsInformationenListeOri[DeklarationsInformationenListeOri.Count - 1].ZeileDeklarationsSymbolRel + DeklarationsInformationenListeOri[DeklarationsInformationenListeOri.Count - 1].PositionEndeDeklaration.Item1);
                        }
                    }
                    else if (End == -1)
                    {
                        // If the last new entry sits below the last old one, End becomes Count -
                        // 1, otherwise 0. Errors here are logged at 258 and the splice below is
                        // skipped.
                        End = DeklarationsInformationenListeNeu[DeklarationsInformationenListeNeu.Count - 1].ZeileDeklarationsSymbolRel > DeklarationsInformationenListeOri[DeklarationsInformationenListeOri.Count - 1].ZeileDeklarationsSymbolRel ? DeklarationsInformationenListeOri.Count - 1 : 0;
                    }
                    else if (End < DeklarationsInformationenListeOri.Count)
                    {
                        // Splice: the old prefix, then the new entries, then the old tail from
                        // End. For example, 10 old entries, Start 3, 2 new and End 6 give
                        // Ori[0..3) + 2 new + Ori[6..10), which is 9 entries.
                        newList.AddRange(DeklarationsInformationenListeOri.GetRange(End, DeklarationsInformationenListeOri.Count - End));
                    }
                }
                catch (Exception e)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 1306", GmsManager.Severity.Normal, false);
                }

            }
            else
            {
                // With no new entries the whole tail after the prefix is reprocessed.
                End = DeklarationsInformationenListeOri.Count;
            }

            // The range starts at the prefix length, not at the raw Start value, so old entries
            // from the prefix length up to End (exclusive) are reprocessed.
            EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, DeklarationsInformationenListeOri, DeklarationsInformationenListeNeu, IndexNacheDeklarationsInformationenIst, End);

            try
            {
                // An empty newList leaves the stored list unchanged.
                if (newList != null && newList.Count > 0)
                {
                    DeklarationsSystemName.DeklarationsInformationenListe = newList;
                    for (int i = 0; i < newList.Count; i++)
                    {
                        // Every entry is pointed at the possibly replaced block so all share the
                        // same back reference.
                        newList[i].DeklarationsSystemNameUndDeklarationen = DeklarationsSystemName;
                    }
                    if (LastElement != null)
                    {
                        // BIKI is extended to the old last end line when the old list reached at
                        // least as far as the new one.
                        if (CurrLastElement == null || LastElement.ZeileDeklarationsSymbolRel + LastElement.PositionEndeDeklaration.Item1 <= CurrLastElement.ZeileDeklarationsSymbolRel + CurrLastElement.PositionEndeDeklaration.Item1)
                        {
                            BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM = MathBase.Max(BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM, DeklarationsSystemName.ZeileSystemNameAbs + LastElement.ZeileDeklarationsSymbolRel + LastElement.PositionEndeDeklaration.Item1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 1306a", GmsManager.Severity.Normal, false);
            }

            // This reports End, an index into the old list, not the length of newList. Only the
            // early return at 224 reports the prefix length.
            GeaenderteLaenge = End;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GKDNFEODGCPNNCFLPCGKAABMLEDHICJBEJHA(ref ErneutUeberpruefEnum Reason, DeklarationsInformationenStruct Deklaration)
        {
            bool beschreibungSetzen = !OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB();
            // Reason is only changed when OCII() is false, or when Reason is
            // ElementeDefinitionStart and no description start is recorded.
            if (!beschreibungSetzen && (Reason != ErneutUeberpruefEnum.ElementeDefinitionStart || Deklaration.PositionDescriptionStartEndeInSymbolZeile.Item1 != -1))
            {
                return;
            }
            bool setDefinitionSetzen = beschreibungSetzen;
            // The loop ends only through one of the returns, so it relies on OCII and EKAB
            // changing their results between calls.
            while (true)
            {
                if (beschreibungSetzen)
                {
                    Reason = ErneutUeberpruefEnum.Description;
                    if (OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
                    {
                        // Reason stays Description when OCII() becomes true.
                        return;
                    }
                    setDefinitionSetzen = true;
                }
                if (setDefinitionSetzen)
                {
                    Reason = ErneutUeberpruefEnum.SetDefinitionStart;
                    if (!EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA())
                    {
                        return;
                    }
                }
                // With no set definition start recorded, the loop retries from the
                // SetDefinitionStart step only.
                if (Deklaration.PositionSetDefinitionsStart.Item1 == -1)
                {
                    beschreibungSetzen = false;
                    setDefinitionSetzen = true;
                    continue;
                }
                // The loop continues only while DHHB equals CCPG plus the set definition row
                // offset, and each repeat starts again with Description.
                if (DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC != CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK + Deklaration.PositionSetDefinitionsStart.Item1)
                {
                    return;
                }
                beschreibungSetzen = true;
            }
        }
        #endregion
    }
}
