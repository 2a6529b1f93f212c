using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TextEditing
{
    internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// Works on the element definition range of one declaration. It shifts the range in place
        /// when possible and otherwise asks for re-examination. The information struct is passed by
        /// value, so changes to it stay local unless the called methods store them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts EDBCLPHODFDBHOCGHDJOBCAGJAPEMDKKKIIN(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, int systemIndex, bool nurPruefen, ref int informationsIndex)
        {
            GmsManager.ErneutUeberpruefEnum erneutUeberpruefen = GmsManager.ErneutUeberpruefEnum.ElementeDefinitionStart;
            GmsManager.ErhoehenLoeschenEnum aktion;
            GmsManager.ErhoehenLoeschenEnum folgeAktion;
            int zeilenVersatzStart;
            int spaltenVersatzStart;
            int zeilenVersatzEnde;
            int spaltenVersatzEnde;
            this.JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(deklaration, information, information.PositionElementeDefinitionsStart, information.PositionElementeDefinitionsEnde, erneutUeberpruefen, out aktion, out folgeAktion, out zeilenVersatzStart, out spaltenVersatzStart, out zeilenVersatzEnde, out spaltenVersatzEnde);
            switch (aktion)
            {
                case GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte:
                    // In check-only mode positions are not changed; the part named by the check
                    // kind is re-examined instead.
                    if (nurPruefen)
                        return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
                    information.PositionElementeDefinitionsStart = new Tuple<int, int>(information.PositionElementeDefinitionsStart.Item1 + zeilenVersatzStart, information.PositionElementeDefinitionsStart.Item2 + spaltenVersatzStart);
                    information.PositionElementeDefinitionsEnde = new Tuple<int, int>(information.PositionElementeDefinitionsEnde.Item1 + zeilenVersatzEnde, information.PositionElementeDefinitionsEnde.Item2 + spaltenVersatzEnde);
                    // The declaration end follows the shifted element end, so both keep the same
                    // position.
                    information.PositionEndeDeklaration = new Tuple<int, int>(information.PositionElementeDefinitionsEnde.Item1, information.PositionElementeDefinitionsEnde.Item2);
                    // Only descriptions on the first line share the start line, so only their
                    // columns move by the start column offset; later lines keep their columns.
                    if (spaltenVersatzStart != 0 && information.PositionElementDescriptionZeileStartEnde.Count > 0)
                    {
                        // Both the start and end column of each description move by the same
                        // amount, so its width stays the same.
                        for (int index1 = 0; index1 < information.PositionElementDescriptionZeileStartEnde[0].Count; index1++)
                            information.PositionElementDescriptionZeileStartEnde[0][index1] = new Tuple<int, int>(information.PositionElementDescriptionZeileStartEnde[0][index1].Item1 + spaltenVersatzStart, information.PositionElementDescriptionZeileStartEnde[0][index1].Item2 + spaltenVersatzStart);
                    }
                    // Runs after all positions are shifted, so it sees the updated values.
                    this.LDHNJHFHMNMNCPKPHKIENGAFHBPPBAPEIDDO(ref information, erneutUeberpruefen);
                    return GmsManager.ErhoeheAllesEndeNichts.GanzeDeklarationErhoeht;
                case GmsManager.ErhoehenLoeschenEnum.Loeschen:
                case GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend:
                    // The flag is set before re-examination so callers can tell that this
                    // declaration was not simply shifted.
                    this.MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = true;
                    return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(GmsManager.ErneutUeberpruefEnum.GanzeDeklaration, ref deklaration, information, systemIndex, ref informationsIndex);
                case GmsManager.ErhoehenLoeschenEnum.none:
                    if (folgeAktion == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte)
                    {
                        // A ';' or '/' in either text, or the extra check, can change where the
                        // declaration ends, so local shifting is not enough and the whole
                        // declaration is re-examined.
                        if (this.FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.Contains(';') || this.FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.Contains('/') || this.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.Contains(';') || this.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.Contains('/') || this.CDMIFJOELODPMOFMDOANNIEMAEHADKEEPNCC())
                            return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(GmsManager.ErneutUeberpruefEnum.GanzeDeklaration, ref deklaration, information, systemIndex, ref informationsIndex);
                        information.PositionElementeDefinitionsEnde = new Tuple<int, int>(information.PositionElementeDefinitionsEnde.Item1 + zeilenVersatzEnde, information.PositionElementeDefinitionsEnde.Item2 + spaltenVersatzEnde);
                        information.PositionEndeDeklaration = new Tuple<int, int>(information.PositionElementeDefinitionsEnde.Item1, information.PositionElementeDefinitionsEnde.Item2);
                        int endZeile = this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC;
                        if (this.EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL > 0)
                            endZeile = GmsManager.MathBase.Min(GmsManager.MathBase.Min(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC + GmsManager.MathBase.Max(this.EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL + 1, 1), this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), this.CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK + information.PositionElementeDefinitionsEnde.Item1);
                        int startZeile = this.CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK + information.PositionElementeDefinitionsStart.Item1;
                        if (this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI > 0)
                        {
                            // Empty description lists are inserted at the edited line's offset
                            // within the declaration, so each later description stays aligned with
                            // its own line.
                            if (information.PositionElementDescriptionZeileStartEnde.Count > this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC - startZeile)
                            {
                                for (int zaehler = 0; zaehler < this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI; zaehler++)
                                    information.PositionElementDescriptionZeileStartEnde.Insert(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC - startZeile, new List<Tuple<int, int>>());
                            }
                        }
                        else if (this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI < 0)
                        {
                            // The removal count is clamped to the entries that exist from the
                            // offset onward, so RemoveRange never runs past the list.
                            int anzahl = GmsManager.MathBase.Min(-this.GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, information.PositionElementDescriptionZeileStartEnde.Count - (this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC - startZeile));
                            if (information.PositionElementDescriptionZeileStartEnde.Count > this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC - startZeile)
                                information.PositionElementDescriptionZeileStartEnde.RemoveRange(this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC - startZeile, anzahl);
                        }
                        // Only the lines between the edited line and the computed end line are
                        // passed on, not the whole declaration.
                        new SourceAnalysis.DeclarationAnalyzer().ELDFGFHCNLPPNFDKCJLJHPPAEOMLLPGHELOO(this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, information, this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, endZeile);
                        return GmsManager.ErhoeheAllesEndeNichts.ErhoeheEnde;
                    }
                    if (folgeAktion == GmsManager.ErhoehenLoeschenEnum.Loeschen || folgeAktion == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend)
                        return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(GmsManager.ErneutUeberpruefEnum.GanzeDeklaration, ref deklaration, information, systemIndex, ref informationsIndex);
                    this.MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = true;
                    return GmsManager.ErhoeheAllesEndeNichts.none;
                default:
                    return GmsManager.ErhoeheAllesEndeNichts.none;
            }
        }

        /// <summary>
        /// Decides whether an edit reaches the range between the declaration symbol and its element
        /// definitions. No positions are changed here; the result is either none or a
        /// re-examination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts OODNFPHHIDFMFCPDNCMKKHKDALLNHCFLGIJE(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, int systemIndex, bool nurPruefen, ref int informationsIndex)
        {
            GmsManager.ErneutUeberpruefEnum erneutUeberpruefen = GmsManager.ErneutUeberpruefEnum.GanzeDeklaration;
            Tuple<int, int> symbolPosition = new Tuple<int, int>(information.PositionDeklarationsSymbol.Item1, information.PositionDeklarationsSymbol.Item2);
            // The absolute symbol line is the system name line plus the symbol's relative line, so
            // it can be compared with the edited line directly.
            int zeile = deklaration.ZeileSystemNameAbs + information.ZeileDeklarationsSymbolRel;
            Tuple<int, int> bereich;
            // The range end is taken from the element definition start if one is recorded (-1
            // marks none), else from the next declaration's symbol line relative to this one, else
            // from the end of this declaration.
            if (information.PositionElementeDefinitionsStart != null && information.PositionElementeDefinitionsStart.Item1 != -1)
                bereich = new Tuple<int, int>(information.PositionElementeDefinitionsStart.Item1, information.PositionElementeDefinitionsStart.Item2);
            else if (informationsIndex < deklaration.DeklarationsInformationenListe.Count - 1)
                bereich = new Tuple<int, int>(deklaration.DeklarationsInformationenListe[informationsIndex + 1].ZeileDeklarationsSymbolRel - information.ZeileDeklarationsSymbolRel, deklaration.DeklarationsInformationenListe[informationsIndex + 1].PositionDeklarationsSymbol.Item2);
            else
                bereich = new Tuple<int, int>(information.PositionEndeDeklaration.Item1, information.PositionEndeDeklaration.Item2);

            // Declarations whose symbol line lies after the edited line are left alone, because
            // their positions do not depend on the edit.
            if (zeile > this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            if (zeile == this.DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC && symbolPosition.Item2 >= this.CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            // If the range reaches past the edited line, the change cannot be applied locally and
            // the whole declaration is re-examined.
            if (zeile + bereich.Item1 > this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG)
                return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
            // Only a range that ends exactly on the edited line, at a column past the edit column,
            // needs re-examination; anything ending earlier is untouched.
            if (zeile + bereich.Item1 != this.NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG || bereich.Item2 <= this.MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG)
                return GmsManager.ErhoeheAllesEndeNichts.none;
            return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
        }

        /// <summary>
        /// Covers the tail of a declaration, from the last recorded part (element end, description,
        /// set end, or symbol name) up to the next declaration, the next adjacent system, or the
        /// declaration end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErhoeheAllesEndeNichts HLKAFAFJNDIBMJHLAPFHOBDJHLFDIBFMIGLN(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct deklaration, GmsManager.DeklarationsInformationenStruct information, int systemIndex, bool nurPruefen, ref int informationsIndex)
        {
            GmsManager.ErneutUeberpruefEnum erneutUeberpruefen = GmsManager.ErneutUeberpruefEnum.GanzeDeklaration;
            Tuple<int, int> startPosition;
            // Candidates are tried in order from latest to earliest recorded part; -1 or null
            // means that part is absent. A negative element end column is raised to 0.
            if (information.PositionElementeDefinitionsEnde != null && information.PositionElementeDefinitionsEnde.Item1 != -1)
                startPosition = new Tuple<int, int>(information.PositionElementeDefinitionsEnde.Item1, GmsManager.MathBase.Max(information.PositionElementeDefinitionsEnde.Item2, 0));
            else if (information.PositionDescriptionStartEndeInSymbolZeile != null && information.PositionDescriptionStartEndeInSymbolZeile.Item1 != -1)
                startPosition = new Tuple<int, int>(information.PositionDescriptionStartEndeInSymbolZeile.Item1, information.PositionDescriptionStartEndeInSymbolZeile.Item3);
            else if (information.PositionSetDefinitionsEnde != null && information.PositionSetDefinitionsEnde.Item1 != -1)
                startPosition = new Tuple<int, int>(information.PositionSetDefinitionsEnde.Item1, information.PositionSetDefinitionsEnde.Item2);
            else
                startPosition = new Tuple<int, int>(information.PositionDeklarationsSymbol.Item1, information.PositionDeklarationsSymbol.Item2 + information.DeklarationsSymbolName.Length);

            Tuple<int, int> endePosition;
            if (informationsIndex < deklaration.DeklarationsInformationenListe.Count - 1)
            {
                GmsManager.DeklarationsInformationenStruct naechsteInformation = deklaration.DeklarationsInformationenListe[informationsIndex + 1];
                endePosition = new Tuple<int, int>(naechsteInformation.PositionDeklarationsSymbol.Item1 - information.PositionDeklarationsSymbol.Item1, naechsteInformation.PositionDeklarationsSymbol.Item2 + naechsteInformation.DeklarationsSymbolName.Length);
            }
            else
            {
                // The next system counts as adjacent only when its name sits on this declaration's
                // end line, and then its name column bounds the tail.
                bool naechstesSystemAngrenzend = systemIndex < this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count - 1 && this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[systemIndex + 1].PositionSystemName.Item1 == information.PositionDeklarationsSymbol.Item1 + deklaration.PositionDeklarationsEnde.Item1;
                if (naechstesSystemAngrenzend)
                    endePosition = new Tuple<int, int>(this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[systemIndex + 1].PositionSystemName.Item1 - information.PositionDeklarationsSymbol.Item1, this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[systemIndex + 1].PositionSystemName.Item3);
                else
                    endePosition = new Tuple<int, int>(deklaration.PositionDeklarationsEnde.Item1 - information.PositionDeklarationsSymbol.Item1, deklaration.PositionDeklarationsEnde.Item2);
            }

            GmsManager.ErhoehenLoeschenEnum aktion;
            GmsManager.ErhoehenLoeschenEnum folgeAktion;
            int zeilenVersatzStart;
            int spaltenVersatzStart;
            int zeilenVersatzEnde;
            int spaltenVersatzEnde;
            this.JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(deklaration, information, startPosition, endePosition, erneutUeberpruefen, out aktion, out folgeAktion, out zeilenVersatzStart, out spaltenVersatzStart, out zeilenVersatzEnde, out spaltenVersatzEnde);
            switch (aktion)
            {
                case GmsManager.ErhoehenLoeschenEnum.none:
                    if (folgeAktion == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte)
                    {
                        // Any text other than whitespace left around the edit may belong to this
                        // declaration, so it is re-examined rather than having its end moved.
                        if (this.FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.TrimEnd().Length != 0 || this.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.TrimEnd().Length != 0)
                            return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
                        // Otherwise the declaration end is moved back to the start of the tail.
                        information.PositionEndeDeklaration = new Tuple<int, int>(startPosition.Item1, startPosition.Item2);
                        return GmsManager.ErhoeheAllesEndeNichts.none;
                    }
                    if (folgeAktion == GmsManager.ErhoehenLoeschenEnum.Loeschen || folgeAktion == GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend)
                        return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
                    this.MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = true;
                    return GmsManager.ErhoeheAllesEndeNichts.none;
                case GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte:
                    // Outside check-only mode a plain shift of the tail needs no action here.
                    if (!nurPruefen)
                        return GmsManager.ErhoeheAllesEndeNichts.none;
                    return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(erneutUeberpruefen, ref deklaration, information, systemIndex, ref informationsIndex);
                case GmsManager.ErhoehenLoeschenEnum.Loeschen:
                case GmsManager.ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend:
                    this.MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = true;
                    return this.BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(GmsManager.ErneutUeberpruefEnum.GanzeDeklaration, ref deklaration, information, systemIndex, ref informationsIndex);
                default:
                    return GmsManager.ErhoeheAllesEndeNichts.none;
            }
        }
    }
}
