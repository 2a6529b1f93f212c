using System;

namespace GmsManager
{
    /// <summary>
    /// Fehlerart, die Methoden zurueckgeben und die das Fehlerprotokoll festhaelt; none (0) heisst kein Fehler.
    /// </summary>
    public enum ErrorType
    {
        none,
        FileError,
        EventError,
        CalculationError,
        CancelError,
        bratezaError,
        PaintError,
        MainForm,
        // The highlighting preparation goes on only on this value after a successful search.
        IndexOutOfBoundsExceptionUpdateValue = none,
        None = none,
        no = none,
        NoError = none,
        Success = none,
        KeinFehler = none
    }

    /// <summary>
    /// Schwere eines protokollierten Fehlers.
    /// </summary>
    public enum Severity
    {
        harmless,
        Normal,
        critical
    }

    /// <summary>
    /// Datentyp einer Kommandozeilen-Option.
    /// </summary>
    public enum CommandOptionVarType
    {
        VarTypeString,
        VarTypeInt,
        VarTypeDouble,
        VarTypeByte
    }

    /// <summary>
    /// Betriebssystem, auf dem das Programm laeuft; Windows ist 0.
    /// </summary>
    public enum FileSystemEnum
    {
        Windows = 0,
        Linux = 1,
        OS = 2
    }

    /// <summary>
    /// Symbolarten; All (0) steht fuer keine bestimmte Art.
    /// </summary>
    public enum SymbolTypen
    {
        All,
        BRATEZASet,
        BRATEZAParameter,
        BRATEZAVariable,
        BRATEZAEquation,
        BRATEZAAlias,
        Table,
        Function,
        Macro,
        Model,
        Set = BRATEZASet,
        BRATEZAPar = BRATEZAParameter
    }

    /// <summary>
    /// Variablen- und Gleichungsarten eines Symbols.
    /// </summary>
    public enum SymbolTypenSpezifizierungen
    {
        none,
        binary,
        integer,
        positive,
        negative,
        free,
        sos1,
        sos2,
        semicontinous,
        semiinteger,
        eque,
        equg,
        equl,
        equn,
        equx,
        equc,
        equb
    }

    /// <summary>
    /// Attribute von Variablen und Gleichungen in der Reihenfolge level, marginal, lower, upper, scale.
    /// </summary>
    public enum bratezaLMUpLoEnum
    {
        Level,
        Margin,
        Lower,
        Upper,
        Scale
    }

    public enum ColumnRowsBoth
    {
        Col,
        Row,
        Both,
        None,
        ColumnCompare,
        RowCompare,
        NoCompare,
        Column = Col,
        Columns = Col,
        Rows = Row
    }

    public enum YesNoAllCancel
    {
        Yes,
        No,
        All,
        AllYes,
        AllNo,
        Cancel
    }

    public enum ReplaceType
    {
        none,
        ReplaceNext,
        ReplaceAll,
        ReplaceTab,
        DragDrop,
        DontReplace,
        SaveListsToDatei,
        No = none
    }

    public enum SearchType
    {
        Symbols,
        Values,
        ColRows,
        OneFile,
        AllFiles,
        Directory
    }

    public enum SearchReplaceNoneEnum
    {
        None,
        Search,
        Replace,
        Delete,
        Invalid
    }

    public enum ResultTrueFalseError
    {
        ResultTrue,
        ResultFalse,
        ResultError
    }

    public enum FixedNormalErrorType
    {
        noError,
        normalError,
        fixedError,
        CursorUnderline
    }

    public enum CodeFoldingType
    {
        Region,
        Ontext,
        IndividualBlock,
        ListDisplayBase,
        ListDisplaySub,
        SearchShrink,
        SearchShrinkElemente,
        SearchShrinkElementeBeforeStart
    }

    public enum CommentTyp
    {
        none,
        EOL,
        Start,
        InlineStart,
        InlineEnde,
        RegionStart,
        RegionEnde,
        Ontext,
        Offtext,
        KommentarLinks,
        KommentarZeile,
        OnText = Ontext,
        OffText = Offtext
    }

    public enum CloseProjectType
    {
        DontClose,
        CloseProject,
        CloseForm
    }

    public enum ResetTabType
    {
        None,
        All,
        GMSFormatting,
        GMSCompile,
        GDXFormatting,
        GDXCharts,
        GDXSorting,
        GDXCopyPaste,
        GDXShowHide,
        GDXSumMinMax
    }

    public enum GdxSpeicherArt
    {
        StandardSaveAs,
        SaveOhneSaveAs,
        NurWorkingFileSave,
        ProjectRunSicherung
    }

    /// <summary>
    /// Hintergrund-Kompilierung; CompileOhneCall ist 0 und steht im Optionsdialog zuerst.
    /// </summary>
    public enum InstantCompileMode
    {
        CompileOhneCall,
        CompileMitCall,
        NoInstantCompile
    }

