/*
 * Bundles column and row dimension arrays with jagged column and row key arrays for gdx data, as a
 * plain struct that only stores the four references it is given.
 */
namespace GmsManager
{
    //gdxDateiInformationenStruct
    public struct gdxDateiInformationenStruct
    {
        public int[] SpaltenDimensionen;
        public int[] ZeilenDimensionen;

        /// <summary>
        /// The constructor keeps the caller's array references, so any holder of these arrays sees
        /// changes made by the others.
        /// </summary>
        public int[][] SpaltenKeysArray;
        public int[][] ZeilenKeysArray;

        //gdxDateiInformationenStruct
        //konstruktor
        public gdxDateiInformationenStruct(int[] SpaltenDimensionenIn, int[] ZeilenDimensionenIn, int[][] SpaltenKeysArrayIn, int[][] ZeilenKeysArrayIn)
        {
            this.SpaltenDimensionen = SpaltenDimensionenIn;
            this.ZeilenDimensionen = ZeilenDimensionenIn;
            this.SpaltenKeysArray = SpaltenKeysArrayIn;
            this.ZeilenKeysArray = ZeilenKeysArrayIn;
        }//konstruktor
        //end konstruktor
    }//struct gdxDateiInformationenStruct
    //end gdxDateiInformationenStruct
}
