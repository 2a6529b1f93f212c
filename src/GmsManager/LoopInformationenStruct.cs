using System;

namespace GmsManager
{
    //LoopInformationenStruct
    //Informationen von Loops im *.gms file
    public class LoopInformationenStruct
    {
        /// <summary>
        /// A class despite its name, so instances are shared by reference and fields can be updated
        /// in place. Each position is a Tuple of two ints.
        /// </summary>
        public Tuple<int, int> PositionLoopBegriff;//Position des "loop" Wortes im *.gms File
        public Tuple<int, int> PositionSetDefinitionsStart;//Nach der Loop Beschreibung Start des Sets, welche durchlaufen werden soll
        public Tuple<int, int> PositionSetDefinitionsEnde;//Nach der Loop Beschreibung Ende des Sets, welche durchlaufen werden soll (öffnende Klammer)
        public Tuple<int, int> PositionKommaHinterLoopSets;//Position nach der *.gms-Datei Ende der Loop-Set-Beschreibung ist
        public Tuple<int, int> PositionEndeDesLoops;//die Position, wo in der *.gms Datei der Loop aufhört. Das * ist die schließende Klammer (im BRATEZA-Text sind die {} umgewandelt in $ontext- bzw. $offtext-Anweisungen).
        public char MainKlammerAufChar;//öffnende Klammer (runde Klammer) nach dem Set in *.gms-Datei im Loop
        public string[] SetNamen;//Namen der mit set zusammengehörenden Sets (die 1. (bzw. Anzahl menge an Dimensionen) Sets des Sets)

        //LoopInformationenStruct
        //konstruktor
        public LoopInformationenStruct(Tuple<int, int> PositionLoopBegriffIn, Tuple<int, int> PositionKommaHinterLoopSets, Tuple<int, int> PositionSetDefinitionsStartIn,
            Tuple<int, int> PositionSetDefinitionsEndeIn, Tuple<int, int> PositionEndeDesLoopsIn, char MainKlammerAufCharIn, string[] SetNamenIn)
        {
            // The constructor takes PositionKommaHinterLoopSets as its second argument, before the
            // set start and end. This differs from the field order, so keep the call sites in this
            // order.
            this.PositionLoopBegriff = PositionLoopBegriffIn;
            this.PositionKommaHinterLoopSets = PositionKommaHinterLoopSets;
            this.PositionSetDefinitionsStart = PositionSetDefinitionsStartIn;
            this.PositionSetDefinitionsEnde = PositionSetDefinitionsEndeIn;
            this.PositionEndeDesLoops = PositionEndeDesLoopsIn;
            this.MainKlammerAufChar = MainKlammerAufCharIn;
            this.SetNamen = SetNamenIn;
        }//konstruktor
        //end konstruktor
    }//class LoopInformationenStruct
    //end LoopInformationenStruct
    //end LoopInformationenStruct
}
