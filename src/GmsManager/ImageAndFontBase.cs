/*
 * Loads icons and images from named files into static lookup tables. The tables differ by key
 * type: FileImageKeys, strings, Eto Color or CursorType. Each *Initialisieren method assigns a
 * fresh dictionary to its static field and fills it with AddImage or AddIcon calls, each pairing a
 * key with a file name. The fields are static but the methods are instance methods, so any
 * instance can fill them, and each call replaces the table for every reader. Readers such as
 * CreateFilledBitmapColorMutterDatei index straight into these tables, so the matching initialiser
 * must run first.
 */
using System;
using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;

namespace GmsManager;

public partial class ImageAndFontBase
{
    /// <summary>
    /// Filled only by Initialisieren and null until that method has run.
    /// </summary>
    public static Dictionary<FileImageKeys, Image> TreeViewFileImages;
    /// <summary>
    /// String-keyed tables here use the default, case-sensitive comparer, and keys mix cases such
    /// as "openfolder", "save" and "SaveAll", so lookups must match the exact spelling used when
    /// registering.
    /// </summary>
    public static Dictionary<string, Image> SymbolLeistenImages;
    public static Dictionary<string, Image> GdxViewerImages;
    public static Dictionary<string, Image> ToolTipImages;
    public static Dictionary<string, Image> SystemImages;
    public static Dictionary<string, Icon> ProgrammIcons;
    public static Dictionary<string, Image> BigImages;
    /// <summary>
    /// Keyed by Color value; only the 16 colors registered in ColorBitmapsInitialisieren can be
    /// found through CreateFilledBitmapColorMutterDatei.
    /// </summary>
    public static Dictionary<Color, Eto.Drawing.Icon> ColorBitmapIcons;
    /// <summary>
    /// Only CursorType.Move and CursorType.Arrow get entries; any other cursor type has no image.
    /// </summary>
    public static Dictionary<Eto.Forms.CursorType, Image> CursorImages;
    /// <summary>
    /// Initialisieren allocates three slots and leaves each one null.
    /// </summary>
    public static Image[] imageCollection;
    
    private void HandleMessage(ref string aMessage)
    {
    }
    
    /// <summary>
    /// Registers four entries, each key matching its file name minus the extension; there is no try
    /// block, so an exception raised while loading reaches the caller.
    /// </summary>
    public void GdxViewerImagesInitialisieren()
    {
        // Assigning a new dictionary first drops any table from an earlier call, so a repeated
        // call starts from an empty table rather than adding to the old one.
        GdxViewerImages = new Dictionary<string, Image>();
        AddImage(
            ref GdxViewerImages,
            "SwitchChartTable",
            "SwitchChartTable.ico");

        AddImage(
            ref GdxViewerImages,
            "AlignLeft",
            "AlignLeft.ico");

        AddImage(
            ref GdxViewerImages,
            "AlignCenter",
            "AlignCenter.ico");

        AddImage(
            ref GdxViewerImages,
            "AlignRight",
            "AlignRight.ico");
    }

    /// <summary>
    /// Keys are looked up by name, not file name; "Copy" maps to "copy.ico" with a different case.
    /// Like the other methods without a try block, failures propagate to the caller.
    /// </summary>
    public void TooltipImagesInitialisieren()
    {
        ToolTipImages = new Dictionary<string, Image>();

        AddImage(
            ref ToolTipImages,
            "Copy",
            "copy.ico");

        AddImage(
            ref ToolTipImages,
            "Paste",
            "Paste.ico");

        AddImage(
            ref ToolTipImages,
            "Cut",
            "Cut.ico");
    }

    /// <summary>
    /// Holds Icon rather than Image values, hence AddIcon instead of AddImage; only the "MainIcon"
    /// key is registered.
    /// </summary>
    public void ProgrammIconsInitialisieren()
    {
        ProgrammIcons = new Dictionary<string, Icon>();
        AddIcon(
            ref ProgrammIcons,
            "MainIcon",
            "GmsM.ico");
    }