    public enum TabControlTyp
    {
        Normal,
        MitKreuzGMS,
        MitKreuzNormal,
        OhneKreuz,
        OhneKreuzGMS,
        OhneKreuzEinInhalt,
        OhneKreuzKeinInhalt,
        Multiselect,
        // The code's other name of the text files' strip (GaldalorManager is GmsManager).
        MitKreuzGALDALOR = MitKreuzGMS
    }

    public enum GridTyp
    {
        SetParVarGrid,
        SetListe,
        ErrorGrid,
        SolverWaehlen
    }

    /// <summary>
    /// Schluessel der Bilder im Dateibaum und auf den Reitern; Unknown (0) zeigt auf dem Reiter kein Bild.
    /// </summary>
    public enum FileImageKeys
    {
        Unknown,
        txt,
        gms,
        gdx,
        log,
        lst,
        csv,
        Base,
        NewBase,
        Remove,
        RemoveBaseFile,
        OpenedFolder,
        ClosedFolder,
        HardDisk,
        CdDrive,
        Drive
    }

    public enum ErhoehenLoeschenEnum
    {
        none,
        ErhoeheZeileSpalte,
        Loeschen,
        LoeschenBeiDirektAngrenzend
    }

    /// <summary>
    /// Teile einer Deklaration in der Reihenfolge, in der sie im Text stehen; Vergleiche mit &lt; beruhen darauf.
    /// </summary>
    public enum ErneutUeberpruefEnum
    {
        Initialisierung,
        GanzeDeklaration,
        SystemName,
        DeklarationsSymbol,
        SetDefinitionStart,
        SetDefinitionEnde,
        Description,
        ElementeDefinitionStart,
        ElementeDefinitionEnde,
        SystemNameDeklarationsEnde
    }

    public enum ErhoeheAllesEndeNichts
    {
        none,
        Error,
        DeklarationsAnalyseGestartet,
        GanzeDeklarationErhoeht,
        DeklarationenRemoved,
        ErhoeheEnde
    }

    public enum FontInformationType
    {
        FontGeneral,
        SystemWords,
        Set,
        Par,
        Var,
        Equ,
        Macro,
        Elements,
        Dollar,
        Quote,
        FirstPlaceComment,
        EOLComment,
        InlineComment,
        Ontext,
        SymbolDescription,
        ElementDescription,
        General = FontGeneral
    }

    public enum EditType
    {
        Inserted = 1,
        Deleted,
        Replace,
        InsertedBlock,
        DeletedBlock,
        InsertedTabNoBlock,
        DeletedTabNoBlock
    }

    public enum GridViewWertSumUelEnum
    {
        Werte,
        SumMinMax,
        Uel
    }

    public enum ReservedSuchTyp
    {
        none,
        Gesamt,
        AktuellesWort,
        SuchtextSelektiert,
        CommentSuche,
        KeywordSuche,
        ReservedSuche,
        LoopDefinitionNeuSuchenInZeilen,
        OnlyLoopDefinitionInit,
        AllesSuchenWennNochNieAnalysiertUpdate,
        Immediate
    }

    public enum EventType
    {
        KeyDown,
        KeyPress,
        KeyUp,
        KeyDownBinding,
        MouseDown,
        MouseMove,
        MouseUp
    }

    public enum BratezaSymboleZuBeruecksichtigen
    {
        all,
        allAnfang,
        allButNoSets,
        allButSetsOnlyWithSubsets,
        allButSetsOnlyNotAssigned,
        OnlySets,
        onlySetsOnlyWithSubsets,
        SetsOnlyAssigned,
        SetsOneDimNotAssigned
    }

    public enum TabSpaceMitOhnePunktEnum
    {
        NurTab,
        SpaceOhnePunkt,
        SpaceMitPunkt,
        TabOhnePunkt = NurTab
    }

    public enum ListBoxTyp
    {
        Default,
        WortVorschlag,
        GdxDropDown,
        BackGroundAuswahl,
        ForeGroundAuswahl,
        FontAuswahl,
        RunProject,
        SetParVarListBox
    }

    /// <summary>
    /// Oeffnungsart einer GDX-Datei; Close (0) heisst nicht geoeffnet.
    /// </summary>
    public enum GdxReadWriteAppend
    {
        Close,
        Read,
        Write,
        Append
    }

    /// <summary>
    /// Ergebnis der Zeilenanalyse; BisherKeinFehler ist 0.
    /// </summary>
    public enum AnalyseResultat
    {
        BisherKeinFehler,
        SystemNameGefunden,
        Semikolon,
        UpdatePoint,
        WrongName,
        SystemWordInDefinition,
        Error
    }

    public enum HighlightKind
    {
        Normal,
        Marked,
        Changed,
        ChangedLight,
        Selected,
        ErrorBackground,
        TextKeyword,
        TextNumber,
        TextComment,
        TextString,
        TextError
    }

    public enum Align
    {
        Left,
        Center,
        Right
    }

