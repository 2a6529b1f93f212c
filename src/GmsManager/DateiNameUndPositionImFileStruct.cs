namespace GmsManager
{
    //DateiNameUndPositionImFileStruct
    public struct DateiNameUndPositionImFileStruct
    {
        /// <summary>
        /// Copies of this struct are independent, but DateiName is compared and shared as a string
        /// reference only.
        /// </summary>
        public string DateiName; //Datei, in der die Position steht
        public int FirstRow;//Zeile, an der die Definition steht
        public int FirstCol;//Position in der Zeile
        public int SelectionRow;//Zeile, bis zu der die Defnition geht (z.B. bei Deklarationen)
        public int SelectionCol;//Position in der Zeile

        //DateiNameUndPositionImFileStruct
        //konstruktor
        public DateiNameUndPositionImFileStruct(string DateiNameIn, int FirstRowIn, int FirstColIn, int SelectionRowIn, int SelectionColIn)
        {
            // The constructor takes positions in the same order as the fields: start row and
            // column, then the row and column the selection extends to.
            this.DateiName = DateiNameIn;
            this.FirstRow = FirstRowIn;
            this.FirstCol = FirstColIn;
            this.SelectionRow = SelectionRowIn;
            this.SelectionCol = SelectionColIn;
        }//konstruktor
        //end konstruktor
    }//struct DateiNameUndPositionImFileStruct
    //end DateiNameUndPositionImFileStruct
}
