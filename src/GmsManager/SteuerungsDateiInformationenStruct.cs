using System.Collections.Generic;

namespace GmsManager
{
    //SteuerungsDateiInformationenStruct
    /// <summary>
    /// Every setting of the program, kept in BaseUni.SteuerungsDateiInformationen and written to
    /// ProjectControl.ini by ProjectFileManager.SaveControlFile. A struct, so a copy taken before a
    /// settings page is opened can be written back on cancel; the lists and sets inside are shared
    /// by all copies.
    /// </summary>
    public struct SteuerungsDateiInformationenStruct
    {
        // Fenster und Splitter
        public bool Maximized;
        public int BildschirmBreite;
        public int BildschirmHoehe;
        public int SplitLinksVsFiles;
        public int SplitLinksVsFilesTotalWidth;
        public int splitObenVsFuß;
        public int splitObenVsFußTotalHeight;
        public int splitSetParVarVsTabControl;
        public int GridSystemSplitSetVsErgebnisse;
        public int GridSystemSplitSetsErgVsMinMax;
        public FehlerContainerPositionsStruct FehlerContainerPos;
        public SetParVarGridContainerPositionsStruct SPVContainerPos;
        public bool UserSavedScreenResolutionTrue;
        public Eto.Drawing.ScreenResolutionType ScreenResolution;

        // Dateien
        public string GmsManagerLicense;
        public List<string> LicenceFiles;
        public List<string> LetzteProjektDateien;
        public Dictionary<string, string> SelectedSubSystemPerComponent;
        public HashSet<string> SyntaxHighlightingFiles;
        public HashSet<string> SelectedExtensions;

        // Ansicht GMS
        public bool ShowRowNumberGMSTrue;
        public bool ShowSetParVarGMSTrue;
        public bool ShowCompileOptionsGMSTrue;
        public bool ShowFormattingGMSTrue;
        public bool SearchFoldingAktivTrue;
        public bool ShowTreeViewFileListGMSTrue;
        public bool ShowListFileAfterRunGMSTrue;
        public bool ShowAutoCompleteGMSTrue;
        public bool CloseLstLogWithBaseTrue;
        public bool ShowBottomBarGMSTrue;
        public bool ShowErrorsGMSTrue;
        public bool ShowSearchGMSTrue;
        public bool ShowSearchOnTopGMSTrue;

        // Ansicht GDX
        public bool ShowSetParVarGDXTrue;
        public bool ShowFormattingGDXTrue;
        public bool ShowStatisticsGDXTrue;
        public bool ShowSortGDXTrue;
        public bool ShowCopyPasteGDXTrue;
        public bool ShowShowHideGDXTrue;
        public bool ShowTreeViewFileListGDXTrue;
        public bool ShowChartsGDXTrue;
        public bool ShowSearchGDXTrue;
        public bool ShowBottomBarGDXTrue;
        public bool DontAskElementNameChanged;
        public bool DontAskValueChanged;

        // Statistik
        public string[] MinMaxMeanWerte;
        public bool ShowDefaultsTrue;
        public bool HideBelowTrue;
        public bool HideAboveTrue;
        public bool HideBetweenTrue;
        public double HideBelowValue;
        public double HideAboveValue;
        public double HideBetweenLower;
        public double HideBetweenUpper;

        // Schriften GDX und Charts
        public GDXFontInformationenStruct GDXFontInformationenRegular;
        public GDXFontInformationenStruct GDXFontInformationenCols;
        public GDXFontInformationenStruct GDXFontInformationenRows;
        public GDXFontInformationenStruct GridSystemChartStyleTitle;
        public GDXFontInformationenStruct GridSystemChartScale;
        public GDXFontInformationenStruct GridSystemChartStyleCaptionX;
        public GDXFontInformationenStruct GridSystemChartStyleCaptionY;
        public GDXFontInformationenStruct GridSystemChartStyleLabelsX;
        public GDXFontInformationenStruct GridSystemChartStyleLabelsY;

