namespace TextEditing {
    
    
    internal partial class DeclarationRecheck : global::WorkspaceCore.TextPassBase {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::GmsManager.ErrorType EEOCAEOCIJKJHGIDAMMNLEOGDIEJOCEEMHGD(int index) {
            // An index past the end means there is no base declaration, which counts as success
            // rather than an error.
            if ((index >= this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count)) {
                return global::GmsManager.ErrorType.none;
            }
            global::GmsManager.DeklarationsSystemNameUndDeklarationenStruct basis = this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index];
            // Absolute line on which the base declaration ends: its system-name line plus the
            // relative end line.
            int zeileDeklarationsEnde = (basis.ZeileSystemNameAbs + basis.PositionDeklarationsEnde.Item1);
            // Walks backwards from the end so that RemoveAt(position) never shifts an entry that
            // is still to be visited; only entries after index are candidates.
            for (int position = (this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count - 1); (position >= (index + 1)); position = (position - 1)) {
                try {
                    global::GmsManager.DeklarationsSystemNameUndDeklarationenStruct kandidat = this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[position];
                    global::System.Tuple<int, int, int> systemName = new global::System.Tuple<int, int, int>(kandidat.ZeileSystemNameAbs, kandidat.PositionSystemName.Item2, kandidat.PositionSystemName.Item3);
                    int neueZeile;
                    int neueSpalte;
                    // A later declaration is dropped when its system-name line, shifted by the two
                    // line offsets, lies before the end line of the base declaration, or when the
                    // overlap check reports Loeschen for its name position.
                    if ((((systemName.Item1 + this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI) 
                                + this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL) 
                                < zeileDeklarationsEnde) 
                                || (global::WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(zeileDeklarationsEnde, (zeileDeklarationsEnde + (this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG - this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC)), (zeileDeklarationsEnde + (this.ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL - this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC)), basis.PositionSystemName.Item2, ((basis.PositionDeklarationsEnde.Item2 + this.MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG) 
                                - this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC), ((basis.PositionDeklarationsEnde.Item2 + this.PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP) 
                                - this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC), this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, this.PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, this.ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, this.LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, this.AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, false, systemName.Item1, systemName.Item2, systemName.Item3, out neueZeile, out neueSpalte) == global::GmsManager.ErhoehenLoeschenEnum.Loeschen)) {
                        // The candidate's declaration information is handed over with an empty
                        // replacement list covering its whole range, before the candidate itself
                        // leaves the list.
                        EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, kandidat.DeklarationsInformationenListe, new global::System.Collections.Generic.List<global::GmsManager.DeklarationsInformationenStruct>(), 0, kandidat.DeklarationsInformationenListe.Count);
                        this.IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(basis);
                        this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(position);
                        // Set only when at least one later declaration was removed.
                        this.CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;
                    }
                }
                catch (global::System.Exception ex) {
                    global::AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1305", global::GmsManager.Severity.Normal, false);
                    return global::GmsManager.ErrorType.CalculationError;
                }
            }
            return global::GmsManager.ErrorType.none;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool AlleDefiniertOderZugewiesen(global::System.Collections.Generic.List<global::GmsManager.DeklarationDefinitionAssignStruct> DeklarationDefinitionAssigns, out int NumContinuousConstants) {
            NumContinuousConstants = 0;
            foreach (global::GmsManager.DeklarationDefinitionAssignStruct assign in DeklarationDefinitionAssigns) {
                
                if (((assign.declDef != global::GmsManager.DeclDefEnum.assigned) 
                            && (assign.declDef != global::GmsManager.DeclDefEnum.defined))) {
                    
                    return false;
                }
                NumContinuousConstants = (NumContinuousConstants + 1);
            }
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EntferneAusDateiZuordnung(object name, object daten) {
            try {
                foreach (global::GmsManager.DeklarationDefinitionAssignStruct assign in ((global::CompileResults.ReferenceData)(daten)).ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[((string)(name))]) {
                    
                    if (((global::CompileResults.ReferenceData)(daten)).ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID) {
                        return;
                    }
                    if (((global::CompileResults.ReferenceData)(daten)).KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL.ContainsKey(assign.DateiName)) {
                        
                        ((global::CompileResults.ReferenceData)(daten)).KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL[assign.DateiName].Remove(assign);
                    }
                }
            }
            catch (global::System.Exception ) {
            }
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::GmsManager.ErrorType KJNKDOGHONOJALMIKLDIPIGFLLJKOMBPBIHB(object quelle, object name, ref global::CompileResults.ReferenceData daten, global::System.Collections.Generic.HashSet<string> DateiNamenHash) {
            try {
                if (((daten.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE != null) 
                            && daten.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.ContainsKey(((string)(name))))) {
                    global::System.Collections.Generic.List<global::GmsManager.DeklarationDefinitionAssignStruct> assigns = daten.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[((string)(name))];
                    if (daten.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID) {
                        return global::GmsManager.ErrorType.none;
                    }
                    // With no entries left, the name is dropped from the map and from both nested
                    // name dictionaries.
                    if ((assigns.Count == 0)) {
                        
                        EntferneAusDateiZuordnung(name, daten);
                        _ = daten.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.Remove(((string)(name)));
                        if (daten.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID) {
                            return global::GmsManager.ErrorType.none;
                        }
                        if (daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(((string)(name)))) {
                            
                            _ = daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Remove(((string)(name)));
                        }
                        if (daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(((string)(name)))) {
                            
                            _ = daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Remove(((string)(name)));
                        }
                        return global::GmsManager.ErrorType.none;
                    }
                    global::GmsManager.DeklarationDefinitionAssignStruct erster = assigns[0];
                    // Nothing happens unless quelle's file comes first among the entries for this
                    // name.
                    if ((!DateiNamenHash.Contains(((global::TextEditing.DocumentTab)(quelle)).LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC) 
                                || (((global::TextEditing.DocumentTab)(quelle)).LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC 
                                != erster.DateiName))) {
                        
                        return global::GmsManager.ErrorType.none;
                    }
                    if (daten.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID) {
                        return global::GmsManager.ErrorType.none;
                    }
                    int anzahl;
                    // When everything is assigned or defined, the name goes completely. Otherwise
                    // only the leading run of assigned or defined entries is removed, from the
                    // file lists and then from the name's list. Example: entries defined,
                    // assigned, declared give anzahl = 2, so the first two are removed and the
                    // declared one remains.
                    if (AlleDefiniertOderZugewiesen(assigns, out anzahl)) {
                        
                        EntferneAusDateiZuordnung(name, daten);
                        if (daten.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID) {
                            return global::GmsManager.ErrorType.none;
                        }
                        _ = daten.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.Remove(((string)(name)));
                        if (daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(((string)(name)))) {
                            
                            _ = daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Remove(((string)(name)));
                        }
                        if (daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(((string)(name)))) {
                            
                            _ = daten.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Remove(((string)(name)));
                        }
                    }
                    else {
                        // Reads through the map on each pass rather than through assigns; both
                        // refer to the same list.
                        for (int index = 0; (index < anzahl); index = (index + 1)) {
                            if (daten.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID) {
                                return global::GmsManager.ErrorType.none;
                            }
                            global::GmsManager.DeklarationDefinitionAssignStruct assign = daten.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[((string)(name))][index];
                            if (daten.KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL.ContainsKey(assign.DateiName)) {
                                
                                _ = daten.KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL[assign.DateiName].Remove(assign);
                            }
                        }
                        if (daten.ILEMKNJLLIGPKMPACKFKLIIKGFHNINHEMLID) {
                            return global::GmsManager.ErrorType.none;
                        }
                        daten.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[((string)(name))].RemoveRange(0, anzahl);
                    }
                }
            }
            catch (global::System.Exception ) {
                return global::GmsManager.ErrorType.FileError;
            }
            return global::GmsManager.ErrorType.none;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string[] GBEBCEFNOMADBABCBLOJCOCBEIJHGOECGGNM(object datei, object deklaration, object einstellungen, int zeilenOffset) {
            global::GmsManager.DeklarationsInformationenStruct information = ((global::GmsManager.DeklarationsInformationenStruct)(deklaration));
            global::System.Tuple<int, int, int> positionSystemName = information.DeklarationsSystemNameUndDeklarationen.PositionSystemName;
            if (((information.PositionSetDefinitionsStart.Item1 == -1) 
                        || (information.PositionSetDefinitionsEnde.Item1 == -1))) {
                if ((((global::TextEditing.DocumentTab)(datei)).HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[positionSystemName.Item1].Substring(positionSystemName.Item2, (positionSystemName.Item3 - positionSystemName.Item2)).ToUpper() == "SCALAR")) {
                    return new string[0];
                }
                return new string[] {
                            "*"};
            }
            // The start column is shifted by one, presumably to step past the opening delimiter,
            // and zeilenOffset turns the relative lines into absolute ones.
            string[] teile = CodeCompletion.SuggestionProvider.KGCCABGLEBIDCMKGLMFOKHBJGOFIBKAIGAHN(((global::TextEditing.DocumentTab)(datei)).HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, ((global::TextEditing.DocumentTab)(datei)).NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, ((global::CompileResults.CompileFileInfo)(einstellungen)).DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, (zeilenOffset + information.PositionSetDefinitionsStart.Item1), (zeilenOffset + information.PositionSetDefinitionsEnde.Item1), (information.PositionSetDefinitionsStart.Item2 + 1), information.PositionSetDefinitionsEnde.Item2, false).Split(new char[] {
                                ','});
            global::System.Collections.Generic.List<string> sets = new global::System.Collections.Generic.List<string>();
            for (int index = 0; (index < teile.Length); index = (index + 1)) {
                string teil = teile[index].Trim();
                // Only the text before the first separator is kept, so "i j" gives "i" when the
                // space is one of the Trennzeichen.
                int trennIndex = teil.IndexOfAny(global::GmsManager.Base.Trennzeichen);
                if ((trennIndex != -1)) {
                    sets.Add(teil.Substring(0, trennIndex));
                }
                else {
                    sets.Add(teil);
                }
                // Any names after the twentieth are ignored.
                if ((sets.Count == 20)) {
                    return sets.ToArray();
                }
            }
            // Empty brackets split into a single empty name, which is reported as "*" the same way
            // as a declaration with no bracket.
            if (((sets.Count == 1) 
                        && (sets[0] == ""))) {
                sets[0] = "*";
            }
            return sets.ToArray();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DHIIFEDGNCIOAHLOKOKKHHHOCPBDOFAJPEOF(object dateiName, int zeile, int spalte, object assign, ref global::CompileResults.ReferenceData daten) {
            // Creates the file's list the first time the file is seen, so the lookup below always
            // succeeds.
            if ((daten.KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL.ContainsKey(((string)(dateiName))) != true)) {
                daten.KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL.Add(((string)(dateiName)), new global::System.Collections.Generic.List<global::GmsManager.DeklarationDefinitionAssignStruct>());
            }
            global::System.Collections.Generic.List<global::GmsManager.DeklarationDefinitionAssignStruct> liste = daten.KJOFBPCLFFCLNOFMGMPFNIDBMHIGHBBBIGFL[((string)(dateiName))];
            // MathBase.Max clamps the searched position at 0, so an empty list or a negative
            // result from the search inserts at the front instead of throwing; a result at or past
            // Count appends.
            int einfuegeIndex = global::GmsManager.MathBase.Max(SearchAndReplace.BinarySearchCompare.NNNOLJMDLDMFMNCCOMNFCLGAGOIPHPIGPOJE(liste, zeile, spalte, 0, (liste.Count - 1), false), 0);
            if ((einfuegeIndex < liste.Count)) {
                liste.Insert(einfuegeIndex, ((global::GmsManager.DeklarationDefinitionAssignStruct)(assign)));
            }
            else {
                liste.Add(((global::GmsManager.DeklarationDefinitionAssignStruct)(assign)));
            }
        }
    }
}
