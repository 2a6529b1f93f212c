/*
 * Holds the shared static state of the partial class Base: key-state flags, character sets, paired
 * lookup dictionaries between names and enum, color or font values, and file, path and name
 * strings. It also holds a few stateless helpers and a set of small data carriers used as event
 * arguments and as records of positions, comments, folding ranges and GDX entries. None of the
 * static fields has an initializer here, so each stays null, false or zero until code elsewhere
 * assigns it. Several types named Struct are declared as classes, so they are shared by reference,
 * while the real structs are copied on assignment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace GmsManager
    {
     public partial class Base
        {

        public static bool InsertKeyToggledTrue;

        /// <summary>
        /// Ermittelt ob ctrl + f gedrueckt wurde
        /// </summary>
        public static bool CtrlFOderRPressed;

        /// <summary>
        /// Ermittelt ob Multipass möglich wurde
        /// </summary>
        public static bool MultipassPossible; 

        /// <summary>
        /// Ermittelt ob ctrl + x gedrueckt wurde
        /// </summary>
        public static bool EmacsXPressed; 
        
        /// <summary>
        /// Ermittelt Linuxtyp
        /// </summary>
        public static FileSystemEnum LinuxType;
        
        /// <summary>
        /// Instance field, unlike the static members around it, so each Base object holds its own
        /// array; it is null until assigned.
        /// </summary>
        byte[] bytes; 

        /// <summary>
        /// Static and without an initializer, so it is null until assigned elsewhere, and indexing
        /// it earlier throws NullReferenceException.
        /// </summary>
        static public SymbolTypen[] SymbolTypenJePosition;
        
        /// <summary>
        /// These character sets are static, mutable arrays, so changing an element changes it for
        /// every reader at once.
        /// </summary>
        public static char[] Trennzeichen;
        public static char[] Rechenoperanden;
        public static char[] groesserKleinerGleich;

        /// <summary>
        /// Prim-Zahlen For Hashkeys
        /// </summary>
        public static ulong[] HashKeysPrime;

        /// <summary>
        /// bratezaLMUpLoDict, bratezaLMUpLoEnumArray, bratezaLMUpLoEnumDict and bratezaLMUpLoArray
        /// describe the same set of names in different shapes; nothing here keeps them consistent,
        /// so whoever fills one must fill the others to match.
        /// </summary>
        public static Dictionary<string, int> bratezaLMUpLoDict;

        public static bratezaLMUpLoEnum[] bratezaLMUpLoEnumArray;
        public static Dictionary<string, bratezaLMUpLoEnum> bratezaLMUpLoEnumDict;
        /// <summary>
        /// StringPerFontStyle and FontStylePerString are meant as inverse maps; a style added to
        /// only one of them makes a round trip fail with KeyNotFoundException on the indexer.
        /// </summary>
        public static Dictionary<Eto.Drawing.FontStyle, string> StringPerFontStyle; 
        
        public static Dictionary<string, Eto.Drawing.FontStyle> FontStylePerString;
        
        /// <summary>
        /// ColorPerNameDict and NamePerColorDict form the same kind of forward and reverse pair,
        /// keyed by Eto.Drawing.Color values.
        /// </summary>
        public static Dictionary<string, Eto.Drawing.Color> ColorPerNameDict; 
        
        public static Dictionary<Eto.Drawing.Color, string> NamePerColorDict; 
        
        public static Eto.Drawing.Color[] MutterDateiFarben; 
        
        /// <summary>
        /// MutterDateiFarbenDict and MutterDateiFarbNamenJeFarbeDict form a forward and reverse
        /// pair over the colors also listed in MutterDateiFarben.
        /// </summary>
        public static Dictionary<string, Eto.Drawing.Color> MutterDateiFarbenDict; 
        
        public static Dictionary<Eto.Drawing.Color, string> MutterDateiFarbNamenJeFarbeDict; 
        
        public static Dictionary<string, FileImageKeys> FileImageKeyJeExtension;
        
        /// <summary>
        /// FontInformationStringJeType and FontInformationTypeJeString form another forward and
        /// reverse pair.
        /// </summary>
        public static Dictionary<FontInformationType, string> FontInformationStringJeType; 
        
        public static Dictionary<string, FontInformationType> FontInformationTypeJeString;
        
        /// <summary>
        /// SymbolNameJeTypDictShort, SymbolNameJeTypDict and SymbolTypJeNameDict map SymbolTypen to
        /// short and full names and back; a lookup on an unregistered type throws
        /// KeyNotFoundException on the indexer.
        /// </summary>
        public static Dictionary<SymbolTypen, string> SymbolNameJeTypDictShort;
        
        public static Dictionary<SymbolTypen, string> SymbolNameJeTypDict;
        
        public static Dictionary<string, SymbolTypen> SymbolTypJeNameDict;
        
        public static string SubSetPrefixe; 
        
        public static string StarSetPrefixe; 

        public static string AllSets; 

        public static string[] MinMaxMeanFunktionen;

        public static string[] bratezaLMUpLoArray;

        public static string TupleNamePrefix; 
        
        public static string BratezaLMLoUpName; 
        
        public static string ValueName; 
        
        public static string EmptyName;
        
        public static int SetListenBreite;
        
        public static string SetEinlesenFileNameGMS;
        
        public static string SetEinlesenEndungGDX;
        
        public static string TupleEinlesenFileNameGMS;
        
        public static string TupleEinlesenEndungGDX;
        
        public static string TupleMinMaxEndungGDX;
        
        public static string bratezaSystemPfad;
        
        public static string AlternativerBratezaSystemPfadFuerGdx;
        
        public static string sysDir;
        
        public static string AnalyseOutName; 
        
        public static string CompileName; 
        
        public static string ReplacementForOtherDirectory;
        
        public static FileSystemEnum FileSystem; 
        
        public static Encoding TextFileFormatEncoding; 
        
        public static StringComparer stringComparer;
        
        public static string StandardFontName;

        #region StringExtensions 

        #region "Methoden fuer allgemein Strings"
            
    
            /// <summary>
            /// Ermittelt ob ein Wort in einem Dictionary existiert
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)] public static bool WortImDictionary(Dictionary<string, BratezaSymbolVereinfachtStruct> ZuDurchsuchendesDictionary, string a)
            {
                // A missing dictionary counts as "word not found" instead of raising an exception.
                if (ZuDurchsuchendesDictionary == null) return false;

                // The word is upper-cased with ToUpper before lookup, so a match needs the
                // dictionary to store upper-case keys: "abc" is looked up as "ABC". ToUpper uses
                // the current culture, and a null word throws NullReferenceException here.
                return ZuDurchsuchendesDictionary.ContainsKey(a.ToUpper());

            }            
            
            /// <summary>
            /// Ermittelt ob ein Wort in einem Dictionary existiert
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)] public static bool WortImDictionary(Dictionary<string, int> ZuDurchsuchendesDictionary, string a)
            {
                if (ZuDurchsuchendesDictionary == null) return false;
                // Unlike the other overload, this one does not upper-case the word, so whether
                // "abc" matches a key "ABC" depends only on the dictionary's own comparer; a null
                // word makes ContainsKey throw ArgumentNullException.
                return ZuDurchsuchendesDictionary.ContainsKey(a);
            }

            /// <summary>
            /// Tests the character against six fixed characters: '^' returns true, '[' returns
            /// false. The array is allocated anew on every call.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)] public static bool SpecialCharFoundErmitteln(char a)
            {
                char[] SpecialChars = new char[] { '{', '}', '(', ')', '+', '^' };
                for (int i = 0; i < SpecialChars.Length; i++) if (a == SpecialChars[i])  return true;
                return false;
            }


            #endregion "Methoden fuer allgemein Strings"

            #region Methodenfuer Einlesen

                [MethodImplAttribute(MethodImplOptions.NoInlining)] public static void DrawLines(Eto.Drawing.Graphics a, Eto.Drawing.Pen b, Eto.Drawing.Point[] c) 
                {
                    // Draws one segment between each pair of neighboring points, so n points give
                    // n-1 segments: for points A, B, C it draws A-B and B-C. The last point is not
                    // joined back to the first, and arrays with fewer than two points draw
                    // nothing. Each Point is converted to PointF before drawing.
                    for (int i = 0; i < c.Length - 1; i++) {a.DrawLine(b,(Eto.Drawing.PointF)c[i],(Eto.Drawing.PointF)c[i + 1]);}
                }

                [MethodImplAttribute(MethodImplOptions.NoInlining)] public static void DrawLines(Eto.Drawing.Graphics a, Eto.Drawing.Pen b, Eto.Drawing.PointF[] c) 
                {
                    // Same segment walk as the Point overload, but the PointF values are passed to
                    // DrawLine without conversion.
                    for (int i = 0; i < c.Length - 1; i++) { a.DrawLine(b, c[i], c[i + 1]); }
                }

            #endregion
        #endregion StringExtensions 
        }



    /// <summary>
    /// Mutable class, so when a handler sets Cancel, the code raising the event sees the change on
    /// the same instance.
    /// </summary>
    public class FormClosingEventArgs : EventArgs
        {
        public bool Cancel;
        }

    public struct IntPoint
        {
        public int X;
        public int Y;
        /// <summary>
        /// Builds a new (0, 0) value on each access, which equals default(IntPoint).
        /// </summary>
        public static IntPoint Empty { [MethodImplAttribute(MethodImplOptions.NoInlining)] get { return (new IntPoint(0, 0)); } }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public IntPoint(int a, int b)
        {
            X = a;
            Y = b;
        }
        }

    /// <summary>
    /// SplitterEventArgs and SplitterCancelEventArgs carry the same four fields but are separate
    /// types, so one cannot be passed where the other is expected.
    /// </summary>
    public class SplitterEventArgs : EventArgs
        {
        public int SplitX;
        public int SplitY;
        public int X;
        public int Y;
        }

    public class SplitterCancelEventArgs : EventArgs
        {
        public int SplitX;
        public int SplitY;
        public int X;
        public int Y;
        }

    /// <summary>
    /// Declared in namespace GmsManager, so inside this namespace the name ErrorEventArgs resolves
    /// to this class and not to System.IO.ErrorEventArgs, even though System.IO is imported.
    /// </summary>
    public class ErrorEventArgs : EventArgs
        {
        public Exception Exception;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ErrorEventArgs(Exception a)
            {
            Exception = a;
            }
        }

    /// <summary>
    /// Takes precedence over System.IO.FileSystemEventArgs inside this namespace in the same way.
    /// The directory and the folder or file name are kept as separate strings rather than one full
    /// path.
    /// </summary>
    public class FileSystemEventArgs : EventArgs
        {
        public WatcherChangeTypes ChangeType;
        public string directory;
        public string FolderFile;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public FileSystemEventArgs(WatcherChangeTypes a, string b, string c)
            {
            ChangeType = a;
            directory  = b;
            FolderFile = c;
            }
        }

    /// <summary>
    /// Handled is a plain field, so a handler that sets it changes the same object the raising code
    /// reads afterwards.
    /// </summary>
    public class KeyPressEventArgs : EventArgs
        {
        public bool ShiftPressed;
        public bool Handled;
        public char KeyChar;
        }

    public class DropDownEventArgs : EventArgs
        {
        public bool Handled;
        }

     /// <summary>
     /// Pairs a caught exception with a message string; as a struct it is copied whenever it is
     /// passed on.
     /// </summary>
     public struct ExceptionAndMessageStruct
        {
        public Exception exc;
        public string    Message;
       
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ExceptionAndMessageStruct(Exception a, string b)
            {
            exc=a;
            Message = b;
            }
        }    

    /// <summary>
    /// Pairs a line number with a word, with no check that the word belongs to that line.
    /// </summary>
    public struct ConcurrentZeilenNrAndWordStruct
        {
        public int    ZeilenNr;
        public string Word;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ConcurrentZeilenNrAndWordStruct(int a, string b)
            {
            ZeilenNr            = a;
            Word                = b;       
            }
        }

    /// <summary>
    /// Deleted and inserted extents are kept apart: DelRowMax and DelColMax on one side, InsRowMax
    /// and InsColMax on the other, all sharing RowMin and ColMin as the start.
    /// </summary>
    public struct EingegebenesZeichenPositionStruct
        {
        public bool BlockFormatTrue;
        public int RowMin, DelRowMax, InsRowMax;
        public int ColMin, DelColMax, InsColMax;
        public string BlockTextAlsEineZeile;
        public string GeloeschterText;

        public int BlockZeilenAnzahlGeaendert;
        public int BlockTextNettoLaenge;

        public int NeueZeilenAnzahl;
        public int GeloeschteZeilenAnzahl;

        /// <summary>
        /// The arguments fill the fields in declaration order: a flag, three row values, three
        /// column values, two strings and four counts. The parameter letters skip d, j to l, n and
        /// q, so swapping two ints of the same group still compiles.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public EingegebenesZeichenPositionStruct(bool a, int b, int c, int e, int f, int g, int h,
                                                          string i, string m,
                                                          int o, int p, int r, int s )
            {
            BlockFormatTrue = a;
            RowMin = b; DelRowMax = c; InsRowMax = e;
            ColMin = f; DelColMax = g; InsColMax = h;
            BlockTextAlsEineZeile = i;
            GeloeschterText = m;

            BlockZeilenAnzahlGeaendert = o;
            BlockTextNettoLaenge = p;
            NeueZeilenAnzahl = r;
            GeloeschteZeilenAnzahl = s;
            }
        }

    /// <summary>
    /// Despite its name this is a class, so changes to ExtendedTrue or IndirektEingeklapptTrue are
    /// seen by every holder of the instance. The three-argument constructor leaves both flags
    /// false.
    /// </summary>
    public class CodeFoldingPositionStruct
        {
        public CodeFoldingType CodeFoldingType;
        public bool ExtendedTrue;
        public bool IndirektEingeklapptTrue;

        public int ZeilenNrStart;
        public int ZeilenNrEnde;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public CodeFoldingPositionStruct(CodeFoldingType a, int b, int c)
            {
            CodeFoldingType = a;
            ZeilenNrStart   = b;
            ZeilenNrEnde    = c;
            }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public CodeFoldingPositionStruct(CodeFoldingType a, bool b, bool c, int d, int e)
            {
            CodeFoldingType         = a;
            ExtendedTrue            = b;
            IndirektEingeklapptTrue = c;
            ZeilenNrStart           = d;
            ZeilenNrEnde            = e;
            }
        }

     public struct ConcurrentPositionAndWordStruct
        {
        public int    ZeilenNr;
        public int    PositionInZeile;
        public string Word;
        public string WordPlural;

        /// <summary>
        /// With no separate plural given, WordPlural is set to the word itself: (3, 7, "x") gives
        /// Word and WordPlural both "x", so readers of WordPlural always get a non-null value when
        /// the word is non-null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ConcurrentPositionAndWordStruct(int a, int b, string c)
            {
            ZeilenNr            = a;
            PositionInZeile     = b;
            Word                = c;       
            WordPlural          = c;
            }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ConcurrentPositionAndWordStruct(int a, int b, string c, string e)
            {
            ZeilenNr            = a;
            PositionInZeile     = b;
            Word                = c;       
            WordPlural          = e;
            }
        }

    public struct ExtensionStruct
        {
        public string Extension;
        public bool AkzeptiertTrue;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ExtensionStruct(string a, bool b)
            {
            Extension = a;
            AkzeptiertTrue = b;
            }
        }

    /// <summary>
    /// The parameterless constructor leaves every field at its default: positions zero, both
    /// existence flags false and commentTypStart at the enum's default value. The fields are meant
    /// to be set afterwards.
    /// </summary>
    public class CommentPositionenStruct
        {
        public int ZeilenNrStart;
        public int ZeilenNrEnde;
        public int PositionInZeileStart;
        public int PositionInZeileEnde;
        public CommentTyp commentTypStart;
        public bool StartExistiertTrue;
        public bool EndeExistiertTrue;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public CommentPositionenStruct() {}
        }

    /// <summary>
    /// After the parameterless constructor all strings are null and both flags are false, so code
    /// reading the start and end strings must handle null. The eight-argument constructor fills all
    /// fields in declaration order.
    /// </summary>
    public class CommentsStruct
        {
        public char CommentFirstPlaceChar;
        public bool CommentEOLTrue;
        public string CommentEOLString;
        public bool CommentILTrue;
        public string CommentILStartString;
        public string CommentILEndeString;
        public string RegionStartString;
        public string RegionEndString;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public CommentsStruct() {}

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public CommentsStruct(char a, bool b, string c, bool d, string e, string f, string g, string h)
            {
            CommentFirstPlaceChar = a;
            CommentEOLTrue        = b;
            CommentEOLString      = c;
            CommentILTrue         = d;
            CommentILStartString  = e;
            CommentILEndeString   = f;
            RegionStartString     = g;
            RegionEndString       = h;
            }
        }

    /// <summary>
    /// Starts hidden, with zero column and row and a null Text, until a caller assigns the fields.
    /// </summary>
    public class ToolTipLabelKlasse
        {
        public bool Visible;
        public int ColNr;
        public int RowNr;
        public string Text;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ToolTipLabelKlasse() {}
        }

    public class GdxZeilenOderSpaltenVeraenderteUngespeichertStruct
        {
        public string SymbolName; 
        
        public ColumnRowsBoth columnRowBoth;
        
        public int ZeilenOderSpaltenNummer;
        
        public string[][] OriginalZeilenOderSpaltenNamen;
        public string[][] VeraenderteZeilenOderSpaltenNamen;

        public double[] OriginalWerte;
        public double[] VeraenderteWerte;

        /// <summary>
        /// The array references are stored as passed, not copied. If the caller later changes the
        /// original or changed arrays, this object sees the change, and the reverse also holds.
        /// </summary>
        public GdxZeilenOderSpaltenVeraenderteUngespeichertStruct(string symbolName, ColumnRowsBoth columnRowBoth, int zeilenOderSpaltenNummer, string[][] originalZeilenOderSpaltenNamen, string[][] veraenderteZeilenOderSpaltenNamen, double[] originalWerte, double[] veraenderteWerte)
        {
            SymbolName = symbolName;
            this.columnRowBoth = columnRowBoth;
            ZeilenOderSpaltenNummer = zeilenOderSpaltenNummer;
            OriginalZeilenOderSpaltenNamen = originalZeilenOderSpaltenNamen;
            VeraenderteZeilenOderSpaltenNamen = veraenderteZeilenOderSpaltenNamen;
            OriginalWerte = originalWerte;
            VeraenderteWerte = veraenderteWerte;
        }
        }

    public struct GdxSetParVarEntryStruct
        {
        public int Entry;
        public string SymbolName;
        public string SymbolNameOhneKlammern;
        public SymbolTypen SymbolTyp;
        public int Records;
        public string Description;

        /// <summary>
        /// SymbolName and SymbolNameOhneKlammern are taken as given; this constructor does not
        /// derive one from the other, so the caller keeps them consistent.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public GdxSetParVarEntryStruct(
                int a, 
                string b,
                string c,
                SymbolTypen e,
                int f,
                string g)
            {
            Entry=a;
            SymbolName=b;
            SymbolNameOhneKlammern=c;
            SymbolTyp=e;
            Records=f;
            Description=g;
            }
        }

    /// <summary>
    /// Pairs a bracket's index within its line with its nesting level; as a struct it is copied
    /// when it is stored or passed on.
    /// </summary>
    public struct KlammerPositionUndEbeneStruct
        {
        public int KlammerPositionInZeile;
        
        public int KlammerEbene;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public KlammerPositionUndEbeneStruct(int a, int b)
            {
            KlammerPositionInZeile = a;
            KlammerEbene = b;
            }
        }

}
