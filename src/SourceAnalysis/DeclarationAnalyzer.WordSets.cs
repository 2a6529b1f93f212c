using System;
using System.Collections.Generic;
using GmsManager;
using LanguageData;

namespace SourceAnalysis
{
    internal partial class DeclarationAnalyzer
    {
        /// <summary>
        /// The separators the declaration scan stops at: end of statement, element-list slash,
        /// comma between symbols and the opening brackets of a domain.
        /// </summary>
        private static readonly HashSet<char> SuchZeichen = new HashSet<char>(Base.KlammerAufHash) { ';', '/', ',' };

        /// <summary>
        /// The steps each kind of re-check runs. The steps follow one another (symbol, domain,
        /// description); a re-check runs its own step and those after it, a check of the whole
        /// declaration or of its system name runs all of them, an element re-check none.
        /// </summary>
        private static readonly Dictionary<ErneutUeberpruefEnum, HashSet<ErneutUeberpruefEnum>> PruefReihenfolge = PruefReihenfolgeAufbauen();

        private static Dictionary<ErneutUeberpruefEnum, HashSet<ErneutUeberpruefEnum>> PruefReihenfolgeAufbauen()
        {
            ErneutUeberpruefEnum[] schritte = { ErneutUeberpruefEnum.DeklarationsSymbol, ErneutUeberpruefEnum.SetDefinitionStart, ErneutUeberpruefEnum.Description };
            Dictionary<ErneutUeberpruefEnum, HashSet<ErneutUeberpruefEnum>> reihenfolge = new Dictionary<ErneutUeberpruefEnum, HashSet<ErneutUeberpruefEnum>>();
            foreach (ErneutUeberpruefEnum pruefung in Enum.GetValues(typeof(ErneutUeberpruefEnum)))
            {
                int erster = pruefung == ErneutUeberpruefEnum.SetDefinitionEnde ? 2 : Array.IndexOf(schritte, pruefung);
                if (pruefung == ErneutUeberpruefEnum.ElementeDefinitionStart || pruefung == ErneutUeberpruefEnum.ElementeDefinitionEnde)
                    erster = schritte.Length;
                reihenfolge[pruefung] = new HashSet<ErneutUeberpruefEnum>(new ArraySegment<ErneutUeberpruefEnum>(schritte, Math.Max(erster, 0), schritte.Length - Math.Max(erster, 0)));
            }
            return reihenfolge;
        }

        /// <summary>
        /// End of the analysed declaration, relative to the system-name row.
        /// </summary>
        internal Tuple<int, int> PEIJFNOHDADGHNAFPACOGJIJMAFOCDLFJAEN => PositionDeklarationsEnde;

        /// <summary>
        /// The declarations found in the analysed system line; null before an analysis ran.
        /// </summary>
        internal List<DeklarationsInformationenStruct> PFNBLEEIEENGGFEJAADELLBIBIOADIENMIDE() => deklarationenInSystemzeile;

        /// <summary>
        /// The word sets of the language tables the declaration scan consults.
        /// </summary>
        private static class BratezaWoerter
        {
            internal static HashSet<string> DeklarationsWoerter => GmsLanguageTables.DKCOGFBJPFAEODJJJEJCIBKKCJJKLHKBNBMI;
            internal static HashSet<string> AnweisungsWoerter => GmsLanguageTables.JMHEDAHBAFAOOJAMFKDGDJHPFIOMHELCBHOF;
            internal static HashSet<string> EndWoerter => GmsLanguageTables.GECPOKCEMGCDCLLJAIEBKLCFHIFEEFMEKOEH;
            internal static HashSet<string> ZeilenanfangWoerter => GmsLanguageTables.BHOJCBAPIGDPIFJBGGGPFPFAAMFPDIOFDKOJ;
            internal static HashSet<string> SymbolAusnahmen => GmsLanguageTables.BPMBLGOBKGMLBCGMGJBGBBPLMAFLAAJDGOEL;
        }

        private static class Klammern
        {
            internal static Dictionary<char, char> Gegenklammer => GmsManager.BaseStatic.LibFunctions.KlammerPaare;
        }
    }
}
