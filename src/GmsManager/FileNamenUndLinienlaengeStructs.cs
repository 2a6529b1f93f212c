using System.Collections.Generic;

namespace GmsManager
{
    //FileNamenUndLinienlaengeStructs
    //IncludeFileNumberPerLineNumberStruct
    //IncludeFileTabContainsLineNumberStruct
    public struct IncludeFileNumberPerLineNumberStruct
    {
        public int IncludeFileNumber;
        /// <summary>
        /// This is the row inside the include file for a row of the overall input, identified by
        /// IncludeFileNumber.
        /// </summary>
        public int ZeileInIncludeFile;//Wert ist so in der Include.Tab mangels einer Uebersetzungstabelle eingetragen
        //IncludeFileNumberPerLineNumberStruct
        //konstruktor
        public IncludeFileNumberPerLineNumberStruct(int IncludeFileNumberIn, int ZeileInIncludeFileIn)
        {
            this.IncludeFileNumber = IncludeFileNumberIn;
            this.ZeileInIncludeFile = ZeileInIncludeFileIn;
        }//konstruktor
        //end konstruktor
    }//struct IncludeFileNumberPerLineNumberStruct
    //end IncludeFileNumberPerLineNumberStruct

    //IncludeFileNameOrtLaengeStruct
    //in welchem File steht der include-Aufruf
    public class IncludeFileNameOrtLaengeStruct
    {
        /// <summary>
        /// A class named Struct, so entries in a DateinamenUndIncludesStruct list are shared
        /// references and can be updated in place.
        /// </summary>
        public string VerzeichnisDatei; //VerzeichnisDateiName des include-Files
        public string AufgerufenVonDateiName; //VerzeichnisDateiName der aufrufenden Datei (die nicht eine Include-Datei ist)
        public int PositionInsgesamt;//Position im include-File Definition file (zur schöneren Darstellung der Gesamtinformationen)
        public int PositionDesAufrufsInMutterDatei;//Position im aufrufenden File (Mutterfile)
    }//struct IncludeFileNameOrtLaengeStruct
    //end IncludeFileNameOrtLaengeStruct

    //IncludeFilePositionStruct
    public struct IncludeFilePositionStruct
    {
        /// <summary>
        /// PositionInsgesamt counts in the combined input. PositionDesAufrufsInDatei counts in the
        /// file that holds the include statement.
        /// </summary>
        public int PositionInsgesamt;//Position im include-File Definition file (zur schöneren Darstellung der Gesamtinformationen)
        public int PositionDesAufrufsInDatei;//Position in der Datei, die den include-Befehl auslöst

        //IncludeFilePositionStruct
        //konstruktor
        public IncludeFilePositionStruct(int PositionInsgesamtIn, int PositionDesAufrufsInDateiIn)
        {
            this.PositionInsgesamt = PositionInsgesamtIn;
            this.PositionDesAufrufsInDatei = PositionDesAufrufsInDateiIn;
        }//konstruktor
        //end konstruktor
    }//struct IncludeFilePositionStruct
     //end IncludeFilePositionStruct


    //DateinamenUndIncludesStruct
    public struct DateinamenUndIncludesStruct
    {
        public string VerzeichnisDatei;
        /// <summary>
        /// Copying this struct shares the include list and its class entries.
        /// </summary>
        public List<IncludeFileNameOrtLaengeStruct> IncludeFiles;

        //DateinamenUndIncludesStruct
        //konstruktor
        public DateinamenUndIncludesStruct(string VerzeichnisDateiIn, List<IncludeFileNameOrtLaengeStruct> IncludeFilesIn)
        {
            this.VerzeichnisDatei = VerzeichnisDateiIn;
            this.IncludeFiles = IncludeFilesIn;
        }//konstruktor
        //end konstruktor
    }//struct DateinamenUndIncludesStruct
    //end DateinamenUndIncludesStruct
    //end FileNamenUndLinienlaengeStructs
}
