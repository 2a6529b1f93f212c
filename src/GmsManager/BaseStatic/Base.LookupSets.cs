using System;
using System.Collections.Generic;

namespace GmsManager
{
    public partial class Base
    {
        /// <summary>
        /// Trennzeichen als Menge, fuer schnelles Contains auf ein einzelnes Zeichen.
        /// </summary>
        public static HashSet<char> TrennzeichenHash;

        /// <summary>
        /// Trennzeichen ohne die Anfuehrungszeichen ' und ", so dass ein Text in Quotes nicht
        /// als Trenner zaehlt.
        /// </summary>
        public static HashSet<char> TrennzeichenOhneQuotesHash;

        public static HashSet<char> KlammerAufHash;
        public static HashSet<char> KlammerZuHash;
        public static HashSet<char> KlammernHash;

        /// <summary>
        /// Die Anzeigearten, die Kombinationen der Elemente zeigen statt nur der belegten.
        /// </summary>
        public static HashSet<ShowHideEnum> ShowCombinationsHash;

        /// <summary>
        /// Bildschluessel der Knoten, die Ordner sind (Ordner und Laufwerke); alle anderen sind
        /// Dateien.
        /// </summary>
        public static HashSet<FileImageKeys> FolderImageKeys;

        /// <summary>
        /// Die Endungen, die der Dateifilter zur Auswahl anbietet, in Anzeigereihenfolge; ".*"
        /// steht fuer alle.
        /// </summary>
        public static List<string> ValidExtensions;

        /// <summary>
        /// TabControl-Typen mit Schliesskreuz, und die davon, die zusaetzlich ein Dateibild
        /// zeigen.
        /// </summary>
        public static HashSet<TabControlTyp> TabControlMitKreuzHash;
        public static HashSet<TabControlTyp> TabControlMitKreuzUndImageHash;

        /// <summary>
        /// Ersetzarten, bei denen die Arbeit an der Ansicht je Aenderung (Zeilenpruefung, Caret,
        /// Scrollen, Refresh) entfaellt.
        /// </summary>
        public static HashSet<ReplaceType> ReplaceAllTypes;

        /// <summary>
        /// Klammern und Komma, die Trenner in einer Liste von Namen in Klammern.
        /// </summary>
        public static HashSet<char> KlammernUndKommaHash;

        /// <summary>
        /// Die Schluesselwoerter mit Index in Klammern (Sum, Prod, Smax, Smin).
        /// </summary>
        internal static HashSet<string> Schluesselworter => LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI;

        /// <summary>
        /// Die einzelnen Woerter, mit denen eine Deklaration beginnt (Set, Parameter, Variable, ...).
        /// </summary>
        internal static HashSet<string> Deklarationsschluesselworter => LanguageData.GmsLanguageTables.DKCOGFBJPFAEODJJJEJCIBKKCJJKLHKBNBMI;

        /// <summary>
        /// Die Punktwoerter (Attribute) hinter einem Gleichungs- bzw. Variablennamen, wie die
        /// Sprachtabellen sie fuer Gleichungen und Variablen fuehren.
        /// </summary>
        internal static HashSet<string> AllePunktWorteEquations => LanguageData.GmsLanguageTables.GNJLGNAMKAKPBBKOLKJMKBFBHFGPNFDHNOCD;
        internal static HashSet<string> AllePunktWorteVariablen => LanguageData.GmsLanguageTables.BJPNEKLCHAPPOJCEJLFJNOJCFILBLNNADFFK;

        /// <summary>
        /// Prueft, ob das Wort der Laenge wortLaenge an position in text ein ganzes Wort ist, also
        /// vorn und hinten von Trennzeichen begrenzt.
        /// </summary>
        internal static GanzesWortTrueEnum GanzesWortTruePositionEnum(string text, int position, int wortLaenge, bool pluralErlaubt)
        {
            return TextEditing.DocumentTab.PruefeGanzesWort(text, position, wortLaenge, pluralErlaubt);
        }

