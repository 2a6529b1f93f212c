using System.Collections.Generic;

namespace GmsManager
{
    /// <summary>
    /// Where one file of the include summary (.fil) stands in the compiled input: the absolute
    /// lines of its first call (PositionCall to PositionEnde), the file that calls it, and per
    /// include it makes the call line in the file and the absolute start and end of the included
    /// text.
    /// </summary>
    public struct FilPositionenInDateiStruct
    {
        public int PositionCall;
        public int PositionEnde;
        public string CalledByDateiName;
        public List<int> PositionenCallsInDateiStartListe;
        public List<int> PositionenCallsAbsolutStartListe;
        public List<int> PositionenCallsAbsolutEndeListe;
    }
}