    public enum WortvorschlagsListeIndexMarkierenTyp
    {
        NichtMarkieren,
        SofortMarkieren,
        NachDemErstenZeichen
    }

    public enum LetterCase
    {
        DefaultCase,
        LowerCase,
        UpperCase,
        FirstUpperCase
    }

    /// <summary>
    /// Eintragsarten der Referenzdatei: declared, defined, assigned, impl-asn, control, ref.
    /// </summary>
    public enum DeclDefEnum
    {
        declared,
        defined,
        assigned,
        implasn,
        control,
        reference
    }

    public enum ZahlOderSetOderPar
    {
        Fehler,
        Zahl,
        Set,
        Parameter
    }

    public enum SortElementsEnum
    {
        NoSort,
        SortKeysAscending,
        SortKeysDescending,
        Unsorted = NoSort,
        SortNo = NoSort
    }

    public enum GanzesWortTrueEnum
    {
        falsch,
        GanzSingular,
        GanzPlural
    }

    public enum CompareColumnsEnum
    {
        CompareNo,
        CompareWithPrevious,
        CompareWithSpecified
    }

    public enum ShowValueType
    {
        Value,
        AbsoluteDiff,
        RelativeDiff
    }

    public enum ShowHideEnum
    {
        ShowNormal,
        ShowCombinationOfAllUsed,
        ShowCombinationOfAllInDomain
    }

    public enum WortVorschlagNeuUpdateFalse
    {
        False,
        Neu,
        Update
    }

    public enum PositionInnerhalbEinerUmfandenFunktion
    {
        none,
        VorSetEndeKomma,
        HinterSetEndeKomma
    }

    public enum FixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    public enum CursorOverWordType
    {
        Default,
        Symbol,
        FileName
    }

    public enum ZelleEingabeSchliessTyp
    {
        Normal,
        NurSchliessen,
        Escape,
        WegenTextSchliessenUndNeuZeichnen,
        WegenGridSchliessenUndNeuZeichnen
    }

    public enum TreeViewTyp
    {
        Jobs,
        CallingStructure
    }

    public enum CopyHeaderEnum
    {
        CopyWithHeaders,
        CopyWithoutHeaders,
        CopyHidden
    }

    public enum RectanglePositionEnum
    {
        none,
        NeueSpalte,
        NeueZeile,
        Accept,
        Cancel
    }

    public enum RechenOperationOderZuweisung
    {
        Fehler,
        RechenOperation,
        Zuweisung,
        SystemWort
    }

    public enum DefinierterBereichEnum
    {
        SichtbarerBereich,
        DefinierterBereich,
        GesamteSpalte
    }

    public enum WarningNoUpdateBecauseOfPathNameEnum
    {
        None,
        DifferentHardDrive,
        AbsolutePathNamesInFile
    }

    public enum ZeichenInZwischenAblageTyp
    {
        none,
        Normal,
        BlockFormat,
        GanzeZeileCut
    }

    public enum PointerPositionEnum
    {
        SymbolPointer,
        UelPointer,
        SettPointer,
        AcronymPointer,
        DataPointer
    }

    /// <summary>
    /// Was die eigene Dateiueberwachung beobachtet; die Werte gleichen denen von System.IO, DiskName kommt dazu.
    /// </summary>
    [Flags]
    public enum NotifyFilters
    {
        FileName = 1,
        DirectoryName = 2,
        Attributes = 4,
        Size = 8,
        LastWrite = 16,
        CreationTime = 64,
        DiskName = 128
    }

    /// <summary>
    /// Art einer Aenderung, die die eigene Dateiueberwachung meldet.
    /// </summary>
    public enum WatcherChangeTypes
    {
        Created = 1,
        Deleted = 2,
        Changed = 4
    }

    public enum DeklarationOderLoopTyp
    {
        none,
        Deklaration,
        Loop
    }

    public enum CopyCutPasteEnum
    {
        copy,
        cut,
        paste
    }

    public enum KleinerGroesserGleich
    {
        Error,
        Kleiner,
        Gleich,
        Groesser
    }

    public enum ElementePosition
    {
        none,
        tableName,
        afterName
    }

    public enum ComboboxOderTextBoxType
    {
        TextBox,
        ComboBox,
        ComboBoxDropDownList,
        Combobox = ComboBox
    }

    public enum DimNameOderValueEnum
    {
        None,
        DimName,
        Value
    }

    public enum AddedOderRemoved
    {
        Added,
        Removed
    }

    public enum IgnoreConsiderCancelEnum
    {
        Ignore,
        Consider,
        Cancel
    }

    public enum ComboBoxStyle
    {
        DropDown,
        DropDownList
    }

    public enum BackOrTextColor
    {
        BackgroundColor,
        ForegroundColor
    }

    public enum UndoRedoEnum
    {
        Undo,
        Redo
    }

    public enum ValuesOderSumMinMaxEnum
    {
        Values,
        SumMinMax
    }

    public enum PrimaryOrSecondary
    {
        Primary,
        Secondary
    }
}
