using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GmsManager
{
    //alle deklarationen, die gefunden wurden
    //DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct
    //Position des ersten Symbolnamens in der Deklarationsanweisung einer Deklaration, wenn mehrere Symbole definiert sind
    public struct DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct
    {
        /// <summary>
        /// Holds a copy of this struct, but its DeklarationsInformationenListe is a shared list
        /// reference.
        /// </summary>
        public DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemNameUndDeklarationen;
        public Tuple<int, int> DeklarationsPosition;//Zeilen- und Position in Zeile der Deklaration, wenn mehrere Symbole in der Deklarationsbeschreibung definiert sind
        public DeklarationsInformationenStruct DeklarationsInformation;
        public string DeklarationsWort; //Deklarationswort Alias, Set, Scalar, Parameter oder Table

        //DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct
        //konstruktor
        public DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct(DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemNameUndDeklarationen, Tuple<int, int> DeklarationsPositionIn,
            DeklarationsInformationenStruct DeklarationsInformation, string DeklarationsWort)
        {
            this.DeklarationsSystemNameUndDeklarationen = DeklarationsSystemNameUndDeklarationen;
            this.DeklarationsPosition = DeklarationsPositionIn;
            this.DeklarationsInformation = DeklarationsInformation;
            this.DeklarationsWort = DeklarationsWort;
        }//konstruktor
        //end konstruktor

        //getstuetes_HashCode
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // The hash uses only DeklarationsPosition, matching Equals below. For example, (3, 5)
            // gives 3*58699 + 5*17957 = 265882. Large rows wrap around in unchecked int
            // arithmetic. DeklarationsPosition must not be null.
            int hashCode = this.DeklarationsPosition.Item1 * 58699 + this.DeklarationsPosition.Item2 * 17957;
            return hashCode;
        }//getstuetes_HashCode
        //end getstuetes_HashCode

        //gestuetzes_Equals
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Two entries are equal when their row and column in DeklarationsPosition match. The
            // symbol, the declaration data and the word are ignored, so a HashSet or Dictionary
            // keeps only one entry per position. obj must be a boxed value of this struct type for
            // the cast to succeed.
            bool istGleich = (((DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct)obj).DeklarationsPosition.Item1 == this.DeklarationsPosition.Item1)
                && (((DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct)obj).DeklarationsPosition.Item2 == this.DeklarationsPosition.Item2)
                    ? true : false;
            return istGleich;
        }//gestuetzes_Equals
        //end gestuetzes_Equals
    }//DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct
    //end DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct

    //Struktur von Deklarations/Definitions-Informationen im BRATEZA-Programm
    //alle deklarationen, die gefunden wurden.
    //Informationen, die wegen einer DEklaration gefunden werden
    //der Vollständigkeit halber, enthält auch die Deklarationsinformationen
    //kann auch analysedaten von *.lst Defnitionen, also mit ursprünglichem BRATEZA-BIbliotheksfile
    //LST-Eintrag
    //    3  SET  v disjoint type
    //LST-Eintrag
    //Einträge aus der LST-Datei
    //struct DeklarationsSystemNameUndDeklarationenStruct
    public struct DeklarationsSystemNameUndDeklarationenStruct
    {
        //Deklaration
        public int ZeileSystemNameAbs;//z.B. 3 in Deklarationsbeispiel (ZeileSystemNameRelAusErrFile ist dann 2)
        /// <summary>
        /// A Tuple reference. The comparer below matches declarations by the identity of this
        /// instance, not by its values.
        /// </summary>
        public Tuple<int, int, int> PositionSystemName;//Position des Symbolnamens in der Deklarationszeile
        public Tuple<int, int> PositionDeklarationsEnde; //?Position in der ersten Zeile nach der Deklaration nach dem Strichpunkt
        public SymbolTypen symbolTyp; //Objekttyp aus BratezaSystemDLLA17.dll
        public string SystemName; //Name des Symbols (entspricht gms_SymbolNameType von gamssystem.cs)
        /// <summary>
        /// The list is a reference, so every copy of this struct reads and writes the same list of
        /// declaration details.
        /// </summary>
        public List<DeklarationsInformationenStruct> DeklarationsInformationenListe; //Deklarationen bzw. zumNicht-gefundenen Elementen angelegt bzw. auf den Wert "nichtGefunden" gesetzt. Bei Alias wird nur das 1. Element der Liste belegt/verwandt.
        public AnalyseResultat analyseResultat;//wird für *.dat/*.ref-Dateien verwandt, wenn durch Compilation festgestellt wird, ob es im DateiSystem existierende Deklarationen im lst-File noch gibt

        //DeklarationsSystemNameUndDeklarationenStruct
        //konstruktor
        public DeklarationsSystemNameUndDeklarationenStruct(int ZeileSystemNameAbsIn, Tuple<int, int, int> PositionSystemNameIn, Tuple<int, int> PositionDeklarationsEndeIn,
            SymbolTypen symbolTypIn, string SystemNameIn, List<DeklarationsInformationenStruct> DeklarationsInformationenListeIn, AnalyseResultat analyseResultatIn)
        {
            this.ZeileSystemNameAbs = ZeileSystemNameAbsIn;
            this.PositionSystemName = PositionSystemNameIn;
            this.PositionDeklarationsEnde = PositionDeklarationsEndeIn;
            this.symbolTyp = symbolTypIn;
            this.SystemName = SystemNameIn;
            this.DeklarationsInformationenListe = DeklarationsInformationenListeIn;
            this.analyseResultat = analyseResultatIn;
        }//konstruktor
        //end konstruktor
    }//struct DeklarationsSystemNameUndDeklarationenStruct
    //end DeklarationsSystemNameUndDeklarationenStruct

    //DeklarationsSystemNameUndDeklarationenComparer
    public class DeklarationsSystemNameUndDeklarationenComparer : System.Collections.Generic.IEqualityComparer<DeklarationsSystemNameUndDeklarationenStruct>
    {
        //Equals
        public bool Equals(DeklarationsSystemNameUndDeklarationenStruct x, DeklarationsSystemNameUndDeklarationenStruct y)
        {
            // Two entries match only when the symbol types are equal and both refer to the same
            // PositionSystemName instance. Separate tuples holding equal numbers do not match,
            // while copies of one struct always do. Two null positions also count as the same.
            if ((x.symbolTyp == y.symbolTyp) && (ReferenceEquals(x.PositionSystemName, y.PositionSystemName)))
                return true;
            else return false;
        }//Equals
        //end Equals

        //GetHashCode
        public int GetHashCode(DeklarationsSystemNameUndDeklarationenStruct obj)
        {
            // The hash uses only the symbol type, as Equals requires. All symbols of one type
            // share a hash bucket, which is correct but makes lookups within a type linear.
            return obj.symbolTyp.GetHashCode();
        }//GetHashCode
    }//class DeklarationsSystemNameUndDeklarationenComparer
    //end DeklarationsSystemNameUndDeklarationenComparer

    //DeklarationsInformationenStruct
    //Informationen zu den Deklarationen, und aggregiert die Information, die zu einem Symbol (Set, Tabelle, Table, Scalar, Parameter oder Alias) zugeordnet werden
    public class DeklarationsInformationenStruct
    {
        /// <summary>
        /// A class named Struct that holds a copy of its owning declaration struct. Changing fields
        /// of that struct later does not update this copy, but its list stays shared.
        /// </summary>
        public DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemNameUndDeklarationen;
        public int ZeileDeklarationsSymbolRel;//DeklarationsSymbol relative Zeile
        public string DeklarationsSymbolName;//Name des DeklarationsSymbols
        public Tuple<int, int> PositionDeklarationsSymbol;//DeklarationsSymbol Position in der Zeile
        public Tuple<int, int, int> PositionDescriptionStartEndeInSymbolZeile; //Position der Beschreibung in derselben Zeile wie das 1. Symbol; das ist ursprünglich die Definitionsposition im *.gms-File
        public Tuple<int, int> PositionSetDefinitionsStart;
        public Tuple<int, int> PositionSetDefinitionsEnde;
        public Tuple<int, int> PositionElementeDefinitionsStart;
        public Tuple<int, int> PositionElementeDefinitionsEnde;
        public Tuple<int, int> PositionEndeDeklaration; //der Strichpunkt am Ende der Deklarationsbeschreibung
        /// <summary>
        /// A nested list: the outer level follows the comment's "dimensions", and each inner list
        /// holds row/position tuples for element descriptions.
        /// </summary>
        public List<List<Tuple<int, int>>> PositionElementDescriptionZeileStartEnde;//dimensions der Liste

        //DeklarationsInformationenStruct
        //konstruktor
        public DeklarationsInformationenStruct(DeklarationsSystemNameUndDeklarationenStruct DeklarationsSystemNameUndDeklarationenIn, int ZeileDeklarationsSymbolRelIn, string DeklarationsSymbolNameIn,
            Tuple<int, int> PositionDeklarationsSymbolIn, Tuple<int, int, int> PositionDescriptionStartEndeInSymbolZeileIn,
            Tuple<int, int> PositionSetDefinitionsStartIn, Tuple<int, int> PositionSetDefinitionsEndeIn,
            Tuple<int, int> PositionElementeDefinitionsStartIn, Tuple<int, int> PositionElementeDefinitionsEndeIn,
            Tuple<int, int> PositionEndeDeklarationIn, List<List<Tuple<int, int>>> PositionElementDescriptionZeileStartEndeIn)
        {
            this.DeklarationsSystemNameUndDeklarationen = DeklarationsSystemNameUndDeklarationenIn;
            this.ZeileDeklarationsSymbolRel = ZeileDeklarationsSymbolRelIn;
            this.DeklarationsSymbolName = DeklarationsSymbolNameIn;
            this.PositionDeklarationsSymbol = PositionDeklarationsSymbolIn;
            this.PositionDescriptionStartEndeInSymbolZeile = PositionDescriptionStartEndeInSymbolZeileIn;
            this.PositionSetDefinitionsStart = PositionSetDefinitionsStartIn;
            this.PositionSetDefinitionsEnde = PositionSetDefinitionsEndeIn;
            this.PositionElementeDefinitionsStart = PositionElementeDefinitionsStartIn;
            this.PositionElementeDefinitionsEnde = PositionElementeDefinitionsEndeIn;
            this.PositionEndeDeklaration = PositionEndeDeklarationIn;
            this.PositionElementDescriptionZeileStartEnde = PositionElementDescriptionZeileStartEndeIn;
        }//konstruktor
        //end konstruktor
    }//struct DeklarationsInformationenStruct
    //end DeklarationsInformationenStruct

    //RowPosStartEndeStruct
    //enthält den Set-Namen - in der Regel wird der Name über mehrere Zeilen verteilt werden, es wird das 1. Wort Diesel!EinzelWort an ["!"] gesplittet bestimmt 
    public struct RowPosStartEndeStruct
    {
        /// <summary>
        /// Start and end are stored as a row number plus a position in that row, so a name can span
        /// several rows.
        /// </summary>
        public int RowNrStart;
        public int PosInZeileStart;
        public int RowNrEnde;
        public int PosInZeileEnde;

        //RowPosStartEndeStruct
        //konstruktor
        public RowPosStartEndeStruct(int RowNrStartIn, int PosInZeileStartIn, int RowNrEndeIn, int PosInZeileEndeIn)
        {
            this.RowNrStart = RowNrStartIn;
            this.PosInZeileStart = PosInZeileStartIn;

            this.RowNrEnde = RowNrEndeIn;
            this.PosInZeileEnde = PosInZeileEndeIn;
        }//konstruktor
        //end konstruktor
    }//struct RowPosStartEndeStruct
    //end RowPosStartEndeStruct

    //LstFileSuchWortStartEndeZeileNummerKlasse
    //Funde in *.lst-Datei für Suchwörter bzw. zu SuchStrings passende Daten - Klasse
    public class LstFileSuchWortStartEndeZeileNummerKlasse//nicht struct, da Liste einiger Variablen zu füllen (1 SuchString wird an mehrerer Stellen gefunden)
    {
        /// <summary>
        /// A class because the position and length lists are filled after construction. One search
        /// string can be found at several places in a row.
        /// </summary>
        public int SuchWortNummer;//wird von aufrufenden Klassen auf 0 gesetzt, ist Referenz auf Suchwort, welches gefunden wurde. Ist 0, wenn bei DateienSuchen als zweites Argument null angegeben wurde
        public string VerzeichnisDateiName; //Datei, in der die Fehlerstelle auftritt
        public int SuchWortZeile;//nur bei SuchStrings, die an einer Stelle gefunden werden
        /// <summary>
        /// SuchWortPositionenStart and SuchTextLaenge are parallel lists: entry i of each describes
        /// the same hit.
        /// </summary>
        public List<int> SuchWortPositionenStart;//nur bei SuchStrings, die an einer Stelle gefunden werden
        public List<int> SuchTextLaenge;//alle gefundnen Positionen in einer Zeile (nummeriert entsprechend zu jeder gefundenen Position), nur bei LstSuchStrings, die an einer Stelle gefunden werden
        public List<DeclDefEnum> AdditionalInformation;
        public string Zeile;//Inhalt der Zeile

        //LstFileSuchWortStartEndeZeileNummerKlasse
        //konstruktor
        public LstFileSuchWortStartEndeZeileNummerKlasse(int SuchWortNummerIn, string VerzeichnisDateiNameIn, int SuchWortZeileIn, List<int> SuchWortPositionenStartIn,
            List<int> SuchTextLaenge, List<DeclDefEnum> AdditionalInformation, string ZeileIn)
        {
            this.SuchWortNummer = SuchWortNummerIn;
            this.VerzeichnisDateiName = VerzeichnisDateiNameIn;
            this.SuchWortZeile = SuchWortZeileIn;
            this.SuchWortPositionenStart = SuchWortPositionenStartIn;
            this.SuchTextLaenge = SuchTextLaenge;
            this.AdditionalInformation = AdditionalInformation;
            this.Zeile = ZeileIn;
        }//konstruktor
        //end konstruktor
    }//LstFileSuchWortStartEndeZeileNummerKlasse
    //end LstFileSuchWortStartEndeZeileNummerKlasse

    //GDXSymbolLstSuchWortStartEndeZeileNummerKlasse
    //Funde im *.gdx-Datei für Symbolnamen (Tabellen als VarTabelle_2 angesehen...)
    public struct GDXSymbolLstSuchWortStartEndeZeileNummerKlasse
    {
        /// <summary>
        /// As a struct, values are copied when taken from a list. Changing a copy does not alter
        /// the stored entry.
        /// </summary>
        public int SuchWortNummer;//wird von aufrufenden Klassen auf 0 gesetzt, ist Referenz auf Suchwort, welches gefunden wurde. ISt 0, wenn bei DateienSuchen als zweites Argument null angegeben wurde
        public string FolderFile; //Datei, in der die Fehlerstelle auftritt
        public string SymbolName;
        public string ColOderRow;
        public int SuchWortZeileOderSpalte;
        public string Zeile;//Inhalt der Zeile //nur bei SuchStrings, die an einer Stelle gefunden werden

        //GDXSymbolLstSuchWortStartEndeZeileNummerKlasse
        //konstruktor
        public GDXSymbolLstSuchWortStartEndeZeileNummerKlasse(int SuchWortNummerIn, string FolderFileIn, int SuchWortZeileOderSpalteIn, string SymbolNameIn, string ColOderRowIn, string ZeileIn)
        {
            this.SuchWortNummer = SuchWortNummerIn;
            this.FolderFile = FolderFileIn;
            // The constructor takes the row or column number before the symbol name, unlike the
            // field order.
            this.SuchWortZeileOderSpalte = SuchWortZeileOderSpalteIn;
            this.SymbolName = SymbolNameIn;
            this.ColOderRow = ColOderRowIn;
            this.Zeile = ZeileIn;
        }//konstruktor
        //end konstruktor
    }//struct GDXSymbolLstSuchWortStartEndeZeileNummerKlasse
    //end GDXSymbolLstSuchWortStartEndeZeileNummerKlasse

    //GDXColRowLstSuchWortStartEndeZeileNummerKlasse
    //Funde in *.gdx-Datei für Col/RowNamen
    public struct GDXColRowLstSuchWortStartEndeZeileNummerKlasse
    {
        public int SuchWortNummer;//wird von aufrufenden Klassen auf 0 gesetzt, ist Referenz auf Suchwort, welches gefunden wurde. ISt 0, wenn bei DateienSuchen als zweites Argument null angegeben wurde
        public string ColOderRow;
        public int SuchWortZeileOderSpalte;
        public string Zeile;//Inhalt der Zeile //nur bei SuchStrings, die an einer Stelle gefunden werden

        //GDXColRowLstSuchWortStartEndeZeileNummerKlasse
        //konstruktor
        public GDXColRowLstSuchWortStartEndeZeileNummerKlasse(int SuchWortNummerIn, string ColOderRowIn, int SuchWortZeileOderSpalteIn, string ZeileIn)
        {
            this.SuchWortNummer = SuchWortNummerIn;
            // ColOderRow is passed before the number, but assigned after it. The parameter order
            // is what callers must follow.
            this.SuchWortZeileOderSpalte = SuchWortZeileOderSpalteIn;
            this.ColOderRow = ColOderRowIn;
            this.Zeile = ZeileIn;
        }//konstruktor
        //end konstruktor
    }//struct GDXColRowLstSuchWortStartEndeZeileNummerKlasse
    //end GDXColRowLstSuchWortStartEndeZeileNummerKlasse

    //GDXValueLstSuchWortStartEndeZeileNummerKlasse
    //Funde im *.gdx-Datei für double Einträge, die von gdxcc bereitgestellt werden
    public struct GDXValueLstSuchWortStartEndeZeileNummerKlasse
    {
        public int SuchWortNummer;//wird von aufrufenden Klassen auf 0 gesetzt, ist Referenz auf Suchwort, welches gefunden wurde. ISt 0, wenn bei DateienSuchen als zweites Argument null angegeben wurde
        public int SuchWortCol;
        public int SuchWortRow;
        public string Zeile;//Inhalt der Zeile //nur bei SuchStrings, die an einer Stelle gefunden werden

        //GDXValueLstSuchWortStartEndeZeileNummerKlasse
        //konstruktor
        public GDXValueLstSuchWortStartEndeZeileNummerKlasse(int SuchWortNummerIn, int SuchWortColIn, int SuchWortRowIn, string ZeileIn)
        {
            this.SuchWortNummer = SuchWortNummerIn;
            this.SuchWortCol = SuchWortColIn;
            this.SuchWortRow = SuchWortRowIn;
            this.Zeile = ZeileIn;
        }//konstruktor
        //end konstruktor
    }//struct GDXValueLstSuchWortStartEndeZeileNummerKlasse
    //end GDXValueLstSuchWortStartEndeZeileNummerKlasse

    //GDXSymbolUndUELSuchWortStartEndeZeileNummerKlasse
    //Rohdaten für SQLite-Datenbank
    public struct GDXSymbolUndUELSuchWortStartEndeZeileNummerKlasse
    {
        public int SuchWortNummer; //wird von aufrufenden Klassen auf 0 gesetzt, ist Referenz auf Suchwort, welches gefunden wurde. ISt 0, wenn bei DateienSuchen als zweites Argument null angegeben wurde
        public string SymbolName;
        public string SymbolOderUELType;
        public string SubSymbolOderUELName;
        public string Zeile; //Inhalt der Zeile //nur bei SuchStrings, die an einer Stelle gefunden werden

        //GDXSymbolUndUELSuchWortStartEndeZeileNummerKlasse
        //konstruktor
        public GDXSymbolUndUELSuchWortStartEndeZeileNummerKlasse(int SuchWortNummerIn, string SymbolNameIn, string SymbolOderUELTypeIn, string SubSymbolOderUELIn, string ZeileIn)
        {
            this.SuchWortNummer = SuchWortNummerIn;
            this.SymbolName = SymbolNameIn;
            this.SymbolOderUELType = SymbolOderUELTypeIn;
            this.SubSymbolOderUELName = SubSymbolOderUELIn;
            this.Zeile = ZeileIn;
        }//konstruktor
        //end konstruktor
    }//struct GDXSymbolUndUELSuchWortStartEndeZeileNummerKlasse
    //end GDXSymbolUndUELSuchWortStartEndeZeileNummerKlasse

    //LstFileFehlerStartEndeZeileNummerKlasse
    //Enthaelt alle Informationen zu den LStFileFehlerstellen, die jeweils durch BRATEZA-Compilation bzw. durch Aufrufen von LIstfile einlesen entstehen
    //allgemeine Behandlung: FehlerZeile und FehlerZeileInsgesamt aus der *.Err-File-Information uebertragen, dann MainZeilenSekZeilennummerInMainFileDict/IncludeFile-Information bzgl. FehlerZeile und ErrZeilengesamt abfragen -> Ergebnis.
    public class LstFileFehlerStartEndeZeileNummerKlasse
    {
        /// <summary>
        /// A class; the constructor sets file, row, position and error number, the other fields
        /// start at 0 or the enum's default value until the reader fills them in.
        /// </summary>
        public int FehlerReihenfolgeNummer; //Fehlerreihenfolge
        public string VerzeichnisDateiName; //Datei, in der die Fehlerstelle auftritt
        /// <summary>
        /// FehlerZeile is the row within the file named in VerzeichnisDateiName.
        /// FehlerZeileInsgesamt counts rows in the whole compiled input, including include files.
        /// The per-file row is found from the total row through the include layout.
        /// </summary>
        public int FehlerZeile; //gesuchte Zeile in Deklaration Ende *.BRATEZA-File (dort, wo die Zeile zu finden ist)
        public int FehlerZeileInsgesamt; //gesuchte Zeile in Deklaration Ende *.BRATEZA-File (als BRATEZA-Kompilation-Input-File, also inkl. Includefiles und eingefuegten Zeilen
        public int FehlerPositionenStart;//TextStartposition in der Zeile
        public int FehlerPositionenEnde;//TextEndposition in der Zeile
        public int BratezaFehlerNummer;//Fehlernummer, die im lst-File steht
        public int NummerInLstFileFehlerStartEndeZeileNummerListe;//Nummer in der LstFileFehlerStartEndeZeileNummerListe
        public FixedNormalErrorType fixedNormalErrorType;

        //konstruktor: Datei, Zeile in der Datei, Spalte der Fehlerstelle, Fehlernummer (aus dem *.err-File)
        public LstFileFehlerStartEndeZeileNummerKlasse(string VerzeichnisDateiNameIn, int FehlerZeileIn, int FehlerPositionIn, int BratezaFehlerNummerIn)
        {
            this.VerzeichnisDateiName = VerzeichnisDateiNameIn;
            this.FehlerZeile = FehlerZeileIn;
            this.FehlerPositionenStart = FehlerPositionIn;
            this.FehlerPositionenEnde = FehlerPositionIn;
            this.BratezaFehlerNummer = BratezaFehlerNummerIn;
        }//konstruktor
    }//LstFileFehlerStartEndeZeileNummerKlasse
    //end LstFileFehlerStartEndeZeileNummerKlasse
}