        static Base()
        {
            Trennzeichen = new char[] { ' ', '\t', ',', ';', '(', ')', '[', ']', '{', '}', '+', '-', '*', '/', '=', '<', '>', '.', ':', '$', '%', '"', '\'', '^', '!', '#', '&', '|', '@', '\\', '?', '~' };
            TrennzeichenHash = new HashSet<char>(Trennzeichen);
            TrennzeichenOhneQuotesHash = new HashSet<char>(Trennzeichen);
            TrennzeichenOhneQuotesHash.Remove('"');
            TrennzeichenOhneQuotesHash.Remove('\'');

            KlammerAufHash = new HashSet<char> { '(', '[', '{' };
            KlammerZuHash = new HashSet<char> { ')', ']', '}' };
            KlammernHash = new HashSet<char>(KlammerAufHash);
            KlammernHash.UnionWith(KlammerZuHash);
            KlammernUndKommaHash = new HashSet<char>(KlammernHash) { ',' };

            ShowCombinationsHash = new HashSet<ShowHideEnum> { ShowHideEnum.ShowCombinationOfAllInDomain, ShowHideEnum.ShowCombinationOfAllUsed };

            FolderImageKeys = new HashSet<FileImageKeys> { FileImageKeys.ClosedFolder, FileImageKeys.OpenedFolder, FileImageKeys.HardDisk, FileImageKeys.Drive, FileImageKeys.CdDrive };

            ValidExtensions = new List<string> { ".*", ".gms", ".lst", ".log", ".gdx", ".txt", ".csv" };

            TabControlMitKreuzHash = new HashSet<TabControlTyp> { TabControlTyp.MitKreuzGMS, TabControlTyp.MitKreuzGALDALOR, TabControlTyp.MitKreuzNormal };
            TabControlMitKreuzUndImageHash = new HashSet<TabControlTyp> { TabControlTyp.MitKreuzGMS, TabControlTyp.MitKreuzGALDALOR };

            ReplaceAllTypes = new HashSet<ReplaceType> { ReplaceType.ReplaceAll };

            // Declaration words (as the code and the reference files write them, upper case) and
            // the symbol type each declares.
            SymbolTypJeNameDict = new Dictionary<string, SymbolTypen>
            {
                { "SET", SymbolTypen.BRATEZASet }, { "SETS", SymbolTypen.BRATEZASet }, { "ALIAS", SymbolTypen.BRATEZAAlias },
                { "PARAMETER", SymbolTypen.BRATEZAParameter }, { "PARAMETERS", SymbolTypen.BRATEZAParameter },
                { "SCALAR", SymbolTypen.BRATEZAParameter }, { "SCALARS", SymbolTypen.BRATEZAParameter }, { "TABLE", SymbolTypen.Table },
                { "VARIABLE", SymbolTypen.BRATEZAVariable }, { "VARIABLES", SymbolTypen.BRATEZAVariable },
                { "EQUATION", SymbolTypen.BRATEZAEquation }, { "EQUATIONS", SymbolTypen.BRATEZAEquation },
                { "MODEL", SymbolTypen.Model }, { "MODELS", SymbolTypen.Model }
            };

            // Names of files, symbols and elements are compared without regard to case, as the
            // other name lookups of the program do.
            stringComparer = StringComparer.InvariantCultureIgnoreCase;

            // '+' '-' '*' '/': the arithmetic operators that may stand alone between words.
            Rechenoperanden = new char[] { '+', '-', '*', '/' };

            // Attributes of variables and equations, in the order of bratezaLMUpLoEnum; the words are
            // the ones the grid asks for in the last dimension.
            bratezaLMUpLoEnumArray = new bratezaLMUpLoEnum[] { bratezaLMUpLoEnum.Level, bratezaLMUpLoEnum.Margin, bratezaLMUpLoEnum.Lower, bratezaLMUpLoEnum.Upper, bratezaLMUpLoEnum.Scale };
            bratezaLMUpLoArray = new string[bratezaLMUpLoEnumArray.Length];
            bratezaLMUpLoDict = new Dictionary<string, int>();
            bratezaLMUpLoEnumDict = new Dictionary<string, bratezaLMUpLoEnum>();
            for (int i = 0; i < bratezaLMUpLoEnumArray.Length; i++)
            {
                bratezaLMUpLoArray[i] = bratezaLMUpLoEnumArray[i].ToString();
                bratezaLMUpLoDict.Add(bratezaLMUpLoArray[i], i);
                bratezaLMUpLoEnumDict.Add(bratezaLMUpLoArray[i], bratezaLMUpLoEnumArray[i]);
            }

            // Name of the attribute dimension (chosen; in brackets so that it never equals a set name).
            BratezaLMLoUpName = "(Attribute)";
            // Slot 0 of the element names, as the gdx readers name it.
            ValueName = "Value";
            // Shown in place of an empty element name (chosen).
            EmptyName = "(empty)";
            // Folder prefix for files from another drive, followed by the drive letter (chosen).
            ReplacementForOtherDirectory = "_Drive_";

            // The statistics the evaluation computes, in the order of its cases; percentiles
            // ("P" and a number) are added apart from this list.
            MinMaxMeanFunktionen = new string[] { "Mean", "Minimum", "Maximum", "Sum", "Count", "Count (not 0)", "Mode", "Geometric Mean", "Harmonic mean",
                "Mean Difference", "Sum of Squared Differences", "Median", "Median Absolute Deviation", "Variance", "Standard Deviation", "Kurtosis", "Skewness" };

            FileImageKeyJeExtension = new Dictionary<string, FileImageKeys>
            {
                { ".txt", FileImageKeys.txt }, { ".gms", FileImageKeys.gms }, { ".gdx", FileImageKeys.gdx },
                { ".log", FileImageKeys.log }, { ".lst", FileImageKeys.lst }, { ".csv", FileImageKeys.csv }
            };

            // Names used in messages and lists for each symbol type.
            SymbolNameJeTypDict = new Dictionary<SymbolTypen, string>
            {
                { SymbolTypen.All, "All" }, { SymbolTypen.BRATEZASet, "Set" }, { SymbolTypen.BRATEZAParameter, "Parameter" },
                { SymbolTypen.BRATEZAVariable, "Variable" }, { SymbolTypen.BRATEZAEquation, "Equation" }, { SymbolTypen.BRATEZAAlias, "Alias" },
                { SymbolTypen.Table, "Table" }, { SymbolTypen.Function, "Function" }, { SymbolTypen.Macro, "Macro" }, { SymbolTypen.Model, "Model" }
            };

            // Names of the font kinds in the formatting list (chosen), and back.
            FontInformationStringJeType = new Dictionary<FontInformationType, string>
            {
                { FontInformationType.FontGeneral, "General" }, { FontInformationType.SystemWords, "System Words" }, { FontInformationType.Set, "Sets" },
                { FontInformationType.Par, "Parameters" }, { FontInformationType.Var, "Variables" }, { FontInformationType.Equ, "Equations" },
                { FontInformationType.Macro, "Macros" }, { FontInformationType.Elements, "Elements" }, { FontInformationType.Dollar, "Dollar Commands" },
                { FontInformationType.Quote, "Quotes" }, { FontInformationType.FirstPlaceComment, "First Place Comment" },
                { FontInformationType.EOLComment, "End of Line Comment" }, { FontInformationType.InlineComment, "Inline Comment" },
                { FontInformationType.Ontext, "Ontext" }, { FontInformationType.SymbolDescription, "Symbol Description" },
                { FontInformationType.ElementDescription, "Element Description" }
            };
            FontInformationTypeJeString = new Dictionary<string, FontInformationType>();
            foreach (KeyValuePair<FontInformationType, string> fontInformation in FontInformationStringJeType)
            {
                FontInformationTypeJeString.Add(fontInformation.Value, fontInformation.Key);
            }
        }
    }
}