    /// <summary>
    /// Registers all keys one after another inside a single try; an exception ends the sequence, so
    /// keys after the failing call are never registered, and the user sees an information box
    /// instead of an exception.
    /// </summary>
    public void SymbolLeistenImagesInitialisieren()
    {
        string sFileName = "<none>";

        try
        {
            SymbolLeistenImages = new Dictionary<string, Image>();

            AddImage(
                ref SymbolLeistenImages,
                "NewDocument",
                "NewFile.ico");
            sFileName = "NewFile.ico";
            AddImage(
                ref SymbolLeistenImages,
                "OpenFile",
                "OpenFile.ico");
            sFileName = "OpenFile.ico";
            // The "openfolder" key uses Open.ico, the same file that Initialisieren registers for
            // FileImageKeys.OpenedFolder.
            AddImage(
                ref SymbolLeistenImages,
                "openfolder",
                "Open.ico");
            sFileName = "Open.ico";
            AddImage(
                ref SymbolLeistenImages,
                "save",
                "saveFile.ico");
            sFileName = "saveFile.ico";
            AddImage(
                ref SymbolLeistenImages,
                "SaveAll",
                "SaveAll.ico");
            sFileName = "SaveAll.ico";
            AddImage(
                ref SymbolLeistenImages,
                "StartCompile",
                "StartCompile.ico");
            sFileName = "StartCompile.ico";
            AddImage(
                ref SymbolLeistenImages,
                "Pause",
                "Pause.ico");
            sFileName = "Pause.ico";
            AddImage(
                ref SymbolLeistenImages,
                "FormRun",
                "StartRun.ico");
            sFileName = "StartRun.ico";
            AddImage(
                ref SymbolLeistenImages,
                "Stop",
                "Stop.ico");
            sFileName = "Stop.ico";
            AddImage(
                ref SymbolLeistenImages,
                "Edit_Undo",
                "Undo.ico");
            sFileName = "Undo.ico";
            AddImage(
                ref SymbolLeistenImages,
                "Edit_Redo",
                "Redo.ico");
            sFileName = "Redo.ico";
            AddImage(
                ref SymbolLeistenImages,
                "gdxManager",
                "gdxManager.ico");
            sFileName = "gdxManager.ico";
            AddImage(
                ref SymbolLeistenImages,
                "gmsEditor",
                "gmsEditor.ico");
            sFileName = "gmsEditor.ico";
            AddImage(
                ref SymbolLeistenImages,
                "DosWindow",
                "DosWindow.ico");

            sFileName = "DosWindow.ico";
            AddImage(
                ref SymbolLeistenImages,
                "gdxMerge",
                "gdxMerge.ico");
            sFileName = "gdxMerge.ico";
            // Datei Suchen 
            AddImage(
                ref SymbolLeistenImages,
                "SearchOneFile",
                "SearchOneFile.ico");
            sFileName = "SearchOneFile.ico";
            AddImage(
                ref SymbolLeistenImages,
                "SearchBase",
                "SearchBase.ico");
            sFileName = "SearchBase.ico";
            AddImage(
                ref SymbolLeistenImages,
                "SearchDirectory",
                "SearchDirectory.ico");
            sFileName = "SearchDirectory.ico";
            AddImage(
                ref SymbolLeistenImages,
                "SearchAllFiles",
                "SearchAllFiles.ico");
            sFileName = "SearchAllFiles.ico";
            // Gleichungen suchen
            AddImage(
                ref SymbolLeistenImages,
                "SearchSymbols",
                "SearchSymbols.ico");
            sFileName = "SearchSymbols.ico";
            AddImage(
                ref SymbolLeistenImages,
                "SearchVals",
                "SearchVals.ico");
            sFileName = "SearchVals.ico";
            // Indizes anzeigen
            AddImage(
                ref SymbolLeistenImages,
                "SearchColRows",
                "SearchColRows.ico");
            sFileName = "SearchColRows.ico";
            AddImage(
                ref SymbolLeistenImages,
                "Cancel",
                "Cancel.ico");
            sFileName = "Cancel.ico";
            AddImage(
                ref SymbolLeistenImages,
                "Previous",
                "Previous.ico");
            sFileName = "Previous.ico";
            AddImage(
                ref SymbolLeistenImages,
                "Next",
                "Next.ico");
            sFileName = "Next.ico";
            AddImage(
                ref SymbolLeistenImages,
                "SearchFolding",
                "SearchFolding.ico");
            sFileName = "SearchFolding.ico";
            // Symbolleiste Edit in Einstellungen
            AddImage(
                ref SymbolLeistenImages,
                "Haekchen",
                "Haekchen.ico");
            sFileName = "Haekchen.ico";
            AddImage(
                ref SymbolLeistenImages,
                "NoHaekchen",
                "NoHaekchen.ico");
            sFileName = "NoHaekchen.ico";
        }
        catch (Exception)
        {
            // The exception is not rethrown: the method returns normally and the caller gets no
            // error value, only the message box shown here.
            MessageBox.Show("Error loading " + sFileName, MessageBoxType.Information);
        }
    }

