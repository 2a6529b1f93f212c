using System;
using System.Runtime.CompilerServices;

namespace TextEditing
{
    internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
    {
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
                this.AdjustSymbolRowPositions(ref information);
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
        /// Takes a declaration that is dropped out of the editor: its range and its symbols.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveDeclarationMarkers(GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration)
        {
            this.IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(deklaration);
            this.EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(deklaration);
        }
    }
}
