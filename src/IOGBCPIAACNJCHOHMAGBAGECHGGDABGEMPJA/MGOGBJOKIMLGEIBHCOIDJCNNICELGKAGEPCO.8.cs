using System;
using System.Runtime.CompilerServices;

namespace IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA
{
    internal partial class MGOGBJOKIMLGEIBHCOIDJCNNICELGKAGEPCO : JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.DNFPBDADIJBCBDMIGOCBFAHDIICPBAOIBDJJ
    {
        /// <summary>
        /// Checks the start and the end of one part of a declaration against the edit (readable
        /// copy: ParseCode.CheckDeclarationPositions).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, Tuple<int, int> start, Tuple<int, int> ende, GmsManager.ErneutUeberpruefEnum pruefung, out GmsManager.ErhoehenLoeschenEnum startErgebnis, out GmsManager.ErhoehenLoeschenEnum endeErgebnis, out int zeilenVersatzStart, out int spaltenVersatzStart, out int zeilenVersatzEnde, out int spaltenVersatzEnde)
        {
            zeilenVersatzEnde = 0;
            spaltenVersatzEnde = 0;
            // For the symbol check the tuples are already relative to the system name row.
            int symbolZeile = information == null || pruefung == GmsManager.ErneutUeberpruefEnum.DeklarationsSymbol ? 0 : information.ZeileDeklarationsSymbolRel;
            int startZeile = deklaration.ZeileSystemNameAbs + start.Item1 + symbolZeile;
            startErgebnis = FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG, this.ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL, this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC, this.MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG, this.PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP, this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, this.PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, this.ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, this.LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, this.AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, true, startZeile, start.Item2, start.Item2, out zeilenVersatzStart, out spaltenVersatzStart);
            endeErgebnis = GmsManager.ErhoehenLoeschenEnum.none;
            // The end is checked only when one is given and its row is not -1.
            if (ende == null || ende.Item1 == -1)
                return;
            int endeZeile = deklaration.ZeileSystemNameAbs + ende.Item1 + symbolZeile;
            endeErgebnis = FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG, this.ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL, this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC, this.MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG, this.PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP, this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, this.PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, this.ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, this.LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, this.AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, this.JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, true, endeZeile, ende.Item2, ende.Item2, out zeilenVersatzEnde, out spaltenVersatzEnde);
            // With no rows removed, an edit strictly between start and end (or on the start row
            // right of the start column) still falls inside the span.
            if (endeErgebnis == GmsManager.ErhoehenLoeschenEnum.none && this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI == 0 && endeZeile > this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC && (startZeile < this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC || (startZeile == this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC && this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC > start.Item2)))
                endeErgebnis = GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
        }

        /// <summary>
        /// Moves the positions that come after the part already checked (readable copy:
        /// ParseCode.AdjustPositionsAfter). Relies on the declared order of the enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LDHNJHFHMNMNCPKPHKIENGAFHBPPBAPEIDDO(ref GmsManager.DeklarationsInformationenStruct information, GmsManager.ErneutUeberpruefEnum geprueftBis)
        {
            if (geprueftBis < GmsManager.ErneutUeberpruefEnum.SetDefinitionEnde && information.PositionSetDefinitionsEnde != null)
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum.SetDefinitionEnde, information, ref information.PositionSetDefinitionsEnde);
            if (geprueftBis < GmsManager.ErneutUeberpruefEnum.Description && information.PositionDescriptionStartEndeInSymbolZeile != null)
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ref information.PositionDescriptionStartEndeInSymbolZeile);
            if (geprueftBis < GmsManager.ErneutUeberpruefEnum.ElementeDefinitionStart && information.PositionElementeDefinitionsStart != null)
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum.ElementeDefinitionStart, information, ref information.PositionElementeDefinitionsStart);
            if (geprueftBis < GmsManager.ErneutUeberpruefEnum.ElementeDefinitionEnde && information.PositionElementeDefinitionsEnde != null)
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum.ElementeDefinitionEnde, information, ref information.PositionElementeDefinitionsEnde);
            // The declaration end is moved here only when it lies on the symbol's row.
            if (information.PositionEndeDeklaration != null && information.PositionEndeDeklaration.Item1 == 0)
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum.SystemNameDeklarationsEnde, information, ref information.PositionEndeDeklaration);
        }

        /// <summary>
        /// Moves only the columns of the positions on the symbol's row (relative row 0); their row
        /// stays (readable copy: ParseCode.AdjustSymbolRowPositions).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustSymbolRowPositions(GmsManager.DeklarationsInformationenStruct information)
        {
            Tuple<int, int>[] positionen = { information.PositionSetDefinitionsStart, information.PositionSetDefinitionsEnde, information.PositionElementeDefinitionsStart, information.PositionElementeDefinitionsEnde, information.PositionEndeDeklaration };
            GmsManager.ErneutUeberpruefEnum[] arten = { GmsManager.ErneutUeberpruefEnum.SetDefinitionStart, GmsManager.ErneutUeberpruefEnum.SetDefinitionEnde, GmsManager.ErneutUeberpruefEnum.ElementeDefinitionStart, GmsManager.ErneutUeberpruefEnum.ElementeDefinitionEnde, GmsManager.ErneutUeberpruefEnum.SystemNameDeklarationsEnde };
            for (int i = 0; i < positionen.Length; i++)
            {
                // The declaration end is adjusted unconditionally; the others only on row 0.
                if (positionen[i] == null || (positionen[i].Item1 != 0 && i < positionen.Length - 1))
                    continue;
                Tuple<int, int> position = positionen[i];
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(arten[i], information, ref position);
                positionen[i] = new Tuple<int, int>(positionen[i].Item1, position.Item2);
            }
            information.PositionSetDefinitionsStart = positionen[0];
            information.PositionSetDefinitionsEnde = positionen[1];
            information.PositionElementeDefinitionsStart = positionen[2];
            information.PositionElementeDefinitionsEnde = positionen[3];
            information.PositionEndeDeklaration = positionen[4];
            if (information.PositionDescriptionStartEndeInSymbolZeile != null && information.PositionDescriptionStartEndeInSymbolZeile.Item1 == 0)
            {
                Tuple<int, int, int> beschreibung = information.PositionDescriptionStartEndeInSymbolZeile;
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(GmsManager.ErneutUeberpruefEnum.Description, information, ref beschreibung);
                information.PositionDescriptionStartEndeInSymbolZeile = new Tuple<int, int, int>(0, beschreibung.Item2, beschreibung.Item3);
            }
        }

        /// <summary>
        /// Quote characters in the removed or inserted text can move where strings, and so the
        /// declaration, end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CDMIFJOELODPMOFMDOANNIEMAEHADKEEPNCC()
        {
            return this.FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.IndexOfAny(new[] { '"', '\'' }) >= 0 || this.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.IndexOfAny(new[] { '"', '\'' }) >= 0;
        }

        /// <summary>
        /// First check of the chain: the declaration symbol. An edit before it shifts the symbol
        /// and the positions on its row; an edit inside it re-examines the declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts BFFGJBGOJBONFIELDDIEELPPNGIJIAPPCFOG(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, int systemIndex, bool nurPruefen, ref int informationsIndex)
        {
            GmsManager.ErneutUeberpruefEnum erneutUeberpruefen = GmsManager.ErneutUeberpruefEnum.DeklarationsSymbol;
            Tuple<int, int> start = information.PositionDeklarationsSymbol;
            Tuple<int, int> ende = new Tuple<int, int>(start.Item1, start.Item2 + information.DeklarationsSymbolName.Length);
            this.JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(deklaration, information, start, ende, erneutUeberpruefen, out GmsManager.ErhoehenLoeschenEnum aktion, out GmsManager.ErhoehenLoeschenEnum folgeAktion, out int zeilenVersatz, out int spaltenVersatz, out _, out _);
            return this.BLPruefungAuswerten(ref deklaration, information, systemIndex, nurPruefen, ref informationsIndex, erneutUeberpruefen, aktion, folgeAktion, () =>
            {
                // The row-0 positions are moved while the symbol still has its old row.
                this.AdjustSymbolRowPositions(information);
                information.PositionDeklarationsSymbol = new Tuple<int, int>(start.Item1 + zeilenVersatz, start.Item2 + spaltenVersatz);
                information.ZeileDeklarationsSymbolRel = information.PositionDeklarationsSymbol.Item1;
            });
        }

        /// <summary>
        /// Second check: the set definition (domain list) from its start to its end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts KDIALEKLIFODIEEEPPMOJAOJKNDEMEOOIDGM(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, int systemIndex, bool nurPruefen, ref int informationsIndex)
        {
            if (information.PositionSetDefinitionsStart == null || information.PositionSetDefinitionsStart.Item1 == -1)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            GmsManager.ErneutUeberpruefEnum erneutUeberpruefen = GmsManager.ErneutUeberpruefEnum.SetDefinitionStart;
            Tuple<int, int> start = information.PositionSetDefinitionsStart;
            Tuple<int, int> ende = information.PositionSetDefinitionsEnde;
            this.JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(deklaration, information, start, ende, erneutUeberpruefen, out GmsManager.ErhoehenLoeschenEnum aktion, out GmsManager.ErhoehenLoeschenEnum folgeAktion, out int zeilenVersatzStart, out int spaltenVersatzStart, out int zeilenVersatzEnde, out int spaltenVersatzEnde);
            return this.BLPruefungAuswerten(ref deklaration, information, systemIndex, nurPruefen, ref informationsIndex, erneutUeberpruefen, aktion, folgeAktion, () =>
            {
                information.PositionSetDefinitionsStart = new Tuple<int, int>(start.Item1 + zeilenVersatzStart, start.Item2 + spaltenVersatzStart);
                if (ende != null && ende.Item1 != -1)
                    information.PositionSetDefinitionsEnde = new Tuple<int, int>(ende.Item1 + zeilenVersatzEnde, ende.Item2 + spaltenVersatzEnde);
                this.LDHNJHFHMNMNCPKPHKIENGAFHBPPBAPEIDDO(ref information, GmsManager.ErneutUeberpruefEnum.SetDefinitionEnde);
            });
        }

        /// <summary>
        /// Third check: the description on the symbol's row. Start and end column move together,
        /// so its width is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts MPBJHIHKICONGJKEJGNPBFCPGNGIICJFFECF(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, int systemIndex, bool nurPruefen, ref int informationsIndex)
        {
            Tuple<int, int, int> beschreibung = information.PositionDescriptionStartEndeInSymbolZeile;
            if (beschreibung == null || beschreibung.Item1 == -1)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            GmsManager.ErneutUeberpruefEnum erneutUeberpruefen = GmsManager.ErneutUeberpruefEnum.Description;
            this.JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(deklaration, information, new Tuple<int, int>(beschreibung.Item1, beschreibung.Item2), new Tuple<int, int>(beschreibung.Item1, beschreibung.Item3), erneutUeberpruefen, out GmsManager.ErhoehenLoeschenEnum aktion, out GmsManager.ErhoehenLoeschenEnum folgeAktion, out int zeilenVersatz, out int spaltenVersatz, out _, out _);
            return this.BLPruefungAuswerten(ref deklaration, information, systemIndex, nurPruefen, ref informationsIndex, erneutUeberpruefen, aktion, folgeAktion, () =>
            {
                information.PositionDescriptionStartEndeInSymbolZeile = new Tuple<int, int, int>(beschreibung.Item1 + zeilenVersatz, beschreibung.Item2 + spaltenVersatz, beschreibung.Item3 + spaltenVersatz);
                this.LDHNJHFHMNMNCPKPHKIENGAFHBPPBAPEIDDO(ref information, erneutUeberpruefen);
            });
        }

        /// <summary>
        /// The common outcome of the first three checks, in the manner of the element definition
        /// check: a shift is applied (or, in check-only mode, re-examined), a deletion or an edit
        /// inside the part re-examines the declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts BLPruefungAuswerten(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, int systemIndex, bool nurPruefen, ref int informationsIndex, GmsManager.ErneutUeberpruefEnum erneutUeberpruefen, GmsManager.ErhoehenLoeschenEnum aktion, GmsManager.ErhoehenLoeschenEnum folgeAktion, Action verschieben)
        {
            switch (aktion)
            {
                case GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte:
                    if (nurPruefen)
                        return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
                    verschieben();
                    return GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht;
                case GmsManager.ErhoehenLoeschenEnum.Loeschen:
                case GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend:
                    this.MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = true;
                    return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(GmsManager.ErneutUeberpruefEnum.GanzeDeklaration, ref deklaration, information, systemIndex, ref informationsIndex);
                case GmsManager.ErhoehenLoeschenEnum.none:
                    // The edit lies inside this part: it is analysed again.
                    if (folgeAktion == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte || folgeAktion == GmsManager.ErhoehenLoeschenEnum.Loeschen || folgeAktion == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend)
                        return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
                    return GmsManager.ErhoeheAllesEndeNichts.none;
                default:
                    return GmsManager.ErhoeheAllesEndeNichts.none;
            }
        }

        /// <summary>
        /// Checks a declaration whose entries the edit does not reach by index (readable copy:
        /// ParseCode.CheckDeclarationAfterEdit). A declaration whose symbol range the edit hits is
        /// removed, with declarationIndex and declarationCount lowered by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, ref int deklarationsIndex, ref int informationsIndex, ref int deklarationsAnzahl, bool ueberspringen)
        {
            // Declarations analysed again in this pass, or all when skipping, report no change.
            if (ueberspringen || this.LEDLJADIOHIKEDCGDOFGGCIKCDJDALCNNPHI.Contains(deklaration) || deklaration.DeklarationsInformationenListe.Count == 0)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            // Only the first entry gives the symbol position.
            GmsManager.DeklarationsInformationenStruct information = deklaration.DeklarationsInformationenListe[0];
            Tuple<int, int> start = new Tuple<int, int>(-information.PositionDeklarationsSymbol.Item1, deklaration.PositionSystemName.Item2);
            Tuple<int, int> ende = new Tuple<int, int>(information.PositionDeklarationsSymbol.Item1, information.PositionDeklarationsSymbol.Item2);
            this.JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(deklaration, information, start, ende, GmsManager.ErneutUeberpruefEnum.DeklarationsSymbol, out GmsManager.ErhoehenLoeschenEnum startErgebnis, out GmsManager.ErhoehenLoeschenEnum endeErgebnis, out _, out _, out _, out _);
            bool entfernen;
            switch (startErgebnis)
            {
                case GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte:
                    // A whitespace-only edit keeps the declaration.
                    entfernen = this.FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.TrimEnd().Length != 0 || this.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.TrimEnd().Length != 0;
                    break;
                case GmsManager.ErhoehenLoeschenEnum.none:
                    if (endeErgebnis != GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte && endeErgebnis != GmsManager.ErhoehenLoeschenEnum.Loeschen && endeErgebnis != GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend)
                    {
                        this.MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = true;
                        return GmsManager.ErhoeheAllesEndeNichts.none;
                    }
                    entfernen = true;
                    break;
                case GmsManager.ErhoehenLoeschenEnum.Loeschen:
                    entfernen = true;
                    break;
                default:
                    entfernen = false;
                    break;
            }
            if (!entfernen)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            // The range and the symbols are taken out while the declaration is still known.
            this.IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(deklaration);
            this.EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(deklaration);
            this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(deklarationsIndex);
            deklarationsIndex--;
            deklarationsAnzahl--;
            this.CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;
            return GmsManager.ErhoeheAllesEndeNichts.DeklarationenRemoved;
        }
    }
}