    /// <summary>
    /// Maps 16 Eto Colors values to icon files named after each color; with no try block here, a
    /// load failure propagates to the caller.
    /// </summary>
    public void ColorBitmapsInitialisieren()
    {
        ColorBitmapIcons = new Dictionary<Color, Icon>();

        AddIcon(
            ref ColorBitmapIcons,
            Colors.DarkBlue,
            "DarkBlue.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Chocolate,
            "Chocolate.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.YellowGreen,
            "YellowGreen.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Orange,
            "Orange.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Silver,
            "Silver.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Blue,
            "Blue.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Red,
            "Red.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Green,
            "Green.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Black,
            "Black.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.DeepPink,
            "DeepPink.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Gold,
            "Gold.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Lavender,
            "Lavender.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.LightBlue,
            "LightBlue.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.LightGreen,
            "LightGreen.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Purple,
            "Purple.ico");
        AddIcon(
            ref ColorBitmapIcons,
            Colors.Beige,
            "Beige.ico");
    }

    /// <summary>
    /// The only table built from a .png file; it has a single key.
    /// </summary>
    public void BigImagesInitialisieren()
    {
        BigImages = new Dictionary<string, Image>();
        AddImage(
            ref BigImages,
            "IgnoreOrConsiderElementNames",
            "IgnoreOrConsiderElementNames.png");
    }

    /// <summary>
    /// Keyed by the Eto CursorType enum rather than by string, so callers index with the enum value
    /// itself.
    /// </summary>
    public void CursorImagesInitialisieren()
    {
        CursorImages = new Dictionary<CursorType, Image>();

        AddImage(
            ref CursorImages,
            CursorType.Move,
            "CursorAll.ico");

        AddImage(
            ref CursorImages,
            CursorType.Arrow,
            "CursorArrow.ico");
    }

    /// <summary>
    /// Registers 15 FileImageKeys entries and reports failure through the return value and
    /// asMessage instead of throwing; on success asMessage stays empty and ErrorType.none is
    /// returned.
    /// </summary>
    public ErrorType Initialisieren(out string asMessage)
    {
        // Assigned before the try so the out parameter has a value on every path, as C# requires
        // for out parameters.
        asMessage = "";

        try
        {
            TreeViewFileImages = new Dictionary<FileImageKeys, Image>();
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.txt,
                "txtFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.gms,
                "gmsFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.gdx,
                "gdxFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.log,
                "logFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.lst,
                "lstFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.csv,
                "csvFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.Unknown,
                "voidFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.Base,
                "baseFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.NewBase,
                "NewbaseFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.Remove,
                "Remove.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.RemoveBaseFile,
                "RemovebaseFile.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.OpenedFolder,
                "Open.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.ClosedFolder,
                "ClosedFolder.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.HardDisk,
                "HardDisk.ico");
            AddImage(
                ref TreeViewFileImages,
                FileImageKeys.CdDrive,
                "CDDrive.ico");

            // Reached only when every AddImage call above has completed; an exception skips this,
            // leaving imageCollection as it was before the call.
            imageCollection = new Image[3];
        }
        catch (Exception)
        {
            // Every exception, whatever its cause, becomes this fixed text and
            // ErrorType.EventError; the exception's own details are not passed on.
            asMessage = "Error loading images.";
            return ErrorType.EventError;
        }
        
        return ErrorType.none;
    }

    /// <summary>
    /// Indexes ColorBitmapIcons directly, so ColorBitmapsInitialisieren must have run first, or the
    /// null dictionary causes a NullReferenceException; a color outside the 16 registered, for
    /// example Colors.White, throws KeyNotFoundException.
    /// </summary>
    public static Eto.Drawing.Icon CreateFilledBitmapColorMutterDatei(Eto.Drawing.Color Col)
    {
        return ColorBitmapIcons[Col];
    }
    
    /// <summary>
    /// Field order and types follow the Win32 ICONINFO structure, with both bitmap handles held as
    /// IntPtr.
    /// </summary>
    public struct IconInfo
    {
        public bool fIcon; // Specifies whether this structure defines an icon or a cursor.
        public int xHotspot; // Specifies the x-coordinate of a cursor's hot spot.
        public int yHotspot; // Specifies the y-coordinate of the cursor's hot spot.
        public IntPtr hbmMask; // (HBITMAP) Specifies the icon bitmask bitmap.
        public IntPtr hbmColor; // (HBITMAP) Handle to the icon color bitmap.
    }
}
