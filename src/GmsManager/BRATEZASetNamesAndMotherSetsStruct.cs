namespace GmsManager
{
    //BRATEZASetNamesAndMotherSetsStruct
    //Struktur mit dem Namen der Mengen (Sets, die definiert werden), thr Mutterloops und den Dimensions der Mutterloops
    public struct BRATEZASetNamesAndMotherSetsStruct
    {
        public string SetName; //Name des Sets, welches (ein oder mehrfach) durchlaufen wird
        /// <summary>
        /// The order of mothersetNames matters: it runs from the innermost loop outward. The list
        /// is shared by reference with the caller.
        /// </summary>
        public System.Collections.Generic.List<string> mothersetNames;//Name der Sets, die die Loops, in denen das Set vorkommt, jeweils beschreiben (innerer Loop nach ausserer Loop)

        //BRATEZASetNamesAndMotherSetsStruct
        public BRATEZASetNamesAndMotherSetsStruct(string SetNameIn, System.Collections.Generic.List<string> mothersetNamesIn)
        {
            this.SetName = SetNameIn;
            this.mothersetNames = mothersetNamesIn;
        }//konstruktor
        //end konstruktor
    }//struct BRATEZASetNamesAndMotherSetsStruct
    //end BRATEZASetNamesAndMotherSetsStruct
}