        // Schriften GMS
        public string GMSColorScheme;
        public string GMSFontName;
        public GMSFontInformationenStruct GMSFontGeneral;
        public GMSFontInformationenStruct GMSFontInlineComment;
        public GMSFontInformationenStruct GMSFontOntextComment;
        public GMSFontInformationenStruct GMSFontFirstPlaceComment;
        public GMSFontInformationenStruct GMSFontEOLComment;
        public GMSFontInformationenStruct GMSFontSetElemente;
        public GMSFontInformationenStruct GMSFontSetElementKommentar;
        public GMSFontInformationenStruct GMSFontSetHeadKommentar;
        public GMSFontInformationenStruct GMSFontSetElementeBright;
        public GMSFontInformationenStruct GMSFontSetElementKommentarBright;
        public GMSFontInformationenStruct GMSFontSymbolSet;
        public GMSFontInformationenStruct GMSFontSymbolParameter;
        public GMSFontInformationenStruct GMSFontSymbolVariable;
        public GMSFontInformationenStruct GMSFontSymbolEquation;
        public GMSFontInformationenStruct GMSFontSymbolMacro;
        public GMSFontInformationenStruct GMSFontQuote;
        public GMSFontInformationenStruct GMSFontDollar;
        public GMSFontInformationenStruct GMSFontReserved;
        public GMSFontInformationenStruct IndGMSFontGeneral;
        public GMSFontInformationenStruct IndGMSFontInlineComment;
        public GMSFontInformationenStruct IndGMSFontOntextComment;
        public GMSFontInformationenStruct IndGMSFontFirstPlaceComment;
        public GMSFontInformationenStruct IndGMSFontEOLComment;
        public GMSFontInformationenStruct IndGMSFontSetElemente;
        public GMSFontInformationenStruct IndGMSFontSetElementKommentar;
        public GMSFontInformationenStruct IndGMSFontSetHeadKommentar;
        public GMSFontInformationenStruct IndGMSFontSymbolSet;
        public GMSFontInformationenStruct IndGMSFontSymbolParameter;
        public GMSFontInformationenStruct IndGMSFontSymbolVariable;
        public GMSFontInformationenStruct IndGMSFontSymbolEquation;
        public GMSFontInformationenStruct IndGMSFontSymbolMacro;
        public GMSFontInformationenStruct IndGMSFontQuote;
        public GMSFontInformationenStruct IndGMSFontDollar;
        public GMSFontInformationenStruct IndGMSFontReserved;

        // Schreibweise
        public LetterCase GMSCaseReserved;
        public LetterCase GMSCaseSetElemente;
        public LetterCase GMSCaseSymbolSet;
        public LetterCase GMSCaseSymbolParameter;
        public LetterCase GMSCaseSymbolVariable;
        public LetterCase GMSCaseSymbolEquation;
        public LetterCase GMSCaseSymbolMacro;
        public LetterCase GMSCaseDollar;
        public TabSpaceMitOhnePunktEnum TabSpaceMitOhnePunkt;

        // Compile
        public InstantCompileMode instantCompileMode;
        public int CompileWaitMillisecs;
        public ResultTrueFalseError FixMultipassProblemAutomaticallyDecision;
        public bool DisableBaseWatchNotificationTrue;
        public bool DisableGdxWatchNotificationTrue;
        public bool CompileCreateLstTrue;
        public bool CompileCreateGdxTrue;
        public bool CompileCreateRefTrue;
        public bool CompileCreateErrTrue;
        public bool CompileCreateFilTrue;
        public ResultTrueFalseError GMSCommentDecision;

        // GDX Sortieren, Kopieren, Zahlen, Anzeigen
        public SortElementsEnum SortElements;
        public bool SortSelected;
        public CopyHeaderEnum GdxCopyHeaders;
        public bool GdxCopyCompareValuesTrue;
        public bool GDXCopyPasteQuotesUmNamenTrue;
        public string DecimalCount;
        public string RelativeDecimalCount;
        public char DecimalSign;
        public bool ThousandSeparator;
        public ShowHideEnum ShowHide;
        public bool HideOnlyOneElement;
        public CompareColumnsEnum CompareColumns;
        public bool ShowValuesTrue;
        public bool ShowAbsoluteDifferenceTrue;
        public bool ShowRelativeChangeTrue;
    }//struct SteuerungsDateiInformationenStruct
    //end SteuerungsDateiInformationenStruct
}
