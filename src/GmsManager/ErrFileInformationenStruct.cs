using System.Collections.Generic;

namespace GmsManager
{
    /// <summary>
    /// Struct wrapper over two reference collections. Copying it shares both lists, so adding an
    /// error through one copy is visible in all copies.
    /// </summary>
    public struct ErrFileInformationenStruct
    {
        public List<LstFileFehlerStartEndeZeileNummerKlasse> LstFileFehlerStartEndeZeileNummerListe; //Liste der Fehlerstellen im *.lst File, showErr-List

        /// <summary>
        /// The same error objects can be grouped here by file name. The class instances are shared
        /// with the flat list, so a change to an error shows up in both views.
        /// </summary>
        public Dictionary<string, List<LstFileFehlerStartEndeZeileNummerKlasse>> LstFileFehlerStartEndeZeileNummerJeDateiNameDict;
        //Liste der Fehlerstellen im *.lst File, showErr-List

        //ErrFileInformationenStruct
        public ErrFileInformationenStruct(List<LstFileFehlerStartEndeZeileNummerKlasse> LstFileFehlerStartEndeZeileNummerListeIn, Dictionary<string, List<LstFileFehlerStartEndeZeileNummerKlasse>> LstFileFehlerStartEndeZeileNummerJeDateiNameDict)
        {
            this.LstFileFehlerStartEndeZeileNummerListe = LstFileFehlerStartEndeZeileNummerListeIn;

            this.LstFileFehlerStartEndeZeileNummerJeDateiNameDict = LstFileFehlerStartEndeZeileNummerJeDateiNameDict;
        }//ErrFileInformationenStruct
        //end ErrFileInformationenStruct
    }//struct ErrFileInformationenStruct
    //end ErrFileInformationenStruct
}
